<%@ Page language="c#" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="infobar2" Src="Include/infobar2.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardinc" Src="AboutWeb/userboardinc.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboard_message" Src="ArticleData/userboard_message.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>收件箱</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:header id="Header1" runat="server"></uc1:header>
<uc1:infobar2 id="Infobar21" runat="server"></uc1:infobar2>
<uc1:userboardinc id="Userboardinc1" runat="server"></uc1:userboardinc>
<uc1:userboard_message id="Userboard_message1" runat="server"></uc1:userboard_message>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</form>
</body>
</html>
