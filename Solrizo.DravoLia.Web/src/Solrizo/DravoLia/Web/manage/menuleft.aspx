<%@ Page language="c#" Codebehind="menuleft.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.menuleft" %>
<%@ Register TagPrefix="iewc" Namespace="Microsoft.Web.UI.WebControls" Assembly="Microsoft.Web.UI.WebControls" %>
<html>
<head>
<title>管理菜单</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<iewc:TreeView id="TreeView1" runat="server">
	<iewc:TreeNode runat="server" Text="管理首页" NavigateUrl="info.aspx" Target="main"></iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="新闻管理">
		<iewc:TreeNode runat="server" Text="新闻列表" NavigateUrl="newsmanage/newlist.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="发布新闻" NavigateUrl="newsmanage/addnew.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="新闻类别" NavigateUrl="newsmanage/typelist.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="新闻模板" NavigateUrl="newsmanage/mobanlist.aspx" Target="main"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="首页管理">
		<iewc:TreeNode runat="server" Text="生成静态页面" NavigateUrl="indexmanage/pagebuild.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="页面模板" NavigateUrl="indexmanage/pagelist.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="广告管理" NavigateUrl="admanage/adlist.aspx" Target="main"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="楼盘管理">
		<iewc:TreeNode runat="server" Text="楼盘列表" NavigateUrl="loumanage/loulist.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="区域管理" NavigateUrl="loumanage/zonelist.aspx" Target="main"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="二手房管理">
		<iewc:TreeNode runat="server" Text="出售信息" NavigateUrl="_2manage/selllist.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="求购信息" NavigateUrl="_2manage/buylist.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="出租信息" NavigateUrl="_2manage/lendlist.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="求租信息" NavigateUrl="_2manage/hirelist.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="合租信息" NavigateUrl="_2manage/hezulist.aspx" Target="main"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="装修管理">
		<iewc:TreeNode runat="server" Text="装修案例" NavigateUrl="zhuangmanage/laylist.aspx" Target="main"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="会员管理">
		<iewc:TreeNode runat="server" Text="房产开发商" NavigateUrl="memmanage/list1.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="房产中介" NavigateUrl="memmanage/list2.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="装饰公司" NavigateUrl="memmanage/list3.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="材料公司" NavigateUrl="memmanage/list4.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="物业公司" NavigateUrl="memmanage/list5.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="搬家公司" NavigateUrl="memmanage/list6.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="房产代理公司" NavigateUrl="memmanage/list7.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="服务机构" NavigateUrl="memmanage/list8.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="个人会员" NavigateUrl="memmanage/listp.aspx" Target="main"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="系统消息">
		<iewc:TreeNode runat="server" Text="发给会员" NavigateUrl="sysmessage/memberinfo.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="发给全体" NavigateUrl="sysmessage/sysinfo.aspx" Target="main"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="邮件群发">
		<iewc:TreeNode runat="server" Text="企业会员" NavigateUrl="mailmanage/sendc.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="个人会员" NavigateUrl="mailmanage/sendp.aspx" Target="main"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="用户管理">
		<iewc:TreeNode runat="server" Text="管理员列表" NavigateUrl="usermanage/userlist.aspx" Target="main"></iewc:TreeNode>
		<iewc:TreeNode runat="server" Text="添加管理员" NavigateUrl="usermanage/useradd.aspx" Target="main"></iewc:TreeNode>
	</iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="修改密码" NavigateUrl="changepwd.aspx" Target="main"></iewc:TreeNode>
	<iewc:TreeNode runat="server" Text="退出" NavigateUrl="logout.aspx" Target="_top"></iewc:TreeNode>
</iewc:TreeView>
</body>
</html>
