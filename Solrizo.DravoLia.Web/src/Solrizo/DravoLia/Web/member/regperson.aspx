<%@ Page language="c#" Codebehind="regperson.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.member.regperson" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<html>
<head>
<title>个人会员注册</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<script language="javascript">
function CheckFeedback()
{
	var f=document.getElementById("Form1");
	if(f.txname.value==""){alert("请输入用户名!");f.txname.focus();return false;}
	if(f.txpwd.value==""){alert("请输入密码!");f.txpwd.focus();return false;}
	if(f.txpwd.value!=f.txpwd2.value){alert("两次输入的密码不一致!");f.txpwd2.focus();return false;}
	if(f.txemail.value.indexOf("@")<0){alert("请输入正确的电子邮件!");f.txemail.focus();return false;}
	if(f.txquestion.value=="" || f.txanswer.value==""){alert("请输入密码提示问题和答案!");return false;}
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
	<asp:Panel id="Panel1" runat="server">
		<h3>个人会员注册协议</h3>
		<p>请遵守国家法律法规，不得发布虚假房源信息。会员对所发布信息的真实性负责。</p>
		<p>推荐人：<input type="text" id="textfield" runat="server" size="20"></p>
		<p><input type="button" id="Button1" runat="server" value="同意以上协议，注册"></p>
	</asp:Panel>
	<asp:Panel id="Panel2" runat="server" Visible="False">
		<h3>个人会员注册</h3>
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>用户名：</td><td><input type="text" id="txname" runat="server" maxlength="50"> <input type="submit" id="bnCheck" runat="server" value="检查用户名"></td></tr>
			<tr><td>密码：</td><td><input type="password" id="txpwd" runat="server" maxlength="50"></td></tr>
			<tr><td>确认密码：</td><td><input type="password" id="txpwd2" runat="server" maxlength="50"></td></tr>
			<tr><td>电话：</td><td><input type="text" id="txtel" runat="server" maxlength="50"></td></tr>
			<tr><td>电子邮件：</td><td><input type="text" id="txemail" runat="server" maxlength="50"></td></tr>
			<tr><td>密码提示问题：</td><td><input type="text" id="txquestion" runat="server" maxlength="50"></td></tr>
			<tr><td>问题答案：</td><td><input type="text" id="txanswer" runat="server" maxlength="50"></td></tr>
			<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="注 册"> <asp:LinkButton id="LinkButton1" runat="server">返回注册协议</asp:LinkButton></td></tr>
		</table>
	</asp:Panel>
	</td>
</tr>
</table>
</form>
</body>
</html>
