<%@ Control Language="c#" AutoEventWireup="false" Codebehind="userboard_passup.ascx.cs" Inherits="BbsNet.ArticleData.userboard_passup" %>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>修改密码</b></td></tr>
	<tr><td>旧密码：</td><td><asp:TextBox id="oldpass" runat="server" TextMode="Password"></asp:TextBox>
		<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="oldpass" ErrorMessage="请输入旧密码"></asp:RequiredFieldValidator></td></tr>
	<tr><td>新密码：</td><td><asp:TextBox id="newpass" runat="server" TextMode="Password"></asp:TextBox>
		<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="newpass" ErrorMessage="请输入新密码"></asp:RequiredFieldValidator></td></tr>
	<tr><td>确认新密码：</td><td><asp:TextBox id="newpass1" runat="server" TextMode="Password"></asp:TextBox>
		<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="newpass1" ErrorMessage="请确认新密码"></asp:RequiredFieldValidator>
		<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="newpass1" ControlToCompare="newpass" ErrorMessage="两次输入的新密码不一致"></asp:CompareValidator></td></tr>
	<tr><td></td><td><asp:Button id="ButtonPass" runat="server" Text="修 改"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td>密码修改成功。 <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../userboard_article.aspx">返回个人面板</asp:HyperLink></td></tr>
</table>
