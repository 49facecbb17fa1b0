<%@ Page language="c#" Codebehind="mobanlist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.newsmanage.mobanlist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>新闻模板</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>新闻模板</h3>
<p><a href="mobanadd.aspx">添加模板</a></p>
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="sid" HeaderText="编号"></asp:BoundColumn>
		<asp:BoundColumn DataField="templatename" HeaderText="模板名称"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="sid" DataNavigateUrlFormatString="mobanmod.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="mobandel.aspx?sid={0}"></asp:HyperLinkColumn>
	</Columns>
</cc1:DataGridTable>
</form>
</body>
</html>
