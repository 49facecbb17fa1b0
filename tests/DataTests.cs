/*
 * Calls the portal's business classes and the forum's data classes directly, without HTTP, and
 * checks what they return and store. News items are created with typeid 99 so the filtered query
 * and the cleanup can pick out exactly those rows. The forum user test installs an HttpContext
 * first. The error test records which forum calls return -99 or null on bad SQL, which ones throw,
 * and that the portal's business layer throws.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using BbsBN;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The portal's and the forum's data layers against the SQL Server stand-in.
	/// </summary>
	[Collection("site")]
	public class DataTests
	{
		private static NewsDT News(string title, DateTime pubdate, int istop)
		{
			NewsDT news = new NewsDT();
			news.title = title;
			news.content = "<p>正文</p>";
			news.pubdate = pubdate;
			news.istop = istop;
			// typeid 99 marks this test's news items for the query and the deletion below.
			news.typeid = 99;
			return news;
		}

		[Fact]
		public void NewsRoundTripThroughTheBusinessLayer()
		{
			NewsBN bn = new NewsBN(null);
			Assert.True(bn.Add(News("去年", new DateTime(2004, 12, 1, 8, 0, 0), 0)));
			Assert.True(bn.Add(News("置顶", new DateTime(2005, 9, 1), 1)));
			// The apostrophe in the title must round-trip unchanged, and so must the time down to
			// the second.
			int sid = bn.AddId(News("今年's", new DateTime(2005, 1, 5, 14, 3, 9), 0));
			Assert.True(sid > 0);

			NewsDT news = bn.Get(sid);
			Assert.Equal("今年's", news.title);
			Assert.Equal(new DateTime(2005, 1, 5, 14, 3, 9), news.pubdate);
			news.title = "今年";
			Assert.True(bn.Edit(news));
			Assert.Equal("今年", bn.Get(sid).title);
			bn.Dispose();

			bn = new NewsBN(null);
			// The filters keep typeid 99 and istop 0, so the pinned item (istop 1) drops out. The
			// two left are sorted by pubdate ascending, which puts 去年 before 今年.
			bn.Querytypeid(99);
			bn.Queryistop(0);
			bn.Querytitle(" ");
			bn.Order = "pubdate asc";
			DataTable dt = bn.GetTopList2(10);
			Assert.Equal(2, dt.Rows.Count);
			Assert.Equal("去年", dt.Rows[0]["title"]);
			Assert.Equal("今年", dt.Rows[1]["title"]);

			// Every typeid 99 row is deleted, including the pinned one. Get on a deleted sid then
			// returns an object whose sid is 0.
			foreach (DataRow row in new NewsBN(null).GetList().Rows)
				if (Convert.ToInt32(row["typeid"]) == 99)
					Assert.True(bn.Delete(Convert.ToInt32(row["sid"])));
			Assert.Equal(0, bn.Get(sid).sid);
			bn.Dispose();
		}

		[Fact]
		public void ForumUserIsAddedFoundAndCounted()
		{
			// A minimal HttpContext, whose response writes to a null writer, is installed before
			// the forum classes run.
			HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
			// The ticks modulo 100000000 give up to eight digits, so a tick count ending in
			// 12345678 yields forum12345678.
			string name = "forum" + DateTime.Now.Ticks % 100000000;
			AboutUser user = new AboutUser();
			Assert.Equal(1, user.AddUser(name, "pw", "男孩", name + "@mail.example", "0", "", "", "", "", "", ""));
			LoginClass login = new LoginClass();
			// Counting with the upper-cased name still finds the user, so the name lookup ignores
			// case, while a wrong password counts 0.
			Assert.Equal(1, login.UsernameCount(name.ToUpper(), "pw"));
			Assert.Equal(0, login.UsernameCount(name, "wrong"));
			Assert.Equal(name, login.UsernameDet(name, "bbsuser").Tables["bbsuser"].Rows[0]["UserCount"]);
			Assert.Equal(1, user.PassUserExits(name));
		}

		[Fact]
		public void BadSqlGivesMinus99InTheForumAndThrowsInThePortal()
		{
			Assert.Equal(-99, new BbsDB.BbsDB().ExecuteCount("select count(*) from nosuchtable"));
			Assert.Equal(-99, new BbsDB.BbsDB().ExecuteSql("update bbsuser set nosuchcolumn=1"));
			BbsDB.BbsDB db = new BbsDB.BbsDB();
			int rows;
			// After each call that throws, a plain count on the same instance must still succeed,
			// so one failed call does not leave the instance unusable.
			Assert.ThrowsAny<Exception>(() => db.RunProcedure("nosuchprocedure", new IDataParameter[0], out rows));
			Assert.True(db.ExecuteCount("select count(*) from bbsuser") >= 0);
			Assert.ThrowsAny<Exception>(() => db.RunProcedure("nosuchprocedure", new IDataParameter[0]));
			Assert.True(db.ExecuteCount("select count(*) from bbsuser") >= 0);
			Assert.ThrowsAny<Exception>(() => db.RunProcedure("nosuchprocedure", new IDataParameter[0], new DataSet(), "t"));
			Assert.True(db.ExecuteCount("select count(*) from bbsuser") >= 0);
			// A failing reader query gives null rather than throwing, unlike the DataSet variants
			// that follow.
			Assert.Null(db.ExecuteSqlDataReader("select nosuchcolumn from bbsuser"));
			Assert.ThrowsAny<Exception>(() => db.ExecuteSqlDs("select nosuchcolumn from bbsuser", "t"));
			Assert.ThrowsAny<Exception>(() => db.ExecuteSqlDsReapter("select nosuchcolumn from bbsuser", 0, 10, "t"));
			Assert.True(db.ExecuteCount("select count(*) from bbsuser") >= 0);
			Assert.ThrowsAny<Exception>(() => new HousesellBN(null).GetList("nosuchcolumn=1"));
		}
	}
}
