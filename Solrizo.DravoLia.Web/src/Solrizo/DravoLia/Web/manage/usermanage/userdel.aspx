<%@ Page language="c#" Codebehind="userdel.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.usermanage.userdel" %>
