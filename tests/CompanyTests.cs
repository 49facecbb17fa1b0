/*
 * Drives the four company back offices over HTTP with a session browser and checks both the pages
 * served and the rows stored. Each test registers a fresh company through Company, which also
 * returns its sid so later queries can reach that company's rows. The offices table gives each
 * office's folder, company type and dashboard page, and most tests loop over all four rows.
 * Ownership is checked by logging in a second company of the same type and confirming its edits,
 * uploads and deletes leave the first company's data as it was. Uploaded files are fetched back
 * from /upimage with Served, and Gone takes a 404 as proof that a file was removed.
 */
using System;
using System.Data;
using System.Net;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The companies' back offices (/twohousez, /house, /zhuang, /wuye) over HTTP, as a browser without
	/// scripts runs them.
	/// </summary>
	[Collection("site")]
	public class CompanyTests
	{
		/// <summary>A one-pixel GIF.</summary>
		private static readonly byte[] gif = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7");

		/// <summary>The back offices: folder, company type, dashboard page.</summary>
		private static readonly string[,] offices = {
			{"twohousez", "2", "index.aspx"},
			{"house", "1", "info.aspx"},
			{"zhuang", "3", "info.aspx"},
			{"wuye", "5", "info.aspx"}};

		/// <summary>A company of the type registered through regcompany.aspx, which logs it in, and its sid.</summary>
		private static Browser Company(string name, string type, out int sid)
		{
			Browser b = MemberTests.RegisterCompany(name, type);
			// The sid is looked up by user name, so the name has to be unique; every caller passes
			// Unique.Name for this reason.
			sid = Convert.ToInt32(Db.Row("select sid from membercompany where username='" + name + "'")["sid"]);
			return b;
		}

		private static byte[] Served(string file)
		{
			// A new WebClient carries none of the test's session cookies, so a file counts as
			// served only if /upimage hands it to an anonymous request; an HTTP error status
			// surfaces as a WebException.
			return new WebClient().DownloadData(SiteFixture.Url + "/upimage/" + file);
		}

		private static bool Gone(string file)
		{
			// If the download succeeds, the file still exists and the result is false. Only a 404
			// counts as removed, and any other error status also gives false.
			try
			{
				Served(file);
				return false;
			}
			catch (WebException e)
			{
				return ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.NotFound;
			}
		}

		[Fact]
		public void DashboardsShowTheCompanysSystemMessages()
		{
			for (int i = 0; i < offices.GetLength(0); i++)
			{
				string name = Unique.Name("m");
				int company;
				Browser b = Company(name, offices[i, 1], out company);
				// The string returned here is used below as the message's sid in infoopen.aspx
				// links.
				string sid = PersonTests.Message(name);

				string dashboard = "/" + offices[i, 0] + "/" + offices[i, 2];
				b.Get(dashboard);
				Assert.Contains(name, b.Html);
				// On the house dashboard the test checks only the greeting. The other three
				// dashboards must link the message to infoopen.aspx by its sid, with the
				// addressee's name in the link text.
				if (offices[i, 0] == "house")
					Assert.Contains("<b>您好</b>", b.Html);
				else
				{
					Assert.Contains("infoopen.aspx?sid=" + sid + "\">致" + name, b.Html);
					Assert.Contains("<b>您好</b>", b.Get("/" + offices[i, 0] + "/infoopen.aspx?sid=" + sid));
					// A second company of the same type, and then an anonymous browser, must not
					// get the greeting on this company's message page.
					Assert.DoesNotContain("<b>您好</b>", Company(Unique.Name("m"), offices[i, 1], out company).Get("/" + offices[i, 0] + "/infoopen.aspx?sid=" + sid));
					Assert.DoesNotContain("<b>您好</b>", new Browser().Get("/" + offices[i, 0] + "/infoopen.aspx?sid=" + sid));
				}
				// Without a session, the dashboard must not show the line addressed to the
				// company.
				Assert.DoesNotContain("致" + name, new Browser().Get(dashboard));
			}
		}

		[Fact]
		public void CompaniesEnterTheirProfileAndSeeItAgain()
		{
			for (int i = 0; i < offices.GetLength(0); i++)
			{
				int company;
				Browser b = Company(Unique.Name("p"), offices[i, 1], out company);
				string page = "/" + offices[i, 0] + "/companyinfo.aspx";
				b.Get(page);
				// Fields are posted as name/value pairs, and the pair for the submit button's name
				// and caption comes last.
				b.Submit("txname", "海天" + i + "公司", "txzizhi", "一级", "txaddress", "香港路8号", "txcontent", "多年经验", "bnSubmit", "提 交");
				Assert.Contains("公司信息维护成功", b.Html);
				// The profile row is found through param2, which holds the company's sid as text.
				DataRow row = Db.Row("select * from companyfdc where param2='" + company + "'");
				Assert.Equal("海天" + i + "公司", row["name"]);
				Assert.Equal("多年经验", row["content"]);
				// For twohousez, the zizhi column is not checked.
				if (offices[i, 0] != "twohousez")
					Assert.Equal("一级", row["zizhi"]);
				Assert.Contains("value=\"海天" + i + "公司\"", b.Get(page));

				// The second post sends only the name. Reading it back by the sid of the row found
				// earlier shows that this row was updated in place.
				b.Submit("txname", "新海天", "bnSubmit", "提 交");
				Assert.Equal("新海天", Db.Row("select name from companyfdc where sid=" + row["sid"])["name"]);
			}
		}

		[Fact]
		public void CompaniesChangeTheirAccountAndTheirPasswordOnlyWithTheRightOldOne()
		{
			for (int i = 0; i < offices.GetLength(0); i++)
			{
				int company;
				Browser b = Company(Unique.Name("a"), offices[i, 1], out company);
				b.Get("/" + offices[i, 0] + "/changeinfo.aspx");
				// The account form opens prefilled, with 青岛 among its values.
				Assert.Contains("value=\"青岛\"", b.Html);
				b.Submit("txtel", "5550199", "txanswer", "烟台", "bnSubmit", "修 改");
				Assert.Contains("会员信息修改成功", b.Html);
				DataRow row = Db.Row("select * from membercompany where sid=" + company);
				Assert.Equal("5550199", row["phone"]);
				Assert.Equal("烟台", row["answer"]);

				b.Get("/" + offices[i, 0] + "/changepwd.aspx");
				b.Submit("pwd1", "wrong", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
				Assert.Contains("当前密码输入有误", b.Html);
				// A wrong old password must leave the stored password at pw, the value
				// registration used.
				Assert.Equal("pw", Db.Row("select password from membercompany where sid=" + company)["password"]);
				b.Submit("pwd1", "pw", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
				Assert.Contains("密码修改成功", b.Html);
				Assert.Equal("new", Db.Row("select password from membercompany where sid=" + company)["password"]);
			}
		}

		[Fact]
		public void ServicePagesShowAndLogoutEndsTheSession()
		{
			for (int i = 0; i < offices.GetLength(0); i++)
			{
				// house is skipped here; the other three offices each have a service page and a
				// logout link.
				if (offices[i, 0] == "house")
					continue;
				int company;
				Browser b = Company(Unique.Name("o"), offices[i, 1], out company);
				string folder = "/" + offices[i, 0] + "/";
				Assert.Contains("增值服务", b.Get(folder + "service.aspx"));
				// twohousez shows its logout link on index.aspx, while the framed offices show it
				// on top.aspx.
				Assert.Contains("logout.aspx", b.Get(folder + (offices[i, 0] == "twohousez" ? "index.aspx" : "top.aspx")));
				Assert.Contains("您已经安全退出", b.Get(folder + "logout.aspx"));
				// After logout, the dashboard, service and password pages must all redirect to
				// nologin.aspx in the same folder.
				foreach (string page in new string[] {offices[i, 2], "service.aspx", "changepwd.aspx"})
				{
					b.Get(folder + page);
					Assert.EndsWith(folder + "nologin.aspx", b.Url);
				}
			}
		}

		/// <summary>
		/// An agent adds a listing from the menu's add page, finds it in the list, changes it, deletes it.
		/// </summary>
		private static void AgentListingRound(string kind, string table, string[] fields)
		{
			int company;
			// Type 2 registers a company that uses the twohousez office.
			Browser b = Company(Unique.Name("z"), "2", out company);
			Assert.Contains(kind + "add.aspx", b.Get("/twohousez/index.aspx"));
			b.Get("/twohousez/" + kind + "add.aspx");
			b.Submit(fields);
			Assert.Contains("添加成功", b.Html);
			// The listing is found by its owner's sid together with memtype '中介', so the new
			// company's first listing is the one checked.
			DataRow row = Db.Row("select * from " + table + " where memsid=" + company + " and memtype='中介'");
			Assert.Equal("中介楼", row["housename"]);
			string sid = row["sid"].ToString();

			Assert.Contains(kind + "mod.aspx?sid=" + sid, b.Get("/twohousez/" + kind + "list.aspx"));
			b.Get("/twohousez/" + kind + "mod.aspx?sid=" + sid);
			Assert.Contains("value=\"中介楼\"", b.Html);
			// changed repeats every field and then appends txname and txprice again. The asserts
			// on 改过的 and 66 show that the appended values are the ones that take effect, and that
			// the price lands in sellprice for both tables.
			string[] changed = new string[fields.Length + 4];
			fields.CopyTo(changed, 0);
			new string[] {"txname", "改过的", "txprice", "66"}.CopyTo(changed, fields.Length);
			b.Submit(changed);
			Assert.Contains("修改成功", b.Html);
			row = Db.Row("select * from " + table + " where sid=" + sid);
			Assert.Equal("改过的", row["housename"]);
			Assert.Equal(66.0, Convert.ToDouble(row["sellprice"]));

			int other;
			Browser rival = Company(Unique.Name("z"), "2", out other);
			rival.Get("/twohousez/" + kind + "mod.aspx?sid=" + sid);
			// fields.Length + 1 is the value slot of the appended txname. For the rent form,
			// fields has 26 entries, so changed has 30, "txname" sits at 26 and its value at 27.
			changed[fields.Length + 1] = "别人改的";
			rival.Submit(changed);
			rival.Get("/twohousez/" + kind + "del.aspx?sid=" + sid);
			// The rival's edit and delete must leave the row exactly as the owner last saved it.
			Assert.Equal("改过的", Db.Row("select * from " + table + " where sid=" + sid)["housename"]);
			b.Get("/twohousez/" + kind + "del.aspx?sid=" + sid);
			Assert.Contains("删除成功", b.Html);
			// The owner's delete removes the row itself.
			Assert.Null(Db.Row("select * from " + table + " where sid=" + sid));
		}

		/// <summary>
		/// Shared name/value pairs for both listing forms; the for-sale form also needs dlchan.
		/// </summary>
		private static readonly string[] house = {"txname", "中介楼", "dlzone", "城东区", "dltype", "两室一厅", "dlhead", "南北", "dlfitment", "精装修",
			"txaddress", "东海路1号", "txprice", "55", "txarea", "88", "txstair", "3", "txtotal", "6", "txman", "王", "txtel", "5550101", "bnSubmit", "提 交"};

		[Fact]
		public void AgentPublishesChangesAndDeletesAForSaleListing()
		{
			// Two extra slots at the front make room for the dlchan pair, and house is copied in
			// after them.
			string[] fields = new string[house.Length + 2];
			house.CopyTo(fields, 2);
			fields[0] = "dlchan";
			fields[1] = "商品房";
			AgentListingRound("sell", "housesell", fields);
		}

		[Fact]
		public void AgentPublishesChangesAndDeletesAForRentListing()
		{
			AgentListingRound("lend", "houselend", house);
		}

		[Fact]
		public void DeveloperPublishesAProjectAndUploadsItsPictures()
		{
			int company;
			Browser b = Company(Unique.Name("d"), "1", out company);
			// The form posts the zone's sid, but the project stores the zone's name in district,
			// as the assert below expects.
			string zone = Db.Row("select sid from zone where zonename='城南区'")["sid"].ToString();
			b.Get("/house/houseadd.aspx");
			// The blank add form is expected to contain a disabled control.
			Assert.Contains("disabled", b.Html);
			b.Submit("txname", "海景花园", "seldistrict", zone, "selqixian", "50年", "selzhuangxiu", "精装修", "txjunjia", "8000", "bnSubmit", "提 交");
			Assert.Contains("楼盘信息添加成功", b.Html);
			DataRow project = Db.Row("select * from loupan where companyid=" + company);
			Assert.Equal("海景花园", project["name"]);
			Assert.Equal("城南区", project["district"]);
			Assert.Equal("50年", project["qixian"]);
			Assert.Equal("精装修", project["zhuangxiu"]);

			string[] kinds = {"Logo", "Huxing", "Xiangce", "Weizhi"};
			string[] files = new string[kinds.Length];
			// typeid runs 1 to 4 in the order of kinds, so Logo is 1, Huxing 2, Xiangce 3 and
			// Weizhi 4; each upload field and button name is built from the same entry.
			for (int typeid = 1; typeid <= kinds.Length; typeid++)
			{
				b.SubmitFile("up" + kinds[typeid - 1], "p" + typeid + ".gif", gif, "bn" + kinds[typeid - 1], "上 传");
				Assert.Contains("图片上传成功", b.Html);
				files[typeid - 1] = Db.Row("select filename from loupanimage where loupanid=" + project["sid"] + " and typeid=" + typeid)["filename"].ToString();
				Assert.Equal(gif, Served(files[typeid - 1]));
			}
			// Uploading the typeid 1 picture also sets the project's logopic to its /upimage path.
			Assert.Equal("/upimage/" + files[0], Db.Row("select logopic from loupan where sid=" + project["sid"])["logopic"]);
			b.Get("/house/imgmanage.aspx?sid=" + project["sid"]);
			foreach (string file in files)
				Assert.Contains("/upimage/" + file, b.Html);
		}

		/// <summary>A new-build project of the company, made as houseadd.aspx saves it, and its sid.</summary>
		private static int Project(int company)
		{
			// The project is saved directly through LoupanBN rather than through the add page.
			LoupanDT project = new LoupanDT();
			project.name = "山景苑";
			project.zoneid = Convert.ToInt32(Db.Row("select sid from zone where zonename='城东区'")["sid"]);
			project.district = "城东区";
			project.qixian = "70年";
			project.zhuangxiu = "毛坯";
			project.companyid = company;
			LoupanBN bn = new LoupanBN(null);
			int sid = bn.AddId(project);
			bn.Dispose();
			return sid;
		}

		/// <summary>A decoration case of the company, made as layadd.aspx saves it, and its sid.</summary>
		private static int Case(int company)
		{
			// The case is saved directly through JiazhuangBN with type "2" rather than through the
			// add page.
			JiazhuangDT lay = new JiazhuangDT();
			lay.name = "简约客厅";
			lay.type = "2";
			lay.content = "白色调";
			lay.companysid = company;
			lay.regdate = DateTime.Now;
			JiazhuangBN bn = new JiazhuangBN(null);
			int sid = bn.AddId(lay);
			bn.Dispose();
			return sid;
		}

		[Fact]
		public void DeveloperChangesAProjectAndRemovesItsPicturesAndTheProject()
		{
			int company;
			Browser b = Company(Unique.Name("e"), "1", out company);
			int sid = Project(company);
			Assert.Contains("housemod.aspx?sid=" + sid, b.Get("/house/houselist.aspx"));
			b.Get("/house/housemod.aspx?sid=" + sid);
			Assert.Contains("value=\"山景苑\"", b.Html);
			b.Submit("txname", "山景苑二期", "selqixian", "40年", "bnSubmit", "提 交");
			Assert.Contains("楼盘信息修改成功", b.Html);
			DataRow row = Db.Row("select * from loupan where sid=" + sid);
			Assert.Equal("山景苑二期", row["name"]);
			Assert.Equal("40年", row["qixian"]);

			// The Xiangce upload becomes typeid 3 and is the one later deleted. The Huxing upload
			// (typeid 2) is kept, to show that deleting one picture spares the others until the
			// project goes.
			b.SubmitFile("upXiangce", "a.gif", gif, "bnXiangce", "上 传");
			b.SubmitFile("upHuxing", "b.jpg", gif, "bnHuxing", "上 传");
			DataRow picture = Db.Row("select * from loupanimage where loupanid=" + sid + " and typeid=3");
			string other = Db.Row("select filename from loupanimage where loupanid=" + sid + " and typeid=2")["filename"].ToString();
			Assert.Contains("imgdel.aspx?sid=" + picture["sid"], b.Get("/house/imgmanage.aspx?sid=" + sid));
			int rival;
			// A second developer tries to add a logo, rename the project, and delete the picture
			// and the project. None of these may change anything.
			Browser developer = Company(Unique.Name("e"), "1", out rival);
			developer.Get("/house/housemod.aspx?sid=" + sid);
			developer.SubmitFile("upLogo", "r.gif", gif, "bnLogo", "上 传");
			Assert.Null(Db.Row("select sid from loupanimage where loupanid=" + sid + " and typeid=1"));
			developer.Get("/house/housemod.aspx?sid=" + sid);
			developer.Submit("txname", "别人改的", "bnSubmit", "提 交");
			Assert.Equal("山景苑二期", Db.Row("select name from loupan where sid=" + sid)["name"]);
			developer.Get("/house/imgdel.aspx?sid=" + picture["sid"]);
			developer.Get("/house/housedel.aspx?sid=" + sid);
			Assert.NotNull(Db.Row("select sid from loupanimage where sid=" + picture["sid"]));
			Assert.NotNull(Db.Row("select sid from loupan where sid=" + sid));
			b.Get("/house/imgdel.aspx?sid=" + picture["sid"]);
			Assert.Contains("删除成功", b.Html);
			Assert.Null(Db.Row("select sid from loupanimage where sid=" + picture["sid"]));
			// Deleting a picture removes its file as well as its row, while the other picture's
			// file is still served.
			Assert.True(Gone(picture["filename"].ToString()));
			Assert.Equal(gif, Served(other));

			b.Get("/house/housedel.aspx?sid=" + sid);
			Assert.Contains("删除成功", b.Html);
			Assert.Null(Db.Row("select sid from loupan where sid=" + sid));
			// Deleting the project removes its remaining picture rows and their files too.
			Assert.Null(Db.Row("select sid from loupanimage where loupanid=" + sid));
			Assert.True(Gone(other));
		}

		[Fact]
		public void DecorationFirmPublishesACaseAndUploadsItsPictures()
		{
			int company;
			Browser b = Company(Unique.Name("f"), "3", out company);
			b.Get("/zhuang/layadd.aspx");
			// The decoration pages use their own field names (txName, dlType, Button1) instead of
			// the ones the other offices use.
			b.Submit("txName", "欧式厨房", "dlType", "3", "txContent", "整体橱柜", "Button1", "提 交");
			Assert.Contains("信息发布成功", b.Html);
			DataRow lay = Db.Row("select * from jiazhuang where companysid=" + company);
			Assert.Equal("欧式厨房", lay["name"]);
			Assert.Equal("3", lay["type"].ToString());

			// After saving, the picture button moves the browser to picmanage.aspx for the new
			// case's sid.
			b.Submit("bnPic", "上传图片");
			Assert.EndsWith("/zhuang/picmanage.aspx?sid=" + lay["sid"], b.Url);
			b.SubmitFile("upload", "c.jpg", gif, "bnUp", "上 传");
			DataRow picture = Db.Row("select * from jiazhuangpic where jiazhsid=" + lay["sid"]);
			Assert.Contains("/upimage/" + picture["name"], b.Html);
			Assert.Equal(gif, Served(picture["name"].ToString()));
			int other;
			// Another decoration firm's delete request must leave the file in place.
			Company(Unique.Name("f"), "3", out other).Get("/zhuang/picdel.aspx?sid=" + picture["sid"]);
			Assert.Equal(gif, Served(picture["name"].ToString()));
			b.Get("/zhuang/picdel.aspx?sid=" + picture["sid"]);
			Assert.Contains("删除成功", b.Html);
			Assert.Null(Db.Row("select sid from jiazhuangpic where sid=" + picture["sid"]));
			Assert.True(Gone(picture["name"].ToString()));
		}

		[Fact]
		public void DecorationFirmChangesAndDeletesACaseWithItsPictures()
		{
			int company;
			Browser b = Company(Unique.Name("g"), "3", out company);
			int sid = Case(company);
			b.Get("/zhuang/laylist.aspx");
			Assert.Contains("<td>客厅</td>", b.Html);
			Assert.Contains("laymod.aspx?sid=" + sid, b.Html);
			b.Get("/zhuang/laymod.aspx?sid=" + sid);
			Assert.Contains("value=\"简约客厅\"", b.Html);
			b.Submit("txName", "现代书房", "dlType", "5", "Button1", "提 交");
			Assert.Contains("信息修改成功", b.Html);
			DataRow row = Db.Row("select * from jiazhuang where sid=" + sid);
			Assert.Equal("现代书房", row["name"]);
			Assert.Equal("5", row["type"].ToString());

			b.Get("/zhuang/picmanage.aspx?sid=" + sid);
			b.SubmitFile("upload", "d.gif", gif, "bnUp", "上 传");
			string file = Db.Row("select name from jiazhuangpic where jiazhsid=" + sid)["name"].ToString();
			int other;
			Browser rival = Company(Unique.Name("g"), "3", out other);
			rival.Get("/zhuang/laymod.aspx?sid=" + sid);
			rival.Submit("txName", "别人改的", "dlType", "5", "Button1", "提 交");
			rival.Get("/zhuang/laydel.aspx?sid=" + sid);
			rival.Get("/zhuang/picmanage.aspx?sid=" + sid);
			rival.SubmitFile("upload", "e.gif", gif, "bnUp", "上 传");
			// The rival's upload must not add a picture, so the case still has only the owner's
			// one.
			Assert.Equal(1, Convert.ToInt32(Db.Row("select count(*) n from jiazhuangpic where jiazhsid=" + sid)["n"]));
			Assert.Equal("现代书房", Db.Row("select name from jiazhuang where sid=" + sid)["name"]);
			b.Get("/zhuang/laydel.aspx?sid=" + sid);
			Assert.Contains("删除成功", b.Html);
			Assert.Null(Db.Row("select sid from jiazhuang where sid=" + sid));
			// Deleting the case also removes its picture rows and the files behind them.
			Assert.Null(Db.Row("select sid from jiazhuangpic where jiazhsid=" + sid));
			Assert.True(Gone(file));
		}

		[Fact]
		public void OnlyJpgAndGifPicturesAreTaken()
		{
			int company;
			Browser b = Company(Unique.Name("j"), "1", out company);
			int project = Project(company);
			b.Get("/house/housemod.aspx?sid=" + project);
			// A .png name is refused with the type message and stores no image row; the same holds
			// for .bmp on the decoration page.
			b.SubmitFile("upHuxing", "plan.png", gif, "bnHuxing", "上 传");
			Assert.Contains("请选择jpg或gif文件", b.Html);
			Assert.Null(Db.Row("select sid from loupanimage where loupanid=" + project));

			b = Company(Unique.Name("j"), "3", out company);
			int lay = Case(company);
			b.Get("/zhuang/picmanage.aspx?sid=" + lay);
			b.SubmitFile("upload", "room.bmp", gif, "bnUp", "上 传");
			Assert.Contains("请选择jpg或gif文件", b.Html);
			Assert.Null(Db.Row("select sid from jiazhuangpic where jiazhsid=" + lay));
		}
	}
}
