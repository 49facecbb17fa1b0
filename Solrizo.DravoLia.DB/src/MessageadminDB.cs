/*
 * Persists messages addressed to administrators in the messageadmin table, each holding the text,
 * the sender's memsid and memname, a date and two spare parameters. Each method builds an SQL
 * string and runs it through the inherited ExecuteForInt or ExecuteForDataTable. Add inserts, Edit
 * and Delete act on the row with a given sid, Get maps one row to a MessageadminDT, and GetList
 * returns all rows. The write methods return true only when the count is exactly 1, and exceptions
 * are rethrown.
 */
using System;
using System.Data;
using Solrizo.Utils;
using Solrizo.Common.Database;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.DB
{
	/// <summary>
	/// 管理员留言表数据模型
	/// </summary>
	public class MessageadminDB : BaseDB 
	{
		#region  构造函数
		/// <summary>
		/// Forwards the DBOperate to BaseDB, which runs all statements in this class.
		/// </summary>
		public MessageadminDB(DBOperate oper):base(oper)
		{
		}
		#endregion 构造函数
	
        #region 增加一条数据
		/// <summary>
		/// 增加方法
		/// </summary>
		public bool Add(MessageadminDT detail)
		{
            int rst = 0;
            string sql = "INSERT INTO messageadmin";
            // sid is not inserted. The values below follow this column order one for one.
            sql += " (message,memsid,memname,mesdate,param1,param2)";
            sql += " VALUES ('" + StringUtils.ToSQL(detail.message) + "'";
            // memsid is a number and goes in unquoted, next to the quoted memname text.
            sql += "," + detail.memsid.ToString() + "";
            sql += ",'" + StringUtils.ToSQL(detail.memname) + "'";
            // mesdate is written in the current culture's DateTime format inside quotes.
            sql += ",'" + detail.mesdate.ToString() + "'";
            sql += ",'" + StringUtils.ToSQL(detail.param1) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.param2) + "'";
            sql += ")";

            try
            {
                rst = this.ExecuteForInt(sql);
            }
            catch (Exception error)
            {
                // Passes the exception to the caller unchanged in type.
                throw error;
            }
            finally
            {
            }

            // Example: a count of 1 returns true, and a count of 0 returns false.
            if (rst == 1)
                return true;
            else
                return false;
        }
        #endregion 增加一条数据

        #region 更新数据
        /// <summary>
        /// 更新方法
        /// </summary>
        public bool Edit(MessageadminDT detail)
        {
            int rst = 0;
            string sql = "UPDATE messageadmin set";
            // All six data columns are replaced from detail, including mesdate, so the stored date
            // changes to whatever the object holds.
            sql += " message='" + StringUtils.ToSQL(detail.message) + "'";
            sql += ",memsid=" + detail.memsid.ToString() + "";
            sql += ",memname='" + StringUtils.ToSQL(detail.memname) + "'";
            sql += ",mesdate='" + detail.mesdate.ToString() + "'";
            sql += ",param1='" + StringUtils.ToSQL(detail.param1) + "'";
            sql += ",param2='" + StringUtils.ToSQL(detail.param2) + "'";
            // Only the row with detail.sid is updated. If that sid does not exist, the count is 0
            // and the result is false.
            sql += " where (sid=" + detail.sid.ToString() + ")";

            try
            {
                rst = this.ExecuteForInt(sql);
            }
            catch (Exception error)
            {
                throw error;
            }
            finally
            {
            }

            if (rst == 1)
                return true;
            else
                return false;
        }
        #endregion 更新数据

        #region 删除数据
        /// <summary>
        /// 删除方法
        /// </summary>
        public bool Delete(int sid)
        {
            int rst = 0;
            // sid is embedded as an integer. A miss yields 0 and false.
            string sql = "DELETE FROM messageadmin where (sid=" + sid + ")";

            try
            {
                rst = this.ExecuteForInt(sql);
            }
            catch (Exception error)
            {
                throw error;
            }
            finally
            {
            }

            if (rst == 1)
                return true;
            else
                return false;
        }
        #endregion 删除数据

        #region 得到一条实体数据
        /// <summary>
        /// 得到一条数据
        /// </summary>
        public MessageadminDT Get(int sid)
        {
            // Returned as-is when no row is found, so callers always get an object back.
            MessageadminDT detail = new MessageadminDT();

            try
            {
                string sql = "select * from messageadmin where (sid=" + sid + ")";
                DataTable dt = this.ExecuteForDataTable(sql);
                DataRow dr = null;
                int recordCount = dt.Rows.Count;
                if (recordCount > 0)
                {
                    // Reads only the first row of the result.
                    dr = dt.Rows[0];
                    detail.sid = Convert.ToInt32(dr["sid"]);
                    // Text columns that are DBNull become "". DBNull in sid, memsid or mesdate
                    // throws InvalidCastException.
                    detail.message = Convert.ToString(dr["message"]);
                    detail.memsid = Convert.ToInt32(dr["memsid"]);
                    detail.memname = Convert.ToString(dr["memname"]);
                    detail.mesdate = Convert.ToDateTime(dr["mesdate"]);
                    detail.param1 = Convert.ToString(dr["param1"]);
                    detail.param2 = Convert.ToString(dr["param2"]);
                }
            }
            catch (Exception error)
            {
                throw error;
            }
            finally
            {
            }

            return detail;
        }
        #endregion 得到一条实体数据

        #region 得到数据集
        /// <summary>
        /// 得到数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetList()
        {
            DataTable dt = null;

            try
            {
                // No filter or ordering: every message row is returned.
                string sql = "select * from messageadmin";
                dt = this.ExecuteForDataTable(sql);
            }
            catch (Exception error)
            {
                throw error;
            }
            finally
            {
            }

            return dt;
        }
        #endregion 得到数据集
	}
}
