<%@ Page language="c#" Codebehind="service.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.wuye.service" %>
<html>
<head>
<title>增值服务</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
		<h3>增值服务</h3>
		<p>企业推荐、广告发布等增值服务请与网站管理员联系。</p>
</form>
</body>
</html>
