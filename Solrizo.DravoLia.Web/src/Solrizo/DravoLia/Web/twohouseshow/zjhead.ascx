<%@ Control Language="c#" AutoEventWireup="false" Codebehind="zjhead.ascx.cs" Inherits="Solrizo.DravoLia.Web.twohouseshow.zjhead" %>
<table width="100%" border="0" cellspacing="0" cellpadding="6" bgcolor="#336699">
	<tr><td><font color="#ffffff" size="4"><b><%=name%></b></font></td>
	<td align="right"><a href="indexz.aspx?sid=<%=sid%>"><font color="#ffffff">公司首页</font></a> | <a href="sellz.aspx?sid=<%=sid%>"><font color="#ffffff">出售房源</font></a> | <a href="lendz.aspx?sid=<%=sid%>"><font color="#ffffff">出租房源</font></a> | <a href="/twohouseshow/houselist.aspx"><font color="#ffffff">二手房</font></a></td></tr>
</table>
