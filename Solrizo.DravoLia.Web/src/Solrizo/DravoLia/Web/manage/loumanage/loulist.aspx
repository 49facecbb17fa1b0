<%@ Page language="c#" Codebehind="loulist.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.loumanage.loulist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>楼盘列表</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>楼盘列表</h3>
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="sid" HeaderText="编号"></asp:BoundColumn>
		<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox id="chkID" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
		<asp:BoundColumn DataField="name" HeaderText="楼盘名称"></asp:BoundColumn>
		<asp:BoundColumn DataField="address" HeaderText="地址"></asp:BoundColumn>
		<asp:BoundColumn DataField="qijia" HeaderText="起价"></asp:BoundColumn>
		<asp:BoundColumn DataField="clicknum" HeaderText="点击"></asp:BoundColumn>
		<asp:BoundColumn DataField="iscommend" HeaderText="推荐"></asp:BoundColumn>
		<asp:BoundColumn DataField="islogoad" HeaderText="标志广告"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="查看" DataNavigateUrlField="sid" DataNavigateUrlFormatString="/houseshow/housedetail.aspx?sid={0}" Target="_blank"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="sid" DataNavigateUrlFormatString="loumod.aspx?sid={0}"></asp:HyperLinkColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="loudel.aspx?sid={0}"></asp:HyperLinkColumn>
	</Columns>
</cc1:DataGridTable>
<p><asp:Button id="Button1" runat="server" Text="推荐/取消推荐"></asp:Button>
<asp:Button id="Button2" runat="server" Text="设为/取消标志广告"></asp:Button></p>
</form>
</body>
</html>
