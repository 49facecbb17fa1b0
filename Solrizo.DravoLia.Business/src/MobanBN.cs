/*
 * Gives page code access to the moban table of template names and contents. Single-row calls go to
 * a MobanDB built over the base class's curDBOperater. List reads go through CommonGetList after
 * GetList stores the columns and table on the base. The Query methods only set base.Filter, so
 * they must run before GetList to be in place when the list is read.
 */
using System;
using System.Data;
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
    public class MobanBN : BaseBusiness
    {
        /// <summary>
        /// Assigned in both constructors and set to null by Dispose; any Add, Edit, Delete or Get
        /// after that throws NullReferenceException.
        /// </summary>
        private MobanDB db = null;

        public MobanBN(Page page)
            : base(page)
        {
            db = new MobanDB(curDBOperater);
        }

        public MobanBN(Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            db = new MobanDB(curDBOperater);
        }

        public void Dispose()
        {
            base.Dispose();
            if (null != db)
                db = null;
        }

        /// <summary>
        /// The bool comes straight from MobanDB.Add. Any exception is thrown again to the caller,
        /// and the other single-row methods are built the same way.
        /// </summary>
        public bool Add(MobanDT detail)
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

        public bool Edit(MobanDT detail)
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

        public MobanDT Get(int sid)
        {
            MobanDT ret = null;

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
        /// Only three columns are listed, and no Order is stored, so the row order is not fixed
        /// here.
        /// </summary>
        public DataTable GetList()
        {
            base.DBFieldList = "sid,templatename,templatecontent";
		    base.DBTable = "moban";

            return base.CommonGetList();
        }
                    
        public void Querysid(int sid)
		{
			base.Filter = "sid= "+sid;
		}
		/// <summary>
		/// Whitespace-only or null input sets no filter at all. Otherwise the escaped text becomes
		/// templatename like '%text%'.
		/// </summary>
		public void Querytemplatename(string templatename)
		{
			if((null != templatename) && ("" != templatename.Trim()))
				base.Filter = "templatename like '%" + StringUtils.ToSQL(templatename) + "%'";
		}
		public void Querytemplatecontent(string templatecontent)
		{
			if((null != templatecontent) && ("" != templatecontent.Trim()))
				base.Filter = "templatecontent like '%" + StringUtils.ToSQL(templatecontent) + "%'";
		}
    }
}
