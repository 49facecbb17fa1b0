<%@ Control Language="c#" AutoEventWireup="false" Codebehind="head.aspx.cs" Inherits="Solrizo.DravoLia.Web.houseshow.head" %>
<table width="760" border="0" cellspacing="0" cellpadding="0" align="center">
	<tr>
		<td><%=flash1%></td>
	</tr>
	<tr>
		<td bgcolor="#336699" height="24" align="center">
			<a href="/index.htm"><font color="#ffffff">首页</font></a> |
			<a href="/news/index.htm"><font color="#ffffff">新闻</font></a> |
			<a href="/houseshow/index.htm"><font color="#ffffff">新楼盘</font></a> |
			<a href="/twohouseshow/houselist.aspx"><font color="#ffffff">二手房</font></a> |
			<a href="/lendshow/houselistl.aspx"><font color="#ffffff">租房</font></a> |
			<a href="/adviser/index.htm"><font color="#ffffff">置业顾问</font></a> |
			<a href="/company/index.htm"><font color="#ffffff">企业名录</font></a> |
			<a href="/zhuangshow/index.htm"><font color="#ffffff">家居装修</font></a> |
			<a href="/lawshow/index.htm"><font color="#ffffff">法律服务</font></a> |
			<a href="/bbsnet/index.aspx"><font color="#ffffff">论坛</font></a>
		</td>
	</tr>
</table>
