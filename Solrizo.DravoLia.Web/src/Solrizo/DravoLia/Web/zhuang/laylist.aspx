<%@ Page language="c#" Codebehind="laylist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.zhuang.laylist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>管理装修案例</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
		<h3>管理装修案例</h3>
		<p><a href="layadd.aspx">发布装修案例</a></p>
		<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
		<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
			<PagerStyle Mode="NumericPages"></PagerStyle>
			<Columns>
				<asp:BoundColumn DataField="name" HeaderText="案例名称"></asp:BoundColumn>
				<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
				<asp:BoundColumn DataField="type" HeaderText="房间类型"></asp:BoundColumn>
				<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="sid" DataNavigateUrlFormatString="laymod.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:HyperLinkColumn Text="图片" DataNavigateUrlField="sid" DataNavigateUrlFormatString="picmanage.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="laydel.aspx?sid={0}"></asp:HyperLinkColumn>
			</Columns>
		</cc1:DataGridTable>
</form>
</body>
</html>
