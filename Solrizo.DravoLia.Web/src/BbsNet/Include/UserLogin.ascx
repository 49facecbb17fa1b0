<%@ Control Language="c#" AutoEventWireup="false" Codebehind="UserLogin.ascx.cs" Inherits="BbsNet.Include.UserLogin" %>
<form id="form1" method="post" runat="server">
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>用户登录</b></td></tr>
	<tr><td>用户名：</td><td><asp:TextBox id="username" runat="server"></asp:TextBox></td></tr>
	<tr><td>密&nbsp;&nbsp;码：</td><td><asp:TextBox id="password" runat="server" TextMode="Password"></asp:TextBox></td></tr>
	<tr><td>Cookie：</td><td><asp:RadioButtonList id="CookieDate" runat="server" RepeatDirection="Horizontal">
		<asp:ListItem Value="0" Selected="True">不保存</asp:ListItem>
		<asp:ListItem Value="1">保存一天</asp:ListItem>
		<asp:ListItem Value="30">保存一月</asp:ListItem>
		<asp:ListItem Value="365">保存一年</asp:ListItem>
	</asp:RadioButtonList></td></tr>
	<tr><td></td><td><asp:Button id="LoginHavier" runat="server" Text="登 录"></asp:Button>
		<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../reg.aspx">注册</asp:HyperLink>
		<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../lostpass.aspx">忘记密码</asp:HyperLink>
		<asp:HyperLink id="HyperLink3" runat="server" NavigateUrl="../index.aspx">论坛首页</asp:HyperLink></td></tr>
</table>
</form>
