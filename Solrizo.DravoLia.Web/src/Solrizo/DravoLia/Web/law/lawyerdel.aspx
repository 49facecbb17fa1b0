<%@ Page language="c#" Codebehind="lawyerdel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.law.lawyerdel" %>
