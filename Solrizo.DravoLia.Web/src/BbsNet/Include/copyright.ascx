<%@ Control Language="c#" AutoEventWireup="false" Codebehind="copyright.ascx.cs" Inherits="BbsNet.Include.copyright" %>
<p align="center"><%=website%></p>
