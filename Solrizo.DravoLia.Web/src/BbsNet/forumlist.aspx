<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="infobar" Src="Include/infobar.ascx" %>
<%@ Register TagPrefix="uc1" TagName="ArticleList" Src="ArticleData/Common_ArticleList.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>版块</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:infobar id="Infobar1" runat="server"></uc1:infobar>
<uc1:ArticleList id="ArticleList1" runat="server"></uc1:ArticleList>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</form>
</body>
</html>
