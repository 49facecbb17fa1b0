<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Common_messagesend.ascx.cs" Inherits="BbsNet.ArticleData.messagesend" %>
<table id="Table1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>发送短消息</b></td></tr>
	<tr><td><asp:Label id="Label1" runat="server">收件人：</asp:Label></td><td><asp:TextBox id="take" runat="server"></asp:TextBox>
		<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="take" ErrorMessage="请输入收件人"></asp:RequiredFieldValidator></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">标题：</asp:Label></td><td><asp:TextBox id="title" runat="server" MaxLength="50"></asp:TextBox>
		<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="title" ErrorMessage="请输入标题"></asp:RequiredFieldValidator></td></tr>
	<tr><td valign="top"><asp:Label id="Label4" runat="server">内容：</asp:Label></td><td><asp:TextBox id="content" runat="server" TextMode="MultiLine" Rows="6" Width="400"></asp:TextBox>
		<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="content" ErrorMessage="请输入内容"></asp:RequiredFieldValidator></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="发 送"></asp:Button></td></tr>
</table>
<table id="TABLE3" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label2" runat="server">短消息发送成功。</asp:Label>
		<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../userboard_message.aspx">我的收件箱</asp:HyperLink>
		<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../index.aspx">论坛首页</asp:HyperLink></td></tr>
</table>
