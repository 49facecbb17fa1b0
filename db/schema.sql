-- DravoLia portal + BbsNet forum: database schema (Microsoft SQL Server T-SQL).
-- Column order follows the DT classes (Solrizo.DravoLia.Structure) and the forum SQL (BbsBN);
-- some code reads columns by position, so do not reorder. One statement per batch, batches end at GO.
-- Numbers and dates that the code reads with Convert.ToInt32/ToDouble/ToDateTime are NOT NULL with a default;
-- no bit columns (the code tests flags with .ToString()=="0").

-- ===== portal tables (Solrizo.DravoLia.DB) =====

create table admanage (
	sid int identity(1,1) primary key,
	name nvarchar(100),
	filename nvarchar(255),
	adtype int not null default 0,
	beizhu nvarchar(255),
	price decimal(18,2) not null default 0,
	type int not null default 0,
	width int not null default 0,
	height int not null default 0
)
GO

create table companyfdc (
	sid int identity(1,1) primary key,
	name nvarchar(100),
	address nvarchar(255),
	zizhi nvarchar(255),
	url nvarchar(255),
	email nvarchar(100),
	logo nvarchar(255),
	tel nvarchar(50),
	content ntext,
	fax nvarchar(50),
	type int not null default 0,
	param1 nvarchar(255),
	param2 nvarchar(50)
)
GO

create table fitment (
	sid int identity(1,1) primary key,
	fitmentname nvarchar(50)
)
GO

create table housebuy (
	sid int identity(1,1) primary key,
	housename nvarchar(100),
	housezone nvarchar(50),
	type nvarchar(50),
	builddate nvarchar(50),
	sellprice float not null default 0,
	sellprice2 float not null default 0,
	area float not null default 0,
	area2 float not null default 0,
	wuye nvarchar(100),
	chanquan nvarchar(50),
	address nvarchar(255),
	head nvarchar(50),
	stair nvarchar(50),
	total nvarchar(50),
	housestair nvarchar(50),
	structure nvarchar(50),
	houseset ntext,
	aroundset ntext,
	traffic nvarchar(255),
	fitment nvarchar(50),
	regdate datetime not null default getdate(),
	validdate int not null default 0,
	beizhu ntext,
	cman nvarchar(50),
	ctel nvarchar(50),
	cmobile nvarchar(50),
	cemail nvarchar(100),
	isvalid int not null default 0,
	istop int not null default 0,
	isurgent int not null default 0,
	memsid int not null default 0,
	memtype nvarchar(50),
	sellpriceh nvarchar(50),
	areah nvarchar(50)
)
GO

create table housedictionary (
	sid int identity(1,1) primary key,
	typename nvarchar(50),
	typesid int not null default 0
)
GO

create table househezu (
	sid int identity(1,1) primary key,
	xing nvarchar(50),
	sex nvarchar(10),
	age int not null default 0,
	tel nvarchar(50),
	mobile nvarchar(50),
	email nvarchar(100),
	type nvarchar(50),
	address nvarchar(255),
	content ntext,
	regdate datetime not null default getdate(),
	isvalid int not null default 0,
	istop int not null default 0,
	isurgent int not null default 0,
	memsid int not null default 0,
	memtype nvarchar(50)
)
GO

create table househire (
	sid int identity(1,1) primary key,
	housename nvarchar(100),
	housezone nvarchar(50),
	type nvarchar(50),
	sellprice float not null default 0,
	sellprice2 float not null default 0,
	area float not null default 0,
	area2 float not null default 0,
	wuye nvarchar(100),
	address nvarchar(255),
	head nvarchar(50),
	stair nvarchar(50),
	total nvarchar(50),
	housestair nvarchar(50),
	structure nvarchar(50),
	houseset ntext,
	aroundset ntext,
	traffic nvarchar(255),
	fitment nvarchar(50),
	regdate datetime not null default getdate(),
	validdate int not null default 0,
	beizhu ntext,
	cman nvarchar(50),
	ctel nvarchar(50),
	cmobile nvarchar(50),
	cemail nvarchar(100),
	isvalid int not null default 0,
	istop int not null default 0,
	isurgent int not null default 0,
	memsid int not null default 0,
	memtype nvarchar(50),
	sellpriceh nvarchar(50),
	areah nvarchar(50)
)
GO

create table houselend (
	sid int identity(1,1) primary key,
	housename nvarchar(100),
	housezone nvarchar(50),
	type nvarchar(50),
	builddate nvarchar(50),
	sellprice float not null default 0,
	area float not null default 0,
	wuye nvarchar(100),
	address nvarchar(255),
	head nvarchar(50),
	stair nvarchar(50),
	total nvarchar(50),
	housestair nvarchar(50),
	structure nvarchar(50),
	houseset ntext,
	aroundset ntext,
	traffic nvarchar(255),
	fitment nvarchar(50),
	regdate datetime not null default getdate(),
	validdate int not null default 0,
	beizhu ntext,
	cman nvarchar(50),
	ctel nvarchar(50),
	cmobile nvarchar(50),
	cemail nvarchar(100),
	isvalid int not null default 0,
	istop int not null default 0,
	isurgent int not null default 0,
	logo nvarchar(255),
	memsid int not null default 0,
	memtype nvarchar(50),
	bianhao nvarchar(50),
	param1 nvarchar(255)
)
GO

create table housesell (
	sid int identity(1,1) primary key,
	housename nvarchar(100),
	housezone nvarchar(50),
	type nvarchar(50),
	builddate nvarchar(50),
	sellprice float not null default 0,
	perprice float not null default 0,
	area float not null default 0,
	areaexplain nvarchar(255),
	wuye nvarchar(100),
	chanquan nvarchar(50),
	address nvarchar(255),
	head nvarchar(50),
	stair nvarchar(50),
	total nvarchar(50),
	housestair nvarchar(50),
	structure nvarchar(50),
	houseset ntext,
	aroundset ntext,
	traffic nvarchar(255),
	fitment nvarchar(50),
	regdate datetime not null default getdate(),
	validdate int not null default 0,
	beizhu ntext,
	cman nvarchar(50),
	ctel nvarchar(50),
	cmobile nvarchar(50),
	cemail nvarchar(100),
	isvalid int not null default 0,
	istop int not null default 0,
	isurgent int not null default 0,
	logo nvarchar(255),
	memsid int not null default 0,
	memtype nvarchar(50),
	bianhao nvarchar(50),
	param1 nvarchar(255)
)
GO

create table housesysmessage (
	sid int identity(1,1) primary key,
	title nvarchar(200),
	content ntext,
	senddate datetime not null default getdate(),
	member nvarchar(100),
	isqun int not null default 0,
	param1 nvarchar(255)
)
GO

create table housesysmodule (
	sid int identity(1,1) primary key,
	type nvarchar(50),
	name nvarchar(100),
	code nvarchar(50)
)
GO

create table housesysuser (
	sid int identity(1,1) primary key,
	username nvarchar(50),
	password nvarchar(50),
	permitlist nvarchar(500),
	regdate datetime not null default getdate()
)
GO

create table jiazhuang (
	sid int identity(1,1) primary key,
	name nvarchar(100),
	type nvarchar(50),
	companysid int not null default 0,
	regdate datetime not null default getdate(),
	content ntext,
	designer nvarchar(50)
)
GO

create table jiazhuangpic (
	sid int identity(1,1) primary key,
	name nvarchar(255),
	jiazhsid int not null default 0,
	type nvarchar(50)
)
GO

create table jiazhuangtype (
	sid int identity(1,1) primary key,
	typename nvarchar(50)
)
GO

create table lawcompany (
	sid int identity(1,1) primary key,
	username nvarchar(50),
	password nvarchar(50),
	name nvarchar(100),
	phone nvarchar(50),
	fax nvarchar(50),
	address nvarchar(255),
	email nvarchar(100),
	url nvarchar(255),
	content ntext,
	service ntext,
	regdate datetime not null default getdate(),
	logo nvarchar(255),
	param1 nvarchar(255),
	param2 nvarchar(255),
	param3 nvarchar(255)
)
GO

create table lawrefer (
	sid int identity(1,1) primary key,
	title nvarchar(200),
	content ntext,
	askdate datetime not null default getdate(),
	username nvarchar(50),
	userlink nvarchar(100),
	reply ntext,
	replyuser nvarchar(50),
	replydate datetime not null default getdate(),
	param1 nvarchar(50),
	param2 nvarchar(255)
)
GO

create table lawyer (
	sid int identity(1,1) primary key,
	username nvarchar(50),
	password nvarchar(50),
	name nvarchar(100),
	phone nvarchar(50),
	fax nvarchar(50),
	address nvarchar(255),
	email nvarchar(100),
	url nvarchar(255),
	content ntext,
	logo nvarchar(255),
	asksum int not null default 0,
	answersum int not null default 0,
	param1 nvarchar(255),
	param2 nvarchar(255),
	param3 nvarchar(255)
)
GO

create table louliuyan (
	sid int identity(1,1) primary key,
	youke nvarchar(50),
	content ntext,
	wtime datetime not null default getdate(),
	lousid int not null default 0
)
GO

create table loupan (
	sid int identity(1,1) primary key,
	name nvarchar(100),
	district nvarchar(100),
	introduction ntext,
	developer nvarchar(100),
	planer nvarchar(100),
	wuye nvarchar(100),
	sellcard nvarchar(100),
	address nvarchar(255),
	category nvarchar(100),
	buildarea nvarchar(50),
	lvhua nvarchar(50),
	rongji float not null default 0,
	qixian nvarchar(50),
	qijia float not null default 0,
	junjia float not null default 0,
	wuyecost float not null default 0,
	zhuangxiu nvarchar(50),
	selldate nvarchar(50),
	entironment ntext,
	traffic ntext,
	peitao ntext,
	jiancai ntext,
	selltel nvarchar(50),
	orderby int not null default 0,
	sellby int not null default 0,
	zoneid int not null default 0,
	islogoad int not null default 0,
	clickscore float not null default 0,
	clicknum int not null default 0,
	logoid int not null default 0,
	weizhiid int not null default 0,
	isvalid int not null default 0,
	companyid int not null default 0,
	logopic nvarchar(255),
	iscommend int not null default 0
)
GO

create table loupanimage (
	sid int identity(1,1) primary key,
	loupanid int not null default 0,
	filename nvarchar(255),
	typeid int not null default 0,
	isvalid int not null default 0
)
GO

create table loupanimagetype (
	sid int identity(1,1) primary key,
	typename nvarchar(50)
)
GO

create table louscore (
	sid int identity(1,1) primary key,
	price float not null default 0,
	traffic float not null default 0,
	invironment float not null default 0,
	housetype float not null default 0,
	wuye float not null default 0,
	quality float not null default 0,
	param1 float not null default 0,
	avescore float not null default 0,
	lousid int not null default 0,
	ip nvarchar(50)
)
GO

create table louscoreip (
	sid int identity(1,1) primary key,
	scoreid int not null default 0,
	ip nvarchar(50)
)
GO

create table membercompany (
	sid int identity(1,1) primary key,
	username nvarchar(50),
	password nvarchar(50),
	name nvarchar(100),
	email nvarchar(100),
	phone nvarchar(50),
	question nvarchar(100),
	answer nvarchar(100),
	permlist nvarchar(255),
	regdate datetime not null default getdate(),
	type int not null default 0,
	state int not null default 0,
	param1 nvarchar(255),
	param2 nvarchar(255),
	param3 nvarchar(255),
	loginnum int not null default 0,
	money float not null default 0
)
GO

create table memberperson (
	sid int identity(1,1) primary key,
	username nvarchar(50),
	password nvarchar(50),
	email nvarchar(100),
	phone nvarchar(50),
	regdate datetime not null default getdate(),
	type int not null default 0,
	state int not null default 0,
	loginnum int not null default 0,
	money float not null default 0,
	param1 nvarchar(100),
	param2 nvarchar(100),
	param3 nvarchar(255)
)
GO

create table membertype (
	sid int identity(1,1) primary key,
	typename nvarchar(50),
	typeid int not null default 0
)
GO

create table messageadmin (
	sid int identity(1,1) primary key,
	message ntext,
	memsid int not null default 0,
	memname nvarchar(50),
	mesdate datetime not null default getdate(),
	param1 nvarchar(255),
	param2 nvarchar(255)
)
GO

create table moban (
	sid int identity(1,1) primary key,
	templatename nvarchar(100),
	templatecontent ntext
)
GO

create table news (
	sid int identity(1,1) primary key,
	title nvarchar(200),
	content ntext,
	pubdate datetime not null default getdate(),
	istop int not null default 0,
	typeid int not null default 0,
	imgpath nvarchar(255),
	pubname nvarchar(50),
	isvalid int not null default 0,
	clicknum int not null default 0,
	filename nvarchar(255),
	derivation nvarchar(100)
)
GO

create table newstype (
	sid int identity(1,1) primary key,
	typename nvarchar(50),
	typeparent int not null default 0
)
GO

create table pageindex (
	sid int identity(1,1) primary key,
	name nvarchar(100),
	content ntext
)
GO

create table systeminfo (
	sid int identity(1,1) primary key,
	gerennum int not null default 0,
	zhjnum int not null default 0,
	param1 nvarchar(255),
	param2 nvarchar(255),
	param3 nvarchar(255),
	num1 int not null default 0,
	num2 int not null default 0,
	num3 int not null default 0
)
GO

create table zone (
	sid int identity(1,1) primary key,
	zonename nvarchar(50)
)
GO

-- ===== forum tables (BbsBN, BbsDB) =====
-- Columns the forum INSERTs leave out but later read, increment or compare carry NOT NULL defaults.

create table bbsforum (
	MainId int identity(1,1) primary key,
	MainTitle nvarchar(100),
	MainContent nvarchar(500),
	MainManager nvarchar(255) not null default '',
	MainOrder int not null default 0,
	JpgImages int not null default 0,
	parent int not null default 0
)
GO

create table bbsarticle (
	ArticleId int identity(1,1) primary key,
	ArticleMotif nvarchar(200),
	ArticleContent ntext,
	ArticleAuthor nvarchar(50),
	ArticleType int not null default 0,
	ArticleParent int not null default 0,
	ArticleVisited int not null default 0,
	ArticleReplyNum int not null default 0,
	ArticleReplyName nvarchar(50),
	ArticleState int not null default 0,
	ArticleStateTop int not null default 0,
	ArticleDate datetime not null default getdate(),
	ArticleDateOrder datetime not null default getdate()
)
GO

create table bbsuser (
	UserId int identity(1,1) primary key,
	UserCount nvarchar(50),
	UserPassword nvarchar(50),
	UserPasswordBy nvarchar(50),
	UserMale nvarchar(10),
	UserEmail nvarchar(100),
	UserOicq nvarchar(50),
	UserHomepage nvarchar(255),
	UserSign nvarchar(500),
	UserImages nvarchar(255),
	UserIp nvarchar(50),
	UserAsk nvarchar(100),
	UserQuestion nvarchar(100),
	UserPost int not null default 0,
	UserLevel int not null default 0,
	UserLock int not null default 0,
	UserRegtime datetime not null default getdate()
)
GO

create table bbsforumadmin (
	MainAdminId int identity(1,1) primary key,
	MainAdminForumId int not null default 0,
	MainAdminForumName nvarchar(100),
	MainAdminName nvarchar(50)
)
GO

create table bbsmessage (
	MessageId int identity(1,1) primary key,
	MessageSender nvarchar(50),
	MessageTaker nvarchar(50),
	MessageTitle nvarchar(200),
	MessageContent ntext,
	MessageReadIf int not null default 0,
	MessageSendTime datetime not null default getdate()
)
GO

create table bbsupfile (
	UpfileId int identity(1,1) primary key,
	UpfileBoardID int not null default 0,
	UpfileUsername nvarchar(50),
	UpfileFilename nvarchar(255),
	UpfileFileType nvarchar(50),
	UpfileFileSize int not null default 0,
	UpfileAddTime datetime not null default getdate()
)
GO

create table bbslog (
	LogId int identity(1,1) primary key,
	LogAnnounceid int not null default 0,
	LogBoardid int not null default 0,
	LogToUser nvarchar(50),
	LogAdminName nvarchar(50),
	LogContent nvarchar(500),
	LogIp nvarchar(50),
	LogTime datetime not null default getdate()
)
GO

create table bbsbaseinfo (
	id int identity(1,1) primary key,
	name nvarchar(100),
	upfilesize int not null default 0
)
GO

create table bbsadmin (
	AdminId int identity(1,1) primary key,
	AdminCount nvarchar(50),
	AdminWord nvarchar(50),
	AdminWordBy nvarchar(50),
	AdminEmail nvarchar(100),
	AdminPower int not null default 0,
	AdminManage nvarchar(255),
	AdminLastLogin nvarchar(50),
	AdminLastLoginIp nvarchar(50)
)
GO

-- ===== tables of an older CMS that the forum reaches (article1.ascx archiving, manage/AdminImage pages) =====
-- Only the columns the code names are known.

create table News_Class (
	NewsClassId int identity(1,1) primary key,
	NewsClassTitle nvarchar(100),
	NewsClassOrder int not null default 0,
	NewsClassContent nvarchar(500),
	NewsClassType int not null default 0,
	JpgImages int not null default 0
)
GO

create table News_List (
	NewsId int identity(1,1) primary key,
	NewsTitle nvarchar(200),
	NewsContent ntext,
	NewsPubtime datetime not null default getdate(),
	NewsSmallType int not null default 0,
	NewsBigType int not null default 0,
	NewsAuthor nvarchar(50),
	JpgImages int not null default 0,
	AboutFile nvarchar(255)
)
GO

create table Prod_Class (
	ProdClassId int identity(1,1) primary key,
	JpgImages int not null default 0
)
GO

create table Prod_List (
	ProdId int identity(1,1) primary key,
	JpgImages int not null default 0,
	AboutFile nvarchar(255)
)
GO

create table Site_Winpop (
	WinpopId int identity(1,1) primary key,
	AboutFile nvarchar(255)
)
GO

-- ===== the forum admin's menu (BbsBN.AboutManage.ChannelRepeater*, AboutAdminD.AdminChannelList):
-- rows with ChannelParent=0 head a group, the others link a page in manage/ =====

create table Admin_channel (
	ChannelId int identity(1,1) primary key,
	ChannelTitle nvarchar(100),
	ChannelCode nvarchar(50),
	ChannelLink nvarchar(255),
	ChannelParent int not null default 0,
	ChannelOrder int not null default 0
)
GO
