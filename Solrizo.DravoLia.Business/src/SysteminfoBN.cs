/*
 * Gives page code access to the systeminfo table, whose columns are gerennum, zhjnum, param1 to
 * param3 and num1 to num3. Single-row calls go to a SysteminfoDB built over the base's
 * curDBOperater. GetList stores all nine columns and the table on the base and calls
 * CommonGetList. Each Query method only sets base.Filter: int columns get an exact unquoted match,
 * and text columns get a quoted substring match.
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
    public class SysteminfoBN : BaseBusiness
    {
        /// <summary>
        /// Assigned in both constructors, released by Dispose. A single-row call after Dispose
        /// throws NullReferenceException.
        /// </summary>
        private SysteminfoDB db = null;

        public SysteminfoBN(Page page)
            : base(page)
        {
            db = new SysteminfoDB(curDBOperater);
        }

        public SysteminfoBN(Page page, Solrizo.Common.Database.DBOperate oper)
            : base(page, oper)
        {
            db = new SysteminfoDB(curDBOperater);
        }

        public void Dispose()
        {
            base.Dispose();
            if (null != db)
                db = null;
        }

        /// <summary>
        /// Returns SysteminfoDB.Add's bool, and throws any exception again to the caller. The Edit,
        /// Delete and Get methods below are built the same way.
        /// </summary>
        public bool Add(SysteminfoDT detail)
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

        public bool Edit(SysteminfoDT detail)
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

        public SysteminfoDT Get(int sid)
        {
            SysteminfoDT ret = null;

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
        /// No Order is stored, so the row order is not fixed by this method.
        /// </summary>
        public DataTable GetList()
        {
            base.DBFieldList = "sid,gerennum,zhjnum,param1,param2,param3,num1,num2,num3";
		    base.DBTable = "systeminfo";

            return base.CommonGetList();
        }
                    
        public void Querysid(int sid)
		{
			base.Filter = "sid= "+sid;
		}
		/// <summary>
		/// gerennum 4 gives gerennum= 4, with the number unquoted.
		/// </summary>
		public void Querygerennum(int gerennum)
		{
			base.Filter = "gerennum= "+gerennum;
		}
		public void Queryzhjnum(int zhjnum)
		{
			base.Filter = "zhjnum= "+zhjnum;
		}
		/// <summary>
		/// Null or blank input adds no condition. Otherwise the escaped text becomes param1 like
		/// '%text%'. Queryparam2 and Queryparam3 do the same on their columns.
		/// </summary>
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
		public void Queryparam3(string param3)
		{
			if((null != param3) && ("" != param3.Trim()))
				base.Filter = "param3 like '%" + StringUtils.ToSQL(param3) + "%'";
		}
		/// <summary>
		/// Exact numeric match, as in the other int filters: num1 0 gives num1= 0.
		/// </summary>
		public void Querynum1(int num1)
		{
			base.Filter = "num1= "+num1;
		}
		public void Querynum2(int num2)
		{
			base.Filter = "num2= "+num2;
		}
		public void Querynum3(int num3)
		{
			base.Filter = "num3= "+num3;
		}
    }
}
