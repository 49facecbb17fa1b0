<%@ Page language="c#" Codebehind="service.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohousez.service" %>
<%@ Register TagPrefix="uc1" TagName="top1" Src="top1.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<html>
<head>
<title>增值服务</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:top1 id="Top1" runat="server"></uc1:top1>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3>增值服务</h3>
		<p>房源推荐、广告发布等增值服务请与网站管理员联系。</p>
	</td>
</tr>
</table>
</form>
</body>
</html>
