/*
 * Gives page code access to the messageadmin table. Add, Edit, Delete and Get pass straight to a
 * MessageadminDB built over the base class's curDBOperater. List reads go through
 * BaseBusiness.CommonGetList instead. The Query methods run nothing; they only store a condition
 * string in base.Filter, so a caller sets any filter first and then calls GetList on the same
 * object.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.DB;
using Solrizo.DravoLia.Structure;
using Solrizo.Utils;

namespace Solrizo.DravoLia.Business
{
    public class MessageadminBN : BaseBusiness
    {
        /// <summary>
        /// Built by both constructors and set to null by Dispose. Every single-row method calls
        /// through it, so using one after Dispose throws NullReferenceException.
        /// </summary>
        private MessageadminDB db = null;

        public MessageadminBN(Page page)
            : base(page)
        {
            db = new MessageadminDB(curDBOperater);
        }

        public MessageadminBN(Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            db = new MessageadminDB(curDBOperater);
        }

        public void Dispose()
        {
            base.Dispose();
            if (null != db)
                db = null;
        }

        /// <summary>
        /// Returns what MessageadminDB.Add reports. An exception is caught and thrown again, so it
        /// still reaches the caller, and the empty finally adds nothing. Edit, Delete and Get
        /// follow this same shape.
        /// </summary>
        public bool Add(MessageadminDT detail)
        {
            bool ret = false;

            try
            {                
                ret = db.Add(detail);               
            }
            catch (Exception err)
            {                
                throw err;
            }
            finally
            {                
            }
            return ret;
        }

        public bool Edit(MessageadminDT detail)
        {
            bool ret = false;

            try
            {                
                ret = db.Edit(detail);              
            }
            catch (Exception err)
            {                
                throw err;
            }
            finally
            {                
            }
            return ret;
        }

        public bool Delete(int sid)
        {
            bool ret = false;

            try
            {                
                ret = db.Delete(sid);               
            }
            catch (Exception err)
            {                
                throw err;
            }
            finally
            {                
            }
            return ret;
        }

        /// <summary>
        /// ret starts as null and holds only what db.Get returns.
        /// </summary>
        public MessageadminDT Get(int sid)
        {
            MessageadminDT ret = null;

            try
            {                
                ret = db.Get(sid);                
            }
            catch (Exception err)
            {                
                throw err;
            }
            finally
            {
                
            }
            return ret;
        }

        /// <summary>
        /// Stores the column list and table name on the base, where CommonGetList reads them. No
        /// Order is set here.
        /// </summary>
        public DataTable GetList()
        {
            base.DBFieldList = "sid,message,memsid,memname,mesdate,param1,param2";
		    base.DBTable = "messageadmin";

            return base.CommonGetList();
        }
                    
        /// <summary>
        /// The int is appended unquoted, so sid 5 gives the filter sid= 5.
        /// </summary>
        public void Querysid(int sid)
		{
			base.Filter = "sid= "+sid;
		}
		/// <summary>
		/// Null, empty or all-whitespace text leaves base.Filter untouched. Other text passes
		/// through StringUtils.ToSQL and is wrapped in % on both sides, making a substring match
		/// such as message like '%abc%' for abc.
		/// </summary>
		public void Querymessage(string message)
		{
			if((null != message) && ("" != message.Trim()))
				base.Filter = "message like '%" + StringUtils.ToSQL(message) + "%'";
		}
		/// <summary>
		/// Same unquoted form as Querysid: memsid 12 gives memsid= 12.
		/// </summary>
		public void Querymemsid(int memsid)
		{
			base.Filter = "memsid= "+memsid;
		}
		public void Querymemname(string memname)
		{
			if((null != memname) && ("" != memname.Trim()))
				base.Filter = "memname like '%" + StringUtils.ToSQL(memname) + "%'";
		}
		/// <summary>
		/// The DateTime is written as quoted text in the yyyy-MM-dd HH:mm:ss form, independent of
		/// the current culture.
		/// </summary>
		public void Querymesdate(System.DateTime mesdate)
		{
			base.Filter = "mesdate= '" + mesdate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
		}
		public void Queryparam1(string param1)
		{
			if((null != param1) && ("" != param1.Trim()))
				base.Filter = "param1 like '%" + StringUtils.ToSQL(param1) + "%'";
		}
		public void Queryparam2(string param2)
		{
			if((null != param2) && ("" != param2.Trim()))
				base.Filter = "param2 like '%" + StringUtils.ToSQL(param2) + "%'";
		}
    }
}
