<%@ Control Language="c#" AutoEventWireup="false" Codebehind="article1.ascx.cs" Inherits="BbsNet.ArticleData.article1" %>
<table id="TABLE2" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b><asp:Label id="Label1" runat="server">文章存档</asp:Label></b>
		<asp:Label id="announceid" runat="server" style="display:none"></asp:Label><asp:Label id="borderid" runat="server" style="display:none"></asp:Label><asp:Label id="returnid" runat="server" style="display:none"></asp:Label><asp:Label id="author" runat="server" style="display:none"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label2" runat="server">作者：</asp:Label></td><td><asp:Label id="author1" runat="server"></asp:Label> <asp:Label id="pubtime" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">标题：</asp:Label></td><td><asp:TextBox id="title" runat="server" Width="400"></asp:TextBox></td></tr>
	<tr><td valign="top">内容：</td><td><asp:TextBox id="content" runat="server" TextMode="MultiLine" Rows="8" Width="400"></asp:TextBox></td></tr>
	<tr><td>存档栏目：</td><td><asp:DropDownList id="smalltype" runat="server"></asp:DropDownList></td></tr>
	<tr><td><asp:Label id="Label4" runat="server">操作理由：</asp:Label></td><td><asp:TextBox id="reason" runat="server"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="存 档"></asp:Button></td></tr>
</table>
<table id="TABLE3" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label5" runat="server">文章已存档。</asp:Label><asp:Label id="doone" runat="server"></asp:Label>
		<asp:HyperLink id="HyperLink2" runat="server">返回主题</asp:HyperLink>
		<asp:HyperLink id="HyperLink1" runat="server">返回版块</asp:HyperLink></td></tr>
</table>
