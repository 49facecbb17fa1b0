/*
 * Drives the forum end to end as users through Browser sessions, checking both the pages returned
 * and the database rows behind them through Db.Row. The static helpers chain together. Register
 * walks the terms page and then the sign-up form, and returns a Browser that stays logged in. Post
 * and Reply act through that Browser on board 2 and read back the new ArticleId by the title or
 * content they were given. Each test builds its names with Unique.Name so that its lookups by
 * name, title or content find its own rows. The password "pw" and the question and answer set at
 * registration are reused by the login, password and lost-password tests.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The forum (/bbsnet) for its users over HTTP, with the cookies the forum sets.
	/// </summary>
	[Collection("site")]
	public class ForumTests
	{
		/// <summary>
		/// Walks up from the test binaries' directory until one holds site.sh. Trimming the
		/// trailing '/' first makes GetDirectoryName return the parent, so /r/tests/bin/ becomes
		/// /r/tests/bin and then /r/tests. The SMTP log path and the upload folder path are built
		/// from this root.
		/// </summary>
		public static string Root()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "site.sh")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			return root;
		}

		/// <summary>Registers through reg.aspx (terms, then the form); the forum's cookie logs the user in.</summary>
		public static Browser Register(string name)
		{
			Browser b = new Browser();
			b.Get("/bbsnet/reg.aspx");
			// The terms button is submitted first, and the sign-up fields go in a second submit to
			// the page that this leads to.
			b.Submit("AddUser1$Button2", "同意条款");
			// Every user gets password "pw" with a matching confirmation, the question and answer
			// that the lost-password test submits, and an e-mail under the user's name that the
			// welcome-mail check looks for.
			b.Submit("AddUser1$username", name, "AddUser1$password", "pw", "AddUser1$password1", "pw", "AddUser1$usermale", "女孩",
				"AddUser1$useremail", name + "@mail.example", "AddUser1$question", "宠物", "AddUser1$txanswer", "小黑",
				"AddUser1$usersign", "签名" + name, "AddUser1$Button1", "注 册");
			return b;
		}

		/// <summary>
		/// Logs in from login.aspx in a fresh Browser with CookieDate 0, while the index-header
		/// login sends 30. Callers read the resulting Url: logintip.aspx on success and login2.aspx
		/// on a wrong password.
		/// </summary>
		public static Browser Login(string name, string password)
		{
			Browser b = new Browser();
			b.Get("/bbsnet/login.aspx");
			b.Submit("UserLogin1$username", name, "UserLogin1$password", password, "UserLogin1$CookieDate", "0", "UserLogin1$LoginHavier", "登 录");
			return b;
		}

		/// <summary>Posts a topic on board 2 from the board's list and returns its id.</summary>
		public static string Post(Browser b, string title)
		{
			b.Get("/bbsnet/forumlist.aspx?id=2");
			b.Get("/bbsnet/post.aspx?id=2");
			b.Submit("Add_Article1$title", title, "Add_Article1$Content", "内容" + title, "Add_Article1$Button1", "发 表");
			Assert.Contains("发表成功", b.Html);
			// Finds the topic by its exact title, so the title must be unique in the table for the
			// row found to be this post.
			return Db.Row("select ArticleId from bbsarticle where ArticleMotif='" + title + "'")["ArticleId"].ToString();
		}

		public static string Reply(Browser b, string aid, string content)
		{
			b.Get("/bbsnet/reply.aspx?id=2&aid=" + aid);
			b.Submit("Add_Article1$title", "回复", "Add_Article1$Content", content, "Add_Article1$Button1", "回 复");
			Assert.Contains("回复成功", b.Html);
			// Finds the reply by its exact content, so the content must be unique for the id
			// returned to be this reply's.
			return Db.Row("select ArticleId from bbsarticle where ArticleContent='" + content + "'")["ArticleId"].ToString();
		}

		[Fact]
		public void RegisteringMailsTheWelcomeAndRefusesATakenName()
		{
			string name = Unique.Name("r");
			Browser b = Register(name);
			Assert.Contains("注册成功", b.Html);
			DataRow row = Db.Row("select * from bbsuser where UserCount='" + name + "'");
			Assert.Equal("pw", row["UserPassword"]);
			Assert.Equal("女孩", row["UserMale"]);
			Assert.Contains("lusername\">" + name + "<", b.Get("/bbsnet/index.aspx"));

			// The test allows the mail to land after the response. The log is polled up to 50
			// times at 100 ms, about five seconds, and the assert after the loop reports the
			// failure.
			string log = Path.Combine(Root(), "tests/bin/run/smtp.log");
			for (int i = 0; i < 50 && !File.ReadAllText(log).Contains("To: " + name + "@mail.example"); i++)
				Thread.Sleep(100);
			Assert.Contains("To: " + name + "@mail.example", File.ReadAllText(log));

			Assert.Contains("该用户已经存在", Register(name).Html);
		}

		[Fact]
		public void LogsInWithCookiesSeesNewMessagesAndLogsOut()
		{
			string name = Unique.Name("l");
			// The recipient registers and is sent a message before it ever logs in here, so the
			// later login must report exactly one new message.
			Register(name);
			Browser sender = Register(Unique.Name("s"));
			sender.Get("/bbsnet/infosend.aspx?name=" + name);
			sender.Submit("Messagesend1$title", "你好", "Messagesend1$content", "一条短消息", "Messagesend1$Button1", "发 送");

			// A wrong password ends on login2.aspx and leaves the session without the welcome
			// text.
			Browser b = Login(name, "wrong");
			Assert.EndsWith("/bbsnet/login2.aspx", b.Url);
			Assert.DoesNotContain("欢迎您", b.Get("/bbsnet/index.aspx"));

			b = Login(name, "pw");
			Assert.EndsWith("/bbsnet/logintip.aspx", b.Url);
			Assert.Contains("您有<B>1</B>条新的短消息", b.Get("/bbsnet/index.aspx"));
			// After logout the index shows the header login box again, and post.aspx sends the
			// logged-out user to login.aspx.
			b.Get("/bbsnet/logout.aspx");
			Assert.Contains("Indexhead1_LoginHavier", b.Get("/bbsnet/index.aspx"));
			b.Get("/bbsnet/post.aspx?id=2");
			Assert.EndsWith("/bbsnet/login.aspx", b.Url);

			// A fresh Browser with no cookies logs in through the index page's header form
			// instead.
			b = new Browser();
			b.Get("/bbsnet/index.aspx");
			b.Submit("Indexhead1$username", name, "Indexhead1$password", "pw", "Indexhead1$CookieDate", "30", "Indexhead1$LoginHavier", "登 录");
			Assert.EndsWith("/bbsnet/logintip.aspx", b.Url);
			Assert.Contains("lusername\">" + name + "<", b.Get("/bbsnet/index.aspx"));
		}

		[Fact]
		public void BrowsesBoardsTopicsPagedRepliesAndTheAuthorsProfile()
		{
			string name = Unique.Name("b");
			Browser b = Register(name);
			string title = "主题" + name;
			string aid = Post(b, title);
			// Eleven replies are made: the test expects replies 1 to 10 on the topic's first page
			// and the 11th only on the second.
			for (int i = 1; i <= 11; i++)
				Reply(b, aid, "第" + i + "楼" + name);

			Assert.Contains("href=\"forumlist.aspx?id=2\"", new Browser().Get("/bbsnet/index.aspx"));
			// A fresh Browser with no login checks that the board list and the topic can be read
			// anonymously.
			b = new Browser();
			Assert.Contains("topicshow.aspx?id=2&aid=" + aid + "\">" + title, b.Get("/bbsnet/forumlist.aspx?id=2"));
			b.Get("/bbsnet/topicshow.aspx?id=2&aid=" + aid);
			Assert.Contains("内容" + title, b.Html);
			Assert.Contains("第10楼" + name, b.Html);
			Assert.DoesNotContain("第11楼" + name, b.Html);
			// Pages forward by posting back the pager control as __EVENTTARGET, with page number 2
			// as __EVENTARGUMENT.
			b.Submit("__EVENTTARGET", "Article_Det1$AspNetPager1", "__EVENTARGUMENT", "2");
			Assert.Contains("第11楼" + name, b.Html);
			Assert.Equal(11, Db.Row("select ArticleReplyNum from bbsarticle where ArticleId=" + aid)["ArticleReplyNum"]);

			Assert.Contains(name + "@mail.example", b.Get("/bbsnet/userinfo.aspx?name=" + name));
		}

		[Fact]
		public void PostsATopicWithAnAttachment()
		{
			string name = Unique.Name("a");
			Browser b = Register(name);
			b.Get("/bbsnet/post.aspx?id=2");
			// The upload is its own postback of the post form. The file goes with the Upload
			// button, and the title and content go along with it.
			b.SubmitFile("Add_Article1$myFile", "pic.gif", Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACwAAAAAAQABAAACAkQBADs="),
				"Add_Article1$title", "附件" + name, "Add_Article1$Content", "看图", "Add_Article1$Upload", "上传");
			Assert.Contains("文件上传成功", b.Html);
			// The stored file name comes from bbsupfile, not from pic.gif. The file must sit in
			// the UploadFile folder of the web source tree, and the returned form's content must
			// hold an [IMG] tag that points at it.
			string file = Db.Row("select UpfileFilename from bbsupfile where UpfileUsername='" + name + "'")["UpfileFilename"].ToString();
			Assert.True(File.Exists(Path.Combine(Root(), "Solrizo.DravoLia.Web/src/BbsNet/UploadFile/" + file)));
			Assert.Contains("[IMG]UploadFile/" + file + "[/IMG]", b.Html);

			// Only the publish button is named here. The test relies on the title, the content and
			// the inserted tag still being in the form that the upload returned.
			b.Submit("Add_Article1$Button1", "发 表");
			Assert.Contains("发表成功", b.Html);
			DataRow row = Db.Row("select * from bbsarticle where ArticleAuthor='" + name + "'");
			// A topic with an attachment is expected to be stored with ArticleType 2 and shown
			// with its tag turned into an img element. The author's UserPost is expected to be 2.
			Assert.Equal(2, row["ArticleType"]);
			Assert.Contains("<img src=\"UploadFile/" + file + "\"", b.Get("/bbsnet/topicshow.aspx?id=2&aid=" + row["ArticleId"]));
			Assert.Equal(2, Db.Row("select UserPost from bbsuser where UserCount='" + name + "'")["UserPost"]);
		}

		[Fact]
		public void RepliesToATopic()
		{
			Browser author = Register(Unique.Name("t"));
			string aid = Post(author, "回复我" + Unique.Name("t"));
			string name = Unique.Name("p");
			// The reply comes from a second user, so the topic's ArticleReplyName must change to
			// that user while the reply row points back through ArticleParent.
			string rid = Reply(Register(name), aid, "我来回复" + name);

			DataRow reply = Db.Row("select * from bbsarticle where ArticleId=" + rid);
			Assert.Equal(Convert.ToInt32(aid), reply["ArticleParent"]);
			Assert.Equal(name, Db.Row("select ArticleReplyName from bbsarticle where ArticleId=" + aid)["ArticleReplyName"]);
			Assert.Contains("我来回复" + name, author.Get("/bbsnet/topicshow.aspx?id=2&aid=" + aid));
		}

		[Fact]
		public void OnlyTheAuthorEditsAPost()
		{
			Browser b = Register(Unique.Name("e"));
			string aid = Post(b, "编辑" + Unique.Name("e"));
			string otherName = Unique.Name("o");
			Register(otherName);
			// The other user logs in afresh and is sent to errorid=1 on opening the author's edit
			// page.
			Browser other = Login(otherName, "pw");
			other.Get("/bbsnet/edit.aspx?id=2&aid=" + aid);
			Assert.EndsWith("/bbsnet/error.aspx?errorid=1", other.Url);

			b.Get("/bbsnet/edit.aspx?id=2&aid=" + aid);
			// The new title holds angle brackets. The stored content is compared raw, while the
			// topic page must show the title HTML-encoded.
			b.Submit("Add_Article1$title", "改过的<标题>", "Add_Article1$Content", "改过的内容", "Add_Article1$Button1", "保 存");
			Assert.Contains("修改成功", b.Html);
			Assert.Equal("改过的内容", Db.Row("select ArticleContent from bbsarticle where ArticleId=" + aid)["ArticleContent"]);
			Assert.Contains("改过的&lt;标题&gt;", b.Get("/bbsnet/topicshow.aspx?id=2&aid=" + aid));
		}

		[Fact]
		public void SearchesByBoardTitleContentAuthorAndYear()
		{
			string name = Unique.Name("q");
			Browser b = Register(name);
			string aid = Post(b, "搜索" + name);
			string year = DateTime.Now.Year.ToString();
			// Three combinations are tried: board with title, type 1 with title, and author with
			// the current year. Each one must land on result.aspx with the topic listed.
			string[][] searches = {
				new string[] {"Bbs_search1$board", "2", "Bbs_search1$title", name},
				new string[] {"Bbs_search1$type", "1", "Bbs_search1$title", name},
				new string[] {"Bbs_search1$author", name, "Bbs_search1$dateyear", year}};
			foreach (string[] search in searches)
			{
				b.Get("/bbsnet/search.aspx");
				// Each pair list is copied into an array two longer, with the search button pair
				// appended, and Submit takes the whole flat array of name/value pairs.
				string[] fields = new string[search.Length + 2];
				search.CopyTo(fields, 0);
				fields[search.Length] = "Bbs_search1$Button1";
				fields[search.Length + 1] = "搜 索";
				b.Submit(fields);
				Assert.Contains("/bbsnet/result.aspx?", b.Url);
				Assert.Contains("topicshow.aspx?id=2&aid=" + aid, b.Html);
			}
			// Opening result.aspx directly with last year must leave the topic out, so the year
			// filter excludes as well as includes.
			b.Get("/bbsnet/result.aspx?borderid=0&type=0&title=&author=" + name + "&dateyear=" + (DateTime.Now.Year - 1));
			Assert.DoesNotContain("topicshow.aspx?id=2&aid=" + aid, b.Html);
		}

		[Fact]
		public void SendsReadsAndDeletesAPrivateMessage()
		{
			string name = Unique.Name("m");
			Browser taker = Register(name);
			Browser b = Register(Unique.Name("n"));
			// The message form is reached through the profile's send button, which must lead to
			// infosend.aspx with the recipient's name in the query.
			b.Get("/bbsnet/userinfo.aspx?name=" + name);
			b.Submit("Userdetail1$Button1", "发送短消息");
			Assert.EndsWith("/bbsnet/infosend.aspx?name=" + name, b.Url);
			b.Submit("Messagesend1$title", "问候", "Messagesend1$content", "你好" + name, "Messagesend1$Button1", "发 送");
			Assert.Contains("短消息发送成功", b.Html);
			string id = Db.Row("select MessageId from bbsmessage where MessageTaker='" + name + "'")["MessageId"].ToString();

			Assert.Contains("messagedetail.aspx?id=" + id, taker.Get("/bbsnet/userboard_message.aspx"));
			Assert.Contains("[未读]", taker.Html);
			// The sender cannot open the message and ends on errorid=4. The recipient reads it,
			// which must set MessageReadIf to 1, and then deletes it, after which Db.Row is
			// expected to return null.
			b.Get("/bbsnet/messagedetail.aspx?id=" + id);
			Assert.EndsWith("/bbsnet/error.aspx?errorid=4", b.Url);
			Assert.Contains("你好" + name, taker.Get("/bbsnet/messagedetail.aspx?id=" + id));
			Assert.Equal(1, Db.Row("select MessageReadIf from bbsmessage where MessageId=" + id)["MessageReadIf"]);
			Assert.Contains("短消息已删除", taker.Get("/bbsnet/messagedel.aspx?id=" + id));
			Assert.Null(Db.Row("select MessageId from bbsmessage where MessageId=" + id));

			b.Get("/bbsnet/infosend.aspx?name=" + name);
			// Overriding the take field with a name that no user has ends on errorid=3.
			b.Submit("Messagesend1$take", "没有这个人" + name, "Messagesend1$title", "问候", "Messagesend1$content", "你好", "Messagesend1$Button1", "发 送");
			Assert.EndsWith("/bbsnet/error.aspx?errorid=3", b.Url);
		}

		[Fact]
		public void ThePersonalPanelShowsPostsAndChangesProfileAndPassword()
		{
			string name = Unique.Name("u");
			Browser b = Register(name);
			Post(b, "我的" + name);
			Assert.Contains("我的" + name, b.Get("/bbsnet/userboard_article.aspx"));

			b.Get("/bbsnet/userboard_inforup.aspx");
			// Only one profile field and the save button are sent, and the change must reach
			// UserOicq.
			b.Submit("Userboard_inforup1$useroicq", "12345", "Userboard_inforup1$Button1", "保 存");
			Assert.Contains("资料修改成功", b.Html);
			Assert.Equal("12345", Db.Row("select UserOicq from bbsuser where UserCount='" + name + "'")["UserOicq"]);

			b.Get("/bbsnet/userboard_passup.aspx");
			// A wrong old password is refused. The page is fetched again before the second try, so
			// that try is submitted from a fresh form.
			b.Submit("Userboard_passup1$oldpass", "wrong", "Userboard_passup1$newpass", "new", "Userboard_passup1$newpass1", "new", "Userboard_passup1$ButtonPass", "修 改");
			Assert.Contains("旧密码输入错误", b.Html);
			b.Get("/bbsnet/userboard_passup.aspx");
			b.Submit("Userboard_passup1$oldpass", "pw", "Userboard_passup1$newpass", "new", "Userboard_passup1$newpass1", "new", "Userboard_passup1$ButtonPass", "修 改");
			Assert.Contains("密码修改成功", b.Html);
			// The new password must work through a fresh Login.
			Assert.EndsWith("/bbsnet/logintip.aspx", Login(name, "new").Url);
		}

		[Fact]
		public void MyFilesShowAFileAndDeleteItOnlyForItsOwner()
		{
			string name = Unique.Name("f");
			Browser b = Register(name);
			b.Get("/bbsnet/post.aspx?id=2");
			// An attachment uploaded without publishing a post still stores a bbsupfile row and
			// the file.
			b.SubmitFile("Add_Article1$myFile", "note.txt", System.Text.Encoding.ASCII.GetBytes("hello"), "Add_Article1$Upload", "上传");
			DataRow row = Db.Row("select * from bbsupfile where UpfileUsername='" + name + "'");
			string id = row["UpfileId"].ToString();
			string path = Path.Combine(Root(), "Solrizo.DravoLia.Web/src/BbsNet/UploadFile/" + row["UpfileFilename"]);

			Assert.Contains("filedetail.aspx?id=" + id, b.Get("/bbsnet/userboard_uploadfile.aspx"));
			b.Get("/bbsnet/filedetail.aspx?id=" + id);
			Assert.Contains("<a href=UploadFile/" + row["UpfileFilename"], b.Html);
			Assert.Contains("href=\"filedel.aspx?id=" + id + "\"", b.Html);
			// Another user's delete attempt ends on errorid=4 and leaves the file on disk.
			Browser other = Register(Unique.Name("g"));
			other.Get("/bbsnet/filedel.aspx?id=" + id);
			Assert.EndsWith("/bbsnet/error.aspx?errorid=4", other.Url);
			Assert.True(File.Exists(path));

			// The owner's delete removes both the file and its row.
			Assert.Contains("文件已删除", b.Get("/bbsnet/filedel.aspx?id=" + id));
			Assert.False(File.Exists(path));
			Assert.Null(Db.Row("select UpfileId from bbsupfile where UpfileId=" + id));
		}

		[Fact]
		public void LostPasswordShowsThePasswordOnlyForTheRightAnswer()
		{
			string name = Unique.Name("k");
			Register(name);
			Browser b = new Browser();
			b.Get("/bbsnet/lostpass.aspx");
			// A wrong answer to the registered question fails. The answer given at registration
			// shows the password as plain text.
			b.Submit("Passget1$username", name, "Passget1$question", "宠物", "Passget1$txanswer", "小白", "Passget1$Button1", "取回密码");
			Assert.Contains("密码取回失败!", b.Html);
			b.Get("/bbsnet/lostpass.aspx");
			b.Submit("Passget1$username", name, "Passget1$question", "宠物", "Passget1$txanswer", "小黑", "Passget1$Button1", "取回密码");
			Assert.Contains("您的密码是：pw", b.Html);
		}

		[Fact]
		public void ErrorHelpAndInfoPagesShow()
		{
			// Each errorid from 1 to 5 maps to the message at index id - 1, so errorid=3 must show
			// errors[2], and no other message may appear on that page.
			string[] errors = {"您没有进行该操作的权限", "您的帐号已被版主屏蔽", "收件人不存在", "该记录不属于您", "操作失败"};
			Browser b = new Browser();
			for (int i = 0; i < errors.Length; i++)
			{
				b.Get("/bbsnet/error.aspx?errorid=" + (i + 1));
				Assert.Contains(errors[i], b.Html);
				for (int j = 0; j < errors.Length; j++)
					if (j != i)
						Assert.DoesNotContain(errors[j], b.Html);
			}
			// The help, login-success and login-failure pages must render for an anonymous
			// Browser.
			Assert.Contains("UBB", b.Get("/bbsnet/help.aspx"));
			Assert.Contains("登录成功", b.Get("/bbsnet/logintip.aspx"));
			Assert.Contains("登录失败", b.Get("/bbsnet/login2.aspx"));
		}
	}
}
