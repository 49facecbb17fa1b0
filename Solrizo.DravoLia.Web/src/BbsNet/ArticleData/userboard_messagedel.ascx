<%@ Control Language="c#" AutoEventWireup="false" Codebehind="userboard_messagedel.ascx.cs" Inherits="BbsNet.ArticleData.userboard_messagedel" %>
<table id="TABLE3" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label1" runat="server">短消息已删除。</asp:Label>
		<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../userboard_message.aspx">返回收件箱</asp:HyperLink>
		<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../index.aspx">论坛首页</asp:HyperLink></td></tr>
</table>
