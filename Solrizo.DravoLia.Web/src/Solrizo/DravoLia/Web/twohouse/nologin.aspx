<%@ Page language="c#" Codebehind="nologin.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.nologin" %>
<html>
<head>
<title>请先登录</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<p>您还没有登录或登录已超时，请<a href="/member/loginp.aspx" target="_top">重新登录</a>。</p>
</body>
</html>
