/*
 * Drives the person member's back office over HTTP through a Browser and checks the outcome in the
 * database with Db.Row, which yields null when no row matches. Most tests start from Person, which
 * registers and logs in a new member and hands back its sid. ListingRound runs one listing kind
 * through its add, list, modify and delete pages, with a second member's tampering attempt in
 * between. Forms are given as flat name/value pairs. Some setup writes rows through business
 * classes instead of pages, to seed system messages and reach the publishing cap quickly.
 */
using System;
using System.Data;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The person member's back office (/twohouse) over HTTP, as a browser without scripts runs it.
	/// </summary>
	[Collection("site")]
	public class PersonTests
	{
		/// <summary>A person registered and logged in, and the member's sid.</summary>
		private static Browser Person(string name, out int sid)
		{
			Browser b = MemberTests.RegisterPerson(name, "secret");
			// Reads the member's sid from memberperson by the username that was just registered.
			sid = Convert.ToInt32(Db.Row("select sid from memberperson where username='" + name + "'")["sid"]);
			return b;
		}

		/// <summary>
		/// Adds a listing from the menu's add page, finds it in the list, changes it, deletes it.
		/// </summary>
		private static DataRow ListingRound(string kind, string table, string field, string column, string[] fields)
		{
			int member;
			Browser b = Person(Unique.Name("h"), out member);
			// The menu must link to the add page before the page is opened directly.
			Assert.Contains(kind + "add.aspx", b.Get("/twohouse/index.aspx"));
			b.Get("/twohouse/" + kind + "add.aspx");
			b.Submit(fields);
			Assert.Contains("添加成功", b.Html);
			// The member was registered moments ago, so the row matching its memsid and the person
			// type is the listing just submitted.
			DataRow row = Db.Row("select * from " + table + " where memsid=" + member + " and memtype='个人'");
			// Fields are name/value pairs, so the expected value follows the field name. For the
			// sale listing, "txname" is at index 0 and the expected housename is fields[1],
			// "阳光小区".
			Assert.Equal(fields[Array.IndexOf(fields, field) + 1], row[column]);
			string sid = row["sid"].ToString();

			Assert.Contains(kind + "mod.aspx?sid=" + sid, b.Get("/twohouse/" + kind + "list.aspx"));
			b.Get("/twohouse/" + kind + "mod.aspx?sid=" + sid);
			// The edit form must come back filled with the stored value.
			Assert.Contains("value=\"" + row[column] + "\"", b.Html);
			// Copies the original pairs and appends a second pair for the same field, carrying
			// "改过的". The test then expects the column to hold that value.
			string[] changed = new string[fields.Length + 2];
			fields.CopyTo(changed, 0);
			changed[fields.Length] = field;
			changed[fields.Length + 1] = "改过的";
			b.Submit(changed);
			Assert.Contains("修改成功", b.Html);
			Assert.Equal("改过的", Db.Row("select * from " + table + " where sid=" + sid)[column]);

			// A different member opens the edit page, submits a change and requests deletion; the
			// column must still read "改过的" afterwards.
			int other;
			Browser stranger = Person(Unique.Name("h"), out other);
			stranger.Get("/twohouse/" + kind + "mod.aspx?sid=" + sid);
			changed[fields.Length + 1] = "别人改的";
			stranger.Submit(changed);
			stranger.Get("/twohouse/" + kind + "del.aspx?sid=" + sid);
			Assert.Equal("改过的", Db.Row("select * from " + table + " where sid=" + sid)[column]);
			b.Get("/twohouse/" + kind + "del.aspx?sid=" + sid);
			Assert.Contains("删除成功", b.Html);
			// After the owner deletes the listing, its sid must no longer match any row.
			Assert.Null(Db.Row("select * from " + table + " where sid=" + sid));
			// The row was read just after adding, so callers see the values as first stored.
			return row;
		}

		/// <summary>
		/// Pairs shared by every house listing form, ending with the submit button.
		/// </summary>
		private static readonly string[] house = {"dlzone", "城东区", "dltype", "两室一厅", "dlhead", "南北", "dlfitment", "精装修",
			"txaddress", "东海路1号", "txstair", "3", "txtotal", "6", "txman", "王", "txtel", "5550101", "bnSubmit", "提 交"};

		/// <summary>
		/// Puts the caller's pairs before the shared ones. With("txname", "x") gives 22 entries
		/// that begin "txname", "x".
		/// </summary>
		private static string[] With(params string[] fields)
		{
			string[] all = new string[house.Length + fields.Length];
			fields.CopyTo(all, 0);
			house.CopyTo(all, fields.Length);
			return all;
		}

		/// <summary>A system message to the member, as the site admin sends it; gives its sid.</summary>
		public static string Message(string name)
		{
			// Adds the message through the business layer rather than the admin pages, then finds
			// its sid by member name.
			HousesysmessageDT message = new HousesysmessageDT();
			message.title = "致" + name;
			message.content = "<b>您好</b>";
			message.senddate = DateTime.Now;
			message.member = name;
			HousesysmessageBN bn = new HousesysmessageBN(null);
			bn.Add(message);
			bn.Dispose();
			return Db.Row("select sid from housesysmessage where member='" + name + "'")["sid"].ToString();
		}

		[Fact]
		public void DashboardShowsTheMembersSystemMessages()
		{
			string name = Unique.Name("m");
			int member;
			Browser b = Person(name, out member);
			string sid = Message(name);

			Assert.Contains("infoopen.aspx?sid=" + sid + "\">致" + name, b.Get("/twohouse/index.aspx"));
			Assert.Contains("<b>您好</b>", b.Get("/twohouse/infoopen.aspx?sid=" + sid));
			// A browser with no login must not see the message title on the dashboard.
			Assert.DoesNotContain("致" + name, new Browser().Get("/twohouse/index.aspx"));
			// Another member opening the same sid must not get the content.
			Assert.DoesNotContain("<b>您好</b>", Person(Unique.Name("m"), out member).Get("/twohouse/infoopen.aspx?sid=" + sid));
			Assert.DoesNotContain("<b>您好</b>", new Browser().Get("/twohouse/infoopen.aspx?sid=" + sid));
		}

		[Fact]
		public void PersonPublishesChangesAndDeletesAForSaleListing()
		{
			ListingRound("sell", "housesell", "txname", "housename", With("txname", "阳光小区", "dlchan", "商品房", "txyear", "2001",
				"txprice", "55", "txperprice", "6250", "txarea", "88", "txbianhao", "S1"));
		}

		[Fact]
		public void PersonPublishesChangesAndDeletesAForRentListing()
		{
			ListingRound("lend", "houselend", "txname", "housename", With("txname", "海景公寓", "txyear", "2003", "txprice", "1200", "txarea", "60",
				"txbianhao", "L1"));
		}

		[Fact]
		public void PersonPublishesChangesAndDeletesAWantToBuyListing()
		{
			ListingRound("buy", "housebuy", "txname", "housename", With("txname", "求购两居", "dlchan", "商品房", "txyear", "2000",
				"txprice", "40", "txprice2", "60", "txarea", "70", "txarea2", "90"));
		}

		[Fact]
		public void PersonPublishesChangesAndDeletesAWantToRentListing()
		{
			ListingRound("hire", "househire", "txname", "housename", With("txname", "求租一居", "txprice", "800", "txprice2", "1200",
				"txarea", "40", "txarea2", "60"));
		}

		[Fact]
		public void PersonPublishesChangesAndDeletesAFlatShareListing()
		{
			// The flat-share form does not use the shared house fields. Its checked field is
			// txaddress, which is stored in the address column.
			DataRow row = ListingRound("hezu", "househezu", "txaddress", "address", new string[] {"txxing", "李", "dlsex", "女", "txage", "25",
				"rltype", "无房", "txaddress", "南京路2号", "txcontent", "找室友", "txtel", "5550102", "bnSubmit", "提 交"});
			// Surname and sex are stored together, so "李" and "女" become "李女士".
			Assert.Equal("李女士", row["xing"]);
			Assert.Equal("无房", row["type"]);
		}

		[Fact]
		public void PersonChangesThePasswordOnlyWithTheRightOldOne()
		{
			string name = Unique.Name("c");
			int member;
			Browser b = Person(name, out member);
			b.Get("/twohouse/changepwd.aspx");
			b.Submit("pwd1", "wrong", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
			Assert.Contains("当前密码输入有误", b.Html);
			// A wrong current password must leave the stored password as "secret".
			Assert.Equal("secret", Db.Row("select password from memberperson where sid=" + member)["password"]);

			b.Submit("pwd1", "secret", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
			Assert.Contains("密码修改成功", b.Html);
			b = new Browser();
			// A new login with the new password must land on the back office index.
			b.Post("/member/loginp2.aspx", "uname", name, "pwd", "new");
			Assert.EndsWith("/twohouse/index.aspx", b.Url);
		}

		[Fact]
		public void LogoutEndsTheSession()
		{
			int member;
			Browser b = Person(Unique.Name("o"), out member);
			Assert.Contains("logout.aspx", b.Get("/twohouse/index.aspx"));
			Assert.Contains("您已经安全退出", b.Get("/twohouse/logout.aspx"));
			// After logout, each of these pages redirects to nologin.aspx.
			foreach (string page in new string[] {"index.aspx", "selllist.aspx", "selladd.aspx", "changepwd.aspx"})
			{
				b.Get("/twohouse/" + page);
				Assert.EndsWith("/twohouse/nologin.aspx", b.Url);
			}
		}

		[Fact]
		public void APersonCannotPublishMoreThanTheCapOrDeleteAnothersListing()
		{
			int member, other;
			Browser b = Person(Unique.Name("k"), out member);
			Person(Unique.Name("k"), out other);
			// The per-person cap is read from the systeminfo row with sid 1.
			int cap = Convert.ToInt32(Db.Row("select gerennum from systeminfo where sid=1")["gerennum"]);
			b.Get("/twohouse/buyadd.aspx");
			HousebuyBN bn = new HousebuyBN(null);
			// Inserts exactly cap listings for the member, plus one for the other member, without
			// going through the add page.
			for (int i = 0; i < cap; i++)
			{
				HousebuyDT buy = new HousebuyDT();
				buy.housename = "上限" + i;
				buy.memsid = member;
				buy.memtype = "个人";
				buy.regdate = DateTime.Now;
				bn.Add(buy);
			}
			HousebuyDT others = new HousebuyDT();
			others.housename = "别人的";
			others.memsid = other;
			others.memtype = "个人";
			others.regdate = DateTime.Now;
			bn.Add(others);
			bn.Dispose();
			// the form opened below the cap adds nothing once the cap is reached
			b.Submit(With("txname", "超出上限", "dlchan", "商品房", "txyear", "2000", "txprice", "40", "txprice2", "60", "txarea", "70", "txarea2", "90"));
			Assert.Contains("个人会员最多只能发布" + cap + "条二手房求购信息", b.Html);
			Assert.Null(Db.Row("select sid from housebuy where memsid=" + member + " and housename='超出上限'"));

			// Once the cap is reached, opening the add page shows the cap message.
			Assert.Contains("个人会员最多只能发布" + cap + "条二手房求购信息", b.Get("/twohouse/buyadd.aspx"));
			// The list shows the member's own listings and not the other member's.
			Assert.Contains("上限0", b.Get("/twohouse/buylist.aspx"));
			Assert.DoesNotContain("别人的", b.Html);

			string sid = Db.Row("select sid from housebuy where memsid=" + other)["sid"].ToString();
			// Deleting another member's listing redirects to the list and leaves the row in place.
			b.Get("/twohouse/buydel.aspx?sid=" + sid);
			Assert.EndsWith("/twohouse/buylist.aspx", b.Url);
			Assert.NotNull(Db.Row("select sid from housebuy where sid=" + sid));
		}
	}
}
