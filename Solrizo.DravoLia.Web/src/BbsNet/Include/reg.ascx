<%@ Control Language="c#" AutoEventWireup="false" Codebehind="reg.ascx.cs" Inherits="BbsNet.Include.reg" %>
<script language="javascript">
function CheckFeedback()
{
	var name=document.getElementById("<%=username.ClientID%>"), pwd=document.getElementById("<%=password.ClientID%>");
	if(name.value==""){alert("请输入用户名!");name.focus();return false;}
	if(pwd.value==""){alert("请输入密码!");pwd.focus();return false;}
	if(pwd.value!=document.getElementById("<%=password1.ClientID%>").value){alert("两次输入的密码不一致!");return false;}
	if(document.getElementById("<%=useremail.ClientID%>").value.indexOf("@")<0){alert("请输入正确的电子邮件!");return false;}
	return true;
}
</script>
<table id="Table3" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td><b>论坛注册条款</b></td></tr>
	<tr><td>请遵守国家法律法规，文明发言，不发表违法及侵犯他人权益的内容。</td></tr>
	<tr><td><asp:Button id="Button2" runat="server" Text="同意条款"></asp:Button></td></tr>
</table>
<table id="TABLE1" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>用户注册</b> <asp:Label id="lblMessage" runat="server"></asp:Label></td></tr>
	<tr><td>用户名：</td><td><asp:TextBox id="username" runat="server" MaxLength="20"></asp:TextBox></td></tr>
	<tr><td>密码：</td><td><asp:TextBox id="password" runat="server" TextMode="Password"></asp:TextBox></td></tr>
	<tr><td>确认密码：</td><td><asp:TextBox id="password1" runat="server" TextMode="Password"></asp:TextBox></td></tr>
	<tr><td>性别：</td><td><asp:RadioButtonList id="usermale" runat="server" RepeatDirection="Horizontal">
		<asp:ListItem Selected="True">男孩</asp:ListItem>
		<asp:ListItem>女孩</asp:ListItem>
	</asp:RadioButtonList></td></tr>
	<tr><td>电子邮件：</td><td><asp:TextBox id="useremail" runat="server"></asp:TextBox></td></tr>
	<tr><td>QQ：</td><td><asp:TextBox id="useroicq" runat="server"></asp:TextBox></td></tr>
	<tr><td>主页：</td><td><asp:TextBox id="userhomepage" runat="server"></asp:TextBox></td></tr>
	<tr><td>头像：</td><td><asp:TextBox id="userface" runat="server"></asp:TextBox></td></tr>
	<tr><td>密码提示问题：</td><td><asp:TextBox id="question" runat="server"></asp:TextBox></td></tr>
	<tr><td>问题答案：</td><td><asp:TextBox id="txanswer" runat="server"></asp:TextBox></td></tr>
	<tr><td>签名：</td><td><asp:TextBox id="usersign" runat="server" TextMode="MultiLine" Rows="3"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="注 册"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td>注册成功，注册信息已发到您的邮箱。5秒后转到<a href="index.aspx">论坛首页</a>。</td></tr>
</table>
