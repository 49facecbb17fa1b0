<%@ Page language="c#" Codebehind="top.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lawp.top" %>
<html>
<head>
<title>律师管理中心</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<table width="100%" border="0" cellspacing="0" cellpadding="6" bgcolor="#336699">
	<tr><td><font color="#ffffff" size="4"><b>律师管理中心</b></font></td>
	<td align="right"><a href="/lawshow/index2.aspx" target="_blank"><font color="#ffffff">法律咨询</font></a></td></tr>
	<tr><td colspan="2"><a href="personinfo.aspx" target="main"><font color="#ffffff">个人资料</font></a> | <a href="question1.aspx" target="main"><font color="#ffffff">待解答咨询</font></a> | <a href="question2.aspx" target="main"><font color="#ffffff">我的解答</font></a> | <a href="changepwd.aspx" target="main"><font color="#ffffff">修改密码</font></a> | <a href="logout.aspx" target="_top"><font color="#ffffff">退出</font></a></td></tr>
</table>
</body>
</html>
