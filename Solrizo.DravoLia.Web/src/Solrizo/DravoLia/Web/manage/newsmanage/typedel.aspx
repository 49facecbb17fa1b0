<%@ Page language="c#" Codebehind="typedel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.newsmanage.typedel" %>
