/*
 * Gives page code access to the newstype table, whose rows hold a type name and a typeparent
 * number. Single-row calls go to a NewstypeDB built over the base's curDBOperater. GetList stores
 * the three columns and the table on the base and reads them through CommonGetList. The Query
 * methods run nothing; they only set base.Filter before that read.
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
    public class NewstypeBN : BaseBusiness
    {
        private NewstypeDB db = null;

        public NewstypeBN(Page page)
            : base(page)
        {
            db = new NewstypeDB(curDBOperater);
        }

        public NewstypeBN(Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            db = new NewstypeDB(curDBOperater);
        }

        /// <summary>
        /// Runs the base Dispose first and then drops the NewstypeDB reference. After this, the
        /// single-row methods throw NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            base.Dispose();
            if (null != db)
                db = null;
        }

        /// <summary>
        /// Returns what NewstypeDB.Add reports, and throws any exception again to the caller. Edit,
        /// Delete and Get share this pattern.
        /// </summary>
        public bool Add(NewstypeDT detail)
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

        public bool Edit(NewstypeDT detail)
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

        public NewstypeDT Get(int sid)
        {
            NewstypeDT ret = null;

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
        /// No Order is stored, so the row order is left to the base and the database.
        /// </summary>
        public DataTable GetList()
        {
            base.DBFieldList = "sid,typename,typeparent";
		    base.DBTable = "newstype";

            return base.CommonGetList();
        }
                    
        public void Querysid(int sid)
		{
			base.Filter = "sid= "+sid;
		}
		/// <summary>
		/// Blank or null text sets no filter. Otherwise it becomes typename like '%text%' after
		/// StringUtils.ToSQL.
		/// </summary>
		public void Querytypename(string typename)
		{
			if((null != typename) && ("" != typename.Trim()))
				base.Filter = "typename like '%" + StringUtils.ToSQL(typename) + "%'";
		}
		/// <summary>
		/// typeparent 3 gives typeparent= 3, an exact match on the unquoted number.
		/// </summary>
		public void Querytypeparent(int typeparent)
		{
			base.Filter = "typeparent= "+typeparent;
		}
    }
}
