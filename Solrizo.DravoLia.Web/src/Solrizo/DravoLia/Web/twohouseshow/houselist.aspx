<%@ Page language="c#" Codebehind="houselist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouseshow.houselists" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.UI.WebControls" Assembly="Solrizo" %>
<html>
<head>
<title>二手房出售</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<form method="post" action="houselist.aspx">
		区域 <select name="zone"><option value="0">不限</option><option>城东区</option><option>城西区</option><option>城南区</option></select>
		户型 <select name="hutype"><option value="0">不限</option><option>一室一厅</option><option>两室一厅</option><option>三室一厅</option></select>
		产权 <select name="copyright"><option value="0">不限</option><option>商品房</option><option>房改房</option></select>
		装修 <select name="zhuangxiu"><option value="0">不限</option><option>毛坯</option><option>简单装修</option><option>精装修</option></select><br>
		面积 <input type="text" name="afrom" size="5">-<input type="text" name="ato" size="5">平方米
		总价 <input type="text" name="pfrom" size="5">-<input type="text" name="pto" size="5">万元
		来源 <select name="source"><option>全部</option><option>个人</option><option>中介</option></select>
		发布 <select name="day"><option>全部</option><option value="1">1天内</option><option value="3">3天内</option><option value="7">7天内</option><option value="30">30天内</option></select>
		名称 <input type="text" name="housename" size="12">
		<input type="submit" value="搜 索">
		</form>
		<form id="Form2" method="post" runat="server">
		<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
		<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%" BorderWidth="1" CellPadding="4">
			<PagerStyle Mode="NumericPages"></PagerStyle>
			<Columns>
				<asp:HyperLinkColumn DataTextField="housename" HeaderText="房源名称" DataNavigateUrlField="sid" DataNavigateUrlFormatString="selldetail.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:BoundColumn DataField="housezone" HeaderText="区域"></asp:BoundColumn>
				<asp:BoundColumn DataField="type" HeaderText="户型"></asp:BoundColumn>
				<asp:BoundColumn DataField="sellprice" HeaderText="总价(万元)"></asp:BoundColumn>
				<asp:BoundColumn DataField="area" HeaderText="面积(平方米)"></asp:BoundColumn>
				<asp:BoundColumn DataField="memtype" HeaderText="来源"></asp:BoundColumn>
				<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
			</Columns>
		</cc1:DataGridTable>
		</form>
	</td>
</tr>
</table>
</body>
</html>
