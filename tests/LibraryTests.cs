/*
 * Exercises the Solrizo controls on /example/index.aspx: menu postbacks, the image response, which
 * browsers are sent the menu script, and the markup that the panel and dialog scripts need. The
 * user agent is set on each Browser so that the page's browser check decides what gets rendered.
 * The last test calls WebConfigManager in-process rather than over HTTP.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Solrizo.Utils;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// The Solrizo library's example page (/example/): menus, panel, dialog, form and picture.
	/// </summary>
	[Collection("site")]
	public class LibraryTests
	{
		/// <summary>
		/// The Theory below pairs each of these three agent strings with true and a null agent with
		/// false.
		/// </summary>
		private const string IE = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
		private const string NN6 = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:0.9.4.1) Gecko/20020508 Netscape6/6.2.3";
		private const string Chromium = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/156.0.0.0 Safari/537.36";

		[Fact]
		public void MenuItemsPostBackTheirSelection()
		{
			Browser b = new Browser();
			b.UserAgent = IE;
			b.Get("/example/index.aspx");
			b.Submit("__EVENTTARGET", "Menu1", "__EVENTARGUMENT", "sellshop");
			Assert.Contains("Menu1：商铺（sellshop）", b.Html);
			// the menus come back from view state: the context menu's item posts back too
			b.Submit("__EVENTTARGET", "Menu2", "__EVENTARGUMENT", "right");
			Assert.Contains("Menu2：右边（right）", b.Html);
		}

		[Fact]
		public void PictureIsAJpeg()
		{
			// Uses HttpWebRequest directly because the body is binary. A JPEG begins with the
			// bytes FF D8.
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(SiteFixture.Url + "/example/index.aspx?img=1");
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			using (Stream s = response.GetResponseStream())
			{
				Assert.Equal("image/jpeg", response.ContentType.ToLower());
				Assert.Equal(0xFF, s.ReadByte());
				Assert.Equal(0xD8, s.ReadByte());
			}
		}

		[Theory]
		[InlineData(IE, true)]
		[InlineData(NN6, true)]
		[InlineData(Chromium, true)]
		[InlineData(null, false)]
		public void MenusScriptOnlyTheBrowsersTheyKnow(string userAgent, bool scripted)
		{
			Browser b = new Browser();
			b.UserAgent = userAgent;
			// The page is HTML-decoded first so that calls inside attributes, where quotes appear
			// as entities, match the regex. The stylesheet class is expected for any agent, the
			// menu script only for the known ones.
			string html = HttpUtility.HtmlDecode(b.Get("/example/index.aspx"));
			Assert.Contains(".aspnmG {", html);
			Assert.Equal(scripted, html.Contains("function aspnm_itemMsOver("));
			// every call the markup and scripts make is defined by the scripts written
			foreach (Match call in Regex.Matches(html, @"\b((aspnm|MM)_\w+)\("))
				Assert.Contains("function " + call.Groups[1].Value + "(", html);
		}

		[Fact]
		public void PanelDialogAndFormRenderWhatTheirScriptNeeds()
		{
			string html = new Browser().Get("/example/index.aspx");
			Assert.Contains("<form name=\"Form1\" method=\"post\" id=\"Form1\">", html);
			Assert.Matches("<div id=\"Panel1\" onclick=\"MM_dragLayer\\(&#39;Panel1&#39;,[^>]*style=\"top:100px;[^\"]*POSITION:absolute;\">", html);
			// the dialog's title bar comes before its content
			Assert.Matches("<div id=\"Dialog1\"[^>]*>\\s*<table width=100% border=0 ><tr><td></td><td[^>]*bgcolor=\"Silver\">验证码</td><td></td></tr></table><img", html);
		}

		[Fact]
		public void WebConfigManagerReadsTheAppSettings()
		{
			WebConfigManager config = new WebConfigManager();
			// An existing key returns its value and a missing key returns null.
			Assert.Contains("14330", config.GetValue("ConnectionString"));
			Assert.Null(config.GetValue("NoSuchKey"));
		}
	}
}
