<!-- Stand-in for the application's management center: only the elements the page map names, and a
     保存 span of its own that the user-management frame's must not be taken for. -->
<html>
<body>
<input id="MenuCodeQuick" type="text">
<input id="OrgChoiceComBoxL_Input" type="text">
<span>保存</span>
<iframe id="ifr9031" name="ifr9031" src="/System/UserAndRole/UserManage.aspx?mc=9031&uh=TEST-SHB&sc=UserDto&cw=MAU_WAY&&s=0.8168597513074247&bizOrgCode=&orgClassCode=CMP_TYP"></iframe>
</body>
</html>
