/*
 * Tests the framework classes in process: with no Collection attribute they run without the site
 * fixture, and with no database. Join concatenates an enumerator's Current values, so a traversal
 * of one-letter values reads as a string such as "bac". PagingPage subclasses CommonBasePage to
 * reach its pack, unpack and value helpers. The other tests feed fixed inputs to string escaping,
 * UBB markup, MD5, embedded resources, menu XML, templates, dates and code generators.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using Solrizo.Common;
using Solrizo.UI.WebControls;
using Solrizo.Utils;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// Rules of the framework part that need no database.
	/// </summary>
	public class RuleTests
	{
		private static string Join(IEnumerator e)
		{
			// An empty enumerator gives "".
			string s = "";
			while (e.MoveNext())
				s += e.Current;
			return s;
		}

		[Fact]
		public void BinaryTreeInsertsAtTheSlotTheCursorLeftAndRemovesLeavesOnly()
		{
			// "a" becomes the root. MoveLeft moves onto a's empty left slot and "b" fills it.
			// MoveUp and MoveRight lead to a's right slot for "c", after which the cursor rests on
			// c.
			BinaryTree tree = new BinaryTree();
			tree.Insert("a");
			tree.MoveLeft();
			tree.Insert("b");
			tree.MoveUp();
			tree.MoveRight();
			tree.Insert("c");
			Assert.True(tree.IsRightChild());
			Assert.Equal("bac", Join(tree.InOrderTraversal()));
			Assert.Equal("abc", Join(tree.PreOrderTraversal()));

			tree.MoveRoot();
			// The root still has children, so Remove throws. Removing the leaf b returns its value
			// and leaves the cursor on a.
			Assert.Throws<SystemException>(() => tree.Remove());
			tree.MoveLeft();
			Assert.Equal("b", tree.Remove());
			Assert.Equal("a", tree.GetValue());
			Assert.False(tree.HasLeft());
			Assert.Equal("ac", Join(tree.PreOrderTraversal()));
		}

		[Fact]
		public void TreeKeepsChildrenAsFirstChildThenSiblings()
		{
			Tree tree = new Tree();
			// The first AddChild sets the root "r". After that, "x" becomes r's first child (its
			// left) and "y" goes on x's right as x's sibling, which gives in-order "xyr".
			tree.AddChild("r");
			tree.AddChild("x");
			tree.AddChild("y");
			// r's first child x on the left, its sibling y on x's right.
			Assert.Equal("rxy", Join(tree.PreOrderTraversal()));
			Assert.Equal("xyr", Join(tree.InOrderTraversal()));
		}

		[Fact]
		public void PackRoundTripsValuesWithSeparators()
		{
			Hashtable values = new Hashtable();
			values["pageno"] = "3";
			values["key"] = "a&b=c 中文";
			// Values holding '&', '=', a space and Chinese text must come back unchanged. An empty
			// table packs to null.
			Hashtable back = WebUtils.UnPack(WebUtils.Pack(values));
			Assert.Equal("3", back["pageno"]);
			Assert.Equal("a&b=c 中文", back["key"]);
			Assert.Null(WebUtils.Pack(new Hashtable()));
		}

		private class PagingPage : CommonBasePage
		{
			public string Run(string hiddenText)
			{
				// Restores ParamValue from the hidden text, reads pageno, sets it to 4 and packs
				// again. From "" the old value is empty, so the result starts with "|". Run on
				// that packed text it returns "4|" followed by the same packed string.
				ParamValue = UnPackPart(hiddenText);
				string before = GetValue("pageno");
				AddValue("pageno", "4");
				return before + "|" + PackPart(ParamValue);
			}
		}

		[Fact]
		public void PagingStateSurvivesTheHiddenBox()
		{
			PagingPage page = new PagingPage();
			string first = page.Run("");
			Assert.StartsWith("|", first);
			string hidden = first.Substring(1);
			Assert.Equal("4|" + hidden, new PagingPage().Run(hidden));
		}

		[Fact]
		public void SetPagePullsThePageIndexBackAndCountsRecords()
		{
			Solrizo.Common.DataGridTable grid = new Solrizo.Common.DataGridTable();
			grid.PageSize = 10;
			grid.CurrentPageIndex = 5;
			DataTable dt = new DataTable();
			dt.Columns.Add("sid", typeof(int));
			for (int i = 0; i < 25; i++)
				dt.Rows.Add(i);
			// 25 rows at 10 a page give pages 0 to 2, so index 5 is pulled back to 2. An empty
			// clone pulls it to 0.
			CommonBasePage.SetPage(grid, dt);
			Assert.Equal(2, grid.CurrentPageIndex);
			Assert.Equal(25, grid.MaxRecord);
			Assert.Same(dt, grid.DataSource);

			CommonBasePage.SetPage(grid, dt.Clone());
			Assert.Equal(0, grid.CurrentPageIndex);
		}

		[Fact]
		public void StringUtilsQuoteForSqlAndConvertForDisplay()
		{
			// ToSQL doubles single quotes and turns null into "". ToHtml encodes angle brackets
			// and turns "\r\n" into <br>. ToTxt decodes &lt;, &gt; and &amp; but leaves &quot; as
			// it is.
			Assert.Equal("O''Brien", StringUtils.ToSQL("O'Brien"));
			Assert.Equal("", StringUtils.ToSQL(null));
			Assert.Equal("a &lt;b&gt;<br>c", StringUtils.ToHtml("a <b>\r\nc"));
			Assert.Equal("<p class=&quot;x&quot;>&</p>", StringUtils.ToTxt("&lt;p class=&quot;x&quot;&gt;&amp;&lt;/p&gt;"));
		}

		[Fact]
		public void UbbCodeBecomesHtmlAfterTheTextIsEncoded()
		{
			BbsBN.UbbReplaceA ubb = new BbsBN.UbbReplaceA();
			// StrEncode HTML-encodes the text and turns newlines into <br> first, so only UBB tags
			// become markup. The tags match case-insensitively ([B]…[/b]), and StrDecode reverses
			// StrEncode.
			string stored = ubb.StrEncode("<script>\n[B]hi[/b] [URL=http://a/]a[/URL][IMG]x.gif[/IMG]");
			Assert.Equal("&lt;script&gt;<br><b>hi</b> <a href=\"http://a/\" target=\"_blank\">a</a><img src=\"x.gif\" border=\"0\">", ubb.UbbReplace(stored));
			Assert.Equal("a<b>", ubb.StrDecode(ubb.StrEncode("a<b>")));
		}

		[Fact]
		public void CipherHashesAsTheForumDoes()
		{
			// An upper-case hex MD5 of the text, 32 characters long.
			Assert.Equal("21232F297A57A5A743894A0E4A801FC3", Cipher.EncryptMD5("admin"));
		}

		[Theory]
		[InlineData("Solrizo.UI.JS.IE4corevars.js", "aspnm_hideSelectElems = true|var aspnm_shadowEnabled = false|var aspnm_shadowColor = '#777777'|var aspnm_shadowOffest = 4")]
		[InlineData("Solrizo.UI.JS.NN6corevars.js", "aspnm_hideSelectElems = true")]
		[InlineData("Solrizo.UI.JS.IE4move.js", "_is_floating_menu_")]
		[InlineData("Solrizo.UI.JS.NN6move.js", "_is_floating_menu_")]
		[InlineData("Solrizo.UI.JS.IE4context.js", "_context_menu_")]
		[InlineData("Solrizo.UI.JS.NN6context.js", "_context_menu_")]
		[InlineData("Solrizo.UI.JS.IE4float.js", "_floating_offsetX|_floating_offsetY|_floating_alignment|_floating_menu_|_main_group_")]
		[InlineData("Solrizo.UI.JS.NN6float.js", "_floating_offsetX|_floating_offsetY|_floating_alignment|_floating_menu_|_main_group_")]
		[InlineData("Solrizo.UI.JS.IE4core.js", "function aspnm_updateCell(")]
		[InlineData("Solrizo.UI.JS.NN6core.js", "function aspnm_positionMenu(")]
		[InlineData("Solrizo.UI.JS.Move.js", "function MM_dragLayer(")]
		[InlineData("ALSARO.WebControls.Navigation.defaultStyle.css", ".aspnmIO")]
		public void ControlResourcesHoldTheTextTheCodeReplaces(string resource, string texts)
		{
			// Resource names are looked up in the assembly that holds WebMenu, and each
			// '|'-separated text must occur in the resource.
			Stream stream = typeof(WebMenu).Assembly.GetManifestResourceStream(resource);
			Assert.NotNull(stream);
			string content = new StreamReader(stream).ReadToEnd();
			foreach (string text in texts.Split('|'))
				Assert.Contains(text, content);
		}

		[Fact]
		public void MenuDataFillsOnlyWhatTheControlLeftUnset()
		{
			WebMenu menu = new WebMenu();
			// Values set before LoadMenuData stay: BaseURL keeps "/mine/". DefaultTarget, which
			// was unset, comes from the XML, and the top group's spacing reads 2. A leading XML
			// comment is accepted.
			menu.BaseURL = "/mine/";
			menu.DefaultItemSpacing = 5;
			menu.LoadMenuData("<!-- menu --><MenuData BaseURL='/xml/' DefaultTarget='main' DefaultItemSpacing='2'><MenuGroup>"
				+ "<MenuItem ID='a' Label='A'><MenuGroup ID='sub'><MenuItem ID='b' Label='B' /></MenuGroup></MenuItem></MenuGroup></MenuData>");
			Assert.Equal("/mine/", menu.BaseURL);
			Assert.Equal("main", menu.DefaultTarget);
			Assert.Equal(2, menu.TopGroup.ItemSpacing);
			Assert.Equal("B", menu.Groups["sub"].Items["b"].Label);
			// Items looks only inside its own group: "b" lives in "sub", so the top group throws
			// with the message below.
			Exception e = Assert.Throws<Exception>(() => menu.TopGroup.Items["b"]);
			Assert.Equal("Item 'b' not found.", e.Message);
		}

		[Fact]
		public void TemplateEngineFillsItsPlaceholders()
		{
			string file = Path.GetTempFileName();
			// The template is written in gb2312. SetVar on the same name keeps the last value, and
			// every $title$ is filled. Replace swaps literal text, and each line comes out ending
			// in "\r\n".
			File.WriteAllText(file, "<title>$title$</title>\n$body$ $title$", Encoding.GetEncoding("gb2312"));
			TemplateEngine template = new TemplateEngine(file);
			template.SetVar("title", "旧");
			template.SetVar("title", "新房");
			template.SetVar("body", "正文");
			template.Replace("<title>", "<h1>");
			Assert.Equal("<h1>新房</title>\r\n正文 新房\r\n", template.Content);
			File.Delete(file);
		}

		[Fact]
		public void DatesAndTicksCountInCalendarTerms()
		{
			// DiffYear counts calendar years crossed: one day across New Year counts as 1. A tick
			// made from a date converts back to that date at midnight.
			Assert.Equal(1, DateUtils.DiffYear(new DateTime(2019, 12, 31), new DateTime(2020, 1, 1)));
			Assert.Equal("2020-03-04", DateUtils.DateFormat(new DateTime(2020, 3, 4, 5, 6, 7)));
			long tick = TickUtils.GetTick("2020-03-04");
			Assert.Equal(new DateTime(2020, 3, 4), TickUtils.ConvertToDateTime(tick));
			Assert.Equal("2020-03-06", TickUtils.DateFormat(TickUtils.AddDays(tick, 2)));
		}

		[Fact]
		public void NextCodeCountsOnAtTheTopAndFillsTheFirstGapUnderAParent()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("code", typeof(string));
			foreach (string code in new string[] { "01", "02", "0101", "0103" })
				dt.Rows.Add(code);
			// Codes take two characters per level. At the top, after 01 and 02 comes 03. Under 01
			// the first gap between 0101 and 0103 is 0102. Under 02, which has no children, the
			// first code is 0201.
			Assert.Equal("03", CodeUtils.NextCode(null, 2, dt, "code"));
			Assert.Equal("0102", CodeUtils.NextCode("01", 2, dt, "code"));
			Assert.Equal("0201", CodeUtils.NextCode("02", 2, dt, "code"));
		}

		[Fact]
		public void RandomCodeNeverRepeatsACharacterNextToItself()
		{
			// With only "a" and "b" and no character next to itself, eight characters must
			// alternate. The default call gives four digits.
			string code = ValidaterCode.CreateRandomCode(8, "ab");
			Assert.True(code == "abababab" || code == "babababa", code);
			Assert.Matches("^[0-9]{4}$", ValidaterCode.CreateRandomCode());
		}
	}
}
