<%@ Page language="c#" Codebehind="admin_bbs_main_manager.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_main_manager" %>
<html>
<head>
<title>版主管理</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>版主管理</h3>
<p>版块：<asp:Label id="title" runat="server"></asp:Label><asp:Label id="eid" runat="server" style="display:none"></asp:Label><asp:TextBox id="txParent" runat="server" style="display:none"></asp:TextBox>
	<asp:LinkButton id="LinkButton1" runat="server">返回子版块</asp:LinkButton></p>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:BoundColumn DataField="MainAdminName" HeaderText="版主"></asp:BoundColumn>
		<asp:TemplateColumn>
			<ItemTemplate><a href="admin_bbs_main_managerdel.aspx?id=<%# DataBinder.Eval(Container.DataItem,"MainAdminId") %>&type=<%# Convert.ToInt32(Request.QueryString["id"]) %>&name=<%# Server.UrlEncode(DataBinder.Eval(Container.DataItem,"MainAdminName").ToString()) %>">删除</a></ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</asp:DataGrid>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label3" runat="server">用户名：</asp:Label></td><td><asp:TextBox id="name" runat="server"></asp:TextBox> <asp:Button id="Button1" runat="server" Text="添加版主"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td>添加成功。<asp:HyperLink id="HyperLink2" runat="server">返回</asp:HyperLink></td></tr>
</table>
</form>
</body>
</html>
