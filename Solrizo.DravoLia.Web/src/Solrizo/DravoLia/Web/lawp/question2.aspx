<%@ Page language="c#" Codebehind="question2.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lawp.question2" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>我的解答</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>我的解答</h3>
<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%" BorderWidth="1" CellPadding="4">
	<PagerStyle Mode="NumericPages"></PagerStyle>
	<Columns>
		<asp:BoundColumn DataField="title" HeaderText="问题"></asp:BoundColumn>
		<asp:BoundColumn DataField="content" HeaderText="内容"></asp:BoundColumn>
		<asp:BoundColumn DataField="reply" HeaderText="解答"></asp:BoundColumn>
		<asp:BoundColumn DataField="askdate" HeaderText="咨询日期" DataFormatString="{0:yyyy-MM-dd}"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="sid" DataNavigateUrlFormatString="reply.aspx?sid={0}"></asp:HyperLinkColumn>
	</Columns>
</cc1:DataGridTable>
</form>
</body>
</html>
