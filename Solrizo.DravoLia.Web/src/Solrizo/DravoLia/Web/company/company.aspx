<%@ Page language="c#" Codebehind="company.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.company.company" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title><%=header%> 企业名录</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td width="200" valign="top">
		<b>企业名录</b><br>
		·<a href="company.aspx?sid=1">房产开发商</a><br>
		·<a href="company.aspx?sid=2">房产中介</a><br>
		·<a href="company.aspx?sid=3">装饰公司</a><br>
		·<a href="company.aspx?sid=4">材料公司</a><br>
		·<a href="company.aspx?sid=5">物业公司</a><br>
		·<a href="company.aspx?sid=6">搬家公司</a><br>
		·<a href="company.aspx?sid=7">房产代理公司</a><br>
		·<a href="company.aspx?sid=8">服务机构</a><br>
		<b>本地新闻</b><br>
		<%=qdnews%>
		<b>国内新闻</b><br>
		<%=guonei%>
	</td>
	<td valign="top">
		<h3><%=header%></h3>
		<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
		<asp:TextBox id="txFilter" runat="server" style="display:none"></asp:TextBox>
		<asp:TextBox id="typesid" runat="server" style="display:none"></asp:TextBox>
		<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" ShowHeader="False" BorderWidth="0" Width="100%">
			<PagerStyle Mode="NumericPages"></PagerStyle>
			<Columns>
				<asp:BoundColumn DataField="param2" Visible="False"></asp:BoundColumn>
				<asp:BoundColumn DataField="name"></asp:BoundColumn>
				<asp:BoundColumn DataField="address"></asp:BoundColumn>
				<asp:BoundColumn DataField="tel"></asp:BoundColumn>
			</Columns>
		</cc1:DataGridTable>
	</td>
</tr>
</table>
</form>
</body>
</html>
