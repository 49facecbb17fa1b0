<%@ Page language="c#" Codebehind="top.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.law.top" %>
<html>
<head>
<title>律师事务所管理中心</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
<table width="100%" border="0" cellspacing="0" cellpadding="6" bgcolor="#336699">
	<tr><td><font color="#ffffff" size="4"><b>律师事务所管理中心</b></font></td>
	<td align="right"><a href="/lawshow/info.aspx" target="_blank"><font color="#ffffff">事务所主页</font></a></td></tr>
	<tr><td colspan="2"><a href="companyinfo.aspx" target="main"><font color="#ffffff">事务所资料</font></a> | <a href="lawyerlist.aspx" target="main"><font color="#ffffff">律师管理</font></a> | <a href="lawyeradd.aspx" target="main"><font color="#ffffff">添加律师</font></a> | <a href="changepwd.aspx" target="main"><font color="#ffffff">修改密码</font></a> | <a href="logout.aspx" target="_top"><font color="#ffffff">退出</font></a></td></tr>
</table>
</form>
</body>
</html>
