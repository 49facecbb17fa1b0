<%@ Page language="c#" Codebehind="mobandel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.newsmanage.mobandel" %>
