<%@ Page language="c#" Codebehind="useradd.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.usermanage.useradd" %>
<html>
<head>
<title>添加管理员</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value==""){alert("请输入用户名!");f.txname.focus();return false;}
	if(f.Password1.value==""){alert("请输入密码!");f.Password1.focus();return false;}
	if(f.Password1.value!=f.Password2.value){alert("两次输入的密码不一致!");f.Password2.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>添加管理员</h3>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>用户名：</td><td><asp:TextBox id="txname" runat="server"></asp:TextBox></td></tr>
	<tr><td>密码：</td><td><input type="password" id="Password1" runat="server"></td></tr>
	<tr><td>确认密码：</td><td><input type="password" id="Password2" runat="server"></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="提 交"></asp:Button></td></tr>
</table>
<p><a href="userlist.aspx">返回管理员列表</a></p>
</form>
</body>
</html>
