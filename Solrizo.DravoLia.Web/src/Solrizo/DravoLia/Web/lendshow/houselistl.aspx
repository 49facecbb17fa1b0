<%@ Page language="c#" Codebehind="houselistl.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lendshow.houselistl" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.UI.WebControls" Assembly="Solrizo" %>
<html>
<head>
<title>房屋出租</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:head id="Head1" runat="server"></uc1:head>
<h3>房屋出租</h3>
<form method="post" action="houselistl.aspx">
区域 <select name="zone"><option value="0">不限</option><option>城东区</option><option>城西区</option><option>城南区</option></select>
户型 <select name="hutype"><option value="0">不限</option><option>一室一厅</option><option>两室一厅</option><option>三室一厅</option></select>
朝向 <select name="head"><option value="0">不限</option><option>南北</option><option>东西</option></select>
装修 <select name="zhuangxiu"><option value="0">不限</option><option>毛坯</option><option>简单装修</option><option>精装修</option></select><br>
面积 <input type="text" name="afrom" size="5">-<input type="text" name="ato" size="5">平方米
租金 <input type="text" name="pfrom" size="5">-<input type="text" name="pto" size="5">元/月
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
		<asp:HyperLinkColumn DataTextField="housename" HeaderText="房源名称" DataNavigateUrlField="sid" DataNavigateUrlFormatString="lenddetail.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:BoundColumn DataField="housezone" HeaderText="区域"></asp:BoundColumn>
		<asp:BoundColumn DataField="type" HeaderText="户型"></asp:BoundColumn>
		<asp:BoundColumn DataField="sellprice" HeaderText="租金(元/月)"></asp:BoundColumn>
		<asp:BoundColumn DataField="area" HeaderText="面积(平方米)"></asp:BoundColumn>
		<asp:BoundColumn DataField="memtype" HeaderText="来源"></asp:BoundColumn>
		<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
	</Columns>
</cc1:DataGridTable>
</form>
</body>
</html>
