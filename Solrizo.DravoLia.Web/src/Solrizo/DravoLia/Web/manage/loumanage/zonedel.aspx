<%@ Page language="c#" Codebehind="zonedel.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.loumanage.zonedel" %>
