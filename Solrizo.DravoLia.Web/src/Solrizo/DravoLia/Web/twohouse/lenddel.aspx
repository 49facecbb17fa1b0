<%@ Page language="c#" Codebehind="lenddel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.lenddel" %>
