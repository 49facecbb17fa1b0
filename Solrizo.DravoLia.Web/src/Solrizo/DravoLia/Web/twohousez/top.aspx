<%@ Page language="c#" Codebehind="top.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohousez.top" %>
<html>
<head>
<title>企业会员管理中心</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
<table width="100%" border="0" cellspacing="0" cellpadding="6" bgcolor="#336699">
	<tr><td><font color="#ffffff" size="4"><b><%=webtitle%> 企业会员管理中心</b></font></td>
	<td align="right"><font color="#ffffff"><%=memname%>（<%=type%>）</font></td></tr>
	<tr><td colspan="2"><font color="#ffffff"><a href="index.aspx" target="_top"><font color="#ffffff">管理首页</font></a> | <a href="selllist.aspx" target="_top"><font color="#ffffff">出售房源</font></a> | <a href="lendlist.aspx" target="_top"><font color="#ffffff">出租房源</font></a> | <a href="companyinfo.aspx" target="_top"><font color="#ffffff">公司资料</font></a> | <a href="changeinfo.aspx" target="_top"><font color="#ffffff">帐户信息</font></a> | <a href="changepwd.aspx" target="_top"><font color="#ffffff">修改密码</font></a> | <a href="service.aspx" target="_top"><font color="#ffffff">增值服务</font></a> | <a href="logout.aspx" target="_top"><font color="#ffffff">退出</font></a></font></td></tr>
</table>
</form>
</body>
</html>
