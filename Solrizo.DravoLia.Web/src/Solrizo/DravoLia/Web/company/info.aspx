<%@ Page language="c#" Codebehind="info.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.company.info" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<html>
<head>
<title><%=name%></title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td valign="top">
		<p>企业名录 &gt; <%=membertype%></p>
		<h3><%=name%></h3>
		<table border="1" cellspacing="0" cellpadding="4" width="100%">
			<tr><td width="100">企业资质</td><td><%=zizhi%></td></tr>
			<tr><td>地址</td><td><%=address%></td></tr>
			<tr><td>电话</td><td><%=tel%></td></tr>
			<tr><td>传真</td><td><%=fax%></td></tr>
			<tr><td>网址</td><td><%=url%></td></tr>
			<tr><td>电子邮件</td><td><%=email%></td></tr>
			<tr><td>企业简介</td><td><%=content%></td></tr>
		</table>
	</td>
</tr>
</table>
</form>
</body>
</html>
