<%@ Page language="c#" Codebehind="mobanmod.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.newsmanage.mobanmod" validateRequest="false" %>
<html>
<head>
<title>修改模板</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>修改模板</h3>
<input type="hidden" id="Hidden1" runat="server">
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>模板名称：</td><td><input type="text" id="txName" runat="server" size="40"></td></tr>
	<tr><td>模板内容：</td><td><textarea id="txContent" runat="server" cols="90" rows="20"></textarea></td></tr>
	<tr><td></td><td>可用的标记：$title 标题，$derivation 来源，$header2 类别，$pubdate 发布日期，$content 内容，$imgpath 图片，$relative 相关文章，$flash1 广告</td></tr>
	<tr><td></td><td><input type="submit" id="Button1" runat="server" value="保 存"></td></tr>
</table>
<p><a href="mobanlist.aspx">返回模板列表</a></p>
</form>
</body>
</html>
