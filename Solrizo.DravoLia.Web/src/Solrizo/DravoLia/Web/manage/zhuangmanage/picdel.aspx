<%@ Page language="c#" Codebehind="picdel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.zhuangmanage.picdel" %>
<html>
<head>
<title>删除图片</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>删除图片</h3>
<input type="hidden" id="Hidden1" runat="server">
</form>
</body>
</html>
