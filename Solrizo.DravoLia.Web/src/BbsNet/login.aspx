<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="UserLogin" Src="Include/UserLogin.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>用户登录</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:UserLogin id="UserLogin1" runat="server"></uc1:UserLogin>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</body>
</html>
