<%@ Page language="c#" Codebehind="info.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.info" %>
<html>
<head>
<title>网站管理系统</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<h3>欢迎使用网站管理系统</h3>
<p>当前用户：<%=Server.HtmlEncode(Convert.ToString(Session["User.Name"]))%></p>
<p>请从左边的菜单选择要管理的内容。</p>
</body>
</html>
