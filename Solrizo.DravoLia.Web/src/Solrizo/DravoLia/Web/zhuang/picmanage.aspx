<%@ Page language="c#" Codebehind="editpic.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.zhuang.picmanage" %>
<html>
<head>
<title>案例图片</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
		<h3>案例图片</h3>
		<input type="hidden" id="hidSid" runat="server">
		<p><a href="laylist.aspx">返回案例列表</a></p>
		<p><input type="file" id="upload" runat="server"> <asp:Button id="bnUp" runat="server" Text="上 传"></asp:Button> 只能上传jpg或gif文件</p>
		<asp:DataList id="dlHuxing" runat="server" RepeatColumns="4" RepeatDirection="Horizontal" CellPadding="4">
			<ItemTemplate>
				<img src="/upimage/<%# DataBinder.Eval(Container.DataItem,"name") %>" width="150"><br>
				<a href="picdel.aspx?sid=<%# DataBinder.Eval(Container.DataItem,"sid") %>">删除</a>
			</ItemTemplate>
		</asp:DataList>
</form>
</body>
</html>
