<%@ Page language="c#" Codebehind="zhanshi.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.zhuangshow.zhanshi" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<html>
<head>
<title><%=zhuangtype%>装修展示</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<asp:TextBox id="TextBox1" runat="server" style="display:none"></asp:TextBox>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td width="200" valign="top">
		<b>装修展示</b><br>
		·<a href="zhanshi.aspx?sid=1">卧室</a><br>
		·<a href="zhanshi.aspx?sid=2">客厅</a><br>
		·<a href="zhanshi.aspx?sid=3">厨房</a><br>
		·<a href="zhanshi.aspx?sid=4">卫浴间</a><br>
		·<a href="zhanshi.aspx?sid=5">书房</a><br>
		<b>装修资讯</b><br>
		<%=zixun%>
		<b>论坛热帖</b><br>
		<%=bbs%>
	</td>
	<td valign="top">
		<h3><%=zhuangtype%>装修展示</h3>
		<asp:DataList id="DataList1" runat="server" RepeatColumns="3" Width="100%">
			<ItemTemplate>
				<a href="showimage.aspx?sid=<%# DataBinder.Eval(Container.DataItem, "sid") %>" target="_blank"><img src="/upimage/<%# DataBinder.Eval(Container.DataItem, "name") %>" width="120" border="0"></a>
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
