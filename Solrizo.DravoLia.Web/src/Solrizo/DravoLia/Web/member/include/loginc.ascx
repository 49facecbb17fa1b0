<%@ Control Language="c#" AutoEventWireup="false" Codebehind="loginc.ascx.cs" Inherits="Solrizo.DravoLia.Web.member.include.loginc" %>
<script language="javascript">
function CheckFeedback()
{
	if(document.getElementById("<%=txname.ClientID%>").value=="" || document.getElementById("<%=txpwd.ClientID%>").value=="")
	{
		alert("请输入用户名和密码!");
		return false;
	}
	return true;
}
</script>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>企业会员登录</b></td></tr>
	<tr><td>用户名：</td><td><input type="text" id="txname" runat="server" maxlength="50"></td></tr>
	<tr><td>密&nbsp;&nbsp;码：</td><td><input type="password" id="txpwd" runat="server" maxlength="50"></td></tr>
	<tr><td></td><td><input type="submit" id="bnSubmit" runat="server" value="登 录"> <a href="regcompany.aspx">注册</a> <a href="forgetc.aspx">忘记密码</a></td></tr>
</table>
