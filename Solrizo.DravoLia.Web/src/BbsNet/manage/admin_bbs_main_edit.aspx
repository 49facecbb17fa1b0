<%@ Page language="c#" Codebehind="admin_bbs_main_edit.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_main_edit" %>
<html>
<head>
<title>修改版块分类</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>修改版块分类</h3>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><asp:Label id="eid" runat="server" style="display:none"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">名称：</asp:Label></td><td><asp:TextBox id="title" runat="server"></asp:TextBox></td></tr>
	<tr><td><asp:Label id="Label4" runat="server">简介：</asp:Label></td><td><asp:TextBox id="content" runat="server" Width="300"></asp:TextBox></td></tr>
	<tr><td><asp:Label id="Label5" runat="server">序号：</asp:Label></td><td><asp:TextBox id="order" runat="server" Width="50"></asp:TextBox></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="修 改"></asp:Button> <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_bbs_main.aspx">返回</asp:HyperLink></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td>修改成功。<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_bbs_main.aspx">返回</asp:HyperLink></td></tr>
</table>
</form>
</body>
</html>
