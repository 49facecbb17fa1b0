<%@ Control Language="c#" AutoEventWireup="false" Codebehind="left.ascx.cs" Inherits="Solrizo.DravoLia.Web.twohousez.left" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<iewc:TreeView id="TreeView1" runat="server">
	<iewc:TreeNode runat="server" Text="管理首页" NavigateUrl="index.aspx"></iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="出售房源">
		<iewc:TreeNode runat="server" Text="发布出售" NavigateUrl="selladd.aspx"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="管理出售" NavigateUrl="selllist.aspx"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="出租房源">
		<iewc:TreeNode runat="server" Text="发布出租" NavigateUrl="lendadd.aspx"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="管理出租" NavigateUrl="lendlist.aspx"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="公司资料" NavigateUrl="companyinfo.aspx"></iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="帐户信息" NavigateUrl="changeinfo.aspx"></iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="修改密码" NavigateUrl="changepwd.aspx"></iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="增值服务" NavigateUrl="service.aspx"></iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="退出" NavigateUrl="logout.aspx"></iewc:TreeNode>
</iewc:TreeView>
