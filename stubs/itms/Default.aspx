<!-- Stand-in for the application's login page at its root: only the elements the page map names. -->
<html>
<body>
<span id="txtUserCodeL_wrapper"></span>
<span id="txtPasswordL_wrapper"></span>
<input id="ctl00_ctl00_c1_CB_btnLogin" type="submit">
</body>
</html>
