<%@ Page language="c#" Codebehind="sellz.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouseshow.sellz" %>
<%@ Register TagPrefix="uc1" TagName="zjhead" Src="zjhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="zjbottom" Src="zjbottom.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title><%=name%> 出售房源</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
<input type="hidden" id="Hidden2" runat="server">
<uc1:zjhead id="Zjhead1" runat="server"></uc1:zjhead>
<h3><%=name%> 出售房源</h3>
<p>区域 <asp:DropDownList id="dlzone" runat="server"></asp:DropDownList>
户型 <asp:DropDownList id="dltype" runat="server"></asp:DropDownList>
产权 <asp:DropDownList id="dlchan" runat="server"></asp:DropDownList>
装修 <asp:DropDownList id="dlfitment" runat="server"></asp:DropDownList>
总价 <asp:DropDownList id="dlprice" runat="server">
	<asp:ListItem Value="">不限</asp:ListItem>
	<asp:ListItem Value="sellprice<=30">30万元以下</asp:ListItem>
	<asp:ListItem Value="sellprice>30 and sellprice<=50">30-50万元</asp:ListItem>
	<asp:ListItem Value="sellprice>50 and sellprice<=80">50-80万元</asp:ListItem>
	<asp:ListItem Value="sellprice>80 and sellprice<=120">80-120万元</asp:ListItem>
	<asp:ListItem Value="sellprice>120">120万元以上</asp:ListItem>
</asp:DropDownList>
面积 <asp:DropDownList id="dlarea" runat="server">
	<asp:ListItem Value="">不限</asp:ListItem>
	<asp:ListItem Value="area<=60">60平方米以下</asp:ListItem>
	<asp:ListItem Value="area>60 and area<=90">60-90平方米</asp:ListItem>
	<asp:ListItem Value="area>90 and area<=120">90-120平方米</asp:ListItem>
	<asp:ListItem Value="area>120 and area<=150">120-150平方米</asp:ListItem>
	<asp:ListItem Value="area>150">150平方米以上</asp:ListItem>
</asp:DropDownList>
名称 <input type="text" id="keyword" runat="server" size="12">
<input type="submit" id="bnQuery" runat="server" value="搜 索"></p>
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="DataGridTable1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:HyperLinkColumn DataTextField="housename" HeaderText="出售房源" DataNavigateUrlField="sid" DataNavigateUrlFormatString="selldetail.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:BoundColumn DataField="housezone" HeaderText="区域"></asp:BoundColumn>
		<asp:BoundColumn DataField="type" HeaderText="户型"></asp:BoundColumn>
		<asp:BoundColumn DataField="sellprice" HeaderText="总价(万元)"></asp:BoundColumn>
		<asp:BoundColumn DataField="area" HeaderText="面积(平方米)"></asp:BoundColumn>
		<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
	</Columns>
</cc1:DataGridTable>
<uc1:zjbottom id="Zjbottom1" runat="server"></uc1:zjbottom>
</form>
</body>
</html>
