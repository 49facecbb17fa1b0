<%@ Control Language="c#" AutoEventWireup="false" Codebehind="userboard_uploadfile.ascx.cs" Inherits="BbsNet.ArticleData.userboard_uploadfile" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<p><b>我的文件</b> <asp:Label id="LabelUpload" runat="server">已用空间：</asp:Label><%=percentb%></p>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" Width="100%" BorderWidth="1" CellPadding="4">
	<Columns>
		<asp:TemplateColumn HeaderText="文件">
			<ItemTemplate><a href="filedetail.aspx?id=<%# DataBinder.Eval(Container.DataItem,"UpfileId") %>"><%# getfilename(DataBinder.Eval(Container.DataItem,"UpfileFilename").ToString()) %></a></ItemTemplate>
		</asp:TemplateColumn>
		<asp:TemplateColumn HeaderText="类型">
			<ItemTemplate><%# getfiletype(DataBinder.Eval(Container.DataItem,"UpfileFileType").ToString()) %></ItemTemplate>
		</asp:TemplateColumn>
		<asp:BoundColumn DataField="UpfileFileSize" HeaderText="大小(KB)"></asp:BoundColumn>
		<asp:BoundColumn DataField="UpfileAddTime" HeaderText="上传时间"></asp:BoundColumn>
		<asp:HyperLinkColumn Text="删除" DataNavigateUrlField="UpfileId" DataNavigateUrlFormatString="../filedel.aspx?id={0}"></asp:HyperLinkColumn>
	</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager id="AspNetPager1" runat="server" PageSize="10"></webdiyer:AspNetPager>
