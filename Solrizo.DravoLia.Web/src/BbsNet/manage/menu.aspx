<%@ Page language="c#" Codebehind="menu.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.menu" %>
<html>
<head>
<title>论坛管理菜单</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<p>管理员：<%=Session["adminj"]%></p>
<asp:Repeater id="Repeater1" runat="server">
	<ItemTemplate>
		<p><b><%# DataBinder.Eval(Container.DataItem,"ChannelTitle") %></b><br>
		<asp:Repeater runat="server" DataSource='<%# ((System.Data.DataRowView)Container.DataItem).CreateChildView("channel") %>'>
			<ItemTemplate><a href="<%# DataBinder.Eval(Container.DataItem,"ChannelLink") %>" target="main"><%# DataBinder.Eval(Container.DataItem,"ChannelTitle") %></a><br></ItemTemplate>
		</asp:Repeater></p>
	</ItemTemplate>
</asp:Repeater>
<p><a href="../index.aspx" target="_blank">论坛首页</a><br><a href="logout.aspx" target="_top">退出</a></p>
</body>
</html>
