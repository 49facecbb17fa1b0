<%@ Page language="c#" Codebehind="picmanage.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.zhuangmanage.picmanage" %>
<html>
<head>
<title>案例图片</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>案例图片</h3>
<input type="hidden" id="hidSid" runat="server">
<asp:DataList id="dlHuxing" runat="server" RepeatColumns="4" CellPadding="6">
	<ItemTemplate>
		<img src="/upimage/<%# DataBinder.Eval(Container.DataItem, "name") %>" width="160" height="120"><br>
		<a href="picdel.aspx?sid=<%# DataBinder.Eval(Container.DataItem, "sid") %>">删除</a>
	</ItemTemplate>
</asp:DataList>
<p><a href="laylist.aspx">返回案例列表</a></p>
</form>
</body>
</html>
