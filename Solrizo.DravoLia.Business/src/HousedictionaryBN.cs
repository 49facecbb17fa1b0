/*
 * Gives page code access to the housedictionary table with its sid, typename and typesid columns.
 * Add, Edit, Delete and Get forward to a HousedictionaryDB built on the inherited curDBOperater
 * and rethrow its exceptions. GetList selects those three columns through CommonGetList, and the
 * three Query methods each store one condition in the inherited Filter.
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
   public class HousedictionaryBN : BaseBusiness
    {
       /// <summary>
       /// Created in both constructors and nulled by Dispose. Every record method goes through it.
       /// </summary>
       private HousedictionaryDB db = null;
       /// <summary>
       /// 构造方法
       /// </summary>
       /// <param name="page"></param>
        public HousedictionaryBN(Page page)
            : base(page)
        {
            // Runs after the base constructor, so HousedictionaryDB receives the curDBOperater the
            // base left.
            this.db = new HousedictionaryDB(this.curDBOperater);
        }
        /// <summary>
        /// 构造方法 
        /// </summary>
        /// <param name="page"></param>
        /// <param name="oper"></param>
        public HousedictionaryBN(Page page,DBOperate oper)
            : base(page,oper)
        {
            // oper is given to the base only. The DB object then takes curDBOperater, as in the
            // other constructor.
            this.db = new HousedictionaryDB(this.curDBOperater);
        }
        /// <summary>
        /// 析构方法
        /// </summary>
        public void Dispose()
        {
             // Base cleanup runs first, then the field is dropped. Add, Edit, Delete and Get fail
             // on null after this.
             base.Dispose();
            if (this.db != null)
                this.db = null;       
        }
        
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="detail">数据结构类</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Add(HousedictionaryDT detail)
        {
           // The initial false is always replaced by db.Add's result, or the rethrown exception
           // ends the method.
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
        public Boolean Edit(HousedictionaryDT detail)
        {
            Boolean bRes = false;
            try
            {
            	  // Returns exactly what HousedictionaryDB.Edit reports.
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
        /// <param name="sid">编号</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Delete(Int32 sid)
        {
            Boolean bRes = false;
            try
            {
            	  // Deletes by sid. The outcome for an unknown sid comes from
            	  // HousedictionaryDB.Delete.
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
        /// <param name="sid">编号</param>
        /// <returns>数据结构类</returns>
         public HousedictionaryDT Get(Int32 sid)
        {
            HousedictionaryDT housedictionarydt = null;
            try
            {
            	  // The caller gets HousedictionaryDB.Get's result as is.
            	  housedictionarydt=db.Get(sid);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            } 
          return  housedictionarydt;
        }
        /// <summary>
        /// 获取房产词典列表清单
        /// </summary>
        /// <returns>DateTable</returns>
        public DataTable GetList()
        {
            // No Order is set, so rows come back in whatever order CommonGetList uses.
            this.DBFieldList="sid,typename,typesid";
            this.DBTable ="housedictionary";
            return this.CommonGetList();
 
        }
        /// <summary>
        /// 查询--按编号
        /// </summary>
        /// <param name="sid">编号</param>
          public void Querysid(Int32 sid)
        {
        	// sid 4 yields sid= 4, unquoted.
        	this.Filter ="sid= "+ sid;
        }
        /// <summary>
        /// 查询--按信息类别名称
        /// </summary>
        /// <param name="typename">信息类别名称</param>
          public void Querytypename(String typename)
          {
          	// Null or blank text leaves Filter alone. Otherwise LIKE with % on both sides matches
          	// typename anywhere.
          	if(typename!=null &&typename.Trim()!="")
               this.Filter ="typename like " + "'%"+StringUtils.ToSQL(typename)+"%'";
           }
        /// <summary>
        /// 查询--按分类
        /// </summary>
        /// <param name="typesid">分类</param>
        public void Querytypesid(Int32 typesid)
        {
        	// typesid is compared as an integer, so 2 gives typesid= 2.
        	this.Filter ="typesid= "+ typesid;
        }
    }
}
