<%@ Control Language="c#" AutoEventWireup="false" Codebehind="top1.ascx.cs" Inherits="Solrizo.DravoLia.Web.twohousez.top1" %>
<input type="hidden" id="Hidden1" runat="server">
<table width="100%" border="0" cellspacing="0" cellpadding="6" bgcolor="#336699">
	<tr><td><font color="#ffffff" size="4"><b><%=webtitle%> 企业会员管理中心</b></font></td>
	<td align="right"><font color="#ffffff"><%=memname%>（<%=type%>）</font></td></tr>
</table>
