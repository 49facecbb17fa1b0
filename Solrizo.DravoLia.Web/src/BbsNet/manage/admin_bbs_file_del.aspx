<%@ Page language="c#" Codebehind="admin_bbs_file_del.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_file_del" %>
<html>
<head>
<title>删除文件</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>删除文件</h3>
<p><asp:Button id="Button1" runat="server" Text="确定删除"></asp:Button>
	<asp:HyperLink id="HyperLink2" runat="server" Visible="False" NavigateUrl="admin_bbs_file.aspx">文件已删除，返回</asp:HyperLink>
	<asp:HyperLink id="HyperLink1" runat="server">返回</asp:HyperLink></p>
</form>
</body>
</html>
