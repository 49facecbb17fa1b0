<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Common_messagedetail.ascx.cs" Inherits="BbsNet.ArticleData.messagedetail" %>
<table id="TABLE3" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b><asp:Label id="Label5" runat="server">阅读短消息</asp:Label></b></td></tr>
	<tr><td><asp:Label id="Label1" runat="server">发件人：</asp:Label></td><td><asp:Label id="name" runat="server"></asp:Label> <a href="infosend.aspx?name=<%=name.Text%>">回复</a></td></tr>
	<tr><td><asp:Label id="Label2" runat="server">时间：</asp:Label></td><td><asp:Label id="sendate" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">标题：</asp:Label></td><td><asp:Label id="title" runat="server"></asp:Label></td></tr>
	<tr><td valign="top"><asp:Label id="Label4" runat="server">内容：</asp:Label></td><td><asp:Label id="content" runat="server"></asp:Label></td></tr>
	<tr><td></td><td><asp:Label id="Label6" runat="server"></asp:Label><asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../userboard_message.aspx">返回收件箱</asp:HyperLink></td></tr>
</table>
