<%@ Control Language="c#" AutoEventWireup="false" Codebehind="search_include.ascx.cs" Inherits="BbsNet.Include.search_include" %>
<asp:TextBox id="searchfield" runat="server"></asp:TextBox> <asp:Button id="ButtonSearch" runat="server" Text="搜索"></asp:Button>
