<%@ Page language="c#" Codebehind="liuyanlist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.houseshow.liuyanlist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.UI.WebControls" Assembly="Solrizo" %>
<html>
<head>
<title>网友留言</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>网友留言</h3>
<input type="hidden" id="Hidden1" runat="server">
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="DataGridTable1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="youke" HeaderText="网友"></asp:BoundColumn>
		<asp:BoundColumn DataField="content" HeaderText="留言"></asp:BoundColumn>
		<asp:BoundColumn DataField="wtime" HeaderText="时间"></asp:BoundColumn>
	</Columns>
</cc1:DataGridTable>
</form>
</body>
</html>
