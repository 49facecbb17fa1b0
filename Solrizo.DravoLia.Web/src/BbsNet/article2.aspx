<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="infobar" Src="Include/infobar.ascx" %>
<%@ Register TagPrefix="uc1" TagName="article2" Src="ArticleData/article2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>主题置顶</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:infobar id="Infobar1" runat="server"></uc1:infobar>
<uc1:article2 id="Article21" runat="server"></uc1:article2>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</form>
</body>
</html>
