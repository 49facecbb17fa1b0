<%@ Control Language="c#" AutoEventWireup="false" Codebehind="Common_Index.ascx.cs" Inherits="BbsNet.ArticleData.Index" %>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:TemplateColumn HeaderText="论坛">
			<ItemTemplate>
				<asp:Image runat="server" ImageUrl='<%# getimages(DataBinder.Eval(Container.DataItem,"MainId").ToString()) %>' Visible='<%# Convert.ToInt32(DataBinder.Eval(Container.DataItem,"JpgImages"))>0 %>'></asp:Image>
				<%# DataBinder.Eval(Container.DataItem,"parent").ToString()=="0" ? "<b>"+DataBinder.Eval(Container.DataItem,"MainTitle")+"</b>" : "<a href=\"forumlist.aspx?id="+DataBinder.Eval(Container.DataItem,"MainId")+"\">"+DataBinder.Eval(Container.DataItem,"MainTitle")+"</a>" %>
				<br><%# DataBinder.Eval(Container.DataItem,"MainContent") %>
			</ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="版主">
			<ItemTemplate><%# getModerator(DataBinder.Eval(Container.DataItem,"MainManager").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="ArticleCountTitle" HeaderText="主题"></asp:BoundColumn>
		<asp:BoundColumn DataField="ArticleCountReply" HeaderText="回复"></asp:BoundColumn>
	</Columns>
</asp:DataGrid>
