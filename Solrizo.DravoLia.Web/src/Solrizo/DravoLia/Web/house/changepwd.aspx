<%@ Page language="c#" Codebehind="changepwd.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.house.changepwd" %>
<html>
<head>
<title>修改密码</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.pwd1.value==""){alert("请输入当前密码!");f.pwd1.focus();return false;}
	if(f.pwd2.value==""){alert("请输入新密码!");f.pwd2.focus();return false;}
	if(f.pwd2.value!=f.pwd3.value){alert("两次输入的新密码不一致!");f.pwd3.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
		<h3>修改密码</h3>
		<input type="hidden" id="Hidden1" runat="server">
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>当前密码：</td><td><input type="password" id="pwd1" runat="server"></td></tr>
			<tr><td>新密码：</td><td><input type="password" id="pwd2" runat="server"></td></tr>
			<tr><td>确认新密码：</td><td><input type="password" id="pwd3" runat="server"></td></tr>
			<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="修 改"></td></tr>
		</table>
</form>
</body>
</html>
