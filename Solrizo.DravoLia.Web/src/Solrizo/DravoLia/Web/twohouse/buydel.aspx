<%@ Page language="c#" Codebehind="buydel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.buydel" %>
