/*
 * Lets web pages maintain and search the lawcompany table. Single-row operations go to a
 * LawcompanyDB created on the base class's database operator. Listing sets the inherited field
 * list and table name and calls CommonGetList. Each Query method turns one search value into one
 * SQL condition in the inherited Filter, so at most one condition is in force when GetList runs.
 * Dispose releases base resources and then the data object, after which only the list methods
 * remain.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Solrizo.Common;
using Solrizo.Utils;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Business
{
    /// <summary>
    ///LawcompanyBN 的摘要说明 
    /// <remarks>
    ///    律师所表,tablename:lawcompany
    /// </remarks>
    /// </summary>
    public class LawcompanyBN : Solrizo.DravoLia.BaseClass.BaseBusiness
    {

        /// <summary>
        /// Data object behind Add, Edit, Delete and Get; set in both constructors, cleared in
        /// Dispose.
        /// </summary>
        private Solrizo.DravoLia.DB.LawcompanyDB db = null;

        public LawcompanyBN(System.Web.UI.Page page)
            : base(page)
        {
            // curDBOperater is filled in by the base constructor, which runs before this line.
            this.db = new Solrizo.DravoLia.DB.LawcompanyDB(this.curDBOperater);
        }

        public LawcompanyBN(System.Web.UI.Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            // The caller's oper reaches the data object only through the base constructor and
            // curDBOperater.
            this.db = new Solrizo.DravoLia.DB.LawcompanyDB(this.curDBOperater);
        }

        public void Dispose()
        {
            // Base cleanup first, then the reference is dropped, so later single-row calls would
            // hit a null db.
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
        public bool Add(LawcompanyDT detail)
        {
            bool rs = false;
            try
            {
                // A true or false result comes straight from the data object; exceptions pass
                // through the rethrow unchanged.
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
        public bool Edit(LawcompanyDT detail)
        {
            bool rs = false;
            try
            {
                // Edit returns whatever db.Edit reports for this detail.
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
                // Delete goes to the data object by sid with no check at this layer.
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
        public LawcompanyDT Get(int sid)
        {
            LawcompanyDT detail = null;
            try
            {
                // A missing row is whatever db.Get returns for it; this method adds nothing.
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
            // Sixteen columns are named, including username and password. Any Filter set
            // beforehand by a Query method stays in place for CommonGetList.
            this.DBFieldList = "sid,username,password,name,phone,fax,address,email,url,content,service,regdate,logo,param1,param2,param3";
            this.DBTable = "lawcompany";
            return base.CommonGetList();
        }

        /// <summary>
        /// 编号 
        /// </summary> 
        public void Querysid(int sid)
        {
            // Querysid(9) gives sid= 9, with no quotes because the value is an int.
            this.Filter = "sid= " + sid;
        }

        /// <summary>
        /// 用户名 
        /// </summary> 
        public void Queryusername(String username)
        {
            if (username != null && username.Trim() != "")
            {
                // Blank or null input sets nothing, so a Filter from an earlier call stays in
                // force.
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
                // The password is matched by substring here, so a stored password containing the
                // input matches; HousesysuserBN compares with = instead.
                this.Filter = "password like '%" + Solrizo.Utils.StringUtils.ToSQL(password) + "%'";
            }
        }

        /// <summary>
        /// 机构名称 
        /// </summary> 
        public void Queryname(String name)
        {
            if (name != null && name.Trim() != "")
            {
                // Name search: the input, after StringUtils.ToSQL, sits between % wildcards, so
                // part of a name is enough.
                this.Filter = "name like '%" + Solrizo.Utils.StringUtils.ToSQL(name) + "%'";
            }
        }

        /// <summary>
        /// 联系电话 
        /// </summary> 
        public void Queryphone(String phone)
        {
            if (phone != null && phone.Trim() != "")
            {
                // Partial numbers match, so Queryphone with a few digits finds every phone
                // containing them.
                this.Filter = "phone like '%" + Solrizo.Utils.StringUtils.ToSQL(phone) + "%'";
            }
        }

        /// <summary>
        /// 传真 
        /// </summary> 
        public void Queryfax(String fax)
        {
            if (fax != null && fax.Trim() != "")
            {
                // Same substring rule on fax. Because this assigns Filter, it replaces a phone or
                // name condition set earlier.
                this.Filter = "fax like '%" + Solrizo.Utils.StringUtils.ToSQL(fax) + "%'";
            }
        }

        /// <summary>
        /// 地址 
        /// </summary> 
        public void Queryaddress(String address)
        {
            if (address != null && address.Trim() != "")
            {
                // Any fragment of an address matches.
                this.Filter = "address like '%" + Solrizo.Utils.StringUtils.ToSQL(address) + "%'";
            }
        }

        /// <summary>
        /// 电子邮箱 
        /// </summary> 
        public void Queryemail(String email)
        {
            if (email != null && email.Trim() != "")
            {
                // Substring match on email; input containing only spaces is treated as blank.
                this.Filter = "email like '%" + Solrizo.Utils.StringUtils.ToSQL(email) + "%'";
            }
        }

        /// <summary>
        /// 主页 
        /// </summary> 
        public void Queryurl(String url)
        {
            if (url != null && url.Trim() != "")
            {
                // Substring match on url.
                this.Filter = "url like '%" + Solrizo.Utils.StringUtils.ToSQL(url) + "%'";
            }
        }

        /// <summary>
        /// 简介 
        /// </summary> 
        public void Querycontent(String content)
        {
            if (content != null && content.Trim() != "")
            {
                // Substring match over the content text.
                this.Filter = "content like '%" + Solrizo.Utils.StringUtils.ToSQL(content) + "%'";
            }
        }

        /// <summary>
        /// 业务范围 
        /// </summary> 
        public void Queryservice(String service)
        {
            if (service != null && service.Trim() != "")
            {
                // Substring match over the service text.
                this.Filter = "service like '%" + Solrizo.Utils.StringUtils.ToSQL(service) + "%'";
            }
        }

        /// <summary>
        /// 注册时间 
        /// </summary> 
        public void Queryregdate(System.DateTime regdate)
        {
            // The invariant culture with a fixed pattern makes the literal independent of server
            // settings; fractional seconds are not written.
            this.Filter = "regdate= '" + regdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// 照片 
        /// </summary> 
        public void Querylogo(String logo)
        {
            if (logo != null && logo.Trim() != "")
            {
                // Matches a fragment of the stored logo value.
                this.Filter = "logo like '%" + Solrizo.Utils.StringUtils.ToSQL(logo) + "%'";
            }
        }

        /// <summary>
        /// 预留1 
        /// </summary> 
        public void Queryparam1(String param1)
        {
            if (param1 != null && param1.Trim() != "")
            {
                // The param1 to param3 searches follow the same blank check and substring pattern
                // as the other text columns.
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

        /// <summary>
        /// 预留3 
        /// </summary> 
        public void Queryparam3(String param3)
        {
            if (param3 != null && param3.Trim() != "")
            {
                // Substring match on param3.
                this.Filter = "param3 like '%" + Solrizo.Utils.StringUtils.ToSQL(param3) + "%'";
            }
        }
    } // end of class
} // end of namespace
