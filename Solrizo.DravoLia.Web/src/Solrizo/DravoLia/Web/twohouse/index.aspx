<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.index" %>
<%@ Register TagPrefix="uc1" TagName="top" Src="top.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<html>
<head>
<title>个人会员管理中心</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
<uc1:top id="Top1" runat="server"></uc1:top>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3>帐户信息</h3>
		<table border="1" cellspacing="0" cellpadding="4">
			<tr><td>用户名</td><td id="username"><%=username%></td><td>注册日期</td><td><%=regdate%></td></tr>
			<tr><td>电子邮件</td><td><%=email%></td><td>电话</td><td><%=phone%></td></tr>
			<tr><td>密码提示问题</td><td><%=question%></td><td>问题答案</td><td><%=answer%></td></tr>
			<tr><td>帐户状态</td><td><%=state%></td><td>登录次数</td><td><%=loginnum%></td></tr>
			<tr><td>帐户余额</td><td colspan="3"><%=money%></td></tr>
		</table>
		<h3>系统消息</h3>
		<% foreach(System.Data.DataRow dr in infoDt.Rows) { %>
		<div><a href="infoopen.aspx?sid=<%=dr["sid"]%>"><%=Server.HtmlEncode(dr["title"].ToString())%></a> <%=Convert.ToDateTime(dr["senddate"]).ToShortDateString()%></div>
		<% } %>
	</td>
</tr>
</table>
</form>
</body>
</html>
