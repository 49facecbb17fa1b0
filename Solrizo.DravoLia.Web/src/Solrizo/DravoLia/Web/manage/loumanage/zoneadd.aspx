<%@ Page language="c#" Codebehind="zoneadd.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.loumanage.zoneadd" %>
<html>
<head>
<title>区域</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>区域</h3>
<asp:TextBox id="txSid" runat="server" style="display:none"></asp:TextBox>
<p>区域名称：<asp:TextBox id="txName" runat="server"></asp:TextBox> <asp:Button id="Button1" runat="server" Text="保 存"></asp:Button></p>
<p><a href="zonelist.aspx">返回区域列表</a></p>
</form>
</body>
</html>
