using System;
using System.Data;
using System.Web;
using System.Web.UI;
using Solrizo.Common.Database;
using Solrizo.Utils;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.DB;

namespace Solrizo.DravoLia.Business
{
	#region 楼盘图片类型
	/// <summary>
	///楼盘图片类型操作的组合类.
	/// </summary>
	public class LoupanimagetypeBN:Solrizo.DravoLia.BaseClass.BaseBusiness
	{
		/// <summary>
		/// One LoupanimagetypeDB is created per instance, and the data methods fail once Dispose
		/// has cleared it.
		/// </summary>
		private LoupanimagetypeDB db=null;

		/// <summary>
		/// Initializes a new instance of the <see cref="LoupanimagetypeBN"/> class.
		/// </summary>
		/// <param name="page">当前执行页面.</param>
		public LoupanimagetypeBN(System.Web.UI.Page page):base(page)
		{
			db=new LoupanimagetypeDB(curDBOperater);
		}

		public LoupanimagetypeBN(System.Web.UI.Page page, DBOperate oper) : base(page, oper)
		{
			this.db = new LoupanimagetypeDB(this.curDBOperater);
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		public void Dispose()
		{
			base.Dispose();

			if(db!=null)
				db=null;
		}

		/// <summary>
		/// 添加.
		/// </summary>
		/// <param name="detail">楼盘图片类型DT.</param>
		public bool Add(LoupanimagetypeDT detail)
		{
			bool ret=false;

			// Exceptions from the DB layer are not caught here; they pass straight to the caller.
			try
			{
				ret=db.Add(detail);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// 修改.
		/// </summary>
		/// <param name="detail">楼盘图片类型DT.</param>
		public bool Edit(LoupanimagetypeDT detail)
		{
			bool ret=false;

			try
			{
				ret=db.Edit(detail);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// 删除楼盘图片类型.
		/// </summary>
		/// <param name="sid">楼盘图片类型的ID.</param>
		public bool Delete(int sid)
		{
			bool ret=false;

			try
			{
				ret=db.Delete(sid);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// 获取楼盘图片类型.
		/// </summary>
		/// <param name="sid">楼盘图片类型的ID.</param>
		public LoupanimagetypeDT Get(int sid)
		{
			LoupanimagetypeDT ret=null;

			try
			{
				ret=db.Get(sid);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// 查询楼盘图片类型.
		/// </summary>
		public DataTable GetList()
		{
			// Only sid and typename are read, and both base properties must be set before
			// CommonGetList runs. No Order is set here.
			base.DBFieldList="sid,typename";
			base.DBTable="loupanimagetype";

			return base.CommonGetList();
		}
//------------------------------按字段查询开始------------------------------
	    /// <summary>
	    ///按序号查询.
	    /// </summary>
	    /// <param name="sid">序号.</param >
	    public void Querysid(int sid)
	    {
	    	base.Filter="sid= "+sid;
	    }

	    /// <summary>
	    ///按类型名称查询.
	    /// </summary>
	    /// <param name="typename">类型名称.</param >
	    public void Querytypename(string typename)
	    {
	    	// Null or whitespace-only input leaves Filter unchanged. Otherwise the escaped text is
	    	// matched anywhere in typename, so "a" matches every name containing that letter.
	    	if(typename!=null && typename.Trim()!="")
	    		base.Filter="typename like '%"+ StringUtils.ToSQL(typename) +"%'";
	    }
//------------------------------按字段查询结束------------------------------
	}
	#endregion
}
