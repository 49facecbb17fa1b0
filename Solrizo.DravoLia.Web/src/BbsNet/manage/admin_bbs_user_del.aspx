<%@ Page language="c#" Codebehind="admin_bbs_user_del.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_user_del" %>
<html>
<head>
<title>删除用户</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>删除用户</h3>
<p>删除用户会同时删除他的文章、短消息、上传的文件和管理日志。</p>
<p><asp:Button id="Button1" runat="server" Text="确定删除"></asp:Button>
	<asp:HyperLink id="HyperLink2" runat="server" Visible="False"></asp:HyperLink>
	<asp:HyperLink id="HyperLink1" runat="server">返回</asp:HyperLink></p>
</form>
</body>
</html>
