<%@ Page language="c#" Codebehind="newslist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.zhuangshow.newslist" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Solrizo.Common" Assembly="Solrizo" %>
<html>
<head>
<title>家居装修</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr><td colspan="2"><%=flash1%></td></tr>
<tr>
	<td width="200" valign="top">
		<form method="post" action="newslist.aspx<%=Request["sid"]==null ? "" : "?sid=" + Server.UrlEncode(Request["sid"])%>">
		<b>新闻搜索</b><br>
		标题：<input type="text" name="txtitle" size="16"><br>
		从：<input type="text" name="txfrom" size="10"><br>
		到：<input type="text" name="txto" size="10"><br>
		<input type="submit" value="搜 索">
		</form>
		<b>论坛热帖</b><br>
		<%=bbs%>
	</td>
	<td valign="top">
		<form id="Form1" method="post" runat="server">
		<h3><%=header%></h3>
		<asp:TextBox id="txtParamstr" runat="server" style="display:none"></asp:TextBox>
		<asp:TextBox id="txFilter" runat="server" style="display:none"></asp:TextBox>
		<asp:TextBox id="typesid" runat="server" style="display:none"></asp:TextBox>
		<cc1:DataGridTable id="dgdList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="20" ShowHeader="False" BorderWidth="0" Width="100%">
			<PagerStyle Mode="NumericPages"></PagerStyle>
			<Columns>
				<asp:BoundColumn DataField="title"></asp:BoundColumn>
				<asp:BoundColumn DataField="filename" Visible="False"></asp:BoundColumn>
				<asp:BoundColumn DataField="pubdate" Visible="False"></asp:BoundColumn>
			</Columns>
		</cc1:DataGridTable>
		</form>
	</td>
</tr>
</table>
</body>
</html>
