<%@ Control Language="c#" AutoEventWireup="false" Codebehind="article3.ascx.cs" Inherits="BbsNet.ArticleData.article3" %>
<table id="TABLE2" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>删除文章</b> <font color="red"><asp:Label id="LabelB" runat="server"></asp:Label></font>
		<asp:Label id="announceid" runat="server" style="display:none"></asp:Label><asp:Label id="borderid" runat="server" style="display:none"></asp:Label><asp:Label id="returnid" runat="server" style="display:none"></asp:Label><asp:Label id="parentid" runat="server" style="display:none"></asp:Label><asp:Label id="pubtime" runat="server" style="display:none"></asp:Label></td></tr>
	<tr><td>标题：</td><td><asp:Label id="title" runat="server"></asp:Label></td></tr>
	<tr><td>作者：</td><td><asp:Label id="author" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">操作理由：</asp:Label></td><td><asp:TextBox id="reason" runat="server"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="删 除"></asp:Button></td></tr>
</table>
<table id="TABLE3" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label5" runat="server">文章已删除。</asp:Label><asp:Label id="doone" runat="server"></asp:Label>
		<asp:HyperLink id="HyperLink2" runat="server">返回主题</asp:HyperLink>
		<asp:HyperLink id="HyperLink1" runat="server">返回版块</asp:HyperLink></td></tr>
</table>
