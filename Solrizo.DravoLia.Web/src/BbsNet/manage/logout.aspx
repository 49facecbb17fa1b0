<%@ Page language="c#" Codebehind="logout.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.logout" %>
<html>
<head>
<title>退出论坛管理</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<p>您已退出论坛管理，或尚未登录。<a href="index.aspx" target="_top">登录</a></p>
</body>
</html>
