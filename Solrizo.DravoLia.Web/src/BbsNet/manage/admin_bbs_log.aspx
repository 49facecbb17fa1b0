<%@ Page language="c#" Codebehind="admin_bbs_log.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_log" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head>
<title>管理日志</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>管理日志</h3>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:BoundColumn DataField="LogTime" HeaderText="时间"></asp:BoundColumn>
		<asp:BoundColumn DataField="LogAdminName" HeaderText="管理者"></asp:BoundColumn>
		<asp:BoundColumn DataField="LogToUser" HeaderText="作者"></asp:BoundColumn>
		<asp:BoundColumn DataField="LogContent" HeaderText="操作"></asp:BoundColumn>
		<asp:BoundColumn DataField="LogBoardid" HeaderText="版块"></asp:BoundColumn>
		<asp:BoundColumn DataField="LogAnnounceid" HeaderText="文章"></asp:BoundColumn>
		<asp:BoundColumn DataField="LogIp" HeaderText="IP"></asp:BoundColumn>
	</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager id="AspNetPager1" runat="server" PageSize="20"></webdiyer:AspNetPager>
</form>
</body>
</html>
