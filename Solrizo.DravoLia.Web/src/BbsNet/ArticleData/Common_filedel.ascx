<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Common_filedel.ascx.cs" Inherits="BbsNet.ArticleData.filedel" %>
<table id="TABLE3" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td><b><asp:Label id="Label5" runat="server">删除文件</asp:Label></b></td></tr>
	<tr><td><asp:Label id="Label1" runat="server">文件已删除。</asp:Label> <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../userboard_uploadfile.aspx">返回我的文件</asp:HyperLink></td></tr>
</table>
