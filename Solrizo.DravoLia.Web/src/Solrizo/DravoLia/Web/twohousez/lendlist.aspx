<%@ Page language="c#" Codebehind="lendlist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohousez.lendlist" %>
<%@ Register TagPrefix="uc1" TagName="top1" Src="top1.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>管理出租信息</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:top1 id="Top1" runat="server"></uc1:top1>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3>管理出租信息</h3>
		<input type="hidden" id="Hidden1" runat="server">
		<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
		<p><a href="lendadd.aspx">发布出租信息</a></p>
		<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
			<PagerStyle Mode="NumericPages"></PagerStyle>
			<Columns>
				<asp:BoundColumn DataField="housename" HeaderText="房源名称"></asp:BoundColumn>
				<asp:BoundColumn DataField="housezone" HeaderText="区域"></asp:BoundColumn>
				<asp:BoundColumn DataField="type" HeaderText="户型"></asp:BoundColumn>
				<asp:BoundColumn DataField="sellprice" HeaderText="租金(元/月)"></asp:BoundColumn>
				<asp:BoundColumn DataField="area" HeaderText="面积"></asp:BoundColumn>
				<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
				<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="sid" DataNavigateUrlFormatString="lendmod.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="lenddel.aspx?sid={0}"></asp:HyperLinkColumn>
			</Columns>
		</cc1:DataGridTable>
	</td>
</tr>
</table>
</form>
</body>
</html>
