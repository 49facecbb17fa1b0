-- DravoLia portal + BbsNet forum: seed rows (Microsoft SQL Server T-SQL), loaded after schema.sql into an empty database.
-- Only the rows the pages need. Ids come from identity(1,1), so the insert order gives each row its sid; the code
-- looks several of these rows up by a fixed sid. One statement per batch, batches end at GO.
-- Site admin login (manage/index.aspx): admin / admin. Law firm login (law/index.aspx, firm): law / law.

-- ===== membertype: sid = typeid = membercompany.type (1 developer, 2 agent, 3 decoration, 4 materials,
-- 5 property, 6 removals, 7 sales agency, 8 service firm); names as in zhuang/top.aspx.cs =====
insert into membertype (typename, typeid) values (N'房产开发商', 1)
GO
insert into membertype (typename, typeid) values (N'房产中介', 2)
GO
insert into membertype (typename, typeid) values (N'装饰公司', 3)
GO
insert into membertype (typename, typeid) values (N'材料公司', 4)
GO
insert into membertype (typename, typeid) values (N'物业公司', 5)
GO
insert into membertype (typename, typeid) values (N'搬家公司', 6)
GO
insert into membertype (typename, typeid) values (N'房产代理公司', 7)
GO
insert into membertype (typename, typeid) values (N'服务机构', 8)
GO

-- ===== zone: districts (sid 1-3) =====
insert into zone (zonename) values (N'城东区')
GO
insert into zone (zonename) values (N'城西区')
GO
insert into zone (zonename) values (N'城南区')
GO

-- ===== newstype: news.typeid = newstype.sid; the pages use sids 1-3, 5, 6, 8, 10-20, 22-24.
-- Rows 4, 7, 9 and 21 only hold their ids and are deleted below. All types are top level (typeparent 0). =====
insert into newstype (typename, typeparent) values (N'本地新闻', 0)
GO
insert into newstype (typename, typeparent) values (N'国内新闻', 0)
GO
insert into newstype (typename, typeparent) values (N'市场走向', 0)
GO
insert into newstype (typename, typeparent) values (N'(未用)', 0)
GO
insert into newstype (typename, typeparent) values (N'专家观点', 0)
GO
insert into newstype (typename, typeparent) values (N'金融财经', 0)
GO
insert into newstype (typename, typeparent) values (N'(未用)', 0)
GO
insert into newstype (typename, typeparent) values (N'购房宝典', 0)
GO
insert into newstype (typename, typeparent) values (N'(未用)', 0)
GO
insert into newstype (typename, typeparent) values (N'按揭贷款', 0)
GO
insert into newstype (typename, typeparent) values (N'房产经纪', 0)
GO
insert into newstype (typename, typeparent) values (N'公积金', 0)
GO
insert into newstype (typename, typeparent) values (N'合同范本', 0)
GO
insert into newstype (typename, typeparent) values (N'装修资讯', 0)
GO
insert into newstype (typename, typeparent) values (N'房产交易', 0)
GO
insert into newstype (typename, typeparent) values (N'房屋租赁', 0)
GO
insert into newstype (typename, typeparent) values (N'物业管理', 0)
GO
insert into newstype (typename, typeparent) values (N'信贷法律', 0)
GO
insert into newstype (typename, typeparent) values (N'装修指南', 0)
GO
insert into newstype (typename, typeparent) values (N'楼盘新闻', 0)
GO
insert into newstype (typename, typeparent) values (N'(未用)', 0)
GO
insert into newstype (typename, typeparent) values (N'装修沙龙', 0)
GO
insert into newstype (typename, typeparent) values (N'二手房指南', 0)
GO
insert into newstype (typename, typeparent) values (N'租房指南', 0)
GO
delete from newstype where sid in (4, 7, 9, 21)
GO

-- ===== housedictionary: four parents (typesid 0, sid 1-4); the listing forms load the children of one parent
-- with Querytypesid(n): 1 house type, 2 orientation, 3 decoration, 4 ownership =====
insert into housedictionary (typename, typesid) values (N'户型', 0)
GO
insert into housedictionary (typename, typesid) values (N'朝向', 0)
GO
insert into housedictionary (typename, typesid) values (N'装修', 0)
GO
insert into housedictionary (typename, typesid) values (N'产权', 0)
GO
insert into housedictionary (typename, typesid) values (N'一室一厅', 1)
GO
insert into housedictionary (typename, typesid) values (N'两室一厅', 1)
GO
insert into housedictionary (typename, typesid) values (N'三室一厅', 1)
GO
insert into housedictionary (typename, typesid) values (N'南北', 2)
GO
insert into housedictionary (typename, typesid) values (N'东西', 2)
GO
insert into housedictionary (typename, typesid) values (N'毛坯', 3)
GO
insert into housedictionary (typename, typesid) values (N'简单装修', 3)
GO
insert into housedictionary (typename, typesid) values (N'精装修', 3)
GO
insert into housedictionary (typename, typesid) values (N'商品房', 4)
GO
insert into housedictionary (typename, typesid) values (N'房改房', 4)
GO

-- ===== fitment: decoration choices of the new-build project form (house/houseadd, housemod) =====
insert into fitment (fitmentname) values (N'毛坯')
GO
insert into fitment (fitmentname) values (N'简单装修')
GO
insert into fitment (fitmentname) values (N'精装修')
GO

-- ===== jiazhuangtype: room types; jiazhuang.type holds the sid, zhuangshow/zhanshi.aspx?sid=1..5 names them =====
insert into jiazhuangtype (typename) values (N'卧室')
GO
insert into jiazhuangtype (typename) values (N'客厅')
GO
insert into jiazhuangtype (typename) values (N'厨房')
GO
insert into jiazhuangtype (typename) values (N'卫浴间')
GO
insert into jiazhuangtype (typename) values (N'书房')
GO

-- ===== admanage: ad slots sid 1-15, looked up by fixed sid. adtype 1 = image, 2 = flash (manage/admanage/adlist).
-- type groups the slots by section for adlist's dltype list: 1 news, 2 new-build projects, 3 second-hand sale,
-- 4 rentals, 5 adviser, 6 company directory, 7 decoration, 8 legal. No picture yet (filename empty). =====
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位1', N'', 1, N'新闻中心 广告1', 0, 1, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位2', N'', 1, N'新闻中心 广告2', 0, 1, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位3', N'', 1, N'楼盘 广告1', 0, 2, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位4', N'', 1, N'楼盘 广告2', 0, 2, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位5', N'', 1, N'楼盘 广告3', 0, 2, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位6', N'', 1, N'楼盘 广告4', 0, 2, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位7', N'', 1, N'二手房 广告', 0, 3, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位8', N'', 1, N'租房 广告', 0, 4, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位9', N'', 1, N'置业顾问 广告1', 0, 5, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位10', N'', 1, N'置业顾问 广告2', 0, 5, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位11', N'', 1, N'企业名录 广告', 0, 6, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位12', N'', 1, N'家居装修 广告1', 0, 7, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位13', N'', 1, N'家居装修 广告2', 0, 7, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位14', N'', 1, N'法律 广告1', 0, 8, 468, 60)
GO
insert into admanage (name, filename, adtype, beizhu, price, type, width, height) values (N'广告位15', N'', 1, N'法律 广告2', 0, 8, 468, 60)
GO

-- ===== pageindex: templates of the static pages that manage/indexmanage/pagebuild.aspx writes, sid 4-11.
-- Each $word is a placeholder that pagebuild replaces. No quotes and no & entities in the HTML.
-- Rows 1-3 only hold their ids and are deleted below. =====
insert into pageindex (name, content) values (N'(未用)', N'')
GO
insert into pageindex (name, content) values (N'(未用)', N'')
GO
insert into pageindex (name, content) values (N'(未用)', N'')
GO
insert into pageindex (name, content) values (N'网站首页 /index.htm', N'<html>
<head>
<meta http-equiv=Content-Type content=text/html;charset=gb2312>
<title>首页</title>
<script>function mouseOver(o,c){o.style.backgroundColor=c}function mouseOut(o,c){o.style.backgroundColor=c}</script>
</head>
<body>
<p><a href=/news/index.htm>新闻</a> <a href=/houseshow/index.htm>楼盘</a> <a href=/adviser/index.htm>置业顾问</a> <a href=/company/index.htm>企业名录</a> <a href=/zhuangshow/index.htm>家居装修</a> <a href=/lawshow/index.htm>法律</a> <a href=/bbsnet/index.aspx>论坛</a></p>
<p><a href=/twohouseshow/houselist.aspx>二手房出售</a> <a href=/twohouseshow/housebuylist.aspx>二手房求购</a> <a href=/lendshow/houselistl.aspx>房屋出租</a> <a href=/lendshow/houselisth.aspx>房屋求租</a> <a href=/lendshow/houselistz.aspx>合租</a></p>
<form method=post accept-charset=utf-8 action=/member/loginp2.aspx target=_blank>个人会员 用户名 <input name=uname> 密码 <input type=password name=pwd> <input type=submit value=登录> <a href=/member/regperson.aspx>注册</a></form>
<form method=post accept-charset=utf-8 action=/member/loginc2.aspx target=_blank>企业会员 用户名 <input name=uname> 密码 <input type=password name=pwd> <input type=submit value=登录> <a href=/member/regcompany.aspx>注册</a></form>
<form method=post accept-charset=utf-8 action=/twohouseshow/houselist.aspx>二手房出售 <input name=housename> <input type=submit value=搜索></form>
<form method=post accept-charset=utf-8 action=/lendshow/houselistl.aspx>房屋出租 <input name=housename> <input type=submit value=搜索></form>
<h3>新闻导读</h3>$daodu
<h3>区域楼盘</h3><table><tr>$zonelist</tr></table>
<h3>购房宝典</h3>$baodian
<h3>论坛</h3>$bbs
<h3>二手房指南</h3>$guide1
<h3>租房指南</h3>$guide2
<h3>装修资讯</h3>$jznews
<h3>装修指南</h3>$jzguide
<h3>房产交易</h3>$lawsell
<h3>房屋租赁</h3>$lawlend
<h3>热销楼盘</h3>$jingpin
<h3>推荐楼盘</h3>$loupan
<h3>二手房出售</h3>$2housesell
<h3>房屋出租</h3>$2houselend
<h3>合租</h3>$2househezu
<h3>装修图库</h3>$piclib
</body>
</html>')
GO
insert into pageindex (name, content) values (N'新闻中心 /news/index.htm', N'<html>
<head>
<meta http-equiv=Content-Type content=text/html;charset=gb2312>
<title>新闻中心</title>
</head>
<body>
<p><a href=/index.htm>首页</a> <a href=newslist.aspx?sid=1>本地新闻</a> <a href=newslist.aspx?sid=2>国内新闻</a> <a href=newslist.aspx?sid=3>市场走向</a> <a href=newslist.aspx?sid=5>专家观点</a> <a href=newslist.aspx?sid=6>金融财经</a></p>
<form method=post accept-charset=utf-8 action=newslist.aspx>标题 <input name=txtitle> 从 <input name=txfrom> 到 <input name=txto> <input type=submit value=搜索></form>
$flash1
<h3>头条</h3>$topnews
<h3>本地新闻</h3>$qdnews
<h3>国内新闻</h3>$guonei
<h3>市场走向</h3>$zouxiang
<h3>专家观点</h3>$view
<h3>金融财经</h3>$finance
$flash2
<h3>论坛</h3>$bbs
</body>
</html>')
GO
insert into pageindex (name, content) values (N'楼盘 /houseshow/index.htm', N'<html>
<head>
<meta http-equiv=Content-Type content=text/html;charset=gb2312>
<title>楼盘</title>
</head>
<body>
<p><a href=/index.htm>首页</a> <a href=housenews.aspx>楼盘新闻</a></p>
$flash1
<h3>推荐楼盘</h3>$commendimg
<p>$commendinfo</p>
$flash2
<h3>各区楼盘</h3>$loupaninfo
<h3>楼盘新闻</h3>$lpnews
<h3>人气排行</h3>$renqi
<h3>销售排行</h3>$xiaoshou
$flash3
<h3>购房宝典</h3>$baodian
<h3>合同范本</h3>$hetong
$flash4
</body>
</html>')
GO
insert into pageindex (name, content) values (N'置业顾问 /adviser/index.htm', N'<html>
<head>
<meta http-equiv=Content-Type content=text/html;charset=gb2312>
<title>置业顾问</title>
</head>
<body>
<p><a href=/index.htm>首页</a> <a href=newslist.aspx?sid=8>购房宝典</a> <a href=newslist.aspx?sid=10>按揭贷款</a> <a href=newslist.aspx?sid=11>房产经纪</a> <a href=newslist.aspx?sid=12>公积金</a> <a href=newslist.aspx?sid=13>合同范本</a> <a href=gongjj.htm>公积金专题</a></p>
<form method=post accept-charset=utf-8 action=newslist.aspx>标题 <input name=txtitle> 从 <input name=txfrom> 到 <input name=txto> <input type=submit value=搜索></form>
$flash1
<h3>购房宝典</h3>$baodian
<h3>本地新闻</h3>$qdnews
<h3>按揭贷款</h3>$anjie
<h3>房产经纪</h3>$jingji
<h3>公积金</h3>$gongjj
<h3>合同范本</h3>$hetong
$flash2
<h3>论坛</h3>$bbs
</body>
</html>')
GO
insert into pageindex (name, content) values (N'公积金 /adviser/gongjj.htm', N'<html>
<head>
<meta http-equiv=Content-Type content=text/html;charset=gb2312>
<title>公积金</title>
</head>
<body>
<p><a href=/index.htm>首页</a> <a href=index.htm>置业顾问</a></p>
$flash1
<h3>公积金</h3>$gongjijin
</body>
</html>')
GO
insert into pageindex (name, content) values (N'企业名录 /company/index.htm', N'<html>
<head>
<meta http-equiv=Content-Type content=text/html;charset=gb2312>
<title>企业名录</title>
</head>
<body>
<p><a href=/index.htm>首页</a> <a href=company.aspx?sid=1>房产开发商</a> <a href=company.aspx?sid=2>房产中介</a> <a href=company.aspx?sid=3>装饰公司</a> <a href=company.aspx?sid=4>材料公司</a> <a href=company.aspx?sid=5>物业公司</a> <a href=company.aspx?sid=6>搬家公司</a> <a href=company.aspx?sid=7>房产代理公司</a> <a href=company.aspx?sid=8>服务机构</a></p>
$flash1
<h3>房产开发商</h3>$kaifa
<h3>房产代理公司</h3>$daili
<h3>房产中介</h3>$zhongjie
<h3>物业公司</h3>$wuye
<h3>装饰公司</h3>$zhuangshi
<h3>材料公司</h3>$jiancai
<h3>搬家公司</h3>$banjia
<h3>服务机构</h3>$fuwu
<h3>本地新闻</h3>$qdnews
<h3>国内新闻</h3>$guonei
<h3>购房宝典</h3>$baodian
<h3>合同范本</h3>$hetong
</body>
</html>')
GO
insert into pageindex (name, content) values (N'家居装修 /zhuangshow/index.htm', N'<html>
<head>
<meta http-equiv=Content-Type content=text/html;charset=gb2312>
<title>家居装修</title>
</head>
<body>
<p><a href=/index.htm>首页</a> <a href=newslist.aspx?sid=14>装修资讯</a> <a href=newslist.aspx?sid=19>装修指南</a> <a href=newslist.aspx?sid=22>装修沙龙</a> <a href=zhanshi.aspx?sid=1>卧室</a> <a href=zhanshi.aspx?sid=2>客厅</a> <a href=zhanshi.aspx?sid=3>厨房</a> <a href=zhanshi.aspx?sid=4>卫浴间</a> <a href=zhanshi.aspx?sid=5>书房</a></p>
<form method=post accept-charset=utf-8 action=newslist.aspx>标题 <input name=txtitle> 从 <input name=txfrom> 到 <input name=txto> <input type=submit value=搜索></form>
$flash1
<h3>装修资讯</h3>$zixun
<h3>本地新闻</h3>$qdnews
<h3>装修指南</h3>$zhinan
<h3>装修沙龙</h3>$shalong
$flash2
<h3>论坛</h3>$bbs
</body>
</html>')
GO
insert into pageindex (name, content) values (N'法律 /lawshow/index.htm', N'<html>
<head>
<meta http-equiv=Content-Type content=text/html;charset=gb2312>
<title>法律</title>
</head>
<body>
<p><a href=/index.htm>首页</a> <a href=info.aspx>律师事务所</a> <a href=infoservice.aspx>服务项目</a> <a href=index2.aspx>法律咨询</a> <a href=newslist.aspx?sid=15>房产交易</a> <a href=newslist.aspx?sid=16>房屋租赁</a> <a href=newslist.aspx?sid=17>物业管理</a> <a href=newslist.aspx?sid=18>信贷法律</a></p>
<form method=post accept-charset=utf-8 action=newslist.aspx>标题 <input name=txtitle> 从 <input name=txfrom> 到 <input name=txto> <input type=submit value=搜索></form>
$flash1
<h3>房产交易</h3>$jiaoyi
<h3>房屋租赁</h3>$zulin
<h3>物业管理</h3>$wuye
<h3>信贷法律</h3>$xindai
<h3>咨询解答</h3>$qulist
<form method=post accept-charset=utf-8 action=refer.aspx>
<p>问题 <input name=txtitle></p>
<p><textarea name=txcontent></textarea></p>
<p>姓名 <input name=txman> 联系方式 <input name=txlink> <input type=submit value=提交></p>
</form>
$flash2
</body>
</html>')
GO
delete from pageindex where sid in (1, 2, 3)
GO

-- ===== moban: one news article template for manage/newsmanage/addnew and newmod =====
insert into moban (templatename, templatecontent) values (N'默认模板', N'<html>
<head>
<meta http-equiv=Content-Type content=text/html;charset=gb2312>
<title>$title</title>
</head>
<body>
<p>$header2</p>
$flash1
<h1>$title</h1>
<p>来源: $derivation 发布日期: $pubdate</p>
$imgpath
<div>$content</div>
<h3>相关文章</h3>
$relative
</body>
</html>')
GO

-- ===== systeminfo sid 1: gerennum = most listings a person member may publish per listing kind =====
insert into systeminfo (gerennum, zhjnum, param1, param2, param3, num1, num2, num3) values (10, 10, N'', N'', N'', 0, 0, 0)
GO

-- ===== lawcompany sid 1: the one law firm (law/index.aspx logs it in as Company.ID 1; password kept as plain text) =====
insert into lawcompany (username, password, name, phone, fax, address, email, url, content, service, logo, param1, param2, param3) values (N'law', N'law', N'律师事务所', N'', N'', N'', N'', N'', N'律师事务所简介', N'服务项目', N'', N'', N'', N'')
GO

-- ===== housesysmodule: admin modules; code is the permission code the manage pages set (Code = "00100n") =====
insert into housesysmodule (type, name, code) values (N'001', N'新闻管理', N'001001')
GO
insert into housesysmodule (type, name, code) values (N'001', N'楼盘管理', N'001002')
GO
insert into housesysmodule (type, name, code) values (N'001', N'二手房管理', N'001003')
GO
insert into housesysmodule (type, name, code) values (N'001', N'装修管理', N'001004')
GO
insert into housesysmodule (type, name, code) values (N'001', N'会员管理', N'001005')
GO
insert into housesysmodule (type, name, code) values (N'001', N'系统消息', N'001007')
GO
insert into housesysmodule (type, name, code) values (N'001', N'邮件群发', N'001008')
GO
insert into housesysmodule (type, name, code) values (N'001', N'用户管理', N'001009')
GO

-- ===== housesysuser: admin / admin. password = upper-case hex MD5 of the UTF-8 bytes of the password;
-- permitlist = module codes joined by commas, no spaces (the form userpermit.aspx saves) =====
insert into housesysuser (username, password, permitlist) values (N'admin', N'21232F297A57A5A743894A0E4A801FC3', N'001001,001002,001003,001004,001005,001007,001008,001009')
GO

-- ===== forum: base info (one row, upfilesize in KB) and boards: MainId 1 = category (parent 0), MainId 2 = board in it =====
insert into bbsbaseinfo (name, upfilesize) values (N'BbsNet论坛', 1024)
GO
insert into bbsforum (MainTitle, MainContent, MainManager, MainOrder, JpgImages, parent) values (N'房产论坛', N'房产话题', N'', 1, 0, 0)
GO
insert into bbsforum (MainTitle, MainContent, MainManager, MainOrder, JpgImages, parent) values (N'综合讨论', N'买房、租房、装修的综合讨论', N'', 1, 0, 1)
GO

-- ===== forum admin (bbsnet/manage/index.aspx): admin / admin, plain text as AboutAdminD.EditPass stores it;
-- AdminManage = the channel codes the pages check (AboutCheck "D10") =====
insert into bbsadmin (AdminCount, AdminWord, AdminEmail, AdminPower, AdminManage) values (N'admin', N'admin', N'admin@mail.example', 2, N'D10')
GO
-- ===== the forum admin's menu: ChannelId 1 heads the group, the pages point at it =====
insert into Admin_channel (ChannelTitle, ChannelCode, ChannelLink, ChannelParent, ChannelOrder) values (N'论坛管理', N'D10', N'', 0, 1)
GO
insert into Admin_channel (ChannelTitle, ChannelCode, ChannelLink, ChannelParent, ChannelOrder) values (N'版块管理', N'D10', N'admin_bbs_main.aspx', 1, 2)
GO
insert into Admin_channel (ChannelTitle, ChannelCode, ChannelLink, ChannelParent, ChannelOrder) values (N'用户管理', N'D10', N'admin_bbs_user.aspx', 1, 3)
GO
insert into Admin_channel (ChannelTitle, ChannelCode, ChannelLink, ChannelParent, ChannelOrder) values (N'上传文件', N'D10', N'admin_bbs_file.aspx', 1, 4)
GO
insert into Admin_channel (ChannelTitle, ChannelCode, ChannelLink, ChannelParent, ChannelOrder) values (N'管理日志', N'D10', N'admin_bbs_log.aspx', 1, 5)
GO
insert into Admin_channel (ChannelTitle, ChannelCode, ChannelLink, ChannelParent, ChannelOrder) values (N'修改密码', N'D10', N'admin_admin_passedit.aspx', 1, 6)
GO
-- ===== the archive's category for moderators (article1.ascx lists News_Class rows of type 46) =====
insert into News_Class (NewsClassTitle, NewsClassOrder, NewsClassContent, NewsClassType) values (N'论坛精华', 1, N'', 46)
GO
