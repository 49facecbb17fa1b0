/*
 * Handles the louliuyan message table for web pages. Each row links a message, its writer and time
 * to one building by lousid. Single rows go through a LouliuyanDB built on the base class's
 * operator. GetList lists through the inherited CommonGetList, newest message first, using any
 * Filter a Query method set before it. GetTopList takes its row count and building id as strings
 * straight to the data object, without the inherited list settings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Solrizo.Common;
using Solrizo.Utils;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;

//Name  :LouliuyanBN         //类名称 
//Date  :2008/1/29 16:29:40  //生成日期 
//Desc  :楼盘留言表,tablename:louliuyan   //功能描述 

namespace Solrizo.DravoLia.Business
{
    /// <summary>
    ///LouliuyanBN 的摘要说明 
    /// <remarks>
    ///    楼盘留言表,tablename:louliuyan
    /// </remarks>
    /// </summary>
    public class LouliuyanBN : Solrizo.DravoLia.BaseClass.BaseBusiness
    {
        /// <summary>
        /// Used by the single-row methods and GetTopList; null after Dispose.
        /// </summary>
        private Solrizo.DravoLia.DB.LouliuyanDB db = null;

        public LouliuyanBN(System.Web.UI.Page page)
            : base(page)
        {
            // Runs after base(page), so curDBOperater is already set.
            this.db = new Solrizo.DravoLia.DB.LouliuyanDB(this.curDBOperater);
        }
        /// <summary>
        /// LouliuyanBN
        /// </summary>
        /// <param name="page"></param>
        /// <param name="oper"></param>
        public LouliuyanBN(System.Web.UI.Page page, DBOperate oper)
            : base(page, oper)
        {
            // oper reaches the data object only through the base constructor's curDBOperater.
            this.db = new Solrizo.DravoLia.DB.LouliuyanDB(this.curDBOperater);
        }

        /// <summary>
        /// dispose
        /// </summary>
        public void Dispose()
        {
            // Base cleanup first. After that, GetTopList and the single-row methods would find db
            // null.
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
        public bool Add(LouliuyanDT detail)
        {
            bool rs = false;
            try
            {
                // Result and exceptions come straight from the data object.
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
        public bool Edit(LouliuyanDT detail)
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
        public LouliuyanDT Get(int sid)
        {
            LouliuyanDT detail = null;
            try
            {
                // Returns the detail the data object builds for this sid.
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
            // Five columns, including lousid, which ties each message to a building.
            this.DBFieldList = "sid,youke,content,wtime,lousid";
            this.DBTable = "louliuyan";
            // Newest messages first; Order is set here each time before CommonGetList runs.
            this.Order = "wtime desc";
            return base.CommonGetList();
        }

        /// <summary>
        /// GetTopList
        /// </summary>
        /// <returns></returns>
        public DataTable GetTopList(string num,string lousid)
        {
            // num and lousid are passed through unchanged as strings; Filter and Order on this
            // object are not used on this path.
            return db.GetTopList(num,lousid);
        }

        /// <summary>
        /// 标示ID 
        /// </summary> 
        public void Querysid(int sid)
        {
            // Querysid(8) gives sid= 8.
            this.Filter = "sid= " + sid;
        }

        /// <summary>
        /// 游客 
        /// </summary> 
        public void Queryyouke(String youke)
        {
            if (youke != null && youke.Trim() != "")
            {
                // Substring match on the visitor value; blank input leaves Filter unchanged.
                this.Filter = "youke like '%" + Solrizo.Utils.StringUtils.ToSQL(youke) + "%'";
            }
        }

        /// <summary>
        /// 留言内容 
        /// </summary> 
        public void Querycontent(String content)
        {
            if (content != null && content.Trim() != "")
            {
                // Searches the message text by substring.
                this.Filter = "content like '%" + Solrizo.Utils.StringUtils.ToSQL(content) + "%'";
            }
        }

        /// <summary>
        /// 留言时间 
        /// </summary> 
        public void Querywtime(System.DateTime wtime)
        {
            // Exact time match to the second, formatted with the invariant culture.
            this.Filter = "wtime= '" + wtime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// 楼盘sid 
        /// </summary> 
        public void Querylousid(int lousid)
        {
            // Limits the list to one building's messages. The unquoted int replaces any earlier
            // Filter, so it can't be combined with a text search through these methods.
            this.Filter = "lousid= " + lousid;
        }
    } // end of class
} // end of namespace
