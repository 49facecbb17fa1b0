<%@ Control Language="c#" AutoEventWireup="false" Codebehind="userboard_inforup.ascx.cs" Inherits="BbsNet.ArticleData.userboard_inforup" %>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>修改资料</b></td></tr>
	<tr><td>用户名：</td><td><asp:Label id="username" runat="server"></asp:Label></td></tr>
	<tr><td>性别：</td><td><asp:RadioButtonList id="usermale" runat="server" RepeatDirection="Horizontal">
		<asp:ListItem>男孩</asp:ListItem>
		<asp:ListItem>女孩</asp:ListItem>
	</asp:RadioButtonList></td></tr>
	<tr><td>电子邮件：</td><td><asp:TextBox id="useremail" runat="server"></asp:TextBox></td></tr>
	<tr><td>QQ：</td><td><asp:TextBox id="useroicq" runat="server"></asp:TextBox></td></tr>
	<tr><td>主页：</td><td><asp:TextBox id="userhomepage" runat="server"></asp:TextBox></td></tr>
	<tr><td>头像：</td><td><asp:TextBox id="userface" runat="server"></asp:TextBox></td></tr>
	<tr><td>密码提示问题：</td><td><asp:TextBox id="question" runat="server"></asp:TextBox></td></tr>
	<tr><td>问题答案：</td><td><asp:TextBox id="txanswer" runat="server"></asp:TextBox></td></tr>
	<tr><td>签名：</td><td><asp:TextBox id="usersign" runat="server" TextMode="MultiLine" Rows="3"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="保 存"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td>资料修改成功。 <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../userboard_inforup.aspx">返回</asp:HyperLink></td></tr>
</table>
