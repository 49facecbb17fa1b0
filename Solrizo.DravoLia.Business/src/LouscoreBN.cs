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
	#region 楼盘打分
	/// <summary>
	///楼盘打分操作的组合类.
	/// </summary>
	public class LouscoreBN:Solrizo.DravoLia.BaseClass.BaseBusiness
	{
		/// <summary>
		/// One LouscoreDB is created per instance and cleared, without being disposed, by Dispose.
		/// </summary>
		private LouscoreDB db=null;

		/// <summary>
		/// Initializes a new instance of the <see cref="LouscoreBN"/> class.
		/// </summary>
		/// <param name="page">当前执行页面.</param>
		public LouscoreBN(System.Web.UI.Page page):base(page)
		{
			db=new LouscoreDB(curDBOperater);
		}

		public LouscoreBN(System.Web.UI.Page page, DBOperate oper) : base(page, oper)
		{
			this.db = new LouscoreDB(this.curDBOperater);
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
		/// <param name="detail">楼盘打分DT.</param>
		public bool Add(LouscoreDT detail)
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
		/// 添加并返回ID.
		/// </summary>
		/// <param name="detail">楼盘打分DT.</param>
		public int AddId(LouscoreDT detail)
		{
			// 0 is only a placeholder; the ID returned is db.AddId's result, and exceptions
			// propagate unchanged.
			int ret=0;

			try
			{
				ret=db.AddId(detail);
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
		/// <param name="detail">楼盘打分DT.</param>
		public bool Edit(LouscoreDT detail)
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
		/// 删除楼盘打分.
		/// </summary>
		/// <param name="sid">楼盘打分的ID.</param>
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
		/// 获取楼盘打分.
		/// </summary>
		/// <param name="sid">楼盘打分的ID.</param>
		public LouscoreDT Get(int sid)
		{
			LouscoreDT ret=null;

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
		/// 查询楼盘打分.
		/// </summary>
		public DataTable GetList()
		{
			// avescore is only read here. Nothing in this class derives it from price, traffic and
			// the other scores.
			base.DBFieldList="sid,price,traffic,invironment,housetype,wuye,quality,param1,avescore,lousid,ip";
			base.DBTable="louscore";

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
	    ///按价格查询.
	    /// </summary>
	    /// <param name="price">价格.</param >
	    public void Queryprice(double price)
	    {
	    	// Scores are doubles joined by ToString, so the text follows the current culture. 4.5
	    	// gives "price= 4.5", or "price= 4,5" under a comma-decimal culture. The comparison is
	    	// exact equality.
	    	base.Filter="price= "+price;
	    }

	    /// <summary>
	    ///按交通查询.
	    /// </summary>
	    /// <param name="traffic">交通.</param >
	    public void Querytraffic(double traffic)
	    {
	    	// Here traffic is a numeric score, unlike the text traffic column that LoupanBN
	    	// matches with LIKE.
	    	base.Filter="traffic= "+traffic;
	    }

	    /// <summary>
	    ///按周边环境查询.
	    /// </summary>
	    /// <param name="invironment">周边环境.</param >
	    public void Queryinvironment(double invironment)
	    {
	    	base.Filter="invironment= "+invironment;
	    }

	    /// <summary>
	    ///按户型查询.
	    /// </summary>
	    /// <param name="housetype">户型.</param >
	    public void Queryhousetype(double housetype)
	    {
	    	base.Filter="housetype= "+housetype;
	    }

	    /// <summary>
	    ///按物业查询.
	    /// </summary>
	    /// <param name="wuye">物业.</param >
	    public void Querywuye(double wuye)
	    {
	    	base.Filter="wuye= "+wuye;
	    }

	    /// <summary>
	    ///按质量查询.
	    /// </summary>
	    /// <param name="quality">质量.</param >
	    public void Queryquality(double quality)
	    {
	    	base.Filter="quality= "+quality;
	    }

	    /// <summary>
	    ///按预留查询.
	    /// </summary>
	    /// <param name="param1">预留.</param >
	    public void Queryparam1(double param1)
	    {
	    	base.Filter="param1= "+param1;
	    }

	    /// <summary>
	    ///按平均分查询.
	    /// </summary>
	    /// <param name="avescore">平均分.</param >
	    public void Queryavescore(double avescore)
	    {
	    	base.Filter="avescore= "+avescore;
	    }

	    /// <summary>
	    ///按楼盘查询.
	    /// </summary>
	    /// <param name="lousid">楼盘.</param >
	    public void Querylousid(int lousid)
	    {
	    	// lousid ties the score to a loupan and is an exact int match, 0 included.
	    	base.Filter="lousid= "+lousid;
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
