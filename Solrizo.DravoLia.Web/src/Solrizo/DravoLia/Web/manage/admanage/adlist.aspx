<%@ Page language="c#" Codebehind="adlist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.admanage.adlist" %>
<html>
<head>
<title>广告管理</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>广告管理</h3>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>栏目：</td><td><asp:DropDownList id="dltype" runat="server" AutoPostBack="True">
		<asp:ListItem Value="0">请选择栏目</asp:ListItem>
		<asp:ListItem Value="1">新闻中心</asp:ListItem>
		<asp:ListItem Value="2">楼盘</asp:ListItem>
		<asp:ListItem Value="3">二手房</asp:ListItem>
		<asp:ListItem Value="4">租房</asp:ListItem>
		<asp:ListItem Value="5">置业顾问</asp:ListItem>
		<asp:ListItem Value="6">企业名录</asp:ListItem>
		<asp:ListItem Value="7">家居装修</asp:ListItem>
		<asp:ListItem Value="8">法律</asp:ListItem>
	</asp:DropDownList></td></tr>
	<tr><td>广告位：</td><td><asp:DropDownList id="dllanmu" runat="server" AutoPostBack="True"></asp:DropDownList></td></tr>
	<tr><td>类型：</td><td><asp:RadioButtonList id="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
		<asp:ListItem Value="1" Selected="True">图片(jpg, gif)</asp:ListItem>
		<asp:ListItem Value="2">Flash(swf)</asp:ListItem>
	</asp:RadioButtonList></td></tr>
	<tr><td>现在的文件：</td><td><asp:TextBox id="txoldfile" runat="server" Columns="50" ReadOnly="True"></asp:TextBox></td></tr>
	<tr><td>宽度：</td><td><asp:TextBox id="txwidth" runat="server" Columns="6"></asp:TextBox> 高度：<asp:TextBox id="txheight" runat="server" Columns="6"></asp:TextBox></td></tr>
	<tr><td>新文件：</td><td><input type="file" id="File1" runat="server"></td></tr>
	<tr><td></td><td><asp:Button id="Button2" runat="server" Text="上传并保存"></asp:Button></td></tr>
	<tr><td>新的文件：</td><td><asp:TextBox id="txnewfile" runat="server" Columns="50" ReadOnly="True"></asp:TextBox></td></tr>
</table>
</form>
</body>
</html>
