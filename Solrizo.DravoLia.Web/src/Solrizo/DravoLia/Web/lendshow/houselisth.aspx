<%@ Page language="c#" Codebehind="houselisth.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lendshow.houselisth" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.UI.WebControls" Assembly="Solrizo" %>
<html>
<head>
<title>房屋求租</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:head id="Head1" runat="server"></uc1:head>
<h3>房屋求租</h3>
<form id="Form2" method="post" runat="server">
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:HyperLinkColumn DataTextField="housename" HeaderText="求租名称" DataNavigateUrlField="sid" DataNavigateUrlFormatString="hiredetail.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:BoundColumn DataField="housezone" HeaderText="区域"></asp:BoundColumn>
		<asp:BoundColumn DataField="type" HeaderText="户型"></asp:BoundColumn>
		<asp:BoundColumn DataField="sellprice" HeaderText="租金从(元/月)"></asp:BoundColumn>
		<asp:BoundColumn DataField="sellprice2" HeaderText="到(元/月)"></asp:BoundColumn>
		<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
	</Columns>
</cc1:DataGridTable>
</form>
</body>
</html>
