<%@ Page language="c#" Codebehind="indexz.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouseshow.indexz" %>
<%@ Register TagPrefix="uc1" TagName="zjhead" Src="zjhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="zjbottom" Src="zjbottom.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<html>
<head>
<title><%=name%></title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
<uc1:zjhead id="Zjhead1" runat="server"></uc1:zjhead>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3><%=name%></h3>
		<table border="1" cellspacing="0" cellpadding="4">
			<tr><td>地址</td><td><%=address%></td><td>电话</td><td><%=tel%></td></tr>
			<tr><td>传真</td><td><%=fax%></td><td>电子邮件</td><td><%=email%></td></tr>
			<tr><td>网址</td><td colspan="3"><%=url%></td></tr>
			<tr><td>公司简介</td><td colspan="3"><%=content%></td></tr>
		</table>
		<h3>出售房源搜索</h3>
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
		<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
			<Columns>
				<asp:HyperLinkColumn DataTextField="housename" HeaderText="出售房源" DataNavigateUrlField="sid" DataNavigateUrlFormatString="selldetail.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:BoundColumn DataField="housezone" HeaderText="区域"></asp:BoundColumn>
				<asp:BoundColumn DataField="type" HeaderText="户型"></asp:BoundColumn>
				<asp:BoundColumn DataField="sellprice" HeaderText="总价(万元)"></asp:BoundColumn>
				<asp:BoundColumn DataField="area" HeaderText="面积(平方米)"></asp:BoundColumn>
				<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
			</Columns>
		</asp:DataGrid>
		<p><a href="sellz.aspx?sid=<%=sid%>">更多出售房源</a></p>
		<h3>出租房源搜索</h3>
		<p>区域 <asp:DropDownList id="dlzone2" runat="server"></asp:DropDownList>
		户型 <asp:DropDownList id="dltype2" runat="server"></asp:DropDownList>
		装修 <asp:DropDownList id="dlfitment2" runat="server"></asp:DropDownList>
		租金 <asp:DropDownList id="dlprice2" runat="server">
			<asp:ListItem Value="">不限</asp:ListItem>
			<asp:ListItem Value="sellprice<=500">500元以下</asp:ListItem>
			<asp:ListItem Value="sellprice>500 and sellprice<=1000">500-1000元</asp:ListItem>
			<asp:ListItem Value="sellprice>1000 and sellprice<=2000">1000-2000元</asp:ListItem>
			<asp:ListItem Value="sellprice>2000 and sellprice<=3000">2000-3000元</asp:ListItem>
			<asp:ListItem Value="sellprice>3000">3000元以上</asp:ListItem>
		</asp:DropDownList>
		面积 <asp:DropDownList id="dlarea2" runat="server">
			<asp:ListItem Value="">不限</asp:ListItem>
			<asp:ListItem Value="area<=60">60平方米以下</asp:ListItem>
			<asp:ListItem Value="area>60 and area<=90">60-90平方米</asp:ListItem>
			<asp:ListItem Value="area>90 and area<=120">90-120平方米</asp:ListItem>
			<asp:ListItem Value="area>120 and area<=150">120-150平方米</asp:ListItem>
			<asp:ListItem Value="area>150">150平方米以上</asp:ListItem>
		</asp:DropDownList>
		名称 <input type="text" id="keyword2" runat="server" size="12">
		<input type="submit" id="bnQuery2" runat="server" value="搜 索"></p>
		<asp:DataGrid id="DataGrid2" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
			<Columns>
				<asp:HyperLinkColumn DataTextField="housename" HeaderText="出租房源" DataNavigateUrlField="sid" DataNavigateUrlFormatString="/lendshow/lenddetail.aspx?sid={0}"></asp:HyperLinkColumn>
				<asp:BoundColumn DataField="housezone" HeaderText="区域"></asp:BoundColumn>
				<asp:BoundColumn DataField="type" HeaderText="户型"></asp:BoundColumn>
				<asp:BoundColumn DataField="sellprice" HeaderText="租金(元/月)"></asp:BoundColumn>
				<asp:BoundColumn DataField="area" HeaderText="面积(平方米)"></asp:BoundColumn>
				<asp:BoundColumn DataField="regdate" HeaderText="发布日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
			</Columns>
		</asp:DataGrid>
		<p><a href="lendz.aspx?sid=<%=sid%>">更多出租房源</a></p>
	</td>
</tr>
</table>
<uc1:zjbottom id="Zjbottom1" runat="server"></uc1:zjbottom>
</form>
</body>
</html>
