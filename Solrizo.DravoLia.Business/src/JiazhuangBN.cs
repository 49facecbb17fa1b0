/*
 * Reads and writes rows of the jiazhuang table for web pages, pairing a JiazhuangDB with the
 * listing machinery inherited from BaseBusiness. Add, AddId, Edit, Delete, Get and the two custom
 * lists GetZhuang and GetJiazhuang are forwarded to the data object. GetList instead fills in the
 * inherited column list and table name and calls CommonGetList. Each Query method writes one SQL
 * condition into the inherited Filter and has to be called before GetList for that call to see it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Solrizo.Common;
using Solrizo.Utils;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;

//Name  :JiazhuangBN         //类名称 
//Date  :2008/1/29 16:29:40  //生成日期 
//Desc  :家装公司表,tablename:jiazhuang   //功能描述 

namespace Solrizo.DravoLia.Business
{
    /// <summary>
    ///JiazhuangBN 的摘要说明 
    /// <remarks>
    ///    家装公司表,tablename:jiazhuang
    /// </remarks>
    /// </summary>
    public class JiazhuangBN : Solrizo.DravoLia.BaseClass.BaseBusiness
    {
        private string MODULE_NAME = "____";
        /// <summary>
        /// Data object shared by every single-row method and both custom lists; it is null once
        /// Dispose has run.
        /// </summary>
        private Solrizo.DravoLia.DB.JiazhuangDB db = null;

        public JiazhuangBN(System.Web.UI.Page page)
            : base(page)
        {
            // Built after base(page) has set up curDBOperater, so it uses the operator the base
            // class holds.
            this.db = new Solrizo.DravoLia.DB.JiazhuangDB(this.curDBOperater);
        }
        /// <summary>
        /// JiazhuangBN
        /// </summary>
        /// <param name="page"></param>
        /// <param name="oper"></param>
        public JiazhuangBN(System.Web.UI.Page page, DBOperate oper)
            : base(page, oper)
        {
            // oper goes to the base constructor; the data object is still built from curDBOperater
            // as set by that constructor, not from oper directly.
            this.db = new Solrizo.DravoLia.DB.JiazhuangDB(this.curDBOperater);
        }

        /// <summary>
        /// dispose
        /// </summary>
        public void Dispose()
        {
            // Base cleanup comes first. Afterwards db is null, and any forwarding method called
            // later would throw NullReferenceException.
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
        public bool Add(JiazhuangDT detail)
        {
            bool rs = false;
            try
            {
                // Exceptions from the data object pass through unchanged; the catch only rethrows
                // them.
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
        /// AddId
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public int AddId(JiazhuangDT detail)
        {
            int rs = 0;
            try
            {
                // The 0 default is either overwritten by db.AddId or skipped by the rethrow, so
                // the caller always sees exactly the integer the data object returns.
                rs = this.db.AddId(detail);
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
        public bool Edit(JiazhuangDT detail)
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
        public JiazhuangDT Get(int sid)
        {
            JiazhuangDT detail = null;
            try
            {
                // The detail comes back exactly as the data object builds it for this sid.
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
            // Column list and table name are reset before CommonGetList runs. Any Filter set
            // earlier by a Query method stays in force for this call.
            this.DBFieldList = "sid,name,type,companysid,regdate,content,designer";
            this.DBTable = "jiazhuang";
            return base.CommonGetList();
        }

        /// <summary>
        /// 标示ID 
        /// </summary> 
        public void Querysid(int sid)
        {
            // Integer conditions are written without quotes, so Querysid(12) gives sid= 12.
            this.Filter = "sid= " + sid;
        }

        /// <summary>
        /// 名称 
        /// </summary> 
        public void Queryname(String name)
        {
            if (name != null && name.Trim() != "")
            {
                // Matches the text anywhere in the name: the input, after StringUtils.ToSQL, is
                // placed between two % wildcards. Blank input leaves Filter unchanged.
                this.Filter = "name like '%" + Solrizo.Utils.StringUtils.ToSQL(name) + "%'";
            }
        }

        /// <summary>
        /// 类别 
        /// </summary> 
        public void Querytype(String type)
        {
            if (type != null && type.Trim() != "")
            {
                // Type is matched by substring, not by equality, so a short input can match
                // several types.
                this.Filter = "type like '%" + Solrizo.Utils.StringUtils.ToSQL(type) + "%'";
            }
        }

        /// <summary>
        /// 公司sid 
        /// </summary> 
        public void Querycompanysid(int companysid)
        {
            // companysid is an int here, formatted without quotes; GetZhuang takes the same id as
            // a string instead.
            this.Filter = "companysid= " + companysid;
        }

        /// <summary>
        /// 成立日期 
        /// </summary> 
        public void Queryregdate(System.DateTime regdate)
        {
            // Formatted with the invariant culture and no fractional seconds, so the condition
            // compares to the second.
            this.Filter = "regdate= '" + regdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// 说明 
        /// </summary> 
        public void Querycontent(String content)
        {
            if (content != null && content.Trim() != "")
            {
                // Each Query method assigns a whole new string to Filter rather than adding to the
                // existing one.
                this.Filter = "content like '%" + Solrizo.Utils.StringUtils.ToSQL(content) + "%'";
            }
        }

        /// <summary>
        /// 设计师 
        /// </summary> 
        public void Querydesigner(String designer)
        {
            if (designer != null && designer.Trim() != "")
            {
                // Same substring rule as the other text queries, applied to the designer column.
                this.Filter = "designer like '%" + Solrizo.Utils.StringUtils.ToSQL(designer) + "%'";
            }
        }

        /// <summary>
        /// GetZhuang
        /// </summary>
        /// <param name="companysid"></param>
        /// <returns></returns>
        public DataTable GetZhuang(String companysid)
        {
            DataTable dt = new DataTable();

            // companysid is passed to the data object as it is. DBFieldList, DBTable and Filter
            // play no part on this path.
            dt = db.GetZhuang(companysid);

            return dt;
        }
        /// <summary>
        /// 获取家装列表
        /// </summary>
        public DataTable GetJiazhuang()
        {
            // Like GetZhuang, this ignores the inherited list settings; the rows come only from
            // the data object.
            return db.GetJiazhuang();
        }
    } // end of class
} // end of namespace
