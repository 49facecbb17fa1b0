<%@ Control Language="c#" AutoEventWireup="false" Codebehind="left.ascx.cs" Inherits="Solrizo.DravoLia.Web.twohouse.left" %>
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
	<iewc:TreeNode runat="server" Text="求购信息">
		<iewc:TreeNode runat="server" Text="发布求购" NavigateUrl="buyadd.aspx"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="管理求购" NavigateUrl="buylist.aspx"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="求租信息">
		<iewc:TreeNode runat="server" Text="发布求租" NavigateUrl="hireadd.aspx"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="管理求租" NavigateUrl="hirelist.aspx"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="合租信息">
		<iewc:TreeNode runat="server" Text="发布合租" NavigateUrl="hezuadd.aspx"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="管理合租" NavigateUrl="hezulist.aspx"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="修改密码" NavigateUrl="changepwd.aspx"></iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="退出" NavigateUrl="logout.aspx"></iewc:TreeNode>
</iewc:TreeView>
