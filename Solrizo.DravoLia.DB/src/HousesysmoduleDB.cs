/*
 * Reads and writes the housesysmodule table, where each row holds a type, name and code keyed by
 * sid, as HousesysmoduleDT records. Add, Edit and Delete run one concatenated statement through
 * ExecuteForInt and report true only when it returns exactly 1. Get fills a fresh record from the
 * first matching row, or returns it untouched when none matches. GetList returns the whole table.
 * Database errors are rethrown to the caller.
 */
using System;
using System.Data;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.Common.Database;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
    public class HousesysmoduleDB : BaseDB
    {
        public HousesysmoduleDB(DBOperate oper)
            : base(oper)
        {
        }
        /// <summary>
        /// All three values are quoted text passed through StringUtils.ToSQL. sid is left for the
        /// table to supply.
        /// </summary>
        public Boolean Add(HousesysmoduleDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "INSERT INTO housesysmodule (type,name,code) VALUES ('" + StringUtils.ToSQL(detail.type) + "','" + StringUtils.ToSQL(detail.name) + "','" + StringUtils.ToSQL(detail.code) + "')";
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
        /// Rewrites type, name and code together for the row whose sid equals detail.sid, so each
        /// of them must carry its intended value.
        /// </summary>
        public Boolean Edit(HousesysmoduleDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "UPDATE housesysmodule set type='" + StringUtils.ToSQL(detail.type) + "',name='" + StringUtils.ToSQL(detail.name) + "',code='" + StringUtils.ToSQL(detail.code) + "' where (sid=" + detail.sid + ")";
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
            sSQL = "DELETE FROM housesysmodule where (sid=" + sid + ")";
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
        /// Only the sid conversion can throw on a DBNull column. Convert.ToString maps DBNull in
        /// type, name or code to an empty string.
        /// </summary>
        public HousesysmoduleDT Get(int sid)
        {
            HousesysmoduleDT detail = new HousesysmoduleDT();
            try
            {
                string sSQL;
                sSQL = "select * from housesysmodule where (sid=" + sid + ")";
                DataTable dt = ExecuteForDataTable(sSQL);
                DataRow dr = null;
                int rowsCount = dt.Rows.Count;

                if (rowsCount > 0)
                {
                    dr = dt.Rows[0];

                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.type = Convert.ToString(dr["type"]);
                    detail.name = Convert.ToString(dr["name"]);
                    detail.code = Convert.ToString(dr["code"]);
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
        /// Returns all module rows with no filter or ordering.
        /// </summary>
        public DataTable GetList()
        {
            DataTable dt = null;
            try
            {
                string sSQL;
                sSQL = "select * from housesysmodule";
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
