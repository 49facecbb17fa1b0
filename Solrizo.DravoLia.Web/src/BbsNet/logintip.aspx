<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="logininfor" Src="AboutWeb/logininfor.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>登录成功</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<meta http-equiv="refresh" content="3;URL=index.aspx">
</head>
<body>
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:logininfor id="Logininfor1" runat="server"></uc1:logininfor>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</body>
</html>
