/*
 * Redirects during OnInit unless the session holds a permission string and, when Code is set, one
 * of its comma-separated entries equals Code exactly; entries are not trimmed, so in "a, b" the
 * second entry is " b".
 */
using System;
using Solrizo.Common;

namespace Solrizo.DravoLia.BaseClass
{
	/// <summary>
	/// 后台管理页面的基类：Session["User.Permission"] 中没有本页的权限代码 Code 时转到无权限页。
	/// 未设 Code 的页面只要求已登录。
	/// </summary>
	public class BasePage : CommonBasePage
	{
		private string code;

		protected string Code
		{
			set
			{
				code = value;
			}
		}

		override protected void OnInit(EventArgs e)
		{
			object permission = Session["User.Permission"];
			if (permission == null || (code != null && Array.IndexOf(permission.ToString().Split(','), code) < 0))
				Response.Redirect("/manage/nopermit.aspx");
			base.OnInit(e);
		}
	}
}
