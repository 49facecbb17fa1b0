<%@ Page language="c#" Codebehind="admin_bbs_file_detail.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_file_detail" %>
<html>
<head>
<title>文件详情</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>文件详情</h3>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="label1" runat="server">类型：</asp:Label></td><td><asp:Label id="ftype" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="label2" runat="server">大小：</asp:Label></td><td><asp:Label id="fsize" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="label3" runat="server">上传时间：</asp:Label></td><td><asp:Label id="fdate" runat="server"></asp:Label></td></tr>
	<tr><td colspan="2"><%=FileInfor%></td></tr>
</table>
<p><asp:HyperLink id="HyperLink2" runat="server">删除该文件</asp:HyperLink> <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_bbs_file.aspx">返回</asp:HyperLink></p>
</form>
</body>
</html>
