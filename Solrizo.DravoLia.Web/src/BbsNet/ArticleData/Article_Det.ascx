<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Article_Det.ascx.cs" Inherits="BbsNet.ArticleData.Article_Det" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<p><a href="reply.aspx?id=<%=id%>&aid=<%=aid%>">回复主题</a></p>
<table id="Table1" runat="server" Visible="False" width="100%" border="1" cellspacing="0" cellpadding="4">
	<tr><td colspan="2"><b><asp:Label id="title" runat="server"></asp:Label></b></td></tr>
	<tr>
		<td width="160" valign="top">
			<asp:Label id="Label2" runat="server">作者：</asp:Label><a href="userinfo.aspx?name=<%=author.Text%>"><asp:Label id="author" runat="server"></asp:Label></a><br>
			<img id="IMG1" runat="server"><br>
			<asp:Label id="Label3" runat="server">级别：</asp:Label><asp:Label id="UserPower" runat="server"></asp:Label><br>
			<asp:Label id="Label4" runat="server">积分：</asp:Label><asp:Label id="UserPost" runat="server"></asp:Label>
		</td>
		<td valign="top">
			<asp:Label id="Label7" runat="server">发表于：</asp:Label><asp:Label id="date" runat="server"></asp:Label>
			<a href="edit.aspx?id=<%=id%>&aid=<%=aid%>">编辑</a>
			<a href="article2.aspx?id=<%=id%>&aid=<%=aid%>">置顶</a>
			<a href="article3.aspx?id=<%=id%>&aid=<%=aid%>">删除</a>
			<a href="article4.aspx?id=<%=id%>&aid=<%=aid%>">屏蔽作者</a>
			<a href="article1.aspx?id=<%=id%>&aid=<%=aid%>">存档</a>
			<hr><asp:Label id="content" runat="server"></asp:Label>
			<hr><asp:Label id="Label9" runat="server">签名：</asp:Label><asp:Label id="UserSignMain" runat="server"></asp:Label>
		</td>
	</tr>
</table>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" ShowHeader="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:TemplateColumn ItemStyle-Width="160" ItemStyle-VerticalAlign="Top">
			<ItemTemplate>作者：<a href="userinfo.aspx?name=<%# DataBinder.Eval(Container.DataItem,"ArticleAuthor") %>"><%# DataBinder.Eval(Container.DataItem,"ArticleAuthor") %></a><br>
				级别：<%# GetPower(DataBinder.Eval(Container.DataItem,"UserLevel").ToString()) %><br>
				积分：<%# DataBinder.Eval(Container.DataItem,"UserPost") %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn ItemStyle-VerticalAlign="Top">
			<ItemTemplate><b><%# DataBinder.Eval(Container.DataItem,"ArticleMotif") %></b> 发表于：<%# DataBinder.Eval(Container.DataItem,"ArticleDate") %>
				<a href="edit.aspx?id=<%# id %>&aid=<%# DataBinder.Eval(Container.DataItem,"ArticleId") %>">编辑</a>
				<a href="article3.aspx?id=<%# id %>&aid=<%# DataBinder.Eval(Container.DataItem,"ArticleId") %>">删除</a>
				<a href="article4.aspx?id=<%# id %>&aid=<%# DataBinder.Eval(Container.DataItem,"ArticleId") %>">屏蔽作者</a>
				<a href="article1.aspx?id=<%# id %>&aid=<%# DataBinder.Eval(Container.DataItem,"ArticleId") %>">存档</a>
				<hr><%# ArticleUbb.UbbReplace(DataBinder.Eval(Container.DataItem,"ArticleContent").ToString()) %>
				<hr>签名：<%# ArticleUbb.UbbReplace(DataBinder.Eval(Container.DataItem,"UserSign").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager id="AspNetPager1" runat="server" PageSize="10"></webdiyer:AspNetPager>
