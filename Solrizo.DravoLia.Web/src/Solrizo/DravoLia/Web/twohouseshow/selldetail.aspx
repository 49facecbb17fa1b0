<%@ Page language="c#" Codebehind="selldetail.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.twohouseshow.selldetail" %>
<%@ Register TagPrefix="uc1" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc1" TagName="left" Src="left.ascx" %>
<html>
<head>
<title>二手房出售 <%=txname%></title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="Hidden1" runat="server">
<uc1:head id="Head1" runat="server"></uc1:head>
<table width="100%" border="0" cellspacing="0" cellpadding="6">
<tr>
	<td width="170" valign="top"><uc1:left id="Left1" runat="server"></uc1:left></td>
	<td valign="top">
		<h3><%=txname%></h3>
		<table border="1" cellspacing="0" cellpadding="4">
			<tr><td>编号</td><td><%=sid%> <%=bianhao%></td><td>发布日期</td><td><%=regdate%></td></tr>
			<tr><td>区域</td><td><%=dlzone%></td><td>地址</td><td><%=txaddress%></td></tr>
			<tr><td>户型</td><td><%=dltype%></td><td>朝向</td><td><%=dlhead%></td></tr>
			<tr><td>产权</td><td><%=dlchan%></td><td>装修</td><td><%=dlfitment%></td></tr>
			<tr><td>总价</td><td><%=txprice%> 万元</td><td>单价</td><td><%=txperprice%> 元/平方米</td></tr>
			<tr><td>建筑面积</td><td><%=txarea%> 平方米 <%=txareaexp%></td><td>建筑年代</td><td><%=txyear%></td></tr>
			<tr><td>楼层</td><td><%=txstair%> / <%=txtotal%></td><td>交通状况</td><td><%=txtraffic%></td></tr>
			<tr><td>房屋配套</td><td colspan="3"><%=txset%></td></tr>
			<tr><td>周边环境</td><td colspan="3"><%=txaround%></td></tr>
			<tr><td>备注</td><td colspan="3"><%=txmemo%></td></tr>
			<tr><td>来源</td><td><%=memtype%></td><td><%=ctip%></td><td><% if(csid!="") { %><a href="/twohouseshow/indexz.aspx?sid=<%=csid%>"><%=cname%></a><% } %></td></tr>
			<tr><td>联系人</td><td><%=txman%></td><td>联系电话</td><td><%=txtel%></td></tr>
			<tr><td>手机</td><td><%=txmobile%></td><td>电子邮件</td><td><%=txemail%></td></tr>
		</table>
	</td>
</tr>
</table>
</form>
</body>
</html>
