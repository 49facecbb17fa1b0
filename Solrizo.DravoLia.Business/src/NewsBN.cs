/*
 * Gives page code access to the news table. Single-row calls, and AddId, go to a NewsDB over
 * curDBOperater. The three list methods store a column list, the table and sometimes an Order on
 * the base, then call CommonGetList. The Query methods only set base.Filter. Because Order lives
 * on the base object, a value stored by one list call stays there for later calls on the same
 * instance.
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
    public class NewsBN : BaseBusiness
    {
        private NewsDB db = null;

        public NewsBN(Page page)
            : base(page)
        {
            db = new NewsDB(curDBOperater);
        }

        public NewsBN(Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            db = new NewsDB(curDBOperater);
        }

        public void Dispose()
        {
            base.Dispose();
            if (null != db)
                db = null;
        }

        public bool Add(NewsDT detail)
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
        /// <summary>
        /// Returns the int that NewsDB.AddId gives. ret starts at 0 and changes only when that call
        /// returns. Exceptions are thrown again to the caller.
        /// </summary>
        public int AddId(NewsDT detail)
        {
            int ret = 0;

            try
            {
                ret = db.AddId(detail);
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
        public bool Edit(NewsDT detail)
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
        /// Returns null only if NewsDB.Get does, since ret is otherwise overwritten by its result.
        /// </summary>
        public NewsDT Get(int sid)
        {
            NewsDT ret = null;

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
        /// Stores sid desc as the order, so the highest sid comes first.
        /// </summary>
        public DataTable GetList()
        {
            base.DBFieldList = "sid,title,content,pubdate,istop,typeid,imgpath,pubname,isvalid,clicknum,filename,derivation";
		    base.DBTable = "news";
            base.Order = "sid desc";
            return base.CommonGetList();
        }
        /// <summary>
        /// The row limit is put in front of the column list. For num 10 the list starts with " top
        /// 10 sid,title,...", so with sid desc only the 10 highest sids come back.
        /// </summary>
        public DataTable GetTopList(int num)
        {
            base.DBFieldList = " top " + num.ToString() + " sid,title,content,pubdate,istop,typeid,imgpath,pubname,isvalid,clicknum,filename,derivation";
            base.DBTable = "news";
            base.Order = "sid desc";
            return base.CommonGetList();
        }
        /// <summary>
        /// The same field list as GetTopList, but base.Order is not assigned. If GetList or
        /// GetTopList ran earlier on this object, their sid desc is still stored.
        /// </summary>
        public DataTable GetTopList2(int num)
        {
            base.DBFieldList = " top " + num.ToString() + " sid,title,content,pubdate,istop,typeid,imgpath,pubname,isvalid,clicknum,filename,derivation";
            base.DBTable = "news";
            return base.CommonGetList();
        }
        public void Querysid(int sid)
		{
			base.Filter = "sid= "+sid;
		}
		/// <summary>
		/// Null or blank title adds no filter. Otherwise the text goes through StringUtils.ToSQL
		/// and becomes title like '%text%'.
		/// </summary>
		public void Querytitle(string title)
		{
			if((null != title) && ("" != title.Trim()))
				base.Filter = "title like '%" + StringUtils.ToSQL(title) + "%'";
		}
		public void Querycontent(string content)
		{
			if((null != content) && ("" != content.Trim()))
				base.Filter = "content like '%" + StringUtils.ToSQL(content) + "%'";
		}
		public void Querypubdate(System.DateTime pubdate)
		{
			// The date goes into the filter as quoted yyyy-MM-dd HH:mm:ss text, independent of the current culture.
			base.Filter = "pubdate= '" + pubdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
		/// <summary>
		/// Integer flags are appended unquoted: istop 1 gives istop= 1. The typeid, isvalid and
		/// clicknum methods below work the same way.
		/// </summary>
		public void Queryistop(int istop)
		{
			base.Filter = "istop= "+istop;
		}
		public void Querytypeid(int typeid)
		{
			base.Filter = "typeid= "+typeid;
		}
		public void Queryimgpath(string imgpath)
		{
			if((null != imgpath) && ("" != imgpath.Trim()))
				base.Filter = "imgpath like '%" + StringUtils.ToSQL(imgpath) + "%'";
		}
		public void Querypubname(string pubname)
		{
			if((null != pubname) && ("" != pubname.Trim()))
				base.Filter = "pubname like '%" + StringUtils.ToSQL(pubname) + "%'";
		}
		public void Queryisvalid(int isvalid)
		{
			base.Filter = "isvalid= "+isvalid;
		}
		public void Queryclicknum(int clicknum)
		{
			base.Filter = "clicknum= "+clicknum;
		}
		public void Queryfilename(string filename)
		{
			if((null != filename) && ("" != filename.Trim()))
				base.Filter = "filename like '%" + StringUtils.ToSQL(filename) + "%'";
		}
		public void Queryderivation(string derivation)
		{
			if((null != derivation) && ("" != derivation.Trim()))
				base.Filter = "derivation like '%" + StringUtils.ToSQL(derivation) + "%'";
		}
    }
}
