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
	#region 楼盘基本信息表
	/// <summary>
	///楼盘信息操作的组合类.
	/// </summary>
	public class LoupanBN:Solrizo.DravoLia.BaseClass.BaseBusiness
	{
		/// <summary>
		/// Each instance wraps one LoupanDB built in the constructor. Every data method below goes
		/// through it, so none of them may be called after Dispose has cleared it.
		/// </summary>
		private LoupanDB db=null;

		/// <summary>
		/// Initializes a new instance of the <see cref="LoupanBN"/> class.
		/// </summary>
		/// <param name="page">当前执行页面.</param>
		public LoupanBN(System.Web.UI.Page page):base(page)
		{
			// The DB layer is given the base's curDBOperater, so it works through the same
			// operator the base class holds.
			db=new LoupanDB(curDBOperater);
		}

		/// <summary>
		/// This overload hands a caller-supplied DBOperate to the base, and the DB layer then uses
		/// it through curDBOperater.
		/// </summary>
		public LoupanBN(System.Web.UI.Page page, DBOperate oper) : base(page, oper)
		{
			this.db = new LoupanDB(this.curDBOperater);
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		public void Dispose()
		{
			// Base cleanup runs first. After that only the db reference is cleared, and LoupanDB
			// itself is not disposed here.
			base.Dispose();

			if(db!=null)
				db=null;
		}

		/// <summary>
		/// 添加.
		/// </summary>
		/// <param name="detail">楼盘DT.</param>
		public bool Add(LoupanDT detail)
		{
			bool ret=false;

			// Exceptions from the DB layer are not handled here and reach the caller; ret is
			// returned only when db.Add completes.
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
		/// <param name="detail">楼盘DT.</param>
		public int AddId(LoupanDT detail)
		{
			// 0 is only a placeholder; the ID returned is whatever db.AddId yields.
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
		/// <param name="detail">楼盘DT.</param>
		public bool Edit(LoupanDT detail)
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
		/// 删除楼盘.
		/// </summary>
		/// <param name="sid">楼盘的ID.</param>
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
		/// 获取楼盘.
		/// </summary>
		/// <param name="sid">楼盘的ID.</param>
		public LoupanDT Get(int sid)
		{
			LoupanDT ret=null;

			try
			{
				// This method adds no check of its own: whether an unknown sid yields null or
				// throws is decided by db.Get.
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
		/// 查询楼盘.
		/// </summary>
		public DataTable GetList()
		{
			// CommonGetList takes no arguments, so the columns and table must be set on the base
			// before the call. A column left out of this list never appears in the DataTable. This
			// method does not change Filter.
			base.DBFieldList="sid,name,district,introduction,developer,planer,wuye,sellcard,address,category,buildarea,lvhua,rongji,qixian,qijia,junjia,wuyecost,zhuangxiu,selldate,entironment,traffic,peitao,jiancai,selltel,orderby,sellby,zoneid,islogoad,clickscore,clicknum,logoid,weizhiid,isvalid,companyid,logopic,iscommend";
			base.DBTable="loupan";

			return base.CommonGetList();
		}
//------------------------------按字段查询开始------------------------------
	    /// <summary>
	    ///按楼盘查询.
	    /// </summary>
	    /// <param name="sid">楼盘.</param >
	    public void Querysid(int sid)
	    {
	    	// Int filters are always applied, zero included: Querysid(0) sets "sid= 0". Each Query
	    	// method assigns base.Filter and returns nothing, so it must be called before GetList.
	    	// In this class a later Query call assigns over an earlier one.
	    	base.Filter="sid= "+sid;
	    }

	    /// <summary>
	    ///按楼盘名查询.
	    /// </summary>
	    /// <param name="name">楼盘名.</param >
	    public void Queryname(string name)
	    {
	    	// Null or blank input leaves Filter as it was. Otherwise the value goes through
	    	// StringUtils.ToSQL and is wrapped for a substring match: "abc" gives name like
	    	// '%abc%'.
	    	if(name!=null && name.Trim()!="")
	    		base.Filter="name like '%"+ StringUtils.ToSQL(name) +"%'";
	    }

	    /// <summary>
	    ///按区域查询.
	    /// </summary>
	    /// <param name="district">区域.</param >
	    public void Querydistrict(string district)
	    {
	    	// This is a text match on district; Queryzoneid is the numeric, exact-match filter.
	    	if(district!=null && district.Trim()!="")
	    		base.Filter="district like '%"+ StringUtils.ToSQL(district) +"%'";
	    }

	    /// <summary>
	    ///按楼盘简介查询.
	    /// </summary>
	    /// <param name="introduction">楼盘简介.</param >
	    public void Queryintroduction(string introduction)
	    {
	    	if(introduction!=null && introduction.Trim()!="")
	    		base.Filter="introduction like '%"+ StringUtils.ToSQL(introduction) +"%'";
	    }

	    /// <summary>
	    ///按开发商查询.
	    /// </summary>
	    /// <param name="developer">开发商.</param >
	    public void Querydeveloper(string developer)
	    {
	    	if(developer!=null && developer.Trim()!="")
	    		base.Filter="developer like '%"+ StringUtils.ToSQL(developer) +"%'";
	    }

	    /// <summary>
	    ///按规划设计商查询.
	    /// </summary>
	    /// <param name="planer">规划设计商.</param >
	    public void Queryplaner(string planer)
	    {
	    	if(planer!=null && planer.Trim()!="")
	    		base.Filter="planer like '%"+ StringUtils.ToSQL(planer) +"%'";
	    }

	    /// <summary>
	    ///按物业公司查询.
	    /// </summary>
	    /// <param name="wuye">物业公司.</param >
	    public void Querywuye(string wuye)
	    {
	    	if(wuye!=null && wuye.Trim()!="")
	    		base.Filter="wuye like '%"+ StringUtils.ToSQL(wuye) +"%'";
	    }

	    /// <summary>
	    ///按销售许可证查询.
	    /// </summary>
	    /// <param name="sellcard">销售许可证.</param >
	    public void Querysellcard(string sellcard)
	    {
	    	if(sellcard!=null && sellcard.Trim()!="")
	    		base.Filter="sellcard like '%"+ StringUtils.ToSQL(sellcard) +"%'";
	    }

	    /// <summary>
	    ///按楼盘地址查询.
	    /// </summary>
	    /// <param name="address">楼盘地址.</param >
	    public void Queryaddress(string address)
	    {
	    	if(address!=null && address.Trim()!="")
	    		base.Filter="address like '%"+ StringUtils.ToSQL(address) +"%'";
	    }

	    /// <summary>
	    ///按物业类型查询.
	    /// </summary>
	    /// <param name="category">物业类型.</param >
	    public void Querycategory(string category)
	    {
	    	if(category!=null && category.Trim()!="")
	    		base.Filter="category like '%"+ StringUtils.ToSQL(category) +"%'";
	    }

	    /// <summary>
	    ///按占地面积查询.
	    /// </summary>
	    /// <param name="buildarea">占地面积.</param >
	    public void Querybuildarea(string buildarea)
	    {
	    	// buildarea is matched as text, so "12" also matches "120" and "312".
	    	if(buildarea!=null && buildarea.Trim()!="")
	    		base.Filter="buildarea like '%"+ StringUtils.ToSQL(buildarea) +"%'";
	    }

	    /// <summary>
	    ///按绿化率查询.
	    /// </summary>
	    /// <param name="lvhua">绿化率.</param >
	    public void Querylvhua(string lvhua)
	    {
	    	if(lvhua!=null && lvhua.Trim()!="")
	    		base.Filter="lvhua like '%"+ StringUtils.ToSQL(lvhua) +"%'";
	    }

	    /// <summary>
	    ///按容积率查询.
	    /// </summary>
	    /// <param name="rongji">容积率.</param >
	    public void Queryrongji(double rongji)
	    {
	    	// The double is joined with its default ToString, which follows the current culture.
	    	// So 2.5 gives "rongji= 2.5", or "rongji= 2,5" where a comma is the decimal separator.
	    	// The other double filters here behave the same way.
	    	base.Filter="rongji= "+rongji;
	    }

	    /// <summary>
	    ///按起训用期查询.
	    /// </summary>
	    /// <param name="qixian">起训用期.</param >
	    public void Queryqixian(string qixian)
	    {
	    	if(qixian!=null && qixian.Trim()!="")
	    		base.Filter="qixian like '%"+ StringUtils.ToSQL(qixian) +"%'";
	    }

	    /// <summary>
	    ///按起价查询.
	    /// </summary>
	    /// <param name="qijia">起价.</param >
	    public void Queryqijia(double qijia)
	    {
	    	base.Filter="qijia= "+qijia;
	    }

	    /// <summary>
	    ///按均价查询.
	    /// </summary>
	    /// <param name="junjia">均价.</param >
	    public void Queryjunjia(double junjia)
	    {
	    	base.Filter="junjia= "+junjia;
	    }

	    /// <summary>
	    ///按物业费查询.
	    /// </summary>
	    /// <param name="wuyecost">物业费.</param >
	    public void Querywuyecost(double wuyecost)
	    {
	    	base.Filter="wuyecost= "+wuyecost;
	    }

	    /// <summary>
	    ///按精装修查询.
	    /// </summary>
	    /// <param name="zhuangxiu">精装修.</param >
	    public void Queryzhuangxiu(string zhuangxiu)
	    {
	    	if(zhuangxiu!=null && zhuangxiu.Trim()!="")
	    		base.Filter="zhuangxiu like '%"+ StringUtils.ToSQL(zhuangxiu) +"%'";
	    }

	    /// <summary>
	    ///按销售时间查询.
	    /// </summary>
	    /// <param name="selldate">销售时间.</param >
	    public void Queryselldate(string selldate)
	    {
	    	// selldate is compared as text with LIKE, not as a date or a range.
	    	if(selldate!=null && selldate.Trim()!="")
	    		base.Filter="selldate like '%"+ StringUtils.ToSQL(selldate) +"%'";
	    }

	    /// <summary>
	    ///按周边环境查询.
	    /// </summary>
	    /// <param name="entironment">周边环境.</param >
	    public void Queryentironment(string entironment)
	    {
	    	if(entironment!=null && entironment.Trim()!="")
	    		base.Filter="entironment like '%"+ StringUtils.ToSQL(entironment) +"%'";
	    }

	    /// <summary>
	    ///按交通查询.
	    /// </summary>
	    /// <param name="traffic">交通.</param >
	    public void Querytraffic(string traffic)
	    {
	    	if(traffic!=null && traffic.Trim()!="")
	    		base.Filter="traffic like '%"+ StringUtils.ToSQL(traffic) +"%'";
	    }

	    /// <summary>
	    ///按内部配套查询.
	    /// </summary>
	    /// <param name="peitao">内部配套.</param >
	    public void Querypeitao(string peitao)
	    {
	    	if(peitao!=null && peitao.Trim()!="")
	    		base.Filter="peitao like '%"+ StringUtils.ToSQL(peitao) +"%'";
	    }

	    /// <summary>
	    ///按建材查询.
	    /// </summary>
	    /// <param name="jiancai">建材.</param >
	    public void Queryjiancai(string jiancai)
	    {
	    	if(jiancai!=null && jiancai.Trim()!="")
	    		base.Filter="jiancai like '%"+ StringUtils.ToSQL(jiancai) +"%'";
	    }

	    /// <summary>
	    ///按咨询查询.
	    /// </summary>
	    /// <param name="selltel">咨询.</param >
	    public void Queryselltel(string selltel)
	    {
	    	if(selltel!=null && selltel.Trim()!="")
	    		base.Filter="selltel like '%"+ StringUtils.ToSQL(selltel) +"%'";
	    }

	    /// <summary>
	    ///按序号查询.
	    /// </summary>
	    /// <param name="orderby">序号.</param >
	    public void Queryorderby(int orderby)
	    {
	    	base.Filter="orderby= "+orderby;
	    }

	    /// <summary>
	    ///按卖点字段查询.
	    /// </summary>
	    /// <param name="sellby">卖点字段.</param >
	    public void Querysellby(int sellby)
	    {
	    	base.Filter="sellby= "+sellby;
	    }

	    /// <summary>
	    ///按区域查询.
	    /// </summary>
	    /// <param name="zoneid">区域.</param >
	    public void Queryzoneid(int zoneid)
	    {
	    	// zoneid is an exact int match, unlike the text match on district.
	    	base.Filter="zoneid= "+zoneid;
	    }

	    /// <summary>
	    ///按是否为LOGO广告查询.
	    /// </summary>
	    /// <param name="islogoad">是否为LOGO广告.</param >
	    public void Queryislogoad(int islogoad)
	    {
	    	base.Filter="islogoad= "+islogoad;
	    }

	    /// <summary>
	    ///按评分查询.
	    /// </summary>
	    /// <param name="clickscore">评分.</param >
	    public void Queryclickscore(double clickscore)
	    {
	    	base.Filter="clickscore= "+clickscore;
	    }

	    /// <summary>
	    ///按点击次数查询.
	    /// </summary>
	    /// <param name="clicknum">点击次数.</param >
	    public void Queryclicknum(int clicknum)
	    {
	    	base.Filter="clicknum= "+clicknum;
	    }

	    /// <summary>
	    ///按楼盘LOGO查询.
	    /// </summary>
	    /// <param name="logoid">楼盘LOGO.</param >
	    public void Querylogoid(int logoid)
	    {
	    	base.Filter="logoid= "+logoid;
	    }

	    /// <summary>
	    ///按位置查询.
	    /// </summary>
	    /// <param name="weizhiid">位置.</param >
	    public void Queryweizhiid(int weizhiid)
	    {
	    	base.Filter="weizhiid= "+weizhiid;
	    }

	    /// <summary>
	    ///按是否有效查询.
	    /// </summary>
	    /// <param name="isvalid">是否有效.</param >
	    public void Queryisvalid(int isvalid)
	    {
	    	base.Filter="isvalid= "+isvalid;
	    }

	    /// <summary>
	    ///按公司查询.
	    /// </summary>
	    /// <param name="companyid">公司.</param >
	    public void Querycompanyid(int companyid)
	    {
	    	base.Filter="companyid= "+companyid;
	    }

	    /// <summary>
	    ///按LOGO图片查询.
	    /// </summary>
	    /// <param name="logopic">LOGO图片.</param >
	    public void Querylogopic(string logopic)
	    {
	    	if(logopic!=null && logopic.Trim()!="")
	    		base.Filter="logopic like '%"+ StringUtils.ToSQL(logopic) +"%'";
	    }

	    /// <summary>
	    ///按是否推荐查询.
	    /// </summary>
	    /// <param name="iscommend">是否推荐.</param >
	    public void Queryiscommend(int iscommend)
	    {
	    	base.Filter="iscommend= "+iscommend;
	    }
//------------------------------按字段查询结束------------------------------

		/// <summary>
		/// 取得多条最新楼盘.
		/// </summary>
		/// <param name="top">前N条.</param>
		/// <param name="filter">查询条件.</param>
		public DataTable GetTopList(int top, string filter) {
			// The filter text goes to the DB layer unchanged: no StringUtils.ToSQL is applied
			// here, and base.Filter is not read.
			return this.db.GetTopList(top, filter);
		}

        /// <summary>
        /// 取得多条最新楼盘.
        /// </summary>
        /// <param name="top">前N条.</param>
        /// <param name="order">排序字段</param>
        public DataTable GetTopList2(int top, string order)
        {
            // The second argument is an ordering clause, not a filter, and it is also passed on
            // unchanged.
            return this.db.GetTopList2(top, order);
        }
    }
    #endregion
}
