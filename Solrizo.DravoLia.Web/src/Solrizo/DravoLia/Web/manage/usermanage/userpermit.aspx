<%@ Page language="c#" Codebehind="userpermit.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.usermanage.userpermit" %>
<html>
<head>
<title>设置管理员权限</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>设置管理员权限</h3>
<asp:TextBox id="TextBox1" runat="server" style="display:none"></asp:TextBox>
<asp:Label id="Label1" runat="server"></asp:Label>
<p align="center"><asp:Button id="btnSave" runat="server" Text="保 存"></asp:Button>
<asp:Button id="btnReturn" runat="server" Text="返 回"></asp:Button></p>
</form>
</body>
</html>
