<%@ Page language="c#" Codebehind="logout.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.logout" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="Include/header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="copyright" Src="Include/copyright.ascx" %>
<html>
<head>
<title>退出</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:header id="Header1" runat="server"></uc1:header>
<p>您已经退出论坛。<a href="login.aspx">重新登录</a> | <a href="index.aspx">论坛首页</a></p>
<uc1:copyright id="Copyright1" runat="server"></uc1:copyright>
</body>
</html>
