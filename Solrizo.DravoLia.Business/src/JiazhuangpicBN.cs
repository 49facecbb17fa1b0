/*
 * Serves the jiazhuangpic table to web pages through a JiazhuangpicDB for single-row work and the
 * inherited CommonGetList for lists. The constructors build the data object on the operator the
 * base class sets up, and Dispose drops it after base cleanup. A caller may set one condition in
 * the inherited Filter with a Query method and then call GetList. GetList fixes the four columns
 * and the table name before listing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Solrizo.Common;
using Solrizo.Utils;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;

//Name  :JiazhuangpicBN        //类名称 
//Date  :2008/1/29 16:34:53    //生成日期 
//Desc  :家装样式表,tablename:jiazhuangpic //功能描述 

namespace Solrizo.DravoLia.Business
{
    /// <summary>
    ///JiazhuangpicBN 的摘要说明 
    /// <remarks>
    ///    家装样式表,tablename:jiazhuangpic
    /// </remarks>
    /// </summary>
    public class JiazhuangpicBN : Solrizo.DravoLia.BaseClass.BaseBusiness
    {
        private string MODULE_NAME = "____";
        /// <summary>
        /// Used by Add, Edit, Delete and Get; null after Dispose.
        /// </summary>
        private Solrizo.DravoLia.DB.JiazhuangpicDB db = null;

        public JiazhuangpicBN(System.Web.UI.Page page)
            : base(page)
        {
            // Runs after base(page), so curDBOperater is already whatever the base constructor
            // assigned.
            this.db = new Solrizo.DravoLia.DB.JiazhuangpicDB(this.curDBOperater);
        }
        /// <summary>
        /// JiazhuangpicBN
        /// </summary>
        /// <param name="page"></param>
        /// <param name="oper"></param>
        public JiazhuangpicBN(System.Web.UI.Page page, DBOperate oper)
            : base(page, oper)
        {
            this.db = new Solrizo.DravoLia.DB.JiazhuangpicDB(this.curDBOperater);
        }

        /// <summary>
        /// dispose
        /// </summary>
        public void Dispose()
        {
            // After this, db is null and the forwarding methods can no longer be used on this
            // object.
            base.Dispose();
            if (this.db != null)
            {
                this.db = null;
            }
        }


        /// <summary>
        /// Add
        /// </summary>
        /// <param name="detail">Model</param>
        /// <returns></returns>
        public bool Add(JiazhuangpicDT detail)
        {
            bool rs = false;
            try
            {
                // The data object's result is returned unchanged, and its exceptions are rethrown
                // to the caller.
                rs = this.db.Add(detail);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            return rs;
        }

        /// <summary>
        /// Edit
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public bool Edit(JiazhuangpicDT detail)
        {
            bool rs = false;
            try
            {
                rs = this.db.Edit(detail);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            return rs;
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public bool Delete(int sid)
        {
            bool rs = false;
            try
            {
                rs = this.db.Delete(sid);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            return rs;
        }

        /// <summary>
        /// Get
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public JiazhuangpicDT Get(int sid)
        {
            JiazhuangpicDT detail = null;
            try
            {
                detail = this.db.Get(sid);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            return detail;
        }

        /// <summary>
        /// GetList
        /// </summary>
        /// <returns></returns>
        public DataTable GetList()
        {
            // Only these four columns are named for the list. A Filter set earlier by a Query
            // method is still in place when CommonGetList runs.
            this.DBFieldList = "sid,name,jiazhsid,type";
            this.DBTable = "jiazhuangpic";
            return base.CommonGetList();
        }

        /// <summary>
        /// 标示ID 
        /// </summary> 
        public void Querysid(int sid)
        {
            // Querysid(3) produces the unquoted condition sid= 3.
            this.Filter = "sid= " + sid;
        }

        /// <summary>
        /// 样式名称 
        /// </summary> 
        public void Queryname(String name)
        {
            if (name != null && name.Trim() != "")
            {
                // Whitespace-only input counts as blank and sets nothing. Any other input is
                // wrapped in % wildcards after StringUtils.ToSQL.
                this.Filter = "name like '%" + Solrizo.Utils.StringUtils.ToSQL(name) + "%'";
            }
        }

        /// <summary>
        /// 家装sid 
        /// </summary> 
        public void Queryjiazhsid(int jiazhsid)
        {
            // Selects the pictures that belong to one jiazhuang row by its id; the integer is
            // written without quotes.
            this.Filter = "jiazhsid= " + jiazhsid;
        }

        /// <summary>
        /// 类型 
        /// </summary> 
        public void Querytype(String type)
        {
            if (type != null && type.Trim() != "")
            {
                // Substring match on type. Because this assigns Filter outright, it replaces a
                // jiazhsid condition set just before it.
                this.Filter = "type like '%" + Solrizo.Utils.StringUtils.ToSQL(type) + "%'";
            }
        }
    } // end of class
} // end of namespace
