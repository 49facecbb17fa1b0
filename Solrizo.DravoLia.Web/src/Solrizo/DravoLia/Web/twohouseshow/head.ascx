<%@ Control Language="c#" AutoEventWireup="false" Codebehind="head.ascx.cs" Inherits="Solrizo.DravoLia.Web.twohouseshow.head" %>
<table width="100%" border="0" cellspacing="0" cellpadding="6" bgcolor="#336699">
	<tr><td><font color="#ffffff" size="4"><b>二手房</b></font></td>
	<td align="right"><a href="/index.htm"><font color="#ffffff">网站首页</font></a> | <a href="/twohouseshow/houselist.aspx"><font color="#ffffff">二手房出售</font></a> | <a href="/twohouseshow/housebuylist.aspx"><font color="#ffffff">二手房求购</font></a> | <a href="/lendshow/houselistl.aspx"><font color="#ffffff">房屋出租</font></a> | <a href="/lendshow/houselisth.aspx"><font color="#ffffff">房屋求租</font></a> | <a href="/lendshow/houselistz.aspx"><font color="#ffffff">合租</font></a></td></tr>
</table>
<div><%=flash1%></div>
