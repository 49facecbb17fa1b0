<%@ Control Language="c#" AutoEventWireup="false" Codebehind="head.ascx.cs" Inherits="Solrizo.DravoLia.Web.member.head" %>
<table width="760" border="0" cellspacing="0" cellpadding="0" align="center">
	<tr>
		<td><%=flash1%></td>
	</tr>
	<tr>
		<td bgcolor="#336699" height="24" align="center">
			<a href="/index.htm"><font color="#ffffff">首页</font></a> |
			<a href="/news/newslist.aspx?sid=1"><font color="#ffffff">新闻</font></a> |
			<a href="/houseshow/houselist.aspx"><font color="#ffffff">新楼盘</font></a> |
			<a href="/twohouseshow/houselist.aspx"><font color="#ffffff">二手房</font></a> |
			<a href="/lendshow/houselistl.aspx"><font color="#ffffff">租房</font></a> |
			<a href="/bbsnet/index.aspx"><font color="#ffffff">论坛</font></a>
		</td>
	</tr>
</table>
