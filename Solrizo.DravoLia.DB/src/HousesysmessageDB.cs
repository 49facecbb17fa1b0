/*
 * Stores and reads rows of the housesysmessage table as HousesysmessageDT records, using the same
 * concatenated-SQL pattern through ExecuteForInt for writes and ExecuteForDataTable for reads.
 * Writes report true only when ExecuteForInt returns exactly 1. GetTopList decides which messages
 * a member sees: every row with isqun=1, plus rows with isqun=0 whose member column equals that
 * member's name.
 */
using System;
using System.Data;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.Common.Database;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
    public class HousesysmessageDB : BaseDB
    {
        public HousesysmessageDB(DBOperate oper)
            : base(oper)
        {
        }
        /// <summary>
        /// title, content, member and param1 go through StringUtils.ToSQL and are quoted. senddate
        /// is quoted with its default DateTime string conversion, and isqun is written as an
        /// unquoted int.
        /// </summary>
        public Boolean Add(HousesysmessageDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "INSERT INTO housesysmessage (title,content,senddate,member,isqun,param1) VALUES ('" + StringUtils.ToSQL(detail.title) + "','" + StringUtils.ToSQL(detail.content) + "','" + detail.senddate + "','" + StringUtils.ToSQL(detail.member) + "'," + detail.isqun + ",'" + StringUtils.ToSQL(detail.param1) + "')";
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
        /// Rewrites all five data columns of the row matching detail.sid, so fields left unset in
        /// detail replace the stored values.
        /// </summary>
        public Boolean Edit(HousesysmessageDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "UPDATE housesysmessage set title='" + StringUtils.ToSQL(detail.title) + "',content='" + StringUtils.ToSQL(detail.content) + "',senddate='" + detail.senddate + "',member='" + StringUtils.ToSQL(detail.member) + "',isqun=" + detail.isqun + ",param1='" + StringUtils.ToSQL(detail.param1) + "' where (sid=" + detail.sid + ")";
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
            sSQL = "DELETE FROM housesysmessage where (sid=" + sid + ")";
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
        /// Returns a new HousesysmessageDT even when nothing matches. Convert.ToDateTime throws if
        /// senddate is DBNull.
        /// </summary>
        public HousesysmessageDT Get(int sid)
        {
            HousesysmessageDT detail = new HousesysmessageDT();
            try
            {
                string sSQL;
                sSQL = "select * from housesysmessage where (sid=" + sid + ")";
                DataTable dt = ExecuteForDataTable(sSQL);
                DataRow dr = null;
                int rowsCount = dt.Rows.Count;

                if (rowsCount > 0)
                {
                    dr = dt.Rows[0];

                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.title = Convert.ToString(dr["title"]);
                    detail.content = Convert.ToString(dr["content"]);
                    detail.senddate = Convert.ToDateTime(dr["senddate"]);
                    detail.member = Convert.ToString(dr["member"]);
                    detail.isqun = Convert.ToInt32(dr["isqun"]);
                    detail.param1 = Convert.ToString(dr["param1"]);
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
        /// Returns all messages unfiltered and unordered.
        /// </summary>
        public DataTable GetList()
        {
            DataTable dt = null;
            try
            {
                string sSQL;
                sSQL = "select * from housesysmessage";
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

        /// <summary>
        /// For example, top=20 and membername "m1" return at most 20 rows, made up of all isqun=1
        /// rows and the isqun=0 rows whose member is "m1", with the latest senddate first. Rows
        /// with any other isqun value never match.
        /// </summary>
        public DataTable GetTopList(int top, string membername)
        {
            DataTable dt = null;
            try
            {
                string sSQL;
                sSQL = "select top " + top + " * from housesysmessage where isqun=1 or (member='" + StringUtils.ToSQL(membername) + "' and isqun=0) order by senddate desc";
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
