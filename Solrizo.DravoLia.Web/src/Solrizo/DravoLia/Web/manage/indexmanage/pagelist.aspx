<%@ Page language="c#" Codebehind="pagelist.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.indexmanage.pagelist" validateRequest="false" %>
<html>
<head>
<title>页面模板</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>页面模板</h3>
<p>页面：<asp:DropDownList id="DropDownList1" runat="server" AutoPostBack="True"></asp:DropDownList></p>
<p><textarea id="txcontent" runat="server" cols="100" rows="30"></textarea></p>
<p><input type="submit" id="Submit1" runat="server" value="保 存"> <a href="pagebuild.aspx">生成静态页面</a></p>
</form>
</body>
</html>
