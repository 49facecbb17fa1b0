/*
 * Backs the lawrefer table for web pages, where each row holds a question and its reply. Single
 * rows go through a LawreferDB, and full lists go through the inherited CommonGetList, ordered
 * newest question first. A caller may set one condition with a Query method before GetList.
 * GetTopList skips the inherited list settings and asks the data object for a fixed number of
 * rows. Dispose releases base resources and then the data object.
 */
using System;
using System.Data;
using Solrizo.Common;
using Solrizo.Utils;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Business
{
    /// <summary>
    ///LawreferBN 的摘要说明 
    /// <remarks>
    ///    法律咨询及解答表,tablename:lawrefer
    /// </remarks>
    /// </summary>
    public class LawreferBN : Solrizo.DravoLia.BaseClass.BaseBusiness
    {
        /// <summary>
        /// Shared by Add, Edit, Delete, Get and GetTopList; null after Dispose.
        /// </summary>
        private Solrizo.DravoLia.DB.LawreferDB db = null;

        public LawreferBN(System.Web.UI.Page page)
            : base(page)
        {
            // Built once base(page) has set curDBOperater, so it uses the base class's operator.
            this.db = new Solrizo.DravoLia.DB.LawreferDB(this.curDBOperater);
        }

        public LawreferBN(System.Web.UI.Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            // oper only affects the data object through what the base constructor stores in
            // curDBOperater.
            this.db = new Solrizo.DravoLia.DB.LawreferDB(this.curDBOperater);
        }

        public void Dispose()
        {
            // Base cleanup first. Afterwards every method that uses db, GetTopList included, would
            // throw NullReferenceException.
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
        public bool Add(LawreferDT detail)
        {
            bool rs = false;
            try
            {
                // Exceptions from the data object reach the caller through the rethrow; the result
                // is passed back as is.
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
        public bool Edit(LawreferDT detail)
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
        public LawreferDT Get(int sid)
        {
            LawreferDT detail = null;
            try
            {
                // Returns the detail built by the data object for this sid.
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
            // Eleven columns covering both question and answer fields are named for the list.
            this.DBFieldList = "sid,title,content,askdate,username,userlink,reply,replyuser,replydate,param1,param2";
            this.DBTable = "lawrefer";
            // Newest questions first. Unlike most lists here, this one also sets Order before
            // CommonGetList runs.
            this.Order = "askdate desc";
            return base.CommonGetList();
        }

        /// <summary>
        /// 编号 
        /// </summary> 
        public void Querysid(int sid)
        {
            // Querysid(4) yields sid= 4.
            this.Filter = "sid= " + sid;
        }

        /// <summary>
        /// 标题 
        /// </summary> 
        public void Querytitle(String title)
        {
            if (title != null && title.Trim() != "")
            {
                // The title is searched by substring once StringUtils.ToSQL has handled the input;
                // blank input leaves Filter alone.
                this.Filter = "title like '%" + Solrizo.Utils.StringUtils.ToSQL(title) + "%'";
            }
        }

        /// <summary>
        /// 咨询问题 
        /// </summary> 
        public void Querycontent(String content)
        {
            if (content != null && content.Trim() != "")
            {
                // Searches the question text by substring.
                this.Filter = "content like '%" + Solrizo.Utils.StringUtils.ToSQL(content) + "%'";
            }
        }

        /// <summary>
        /// 咨询日期 
        /// </summary> 
        public void Queryaskdate(System.DateTime askdate)
        {
            // Matches the ask time to the second, using the invariant culture so the literal
            // doesn't change with server culture.
            this.Filter = "askdate= '" + askdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// 咨询人 
        /// </summary> 
        public void Queryusername(String username)
        {
            if (username != null && username.Trim() != "")
            {
                // Searches the asker's name by substring.
                this.Filter = "username like '%" + Solrizo.Utils.StringUtils.ToSQL(username) + "%'";
            }
        }

        /// <summary>
        /// 咨询人联系方式 
        /// </summary> 
        public void Queryuserlink(String userlink)
        {
            if (userlink != null && userlink.Trim() != "")
            {
                // Substring match on the asker's contact value.
                this.Filter = "userlink like '%" + Solrizo.Utils.StringUtils.ToSQL(userlink) + "%'";
            }
        }

        /// <summary>
        /// 解答 
        /// </summary> 
        public void Queryreply(String reply)
        {
            if (reply != null && reply.Trim() != "")
            {
                // Searches the reply text. A row with no reply can only match if the stored value
                // contains the input.
                this.Filter = "reply like '%" + Solrizo.Utils.StringUtils.ToSQL(reply) + "%'";
            }
        }

        /// <summary>
        /// 解答人 
        /// </summary> 
        public void Queryreplyuser(String replyuser)
        {
            if (replyuser != null && replyuser.Trim() != "")
            {
                // Substring match on the name of the person who replied.
                this.Filter = "replyuser like '%" + Solrizo.Utils.StringUtils.ToSQL(replyuser) + "%'";
            }
        }

        /// <summary>
        /// 解答日期 
        /// </summary> 
        public void Queryreplydate(System.DateTime replydate)
        {
            // Same date format as Queryaskdate, applied to the reply time.
            this.Filter = "replydate= '" + replydate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// 预留1 
        /// </summary> 
        public void Queryparam1(String param1)
        {
            if (param1 != null && param1.Trim() != "")
            {
                // Substring match on param1; blank input sets nothing.
                this.Filter = "param1 like '%" + Solrizo.Utils.StringUtils.ToSQL(param1) + "%'";
            }
        }

        /// <summary>
        /// 预留2 
        /// </summary> 
        public void Queryparam2(String param2)
        {
            if (param2 != null && param2.Trim() != "")
            {
                // Substring match on param2.
                this.Filter = "param2 like '%" + Solrizo.Utils.StringUtils.ToSQL(param2) + "%'";
            }
        }

        public DataTable GetTopList(int top)
        {
            // top goes to the data object unchanged; DBFieldList, Filter and Order set on this
            // object are not passed along.
            return db.GetTopList(top);
        }
    } // end of class
} // end of namespace
