<%@ Control Language="c#" AutoEventWireup="false" Codebehind="login.ascx.cs" Inherits="Solrizo.DravoLia.Web.member.include.login" %>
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
	<tr><td colspan="2"><b>管理员登录</b></td></tr>
	<tr><td>用户名：</td><td><asp:TextBox id="txname" runat="server" MaxLength="50"></asp:TextBox></td></tr>
	<tr><td>密&nbsp;&nbsp;码：</td><td><input type="password" id="txpwd" runat="server" maxlength="50"></td></tr>
	<tr><td></td><td><asp:ImageButton id="ImageButton1" runat="server" ImageUrl="/images/login.gif" AlternateText="登录" OnClientClick="return CheckFeedback();"></asp:ImageButton>
		<asp:ImageButton id="ImageButton2" runat="server" ImageUrl="/images/close.gif" AlternateText="关闭"></asp:ImageButton></td></tr>
</table>
