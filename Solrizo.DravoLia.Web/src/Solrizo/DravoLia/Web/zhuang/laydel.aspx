<%@ Page language="c#" Codebehind="laydel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.zhuang.laydel" %>
