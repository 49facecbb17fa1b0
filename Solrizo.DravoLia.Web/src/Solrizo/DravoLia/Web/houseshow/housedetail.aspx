<%@ Page language="c#" Codebehind="housedetail.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.houseshow.housedetail" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<html>
<head>
<title><%=webtitle%></title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<input type="hidden" id="Hidden1" runat="server">
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td valign="top">
		<h3><img id="imgLogo" runat="server" alt="楼盘标志"> <%=txname%></h3>
		<table border="1" cellspacing="0" cellpadding="4" width="100%">
			<tr><td>所在区域</td><td><%=seldistrict%></td><td>楼盘地址</td><td><%=txaddress%></td></tr>
			<tr><td>开发商</td><td><%=txdeveloper%></td><td>规划设计</td><td><%=txplaner%></td></tr>
			<tr><td>物业公司</td><td><%=txwuye%></td><td>预售证号</td><td><%=txsellcard%></td></tr>
			<tr><td>建筑类别</td><td><%=txcategory%></td><td>产权期限</td><td><%=selqixian%></td></tr>
			<tr><td>建筑面积</td><td><%=txbuildarea%></td><td>绿化率</td><td><%=txlvhua%></td></tr>
			<tr><td>容积率</td><td><%=txrongji%></td><td>装修状况</td><td><%=selzhuangxiu%></td></tr>
			<tr><td>起价(元/平方米)</td><td><%=txqijia%></td><td>均价(元/平方米)</td><td><%=txjunjia%></td></tr>
			<tr><td>物业费(元/平方米·月)</td><td><%=txwuyecost%></td><td>开盘日期</td><td><%=txselldate%></td></tr>
			<tr><td>销售电话</td><td><%=txselltel%></td><td>点击次数</td><td id="clicknum"><%=clicknum%></td></tr>
		</table>
		<h4>楼盘介绍</h4><div><%=txintroduction%></div>
		<h4>周边环境</h4><div><%=txentironment%></div>
		<h4>交通状况</h4><div><%=txtraffic%></div>
		<h4>配套设施</h4><div><%=txpeitao%></div>
		<h4>建材设备</h4><div><%=txjiancai%></div>
		<h4>户型图</h4>
		<asp:DataList id="dlHuxing" runat="server" EnableViewState="False" RepeatColumns="4">
			<ItemTemplate>
				<a href="showimage.aspx?sid=<%# DataBinder.Eval(Container.DataItem, "sid") %>" target="_blank"><img src="/upimage/<%# DataBinder.Eval(Container.DataItem, "filename") %>" width="120" border="0"></a>
			</ItemTemplate>
		</asp:DataList>
		<h4>楼盘相册</h4>
		<asp:DataList id="dlXiangce" runat="server" EnableViewState="False" RepeatColumns="4">
			<ItemTemplate>
				<a href="showimage.aspx?sid=<%# DataBinder.Eval(Container.DataItem, "sid") %>" target="_blank"><img src="/upimage/<%# DataBinder.Eval(Container.DataItem, "filename") %>" width="120" border="0"></a>
			</ItemTemplate>
		</asp:DataList>
		<h4>位置图</h4>
		<img id="imgWeizhi" runat="server" alt="位置图">
		<h4>网友评分（共<%=param1%>人参与，综合得分 <%=avescore%>）</h4>
		<table border="1" cellspacing="0" cellpadding="4">
			<tr><td>价格</td><td><%=price%></td><td>户型</td><td><%=housetype%></td><td>物业</td><td><%=wuye%></td></tr>
			<tr><td>质量</td><td><%=quality%></td><td>交通</td><td><%=traffic%></td><td>环境</td><td><%=invironment%></td></tr>
		</table>
		<asp:ImageButton id="ImageButton1" runat="server" AlternateText="我要评分"></asp:ImageButton>
		<asp:LinkButton id="LinkButton2" runat="server">我要评分</asp:LinkButton>
		<h4>网友留言</h4>
		<asp:DataGrid id="dLiuyan" runat="server" AutoGenerateColumns="False" ShowHeader="False" Width="100%" BorderWidth="0">
			<Columns>
				<asp:TemplateColumn>
					<ItemTemplate>
						<b><%# DataBinder.Eval(Container.DataItem, "youke") %></b> <%# DataBinder.Eval(Container.DataItem, "wtime") %><br>
						<%# DataBinder.Eval(Container.DataItem, "content") %>
					</ItemTemplate>
				</asp:TemplateColumn>
			</Columns>
		</asp:DataGrid>
		<asp:LinkButton id="LinkButton1" runat="server">查看全部留言</asp:LinkButton>
		<table border="0" cellspacing="0" cellpadding="4">
			<tr><td>昵称：</td><td><input type="text" id="txNichen" runat="server" size="20"></td></tr>
			<tr><td>留言：</td><td><textarea id="txContent" runat="server" cols="50" rows="4"></textarea></td></tr>
			<tr><td></td><td><input type="submit" id="bnLiuyan" runat="server" value="发表留言"></td></tr>
		</table>
	</td>
</tr>
</table>
</form>
</body>
</html>
