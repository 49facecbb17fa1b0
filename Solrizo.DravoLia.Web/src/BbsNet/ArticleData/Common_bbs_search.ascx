<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Common_bbs_search.ascx.cs" Inherits="BbsNet.ArticleData.bbs_search" %>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>搜索文章</b></td></tr>
	<tr><td>版块：</td><td><asp:DropDownList id="board" runat="server"></asp:DropDownList></td></tr>
	<tr><td>关键字：</td><td><asp:TextBox id="title" runat="server"></asp:TextBox>
		<asp:DropDownList id="type" runat="server">
			<asp:ListItem Value="0">搜索标题</asp:ListItem>
			<asp:ListItem Value="1">搜索内容</asp:ListItem>
		</asp:DropDownList></td></tr>
	<tr><td>作者：</td><td><asp:TextBox id="author" runat="server"></asp:TextBox></td></tr>
	<tr><td>日期：</td><td><asp:DropDownList id="dateyear" runat="server"></asp:DropDownList></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="搜 索"></asp:Button></td></tr>
</table>
