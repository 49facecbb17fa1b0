<%@ Control Language="c#" AutoEventWireup="false" Codebehind="header.ascx.cs" Inherits="BbsNet.Include.header" %>
<table width="100%" border="0" cellspacing="0" cellpadding="4">
	<tr><td><b>论坛</b> <a href="index.aspx">论坛首页</a> | <a href="search.aspx">搜索</a> | <a href="userboard_article.aspx">个人面板</a> | <a href="reg.aspx">注册</a> | <a href="login.aspx">登录</a> | <a href="logout.aspx">退出</a> | <a href="help.aspx">帮助</a></td></tr>
</table>
