<%@ Page language="c#" Codebehind="selldel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage._2manage.selldel" %>
