/*
 * Drives the law firm's and the lawyers' back offices over HTTP with a session browser. The tests
 * rely on a firm account named law, sid 1 in lawcompany, whose password is law. Lawyer logs the
 * firm in, creates a lawyer account through the firm's page, then logs in as that lawyer. The
 * firm's password test restores law at the end, because the other tests log in with it. Value
 * reads an input's current value from the page so that upload posts can carry the form's hidden
 * state forward.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The law firm's back office (/law) and the lawyers' (/lawp) over HTTP, as a browser without scripts runs them.
	/// </summary>
	[Collection("site")]
	public class LawTests
	{
		/// <summary>Logs in on law/index.aspx as the firm ("1") or as a lawyer ("2").</summary>
		private static Browser Login(string choice, string name, string password)
		{
			Browser b = new Browser();
			b.Get("/law/index.aspx");
			b.Submit("DropDownList1", choice, "txname", name, "txpwd", password, "Button1", "登 录");
			return b;
		}

		/// <summary>The firm creates a lawyer account; the lawyer logs in. Gives the lawyer's sid.</summary>
		private static Browser Lawyer(string name, out int sid)
		{
			// Every call logs the firm in afresh, so each lawyer is created in a new firm session.
			Browser firm = Login("1", "law", "law");
			firm.Get("/law/lawyeradd.aspx");
			firm.Submit("txname", name, "txpwd", "pw", "txpwd2", "pw", "Button1", "添 加");
			Assert.Contains("律师初始信息发布成功", firm.Html);
			// The sid is looked up by user name, which callers keep unique with Unique.Name.
			sid = Convert.ToInt32(Db.Row("select sid from lawyer where username='" + name + "'")["sid"]);
			return Login("2", name, "pw");
		}

		/// <summary>The value of a text box on the current page, which a browser posts back with the form.</summary>
		private static string Value(Browser b, string id)
		{
			// The pattern matches the first input tag carrying the given id, in any attribute
			// order. When there is no such tag, or the tag has no value attribute, both matches
			// fail and the result is an empty string.
			string input = Regex.Match(b.Html, "<input[^>]*id=\"" + id + "\"[^>]*>").Value;
			return Regex.Match(input, "value=\"([^\"]*)\"").Groups[1].Value;
		}

		[Fact]
		public void TheFirmLogsIntoItsFramesAndAWrongPasswordIsRefused()
		{
			Browser b = Login("1", "law", "wrong");
			Assert.EndsWith("/law/index.aspx", b.Url);
			Assert.Contains("用户名或者密码错误", b.Html);
			// After a failed login, a protected page answers with the not-logged-in text instead
			// of its content.
			Assert.Contains("您还没有登录", b.Get("/law/companyinfo.aspx"));

			b = Login("1", "law", "law");
			// A successful firm login lands on the frameset, whose top frame links the lawyer list
			// and logout.
			Assert.EndsWith("/law/mframe.aspx", b.Url);
			Assert.Contains("src=\"top.aspx\"", b.Html);
			Assert.Contains("lawyerlist.aspx", b.Get("/law/top.aspx"));
			Assert.Contains("logout.aspx", b.Html);
		}

		[Fact]
		public void TheFirmEditsItsProfileAndServices()
		{
			// A unique text makes the row check prove that this run's post was saved.
			string text = Unique.Name("简介");
			Browser b = Login("1", "law", "law");
			b.Get("/law/companyinfo.aspx");
			Assert.Contains("value=\"律师事务所\"", b.Html);
			b.Submit("txname", "律师事务所", "txaddress", "中山路1号", "txtel", "5550103", "txfax", "", "txurl", "", "txemail", "",
				"txcontent", text, "txservice", "服务" + text, "bnSubmit", "提 交");
			Assert.Contains("公司信息维护成功", b.Html);
			DataRow row = Db.Row("select * from lawcompany where sid=1");
			Assert.Equal(text, row["content"]);
			Assert.Equal("服务" + text, row["service"]);
			Assert.Equal("中山路1号", row["address"]);
		}

		[Fact]
		public void TheFirmCreatesListsAndDeletesALawyerAccount()
		{
			string name = Unique.Name("lw");
			int sid;
			Browser lawyer = Lawyer(name, out sid);
			Assert.EndsWith("/lawp/mframe.aspx", lawyer.Url);
			Assert.Contains("src=\"personinfo.aspx\"", lawyer.Html);
			lawyer.Get("/house/info.aspx");
			// A lawyer session opens neither a company office page nor the firm's delete page;
			// both redirect to nologin.aspx.
			Assert.EndsWith("/house/nologin.aspx", lawyer.Url);
			lawyer.Get("/law/lawyerdel.aspx?sid=" + sid);
			Assert.EndsWith("/law/nologin.aspx", lawyer.Url);

			Browser b = Login("1", "law", "law");
			// The firm's session does not open company office pages either.
			b.Get("/house/info.aspx");
			Assert.EndsWith("/house/nologin.aspx", b.Url);
			Assert.Contains("lawyerdel.aspx?sid=" + sid + "\"", b.Get("/law/lawyerlist.aspx"));
			Assert.Contains(name, b.Html);
			b.Get("/law/lawyerdel.aspx?sid=" + sid);
			Assert.Contains("删除成功", b.Html);
			Assert.Null(Db.Row("select sid from lawyer where sid=" + sid));
			// Once the account is deleted, the lawyer's old credentials are refused.
			Assert.Contains("用户名或者密码错误", Login("2", name, "pw").Html);
		}

		[Fact]
		public void TheFirmChangesItsPasswordOnlyWithTheRightOldOneAndLogsOut()
		{
			Browser b = Login("1", "law", "law");
			b.Get("/law/changepwd.aspx");
			b.Submit("pwd1", "wrong", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
			Assert.Contains("当前密码输入有误", b.Html);
			Assert.Equal("law", Db.Row("select password from lawcompany where sid=1")["password"]);

			b.Submit("pwd1", "law", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
			Assert.Contains("密码修改成功", b.Html);
			// A fresh login with the new password must reach the frameset.
			Assert.EndsWith("/law/mframe.aspx", Login("1", "law", "new").Url);
			// The password is set back to law, because every other test logs the firm in with it.
			b.Submit("pwd1", "new", "pwd2", "law", "pwd3", "law", "bnSubmit", "修 改");
			Assert.Equal("law", Db.Row("select password from lawcompany where sid=1")["password"]);

			Assert.Contains("您已经安全退出", b.Get("/law/logout.aspx"));
			b.Get("/law/lawyerlist.aspx");
			Assert.EndsWith("/law/nologin.aspx", b.Url);
		}

		[Fact]
		public void TheLawyerEditsTheProfileWithAPhotoAndALogo()
		{
			int sid;
			Browser b = Lawyer(Unique.Name("lp"), out sid);
			byte[] gif = Encoding.ASCII.GetBytes("GIF89a-photo");
			b.Get("/lawp/personinfo.aspx");
			// Each post sends the four picture fields, because the page keeps upload results in
			// them between posts; the stored photo name is read back from pic1new.
			b.SubmitFile("File1", "photo.gif", gif, "bnUpload", "上传照片", "pic1old", "", "pic1new", "", "pic2old", "", "pic2new", "");
			Assert.Contains("图片上传成功", b.Html);
			string photo = Value(b, "pic1new");
			Assert.EndsWith(".gif", photo);
			// The png name is refused, while the same bytes named .jpg are accepted next.
			b.SubmitFile("File2", "logo.png", gif, "bnUpload2", "上传标志", "pic1old", "", "pic1new", photo, "pic2old", "", "pic2new", "");
			Assert.Contains("请选择jpg或gif文件", b.Html);
			b.SubmitFile("File2", "logo.jpg", gif, "bnUpload2", "上传标志", "pic1old", "", "pic1new", photo, "pic2old", "", "pic2new", "");
			string logo = Value(b, "pic2new");
			Assert.EndsWith(".jpg", logo);
			b.Submit("txname", "张律师", "txaddress", "", "txtel", "5550104", "txfax", "", "txurl", "", "txemail", "", "txcontent", "房产律师",
				"pic1old", "", "pic1new", photo, "pic2old", "", "pic2new", logo, "bnSubmit", "提 交");
			Assert.Contains("信息维护成功", b.Html);

			DataRow row = Db.Row("select * from lawyer where sid=" + sid);
			Assert.Equal("张律师", row["name"]);
			// The photo is stored in param1 and the logo in logo.
			Assert.Equal(photo, row["param1"]);
			Assert.Equal(logo, row["logo"]);
			Assert.Equal("GIF89a-photo", new Browser().Get("/upimage/" + photo));
			Assert.Contains("src=\"/upimage/" + logo + "\"", b.Get("/lawp/personinfo.aspx"));
			// Posting the page's current picture values back with a text-only change must keep the
			// stored photo.
			b.Submit("txname", "张律师", "txcontent", "只改简介", "pic1old", Value(b, "pic1old"), "pic1new", Value(b, "pic1new"),
				"pic2old", Value(b, "pic2old"), "pic2new", Value(b, "pic2new"), "bnSubmit", "提 交");
			Assert.Equal(photo, Db.Row("select param1 from lawyer where sid=" + sid)["param1"]);
			// the upload button with no file chosen keeps the photo
			b.SubmitFile("File1", "", new byte[0], "bnUpload", "上传照片", "pic1old", Value(b, "pic1old"), "pic1new", Value(b, "pic1new"),
				"pic2old", Value(b, "pic2old"), "pic2new", Value(b, "pic2new"));
			Assert.Equal(photo, Value(b, "pic1new"));
			Assert.Equal("GIF89a-photo", new Browser().Get("/upimage/" + photo));
		}

		[Fact]
		public void TheLawyerAnswersAnOpenQuestionAndEditsTheAnswer()
		{
			string title = Unique.Name("问");
			LawreferDT question = new LawreferDT();
			question.title = title;
			question.content = "定金能退吗";
			question.username = "网友";
			question.askdate = DateTime.Now;
			question.replydate = DateTime.Now;
			// param1 "0" marks an open question. A reply sets it to "1" and stores the lawyer's
			// sid as replyuser, which moves the question from question1.aspx to question2.aspx.
			question.param1 = "0";
			LawreferBN bn = new LawreferBN(null);
			bn.Add(question);
			bn.Dispose();
			string sid = Db.Row("select sid from lawrefer where title='" + title + "'")["sid"].ToString();

			int lawyer;
			Browser b = Lawyer(Unique.Name("lq"), out lawyer);
			Assert.Contains("reply.aspx?sid=" + sid + "\"", b.Get("/lawp/question1.aspx"));
			b.Get("/lawp/reply.aspx?sid=" + sid);
			b.Submit("TEXTAREA1", "可以协商", "Button1", "提 交");
			Assert.Contains("咨询信息回复成功", b.Html);
			DataRow row = Db.Row("select * from lawrefer where sid=" + sid);
			Assert.Equal("1", row["param1"]);
			Assert.Equal(lawyer.ToString(), row["replyuser"]);
			Assert.DoesNotContain("reply.aspx?sid=" + sid + "\"", b.Get("/lawp/question1.aspx"));

			Assert.Contains("reply.aspx?sid=" + sid + "\"", b.Get("/lawp/question2.aspx"));
			Assert.Contains("可以协商", b.Html);
			// The reply page opens with the earlier answer in its textarea, and a second post
			// overwrites it.
			Assert.Contains("可以协商</textarea>", b.Get("/lawp/reply.aspx?sid=" + sid));
			b.Submit("TEXTAREA1", "定金一般不退", "Button1", "提 交");
			Assert.Equal("定金一般不退", Db.Row("select reply from lawrefer where sid=" + sid)["reply"]);
		}

		[Fact]
		public void TheLawyerChangesThePasswordOnlyWithTheRightOldOneAndLogsOut()
		{
			string name = Unique.Name("lc");
			int sid;
			Browser b = Lawyer(name, out sid);
			// The lawyer's top frame links the open-question list.
			Assert.Contains("question1.aspx", b.Get("/lawp/top.aspx"));
			b.Get("/lawp/changepwd.aspx");
			b.Submit("pwd1", "wrong", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
			Assert.Contains("当前密码输入有误", b.Html);
			b.Submit("pwd1", "pw", "pwd2", "new", "pwd3", "new", "bnSubmit", "修 改");
			Assert.Contains("密码修改成功", b.Html);
			Assert.EndsWith("/lawp/mframe.aspx", Login("2", name, "new").Url);

			Assert.Contains("您已经安全退出", b.Get("/lawp/logout.aspx"));
			// After logout, each lawyer page redirects to nologin.aspx in /lawp.
			foreach (string page in new string[] {"personinfo.aspx", "question1.aspx", "question2.aspx", "changepwd.aspx"})
			{
				b.Get("/lawp/" + page);
				Assert.EndsWith("/lawp/nologin.aspx", b.Url);
			}
		}
	}
}
