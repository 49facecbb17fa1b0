<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="infobar" Src="Include/infobar.ascx" %>
<%@ Register TagPrefix="uc1" TagName="Article_Det" Src="ArticleData/Article_Det.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>主题</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:infobar id="Infobar1" runat="server"></uc1:infobar>
<uc1:Article_Det id="Article_Det1" runat="server"></uc1:Article_Det>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</form>
</body>
</html>
