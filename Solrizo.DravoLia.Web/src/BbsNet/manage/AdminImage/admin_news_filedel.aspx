<%@ Page language="c#" Codebehind="admin_news_filedel.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.AdminImage.admin_news_filedel" %>
<html>
<head>
<title>删除附件</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>删除附件</h3>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td>确定删除？ <asp:Button id="Button1" runat="server" Text="确定删除"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label1" runat="server"></asp:Label></td></tr>
</table>
<p><asp:HyperLink id="HyperLink2" runat="server">返回</asp:HyperLink> <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../admin_bbs_main.aspx">版块管理</asp:HyperLink></p>
</form>
</body>
</html>
