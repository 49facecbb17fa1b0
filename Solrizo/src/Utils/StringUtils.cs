using System;

namespace Solrizo.Utils
{
	/// <summary>
	/// 字符串处理
	/// </summary>
	public class StringUtils
	{
		/// <summary>
		/// 用于 SQL 语句中的字符串常量：单引号加倍，null 为空串
		/// </summary>
		public static string ToSQL(string str)
		{
			if (str == null)
				return "";
			return str.Replace("'", "''");
		}

		/// <summary>
		/// 文本转为 HTML 显示：转义 html 代码，换行变为 &lt;br&gt;
		/// </summary>
		public static string ToHtml(string str)
		{
			if (str == null)
				return "";
			str = str.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
			return str.Replace("\r\n", "<br>").Replace("\n", "<br>");
		}

		/// <summary>
		/// 还原转义的 html 代码（&amp;quot; 由调用者还原）
		/// </summary>
		public static string ToTxt(string str)
		{
			if (str == null)
				return "";
			return str.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
		}
	}
}
