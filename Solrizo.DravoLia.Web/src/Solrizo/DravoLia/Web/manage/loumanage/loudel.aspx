<%@ Page language="c#" Codebehind="loudel.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.loumanage.loudel" %>
