<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.index" %>
<html>
<head>
<title>论坛管理登录</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>论坛管理登录</b></td></tr>
	<tr><td>用户名：</td><td><asp:TextBox id="username" runat="server"></asp:TextBox></td></tr>
	<tr><td>密&nbsp;&nbsp;码：</td><td><asp:TextBox id="password" runat="server" TextMode="Password"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="登 录"></asp:Button></td></tr>
</table>
</form>
</body>
</html>
