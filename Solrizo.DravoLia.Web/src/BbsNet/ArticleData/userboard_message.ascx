<%@ Control Language="c#" AutoEventWireup="false" Codebehind="userboard_message.ascx.cs" Inherits="BbsNet.ArticleData.userboard_message" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<p><b>收件箱</b></p>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:TemplateColumn>
			<ItemTemplate><%# GetPower(DataBinder.Eval(Container.DataItem,"MessageReadIf").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="标题">
			<ItemTemplate><a href="messagedetail.aspx?id=<%# DataBinder.Eval(Container.DataItem,"MessageId") %>"><%# DataBinder.Eval(Container.DataItem,"MessageTitle") %></a></ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="MessageSender" HeaderText="发件人"></asp:BoundColumn>
		<asp:BoundColumn DataField="MessageSendTime" HeaderText="时间"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="MessageId" DataNavigateUrlFormatString="../messagedel.aspx?id={0}"></asp:HyperLinkColumn>
	</Columns>
</asp:DataGrid>
<asp:Label id="LabelNo" runat="server" Visible="False"></asp:Label>
<webdiyer:AspNetPager id="AspNetPager1" runat="server" PageSize="10"></webdiyer:AspNetPager>
