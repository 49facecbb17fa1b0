/*
 * Gives web pages read and write access to the housesysuser table. Single-row work goes through a
 * HousesysuserDB, and listing goes through the CommonGetList method inherited from BaseBusiness. A
 * caller builds the object with a Page and may call one Query method to put a condition into the
 * inherited Filter. It then calls GetList, which sets the column list and table name and hands off
 * to the base class. Add, Edit, Delete and Get pass straight to the data object and let its
 * exceptions through.
 */
using System;
using System.Data;
using Solrizo.DravoLia.Structure;

//Name  :HousesysuserBN      //类名称 
//Date  :2007/5/26 12:57:19  //生成日期 
//Desc  :住宅信息系统用户,tablename:housesysuser   //功能描述 

namespace Solrizo.DravoLia.Business
{
    /// <summary>
    ///HousesysuserBN 的摘要说明 
    /// <remarks>
    ///    住宅信息系统用户,tablename:housesysuser
    /// </remarks>
    /// </summary>
    public class HousesysuserBN : Solrizo.DravoLia.BaseClass.BaseBusiness
    {

        /// <summary>
        /// Data-access object for this table. Both constructors set it and Dispose clears it, so
        /// every single-row method here needs it to be non-null.
        /// </summary>
        private Solrizo.DravoLia.DB.HousesysuserDB db = null;

        public HousesysuserBN(System.Web.UI.Page page)
            : base(page)
        {
            // The base constructor has already run at this point, so the data object gets the
            // operator that base left in curDBOperater.
            this.db = new Solrizo.DravoLia.DB.HousesysuserDB(this.curDBOperater);
        }

        public HousesysuserBN(System.Web.UI.Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            this.db = new Solrizo.DravoLia.DB.HousesysuserDB(this.curDBOperater);
        }

        public void Dispose()
        {
            // Base cleanup runs first and the data reference is dropped after it. An Add, Edit,
            // Delete or Get call after Dispose would therefore throw NullReferenceException.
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
        public bool Add(HousesysuserDT detail)
        {
            bool rs = false;
            try
            {
                // The result is whatever the data object reports. Any exception it throws reaches
                // the caller, because the catch only rethrows it.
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
        public bool Edit(HousesysuserDT detail)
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
        public HousesysuserDT Get(int sid)
        {
            HousesysuserDT detail = null;
            try
            {
                // Returns the data object's result for sid unchanged; this layer adds no handling
                // for a row that isn't there.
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
            // Column list and table name are set again on every call. A Filter set by a Query
            // method before this call is left in place for CommonGetList.
            this.DBFieldList = "sid,username,password,permitlist,regdate";
            this.DBTable = "housesysuser";
            return base.CommonGetList();
        }

        /// <summary>
        /// 编号 
        /// </summary> 
        public void Querysid(int sid)
        {
            // Numbers are not quoted, so Querysid(7) gives the condition sid= 7.
            this.Filter = "sid= " + sid;
        }

        /// <summary>
        /// 用户名 
        /// </summary> 
        public void Queryusername(String username)
        {
            // Null, empty or whitespace-only input leaves Filter as it was instead of clearing it.
            if (username != null && username.Trim() != "")
            {
                this.Filter = "username like '%" + Solrizo.Utils.StringUtils.ToSQL(username) + "%'";
            }
        }

        /// <summary>
        /// 密码 
        /// </summary> 
        public void Querypassword(String password)
        {
            if (password != null && password.Trim() != "")
            {
                // Unlike the other text queries here, the password is compared with = rather than
                // a substring like.
                this.Filter = "password = '" + Solrizo.Utils.StringUtils.ToSQL(password) + "'";
            }
        }

        /// <summary>
        /// 权限 
        /// </summary> 
        public void Querypermitlist(String permitlist)
        {
            if (permitlist != null && permitlist.Trim() != "")
            {
                this.Filter = "permitlist like '%" + Solrizo.Utils.StringUtils.ToSQL(permitlist) + "%'";
            }
        }

        /// <summary>
        /// 注册时间 
        /// </summary> 
        public void Queryregdate(System.DateTime regdate)
        {
            // The invariant culture keeps separators and calendar the same whatever the server
            // culture is. The format has no fractional seconds, so the value is written only to
            // the second.
            this.Filter = "regdate= '" + regdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
    } // end of class
} // end of namespace
