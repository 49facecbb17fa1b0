using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Solrizo.Utils;

namespace Solrizo.Common
{
	/// <summary>
	/// 带翻页参数的页面基类。参数以 WebUtils.Pack 的串保存在 ParamValue 中：
	/// 首次请求由 UnPack() 从请求参数 paramstr 取得，之后放在页面的隐藏文本框 txtParamstr 里回传。
	/// </summary>
	public class CommonBasePage : Page
	{
		private string paramValue;

		protected string ParamValue
		{
			get
			{
				return paramValue;
			}
			set
			{
				paramValue = value;
			}
		}

		/// <summary>
		/// 解压请求中的参数串
		/// </summary>
		protected string UnPack()
		{
			return Request.QueryString["paramstr"];
		}

		/// <summary>
		/// 参数串放入隐藏框的部分：整个串作为一部分
		/// </summary>
		protected string PackPart(string paramValue)
		{
			return paramValue == null ? "" : paramValue;
		}

		/// <summary>
		/// 取回隐藏框中的参数串
		/// </summary>
		protected string UnPackPart(string text)
		{
			return text == null || text.Length == 0 ? null : text;
		}

		/// <summary>
		/// 参数值，没有时为 null
		/// </summary>
		protected string GetValue(string key)
		{
			Hashtable values = WebUtils.UnPack(paramValue);
			return values == null ? null : (string)values[key];
		}

		protected void AddValue(string key, string value)
		{
			Hashtable values = WebUtils.UnPack(paramValue);
			if (values == null)
				values = new Hashtable();
			values[key] = value;
			paramValue = WebUtils.Pack(values);
		}

		/// <summary>
		/// 分页绑定 DataTable
		/// </summary>
		public static void SetPage(DataGrid dg, DataTable dt)
		{
			DataGridUtils.SetPage(dg, dt);
		}
	}
}
