<%@ Page language="c#" Codebehind="mframe.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.law.mframe" %>
<html>
<head>
<title>律师事务所管理中心</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<frameset rows="80,*" frameborder="0">
	<frame name="top" src="top.aspx" scrolling="no">
	<frame name="main" src="companyinfo.aspx">
</frameset>
</html>
