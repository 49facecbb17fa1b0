/*
 * Prepares forum posts: StrEncode HTML-encodes text before it is stored and StrDecode undoes that.
 * UbbReplace, used for display, turns line breaks into <br> and then runs every row of the ubb
 * table over the text in order, ignoring case.
 */
using System;
using System.Web;
using System.Text.RegularExpressions;

namespace BbsBN
{
	/// <summary>
	/// 论坛的 UBB 代码：保存前转义 html，显示时把 UBB 标记换成 html
	/// </summary>
	public class UbbReplaceA
	{
		/// <summary>
		/// Each row is a pattern and its replacement; $1 and $2 are the pattern's groups, and the
		/// lazy (.*?) ends a tag at the nearest closing tag.
		/// </summary>
		private static string[,] ubb = {
			{@"\[b\](.*?)\[/b\]", "<b>$1</b>"},
			{@"\[i\](.*?)\[/i\]", "<i>$1</i>"},
			{@"\[u\](.*?)\[/u\]", "<u>$1</u>"},
			{@"\[color=([#\w]+)\](.*?)\[/color\]", "<font color=\"$1\">$2</font>"},
			{@"\[size=(\d)\](.*?)\[/size\]", "<font size=\"$1\">$2</font>"},
			{@"\[img\](.*?)\[/img\]", "<img src=\"$1\" border=\"0\">"},
			{@"\[url\](.*?)\[/url\]", "<a href=\"$1\" target=\"_blank\">$1</a>"},
			{@"\[url=(.*?)\](.*?)\[/url\]", "<a href=\"$1\" target=\"_blank\">$2</a>"},
			{@"\[email\](.*?)\[/email\]", "<a href=\"mailto:$1\">$1</a>"},
			{@"\[quote\](.*?)\[/quote\]", "<blockquote>$1</blockquote>"}
		};

		/// <summary>
		/// 保存前转义 html
		/// </summary>
		public string StrEncode(string str)
		{
			return HttpUtility.HtmlEncode(str);
		}

		/// <summary>
		/// 还原转义的文字
		/// </summary>
		public string StrDecode(string str)
		{
			return HttpUtility.HtmlDecode(str);
		}

		/// <summary>
		/// UBB 标记换成 html，换行换成 &lt;br&gt;
		/// </summary>
		public string UbbReplace(string str)
		{
			// Runs before the patterns because '.' does not match \n, so once every line break is
			// a <br> a tag pair can span several lines.
			str = str.Replace("\r\n", "\n").Replace("\n", "<br>");
			for (int i = 0; i < ubb.GetLength(0); i++)
				str = Regex.Replace(str, ubb[i, 0], ubb[i, 1], RegexOptions.IgnoreCase);
			return str;
		}
	}
}
