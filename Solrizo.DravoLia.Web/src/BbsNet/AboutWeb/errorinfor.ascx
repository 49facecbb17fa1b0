<%@ Control Language="c#" AutoEventWireup="false" Codebehind="errorinfor.cs" Inherits="BbsNet.AboutWeb.errorinfor" %>
<table id="Table1" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label1" runat="server">您没有进行该操作的权限。</asp:Label> <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../login.aspx">重新登录</asp:HyperLink></td></tr>
</table>
<table id="Table2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label2" runat="server">您的帐号已被版主屏蔽，不能发表文章。</asp:Label> <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../index.aspx">返回论坛首页</asp:HyperLink></td></tr>
</table>
<table id="Table3" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label3" runat="server">收件人不存在。</asp:Label> <asp:HyperLink id="HyperLink3" runat="server" NavigateUrl="../userboard_message.aspx">返回收件箱</asp:HyperLink></td></tr>
</table>
<table id="Table4" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label4" runat="server">该记录不属于您。</asp:Label> <asp:HyperLink id="Hyperlink4" runat="server" NavigateUrl="../userboard_article.aspx">返回个人面板</asp:HyperLink></td></tr>
</table>
<table id="Table5" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label5" runat="server">操作失败。</asp:Label> <asp:HyperLink id="Hyperlink5" runat="server" NavigateUrl="../index.aspx">返回论坛首页</asp:HyperLink></td></tr>
</table>
<p><asp:HyperLink id="HyperLink6" runat="server" NavigateUrl="../help.aspx">论坛帮助</asp:HyperLink></p>
