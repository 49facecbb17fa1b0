<%@ Control Language="c#" AutoEventWireup="false" Codebehind="article2.ascx.cs" Inherits="BbsNet.ArticleData.article2" %>
<table id="TABLE2" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b><asp:Label id="Label1" runat="server">主题置顶</asp:Label></b>
		<asp:Label id="announceid" runat="server" style="display:none"></asp:Label><asp:Label id="borderid" runat="server" style="display:none"></asp:Label><asp:Label id="returnid" runat="server" style="display:none"></asp:Label><asp:Label id="pubtime" runat="server" style="display:none"></asp:Label></td></tr>
	<tr><td>标题：</td><td><asp:Label id="title" runat="server"></asp:Label></td></tr>
	<tr><td>作者：</td><td><asp:Label id="author" runat="server"></asp:Label></td></tr>
	<tr><td>置顶：</td><td><asp:RadioButtonList id="iftop" runat="server" RepeatDirection="Horizontal">
		<asp:ListItem Value="0">取消置顶</asp:ListItem>
		<asp:ListItem Value="2">置顶</asp:ListItem>
	</asp:RadioButtonList></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">操作理由：</asp:Label></td><td><asp:TextBox id="reason" runat="server"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="确 定"></asp:Button></td></tr>
</table>
<table id="TABLE3" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label5" runat="server">操作成功。</asp:Label><asp:Label id="doone" runat="server"></asp:Label>
		<asp:HyperLink id="HyperLink2" runat="server">返回主题</asp:HyperLink>
		<asp:HyperLink id="HyperLink1" runat="server">返回版块</asp:HyperLink></td></tr>
</table>
