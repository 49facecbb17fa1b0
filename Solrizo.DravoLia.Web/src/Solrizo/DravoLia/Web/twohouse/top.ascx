<%@ Control Language="c#" AutoEventWireup="false" Codebehind="top.ascx.cs" Inherits="Solrizo.DravoLia.Web.twohouse.top" %>
<table width="100%" border="0" cellspacing="0" cellpadding="6" bgcolor="#336699">
	<tr><td><font color="#ffffff" size="4"><b>个人会员管理中心</b></font></td>
	<td align="right"><a href="/index.htm"><font color="#ffffff">网站首页</font></a> | <a href="logout.aspx"><font color="#ffffff">退出</font></a></td></tr>
</table>
