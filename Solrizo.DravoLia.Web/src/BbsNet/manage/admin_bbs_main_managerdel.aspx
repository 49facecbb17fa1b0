<%@ Page language="c#" Codebehind="admin_bbs_main_managerdel.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_main_managerdel" %>
<html>
<head>
<title>删除版主</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>删除版主</h3>
<p><asp:HyperLink id="HyperLink2" runat="server"></asp:HyperLink> <asp:HyperLink id="HyperLink1" runat="server">返回版主管理</asp:HyperLink></p>
</form>
</body>
</html>
