<%@ Control Language="c#" AutoEventWireup="false" Codebehind="infobar2.ascx.cs" Inherits="BbsNet.Include.infobar2" %>
<p><a href="index.aspx"><%=WebTitle%></a> <asp:Label id="pMainBoard" runat="server"></asp:Label> <asp:Label id="MainBoardText" runat="server"></asp:Label></p>
