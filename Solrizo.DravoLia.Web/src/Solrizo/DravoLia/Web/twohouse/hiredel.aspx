<%@ Page language="c#" Codebehind="hiredel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.hiredel" %>
