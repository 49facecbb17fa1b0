<%@ Page language="c#" Codebehind="sendp.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.mailmanage.sendp" %>
<html>
<head>
<title>邮件群发 - 个人会员</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>邮件群发 - 个人会员</h3>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td></td><td><asp:CheckBox id="CheckBox1" runat="server" Text="发给全体个人会员"></asp:CheckBox></td></tr>
	<tr><td>标题：</td><td><asp:TextBox id="txtitle" runat="server" Columns="50"></asp:TextBox></td></tr>
	<tr><td>内容：</td><td><textarea id="txcontent" runat="server" cols="70" rows="12"></textarea></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="发 送"></asp:Button></td></tr>
</table>
</form>
</body>
</html>
