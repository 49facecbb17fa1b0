<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.zhuangshow.index" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<html>
<head>
<title><%=name%></title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<input type="hidden" id="Hidden1" runat="server">
<asp:TextBox id="TextBox1" runat="server" style="display:none"></asp:TextBox>
<table width="760" border="0" cellspacing="0" cellpadding="6" align="center">
<tr>
	<td width="260" valign="top">
		<p>企业名录 &gt; <%=membertype%></p>
		<h3><%=name%></h3>
		<table border="1" cellspacing="0" cellpadding="4" width="100%">
			<tr><td width="70">企业资质</td><td><%=zizhi%></td></tr>
			<tr><td>地址</td><td><%=address%></td></tr>
			<tr><td>电话</td><td><%=tel%></td></tr>
			<tr><td>传真</td><td><%=fax%></td></tr>
			<tr><td>网址</td><td><%=url%></td></tr>
			<tr><td>电子邮件</td><td><%=email%></td></tr>
			<tr><td>企业简介</td><td><%=content%></td></tr>
		</table>
	</td>
	<td valign="top">
		<h3>装修案例</h3>
		<asp:DataList id="DataList1" runat="server" RepeatColumns="3" Width="100%">
			<ItemTemplate>
				<a href="showimage.aspx?sid=<%# DataBinder.Eval(Container.DataItem, "psid") %>" target="_blank"><img src="/upimage/<%# DataBinder.Eval(Container.DataItem, "pname") %>" width="120" border="0"></a><br>
				<%# DataBinder.Eval(Container.DataItem, "jname") %>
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
