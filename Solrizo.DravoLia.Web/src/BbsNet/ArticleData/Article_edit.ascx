<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Article_edit.ascx.cs" Inherits="BbsNet.ArticleData.Article_edit" %>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b>编辑文章</b> <asp:Label id="eid" runat="server" style="display:none"></asp:Label><asp:Label id="parent" runat="server" style="display:none"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label1" runat="server">作者：</asp:Label></td><td><asp:Label id="username" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label2" runat="server">标题：</asp:Label></td><td><asp:TextBox id="title" runat="server" Width="400"></asp:TextBox></td></tr>
	<tr><td valign="top"><asp:Label id="Label4" runat="server">内容：</asp:Label></td><td><asp:TextBox id="Content" runat="server" TextMode="MultiLine" Rows="12" Width="400"></asp:TextBox><br><asp:Label id="Label6" runat="server">可用 UBB 代码，Ctrl+Enter 保存。</asp:Label></td></tr>
	<tr><td><asp:Label id="Label7" runat="server">附件：</asp:Label></td><td>
		<asp:Panel id="PanelUpload" runat="server"><input type="file" id="myFile" runat="server"> <asp:Button id="Upload" runat="server" Text="上传"></asp:Button>
			<asp:Label id="LabelUpload" runat="server">支持 gif、jpg、jpeg、bmp、png、rar、txt、doc、zip</asp:Label></asp:Panel>
		<asp:Panel id="PanelCheckResult" runat="server" Visible="False"><asp:Label id="LabelCheckResult" runat="server"></asp:Label><asp:Button id="Button2" runat="server" Text="继续上传"></asp:Button></asp:Panel>
		<asp:Panel id="PanelUploadNO" runat="server" Visible="False"><asp:Label id="LabelCanNO" runat="server"></asp:Label></asp:Panel></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="保 存"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label3" runat="server">修改成功，3秒后转到主题。</asp:Label>
		<asp:HyperLink id="HyperLink1" runat="server">查看主题</asp:HyperLink>
		<asp:HyperLink id="HyperLink2" runat="server">返回版块</asp:HyperLink></td></tr>
</table>
