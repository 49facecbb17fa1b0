<%@ Page language="c#" Codebehind="admin_bbs_main2.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_main2" %>
<html>
<head>
<title>子版块管理</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>子版块管理</h3>
<input type="hidden" id="Hidden1" runat="server">
<p><a href="admin_bbs_main.aspx">返回版块分类</a></p>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:BoundColumn DataField="MainTitle" HeaderText="版块"></asp:BoundColumn>
		<asp:BoundColumn DataField="MainContent" HeaderText="简介"></asp:BoundColumn>
		<asp:BoundColumn DataField="MainManager" HeaderText="版主"></asp:BoundColumn>
		<asp:BoundColumn DataField="MainOrder" HeaderText="序号"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="版主" DataNavigateUrlField="MainId" DataNavigateUrlFormatString="admin_bbs_main_manager.aspx?id={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="MainId" DataNavigateUrlFormatString="admin_bbs_main_edit2.aspx?id={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="MainId" DataNavigateUrlFormatString="admin_bbs_main_del2.aspx?id={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="图标" DataNavigateUrlField="MainId" DataNavigateUrlFormatString="AdminImage/admin_news_images.aspx?id={0}&amp;aboutype=5"></asp:HyperLinkColumn>
	</Columns>
</asp:DataGrid>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>添加子版块</b></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">名称：</asp:Label></td><td><asp:TextBox id="title" runat="server"></asp:TextBox></td></tr>
	<tr><td><asp:Label id="Label4" runat="server">简介：</asp:Label></td><td><asp:TextBox id="content" runat="server" Width="300"></asp:TextBox></td></tr>
	<tr><td><asp:Label id="Label5" runat="server">序号：</asp:Label></td><td><asp:TextBox id="order" runat="server" Width="50"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="添 加"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td>添加成功。<asp:LinkButton id="LinkButton1" runat="server">返回</asp:LinkButton></td></tr>
</table>
</form>
</body>
</html>
