<%@ Control Language="c#" AutoEventWireup="false" Codebehind="userboardinc.cs" Inherits="BbsNet.AboutWeb.userboardinc" %>
<p><b>个人面板：</b>
	<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../userboard_article.aspx">我的文章</asp:HyperLink> |
	<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../userboard_inforup.aspx">修改资料</asp:HyperLink> |
	<asp:HyperLink id="HyperLink3" runat="server" NavigateUrl="../userboard_message.aspx">收件箱</asp:HyperLink> |
	<asp:HyperLink id="HyperLink4" runat="server" NavigateUrl="../userboard_passup.aspx">修改密码</asp:HyperLink> |
	<asp:HyperLink id="HyperLink5" runat="server" NavigateUrl="../userboard_uploadfile.aspx">我的文件</asp:HyperLink></p>
