<%@ Page language="c#" Codebehind="reply.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lawp.reply" %>
<html>
<head>
<title>解答咨询</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>解答咨询</h3>
<input type="hidden" id="Hidden1" runat="server">
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>解答：</td><td><textarea id="TEXTAREA1" runat="server" cols="60" rows="10"></textarea></td></tr>
	<tr><td></td><td><input type="submit" id="Button1" runat="server" value="提 交"> <a href="question1.aspx">待解答咨询</a> <a href="question2.aspx">我的解答</a></td></tr>
</table>
</form>
</body>
</html>
