<%@ Page language="c#" Codebehind="admin_bbs_main_del2.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_main_del2" %>
<html>
<head>
<title>删除子版块</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>删除子版块</h3>
<p>删除子版块会同时删除它的版主、文章和管理日志。<asp:TextBox id="txParent" runat="server" style="display:none"></asp:TextBox></p>
<p><asp:Button id="Button1" runat="server" Text="确定删除"></asp:Button>
	<asp:HyperLink id="HyperLink2" runat="server" Visible="False"></asp:HyperLink>
	<asp:LinkButton id="LinkButton1" runat="server">返回</asp:LinkButton></p>
</form>
</body>
</html>
