<%@ Page language="c#" Codebehind="showimage.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.zhuangshow.showimage" %>
<html>
<head>
<title>装修图片</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<p align="center"><img id="IMG1" runat="server" alt="装修图片"></p>
<p align="center"><a href="javascript:window.close()">关闭</a></p>
</body>
</html>
