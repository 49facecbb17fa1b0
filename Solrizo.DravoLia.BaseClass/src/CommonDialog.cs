/*
 * Escapes backslashes before quotes so the added backslashes are not doubled, drops \r and writes
 * \n as an escape, then writes an alert script into the current response.
 */
using System;
using System.Web;

namespace Solrizo.DravoLia.BaseClass
{
	/// <summary>
	/// 对话框
	/// </summary>
	public class CommonDialog
	{
		/// <summary>
		/// 在浏览器中弹出提示
		/// </summary>
		public static void Show(string message)
		{
			message = message.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "\\n");
			HttpContext.Current.Response.Write("<script language=javascript>alert('" + message + "');</script>");
		}
	}
}
