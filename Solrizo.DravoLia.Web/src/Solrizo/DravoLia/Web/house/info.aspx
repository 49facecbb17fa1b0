<%@ Page language="c#" Codebehind="info.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.house.info" %>
<html>
<head>
<title>企业会员管理中心</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td valign="top">
		<h3>帐户信息</h3>
		<table border="1" cellspacing="0" cellpadding="4">
			<tr><td>用户名</td><td id="username"><%=username%></td><td>注册日期</td><td><%=regdate%></td></tr>
			<tr><td>会员类型</td><td><%=type%></td><td>帐户状态</td><td><%=state%></td></tr>
			<tr><td>电子邮件</td><td><%=email%></td><td>电话</td><td><%=phone%></td></tr>
			<tr><td>密码提示问题</td><td><%=question%></td><td>问题答案</td><td><%=answer%></td></tr>
			<tr><td>登录次数</td><td><%=loginnum%></td><td>帐户余额</td><td><%=money%></td></tr>
		</table>
		<h3>系统消息</h3>
		<% foreach(System.Data.DataRow dr in infoDt.Rows) { %>
		<div><b><%=Server.HtmlEncode(dr["title"].ToString())%></b> <%=Convert.ToDateTime(dr["senddate"]).ToShortDateString()%></div>
		<div><%=dr["content"]%></div>
		<% } %>
	</td>
</tr>
</table>
</form>
</body>
</html>
