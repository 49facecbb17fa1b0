<%@ Page language="c#" Codebehind="forgetc.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.member.forgetc" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<html>
<head>
<title>企业会员取回密码</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value=="" || f.txquestion.value=="" || f.txanswer.value==""){alert("请输入用户名、密码提示问题和答案!");return false;}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3>企业会员取回密码</h3>
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>用户名：</td><td><input type="text" id="txname" runat="server" maxlength="50"></td></tr>
			<tr><td>密码提示问题：</td><td><input type="text" id="txquestion" runat="server" maxlength="50"></td></tr>
			<tr><td>问题答案：</td><td><input type="text" id="txanswer" runat="server" maxlength="50"></td></tr>
			<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="取回密码"></td></tr>
			<tr><td>您的密码：</td><td><b id="pwd"><%=pwd%></b></td></tr>
		</table>
	</td>
</tr>
</table>
</form>
</body>
</html>
