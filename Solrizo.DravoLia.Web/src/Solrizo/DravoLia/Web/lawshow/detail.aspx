<%@ Page language="c#" Codebehind="detail.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lawshow.detail" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc1" TagName="lawyerlist" Src="include/lawyerlist.ascx" %>
<html>
<head>
<title>法律咨询</title>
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
		<h3><%=title%></h3>
		<p>咨询人：<%=username%> <%=userlink%> 时间：<%=askdate%></p>
		<div><%=content%></div>
		<h4>律师答复</h4>
		<div><%=reply%></div>
		<h4>交易法规</h4>
		<%=jiaoyi%>
	</td>
</tr>
</table>
</form>
</body>
</html>
