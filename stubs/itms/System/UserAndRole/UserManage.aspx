<!-- Stand-in for the application's user-management page, shown in the management center's frame
     ifr9031: only the elements the page map names. -->
<html>
<body>
<span>新增</span>
<span id="WtbUserCodeL_wrapper"></span>
<span id="WtbUserNameL_wrapper"></span>
<span id="WtbUserPwL_wrapper"></span>
<div id="WtbUserTypeL"></div>
<span>保存</span>
</body>
</html>
