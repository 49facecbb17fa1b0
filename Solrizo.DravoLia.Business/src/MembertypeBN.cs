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
	#region 会员类型
	/// <summary>
	///会员类型操作的组合类.
	/// </summary>
	public class MembertypeBN:Solrizo.DravoLia.BaseClass.BaseBusiness
	{
		/// <summary>
		/// One MembertypeDB is created per instance, and Dispose clears the reference without
		/// disposing it.
		/// </summary>
		private MembertypeDB db=null;

		/// <summary>
		/// Initializes a new instance of the <see cref="MembertypeBN"/> class.
		/// </summary>
		/// <param name="page">当前执行页面.</param>
		public MembertypeBN(System.Web.UI.Page page):base(page)
		{
			db=new MembertypeDB(curDBOperater);
		}

		public MembertypeBN(System.Web.UI.Page page, DBOperate oper) : base(page, oper)
		{
			this.db = new MembertypeDB(this.curDBOperater);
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
		/// <param name="detail">会员类型DT.</param>
		public bool Add(MembertypeDT detail)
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
		/// <param name="detail">会员类型DT.</param>
		public bool Edit(MembertypeDT detail)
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
		/// 删除会员类型.
		/// </summary>
		/// <param name="sid">会员类型的ID.</param>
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
		/// 获取会员类型.
		/// </summary>
		/// <param name="sid">会员类型的ID.</param>
		public MembertypeDT Get(int sid)
		{
			MembertypeDT ret=null;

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
		/// 查询会员类型.
		/// </summary>
		public DataTable GetList()
		{
			// Rows carry both sid and typeid; Querysid and Querytypeid filter on these two
			// different columns.
			base.DBFieldList="sid,typename,typeid";
			base.DBTable="membertype";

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
	    ///按类型名查询.
	    /// </summary>
	    /// <param name="typename">类型名.</param >
	    public void Querytypename(string typename)
	    {
	    	// Null or blank input sets no filter. Otherwise "vip" matches every typename
	    	// containing it.
	    	if(typename!=null && typename.Trim()!="")
	    		base.Filter="typename like '%"+ StringUtils.ToSQL(typename) +"%'";
	    }

	    /// <summary>
	    ///按类型ID查询.
	    /// </summary>
	    /// <param name="typeid">类型ID.</param >
	    public void Querytypeid(int typeid)
	    {
	    	// typeid is matched exactly and, unlike Querytypename, has no empty-value skip, so 0
	    	// is applied as "typeid= 0".
	    	base.Filter="typeid= "+typeid;
	    }
//------------------------------按字段查询结束------------------------------
	}
	#endregion
}
