<%@ Control Language="c#" AutoEventWireup="false" Codebehind="logininfor.cs" Inherits="BbsNet.AboutWeb.logininfor" %>
<p><asp:Label id="Label1" runat="server">登录成功，3秒后转到论坛首页。</asp:Label> <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../index.aspx">论坛首页</asp:HyperLink></p>
