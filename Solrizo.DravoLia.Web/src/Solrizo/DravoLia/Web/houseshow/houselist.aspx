<%@ Page language="c#" Codebehind="houselist.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.houseshow.houselist" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<html>
<head>
<title><%=zone%>楼盘</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td width="200" valign="top">
		<b>楼盘区域</b><br>
		<% foreach(System.Data.DataRow dr in zDt.Rows) { %>
		·<a href="houselist.aspx?sid=<%=dr["sid"]%>"><%=Server.HtmlEncode(dr["zonename"].ToString())%></a><br>
		<% } %>
		<b>购房宝典</b><br>
		<%=baodian%>
		<b>合同文本</b><br>
		<%=hetong%>
	</td>
	<td valign="top">
		<%=flash2%>
		<h3><%=zone%>楼盘</h3>
		<asp:TextBox id="TextBox1" runat="server" style="display:none"></asp:TextBox>
		<asp:TextBox id="txzone" runat="server" style="display:none"></asp:TextBox>
		<asp:DataList id="DataList1" runat="server" RepeatColumns="3" Width="100%">
			<ItemTemplate>
				<a href="housedetail.aspx?sid=<%# DataBinder.Eval(Container.DataItem, "sid") %>" target="_blank"><%# DataBinder.Eval(Container.DataItem, "name") %></a><br>
				<%# DataBinder.Eval(Container.DataItem, "address") %><br>
				均价：<%# DataBinder.Eval(Container.DataItem, "junjia", "{0:0}") %>元/平方米
			</ItemTemplate>
		</asp:DataList>
		<asp:Label id="lab_pageInfo" runat="server"></asp:Label>
		<asp:LinkButton id="lbtn_first" runat="server" CommandName="first">首页</asp:LinkButton>
		<asp:LinkButton id="lbtn_pre" runat="server" CommandName="pre">上一页</asp:LinkButton>
		<asp:LinkButton id="lbtn_next" runat="server" CommandName="next">下一页</asp:LinkButton>
		<asp:LinkButton id="lbtn_last" runat="server" CommandName="last">末页</asp:LinkButton>
		转到第<asp:DropDownList id="drp_PageJumping" runat="server" AutoPostBack="True"></asp:DropDownList>页
	</td>
</tr>
</table>
</form>
</body>
</html>
