<%@ Page language="c#" Codebehind="picdel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.zhuang.picdel" %>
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
