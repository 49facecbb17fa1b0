<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="logininfo" Src="Include/logininfo.ascx" %>
<%@ Register TagPrefix="uc1" TagName="Index" Src="ArticleData/Common_Index.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>论坛首页</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:logininfo id="Indexhead1" runat="server"></uc1:logininfo>
<uc1:Index id="Index1" runat="server"></uc1:Index>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</form>
</body>
</html>
