<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="infobar2" Src="Include/infobar2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="bbs_search" Src="ArticleData/Common_bbs_search.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>搜索</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:infobar2 id="Infobar21" runat="server"></uc1:infobar2>
<uc1:bbs_search id="Bbs_search1" runat="server"></uc1:bbs_search>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</form>
</body>
</html>
