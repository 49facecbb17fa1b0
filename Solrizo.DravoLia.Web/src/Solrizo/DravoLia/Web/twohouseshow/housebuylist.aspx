<%@ Page language="c#" Codebehind="housebuylist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouseshow.houselistb" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.UI.WebControls" Assembly="Solrizo" %>
<html>
<head>
<title>二手房求购</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3>二手房求购</h3>
		<form id="Form2" method="post" runat="server">
		<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
		<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%" BorderWidth="1" CellPadding="4">
			<PagerStyle Mode="NumericPages"></PagerStyle>
			<Columns>
				<asp:HyperLinkColumn DataTextField="housename" HeaderText="求购名称" DataNavigateUrlField="sid" DataNavigateUrlFormatString="buydetail.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:BoundColumn DataField="housezone" HeaderText="区域"></asp:BoundColumn>
				<asp:BoundColumn DataField="type" HeaderText="户型"></asp:BoundColumn>
				<asp:BoundColumn DataField="sellprice" HeaderText="价格从(万元)"></asp:BoundColumn>
				<asp:BoundColumn DataField="sellprice2" HeaderText="到(万元)"></asp:BoundColumn>
				<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
			</Columns>
		</cc1:DataGridTable>
		</form>
	</td>
</tr>
</table>
</body>
</html>
