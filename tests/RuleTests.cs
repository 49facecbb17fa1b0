using System;
using System.Collections;
using System.Data;
using Solrizo.Common;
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
			string s = "";
			while (e.MoveNext())
				s += e.Current;
			return s;
		}

		[Fact]
		public void BinaryTreeInsertsAtTheSlotTheCursorLeftAndRemovesLeavesOnly()
		{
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
			Hashtable back = WebUtils.UnPack(WebUtils.Pack(values));
			Assert.Equal("3", back["pageno"]);
			Assert.Equal("a&b=c 中文", back["key"]);
			Assert.Null(WebUtils.Pack(new Hashtable()));
		}

		private class PagingPage : CommonBasePage
		{
			public string Run(string hiddenText)
			{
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
			Assert.Equal("O''Brien", StringUtils.ToSQL("O'Brien"));
			Assert.Equal("", StringUtils.ToSQL(null));
			Assert.Equal("a &lt;b&gt;<br>c", StringUtils.ToHtml("a <b>\r\nc"));
			Assert.Equal("<p class=&quot;x&quot;>&</p>", StringUtils.ToTxt("&lt;p class=&quot;x&quot;&gt;&amp;&lt;/p&gt;"));
		}

		[Fact]
		public void UbbCodeBecomesHtmlAfterTheTextIsEncoded()
		{
			BbsBN.UbbReplaceA ubb = new BbsBN.UbbReplaceA();
			string stored = ubb.StrEncode("<script>\n[B]hi[/b] [URL=http://a/]a[/URL][IMG]x.gif[/IMG]");
			Assert.Equal("&lt;script&gt;<br><b>hi</b> <a href=\"http://a/\" target=\"_blank\">a</a><img src=\"x.gif\" border=\"0\">", ubb.UbbReplace(stored));
			Assert.Equal("a<b>", ubb.StrDecode(ubb.StrEncode("a<b>")));
		}

		[Fact]
		public void CipherHashesAsTheForumDoes()
		{
			Assert.Equal("21232F297A57A5A743894A0E4A801FC3", Cipher.EncryptMD5("admin"));
		}
	}
}
