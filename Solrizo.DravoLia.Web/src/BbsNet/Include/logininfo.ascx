<%@ Control Language="c#" AutoEventWireup="false" Codebehind="logininfo.ascx.cs" Inherits="BbsNet.Include.logininfo" %>
<table id="TABLE1" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td>用户名：<asp:TextBox id="username" runat="server" Width="100"></asp:TextBox>
		密码：<asp:TextBox id="password" runat="server" TextMode="Password" Width="100"></asp:TextBox>
		<asp:DropDownList id="CookieDate" runat="server">
			<asp:ListItem Value="0">不保存</asp:ListItem>
			<asp:ListItem Value="1">保存一天</asp:ListItem>
			<asp:ListItem Value="30">保存一月</asp:ListItem>
			<asp:ListItem Value="365">保存一年</asp:ListItem>
		</asp:DropDownList>
		<asp:Button id="LoginHavier" runat="server" Text="登 录"></asp:Button>
		<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../reg.aspx">注册</asp:HyperLink>
		<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="../lostpass.aspx">忘记密码</asp:HyperLink>
		<asp:HyperLink id="HyperLink9" runat="server" NavigateUrl="../help.aspx">帮助</asp:HyperLink></td></tr>
</table>
<table id="TABLE2" runat="server" border="0" cellspacing="0" cellpadding="4">
	<tr><td>欢迎您，<asp:Label id="lusername" runat="server"></asp:Label>
		<asp:HyperLink id="HyperLink7" runat="server" Visible="False" NavigateUrl="../userboard_message.aspx"></asp:HyperLink>
		<asp:HyperLink id="HyperLink4" runat="server" NavigateUrl="../userboard_article.aspx">我的文章</asp:HyperLink>
		<asp:HyperLink id="HyperLink5" runat="server" NavigateUrl="../userboard_inforup.aspx">修改资料</asp:HyperLink>
		<asp:HyperLink id="HyperLink6" runat="server" NavigateUrl="../userboard_message.aspx">短消息</asp:HyperLink>
		<asp:HyperLink id="HyperLink8" runat="server" NavigateUrl="../search.aspx">搜索</asp:HyperLink>
		<asp:HyperLink id="HyperLink3" runat="server" NavigateUrl="../logout.aspx">退出</asp:HyperLink></td></tr>
</table>
<p>会员：<%=MemNum%> 主题：<%=TopicNum%> 帖子：<%=TieNum%></p>
