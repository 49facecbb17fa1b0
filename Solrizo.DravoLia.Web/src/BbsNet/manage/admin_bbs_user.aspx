<%@ Page language="c#" Codebehind="admin_bbs_user.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_user" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head>
<title>用户管理</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>用户管理</h3>
<p>用户名：<asp:TextBox id="username" runat="server"></asp:TextBox> <asp:Button id="usersearch" runat="server" Text="查 找"></asp:Button></p>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:BoundColumn DataField="UserCount" HeaderText="用户名"></asp:BoundColumn>
		<asp:BoundColumn DataField="UserEmail" HeaderText="电子邮件"></asp:BoundColumn>
		<asp:TemplateColumn HeaderText="级别">
			<ItemTemplate><%# GetPower(DataBinder.Eval(Container.DataItem,"UserLevel").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="状态">
			<ItemTemplate><%# GetLock(DataBinder.Eval(Container.DataItem,"UserLock").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="UserPost" HeaderText="积分"></asp:BoundColumn>
		<asp:BoundColumn DataField="UserRegtime" HeaderText="注册时间"></asp:BoundColumn>
		<asp:TemplateColumn>
			<ItemTemplate><a href="admin_bbs_user_det.aspx?id=<%# DataBinder.Eval(Container.DataItem,"UserId") %>&page=<%# AspNetPager1.CurrentPageIndex %>">详情</a>
				<a href="admin_bbs_user_del.aspx?id=<%# DataBinder.Eval(Container.DataItem,"UserId") %>&name=<%# Server.UrlEncode(DataBinder.Eval(Container.DataItem,"UserCount").ToString()) %>&page=<%# AspNetPager1.CurrentPageIndex %>">删除</a></ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager id="AspNetPager1" runat="server" PageSize="20"></webdiyer:AspNetPager>
</form>
</body>
</html>
