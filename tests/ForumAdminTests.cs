/*
 * Exercises forum moderation and the forum admin over HTTP. Admin logs a Browser into the admin
 * area. Moderator registers a user, has the admin appoint them to board 2 and logs them in again.
 * Topic makes a fresh writer with a topic and a reply on board 2, and Moderate posts a moderation
 * page's form, reached from the topic view, with a reason. The tests check rows in bbsarticle,
 * bbsuser, bbslog and other tables through Db.Row, as well as files under the forum's web folders.
 * Run executes raw SQL through BbsDB to set up boards and news rows the pages need.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The forum's moderators (topic view → article1..4.aspx) and the forum admin (/bbsnet/manage) over HTTP.
	/// </summary>
	[Collection("site")]
	public class ForumAdminTests
	{
		private static Browser Admin()
		{
			// Posts the login form with the fixed admin name and password; later tests rely on the
			// password-change test setting it to the same value.
			Browser b = new Browser();
			b.Get("/bbsnet/manage/index.aspx");
			b.Submit("username", "admin", "password", "admin", "Button1", "登 录");
			return b;
		}

		private static int Run(string sql)
		{
			// Returns the result of ExecuteSql; the callers here ignore it.
			return new BbsDB.BbsDB().ExecuteSql(sql);
		}

		/// <summary>A user the forum admin appoints moderator of board 2, logged in again for the new power.</summary>
		private static Browser Moderator(string name)
		{
			// Fails the test unless the admin page reports success. The returned session comes
			// from a login made after the appointment.
			ForumTests.Register(name);
			Browser admin = Admin();
			admin.Get("/bbsnet/manage/admin_bbs_main_manager.aspx?id=2");
			admin.Submit("name", name, "Button1", "添加版主");
			Assert.Contains("添加成功", admin.Html);
			return ForumTests.Login(name, "pw");
		}

		/// <summary>A writer's topic on board 2 with one reply; returns the writer's name, the topic's and the reply's ids.</summary>
		private static string[] Topic()
		{
			// A new writer is registered on every call, so each test works on its own account,
			// topic and reply. The array holds the name at index 0, the topic id at 1 and the
			// reply id at 2.
			string name = Unique.Name("w");
			Browser b = ForumTests.Register(name);
			string aid = ForumTests.Post(b, "管理" + name);
			return new string[] {name, aid, ForumTests.Reply(b, aid, "回复" + name)};
		}

		/// <summary>Opens a moderation page from the topic view and submits it with a reason.</summary>
		private static string Moderate(Browser b, string page, string control, string aid, params string[] fields)
		{
			// First checks that the topic view links to this page for board 2 and this topic, then
			// loads the page so the postback carries its form state.
			Assert.Contains(page + "?id=2&aid=" + aid, b.Get("/bbsnet/topicshow.aspx?id=2&aid=" + aid));
			b.Get("/bbsnet/" + page + "?id=2&aid=" + aid);
			// fields come as name and value pairs without the control prefix, and an odd count
			// makes fields[i + 1] run past the end. Each name gets control + "$", so control
			// Article21 with field iftop becomes Article21$iftop. The four extra slots hold the
			// reason and the confirm button.
			string[] all = new string[fields.Length + 4];
			for (int i = 0; i < fields.Length; i += 2)
			{
				all[i] = control + "$" + fields[i];
				all[i + 1] = fields[i + 1];
			}
			all[fields.Length] = control + "$reason";
			all[fields.Length + 1] = "理由" + page;
			all[fields.Length + 2] = control + "$Button1";
			all[fields.Length + 3] = "确 定";
			return b.Submit(all);
		}

		private static DataRow Article(string aid)
		{
			return Db.Row("select * from bbsarticle where ArticleId=" + aid);
		}

		[Fact]
		public void AModeratorPinsAndUnpinsATopic()
		{
			Browser m = Moderator(Unique.Name("m"));
			string[] t = Topic();
			// iftop 2 pins the topic. The log row for the topic records the action label followed
			// by the reason built in Moderate.
			Moderate(m, "article2.aspx", "Article21", t[1], "iftop", "2");
			Assert.Equal(2, Article(t[1])["ArticleStateTop"]);
			// The board list must show the pinned icon.
			Assert.Contains("topicFloat.gif", m.Get("/bbsnet/forumlist.aspx?id=2"));
			Assert.Equal("[文章置顶管理]理由article2.aspx", Db.Row("select LogContent from bbslog where LogAnnounceid=" + t[1])["LogContent"]);
			Moderate(m, "article2.aspx", "Article21", t[1], "iftop", "0");
			Assert.Equal(0, Article(t[1])["ArticleStateTop"]);
		}

		[Fact]
		public void AModeratorDeletesAReplyAndATopicWithItsReplies()
		{
			Browser m = Moderator(Unique.Name("m"));
			string[] t = Topic();
			// A second reply by the same writer shows that deleting the topic removes every reply,
			// not only the one made by Topic.
			string other = ForumTests.Reply(ForumTests.Login(t[0], "pw"), t[1], "又一条" + t[0]);
			// Deleting a reply leaves its topic in place.
			Assert.Contains("文章已删除", Moderate(m, "article3.aspx", "Article31", t[2]));
			Assert.Null(Article(t[2]));
			Assert.NotNull(Article(t[1]));
			Moderate(m, "article3.aspx", "Article31", t[1]);
			Assert.Null(Article(t[1]));
			Assert.Null(Article(other));
			Assert.Equal("[文章删除]理由article3.aspx", Db.Row("select LogContent from bbslog where LogAnnounceid=" + t[1])["LogContent"]);
			Assert.Equal(2 + 1 + 1 - 3 - 6, Db.Row("select UserPost from bbsuser where UserCount='" + t[0] + "'")["UserPost"]);
		}

		[Fact]
		public void AModeratorLocksTheAuthorWhoThenCannotPost()
		{
			Browser m = Moderator(Unique.Name("m"));
			string[] t = Topic();
			// Locking returns the block label and sets UserLock to 1 on the writer's account.
			Assert.Contains("[用户屏蔽]", Moderate(m, "article4.aspx", "Article41", t[1], "iflock", "1"));
			Assert.Equal(1, Db.Row("select UserLock from bbsuser where UserCount='" + t[0] + "'")["UserLock"]);
			Browser w = ForumTests.Login(t[0], "pw");
			w.Get("/bbsnet/post.aspx?id=2");
			// The writer logs in while locked and is sent to error 2 on the post page. After the
			// unlock, the same session posts again without logging in, so the lock is read per
			// request.
			Assert.EndsWith("/bbsnet/error.aspx?errorid=2", w.Url);

			Moderate(m, "article4.aspx", "Article41", t[1], "iflock", "0");
			Assert.Equal(0, Db.Row("select UserLock from bbsuser where UserCount='" + t[0] + "'")["UserLock"]);
			ForumTests.Post(w, "解锁后" + t[0]);
		}

		[Fact]
		public void AModeratorArchivesAPostIntoTheArchiveCategory()
		{
			Browser m = Moderator(Unique.Name("m"));
			string[] t = Topic();
			// The archive category id is read from News_Class with type 46, and the archived news
			// row must carry it as its small type and 46 as its big type.
			string category = Db.Row("select NewsClassId from News_Class where NewsClassType=46")["NewsClassId"].ToString();
			Assert.Contains("文章已存档", Moderate(m, "article1.aspx", "Article11", t[1], "smalltype", category, "title", "存档" + t[0], "content", "存档内容"));
			DataRow news = Db.Row("select * from News_List where NewsTitle='存档" + t[0] + "'");
			Assert.Equal(Convert.ToInt32(category), news["NewsSmallType"]);
			Assert.Equal(46, news["NewsBigType"]);
			Assert.Equal(t[0], news["NewsAuthor"]);
			// Archiving marks the topic with ArticleState 1 and credits the writer's post count.
			Assert.Equal(1, Article(t[1])["ArticleState"]);
			Assert.Equal(2 + 1 + 5, Db.Row("select UserPost from bbsuser where UserCount='" + t[0] + "'")["UserPost"]);
		}

		[Fact]
		public void AUserWhoIsNotTheBoardsModeratorIsRefused()
		{
			string[] t = Topic();
			Browser b = ForumTests.Login(t[0], "pw");
			// The writer is not a moderator, so every moderation page must redirect to error 1.
			foreach (string page in new string[] {"article1.aspx", "article2.aspx", "article3.aspx", "article4.aspx"})
			{
				b.Get("/bbsnet/" + page + "?id=2&aid=" + t[1]);
				Assert.EndsWith("/bbsnet/error.aspx?errorid=1", b.Url);
			}
			// A new board under parent 1 is one the fresh moderator does not manage; the highest
			// MainId is read to find it.
			Run("insert into bbsforum (MainTitle, MainContent, parent) values ('other', 'other', 1)");
			string other = Db.Row("select max(MainId) as id from bbsforum")["id"].ToString();
			Browser m = Moderator(Unique.Name("m"));
			m.Get("/bbsnet/article2.aspx?id=" + other + "&aid=" + t[1]);
			Assert.EndsWith("/bbsnet/error.aspx?errorid=1", m.Url);
			// The refused request must leave the topic in place.
			Assert.NotNull(Article(t[1]));
		}

		[Fact]
		public void TheAdminLogsInSeesTheMenuChangesThePasswordAndLogsOut()
		{
			Browser b = Admin();
			// A successful login lands on the frame page, whose menu must link the five admin
			// pages into the main frame.
			Assert.EndsWith("/bbsnet/manage/main.htm", b.Url);
			Assert.Contains("menu.aspx", b.Html);
			b.Get("/bbsnet/manage/menu.aspx");
			foreach (string page in new string[] {"admin_bbs_main.aspx", "admin_bbs_user.aspx", "admin_bbs_file.aspx", "admin_bbs_log.aspx", "admin_admin_passedit.aspx"})
				Assert.Contains("href=\"" + page + "\" target=\"main\"", b.Html);
			// The login must record the admin's last login IP.
			Assert.NotEqual("", Db.Row("select AdminLastLoginIp from bbsadmin where AdminCount='admin'")["AdminLastLoginIp"]);

			b.Get("/bbsnet/manage/admin_admin_passedit.aspx");
			// A wrong old password is refused. The password is then changed to the same value, so
			// Admin and later tests can keep logging in with it.
			b.Submit("wordo", "wrong", "wordn", "admin", "wordnr", "admin", "Button1", "修 改");
			Assert.Contains("旧密码输入错误", b.Html);
			b.Get("/bbsnet/manage/admin_admin_passedit.aspx");
			b.Submit("wordo", "admin", "wordn", "admin", "wordnr", "admin", "Button1", "修 改");
			Assert.Contains("密码修改成功", b.Html);

			b.Get("/bbsnet/manage/logout.aspx");
			// After logout, a protected admin page must redirect to logout.aspx.
			b.Get("/bbsnet/manage/admin_bbs_main.aspx");
			Assert.EndsWith("/bbsnet/manage/logout.aspx", b.Url);
		}

		[Fact]
		public void AWrongAdminPasswordIsRefused()
		{
			Browser b = new Browser();
			b.Get("/bbsnet/manage/index.aspx");
			b.Submit("username", "admin", "password", "wrong", "Button1", "登 录");
			Assert.Contains("用户名或密码错误", b.Html);
			// A failed login gives no access; the menu redirects to logout.aspx as it does for a
			// visitor who has logged out.
			b.Get("/bbsnet/manage/menu.aspx");
			Assert.EndsWith("/bbsnet/manage/logout.aspx", b.Url);
		}

		[Fact]
		public void TheAdminAddsEditsAndDeletesABoardGroupAndASubBoard()
		{
			string name = Unique.Name("g");
			Browser b = Admin();
			b.Get("/bbsnet/manage/admin_bbs_main.aspx");
			// A board group is added with a title, description and order, and its MainId is read
			// back by title.
			b.Submit("title", name, "content", "简介", "order", "9", "Button1", "添 加");
			Assert.Contains("添加成功", b.Html);
			string gid = Db.Row("select MainId from bbsforum where MainTitle='" + name + "'")["MainId"].ToString();
			Assert.Contains("admin_bbs_main_edit.aspx?id=" + gid, b.Get("/bbsnet/manage/admin_bbs_main.aspx"));
			b.Get("/bbsnet/manage/admin_bbs_main_edit.aspx?id=" + gid);
			b.Submit("title", name + "改", "Button1", "修 改");
			Assert.Equal(name + "改", Db.Row("select MainTitle from bbsforum where MainId=" + gid)["MainTitle"]);

			b.Get("/bbsnet/manage/admin_bbs_main2.aspx?id=" + gid);
			// The sub-board form on the group's page must store the group's MainId in parent.
			b.Submit("title", name + "子", "content", "子简介", "order", "1", "Button1", "添 加");
			DataRow sub = Db.Row("select * from bbsforum where MainTitle='" + name + "子'");
			Assert.Equal(Convert.ToInt32(gid), sub["parent"]);
			string bid = sub["MainId"].ToString();
			b.Get("/bbsnet/manage/admin_bbs_main_edit2.aspx?id=" + bid);
			b.Submit("content", "改过的简介", "Button1", "修 改");
			// Posting with __EVENTTARGET set to LinkButton2 fires that link button, which must
			// return to the group's sub-board list with the edited description.
			b.Submit("__EVENTTARGET", "LinkButton2");
			Assert.EndsWith("/bbsnet/manage/admin_bbs_main2.aspx?id=" + gid, b.Url);
			Assert.Contains("改过的简介", b.Html);
			// A new Browser with no login must see the sub-board on the forum index.
			Assert.Contains("forumlist.aspx?id=" + bid, new Browser().Get("/bbsnet/index.aspx"));

			b.Get("/bbsnet/manage/admin_bbs_main_del2.aspx?id=" + bid);
			// Sub-board and group are deleted through their own confirm pages, the sub-board
			// first.
			b.Submit("Button1", "确定删除");
			Assert.Contains("admin_bbs_main2.aspx?id=" + gid, b.Html);
			Assert.Null(Db.Row("select MainId from bbsforum where MainId=" + bid));
			b.Get("/bbsnet/manage/admin_bbs_main_del.aspx?id=" + gid);
			b.Submit("Button1", "确定删除");
			Assert.Contains("记录删除成功", b.Html);
			Assert.Null(Db.Row("select MainId from bbsforum where MainId=" + gid));
		}

		[Fact]
		public void TheAdminAppointsAndRemovesAModerator()
		{
			string name = Unique.Name("a");
			Browser m = Moderator(name);
			// Appointment raises UserLevel to 2 and adds the name to board 2's MainManager text;
			// removal must reverse both and delete the bbsforumadmin row.
			Assert.Equal(2, Db.Row("select UserLevel from bbsuser where UserCount='" + name + "'")["UserLevel"]);
			Assert.Contains(name, Db.Row("select MainManager from bbsforum where MainId=2")["MainManager"].ToString());
			Assert.Contains("userinfo.aspx?name=" + name, new Browser().Get("/bbsnet/index.aspx"));

			Browser b = Admin();
			b.Get("/bbsnet/manage/admin_bbs_main_manager.aspx?id=2");
			// The delete link, with its id, is taken from the manage page with a regex, and the
			// match is HTML-decoded before use.
			string link = HttpUtilityDecode(Regex.Match(b.Html, "admin_bbs_main_managerdel.aspx\\?id=\\d+&type=2&name=" + name).Value);
			b.Get("/bbsnet/manage/" + link);
			Assert.Contains("记录删除成功", b.Html);
			Assert.Null(Db.Row("select MainAdminId from bbsforumadmin where MainAdminName='" + name + "'"));
			Assert.Equal(0, Db.Row("select UserLevel from bbsuser where UserCount='" + name + "'")["UserLevel"]);
			Assert.DoesNotContain(name, Db.Row("select MainManager from bbsforum where MainId=2")["MainManager"].ToString());
			// The former moderator's old session must be refused on a new topic's moderation page.
			m.Get("/bbsnet/article2.aspx?id=2&aid=" + Topic()[1]);
			Assert.EndsWith("/bbsnet/error.aspx?errorid=1", m.Url);
		}

		private static string HttpUtilityDecode(string s)
		{
			// Fails the test here when the regex found no link, instead of sending a request built
			// from an empty string.
			Assert.NotEqual("", s);
			return System.Web.HttpUtility.HtmlDecode(s);
		}

		[Fact]
		public void TheAdminFindsShowsAndDeletesAUserWithEverythingOfHis()
		{
			string[] t = Topic();
			Browser b = Admin();
			b.Get("/bbsnet/manage/admin_bbs_user.aspx");
			// An exact name search must redirect to the user's detail page, which shows their mail
			// address.
			b.Submit("username", t[0], "usersearch", "查 找");
			string id = Db.Row("select UserId from bbsuser where UserCount='" + t[0] + "'")["UserId"].ToString();
			Assert.EndsWith("/bbsnet/manage/admin_bbs_user_det.aspx?id=" + id, b.Url);
			Assert.Contains(t[0] + "@mail.example", b.Html);
			Assert.Contains("admin_bbs_user_det.aspx?id=" + id, b.Get("/bbsnet/manage/admin_bbs_user.aspx"));

			// Deleting the user must also remove their topic.
			b.Get("/bbsnet/manage/admin_bbs_user_del.aspx?id=" + id + "&name=" + t[0] + "&page=1");
			b.Submit("Button1", "确定删除");
			Assert.Contains("记录删除成功", b.Html);
			Assert.Null(Db.Row("select UserId from bbsuser where UserId=" + id));
			Assert.Null(Article(t[1]));
		}

		[Fact]
		public void TheAdminShowsAndDeletesAnUploadedFile()
		{
			string name = Unique.Name("d");
			Browser u = ForumTests.Register(name);
			u.Get("/bbsnet/post.aspx?id=2");
			// The file is uploaded through the post page's control without posting anything. The
			// stored file name is read from its bbsupfile row to find the file on disk.
			u.SubmitFile("Add_Article1$myFile", "n.txt", Encoding.ASCII.GetBytes("hello"), "Add_Article1$Upload", "上传");
			DataRow row = Db.Row("select * from bbsupfile where UpfileUsername='" + name + "'");
			string id = row["UpfileId"].ToString();
			string path = Path.Combine(ForumTests.Root(), "Solrizo.DravoLia.Web/src/BbsNet/UploadFile/" + row["UpfileFilename"]);

			Browser b = Admin();
			Assert.Contains("admin_bbs_file_detail.aspx?id=" + id, b.Get("/bbsnet/manage/admin_bbs_file.aspx"));
			// The detail page must link the stored file and offer the delete page.
			Assert.Contains("<a href=../UploadFile/" + row["UpfileFilename"], b.Get("/bbsnet/manage/admin_bbs_file_detail.aspx?id=" + id));
			Assert.Contains("admin_bbs_file_del.aspx?id=" + id, b.Html);
			b.Get("/bbsnet/manage/admin_bbs_file_del.aspx?id=" + id + "&page=1");
			b.Submit("Button1", "确定删除");
			Assert.Contains("文件已删除", b.Html);
			// Deleting must remove both the file on disk and its row.
			Assert.False(File.Exists(path));
			Assert.Null(Db.Row("select UpfileId from bbsupfile where UpfileId=" + id));
		}

		[Fact]
		public void TheLogShowsWhatModeratorsDid()
		{
			string moderator = Unique.Name("m");
			Browser m = Moderator(moderator);
			string[] t = Topic();
			Moderate(m, "article2.aspx", "Article21", t[1], "iftop", "2");
			string log = Admin().Get("/bbsnet/manage/admin_bbs_log.aspx");
			// The admin log lists one table row per action: the moderator, the writer and the
			// logged text.
			Assert.Contains("<td>" + moderator + "</td><td>" + t[0] + "</td><td>[文章置顶管理]理由article2.aspx</td>", log);
		}

		[Fact]
		public void TheAdminUploadsReplacesAndDeletesABoardIcon()
		{
			// The AdminImage pages are requested from a new Browser with no admin login.
			string dir = Path.Combine(ForumTests.Root(), "Solrizo.DravoLia.Web/src/BbsNet/JianImages/BBSMainType/");
			Run("insert into bbsforum (MainTitle, MainContent, parent) values ('icon', 'icon', 1)");
			string id = Db.Row("select max(MainId) as id from bbsforum")["id"].ToString();
			Browser b = new Browser();
			Assert.Contains("admin_news_imagesup.aspx?id=" + id + "&amp;aboutype=5", b.Get("/bbsnet/manage/AdminImage/admin_news_images.aspx?id=" + id + "&aboutype=5"));
			b.Get("/bbsnet/manage/AdminImage/admin_news_imagesup.aspx?id=" + id + "&aboutype=5");
			// A .gif is refused with the supported-format message. A .jpg is then saved as
			// id_1.jpg, and JpgImages is set to 1.
			b.SubmitFile("myFile", "icon.gif", new byte[] {1}, "Upload", "上 传");
			Assert.Contains("上传支持格式：JPG", b.Html);
			b.SubmitFile("myFile", "icon.jpg", new byte[] {1, 2}, "Upload", "上 传");
			Assert.Contains("图片上传成功", b.Html);
			Assert.Equal(1, Db.Row("select JpgImages from bbsforum where MainId=" + id)["JpgImages"]);
			Assert.Equal(2, File.ReadAllBytes(dir + id + "_1.jpg").Length);
			Assert.Contains("src=\"JianImages/BBSMainType/" + id + "_1.jpg\"", b.Get("/bbsnet/index.aspx"));

			// Editing order 1 overwrites id_1.jpg in place, so its length goes from 2 to 3 bytes.
			b.Get("/bbsnet/manage/AdminImage/admin_news_imagesedit.aspx?id=" + id + "&order=1&aboutype=5");
			b.SubmitFile("myFile", "new.jpg", new byte[] {1, 2, 3}, "Upload", "上 传");
			Assert.Equal(3, File.ReadAllBytes(dir + id + "_1.jpg").Length);
			// Deleting must remove the file and set JpgImages back to 0.
			b.Get("/bbsnet/manage/AdminImage/admin_news_imagesdel.aspx?id=" + id + "&order=1&aboutype=5");
			b.Submit("Button1", "确定删除");
			Assert.Contains("图片删除成功", b.Html);
			Assert.False(File.Exists(dir + id + "_1.jpg"));
			Assert.Equal(0, Db.Row("select JpgImages from bbsforum where MainId=" + id)["JpgImages"]);
		}

		[Fact]
		public void TheFilePagesAttachReplaceAndDeleteTheFileOfANewsRecord()
		{
			string dir = Path.Combine(ForumTests.Root(), "Solrizo.DravoLia.Web/src/BbsNet/JianImages/AboutNewsFile/");
			string title = Unique.Name("n");
			// The news record is inserted with a title alone, and its NewsId is read back by that
			// title.
			Run("insert into News_List (NewsTitle) values ('" + title + "')");
			string id = Db.Row("select NewsId from News_List where NewsTitle='" + title + "'")["NewsId"].ToString();
			string file = "/bbsnet/manage/AdminImage/admin_news_file.aspx?id=" + id + "&aboutype=1";
			Browser b = new Browser();
			Assert.Contains("admin_news_fileup.aspx?id=" + id, b.Get(file));
			b.Get("/bbsnet/manage/AdminImage/admin_news_fileup.aspx?id=" + id + "&aboutype=1");
			b.SubmitFile("myFile", "a.txt", new byte[] {1}, "Upload", "上 传");
			// The stored AboutFile name locates the file on disk and must appear as a link on the
			// file page.
			string first = Db.Row("select AboutFile from News_List where NewsId=" + id)["AboutFile"].ToString();
			Assert.True(File.Exists(dir + first));
			Assert.Contains("JianImages/AboutNewsFile/" + first, b.Get(file));

			b.Get("/bbsnet/manage/AdminImage/admin_news_fileedit.aspx?id=" + id + "&aboutype=1");
			// Editing with a new file must delete the previous file and store the new name.
			b.SubmitFile("myFile", "b.txt", new byte[] {1, 2}, "Upload", "上 传");
			Assert.Contains("文件编辑成功", b.Html);
			string second = Db.Row("select AboutFile from News_List where NewsId=" + id)["AboutFile"].ToString();
			Assert.False(File.Exists(dir + first));
			Assert.Equal(2, File.ReadAllBytes(dir + second).Length);
			b.Get("/bbsnet/manage/AdminImage/admin_news_fileedit.aspx?id=" + id + "&aboutype=1");
			// Submitting the edit with no file must keep the current file.
			b.SubmitFile("myFile", "", new byte[0], "Upload", "上 传");
			Assert.True(File.Exists(dir + second));

			b.Get("/bbsnet/manage/AdminImage/admin_news_filedel.aspx?id=" + id + "&aboutype=1&filename=" + second);
			b.Submit("Button1", "确定删除");
			Assert.Contains("文件删除成功", b.Html);
			Assert.False(File.Exists(dir + second));
			// Deleting must remove the file and set AboutFile to an empty string.
			Assert.Equal("", Db.Row("select AboutFile from News_List where NewsId=" + id)["AboutFile"]);
		}
	}
}
