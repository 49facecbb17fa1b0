<%@ Page language="c#" Codebehind="nopermit.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.nopermit" %>
<html>
<head>
<title>没有权限</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<p>您没有登录或没有使用该功能的权限。请<a href="/manage/index.aspx" target="_top">重新登录</a>。</p>
</body>
</html>
