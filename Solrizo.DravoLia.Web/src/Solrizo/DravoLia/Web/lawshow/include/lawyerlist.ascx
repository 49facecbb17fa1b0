<%@ Control Language="c#" AutoEventWireup="false" Codebehind="lawyerlist.ascx.cs" Inherits="Solrizo.DravoLia.Web.lawshow.include.lawyerlist" %>
<b>律师介绍</b><br>
<% foreach(System.Data.DataRow dr in dtx.Rows) { %>
·<a href="lawyerdetail.aspx?sid=<%=dr["sid"]%>"><%=Server.HtmlEncode(dr["name"].ToString())%></a><br>
<% } %>
