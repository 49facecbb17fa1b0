/*
 * Stores and reads entries of the membertype table, each a typename paired with a numeric typeid,
 * through MembertypeDT objects. SQL text is built here and executed by BaseDB's ExecuteForInt and
 * ExecuteForDataTable. Edit, Delete and Get address a row by its sid, and the write methods
 * succeed only on a count of exactly 1.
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
	/// 会员类型数据模型
	/// </summary>
	public class MembertypeDB : BaseDB 
	{
		#region  构造函数
		/// <summary>
		/// Gives the DBOperate to BaseDB; no other state is kept.
		/// </summary>
		public MembertypeDB(DBOperate oper):base(oper)
		{
		}
		#endregion 构造函数
	
        #region 增加一条数据
		/// <summary>
		/// 增加方法
		/// </summary>
		public bool Add(MembertypeDT detail)
		{
            int rst = 0;
            string sql = "INSERT INTO membertype";
            // sid is left for the database to assign. The two values follow this column order.
            sql += " (typename,typeid)";
            sql += " VALUES ('" + StringUtils.ToSQL(detail.typename) + "'";
            // typeid is appended as an unquoted number.
            sql += "," + detail.typeid.ToString() + "";
            sql += ")";

            try
            {
                rst = this.ExecuteForInt(sql);
            }
            catch (Exception error)
            {
                // Rethrown, so callers see database failures as exceptions, not as false.
                throw error;
            }
            finally
            {
            }

            // A count of 0 or more than 1 returns false.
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
        public bool Edit(MembertypeDT detail)
        {
            int rst = 0;
            string sql = "UPDATE membertype set";
            sql += " typename='" + StringUtils.ToSQL(detail.typename) + "'";
            sql += ",typeid=" + detail.typeid.ToString() + "";
            // Both typename and typeid are overwritten for the row with detail.sid. A missing sid
            // returns false.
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
            // Removes the row whose sid matches; an unknown sid gives false.
            string sql = "DELETE FROM membertype where (sid=" + sid + ")";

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
        public MembertypeDT Get(int sid)
        {
            // The new object is returned unchanged when nothing matches, so the result is never
            // null.
            MembertypeDT detail = new MembertypeDT();

            try
            {
                string sql = "select * from membertype where (sid=" + sid + ")";
                DataTable dt = this.ExecuteForDataTable(sql);
                DataRow dr = null;
                int recordCount = dt.Rows.Count;
                if (recordCount > 0)
                {
                    // Only the first matching row is copied.
                    dr = dt.Rows[0];
                    detail.sid = Convert.ToInt32(dr["sid"]);
                    // A DBNull typename becomes "", while a DBNull sid or typeid throws
                    // InvalidCastException.
                    detail.typename = Convert.ToString(dr["typename"]);
                    detail.typeid = Convert.ToInt32(dr["typeid"]);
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
                // Returns the full membertype table in whatever order the database yields.
                string sql = "select * from membertype";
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
