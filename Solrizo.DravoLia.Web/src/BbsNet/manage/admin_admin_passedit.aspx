<%@ Page language="c#" Codebehind="admin_admin_passedit.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_admin_passedit" %>
<html>
<head>
<title>修改密码</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>修改密码</h3>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label1" runat="server">旧密码：</asp:Label></td><td><asp:TextBox id="wordo" runat="server" TextMode="Password"></asp:TextBox>
		<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="wordo" ErrorMessage="请输入旧密码"></asp:RequiredFieldValidator></td></tr>
	<tr><td><asp:Label id="Label2" runat="server">新密码：</asp:Label></td><td><asp:TextBox id="wordn" runat="server" TextMode="Password"></asp:TextBox>
		<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="wordn" ErrorMessage="请输入新密码"></asp:RequiredFieldValidator></td></tr>
	<tr><td><asp:Label id="Label3" runat="server">确认新密码：</asp:Label></td><td><asp:TextBox id="wordnr" runat="server" TextMode="Password"></asp:TextBox>
		<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="wordnr" ErrorMessage="请确认新密码"></asp:RequiredFieldValidator></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="修 改"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" Visible="False" border="0" cellspacing="0" cellpadding="4">
	<tr><td><asp:Label id="Label6" runat="server"></asp:Label><asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_bbs_main.aspx">返回</asp:HyperLink></td></tr>
</table>
</form>
</body>
</html>
