<%@ Control Language="c#" AutoEventWireup="false" Codebehind="userboard_article.ascx.cs" Inherits="BbsNet.ArticleData.userboard_article" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<p><b>我的文章</b></p>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:TemplateColumn>
			<ItemTemplate><%# GetPower(DataBinder.Eval(Container.DataItem,"ArticleState").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="主题">
			<ItemTemplate><a href="<%# FormatString(DataBinder.Eval(Container.DataItem,"ArticleType").ToString(),DataBinder.Eval(Container.DataItem,"ArticleId").ToString()) %>"><%# DataBinder.Eval(Container.DataItem,"ArticleMotif") %></a></ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="ArticleReplyNum" HeaderText="回复"></asp:BoundColumn>
		<asp:BoundColumn DataField="ArticleVisited" HeaderText="浏览"></asp:BoundColumn>
		<asp:TemplateColumn HeaderText="最后回复">
			<ItemTemplate><%# GetReply(DataBinder.Eval(Container.DataItem,"ArticleReplyName")) %> <%# DataBinder.Eval(Container.DataItem,"ArticleDateOrder") %></ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</asp:DataGrid>
<asp:Label id="LabelNo" runat="server" Visible="False"></asp:Label>
<webdiyer:AspNetPager id="AspNetPager1" runat="server" PageSize="10"></webdiyer:AspNetPager>
