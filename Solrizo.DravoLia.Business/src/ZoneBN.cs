/*
 * Gives page code access to the zone table of zone names. Add, Edit, Delete and Get go to a ZoneDB
 * built over the base class's curDBOperater. GetList stores sid, zonename and the table on the
 * base and calls CommonGetList. Querysid and Queryzonename only set base.Filter ahead of that
 * call.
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
    public class ZoneBN : BaseBusiness
    {
        /// <summary>
        /// Built in both constructors and set to null in Dispose; the single-row methods use it
        /// without a null check.
        /// </summary>
        private ZoneDB db = null;

        public ZoneBN(Page page)
            : base(page)
        {
            db = new ZoneDB(curDBOperater);
        }

        public ZoneBN(Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            db = new ZoneDB(curDBOperater);
        }

        public void Dispose()
        {
            base.Dispose();
            if (null != db)
                db = null;
        }

        /// <summary>
        /// Returns ZoneDB.Add's result; any exception is thrown again to the caller.
        /// </summary>
        public bool Add(ZoneDT detail)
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

        public bool Edit(ZoneDT detail)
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
        /// ret stays null only if ZoneDB.Get returns null.
        /// </summary>
        public ZoneDT Get(int sid)
        {
            ZoneDT ret = null;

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
        /// Only two columns are listed, and no Order is set.
        /// </summary>
        public DataTable GetList()
        {
            base.DBFieldList = "sid,zonename";
		    base.DBTable = "zone";

            return base.CommonGetList();
        }
                    
        public void Querysid(int sid)
		{
			base.Filter = "sid= "+sid;
		}
		/// <summary>
		/// Blank or null input leaves the filter as it was. Other text becomes zonename like
		/// '%text%' after StringUtils.ToSQL.
		/// </summary>
		public void Queryzonename(string zonename)
		{
			if((null != zonename) && ("" != zonename.Trim()))
				base.Filter = "zonename like '%" + StringUtils.ToSQL(zonename) + "%'";
		}
    }
}
