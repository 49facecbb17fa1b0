<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="infobar2" Src="Include/infobar2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardinc" Src="AboutWeb/userboardinc.ascx" %>
<%@ Register TagPrefix="uc1" TagName="filedetail" Src="ArticleData/Common_filedetail.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>文件详情</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:infobar2 id="Infobar21" runat="server"></uc1:infobar2>
<uc1:userboardinc id="Userboardinc1" runat="server"></uc1:userboardinc>
<uc1:filedetail id="Filedetail1" runat="server"></uc1:filedetail>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</body>
</html>
