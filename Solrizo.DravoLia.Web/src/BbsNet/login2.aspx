<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="logine" Src="AboutWeb/logine.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>登录失败</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:logine id="Logine1" runat="server"></uc1:logine>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</body>
</html>
