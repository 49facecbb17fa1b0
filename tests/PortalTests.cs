/*
 * Puts rows straight into the database through the business classes, then reads the public pages
 * with a Browser that has not logged in. It matches exact HTML fragments, and reads back through
 * Db.Row what the page posts stored. Company makes an opened member company (state 1) together
 * with a profile that points to it through param2. Project builds on Company(1, …), because the
 * district list counts only projects of opened companies. The news and link tests first go through
 * AdminTests.Admin and AdminContentTests, and every name comes from Unique.Name so that tests
 * sharing the database do not collide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// What a visitor does on the public portal without logging in: news, new-build projects,
	/// the company directory, decoration, property firms and legal help.
	/// </summary>
	[Collection("site")]
	public class PortalTests
	{
		/// <summary>An opened company of the type, with the profile its public pages show.</summary>
		public static int Company(int type, string name)
		{
			MembercompanyDT member = new MembercompanyDT();
			member.username = name;
			member.password = "pw";
			member.name = name;
			member.regdate = DateTime.Now;
			member.type = type;
			member.state = 1;
			MembercompanyBN bn = new MembercompanyBN(null);
			// AddId returns the new member's sid. That sid links the profile and is also the
			// method's result.
			int sid = bn.AddId(member);
			bn.Dispose();
			CompanyfdcDT profile = new CompanyfdcDT();
			profile.name = name + "公司";
			profile.address = "香港路8号";
			profile.tel = "5550188";
			profile.content = "服务周到";
			profile.type = type;
			// The profile is tied to its member only by the member's sid, written as text into
			// param2.
			profile.param2 = sid.ToString();
			CompanyfdcBN fdc = new CompanyfdcBN(null);
			fdc.Add(profile);
			fdc.Dispose();
			return sid;
		}

		/// <summary>A project of an opened developer in district 2, with a floor plan and an album picture if asked.</summary>
		private static int Project(string name, bool pictures)
		{
			LoupanDT project = new LoupanDT();
			project.name = name;
			project.zoneid = 2;
			project.district = "城西区";
			project.address = "山东路1号";
			project.junjia = 8000;
			// Every project gets a new opened developer of type 1, so it passes the opened-company
			// filter of the district list.
			project.companyid = Company(1, Unique.Name("dev"));
			LoupanBN bn = new LoupanBN(null);
			int sid = bn.AddId(project);
			bn.Dispose();
			LoupanimageBN images = new LoupanimageBN(null);
			// The loop runs only when pictures is true, and then adds typeid 2 and 3. Name "X"
			// gives rows for "X2.jpg" and "X3.jpg", which the detail page must show under
			// /upimage/. No files are written, only rows.
			for (int type = 2; pictures && type <= 3; type++)
			{
				LoupanimageDT image = new LoupanimageDT();
				image.loupanid = sid;
				image.filename = name + type + ".jpg";
				image.typeid = type;
				images.Add(image);
			}
			images.Dispose();
			return sid;
		}

		/// <summary>A visitor's question that the firm has answered, which the legal pages list.</summary>
		private static void Answered(string title)
		{
			LawreferDT question = new LawreferDT();
			question.title = title;
			question.content = "房子漏水怎么办";
			question.reply = "找物业";
			question.username = "网友";
			question.askdate = question.replydate = DateTime.Now;
			question.param1 = "1";
			LawreferBN refer = new LawreferBN(null);
			refer.Add(question);
			refer.Dispose();
		}

		[Fact]
		public void NewsListsShowTheirTypesOpenTheArticlesAndTheSearchNarrowsThem()
		{
			string title = Unique.Name("新闻");
			Browser admin = AdminTests.Admin("admin", "admin");
			// types and lists are parallel: the article of types[i] must appear on lists[i], and
			// no other type's article may appear there. For example, type "8" belongs on
			// /adviser/newslist.aspx.
			string[] types = {"1", "8", "15", "14", "20"};
			foreach (string type in types)
				AdminContentTests.Publish(admin, type, title + "-" + type);
			string[] lists = {"/news/newslist.aspx?sid=1", "/adviser/newslist.aspx", "/lawshow/newslist.aspx", "/zhuangshow/newslist.aspx", "/houseshow/housenews.aspx"};
			Browser b = new Browser();
			for (int i = 0; i < lists.Length; i++)
			{
				b.Get(lists[i]);
				// The pattern takes the relative link after "../" and the date shown as month-day
				// without zero padding: an article of 4 March ends in "(3-4)".
				Match article = Regex.Match(b.Html, "·<a href=\\.\\./(news[^ ]+) target=_blank>" + title + "-" + types[i] + "</a>\\(" + DateTime.Now.Month + "-" + DateTime.Now.Day + "\\)");
				Assert.True(article.Success, lists[i]);
				foreach (string other in types)
					if (other != types[i])
						Assert.DoesNotContain(title + "-" + other + "<", b.Html);
				// the article is gb2312; its title's digits read the same in any encoding
				Assert.Contains(title.Substring(2) + "-" + types[i] + "</h1>", b.Get("/" + article.Groups[1].Value.Replace('\\', '/')));
			}
			// The sid=1 news list carries the "本地新闻" caption.
			Assert.Contains("本地新闻", b.Get("/news/newslist.aspx?sid=1"));

			// The search keeps articles from txfrom onward, with txto empty. From yesterday the
			// article of type 1 is found; from tomorrow it is not.
			b.Post("/news/newslist.aspx?sid=1", "txtitle", title, "txfrom", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), "txto", "");
			Assert.Contains(title + "-1<", b.Html);
			b.Post("/news/newslist.aspx?sid=1", "txtitle", title, "txfrom", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), "txto", "");
			Assert.DoesNotContain(title + "-1<", b.Html);
		}

		[Fact]
		public void VisitorBrowsesADistrictsProjectsAndOpensOneWithItsPictures()
		{
			string name = Unique.Name("楼盘");
			int sid = Project(name, true);
			Browser b = new Browser();
			// The project is listed in its own district (zoneid 2) under the heading "城西区楼盘", and
			// not in district 1.
			Assert.Contains("housedetail.aspx?sid=" + sid + "\" target=\"_blank\">" + name + "<", b.Get("/houseshow/houselist.aspx?sid=2"));
			Assert.Contains("城西区楼盘", b.Html);
			Assert.DoesNotContain(name, b.Get("/houseshow/houselist.aspx?sid=1"));

			b.Get("/houseshow/housedetail.aspx?sid=" + sid);
			// Each view of the detail page counts once: 1 on the first request and 2 on the
			// second.
			Assert.Contains("<td id=\"clicknum\">1</td>", b.Html);
			Assert.Contains("/upimage/" + name + "2.jpg", b.Html);
			Assert.Contains("/upimage/" + name + "3.jpg", b.Html);
			Assert.Contains("<td id=\"clicknum\">2</td>", b.Get("/houseshow/housedetail.aspx?sid=" + sid));
			// The image's sid exists only in the database, so it is read there in order to check
			// the link to showimage.aspx.
			string image = Db.Row("select sid from loupanimage where loupanid=" + sid + " and typeid=2")["sid"].ToString();
			Assert.Contains("showimage.aspx?sid=" + image, b.Html);
			Assert.Contains("src=\"/upimage/" + name + "2.jpg\"", b.Get("/houseshow/showimage.aspx?sid=" + image));
		}

		[Fact]
		public void DistrictListPagesThroughItsButtons()
		{
			string name = Unique.Name("分页");
			LoupanBN bn = new LoupanBN(null);
			int developer = Company(1, Unique.Name("dev"));
			// Thirteen projects in zone 3 are more than one page of twelve, so the list has to
			// page.
			for (int i = 0; i < 13; i++)
			{
				LoupanDT project = new LoupanDT();
				project.name = name + "-" + i;
				project.zoneid = 3;
				project.companyid = developer;
				bn.Add(project);
			}
			bn.Dispose();
			Browser b = new Browser();
			b.Get("/houseshow/houselist.aspx?sid=3");
			// Other tests may add zone-3 projects too, so the expected total is counted with the
			// same opened-company rule the list uses.
			int total = Convert.ToInt32(Db.Row("select count(*) n from loupan where zoneid=3 and companyid in (select sid from membercompany where state=1)")["n"]);
			Assert.Contains("共" + total + "条记录  当前第1页", b.Html);
			b.Submit("__EVENTTARGET", "lbtn_last");
			// With twelve rows a page, (total + 11) / 12 is the last page number: a total of 13
			// gives 2, and 25 gives 3.
			Assert.Contains("当前第" + ((total + 11) / 12) + "页", b.Html);
			b.Submit("__EVENTTARGET", "lbtn_first");
			Assert.Contains("当前第1页", b.Html);
		}

		[Fact]
		public void AProjectIsRatedOncePerAddress()
		{
			int sid = Project(Unique.Name("评分"), true);
			Browser b = new Browser();
			b.Get("/houseshow/housescore.aspx?sid=" + sid);
			// The six scores add to 18, so the average is 3.0. param1 holds the number of votes,
			// here 1.
			b.Submit("rprice", "5", "rhousetype", "4", "rwuye", "3", "rquality", "3", "rtraffic", "2", "rinvironment", "1", "Button1", "提交评分");
			Assert.Contains("谢谢您的参与", b.Html);
			DataRow score = Db.Row("select * from louscore where lousid=" + sid);
			Assert.Equal(1, Convert.ToInt32(score["param1"]));
			Assert.Equal(3.0, Convert.ToDouble(score["avescore"]), 2);

			b.Get("/houseshow/housescore.aspx?sid=" + sid);
			// A second vote from the same client is refused. The count stays at 1 and the detail
			// page still shows 3.00.
			b.Submit("Button1", "提交评分");
			Assert.Contains("您已经投过票了", b.Html);
			Assert.Equal(1, Convert.ToInt32(Db.Row("select param1 from louscore where lousid=" + sid)["param1"]));
			Assert.Contains("3.00", b.Get("/houseshow/housedetail.aspx?sid=" + sid));
		}

		[Fact]
		public void ACommentShowsOnTheProjectAndInItsCommentList()
		{
			int sid = Project(Unique.Name("留言"), false);
			Browser b = new Browser();
			b.Get("/houseshow/housedetail.aspx?sid=" + sid);
			// A post with empty fields and without the bnLiuyan button stores no comment.
			b.Submit("txNichen", "", "txContent", "");
			Assert.Null(Db.Row("select * from louliuyan where lousid=" + sid));
			b.Submit("txNichen", "", "txContent", "离地铁很近", "bnLiuyan", "发表留言");
			Assert.Contains("谢谢您的留言", b.Html);
			// A comment with an empty nickname is shown under "网友".
			Assert.Contains("<b>网友</b>", b.Html);
			Assert.Contains("离地铁很近", b.Html);
			Assert.Contains("离地铁很近", b.Get("/houseshow/liuyanlist.aspx?sid=" + sid));
		}

		[Fact]
		public void TheDirectoryListsOpenedCompaniesAndOpensEachOnItsOwnPage()
		{
			string agent = Unique.Name("中介"), decorator = Unique.Name("装饰"), property = Unique.Name("物业");
			// A company of each type 2, 3 and 5. Each directory page links its own type in its own
			// way, and the link text is the profile's name, the member's name followed by "公司".
			int agentSid = Company(2, agent), decoratorSid = Company(3, decorator), propertySid = Company(5, property);
			Browser b = new Browser();
			Assert.Contains("·<a href=/twohouseshow/indexz.aspx?sid=" + agentSid + " target=_blank>" + agent + "公司</a>", b.Get("/company/company.aspx?sid=2"));
			Assert.DoesNotContain(decorator, b.Html);
			Assert.Contains("·<a href=/zhuangshow/index.aspx?sid=" + decoratorSid + " target=_blank>" + decorator + "公司</a>", b.Get("/company/company.aspx?sid=3"));
			Assert.Contains("·<a href=info.aspx?sid=" + propertySid + " target=_blank>" + property + "公司</a>", b.Get("/company/company.aspx?sid=5"));

			// A property firm's info page links back to the type-5 directory, and its wuyeshow
			// page shows the profile's address and telephone.
			b.Get("/company/info.aspx?sid=" + propertySid);
			Assert.Contains(property + "公司", b.Html);
			Assert.Contains("<a href=company.aspx?sid=5>物业公司</a>", b.Html);
			Assert.Contains("香港路8号", b.Get("/wuyeshow/index.aspx?sid=" + propertySid));
			Assert.Contains("5550188", b.Html);
		}

		[Fact]
		public void DecorationGalleriesAndAFirmsCardShowItsCases()
		{
			string firm = Unique.Name("家装");
			int company = Company(3, firm);
			JiazhuangDT job = new JiazhuangDT();
			job.name = firm + "案例";
			// A case of type "2" belongs to gallery sid=2, headed "客厅装修展示", and must stay out of
			// gallery sid=1.
			job.type = "2";
			job.companysid = company;
			job.regdate = DateTime.Now;
			JiazhuangBN bn = new JiazhuangBN(null);
			int jobSid = bn.AddId(job);
			bn.Dispose();
			JiazhuangpicDT pic = new JiazhuangpicDT();
			pic.name = firm + ".jpg";
			pic.jiazhsid = jobSid;
			JiazhuangpicBN pics = new JiazhuangpicBN(null);
			pics.Add(pic);
			pics.Dispose();
			string picSid = Db.Row("select sid from jiazhuangpic where jiazhsid=" + jobSid)["sid"].ToString();

			Browser b = new Browser();
			Assert.Contains("客厅装修展示", b.Get("/zhuangshow/zhanshi.aspx?sid=2"));
			Assert.Contains("showimage.aspx?sid=" + picSid, b.Html);
			Assert.DoesNotContain(firm + ".jpg", b.Get("/zhuangshow/zhanshi.aspx?sid=1"));
			b.Get("/zhuangshow/index.aspx?sid=" + company);
			Assert.Contains(firm + "公司", b.Html);
			Assert.Contains(firm + "案例", b.Html);
			Assert.Contains("<a href=/company/company.aspx?sid=3>装饰公司</a>", b.Html);
			Assert.Contains("src=\"/upimage/" + firm + ".jpg\"", b.Get("/zhuangshow/showimage.aspx?sid=" + picSid));
		}

		[Fact]
		public void LegalPagesShowTheFirmItsLawyersAndAnsweredQuestions()
		{
			string lawyer = Unique.Name("律师");
			LawyerDT man = new LawyerDT();
			man.username = lawyer;
			man.password = "pw";
			man.name = lawyer;
			man.content = "擅长房产纠纷";
			LawyerBN bn = new LawyerBN(null);
			bn.Add(man);
			bn.Dispose();
			string title = Unique.Name("问题");
			Answered(title);
			// The law firm is row 1 as it is stored. The test reads its name instead of fixing
			// one.
			LawcompanyDT firm = new LawcompanyBN(null).Get(1);

			Browser b = new Browser();
			Assert.Contains(firm.name, b.Get("/lawshow/info.aspx"));
			Assert.Contains(firm.name + " 服务项目", b.Get("/lawshow/infoservice.aspx"));
			// The lawyer's sid is read back by username, since LawyerBN.Add returns none.
			string sid = Db.Row("select sid from lawyer where username='" + lawyer + "'")["sid"].ToString();
			Assert.Contains("lawyerdetail.aspx?sid=" + sid + "\">" + lawyer + "<", b.Html);
			Assert.Contains("擅长房产纠纷", b.Get("/lawshow/lawyerdetail.aspx?sid=" + sid));

			string qsid = Db.Row("select sid from lawrefer where title='" + title + "'")["sid"].ToString();
			Assert.Contains("detail.aspx?sid=" + qsid + "\">" + title + "<", b.Get("/lawshow/index2.aspx"));
			b.Get("/lawshow/detail.aspx?sid=" + qsid);
			Assert.Contains("房子漏水怎么办", b.Html);
			Assert.Contains("找物业", b.Html);
		}

		[Fact]
		public void AQuestionIsStoredFromTheConsultingPageAndFromTheStaticForm()
		{
			string title = Unique.Name("咨询");
			Browser b = new Browser();
			b.Get("/lawshow/index2.aspx");
			// With empty content and contact, nothing is stored.
			b.Submit("txtitle", title, "txcontent", "", "txman", "", "txlink", "", "Button1", "提交咨询");
			Assert.Null(Db.Row("select * from lawrefer where title='" + title + "'"));
			// When txman is empty, the asker is stored as "网友", and a new question gets param1
			// "0".
			b.Submit("txtitle", title, "txcontent", "合同怎么签", "txman", "", "txlink", "5550199", "Button1", "提交咨询");
			Assert.Contains("谢谢!", b.Html);
			DataRow row = Db.Row("select * from lawrefer where title='" + title + "'");
			Assert.Equal("网友", row["username"]);
			Assert.Equal("0", row["param1"].ToString());

			Browser admin = AdminTests.Admin("admin", "admin");
			AdminContentTests.Build(admin, "bnLaw");
			// a browser posts the built gb2312 page's form in its accept-charset, else in gb2312
			Match charset = Regex.Match(Regex.Match(b.Get("/lawshow/index.htm"), "<form[^>]*action=refer.aspx>").Value, "accept-charset=([\\w-]+)");
			b.Charset = Encoding.GetEncoding(charset.Success ? charset.Groups[1].Value : "gb2312");
			// Post clears Html first, so none of index2.aspx's hidden fields go with this form.
			b.Post("/lawshow/refer.aspx", "txtitle", title + "静态", "txcontent", "押金不退", "txman", "张三", "txlink", "5550100");
			// The built page's form answers with a script redirect back to index.htm, and the name
			// typed in txman is kept.
			Assert.Contains("window.location='index.htm'", b.Html);
			row = Db.Row("select * from lawrefer where title='" + title + "静态'");
			Assert.Equal("张三", row["username"]);
			Assert.Equal("0", row["param1"].ToString());
			// The title is stored raw (the query finds "<续>") and is shown HTML-encoded on the
			// detail page.
			b.Post("/lawshow/refer.aspx", "txtitle", title + "<续>", "txcontent", "押金不退", "txman", "张三", "txlink", "5550100");
			Assert.Contains(title + "&lt;续&gt;", new Browser().Get("/lawshow/detail.aspx?sid=" + Db.Row("select sid from lawrefer where title='" + title + "<续>'")["sid"]));
		}

		[Fact]
		public void TheBuiltHomeAndSectionPagesLinkToWorkingPagesAndShowPicturesThatExist()
		{
			// The built legal page then has at least one answered question to link.
			Answered(Unique.Name("答"));
			Browser admin = AdminTests.Admin("admin", "admin");
			AdminContentTests.BuildAll(admin);
			Browser b = new Browser();
			// The built pages are read as gb2312.
			b.Charset = Encoding.GetEncoding("gb2312");
			List<string> seen = new List<string>();
			foreach (string page in new string[] {"/index.htm", "/news/index.htm", "/houseshow/index.htm", "/adviser/index.htm", "/adviser/gongjj.htm",
				"/company/index.htm", "/zhuangshow/index.htm", "/lawshow/index.htm"})
			{
				Uri from = new Uri(new Uri(SiteFixture.Url), page);
				// Takes each href, src or background value, quoted or not, from the page.
				foreach (Match link in Regex.Matches(b.Get(page), "(?:href|src|background)=[\"']?([^\"' >]+)", RegexOptions.IgnoreCase))
				{
					string target = link.Groups[1].Value;
					// Absolute http links, script links, mail links and in-page anchors are not
					// fetched.
					if (target.StartsWith("http") || target.StartsWith("javascript") || target.StartsWith("mailto") || target.StartsWith("#"))
						continue;
					// A target is resolved against the page it came from, with backslashes turned
					// into slashes, and compared by path and query.
					target = new Uri(from, target.Replace('\\', '/')).PathAndQuery;
					// members' uploads: some tests add their rows without the file
					if (seen.Contains(target) || target.StartsWith("/upimage/"))
						continue;
					seen.Add(target);
					try
					{
						// Each target is fetched once in a new Browser. A WebException from a
						// failing response fails the test and names the page and the link.
						new Browser().Get(target);
					}
					catch (System.Net.WebException e)
					{
						Assert.True(false, page + " links to " + target + ": " + e.Message);
					}
				}
			}
			// Checks that the scan really met these links and pictures, so that an empty scan
			// cannot pass.
			Assert.Contains("/member/regperson.aspx", seen);
			Assert.Contains("/bbsnet/index.aspx", seen);
			foreach (string picture in new string[] {"/images/housebg1.jpg", "/images/house1.gif", "/images/more1.gif", "/images/question.gif"})
				Assert.Contains(picture, seen);
		}
	}
}
