<%@ Control Language="c#" AutoEventWireup="false" Codebehind="logine.cs" Inherits="BbsNet.AboutWeb.logine" %>
<p><asp:Label id="Label1" runat="server">用户名或密码错误，登录失败。</asp:Label> <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../login.aspx">重新登录</asp:HyperLink></p>
