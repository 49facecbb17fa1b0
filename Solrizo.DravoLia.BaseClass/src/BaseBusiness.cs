/*
 * Builds and runs one select statement for a subclass. The subclass sets the field list (default
 * *) and the table, callers add filters and an order, and CommonGetList joins them as select …
 * from … [where …] [order by …] and runs it through the DBOperate. Both constructors hook the
 * page's Unload to Dispose, so the DBOperate is disposed when the page ends, even when the caller
 * supplied it.
 */
using System;
using System.Data;
using System.Web.UI;
using Solrizo.Common.Database;

namespace Solrizo.DravoLia.BaseClass
{
	/// <summary>
	/// 业务类的基类：按 DBFieldList、DBTable、Filter、Order 组成查询。
	/// 连续设置的 Filter 以 and 相连，空条件不起作用。
	/// </summary>
	public class BaseBusiness
	{
		protected DBOperate curDBOperater;
		private string dbFieldList = "*";
		private string dbTable;
		private string filter = "";
		private string order = "";

		/// <summary>
		/// 新建 DBOperate，页面卸载时关闭
		/// </summary>
		protected BaseBusiness(Page page) : this(page, new DBOperate(BaseConfManager.GetConnectionStr()))
		{
		}

		/// <summary>
		/// 使用调用者的 DBOperate
		/// </summary>
		protected BaseBusiness(Page page, DBOperate oper)
		{
			curDBOperater = oper;
			if (page != null)
				page.Unload += new EventHandler(Page_Unload);
		}

		private void Page_Unload(object sender, EventArgs e)
		{
			Dispose();
		}

		public void Dispose()
		{
			if (curDBOperater != null)
				curDBOperater.Dispose();
		}

		public string Filter
		{
			set
			{
				if (value == null || value.Trim() == "")
					return;
				// Each new filter wraps the text so far: setting a=1, then b=2, then c=3 gives
				// ((a=1) and (b=2)) and (c=3); values are inserted as written.
				if (filter == "")
					filter = value;
				else
					filter = "(" + filter + ") and (" + value + ")";
			}
		}

		public string Order
		{
			set
			{
				order = value == null ? "" : value;
			}
		}

		protected string DBFieldList
		{
			set
			{
				dbFieldList = value;
			}
		}

		protected string DBTable
		{
			set
			{
				dbTable = value;
			}
		}

		protected DataTable CommonGetList()
		{
			string sql = "select " + dbFieldList + " from " + dbTable;
			if (filter != "")
				sql += " where " + filter;
			if (order.Trim() != "")
				sql += " order by " + order;
			return curDBOperater.RunProcedure(sql, dbTable);
		}
	}
}
