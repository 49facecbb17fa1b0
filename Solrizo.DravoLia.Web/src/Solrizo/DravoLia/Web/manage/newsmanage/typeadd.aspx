<%@ Page language="c#" Codebehind="typeadd.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.newsmanage.typeadd" %>
<html>
<head>
<title>新闻类别</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>新闻类别</h3>
<asp:TextBox id="txSid" runat="server" style="display:none"></asp:TextBox>
<table border="0" cellspacing="0" cellpadding="4">
	<tr><td>类别名称：</td><td><asp:TextBox id="txName" runat="server"></asp:TextBox></td></tr>
	<tr><td>上级类别：</td><td><asp:DropDownList id="dlType" runat="server">
		<asp:ListItem Value="0">(顶级类别)</asp:ListItem>
		<asp:ListItem Value="1">本地新闻</asp:ListItem>
		<asp:ListItem Value="2">国内新闻</asp:ListItem>
		<asp:ListItem Value="3">市场走向</asp:ListItem>
		<asp:ListItem Value="5">专家观点</asp:ListItem>
		<asp:ListItem Value="6">金融财经</asp:ListItem>
		<asp:ListItem Value="8">购房宝典</asp:ListItem>
		<asp:ListItem Value="10">按揭贷款</asp:ListItem>
		<asp:ListItem Value="11">房产经纪</asp:ListItem>
		<asp:ListItem Value="12">公积金</asp:ListItem>
		<asp:ListItem Value="13">合同范本</asp:ListItem>
		<asp:ListItem Value="14">装修资讯</asp:ListItem>
		<asp:ListItem Value="15">房产交易</asp:ListItem>
		<asp:ListItem Value="16">房屋租赁</asp:ListItem>
		<asp:ListItem Value="17">物业管理</asp:ListItem>
		<asp:ListItem Value="18">信贷法律</asp:ListItem>
		<asp:ListItem Value="19">装修指南</asp:ListItem>
		<asp:ListItem Value="20">楼盘新闻</asp:ListItem>
		<asp:ListItem Value="22">装修沙龙</asp:ListItem>
		<asp:ListItem Value="23">二手房指南</asp:ListItem>
		<asp:ListItem Value="24">租房指南</asp:ListItem>
	</asp:DropDownList></td></tr>
	<tr><td></td><td><asp:Button id="Button1" runat="server" Text="保 存"></asp:Button></td></tr>
</table>
<p><a href="typelist.aspx">返回类别列表</a></p>
</form>
</body>
</html>
