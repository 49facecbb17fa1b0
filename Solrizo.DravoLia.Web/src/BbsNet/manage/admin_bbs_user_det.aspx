<%@ Page language="c#" Codebehind="admin_bbs_user_det.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_user_det" %>
<html>
<head>
<title>用户资料</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>用户资料</h3>
<table border="1" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label12" runat="server">编号：</asp:Label></td><td><asp:Label id="userid" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label1" runat="server">用户名：</asp:Label></td><td><asp:Label id="username" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label13" runat="server">密码：</asp:Label></td><td><asp:Label id="password" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label2" runat="server">性别：</asp:Label></td><td><asp:Label id="male" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">电子邮件：</asp:Label></td><td><asp:Label id="email" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label4" runat="server">QQ：</asp:Label></td><td><asp:Label id="oicq" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label5" runat="server">主页：</asp:Label></td><td><asp:Label id="homepage" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label14" runat="server">头像：</asp:Label></td><td><img id="IMG1" runat="server"></td></tr>
	<tr><td><asp:Label id="Label6" runat="server">签名：</asp:Label></td><td><asp:Label id="sign" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label8" runat="server">积分：</asp:Label></td><td><asp:Label id="post" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label9" runat="server">级别：</asp:Label></td><td><asp:Label id="level" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label10" runat="server">状态：</asp:Label></td><td><asp:Label id="iflock" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label11" runat="server">注册时间：</asp:Label></td><td><asp:Label id="regdate" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label15" runat="server">密码提示问题：</asp:Label></td><td><asp:Label id="question" runat="server"></asp:Label></td></tr>
	<tr><td><asp:Label id="Label16" runat="server">问题答案：</asp:Label></td><td><asp:Label id="answer" runat="server"></asp:Label></td></tr>
</table>
<p><asp:HyperLink id="HyperLink1" runat="server">返回用户列表</asp:HyperLink></p>
</form>
</body>
</html>
