<%@ Page language="c#" Codebehind="admin_bbs_main.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_main" %>
<html>
<head>
<title>版块管理</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>版块管理</h3>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:BoundColumn DataField="MainTitle" HeaderText="版块分类"></asp:BoundColumn>
		<asp:BoundColumn DataField="MainContent" HeaderText="简介"></asp:BoundColumn>
		<asp:BoundColumn DataField="MainOrder" HeaderText="序号"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="子版块" DataNavigateUrlField="MainId" DataNavigateUrlFormatString="admin_bbs_main2.aspx?id={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="MainId" DataNavigateUrlFormatString="admin_bbs_main_edit.aspx?id={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="MainId" DataNavigateUrlFormatString="admin_bbs_main_del.aspx?id={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="图标" DataNavigateUrlField="MainId" DataNavigateUrlFormatString="AdminImage/admin_news_images.aspx?id={0}&amp;aboutype=5"></asp:HyperLinkColumn>
	</Columns>
</asp:DataGrid>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>添加版块分类</b></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">名称：</asp:Label></td><td><asp:TextBox id="title" runat="server"></asp:TextBox></td></tr>
	<tr><td><asp:Label id="Label4" runat="server">简介：</asp:Label></td><td><asp:TextBox id="content" runat="server" Width="300"></asp:TextBox></td></tr>
	<tr><td><asp:Label id="Label5" runat="server">序号：</asp:Label></td><td><asp:TextBox id="order" runat="server" Width="50"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="添 加"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td>添加成功。<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_bbs_main.aspx">返回</asp:HyperLink></td></tr>
</table>
</form>
</body>
</html>
