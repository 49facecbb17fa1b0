<%@ Page language="c#" Codebehind="selldel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohousez.selldel" %>
