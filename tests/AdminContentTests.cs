/*
 * Drives the site's admin pages through a Browser session logged in as the admin, then checks the
 * results two ways: rows read back through Db.Row and static pages the site writes under its web
 * root. WebFile maps a site path to that folder on disk, and Built reads a written page back.
 * Publish, Build and BuildAll are public helpers that other test classes can reuse. Each test
 * names its records with Unique.Name so its lookups by name find only its own rows. Projects,
 * listings and cases are first created directly through the business classes, and the admin pages
 * then act on them and delete them.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The site admin's content (/manage): news, templates, the static page build, ads, projects,
	/// districts, listing and case moderation, over HTTP, with the files the pages write.
	/// </summary>
	[Collection("site")]
	public class AdminContentTests
	{
		/// <summary>A file under the web root, by the site's path (news\...\x.html or /advertise/x.gif).</summary>
		private static string WebFile(string path)
		{
			// Backslashes become slashes and the leading slash is dropped, so Path.Combine does
			// not treat the second part as rooted; for example, /advertise/a.gif and
			// advertise\a.gif both resolve to the advertise folder under the Web source directory.
			return Path.Combine(AdminTests.Top(), "Solrizo.DravoLia.Web/src/Solrizo/DravoLia/Web/" + path.Replace('\\', '/').TrimStart('/'));
		}

		/// <summary>A page that the admin built or published; the code writes them in gb2312.</summary>
		private static string Built(string path)
		{
			// Reading in any other encoding would garble the Chinese text that the asserts search
			// for.
			return File.ReadAllText(WebFile(path), Encoding.GetEncoding("gb2312"));
		}

		/// <summary>
		/// Opens the build page fresh before each press so the postback carries that page's current
		/// form state, then fails the test unless the success text comes back.
		/// </summary>
		public static void Build(Browser b, string button)
		{
			b.Get("/manage/indexmanage/pagebuild.aspx");
			b.Submit(button, "生成");
			Assert.Contains("生成页面成功", b.Html);
		}

		/// <summary>Builds the home page, the section pages and the listing fragments, every button of pagebuild.aspx.</summary>
		public static void BuildAll(Browser b)
		{
			// There are sixteen buttons, and each press costs one GET and one postback.
			foreach (string button in new string[] {"bnindex", "bnnews", "bnloupan", "bnZhiye", "bnGongjj", "bnCompany", "bnZhuang", "bnLaw",
				"bnSell", "bnBuy", "bnGuide1", "bnLend", "bnHire", "bnHezu", "bnGuide2", "bnLawl"})
				Build(b, button);
		}

		/// <summary>
		/// Adds an article of the given news type with template 1 and returns its sid. The sid is
		/// looked up by title, so callers must pass a title no other article has.
		/// </summary>
		public static string Publish(Browser b, string type, string title)
		{
			b.Get("/manage/newsmanage/addnew.aspx");
			b.Submit("selType", type, "selMoban", "1", "txTitle", title, "txDerivation", "本站", "FreeTextBox1", "<p>第一版</p>", "Button1", "发 布");
			Assert.Contains("添加成功", b.Html);
			return Db.Row("select sid from news where title='" + title + "'")["sid"].ToString();
		}

		[Fact]
		public void AdminPublishesRewritesAndDeletesAnArticle()
		{
			string title = Unique.Name("新闻");
			Browser b = AdminTests.Admin("admin", "admin");
			string sid = Publish(b, "1", title);
			string file = Db.Row("select filename from news where sid=" + sid)["filename"].ToString();
			// The stored filename is a backslash path under news that starts with the current
			// year, so this assert relies on the publish and the check falling in the same year.
			Assert.StartsWith("news\\" + DateTime.Now.Year + "-", file);
			Assert.Contains("<h1>" + title + "</h1>", Built(file));
			Assert.Contains("<p>本地新闻</p>", Built(file));
			// Fetching the file over HTTP confirms the web server serves the same generated page,
			// with the body wrapped in a div.
			Assert.Contains("<div><p>", b.Get("/" + file.Replace('\\', '/')));

			Assert.Contains("newmod.aspx?sid=" + sid, b.Get("/manage/newsmanage/newlist.aspx"));
			b.Get("/manage/newsmanage/newmod.aspx?sid=" + sid);
			Assert.Contains("value=\"" + title + "\"", b.Html);
			// The edit form resubmits every field. The article keeps its filename, so the next
			// asserts reread the same file to see the new title and body.
			b.Submit("selType", "1", "selMoban", "1", "txTitle", title + "改", "txDerivation", "本站", "FreeTextBox1", "<p>第二版</p>", "Button1", "修 改");
			Assert.Contains("修改成功", b.Html);
			Assert.Contains("<h1>" + title + "改</h1>", Built(file));
			Assert.Contains("<p>第二版</p>", Built(file));
			Assert.Equal(title + "改", Db.Row("select title from news where sid=" + sid)["title"]);

			Assert.Contains("删除成功", b.Get("/manage/newsmanage/newdel.aspx?sid=" + sid));
			// Deleting must remove both the generated file and the row.
			Assert.False(File.Exists(WebFile(file)));
			Assert.Null(Db.Row("select sid from news where sid=" + sid));
		}

		[Fact]
		public void AdminAddsEditsAndDeletesANewsType()
		{
			string name = Unique.Name("类别");
			Browser b = AdminTests.Admin("admin", "admin");
			b.Get("/manage/newsmanage/typeadd.aspx");
			// dlType picks parent type 8, which the row stores in typeparent.
			b.Submit("txName", name, "dlType", "8", "Button1", "保 存");
			Assert.Contains("信息维护成功", b.Html);
			DataRow row = Db.Row("select * from newstype where typename='" + name + "'");
			Assert.Equal(8, row["typeparent"]);
			string sid = row["sid"].ToString();

			// The list is paged, so the URL comes from AdminTests.PageOf with the table and sid
			// rather than the first page.
			Assert.Contains("typeadd.aspx?sid=" + sid, b.Get(AdminTests.PageOf("/manage/newsmanage/typelist.aspx", "newstype", sid)));
			b.Get("/manage/newsmanage/typeadd.aspx?sid=" + sid);
			// The edit form preselects the stored parent 8. Resubmitting with 0 must then set
			// typeparent to 0.
			Assert.Contains("<option selected=\"selected\" value=\"8\">", b.Html);
			b.Submit("txName", name + "改", "dlType", "0", "Button1", "保 存");
			row = Db.Row("select * from newstype where sid=" + sid);
			Assert.Equal(name + "改", row["typename"]);
			Assert.Equal(0, row["typeparent"]);

			Assert.Contains("删除成功", b.Get("/manage/newsmanage/typedel.aspx?sid=" + sid));
			Assert.Null(Db.Row("select sid from newstype where sid=" + sid));
		}

		[Fact]
		public void AdminAddsEditsAndDeletesATemplate()
		{
			string name = Unique.Name("模板");
			Browser b = AdminTests.Admin("admin", "admin");
			Assert.Contains("mobanadd.aspx", b.Get("/manage/newsmanage/mobanlist.aspx"));
			b.Get("/manage/newsmanage/mobanadd.aspx");
			// The template text uses the $title and $content placeholders. After the edit, the
			// stored text is compared verbatim.
			b.Submit("txName", name, "txContent", "<html><body><h1>$title</h1>$content</body></html>", "Button1", "保 存");
			Assert.Contains("添加成功", b.Html);
			string sid = Db.Row("select sid from moban where templatename='" + name + "'")["sid"].ToString();

			Assert.Contains("mobanmod.aspx?sid=" + sid, b.Get(AdminTests.PageOf("/manage/newsmanage/mobanlist.aspx", "moban", sid)));
			b.Get("/manage/newsmanage/mobanmod.aspx?sid=" + sid);
			Assert.Contains("$title", b.Html);
			b.Submit("txName", name, "txContent", "<html><body><h2>$title</h2>$content</body></html>", "Button1", "保 存");
			Assert.Contains("修改成功", b.Html);
			Assert.Equal("<html><body><h2>$title</h2>$content</body></html>", Db.Row("select templatecontent from moban where sid=" + sid)["templatecontent"]);

			Assert.Contains("删除成功", b.Get("/manage/newsmanage/mobandel.aspx?sid=" + sid));
			Assert.Null(Db.Row("select sid from moban where sid=" + sid));
		}

		[Fact]
		public void AdminBuildsTheHomeAndSectionPagesAndEditsTheirTemplates()
		{
			string title = Unique.Name("宝典");
			Browser b = AdminTests.Admin("admin", "admin");
			// An article of type 8 gives the rebuilt pages a known link to look for, both on the
			// home page and in the adviser section.
			string file = Db.Row("select filename from news where sid=" + Publish(b, "8", title))["filename"].ToString();
			BuildAll(b);
			string home = Built("index.htm");
			Assert.Contains("<form method=post accept-charset=utf-8 action=/member/loginp2.aspx target=_blank>", home);
			Assert.Contains("<form method=post accept-charset=utf-8 action=/member/loginc2.aspx target=_blank>", home);
			Assert.Contains("<a href=/" + file + "  target=_blank>" + title + "</a>", home);
			Assert.Contains("<a href=../" + file + " ", Built("adviser/index.htm"));
			// No $ may remain in the home page, which shows that every placeholder in its template
			// was replaced.
			Assert.DoesNotContain("$", home);
			// Each built page is fetched to confirm the server serves it; the responses themselves
			// are not checked.
			foreach (string page in new string[] {"/index.htm", "/news/index.htm", "/houseshow/index.htm", "/adviser/index.htm", "/adviser/gongjj.htm",
				"/company/index.htm", "/zhuangshow/index.htm", "/lawshow/index.htm", "/twohouseshow/list1.htm", "/lendshow/listf.htm"})
				b.Get(page);

			b.Get("/manage/indexmanage/pagelist.aspx");
			// Setting __EVENTTARGET to the dropdown makes ASP.NET treat the post as the dropdown's
			// change event, which loads template 5 into the editor.
			b.Submit("DropDownList1", "5", "__EVENTTARGET", "DropDownList1");
			Assert.Contains("$qdnews", b.Html);
			// The stored content of template 4 is kept so the finally block can write it back
			// whatever the asserts do.
			string template = Db.Row("select content from pageindex where sid=4")["content"].ToString();
			b.Submit("DropDownList1", "4", "__EVENTTARGET", "DropDownList1");
			// Template 4 is shared site state, so the edit runs inside try and the original is
			// restored in finally; otherwise a failed assert would leave the title in every later
			// build of the home page.
			try
			{
				// A paragraph is inserted right after <body>, and the rebuilt index.htm must then
				// contain it, which ties template 4 to the home page.
				b.Submit("DropDownList1", "4", "txcontent", template.Replace("<body>", "<body>\n<p>" + title + "</p>"), "Submit1", "保 存");
				Assert.Contains("保存成功", b.Html);
				Build(b, "bnindex");
				Assert.Contains("<p>" + title + "</p>", Built("index.htm"));
			}
			finally
			{
				// The page is reloaded before restoring so the save postback starts from fresh
				// form state.
				b.Get("/manage/indexmanage/pagelist.aspx");
				b.Submit("DropDownList1", "4", "txcontent", template, "Submit1", "保 存");
			}
		}

		/// <summary>
		/// Written as the uploaded ad and as picture files on disk; the tests only check that these
		/// files exist.
		/// </summary>
		private static readonly byte[] gif = {0x47, 0x49, 0x46, 0x38, 0x39, 0x61, 1, 0, 1, 0, 0, 0, 0, 0x3b};

		[Fact]
		public void AnAdUploadedToASlotShowsWhereTheSlotIsReadAndAWrongFormatIsRefused()
		{
			Browser b = AdminTests.Admin("admin", "admin");
			b.Get("/manage/admanage/adlist.aspx");
			// The section dropdown is moved to 2 and back to 1 because ASP.NET raises a change
			// event only when the posted value differs from the one in view state.
			b.Submit("dltype", "1", "__EVENTTARGET", "dltype");
			Assert.Contains("新闻中心 广告2", b.Html);
			b.Submit("dltype", "1", "dllanmu", "2", "__EVENTTARGET", "dllanmu");
			b.Submit("dltype", "1", "dllanmu", "1", "__EVENTTARGET", "dllanmu");
			// Both uploads below use the same form fields; only the file name changes.
			string[] slot = {"dltype", "1", "dllanmu", "1", "RadioButtonList1", "1", "txwidth", "468", "txheight", "60", "Button2", "上传并保存"};
			b.SubmitFile("File1", "ad.gif", gif, slot);
			Assert.Contains("信息维护成功", b.Html);
			// The test takes admanage row sid 1 to be the slot it just uploaded to.
			string ad = Db.Row("select filename from admanage where sid=1")["filename"].ToString();
			Assert.StartsWith("/advertise/", ad);
			Assert.True(File.Exists(WebFile(ad)));
			b.Get(ad);
			Build(b, "bnnews");
			// The built news page must show the ad with the width and height from the form.
			Assert.Contains("<img src=" + ad + " width=468 height=60>", Built("news/index.htm"));

			b.Get("/manage/admanage/adlist.aspx");
			b.Submit("dltype", "1", "__EVENTTARGET", "dltype");
			b.Submit("dltype", "1", "dllanmu", "2", "__EVENTTARGET", "dllanmu");
			b.Submit("dltype", "1", "dllanmu", "1", "__EVENTTARGET", "dllanmu");
			Assert.Contains(ad, b.Html);
			// The same bytes are sent under a .png name and refused, so the refusal goes by the
			// file name. The stored filename and the earlier file must both stay.
			b.SubmitFile("File1", "ad.png", gif, slot);
			Assert.Contains("图片格式不对", b.Html);
			Assert.Equal(ad, Db.Row("select filename from admanage where sid=1")["filename"]);
			Assert.True(File.Exists(WebFile(ad)));
		}

		[Fact]
		public void AdminRecommendsEditsAndDeletesAProject()
		{
			string name = Unique.Name("楼盘");
			// The project and one picture row are created directly, along with a file for the
			// picture, so that deleting through the page can be checked to remove all three.
			LoupanDT lou = new LoupanDT();
			lou.name = name;
			lou.zoneid = 1;
			lou.qijia = 5000;
			lou.logopic = "/upimage/" + name + ".jpg";
			LoupanBN bn = new LoupanBN(null);
			int sid = bn.AddId(lou);
			bn.Dispose();
			LoupanimageDT image = new LoupanimageDT();
			image.loupanid = sid;
			image.filename = name + "a.jpg";
			LoupanimageBN images = new LoupanimageBN(null);
			images.Add(image);
			images.Dispose();
			File.WriteAllBytes(WebFile("upimage/" + image.filename), gif);

			Browser b = AdminTests.Admin("admin", "admin");
			string list = AdminTests.PageOf("/manage/loumanage/loulist.aspx", "loupan", sid);
			b.Get(list);
			// Submitting with no box ticked must be refused with a prompt and change nothing.
			b.Submit("Button1", "推荐/取消推荐");
			Assert.Contains("请选择要设置的楼盘", b.Html);
			// AdminTests.Box finds the checkbox name for this sid in the list HTML.
			b.Submit(AdminTests.Box(b.Html, sid), "on", "Button1", "推荐/取消推荐");
			Assert.Contains("设置成功", b.Html);
			b.Get(list);
			// Both buttons toggle. After one press each, both flags are 1; pressing recommend
			// again sets iscommend back to 0.
			b.Submit(AdminTests.Box(b.Html, sid), "on", "Button2", "设为/取消标志广告");
			DataRow row = Db.Row("select iscommend, islogoad from loupan where sid=" + sid);
			Assert.Equal(1, row["iscommend"]);
			Assert.Equal(1, row["islogoad"]);
			Build(b, "bnloupan");
			string section = Built("houseshow/index.htm");
			// The rebuilt section shows the logo from logopic under the recommended heading, with
			// a link to the project's detail page.
			Assert.Contains("<h3>推荐楼盘</h3><img src=/upimage/" + name + ".jpg", section);
			Assert.Contains("href=housedetail.aspx?sid=" + sid + "><font color=#6633FF>" + name, section);
			b.Get(list);
			b.Submit(AdminTests.Box(b.Html, sid), "on", "Button1", "推荐/取消推荐");
			Assert.Equal(0, Db.Row("select iscommend from loupan where sid=" + sid)["iscommend"]);

			b.Get("/manage/loumanage/loumod.aspx?sid=" + sid);
			// The edit form shows the logo flag ticked. Posting without cblogo clears it, because
			// an unticked checkbox sends nothing, while cbcommend on sets the recommend flag.
			Assert.Contains("name=\"cblogo\" checked=\"checked\"", b.Html);
			b.Submit("cbcommend", "on", "Button1", "保 存");
			Assert.Contains("设置成功", b.Html);
			row = Db.Row("select iscommend, islogoad from loupan where sid=" + sid);
			Assert.Equal(1, row["iscommend"]);
			Assert.Equal(0, row["islogoad"]);

			// Deleting the project must remove its row, its picture rows and the picture file
			// written above.
			Assert.Contains("删除成功", b.Get("/manage/loumanage/loudel.aspx?sid=" + sid));
			Assert.Null(Db.Row("select sid from loupan where sid=" + sid));
			Assert.Null(Db.Row("select sid from loupanimage where loupanid=" + sid));
			Assert.False(File.Exists(WebFile("upimage/" + image.filename)));
		}

		[Fact]
		public void AdminAddsEditsAndDeletesADistrict()
		{
			string name = Unique.Name("区");
			Browser b = AdminTests.Admin("admin", "admin");
			b.Get("/manage/loumanage/zoneadd.aspx");
			// A district is saved from its name alone, and the same add page edits it when given a
			// sid.
			b.Submit("txName", name, "Button1", "保 存");
			Assert.Contains("信息维护成功", b.Html);
			string sid = Db.Row("select sid from zone where zonename='" + name + "'")["sid"].ToString();
			Assert.Contains("zoneadd.aspx?sid=" + sid, b.Get(AdminTests.PageOf("/manage/loumanage/zonelist.aspx", "zone", sid)));
			b.Get("/manage/loumanage/zoneadd.aspx?sid=" + sid);
			Assert.Contains("value=\"" + name + "\"", b.Html);
			b.Submit("txName", name + "改", "Button1", "保 存");
			Assert.Equal(name + "改", Db.Row("select zonename from zone where sid=" + sid)["zonename"]);
			Assert.Contains("删除成功", b.Get("/manage/loumanage/zonedel.aspx?sid=" + sid));
			Assert.Null(Db.Row("select sid from zone where sid=" + sid));
		}

		/// <summary>A listing of the kind, as the back offices make them.</summary>
		private static object AddListing(string kind, string name)
		{
			DateTime now = DateTime.Now;
			switch (kind)
			{
				case "sell":
					HousesellDT sell = new HousesellDT();
					sell.housename = name;
					sell.regdate = now;
					new HousesellBN(null).Add(sell);
					return Db.Row("select sid from housesell where housename='" + name + "'")["sid"];
				case "buy":
					HousebuyDT buy = new HousebuyDT();
					buy.housename = name;
					buy.regdate = now;
					new HousebuyBN(null).Add(buy);
					return Db.Row("select sid from housebuy where housename='" + name + "'")["sid"];
				case "lend":
					HouselendDT lend = new HouselendDT();
					lend.housename = name;
					lend.regdate = now;
					new HouselendBN(null).Add(lend);
					return Db.Row("select sid from houselend where housename='" + name + "'")["sid"];
				case "hire":
					HousehireDT hire = new HousehireDT();
					hire.housename = name;
					hire.regdate = now;
					new HousehireBN(null).Add(hire);
					return Db.Row("select sid from househire where housename='" + name + "'")["sid"];
				default:
					HousehezuDT hezu = new HousehezuDT();
					hezu.xing = name;
					hezu.regdate = now;
					new HousehezuBN(null).Add(hezu);
					return Db.Row("select sid from househezu where xing='" + name + "'")["sid"];
			}
		}

		[Fact]
		public void AdminDeletesListingsOneAtATimeAndSeveralAtOnce()
		{
			Browser b = AdminTests.Admin("admin", "admin");
			foreach (string kind in new string[] {"sell", "buy", "lend", "hire", "hezu"})
			{
				string table = "house" + kind;
				// Three listings per kind: two for the bulk delete and one for the single delete
				// link.
				object one = AddListing(kind, Unique.Name(kind)), two = AddListing(kind, Unique.Name(kind)), three = AddListing(kind, Unique.Name(kind));
				b.Get("/manage/_2manage/" + kind + "list.aspx");
				// The list must already link to the third listing's delete page.
				Assert.Contains(kind + "del.aspx?sid=" + three, b.Html);
				// Ticking two boxes and pressing delete must report a count of 2 and remove
				// exactly those rows.
				b.Submit(AdminTests.Box(b.Html, one), "on", AdminTests.Box(b.Html, two), "on", "Button1", "删除");
				Assert.Contains("共删除了2条信息", b.Html);
				// The in clause covers both sids, so a null row means neither survived.
				Assert.Null(Db.Row("select sid from " + table + " where sid in (" + one + "," + two + ")"));
				Assert.Contains("删除成功", b.Get("/manage/_2manage/" + kind + "del.aspx?sid=" + three));
				Assert.Null(Db.Row("select sid from " + table + " where sid=" + three));
			}
		}

		[Fact]
		public void AdminViewsACaseDeletesItsPicturesAndTheCase()
		{
			string name = Unique.Name("样板间");
			// The company number comes from the clock so each run uses a fresh value. For example,
			// ticks ending in 12345678 give 12345678 + 100000 = 12445678; the result always lies
			// between 100000 and 100099999, which fits in an int.
			int company = (int)(DateTime.Now.Ticks % 100000000) + 100000;
			CompanyfdcDT profile = new CompanyfdcDT();
			profile.name = name + "装饰";
			profile.type = 3;
			// param2 and companysid are given the same number, as text and as an int.
			profile.param2 = company.ToString();
			new CompanyfdcBN(null).Add(profile);
			JiazhuangDT lay = new JiazhuangDT();
			lay.name = name;
			lay.type = "2";
			lay.companysid = company;
			lay.regdate = DateTime.Now;
			lay.content = "简约风格";
			int sid = new JiazhuangBN(null).AddId(lay);
			string[] pictures = {name + "1.jpg", name + "2.jpg"};
			// Each picture gets both a row and a file so the deletes below can be checked on disk
			// as well.
			foreach (string picture in pictures)
			{
				JiazhuangpicDT pic = new JiazhuangpicDT();
				pic.name = picture;
				pic.jiazhsid = sid;
				new JiazhuangpicBN(null).Add(pic);
				File.WriteAllBytes(WebFile("upimage/" + picture), gif);
			}

			Browser b = AdminTests.Admin("admin", "admin");
			// The list is asked for page number 9999 through the encoded paramstr, and the new
			// case must appear in that response.
			Assert.Contains("laydetail.aspx?sid=" + sid, b.Get("/manage/zhuangmanage/laylist.aspx?paramstr=pageno%3D9999"));
			b.Get("/manage/zhuangmanage/laydetail.aspx?sid=" + sid);
			Assert.Contains(name, b.Html);
			Assert.Contains("简约风格", b.Html);
			// The picture button must redirect to the picture manager for this case.
			b.Submit("bnPic", "管理图片");
			Assert.EndsWith("/manage/zhuangmanage/picmanage.aspx?sid=" + sid, b.Url);
			Assert.Contains("<img src=\"/upimage/" + pictures[0] + "\"", b.Html);
			object first = Db.Row("select sid from jiazhuangpic where name='" + pictures[0] + "'")["sid"];
			Assert.Contains("picdel.aspx?sid=" + first, b.Html);

			// Deleting one picture answers with a script that returns to the picture manager, and
			// it removes that picture's file and row.
			Assert.Contains("window.location='picmanage.aspx?sid=" + sid + "'", b.Get("/manage/zhuangmanage/picdel.aspx?sid=" + first));
			Assert.False(File.Exists(WebFile("upimage/" + pictures[0])));
			Assert.Null(Db.Row("select sid from jiazhuangpic where sid=" + first));

			// Deleting the case must also remove the remaining picture's file and row and then the
			// case itself.
			Assert.Contains("删除成功", b.Get("/manage/zhuangmanage/laydel.aspx?sid=" + sid));
			Assert.False(File.Exists(WebFile("upimage/" + pictures[1])));
			Assert.Null(Db.Row("select sid from jiazhuangpic where jiazhsid=" + sid));
			Assert.Null(Db.Row("select sid from jiazhuang where sid=" + sid));
		}
	}
}
