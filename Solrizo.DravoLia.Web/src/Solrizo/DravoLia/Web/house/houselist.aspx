<%@ Page language="c#" Codebehind="houselist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.house.houselist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>管理楼盘</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
		<h3>管理楼盘</h3>
		<input type="hidden" id="Hidden1" runat="server">
		<p><a href="houseadd.aspx">发布楼盘</a></p>
		<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
		<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
			<PagerStyle Mode="NumericPages"></PagerStyle>
			<Columns>
				<asp:BoundColumn DataField="name" HeaderText="楼盘名称"></asp:BoundColumn>
				<asp:BoundColumn DataField="district" HeaderText="区域"></asp:BoundColumn>
				<asp:BoundColumn DataField="address" HeaderText="地址"></asp:BoundColumn>
				<asp:BoundColumn DataField="selltel" HeaderText="售楼电话"></asp:BoundColumn>
				<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="sid" DataNavigateUrlFormatString="housemod.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:HyperLinkColumn Text="图片" DataNavigateUrlField="sid" DataNavigateUrlFormatString="imgmanage.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="housedel.aspx?sid={0}"></asp:HyperLinkColumn>
			</Columns>
		</cc1:DataGridTable>
</form>
</body>
</html>
