/*
 * Drives the member pages over HTTP with the scriptless Browser, then checks what they stored
 * through MemberpersonBN, MembercompanyBN and the forum's bbsuser table. RegisterPerson and
 * RegisterCompany each take a new Browser through the terms postback and then the form post, and
 * return it still holding the session cookies and the last response. Login does the same for a
 * login user control, whose inner fields are named after the control's ID. Every test takes its
 * usernames from Unique.Name, because the tests share one database and a repeated username is
 * refused.
 */
using System;
using System.Data;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// Membership jobs (/member) over HTTP, as a browser without scripts runs them.
	/// </summary>
	[Collection("site")]
	public class MemberTests
	{
		/// <summary>Registers a person through regperson.aspx: terms, then the form.</summary>
		public static Browser RegisterPerson(string name, string password)
		{
			Browser b = new Browser();
			// Posting __EVENTTARGET=Button1 accepts the terms. The next Submit posts the
			// registration form from that response, so the hidden fields it carries go back with
			// the typed values.
			b.Get("/member/regperson.aspx");
			b.Submit("__EVENTTARGET", "Button1");
			b.Submit("txname", name, "txpwd", password, "txpwd2", password, "txtel", "5550101", "txemail", name + "@mail.example",
				"txquestion", "宠物", "txanswer", "小黑", "bnSubmit", "注 册");
			return b;
		}

		public static Browser RegisterCompany(string name, string type)
		{
			Browser b = new Browser();
			b.Get("/member/regcompany.aspx");
			b.Submit("__EVENTTARGET", "Button1");
			b.Submit("rltype", type, "txname", name, "txpwd", "pw", "txpwd2", "pw", "txtel", "5550102", "txemail", name + "@mail.example",
				"txquestion", "城市", "txanswer", "青岛", "bnSubmit", "注 册");
			return b;
		}

		private static Browser Login(string page, string control, string name, string password)
		{
			Browser b = new Browser();
			b.Get(page);
			// The control's fields are posted as its ID, a '$' and the inner name: with control
			// "Loginp1" the fields are Loginp1$txname, Loginp1$txpwd and Loginp1$bnSubmit.
			b.Submit(control + "$txname", name, control + "$txpwd", password, control + "$bnSubmit", "登 录");
			return b;
		}

		/// <summary>
		/// Takes the first row that the username query returns and reloads it by sid as a full
		/// MembercompanyDT, which Edit can later write back. When no row matches, Rows[0] throws.
		/// </summary>
		private static MembercompanyDT Company(string name)
		{
			MembercompanyBN bn = new MembercompanyBN(null);
			bn.Queryusername(name);
			DataTable dt = bn.GetList();
			MembercompanyDT company = bn.Get(Convert.ToInt32(dt.Rows[0]["sid"]));
			bn.Dispose();
			return company;
		}

		[Fact]
		public void PersonRegistersAndLandsLoggedIn()
		{
			string name = Unique.Name("p");
			Browser b = RegisterPerson(name, "secret");
			// Registration answers with a script redirect rather than an HTTP one, so the test
			// checks the script text and then opens the target itself with the same cookies.
			Assert.Contains("window.location='../twohouse/index.aspx'", b.Html);
			Assert.Contains(name, b.Get("/twohouse/index.aspx"));
			Assert.Contains("小黑", b.Html);

			MemberpersonBN bn = new MemberpersonBN(null);
			bn.Queryusername(name);
			DataRow row = bn.GetList().Rows[0];
			Assert.Equal("secret", row["password"]);
			Assert.Equal(1, row["state"]);
			Assert.Equal(1, new BbsDB.BbsDB().ExecuteCount("select count(*) from bbsuser where UserCount='" + name + "'"));

			// A second registration under the same name is refused whatever the password.
			Assert.Contains("该帐号已经存在", RegisterPerson(name, "other").Html);
		}

		[Fact]
		public void CompanyRegistersAndLandsOnTheBackOfficeOfItsType()
		{
			// Each row holds the company type, the page that registration sends to, and a text
			// that page must contain.
			string[,] landings = {
				{"1", "/house/index.htm", "top.htm"},
				{"2", "/twohousez/index.aspx", "selllist.aspx"},
				{"3", "/zhuang/index.htm", "top.aspx"},
				{"5", "/wuye/index.htm", "top.aspx"}};
			for (int i = 0; i < landings.GetLength(0); i++)
			{
				string name = Unique.Name("c");
				Browser b = RegisterCompany(name, landings[i, 0]);
				Assert.Contains("window.location='" + landings[i, 1] + "'", b.Html);
				Assert.Contains(landings[i, 2], b.Get(landings[i, 1]));
				// For an .htm landing, the name is checked on info.aspx beside it, and also on
				// top.aspx where that is the expected text. An .aspx landing must show the name
				// itself.
				if (landings[i, 1].EndsWith(".htm"))
				{
					Assert.Contains(name, b.Get(landings[i, 1].Replace("index.htm", "info.aspx")));
					if (landings[i, 2] == "top.aspx")
						Assert.Contains(name, b.Get(landings[i, 1].Replace("index.htm", "top.aspx")));
				}
				else
					Assert.Contains(name, b.Html);
				MembercompanyDT company = Company(name);
				Assert.Equal(Convert.ToInt32(landings[i, 0]), company.type);
				Assert.Equal(0, company.state);
			}
		}

		[Fact]
		public void PersonLogsInThroughTheFormAndThroughThePostedHandler()
		{
			string name = Unique.Name("l");
			RegisterPerson(name, "secret");
			// Send records ResponseUri after redirects are followed, so b.Url is the page the
			// login ended on.
			Browser b = Login("/member/loginp.aspx", "Loginp1", name, "secret");
			Assert.EndsWith("/twohouse/index.aspx", b.Url);
			Assert.Contains(name, b.Html);

			// A new Browser starts without the first login's cookies, so the posted handler has to
			// log in on its own.
			b = new Browser();
			b.Post("/member/loginp2.aspx", "uname", name, "pwd", "secret");
			Assert.EndsWith("/twohouse/index.aspx", b.Url);
			Assert.Contains(name, b.Html);

			MemberpersonBN bn = new MemberpersonBN(null);
			bn.Queryusername(name);
			// Two logins leave loginnum at 2.
			Assert.Equal(2, bn.GetList().Rows[0]["loginnum"]);
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			string name = Unique.Name("w");
			RegisterPerson(name, "secret");
			Browser b = Login("/member/loginp.aspx", "Loginp1", name, "wrong");
			// A refused login stays on the form, and the session stays anonymous, as the "您还没有登录"
			// text on the member home shows.
			Assert.EndsWith("/member/loginp.aspx", b.Url);
			Assert.Contains("密码错误", b.Html);
			Assert.Contains("您还没有登录", b.Get("/twohouse/index.aspx"));
		}

		[Fact]
		public void CompanyLogsInOnceItsAccountIsOpened()
		{
			string name = Unique.Name("o");
			RegisterCompany(name, "2");
			Assert.Contains("尚未开通", Login("/member/login.aspx", "Loginc1", name, "pw").Html);

			MembercompanyDT company = Company(name);
			// Sets state 1 directly through the business class, with no page involved.
			company.state = 1;
			MembercompanyBN bn = new MembercompanyBN(null);
			bn.Edit(company);
			bn.Dispose();

			Browser b = Login("/member/login.aspx", "Loginc1", name, "pw");
			Assert.EndsWith("/twohousez/index.aspx", b.Url);
			Assert.Contains(name, b.Html);

			b = new Browser();
			b.Post("/member/loginc2.aspx", "uname", name, "pwd", "pw");
			Assert.EndsWith("/twohousez/index.aspx", b.Url);
			Assert.Equal(2, Company(name).loginnum);
		}

		[Fact]
		public void MembersRecoverTheirPasswords()
		{
			string person = Unique.Name("f");
			RegisterPerson(person, "secret");
			Browser b = new Browser();
			b.Get("/member/forgetp.aspx");
			// A right question and answer show the stored password inside <b id="pwd">. The same
			// form with the answer "小白" fails.
			b.Submit("txname", person, "txquestion", "宠物", "txanswer", "小黑", "bnSubmit", "取回密码");
			Assert.Contains("<b id=\"pwd\">secret</b>", b.Html);
			b.Submit("txname", person, "txquestion", "宠物", "txanswer", "小白", "bnSubmit", "取回密码");
			Assert.Contains("密码取回失败", b.Html);

			string company = Unique.Name("g");
			RegisterCompany(company, "3");
			// The same Browser is reused. Get replaces Html, so the next Submit posts
			// forgetc.aspx's own hidden fields.
			b.Get("/member/forgetc.aspx");
			b.Submit("txname", company, "txquestion", "城市", "txanswer", "青岛", "bnSubmit", "取回密码");
			Assert.Contains("<b id=\"pwd\">pw</b>", b.Html);
		}
	}
}
