<%@ Page language="c#" Codebehind="loginp2.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.member.loginp2" %>
