<%@ Page language="c#" Codebehind="hezudetail.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lendshow.hezudetail" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<html>
<head>
<title>合租 <%=txaddress%></title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<h3>合租 <%=txaddress%></h3>
<table border="1" cellspacing="0" cellpadding="4">
	<tr><td>编号</td><td><%=sid%></td><td>发布日期</td><td><%=regdate%></td></tr>
	<tr><td>类型</td><td><%=rltype%></td><td>地址</td><td><%=txaddress%></td></tr>
	<tr><td>联系人</td><td><%=txxing%></td><td>年龄</td><td><%=txage%></td></tr>
	<tr><td>说明</td><td colspan="3"><%=txcontent%></td></tr>
	<tr><td>联系电话</td><td><%=txtel%></td><td>手机</td><td><%=txmobile%></td></tr>
	<tr><td>电子邮件</td><td colspan="3"><%=txemail%></td></tr>
</table>
</form>
</body>
</html>
