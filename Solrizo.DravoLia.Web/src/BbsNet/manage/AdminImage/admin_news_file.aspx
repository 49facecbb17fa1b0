<%@ Page language="c#" Codebehind="admin_news_file.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.AdminImage.admin_news_file" %>
<html>
<head>
<title>附件管理</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>附件管理</h3>
<asp:Panel id="PanelImages" runat="server"><asp:Label id="LabelPic" runat="server"></asp:Label></asp:Panel>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label1" runat="server">还没有附件。</asp:Label></td></tr>
</table>
<p><asp:HyperLink id="HyperLink2" runat="server">上传附件</asp:HyperLink> <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../admin_bbs_main.aspx">版块管理</asp:HyperLink></p>
</form>
</body>
</html>
