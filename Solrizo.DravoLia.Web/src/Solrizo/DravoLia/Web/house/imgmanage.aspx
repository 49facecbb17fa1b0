<%@ Page language="c#" Codebehind="imgmanage.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.house.imgmanage" %>
<html>
<head>
<title>楼盘图片</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
		<h3>楼盘图片</h3>
		<input type="hidden" id="Hidden1" runat="server">
		<p><a href="houselist.aspx">返回楼盘列表</a> | <a href="housemod.aspx?sid=<%=Hidden1.Value%>">上传图片</a></p>
		<h4>楼盘标志</h4>
		<img id="imgLogo" runat="server" width="150">
		<% if(sid1!="") { %><a href="imgdel.aspx?sid=<%=sid1%>">删除</a><% } %>
		<h4>户型图</h4>
		<asp:DataList id="dlHuxing" runat="server" RepeatColumns="4" RepeatDirection="Horizontal" CellPadding="4">
			<ItemTemplate>
				<img src="/upimage/<%# DataBinder.Eval(Container.DataItem,"filename") %>" width="150"><br>
				<a href="imgdel.aspx?sid=<%# DataBinder.Eval(Container.DataItem,"sid") %>">删除</a>
			</ItemTemplate>
		</asp:DataList>
		<h4>楼盘相册</h4>
		<asp:DataList id="dlXiangce" runat="server" RepeatColumns="4" RepeatDirection="Horizontal" CellPadding="4">
			<ItemTemplate>
				<img src="/upimage/<%# DataBinder.Eval(Container.DataItem,"filename") %>" width="150"><br>
				<a href="imgdel.aspx?sid=<%# DataBinder.Eval(Container.DataItem,"sid") %>">删除</a>
			</ItemTemplate>
		</asp:DataList>
		<h4>位置图</h4>
		<img id="imgWeizhi" runat="server" width="300">
		<% if(sid2!="") { %><a href="imgdel.aspx?sid=<%=sid2%>">删除</a><% } %>
</form>
</body>
</html>
