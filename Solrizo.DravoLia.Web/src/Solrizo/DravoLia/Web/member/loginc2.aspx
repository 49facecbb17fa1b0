<%@ Page language="c#" Codebehind="loginc2.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.member.loginc2" %>
