/*
 * Persists housesysuser rows as HousesysuserDT records: username, password, permitlist and
 * regdate, keyed by sid. Writes are single concatenated statements run through ExecuteForInt, and
 * they succeed only on a result of exactly 1. Reads go through ExecuteForDataTable, and Get copies
 * the first matching row into a new record. No method here looks a user up by username.
 */
using System;
using System.Data;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.Common.Database;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
    public class HousesysuserDB : BaseDB
    {
        public HousesysuserDB(DBOperate oper)
            : base(oper)
        {
        }
        /// <summary>
        /// username, password and permitlist go through StringUtils.ToSQL and are quoted. regdate
        /// is quoted using its default DateTime string conversion, so the stored text follows the
        /// current culture.
        /// </summary>
        public Boolean Add(HousesysuserDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "INSERT INTO housesysuser (username,password,permitlist,regdate) VALUES ('" + StringUtils.ToSQL(detail.username) + "','" + StringUtils.ToSQL(detail.password) + "','" + StringUtils.ToSQL(detail.permitlist) + "','" + detail.regdate + "')";
            try
            {
                iResult = ExecuteForInt(sSQL);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            if (iResult == 1) return true; else return false;
        }

        /// <summary>
        /// Rewrites all four columns, including password and regdate. To change one field, the
        /// caller must supply the current values of the others, for example from Get.
        /// </summary>
        public Boolean Edit(HousesysuserDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "UPDATE housesysuser set username='" + StringUtils.ToSQL(detail.username) + "',password='" + StringUtils.ToSQL(detail.password) + "',permitlist='" + StringUtils.ToSQL(detail.permitlist) + "',regdate='" + detail.regdate + "' where (sid=" + detail.sid + ")";
            try
            {
                iResult = ExecuteForInt(sSQL);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            if (iResult == 1) return true; else return false;
        }

        public Boolean Delete(int sid)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "DELETE FROM housesysuser where (sid=" + sid + ")";
            try
            {
                iResult = ExecuteForInt(sSQL);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            if (iResult == 1) return true; else return false;
        }

        /// <summary>
        /// Returns a new HousesysuserDT even when no row matches. Convert.ToDateTime throws if
        /// regdate is DBNull.
        /// </summary>
        public HousesysuserDT Get(int sid)
        {
            HousesysuserDT detail = new HousesysuserDT();
            try
            {
                string sSQL;
                sSQL = "select * from housesysuser where (sid=" + sid + ")";
                DataTable dt = ExecuteForDataTable(sSQL);
                DataRow dr = null;
                int rowsCount = dt.Rows.Count;

                if (rowsCount > 0)
                {
                    dr = dt.Rows[0];

                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.username = Convert.ToString(dr["username"]);
                    detail.password = Convert.ToString(dr["password"]);
                    detail.permitlist = Convert.ToString(dr["permitlist"]);
                    detail.regdate = Convert.ToDateTime(dr["regdate"]);
                }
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
        /// Returns every user row with all columns, including password and permitlist.
        /// </summary>
        public DataTable GetList()
        {
            DataTable dt = null;
            try
            {
                string sSQL;
                sSQL = "select * from housesysuser";
                dt = ExecuteForDataTable(sSQL);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {

            }
            return dt;
        }
    }
}
