/*
 * Checks the public sale, rent, want-to-buy, want-to-rent and flat-share pages over HTTP against
 * listings inserted beforehand through the business classes. Sell and Lend fill a DT record, add
 * it through a BN object made with null and disposed at once, and read back the sid by the unique
 * house name. Search posts the search fields with each filter at its "any" value, plus the given
 * overrides. Agent listings use an id from PortalTests.Company, and their detail pages must link
 * to the agent's indexz.aspx. Personal listings use memsid 0.
 */
using System;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The public second-hand pages (/twohouseshow, /lendshow) over HTTP, with listings made through the business classes.
	/// </summary>
	[Collection("site")]
	public class ListingShowTests
	{
		/// <summary>
		/// Every sale listing gets the same type and phone, while price, area, source, agent and
		/// date vary; the date lets a test age a listing. The name must be unique for the sid
		/// lookup to find this row.
		/// </summary>
		private static string Sell(string name, string zone, double price, double area, string memtype, int memsid, DateTime regdate)
		{
			HousesellDT house = new HousesellDT();
			house.housename = name;
			house.housezone = zone;
			house.type = "两室一厅";
			house.sellprice = price;
			house.area = area;
			house.memtype = memtype;
			house.memsid = memsid;
			house.regdate = regdate;
			house.ctel = "5550101";
			HousesellBN bn = new HousesellBN(null);
			bn.Add(house);
			bn.Dispose();
			return Db.Row("select sid from housesell where housename='" + name + "'")["sid"].ToString();
		}

		/// <summary>
		/// Area is fixed at 50 and the date at now. The area&gt;150 query on the agent's rent list
		/// relies on that area.
		/// </summary>
		private static string Lend(string name, string zone, double price, string memtype, int memsid)
		{
			HouselendDT house = new HouselendDT();
			house.housename = name;
			house.housezone = zone;
			house.type = "一室一厅";
			house.sellprice = price;
			house.area = 50;
			house.memtype = memtype;
			house.memsid = memsid;
			house.regdate = DateTime.Now;
			HouselendBN bn = new HouselendBN(null);
			bn.Add(house);
			bn.Dispose();
			return Db.Row("select sid from houselend where housename='" + name + "'")["sid"].ToString();
		}

		/// <summary>The for-sale search form's fields, all set to "any", then the given ones.</summary>
		private static string Search(string path, params string[] fields)
		{
			// Zero, empty or 全部 means no filter for that field. The given pairs are appended after
			// these, so a field named in both is sent twice, with the default first.
			string[] any = {"zone", "0", "hutype", "0", "copyright", "0", "head", "0", "zhuangxiu", "0", "afrom", "", "ato", "", "pfrom", "", "pto", "",
				"source", "全部", "day", "全部", "housename", ""};
			string[] all = new string[any.Length + fields.Length];
			any.CopyTo(all, 0);
			fields.CopyTo(all, any.Length);
			// A fresh Browser posts straight to the list page with no earlier GET.
			return new Browser().Post(path, all);
		}

		[Fact]
		public void TheForSaleSearchFindsAListingWhoseDetailLeadsToTheAgentsSite()
		{
			string name = Unique.Name("出售");
			string company = Unique.Name("安居");
			int agent = PortalTests.Company(2, company);
			// The two listings share price and area and differ in zone and source, so the zone
			// filter is what separates them.
			string near = Sell(name + "东", "城东区", 45, 75, "中介", agent, DateTime.Now);
			string far = Sell(name + "西", "城西区", 45, 75, "个人", 0, DateTime.Now);

			string html = Search("/twohouseshow/houselist.aspx", "zone", "城东区", "housename", name);
			Assert.Contains("selldetail.aspx?sid=" + near + "\">" + name + "东", html);
			Assert.DoesNotContain("selldetail.aspx?sid=" + far + "\"", html);

			Browser b = new Browser();
			b.Get("/twohouseshow/selldetail.aspx?sid=" + near);
			Assert.Contains(name + "东", b.Html);
			Assert.Contains("45.00 万元", b.Html);
			Assert.Contains("<a href=\"/twohouseshow/indexz.aspx?sid=" + agent + "\">" + company + "公司</a>", b.Html);
			// The personal listing with memsid 0 must not link to an agent page.
			Assert.DoesNotContain("indexz.aspx?sid=0", b.Get("/twohouseshow/selldetail.aspx?sid=" + far));
		}

		[Fact]
		public void SearchFiltersExcludeWhatDoesNotMatchAndIgnoreWhatIsNoNumber()
		{
			string name = Unique.Name("旧房");
			// A listing 30 days old at price 60 and area 80 sits exactly on the bounds tried. Day
			// 30, pfrom 60 and ato 80 include it, while day 7, pfrom 61, afrom 81 or source 中介
			// each exclude it.
			string old = Sell(name, "城南区", 60, 80, "个人", 0, DateTime.Now.AddDays(-30));
			string link = "selldetail.aspx?sid=" + old + "\"";
			Assert.Contains(link, Search("/twohouseshow/houselist.aspx", "housename", name, "day", "30", "pfrom", "60", "ato", "80", "source", "个人"));
			Assert.DoesNotContain(link, Search("/twohouseshow/houselist.aspx", "housename", name, "day", "7"));
			Assert.DoesNotContain(link, Search("/twohouseshow/houselist.aspx", "housename", name, "pfrom", "61"));
			Assert.DoesNotContain(link, Search("/twohouseshow/houselist.aspx", "housename", name, "afrom", "81"));
			Assert.DoesNotContain(link, Search("/twohouseshow/houselist.aspx", "housename", name, "source", "中介"));
			// Values that are not numbers, such as this pto or day 七, must be dropped as filters,
			// so the listing still appears.
			Assert.Contains(link, Search("/twohouseshow/houselist.aspx", "housename", name, "pto", "1 or 1=1", "day", "七"));

			// A name holding a quote must still render the list header with no rows, on both the
			// sale list and the rent list.
			string nothing = Search("/twohouseshow/houselist.aspx", "housename", name + "'无");
			Assert.Contains("房源名称", nothing);
			Assert.DoesNotContain("selldetail.aspx?sid=", nothing);
			Assert.DoesNotContain("lenddetail.aspx?sid=", Search("/lendshow/houselistl.aspx", "housename", name + "'无"));
		}

		[Fact]
		public void TheForRentSearchFindsAListingWhoseDetailLeadsToTheAgentsSite()
		{
			string name = Unique.Name("出租");
			string company = Unique.Name("安家");
			int agent = PortalTests.Company(2, company);
			// Both listings have the same zone and agent, so with pto 1000 the one at 900 is in
			// and the one at 3000 is out.
			string cheap = Lend(name + "甲", "城南区", 900, "中介", agent);
			string dear = Lend(name + "乙", "城南区", 3000, "中介", agent);

			string html = Search("/lendshow/houselistl.aspx", "zone", "城南区", "pto", "1000", "housename", name);
			Assert.Contains("lenddetail.aspx?sid=" + cheap + "\">" + name + "甲", html);
			Assert.DoesNotContain("lenddetail.aspx?sid=" + dear + "\"", html);

			html = new Browser().Get("/lendshow/lenddetail.aspx?sid=" + cheap);
			// The rent is shown as a whole number per month, while the sale detail shows 45.00
			// with two decimals.
			Assert.Contains("900 元/月", html);
			Assert.Contains("<a href=\"/twohouseshow/indexz.aspx?sid=" + agent + "\">" + company + "公司</a>", html);
		}

		[Fact]
		public void TheWantToBuyListLeadsToTheDetail()
		{
			string name = Unique.Name("求购");
			HousebuyDT buy = new HousebuyDT();
			buy.housename = name;
			// The two prices form the 40--60 range that the detail page shows.
			buy.sellprice = 40;
			buy.sellprice2 = 60;
			buy.memtype = "个人";
			buy.regdate = DateTime.Now;
			HousebuyBN bn = new HousebuyBN(null);
			bn.Add(buy);
			bn.Dispose();
			string sid = Db.Row("select sid from housebuy where housename='" + name + "'")["sid"].ToString();

			Browser b = new Browser();
			Assert.Contains("buydetail.aspx?sid=" + sid + "\">" + name, b.Get("/twohouseshow/housebuylist.aspx"));
			Assert.Contains("40--60 万元", b.Get("/twohouseshow/buydetail.aspx?sid=" + sid));
			Assert.Contains(name, b.Html);
		}

		[Fact]
		public void TheWantToRentListLeadsToTheDetail()
		{
			string name = Unique.Name("求租");
			HousehireDT hire = new HousehireDT();
			hire.housename = name;
			hire.sellprice = 800;
			hire.sellprice2 = 1200;
			hire.memtype = "个人";
			hire.regdate = DateTime.Now;
			HousehireBN bn = new HousehireBN(null);
			bn.Add(hire);
			bn.Dispose();
			string sid = Db.Row("select sid from househire where housename='" + name + "'")["sid"].ToString();

			Browser b = new Browser();
			Assert.Contains("hiredetail.aspx?sid=" + sid + "\">" + name, b.Get("/lendshow/houselisth.aspx"));
			Assert.Contains("800--1200 元/月", b.Get("/lendshow/hiredetail.aspx?sid=" + sid));
			Assert.Contains(name, b.Html);
		}

		[Fact]
		public void TheFlatShareListLeadsToTheDetail()
		{
			string address = Unique.Name("南京路");
			HousehezuDT hezu = new HousehezuDT();
			hezu.xing = "李女士";
			hezu.age = 25;
			hezu.type = "无房";
			hezu.address = address;
			// The CRLF in the content must come out as <br> on the detail page.
			hezu.content = "找室友\r\n不吸烟";
			hezu.memtype = "个人";
			hezu.regdate = DateTime.Now;
			HousehezuBN bn = new HousehezuBN(null);
			bn.Add(hezu);
			bn.Dispose();
			string sid = Db.Row("select sid from househezu where address='" + address + "'")["sid"].ToString();

			Browser b = new Browser();
			Assert.Contains("hezudetail.aspx?sid=" + sid + "\">" + address, b.Get("/lendshow/houselistz.aspx"));
			Assert.Contains("李女士", b.Get("/lendshow/hezudetail.aspx?sid=" + sid));
			Assert.Contains("找室友<br>不吸烟", b.Html);
		}

		[Fact]
		public void AnAgentsSiteListsTheAgentsAndSearchesItsOwnListings()
		{
			string company = Unique.Name("置业");
			int agent = PortalTests.Company(2, company);
			string small = Sell(Unique.Name("小户"), "城东区", 45, 75, "中介", agent, DateTime.Now);
			string large = Sell(Unique.Name("大宅"), "城西区", 150, 180, "中介", agent, DateTime.Now);
			string lend = Lend(Unique.Name("租"), "城南区", 900, "中介", agent);

			Browser b = new Browser();
			b.Get("/twohouseshow/indexz.aspx?sid=" + agent);
			Assert.Contains("香港路8号", b.Html);
			Assert.Contains("indexz.aspx?sid=" + agent + "\">" + company + "公司</a>", b.Html);
			Assert.Contains("selldetail.aspx?sid=" + small + "\"", b.Html);
			Assert.Contains("lenddetail.aspx?sid=" + lend + "\"", b.Html);

			// The price list's value is a condition. Searching from indexz lands on sellz.aspx for
			// this agent, where 150 passes sellprice>120 and 45 does not.
			b.Submit("dlprice", "sellprice>120", "bnQuery", "搜 索");
			Assert.EndsWith("/twohouseshow/sellz.aspx?sid=" + agent, b.Url);
			Assert.Contains("selldetail.aspx?sid=" + large + "\"", b.Html);
			Assert.DoesNotContain("selldetail.aspx?sid=" + small + "\"", b.Html);
			// The zone search is submitted on the sellz page itself and keeps only the 城东区
			// listing.
			b.Submit("dlzone", "城东区", "bnQuery", "搜 索");
			Assert.Contains("selldetail.aspx?sid=" + small + "\"", b.Html);
			Assert.DoesNotContain("selldetail.aspx?sid=" + large + "\"", b.Html);
			// another agent's page lists that agent's houses, not this search's
			int second = PortalTests.Company(2, Unique.Name("置业"));
			string theirs = Sell(Unique.Name("他家"), "城东区", 60, 80, "中介", second, DateTime.Now);
			Assert.Contains("selldetail.aspx?sid=" + theirs + "\"", b.Get("/twohouseshow/sellz.aspx?sid=" + second));

			b.Get("/twohouseshow/indexz.aspx?sid=" + agent);
			// The rent query on indexz leads to lendz.aspx, and 900 lies inside (500, 1000]. The
			// area>150 search then removes the rent listing, whose area is 50.
			b.Submit("dlprice2", "sellprice>500 and sellprice<=1000", "bnQuery2", "搜 索");
			Assert.EndsWith("/twohouseshow/lendz.aspx?sid=" + agent, b.Url);
			Assert.Contains("lenddetail.aspx?sid=" + lend + "\"", b.Html);
			b.Submit("dlarea", "area>150", "bnQuery", "搜 索");
			Assert.DoesNotContain("lenddetail.aspx?sid=" + lend + "\"", b.Html);
		}
	}
}
