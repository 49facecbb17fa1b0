<%@ Control Language="c#" AutoEventWireup="false" Codebehind="left.ascx.cs" Inherits="Solrizo.DravoLia.Web.twohouseshow.left" %>
<table width="100%" border="1" cellspacing="0" cellpadding="4">
	<tr><td><b>房产中介</b></td></tr>
	<% foreach(System.Data.DataRow dr in dtx.Rows) { %>
	<tr><td><a href="/twohouseshow/indexz.aspx?sid=<%=dr["param2"]%>"><%=Server.HtmlEncode(dr["name"].ToString())%></a></td></tr>
	<% } %>
</table>
