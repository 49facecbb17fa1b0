<%@ Page language="c#" Codebehind="lawyerlist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.law.lawyerlist" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>律师管理</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>律师管理</h3>
<input type="hidden" id="Hidden1" runat="server">
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<p><a href="lawyeradd.aspx">添加律师</a></p>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="username" HeaderText="用户名"></asp:BoundColumn>
		<asp:BoundColumn DataField="name" HeaderText="姓名"></asp:BoundColumn>
		<asp:BoundColumn DataField="phone" HeaderText="电话"></asp:BoundColumn>
		<asp:BoundColumn DataField="email" HeaderText="电子邮件"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="sid" DataNavigateUrlFormatString="lawyerdel.aspx?sid={0}"></asp:HyperLinkColumn>
	</Columns>
</cc1:DataGridTable>
</form>
</body>
</html>
