<%@ Page language="c#" Codebehind="refer.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.lawshow.refer" %>
