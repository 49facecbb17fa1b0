<%@ Page language="c#" Codebehind="Demo1.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouse.demo1" %>
