<%@ Page language="c#" Codebehind="infoopen.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.infoopen" %>
<html>
<head>
<title>系统消息</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<h3><%=Server.HtmlEncode(title)%></h3>
<div><%=content%></div>
<p><a href="index.aspx">返回</a></p>
</body>
</html>
