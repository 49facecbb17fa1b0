<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.index" %>
<html>
<head>
<title>网站管理系统登录</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value==""){alert("请输入用户名!");f.txname.focus();return false;}
	if(f.txpwd.value==""){alert("请输入密码!");f.txpwd.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<table width="400" border="0" cellspacing="0" cellpadding="6" align="center">
	<tr><td colspan="2" align="center"><h3>网站管理系统</h3></td></tr>
	<tr><td>用户名：</td><td><input type="text" id="txname" runat="server"></td></tr>
	<tr><td>密 码：</td><td><input type="password" id="txpwd" runat="server"></td></tr>
	<tr><td></td><td><asp:ImageButton id="ImageButton1" runat="server" AlternateText="登 录"></asp:ImageButton>
		<asp:ImageButton id="ImageButton2" runat="server" AlternateText="关 闭"></asp:ImageButton></td></tr>
</table>
</form>
</body>
</html>
