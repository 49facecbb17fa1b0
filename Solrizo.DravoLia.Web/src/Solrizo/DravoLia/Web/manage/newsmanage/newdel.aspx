<%@ Page language="c#" Codebehind="newdel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.newsmanage.newdel" %>
