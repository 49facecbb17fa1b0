<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Common_filedetail.ascx.cs" Inherits="BbsNet.ArticleData.filedetail" %>
<table id="TABLE3" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b><asp:Label id="Label5" runat="server">文件详情</asp:Label></b></td></tr>
	<tr><td><asp:Label id="label1" runat="server">类型：</asp:Label></td><td><asp:Label id="ftype" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="label2" runat="server">大小：</asp:Label></td><td><asp:Label id="fsize" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="label3" runat="server">上传时间：</asp:Label></td><td><asp:Label id="fdate" runat="server"></asp:Label></td></tr>
	<tr><td colspan="2"><%=FileInfor%></td></tr>
	<tr><td colspan="2"><asp:HyperLink id="HyperLink1" runat="server">删除该文件</asp:HyperLink> <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../userboard_uploadfile.aspx">返回我的文件</asp:HyperLink></td></tr>
</table>
