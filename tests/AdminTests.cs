/*
 * Drives the /manage admin pages end to end over HTTP with xUnit. Admin signs in through the login
 * form. Each Fact then posts form fields and button values through a Browser and checks the
 * returned page text, the URL it ended on, the mail log or the stored rows. Admin users and
 * company profiles that a test needs are added directly through the business classes with a null
 * page. Putting the class in the site collection keeps xUnit from running it in parallel with
 * other classes of that collection.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The site admin (/manage): login, menu, members, system messages, mass mail, admin users, over HTTP.
	/// </summary>
	[Collection("site")]
	public class AdminTests
	{
		/// <summary>Logs in at /manage/index.aspx; the browser holds the admin session when the password is right.</summary>
		public static Browser Admin(string name, string password)
		{
			Browser b = new Browser();
			b.Get("/manage/index.aspx");
			// The image button is posted as ImageButton1.x and ImageButton1.y, the click point a
			// browser sends, which ASP.NET needs in order to raise the button's click.
			b.Submit("txname", name, "txpwd", password, "ImageButton1.x", "1", "ImageButton1.y", "1");
			return b;
		}

		/// <summary>The name of the check box that the grid shows in the row whose first cell is sid.</summary>
		public static string Box(string html, object sid)
		{
			// Matches a cell holding exactly sid followed by a cell with a check box, and captures
			// that box's name; for sid 42 the text is <td>42</td><td><input id="..."
			// type="checkbox" name="...". Posting that name with the value on ticks the row.
			Match m = Regex.Match(html, "<td>" + sid + "</td><td><input id=\"[^\"]*\" type=\"checkbox\" name=\"([^\"]*)\"");
			Assert.True(m.Success, "no row " + sid);
			return m.Groups[1].Value;
		}

		/// <summary>An admin user with the given modules, made as useradd and userpermit make it.</summary>
		private static string NewAdmin(string permits)
		{
			string name = Unique.Name("u");
			HousesysuserDT user = new HousesysuserDT();
			user.username = name;
			// The password is stored through Cipher.EncryptMD5 and permits goes into permitlist as
			// given; the tests then sign in with the plain pw.
			user.password = Solrizo.Common.Cipher.EncryptMD5("pw");
			user.permitlist = permits;
			user.regdate = DateTime.Now;
			HousesysuserBN bn = new HousesysuserBN(null);
			bn.Add(user);
			bn.Dispose();
			return name;
		}

		[Fact]
		public void AdminLogsInToTheFramesAndOut()
		{
			// A wrong password gives no admin session, so even info.aspx ends up at nopermit.aspx.
			Browser b = Admin("admin", "wrong");
			Assert.Contains("该帐户不存在或者密码错误", b.Html);
			b.Get("/manage/info.aspx");
			Assert.EndsWith("/manage/nopermit.aspx", b.Url);

			b = Admin("admin", "admin");
			// The login answer is a script that moves to main.htm, so the test opens that frame
			// page itself.
			Assert.Contains("window.location='/manage/main.htm'", b.Html);
			b.Get("/manage/main.htm");
			Assert.Contains("src=\"menuleft.aspx\"", b.Html);
			Assert.Contains("src=\"info.aspx\"", b.Html);
			Assert.Contains("当前用户：admin", b.Get("/manage/info.aspx"));
			b.Get("/manage/menuleft.aspx");
			foreach (string page in new string[] {"newsmanage/newlist.aspx", "indexmanage/pagebuild.aspx", "memmanage/list8.aspx",
				"sysmessage/sysinfo.aspx", "mailmanage/sendp.aspx", "usermanage/userlist.aspx", "changepwd.aspx"})
				Assert.Contains("href=\"/manage/" + page + "\" target=\"main\"", b.Html);

			// After logout, each listed page, whether on the menu or not, must end at
			// nopermit.aspx.
			Assert.Contains("您已经安全退出", b.Get("/manage/logout.aspx"));
			foreach (string page in new string[] {"menuleft.aspx", "admanage/adlist.aspx", "indexmanage/pagebuild.aspx", "indexmanage/pagelist.aspx",
				"loumanage/loumod.aspx", "loumanage/zonelist.aspx", "loumanage/zoneadd.aspx", "newsmanage/typelist.aspx", "newsmanage/typeadd.aspx"})
			{
				b.Get("/manage/" + page);
				Assert.EndsWith("/manage/nopermit.aspx", b.Url);
			}
		}

		[Fact]
		public void AdminChangesThePasswordOnlyWithTheRightOldOne()
		{
			string name = NewAdmin("");
			Browser b = Admin(name, "pw");
			b.Get("/manage/changepwd.aspx");
			// The second Submit posts the form again with the right old password, and a new login
			// with the new password must then reach main.htm.
			b.Submit("pwd1", "wrong", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
			Assert.Contains("当前密码输入有误", b.Html);
			b.Submit("pwd1", "pw", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
			Assert.Contains("密码修改成功", b.Html);
			Assert.Contains("main.htm", Admin(name, "new").Html);
		}

		[Fact]
		public void AdminOpensSuspendsAndDeletesCompanies()
		{
			string name = Unique.Name("c");
			// The profile is linked to the company by putting its membercompany sid in param2, and
			// the delete below must remove the profile through that link.
			MemberTests.RegisterCompany(name, "3");
			string sid = Db.Row("select sid from membercompany where username='" + name + "'")["sid"].ToString();
			CompanyfdcDT profile = new CompanyfdcDT();
			profile.name = name + "装饰";
			profile.type = 3;
			profile.param2 = sid;
			CompanyfdcBN bn = new CompanyfdcBN(null);
			bn.Add(profile);
			bn.Dispose();

			Browser b = Admin("admin", "admin");
			b.Get("/manage/memmanage/list3.aspx");
			Assert.Contains(name + "装饰", b.Html);
			// Ticking the row and pressing 开通 must set state to 1, after which the company's own
			// login reaches /zhuang/index.htm.
			b.Submit(Box(b.Html, sid), "on", "Button2", "开通");
			Assert.Contains("共审核了1条信息", b.Html);
			Assert.Equal(1, Db.Row("select state from membercompany where sid=" + sid)["state"]);
			Browser company = new Browser();
			company.Get("/member/login.aspx");
			company.Submit("Loginc1$txname", name, "Loginc1$txpwd", "pw", "Loginc1$bnSubmit", "登 录");
			Assert.EndsWith("/zhuang/index.htm", company.Url);

			b.Get("/manage/memmanage/list3.aspx");
			// Posting DropDownList1 as __EVENTTARGET raises its change event, which switches the
			// grid to filter value 1 before the row is ticked.
			b.Submit("DropDownList1", "1", "__EVENTTARGET", "DropDownList1");
			b.Submit(Box(b.Html, sid), "on", "Button3", "停用");
			Assert.Contains("共停止了1条信息", b.Html);
			Assert.Equal(0, Db.Row("select state from membercompany where sid=" + sid)["state"]);

			b.Get("/manage/memmanage/list3.aspx");
			b.Submit(Box(b.Html, sid), "on", "Button1", "删除");
			Assert.Contains("共删除了1条信息", b.Html);
			Assert.Null(Db.Row("select sid from membercompany where sid=" + sid));
			Assert.Null(Db.Row("select sid from companyfdc where param2='" + sid + "'"));
		}

		[Fact]
		public void AdminDeletesPersons()
		{
			string one = Unique.Name("p"), two = Unique.Name("p");
			MemberTests.RegisterPerson(one, "pw");
			MemberTests.RegisterPerson(two, "pw");
			object sid1 = Db.Row("select sid from memberperson where username='" + one + "'")["sid"];
			object sid2 = Db.Row("select sid from memberperson where username='" + two + "'")["sid"];
			Browser b = Admin("admin", "admin");
			b.Get("/manage/memmanage/listp.aspx");
			// Both rows are ticked in one post, so the message must count 2.
			b.Submit(Box(b.Html, sid1), "on", Box(b.Html, sid2), "on", "Button1", "删除");
			Assert.Contains("共删除了2条信息", b.Html);
			Assert.Null(Db.Row("select sid from memberperson where sid in (" + sid1 + "," + sid2 + ")"));
		}

		[Fact]
		public void AdminSendsAMessageToOneMemberAndToAll()
		{
			string name = Unique.Name("m"), other = Unique.Name("m");
			Browser person = MemberTests.RegisterPerson(name, "pw");
			Browser otherPerson = MemberTests.RegisterPerson(other, "pw");
			Browser b = Admin("admin", "admin");
			b.Get("/manage/sysmessage/memberinfo.aspx");
			// One message is addressed to name and one is for everyone; the other person must see
			// only the second.
			b.Submit("txmember", name, "txtitle", "致" + name, "FreeTextBox1", "<b>请更新资料</b>", "Button1", "发 送");
			Assert.Contains("消息发送成功", b.Html);
			b.Get("/manage/sysmessage/sysinfo.aspx");
			b.Submit("txtitle", "公告" + name, "FreeTextBox1", "<i>系统维护</i>", "Button1", "发 送");
			Assert.Contains("系统消息发送成功", b.Html);

			person.Get("/twohouse/index.aspx");
			Assert.Contains("致" + name, person.Html);
			Assert.Contains("公告" + name, person.Html);
			otherPerson.Get("/twohouse/index.aspx");
			Assert.DoesNotContain("致" + name, otherPerson.Html);
			Assert.Contains("公告" + name, otherPerson.Html);
			string sid = Db.Row("select sid from housesysmessage where member='" + name + "'")["sid"].ToString();
			// twohouse/infoopen shows the addressed message to its member with the HTML from
			// FreeTextBox1 intact.
			Assert.Contains("<b>请更新资料</b>", person.Get("/twohouse/infoopen.aspx?sid=" + sid));
		}

		/// <summary>The checkout's top folder, where site.sh is.</summary>
		public static string Top()
		{
			// Walks up from the test assembly folder until site.sh is found. TrimEnd drops the
			// trailing slash first, because GetDirectoryName of /a/b/ is /a/b and the loop would
			// not move.
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "site.sh")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			return root;
		}

		/// <summary>
		/// The page of a list in the order of sid (the others show the newest first) that shows the row
		/// sid, opened with the page number that the list keeps in paramstr.
		/// </summary>
		public static string PageOf(string list, string table, object sid)
		{
			// Counts rows with a smaller sid and turns that into a page of ten; for example, 23
			// rows before gives 23 / 10 + 1 = 3. pageno%3D is pageno= URL-encoded.
			int before = Convert.ToInt32(Db.Row("select count(*) as n from " + table + " where sid<" + sid)["n"]);
			return list + "?paramstr=pageno%3D" + (before / 10 + 1);
		}

		private static string MailLog()
		{
			// FileShare.ReadWrite lets the log be read while another process still holds it open
			// for writing.
			using (FileStream f = new FileStream(Path.Combine(Top(), "tests/bin/run/smtp.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				return new StreamReader(f).ReadToEnd();
		}

		[Fact]
		public void AdminMailsAllCompaniesAndAllPersonsOnlyWhenTicked()
		{
			string person = Unique.Name("e"), company = Unique.Name("e");
			MemberTests.RegisterPerson(person, "pw");
			MemberTests.RegisterCompany(company, "5");
			Browser b = Admin("admin", "admin");
			b.Get("/manage/mailmanage/sendp.aspx");
			// Without CheckBox1 nothing is sent: there is no success text and no mail to the new
			// person.
			b.Submit("txtitle", "通知", "txcontent", "您好", "Button1", "发 送");
			Assert.DoesNotContain("邮件发送成功", b.Html);
			Assert.DoesNotContain("To: " + person + "@mail.example", MailLog());

			// With the box ticked, sendp and then sendc send to their members, and the log must
			// then name both new members.
			b.Submit("CheckBox1", "on", "txtitle", "通知", "txcontent", "您好", "Button1", "发 送");
			Assert.Contains("邮件发送成功", b.Html);
			b.Get("/manage/mailmanage/sendc.aspx");
			b.Submit("CheckBox1", "on", "txtitle", "通知", "txcontent", "您好", "Button1", "发 送");
			Assert.Contains("邮件发送成功", b.Html);
			string log = MailLog();
			Assert.Contains("To: " + person + "@mail.example", log);
			Assert.Contains("To: " + company + "@mail.example", log);
		}

		[Fact]
		public void AdminAddsEditsPermitsAndDeletesAnAdminUser()
		{
			string name = Unique.Name("a");
			Browser b = Admin("admin", "admin");
			Assert.Contains("useradd.aspx", b.Get("/manage/usermanage/userlist.aspx"));
			b.Get("/manage/usermanage/useradd.aspx");
			b.Submit("txname", name, "Password1", "pw", "Password2", "pw", "Button1", "提 交");
			Assert.Contains("用户添加成功", b.Html);
			// The second identical post must be refused as an existing user.
			b.Submit("txname", name, "Password1", "pw", "Password2", "pw", "Button1", "提 交");
			Assert.Contains("该用户已经存在", b.Html);
			string sid = Db.Row("select sid from housesysuser where username='" + name + "'")["sid"].ToString();

			// userlist is in sid order, so PageOf opens the page that should carry the new user's
			// edit link.
			Assert.Contains("useredit.aspx?sid=" + sid, b.Get(PageOf("/manage/usermanage/userlist.aspx", "housesysuser", sid)));
			b.Get("/manage/usermanage/useredit.aspx?sid=" + sid);
			Assert.Contains("value=\"" + name + "\"", b.Html);
			// The rename and new password mean the later login uses name plus x and pw2.
			b.Submit("txname", name + "x", "Password1", "pw2", "Password2", "pw2", "Button1", "提 交");
			Assert.Contains("用户编辑成功", b.Html);
			name += "x";

			b.Get("/manage/usermanage/userpermit.aspx?sid=" + sid);
			Assert.Contains("value='001005'", b.Html);
			// Only 001005 is ticked, and permitlist must then hold exactly that string.
			b.Submit("Checkbox1", "001005", "btnSave", "保 存");
			Assert.Contains("设置权限成功", b.Html);
			Assert.Equal("001005", Db.Row("select permitlist from housesysuser where sid=" + sid)["permitlist"]);

			Browser user = Admin(name, "pw2");
			Assert.Contains("main.htm", user.Html);
			user.Get("/manage/memmanage/listp.aspx");
			// The restricted user stays on listp.aspx but is sent to nopermit.aspx for the other
			// modules' pages.
			Assert.EndsWith("/manage/memmanage/listp.aspx", user.Url);
			foreach (string page in new string[] {"usermanage/userlist.aspx", "sysmessage/sysinfo.aspx", "mailmanage/sendc.aspx"})
			{
				user.Get("/manage/" + page);
				Assert.EndsWith("/manage/nopermit.aspx", user.Url);
			}

			Assert.Contains("用户删除成功", b.Get("/manage/usermanage/userdel.aspx?sid=" + sid));
			Assert.Null(Db.Row("select sid from housesysuser where sid=" + sid));
		}
	}
}
