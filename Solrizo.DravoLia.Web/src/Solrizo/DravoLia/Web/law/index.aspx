<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.law.index" %>
<html>
<head>
<title>律师事务所登录</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value=="" || f.txpwd.value==""){alert("请输入用户名和密码!");return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<table border="0" cellspacing="0" cellpadding="4" align="center">
	<tr><td colspan="2"><b>律师事务所 / 律师登录</b></td></tr>
	<tr><td>身份：</td><td><asp:DropDownList id="DropDownList1" runat="server">
		<asp:ListItem Value="1">律师事务所</asp:ListItem>
		<asp:ListItem Value="2">律师</asp:ListItem>
	</asp:DropDownList></td></tr>
	<tr><td>用户名：</td><td><asp:TextBox id="txname" runat="server" MaxLength="50"></asp:TextBox></td></tr>
	<tr><td>密&nbsp;&nbsp;码：</td><td><input type="password" id="txpwd" runat="server" maxlength="50"></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="登 录"></asp:Button> <a href="/index.htm">网站首页</a></td></tr>
</table>
</form>
</body>
</html>
