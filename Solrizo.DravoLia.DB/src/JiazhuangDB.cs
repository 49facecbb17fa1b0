/*
 * Reads and writes the jiazhuang table as JiazhuangDT records (name, type, companysid, regdate,
 * content, designer, keyed by sid), following the same concatenated-SQL pattern as the other table
 * classes. AddId extends the insert by reading back the generated sid. GetZhuang joins jiazhuang
 * with jiazhuangpic to list pictures for one company. GetJiazhuang joins jiazhuang with companyfdc
 * to attach a company name. Every method rethrows database errors to the caller.
 */
using System;
using System.Data;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.Common.Database;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
    public class JiazhuangDB : BaseDB
    {
        public JiazhuangDB(DBOperate oper)
            : base(oper)
        {
        }
        /// <summary>
        /// companysid is written as an unquoted int and regdate by its default string conversion.
        /// The text fields are quoted after StringUtils.ToSQL.
        /// </summary>
        public Boolean Add(JiazhuangDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "INSERT INTO jiazhuang (name,type,companysid,regdate,content,designer) VALUES ('" + StringUtils.ToSQL(detail.name) + "','" + StringUtils.ToSQL(detail.type) + "'," + detail.companysid + ",'" + detail.regdate + "','" + StringUtils.ToSQL(detail.content) + "','" + StringUtils.ToSQL(detail.designer) + "')";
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

        public int AddId(JiazhuangDT detail)
        {
            int iResult = 0;
            int iIdentity = 0;
            string sSQL;
            DataTable dt;

            sSQL = "INSERT INTO jiazhuang (name,type,companysid,regdate,content,designer) VALUES ('" + StringUtils.ToSQL(detail.name) + "','" + StringUtils.ToSQL(detail.type) + "'," + detail.companysid + ",'" + detail.regdate + "','" + StringUtils.ToSQL(detail.content) + "','" + StringUtils.ToSQL(detail.designer) + "')";
            try
            {
                iResult = ExecuteForInt(sSQL);

                if (iResult > 0)
                {
                    // In SQL Server, @@IDENTITY is the last identity value generated in the
                    // current session. This query must therefore follow the insert on the same
                    // connection, with no other insert in between.
                    sSQL = "SELECT @@IDENTITY AS 'Identity'";
                    dt = ExecuteForDataTable(sSQL);
                    if (dt.Rows.Count > 0)
                        iIdentity = Convert.ToInt32(dt.Rows[0][0].ToString());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            if (iResult == 1) return iIdentity; else return 0;
        }

        /// <summary>
        /// Rewrites all six data columns for the row matching detail.sid, so unset fields in detail
        /// replace the stored values.
        /// </summary>
        public Boolean Edit(JiazhuangDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "UPDATE jiazhuang set name='" + StringUtils.ToSQL(detail.name) + "',type='" + StringUtils.ToSQL(detail.type) + "',companysid=" + detail.companysid + ",regdate='" + detail.regdate + "',content='" + StringUtils.ToSQL(detail.content) + "',designer='" + StringUtils.ToSQL(detail.designer) + "' where (sid=" + detail.sid + ")";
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
            sSQL = "DELETE FROM jiazhuang where (sid=" + sid + ")";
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
        /// Returns a new JiazhuangDT even when nothing matches. companysid and regdate conversions
        /// throw if those columns are DBNull.
        /// </summary>
        public JiazhuangDT Get(int sid)
        {
            JiazhuangDT detail = new JiazhuangDT();
            try
            {
                string sSQL;
                sSQL = "select * from jiazhuang where (sid=" + sid + ")";
                DataTable dt = ExecuteForDataTable(sSQL);
                DataRow dr = null;
                int rowsCount = dt.Rows.Count;

                if (rowsCount > 0)
                {
                    dr = dt.Rows[0];

                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.name = Convert.ToString(dr["name"]);
                    detail.type = Convert.ToString(dr["type"]);
                    detail.companysid = Convert.ToInt32(dr["companysid"]);
                    detail.regdate = Convert.ToDateTime(dr["regdate"]);
                    detail.content = Convert.ToString(dr["content"]);
                    detail.designer = Convert.ToString(dr["designer"]);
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

        public DataTable GetList()
        {
            DataTable dt = null;
            try
            {
                string sSQL;
                sSQL = "select * from jiazhuang";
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
        /// companysid arrives as a string and is converted with Convert.ToInt32 before it enters
        /// the SQL. Non-numeric text throws FormatException, and null becomes 0. Each jiazhuang row
        /// appears once per matching jiazhuangpic row: a record with three pictures gives three
        /// rows, and one with none gives no row. Columns are aliased jname, pname and psid because
        /// both tables have name and sid.
        /// </summary>
        public DataTable GetZhuang(string companysid)
        {
            DataTable dt = null;
            try
            {
                string sSQL;
                // The embedded "\r\n" is only whitespace in the SQL. For an inner join, the
                // companysid test in the ON clause filters the same way a WHERE would.
                sSQL = "select distinct jiazhuang.sid,jiazhuang.name as jname,jiazhuangpic.name as pname,jiazhuangpic.sid as psid from jiazhuang inner join jiazhuangpic on\r\njiazhuang.sid=jiazhuangpic.jiazhsid and companysid=" + Convert.ToInt32(companysid) + "";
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
        /// Inner-joins jiazhuang to companyfdc where param2 equals companysid, so rows without a
        /// match on either side are dropped. The company name is returned as cname so it does not
        /// clash with jiazhuang's name.
        /// </summary>
        public DataTable GetJiazhuang()
        {
            DataTable dt = null;
            try
            {
                string sSQL;
                sSQL = "select jiazhuang.sid as sid,jiazhuang.name as name,jiazhuang.type as type,companyfdc.name as cname from jiazhuang inner join companyfdc on param2=companysid";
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
