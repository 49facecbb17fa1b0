<%@ Control Language="c#" AutoEventWireup="false" Codebehind="infobar.ascx.cs" Inherits="BbsNet.Include.infobar" %>
<p><a href="index.aspx"><%=WebTitle%></a> &gt;&gt; <asp:Label id="pMainBoard" runat="server"></asp:Label> &gt;&gt; <a href="forumlist.aspx?id=<%=MainBoardDetLink%>"><asp:Label id="MainBoardText" runat="server"></asp:Label></a></p>
