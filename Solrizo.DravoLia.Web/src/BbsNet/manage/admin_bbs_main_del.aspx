<%@ Page language="c#" Codebehind="admin_bbs_main_del.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_main_del" %>
<html>
<head>
<title>删除版块分类</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>删除版块分类</h3>
<p>删除版块分类会同时删除它的版主、文章和管理日志。<asp:TextBox id="TextBox1" runat="server" style="display:none"></asp:TextBox></p>
<p><asp:Button id="Button1" runat="server" Text="确定删除"></asp:Button>
	<asp:HyperLink id="HyperLink2" runat="server" Visible="False"></asp:HyperLink>
	<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_bbs_main.aspx">返回</asp:HyperLink></p>
</form>
</body>
</html>
