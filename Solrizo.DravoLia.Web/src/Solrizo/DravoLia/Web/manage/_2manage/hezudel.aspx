<%@ Page language="c#" Codebehind="hezudel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage._2manage.hezudel" %>
