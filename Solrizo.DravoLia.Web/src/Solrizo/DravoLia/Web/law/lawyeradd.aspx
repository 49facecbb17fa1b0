<%@ Page language="c#" Codebehind="lawyeradd.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.law.lawyeradd" %>
<html>
<head>
<title>添加律师</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value==""){alert("请输入用户名!");f.txname.focus();return false;}
	if(f.txpwd.value==""){alert("请输入密码!");f.txpwd.focus();return false;}
	if(f.txpwd.value!=f.txpwd2.value){alert("两次输入的密码不一致!");f.txpwd2.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>添加律师</h3>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>用户名：</td><td><asp:TextBox id="txname" runat="server" MaxLength="50"></asp:TextBox></td></tr>
	<tr><td>密码：</td><td><input type="password" id="txpwd" runat="server"></td></tr>
	<tr><td>确认密码：</td><td><input type="password" id="txpwd2" runat="server"></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="添 加"></asp:Button> <a href="lawyerlist.aspx">律师列表</a></td></tr>
</table>
</form>
</body>
</html>
