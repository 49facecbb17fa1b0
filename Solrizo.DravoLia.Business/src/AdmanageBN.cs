/*
 * Gives page code record-level and list access to the admanage table. Add, Edit, Delete and Get
 * each forward to an AdmanageDB built on the inherited curDBOperater and rethrow whatever it
 * throws. Listing relies on state inherited from BaseBusiness: a Query method stores one SQL
 * condition in Filter, and GetList fills in DBFieldList and DBTable before calling CommonGetList.
 * Dispose disposes the base first and then drops the AdmanageDB reference.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Solrizo.Common.Database;
using Solrizo.DravoLia.DB;
using Solrizo.DravoLia.Structure;
using Solrizo.Utils;
using Solrizo.DravoLia.BaseClass;
namespace Solrizo.DravoLia.Business
{
   public class AdmanageBN : BaseBusiness
    {
       /// <summary>
       /// Built in both constructors and set to null by Dispose. Add, Edit, Delete and Get
       /// dereference it, so they fail on the null field once Dispose has run.
       /// </summary>
       private AdmanageDB db = null;
       /// <summary>
       /// 构造方法
       /// </summary>
       /// <param name="page"></param>
        public AdmanageBN(Page page)
            : base(page)
        {
            // C# runs the base constructor first, so AdmanageDB receives whatever value the base
            // constructor left in curDBOperater.
            this.db = new AdmanageDB(this.curDBOperater);
        }
        /// <summary>
        /// 构造方法 
        /// </summary>
        /// <param name="page"></param>
        /// <param name="oper"></param>
        public AdmanageBN(Page page,DBOperate oper)
            : base(page,oper)
        {
            // oper reaches this class only through base(page, oper). The AdmanageDB gets whatever
            // the base then holds in curDBOperater.
            this.db = new AdmanageDB(this.curDBOperater);
        }
        /// <summary>
        /// 析构方法
        /// </summary>
        public void Dispose()
        {
             // The base is disposed before the field is cleared. The null check only avoids a
             // needless assignment.
             base.Dispose();
            if (this.db != null)
                this.db = null;       
        }
        
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="detail">数据结构类</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Add(AdmanageDT detail)
        {
           // The caller never sees this false. Either db.Add's answer is assigned or the exception
           // propagates from the catch.
           Boolean bRes = false;
            try
            {
            	  bRes=db.Add(detail);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            }        
          return  bRes;
        }
        
        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="detail">数据结构类</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Edit(AdmanageDT detail)
        {
            Boolean bRes = false;
            try
            {
            	  // Edit follows the same pattern as Add. Its return value is exactly what
            	  // AdmanageDB.Edit reports for this detail.
            	  bRes=db.Edit(detail);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            }        
          return  bRes;

        }
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="sid">广告编号</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Delete(Int32 sid)
        {
            Boolean bRes = false;
            try
            {
            	  // sid is passed unchanged, so AdmanageDB.Delete decides what an unknown sid
            	  // produces.
            	  bRes=db.Delete(sid);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            }        
          return  bRes;

        }
        
        /// <summary>
        /// 获取单条数据结构
        /// </summary>
        /// <param name="sid">广告编号</param>
        /// <returns>数据结构类</returns>
         public AdmanageDT Get(Int32 sid)
        {
            AdmanageDT admanagedt = null;
            try
            {
            	  // The caller receives exactly what AdmanageDB.Get returns. The null above is
            	  // only a starting value.
            	  admanagedt=db.Get(sid);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            } 
          return  admanagedt;
        }
        /// <summary>
        /// 获取广告列表清单
        /// </summary>
        /// <returns>DateTable</returns>
        public DataTable GetList()
        {
            // Only these six columns are selected. The type, width and height columns that
            // Querytype, Querywidth and Queryheight filter on are therefore absent from the rows.
            this.DBFieldList="sid,name,filename,adtype,beizhu,price";
            this.DBTable ="admanage";
            // No Order is assigned here, so the row order is whatever CommonGetList applies.
            return this.CommonGetList();
 
        }
        /// <summary>
        /// 查询--按广告编号
        /// </summary>
        /// <param name="sid">广告编号</param>
          public void Querysid(Int32 sid)
        {
        	// Integers are appended unquoted, so sid 42 gives sid= 42. The assignment sets Filter
        	// to this one condition.
        	this.Filter ="sid= "+ sid;
        }
        /// <summary>
        /// 查询--按广告名称
        /// </summary>
        /// <param name="name">广告名称</param>
          public void Queryname(String name)
          {
          	// Null, empty or whitespace-only input leaves Filter as it was. Other text goes
          	// through StringUtils.ToSQL, and the % on both sides makes LIKE match it anywhere in
          	// the column.
          	if(name!=null &&name.Trim()!="")
               this.Filter ="name like " + "'%"+StringUtils.ToSQL(name)+"%'";
           }
        /// <summary>
        /// 查询--按文件名称
        /// </summary>
        /// <param name="filename">文件名称</param>
          public void Queryfilename(String filename)
          {
          	if(filename!=null &&filename.Trim()!="")
               this.Filter ="filename like " + "'%"+StringUtils.ToSQL(filename)+"%'";
           }
        /// <summary>
        /// 查询--按广告类型(0普通用户1中介2开发商)
        /// </summary>
        /// <param name="adtype">广告类型(0普通用户1中介2开发商)</param>
          public void Queryadtype(Int32 adtype)
        {
        	this.Filter ="adtype= "+ adtype;
        }
        /// <summary>
        /// 查询--按备注
        /// </summary>
        /// <param name="beizhu">备注</param>
          public void Querybeizhu(String beizhu)
          {
          	if(beizhu!=null &&beizhu.Trim()!="")
               this.Filter ="beizhu like " + "'%"+StringUtils.ToSQL(beizhu)+"%'";
           }
        /// <summary>
        /// 查询--按广告价格
        /// </summary>
        /// <param name="price">广告价格</param>
        public void Queryprice(Decimal price)
        {
        	// Decimal keeps its scale when concatenated, so 12.50m appears as 12.50 where the
        	// current culture uses a dot.
        	this.Filter ="price= "+ price;
        }
        /// <summary>
        /// 查询--按广告位置(0楼层1搜索)
        /// </summary>
        /// <param name="type">广告位置(0楼层1搜索)</param>
        public void Querytype(Int32 type)
        {
        	this.Filter ="type= "+ type;
        }
        /// <summary>
        /// 查询--按广告尺寸 长
        /// </summary>
        /// <param name="width">广告尺寸 长</param>
        public void Querywidth(Int32 width)
        {
        	this.Filter ="width= "+ width;
        }
        /// <summary>
        /// 查询--按广告尺寸 高
        /// </summary>
        /// <param name="height">广告尺寸 高</param>
        public void Queryheight(Int32 height)
        {
        	this.Filter ="height= "+ height;
        }
    }
}
