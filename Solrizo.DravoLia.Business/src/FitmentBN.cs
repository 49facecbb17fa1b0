/*
 * Handles the fitment table, which this code treats as just sid and fitmentname. Add, Edit, Delete
 * and Get delegate to a FitmentDB created on the inherited curDBOperater and rethrow its
 * exceptions. GetList selects both columns through the inherited CommonGetList after Querysid or
 * Queryfitmentname has stored a condition in the inherited Filter.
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
   public class FitmentBN : BaseBusiness
    {
       /// <summary>
       /// Created by either constructor and cleared by Dispose. The four record methods all go
       /// through it.
       /// </summary>
       private FitmentDB db = null;
       /// <summary>
       /// 构造方法
       /// </summary>
       /// <param name="page"></param>
        public FitmentBN(Page page)
            : base(page)
        {
            // Built from curDBOperater after the base constructor has run, so FitmentDB shares
            // that operator.
            this.db = new FitmentDB(this.curDBOperater);
        }
        /// <summary>
        /// 构造方法 
        /// </summary>
        /// <param name="page"></param>
        /// <param name="oper"></param>
        public FitmentBN(Page page,DBOperate oper)
            : base(page,oper)
        {
            // oper goes only to the base constructor. FitmentDB then gets the inherited
            // curDBOperater.
            this.db = new FitmentDB(this.curDBOperater);
        }
        /// <summary>
        /// 析构方法
        /// </summary>
        public void Dispose()
        {
             // The base disposes first, then the field is nulled. Record calls after this fail on
             // the null reference.
             base.Dispose();
            if (this.db != null)
                this.db = null;       
        }
        
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="detail">数据结构类</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Add(FitmentDT detail)
        {
           // bRes is always overwritten by db.Add's result, or the rethrown exception skips the
           // return.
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
        public Boolean Edit(FitmentDT detail)
        {
            Boolean bRes = false;
            try
            {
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
        /// <param name="sid">SID</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Delete(Int32 sid)
        {
            Boolean bRes = false;
            try
            {
            	  // FitmentDB.Delete decides how a sid with no row is handled.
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
        /// <param name="sid">SID</param>
        /// <returns>数据结构类</returns>
         public FitmentDT Get(Int32 sid)
        {
            FitmentDT fitmentdt = null;
            try
            {
            	  // Returns FitmentDB.Get's result unchanged.
            	  fitmentdt=db.Get(sid);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            } 
          return  fitmentdt;
        }
        /// <summary>
        /// 获取装修公司清单
        /// </summary>
        /// <returns>DateTable</returns>
        public DataTable GetList()
        {
            // Selects just these two columns, and each of them also has a Query method below.
            this.DBFieldList="sid,fitmentname";
            this.DBTable ="fitment";
            return this.CommonGetList();
 
        }
        /// <summary>
        /// 查询--按编号
        /// </summary>
        /// <param name="sid">编号</param>
          public void Querysid(Int32 sid)
        {
        	// An integer sid such as 3 becomes sid= 3.
        	this.Filter ="sid= "+ sid;
        }
        /// <summary>
        /// 查询--按装修公司
        /// </summary>
        /// <param name="fitmentname">装修公司</param>
          public void Queryfitmentname(String fitmentname)
          {
          	// Whitespace-only or null input changes nothing. Otherwise the ToSQL result is wrapped
          	// in %, so LIKE matches any fitmentname containing it.
          	if(fitmentname!=null &&fitmentname.Trim()!="")
               this.Filter ="fitmentname like " + "'%"+StringUtils.ToSQL(fitmentname)+"%'";
           }
    }
}
