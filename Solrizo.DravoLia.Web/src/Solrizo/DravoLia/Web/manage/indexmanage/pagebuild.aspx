<%@ Page language="c#" Codebehind="pagebuild.aspx.cs" AutoEventWireup="false" Inherits="Solrizo.DravoLia.Web.manage.indexmanage.pagebuild" %>
<html>
<head>
<title>生成静态页面</title>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>生成静态页面</h3>
<p>页面由<a href="pagelist.aspx">页面模板</a>和当前的数据生成。</p>
<table border="1" cellspacing="0" cellpadding="4">
	<tr><td>网站首页</td><td><a href="/index.htm" target="_blank">/index.htm</a></td><td><input type="submit" id="bnindex" runat="server" value="生成"></td></tr>
	<tr><td>新闻中心</td><td><a href="/news/index.htm" target="_blank">/news/index.htm</a></td><td><input type="submit" id="bnnews" runat="server" value="生成"></td></tr>
	<tr><td>楼盘</td><td><a href="/houseshow/index.htm" target="_blank">/houseshow/index.htm</a></td><td><input type="submit" id="bnloupan" runat="server" value="生成"></td></tr>
	<tr><td>置业顾问</td><td><a href="/adviser/index.htm" target="_blank">/adviser/index.htm</a></td><td><input type="submit" id="bnZhiye" runat="server" value="生成"></td></tr>
	<tr><td>公积金</td><td><a href="/adviser/gongjj.htm" target="_blank">/adviser/gongjj.htm</a></td><td><input type="submit" id="bnGongjj" runat="server" value="生成"></td></tr>
	<tr><td>企业名录</td><td><a href="/company/index.htm" target="_blank">/company/index.htm</a></td><td><input type="submit" id="bnCompany" runat="server" value="生成"></td></tr>
	<tr><td>家居装修</td><td><a href="/zhuangshow/index.htm" target="_blank">/zhuangshow/index.htm</a></td><td><input type="submit" id="bnZhuang" runat="server" value="生成"></td></tr>
	<tr><td>法律</td><td><a href="/lawshow/index.htm" target="_blank">/lawshow/index.htm</a></td><td><input type="submit" id="bnLaw" runat="server" value="生成"></td></tr>
	<tr><td>二手房出售列表</td><td><a href="/twohouseshow/list1.htm" target="_blank">/twohouseshow/list1.htm</a></td><td><input type="submit" id="bnSell" runat="server" value="生成"></td></tr>
	<tr><td>二手房求购列表</td><td><a href="/twohouseshow/list2.htm" target="_blank">/twohouseshow/list2.htm</a></td><td><input type="submit" id="bnBuy" runat="server" value="生成"></td></tr>
	<tr><td>二手房指南列表</td><td><a href="/twohouseshow/listg.htm" target="_blank">/twohouseshow/listg.htm</a></td><td><input type="submit" id="bnGuide1" runat="server" value="生成"></td></tr>
	<tr><td>出租列表</td><td><a href="/lendshow/list1.htm" target="_blank">/lendshow/list1.htm</a></td><td><input type="submit" id="bnLend" runat="server" value="生成"></td></tr>
	<tr><td>求租列表</td><td><a href="/lendshow/list2.htm" target="_blank">/lendshow/list2.htm</a></td><td><input type="submit" id="bnHire" runat="server" value="生成"></td></tr>
	<tr><td>合租列表</td><td><a href="/lendshow/list3.htm" target="_blank">/lendshow/list3.htm</a></td><td><input type="submit" id="bnHezu" runat="server" value="生成"></td></tr>
	<tr><td>租房指南列表</td><td><a href="/lendshow/listg.htm" target="_blank">/lendshow/listg.htm</a></td><td><input type="submit" id="bnGuide2" runat="server" value="生成"></td></tr>
	<tr><td>房屋租赁法律列表</td><td><a href="/lendshow/listf.htm" target="_blank">/lendshow/listf.htm</a></td><td><input type="submit" id="bnLawl" runat="server" value="生成"></td></tr>
</table>
</form>
</body>
</html>
