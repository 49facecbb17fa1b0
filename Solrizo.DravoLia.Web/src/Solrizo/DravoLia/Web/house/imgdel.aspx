<%@ Page language="c#" Codebehind="imgdel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.house.imgdel" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
</form>
</body>
</html>
