/*
 * Gives page code access to the pageindex table of named content entries. Add, Edit, Delete and
 * Get go to a PageindexDB built over curDBOperater. GetList stores sid, name and content plus the
 * table on the base, then calls CommonGetList. Queryname and Querycontent only fill base.Filter,
 * so they take effect only if called before GetList.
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
    public class PageindexBN : BaseBusiness
    {
        /// <summary>
        /// Set by both constructors and nulled by Dispose; every single-row method calls it without
        /// a null check.
        /// </summary>
        private PageindexDB db = null;

        public PageindexBN(Page page)
            : base(page)
        {
            db = new PageindexDB(curDBOperater);
        }

        public PageindexBN(Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            db = new PageindexDB(curDBOperater);
        }

        public void Dispose()
        {
            base.Dispose();
            if (null != db)
                db = null;
        }

        /// <summary>
        /// The bool is PageindexDB.Add's result. Exceptions pass back to the caller through the
        /// catch, and the finally is empty.
        /// </summary>
        public bool Add(PageindexDT detail)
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

        public bool Edit(PageindexDT detail)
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

        public PageindexDT Get(int sid)
        {
            PageindexDT ret = null;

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
        /// Sets the field list and table only; base.Order is left untouched.
        /// </summary>
        public DataTable GetList()
        {
            base.DBFieldList = "sid,name,content";
		    base.DBTable = "pageindex";

            return base.CommonGetList();
        }
                    
        public void Querysid(int sid)
		{
			base.Filter = "sid= "+sid;
		}
		/// <summary>
		/// Null or whitespace-only name leaves the filter unchanged. Other text is escaped by
		/// StringUtils.ToSQL and matched anywhere in the column, as name like '%text%'.
		/// </summary>
		public void Queryname(string name)
		{
			if((null != name) && ("" != name.Trim()))
				base.Filter = "name like '%" + StringUtils.ToSQL(name) + "%'";
		}
		/// <summary>
		/// Same substring filter as Queryname, applied to the content column.
		/// </summary>
		public void Querycontent(string content)
		{
			if((null != content) && ("" != content.Trim()))
				base.Filter = "content like '%" + StringUtils.ToSQL(content) + "%'";
		}
    }
}
