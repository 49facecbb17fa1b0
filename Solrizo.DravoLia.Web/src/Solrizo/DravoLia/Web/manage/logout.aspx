<%@ Page language="c#" Codebehind="logout.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.logout" %>
<html>
<head>
<title>退出</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<p>您已经安全退出。<a href="index.aspx">重新登录</a> | <a href="/index.htm">网站首页</a></p>
</body>
</html>
