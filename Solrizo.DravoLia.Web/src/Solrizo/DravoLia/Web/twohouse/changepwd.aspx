<%@ Page language="c#" Codebehind="changepwd.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.changepwd" %>
<%@ Register TagPrefix="uc1" TagName="top" Src="top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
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
<uc1:top id="Top1" runat="server"></uc1:top>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3>修改密码</h3>
		<input type="hidden" id="Hidden1" runat="server">
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>当前密码：</td><td><input type="password" id="pwd1" runat="server"></td></tr>
			<tr><td>新密码：</td><td><input type="password" id="pwd2" runat="server"></td></tr>
			<tr><td>确认新密码：</td><td><input type="password" id="pwd3" runat="server"></td></tr>
			<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="修 改"></td></tr>
		</table>
	</td>
</tr>
</table>
</form>
</body>
</html>
