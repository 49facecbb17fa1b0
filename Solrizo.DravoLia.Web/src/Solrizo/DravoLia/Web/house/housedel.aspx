<%@ Page language="c#" Codebehind="housedel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.house.housedel" %>
