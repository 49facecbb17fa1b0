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
	#region 楼盘打分IP表
	/// <summary>
	///楼盘打分IP操作的组合类.
	/// </summary>
	public class LouscoreipBN:Solrizo.DravoLia.BaseClass.BaseBusiness
	{
		/// <summary>
		/// One LouscoreipDB is created per instance; unlike LouscoreBN this class offers no AddId.
		/// </summary>
		private LouscoreipDB db=null;

		/// <summary>
		/// Initializes a new instance of the <see cref="LouscoreipBN"/> class.
		/// </summary>
		/// <param name="page">当前执行页面.</param>
		public LouscoreipBN(System.Web.UI.Page page):base(page)
		{
			db=new LouscoreipDB(curDBOperater);
		}

		public LouscoreipBN(System.Web.UI.Page page, DBOperate oper) : base(page, oper)
		{
			this.db = new LouscoreipDB(this.curDBOperater);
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
		/// <param name="detail">楼盘打分IPDT.</param>
		public bool Add(LouscoreipDT detail)
		{
			bool ret=false;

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
		/// <param name="detail">楼盘打分IPDT.</param>
		public bool Edit(LouscoreipDT detail)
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
		/// 删除楼盘打分IP.
		/// </summary>
		/// <param name="sid">楼盘打分IP的ID.</param>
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
		/// 获取楼盘打分IP.
		/// </summary>
		/// <param name="sid">楼盘打分IP的ID.</param>
		public LouscoreipDT Get(int sid)
		{
			LouscoreipDT ret=null;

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
		/// 查询楼盘打分IP.
		/// </summary>
		public DataTable GetList()
		{
			// Both base properties are set before CommonGetList; no Order is set, and any Filter
			// from a Query call made beforehand is left as is.
			base.DBFieldList="sid,scoreid,ip";
			base.DBTable="louscoreip";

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
	    ///按评分查询.
	    /// </summary>
	    /// <param name="scoreid">评分.</param >
	    public void Queryscoreid(int scoreid)
	    {
	    	// scoreid is an exact int match, with no skip for 0.
	    	base.Filter="scoreid= "+scoreid;
	    }

	    /// <summary>
	    ///按IP查询.
	    /// </summary>
	    /// <param name="ip">IP.</param >
	    public void Queryip(string ip)
	    {
	    	if(ip!=null && ip.Trim()!="")
	    		base.Filter="ip like '%"+ StringUtils.ToSQL(ip) +"%'";
	    }
//------------------------------按字段查询结束------------------------------
	}
	#endregion
}
