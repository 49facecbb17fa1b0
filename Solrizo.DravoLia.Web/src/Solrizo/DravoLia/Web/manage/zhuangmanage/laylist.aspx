<%@ Page language="c#" Codebehind="laylist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.zhuangmanage.laylist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>装修案例</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>装修案例</h3>
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="sid" HeaderText="编号"></asp:BoundColumn>
		<asp:BoundColumn DataField="name" HeaderText="案例名称"></asp:BoundColumn>
		<asp:BoundColumn DataField="type" HeaderText="房间类型"></asp:BoundColumn>
		<asp:BoundColumn DataField="cname" HeaderText="装饰公司"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="详细" DataNavigateUrlField="sid" DataNavigateUrlFormatString="laydetail.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="图片" DataNavigateUrlField="sid" DataNavigateUrlFormatString="picmanage.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="laydel.aspx?sid={0}"></asp:HyperLinkColumn>
	</Columns>
</cc1:DataGridTable>
</form>
</body>
</html>
