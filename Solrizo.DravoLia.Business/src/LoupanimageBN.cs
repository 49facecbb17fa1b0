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
	#region 楼盘图片信息表
	/// <summary>
	///楼盘图片信息操作的组合类.
	/// </summary>
	public class LoupanimageBN:Solrizo.DravoLia.BaseClass.BaseBusiness
	{
		/// <summary>
		/// One LoupanimageDB is created per instance, and all data methods use it until Dispose
		/// clears the reference.
		/// </summary>
		private LoupanimageDB db=null;

		/// <summary>
		/// Initializes a new instance of the <see cref="LoupanimageBN"/> class.
		/// </summary>
		/// <param name="page">当前执行页面.</param>
		public LoupanimageBN(System.Web.UI.Page page):base(page)
		{
			db=new LoupanimageDB(curDBOperater);
		}

		public LoupanimageBN(System.Web.UI.Page page, DBOperate oper) : base(page, oper)
		{
			this.db = new LoupanimageDB(this.curDBOperater);
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		public void Dispose()
		{
			// Only the reference is cleared after base cleanup, so any data call made afterwards
			// meets a null db.
			base.Dispose();

			if(db!=null)
				db=null;
		}

		/// <summary>
		/// 添加.
		/// </summary>
		/// <param name="detail">楼盘图片DT.</param>
		public bool Add(LoupanimageDT detail)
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
		/// <param name="detail">楼盘图片DT.</param>
		public bool Edit(LoupanimageDT detail)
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
		/// 删除楼盘图片.
		/// </summary>
		/// <param name="sid">楼盘图片的ID.</param>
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
		/// 获取楼盘图片.
		/// </summary>
		/// <param name="sid">楼盘图片的ID.</param>
		public LoupanimageDT Get(int sid)
		{
			LoupanimageDT ret=null;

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
		/// 查询楼盘图片.
		/// </summary>
		public DataTable GetList()
		{
			base.DBFieldList="sid,loupanid,filename,typeid,isvalid";
			base.DBTable="loupanimage";
			// This is the only list in this set with a fixed order: rows come back highest sid
			// first. It assigns over any Order set earlier.
			base.Order="sid desc";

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
	    ///按楼盘ID查询.
	    /// </summary>
	    /// <param name="loupanid">楼盘ID.</param >
	    public void Queryloupanid(int loupanid)
	    {
	    	// This is an exact match on the owning loupan's ID; 0 is applied like any other value.
	    	base.Filter="loupanid= "+loupanid;
	    }

	    /// <summary>
	    ///按文件名称查询.
	    /// </summary>
	    /// <param name="filename">文件名称.</param >
	    public void Queryfilename(string filename)
	    {
	    	// Blank names set no filter. "jpg" matches any filename containing it, not only the
	    	// extension.
	    	if(filename!=null && filename.Trim()!="")
	    		base.Filter="filename like '%"+ StringUtils.ToSQL(filename) +"%'";
	    }

	    /// <summary>
	    ///按类型查询.
	    /// </summary>
	    /// <param name="typeid">类型.</param >
	    public void Querytypeid(int typeid)
	    {
	    	base.Filter="typeid= "+typeid;
	    }

	    /// <summary>
	    ///按是否有效查询.
	    /// </summary>
	    /// <param name="isvalid">是否有效.</param >
	    public void Queryisvalid(int isvalid)
	    {
	    	base.Filter="isvalid= "+isvalid;
	    }
//------------------------------按字段查询结束------------------------------
	}
	#endregion
}
