<%@ Page language="c#" Codebehind="changeinfo.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohousez.changeinfo" %>
<%@ Register TagPrefix="uc1" TagName="top1" Src="top1.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<html>
<head>
<title>帐户信息</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txemail.value==""){alert("请输入电子邮件!");f.txemail.focus();return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:top1 id="Top1" runat="server"></uc1:top1>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3>帐户信息</h3>
		<input type="hidden" id="Hidden1" runat="server">
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>电话：</td><td><input type="text" id="txtel" runat="server" size="20"></td></tr>
			<tr><td>电子邮件：</td><td><input type="text" id="txemail" runat="server" size="30"></td></tr>
			<tr><td>密码提示问题：</td><td><input type="text" id="txquestion" runat="server" size="30"></td></tr>
			<tr><td>问题答案：</td><td><input type="text" id="txanswer" runat="server" size="30"></td></tr>
			<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="修 改"></td></tr>
		</table>
	</td>
</tr>
</table>
</form>
</body>
</html>
