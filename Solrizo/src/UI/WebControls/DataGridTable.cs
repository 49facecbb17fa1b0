/*
 * Keeps MaxRecord in view state (0 until set) and turns a postback argument, parsed as an integer
 * page index, into the DataGrid's PageIndexChanged event.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Solrizo.UI.WebControls
{
	/// <summary>
	/// 分页表格：记录总数 MaxRecord，回发参数为新页的序号（从 0 开始）时翻页
	/// </summary>
	public class DataGridTable : DataGrid, IPostBackEventHandler
	{
		public int MaxRecord
		{
			get
			{
				object o = ViewState["MaxRecord"];
				return o == null ? 0 : (int)o;
			}
			set
			{
				ViewState["MaxRecord"] = value;
			}
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			OnPageIndexChanged(new DataGridPageChangedEventArgs(this, Convert.ToInt32(eventArgument)));
		}
	}
}
