<%@ Page language="c#" Codebehind="lawyerdetail.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lawshow.lawyerdetail" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc1" TagName="lawyerlist" Src="include/lawyerlist.ascx" %>
<html>
<head>
<title>律师介绍</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td width="200" valign="top">
		<b>法律服务</b><br>
		·<a href="info.aspx">律师事务所介绍</a><br>
		·<a href="infoservice.aspx">服务项目</a><br>
		·<a href="index2.aspx">法律咨询</a><br>
		<uc1:lawyerlist id="Lawyerlist1" runat="server"></uc1:lawyerlist>
	</td>
	<td valign="top">
		<h3><%=name%></h3>
		<% if(logo!=null && logo!="") { %><img src="/upimage/<%=logo%>" alt="<%=name%>"><% } %>
		<table border="1" cellspacing="0" cellpadding="4" width="100%">
			<tr><td width="100">电话</td><td><%=phone%></td></tr>
			<tr><td>传真</td><td><%=fax%></td></tr>
			<tr><td>地址</td><td><%=address%></td></tr>
			<tr><td>电子邮件</td><td><%=email%></td></tr>
			<tr><td>网址</td><td><%=url%></td></tr>
		</table>
		<div><%=content%></div>
	</td>
</tr>
</table>
</form>
</body>
</html>
