<%@ Page language="c#" Codebehind="houselistz.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lendshow.houselistz" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.UI.WebControls" Assembly="Solrizo" %>
<html>
<head>
<title>合租</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:head id="Head1" runat="server"></uc1:head>
<h3>合租</h3>
<form id="Form2" method="post" runat="server">
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:HyperLinkColumn DataTextField="address" HeaderText="地址" DataNavigateUrlField="sid" DataNavigateUrlFormatString="hezudetail.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:BoundColumn DataField="type" HeaderText="类型"></asp:BoundColumn>
		<asp:BoundColumn DataField="xing" HeaderText="联系人"></asp:BoundColumn>
		<asp:BoundColumn DataField="age" HeaderText="年龄"></asp:BoundColumn>
		<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
	</Columns>
</cc1:DataGridTable>
</form>
</body>
</html>
