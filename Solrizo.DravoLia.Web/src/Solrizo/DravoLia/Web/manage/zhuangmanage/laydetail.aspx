<%@ Page language="c#" Codebehind="laydetail.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.zhuangmanage.laydetail" %>
<html>
<head>
<title>装修案例</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>装修案例</h3>
<input type="hidden" id="Hidden1" runat="server">
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>案例名称：</td><td><%=Server.HtmlEncode(name)%></td></tr>
	<tr><td>房间类型：</td><td><%=Server.HtmlEncode(type)%></td></tr>
	<tr><td>介绍：</td><td><%=content%></td></tr>
</table>
<p><asp:Button id="bnPic" runat="server" Text="管理图片"></asp:Button> <a href="laylist.aspx">返回案例列表</a></p>
</form>
</body>
</html>
