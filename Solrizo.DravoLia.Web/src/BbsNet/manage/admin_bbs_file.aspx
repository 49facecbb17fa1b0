<%@ Page language="c#" Codebehind="admin_bbs_file.aspx.cs" AutoEventWireup="false" Inherits="BbsNet.manage.admin_bbs_file" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head>
<title>上传文件</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>上传文件</h3>
<p><asp:Label id="LabelB" runat="server"></asp:Label></p>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:BoundColumn DataField="UpfileFilename" HeaderText="文件"></asp:BoundColumn>
		<asp:BoundColumn DataField="UpfileUsername" HeaderText="用户"></asp:BoundColumn>
		<asp:BoundColumn DataField="UpfileFileSize" HeaderText="大小(KB)"></asp:BoundColumn>
		<asp:BoundColumn DataField="UpfileAddTime" HeaderText="上传时间"></asp:BoundColumn>
		<asp:TemplateColumn>
			<ItemTemplate><a href="admin_bbs_file_detail.aspx?id=<%# DataBinder.Eval(Container.DataItem,"UpfileId") %>">详情</a>
				<a href="admin_bbs_file_del.aspx?id=<%# DataBinder.Eval(Container.DataItem,"UpfileId") %>&page=<%# AspNetPager1.CurrentPageIndex %>">删除</a></ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager id="AspNetPager1" runat="server" PageSize="20"></webdiyer:AspNetPager>
</form>
</body>
</html>
