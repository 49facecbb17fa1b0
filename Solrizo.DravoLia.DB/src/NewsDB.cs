/*
 * Reads and writes articles in the news table through NewsDT objects, composing SQL as text and
 * running it with BaseDB's ExecuteForInt and ExecuteForDataTable. Add and AddId insert the same
 * eleven columns, and AddId then reads back the generated identity with a second query. Edit,
 * Delete and Get work on one row chosen by sid, and GetList returns all articles. The write
 * methods succeed only when the count is exactly 1, and database exceptions are rethrown to the
 * caller.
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
	/// 文章表数据模型
	/// </summary>
	public class NewsDB : BaseDB 
	{
		#region  构造函数
		/// <summary>
		/// Hands the DBOperate to BaseDB for executing every statement below.
		/// </summary>
		public NewsDB(DBOperate oper):base(oper)
		{
		}
		#endregion 构造函数
	
        #region 增加一条数据
		/// <summary>
		/// 增加方法
		/// </summary>
		public bool Add(NewsDT detail)
		{
            int rst = 0;
            string sql = "INSERT INTO news";
            // Eleven columns, with sid excluded. Values must follow this order because they are
            // matched by position.
            sql += " (title,content,pubdate,istop,typeid,imgpath,pubname,isvalid,clicknum,filename,derivation)";
            sql += " VALUES ('" + StringUtils.ToSQL(detail.title) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.content) + "'";
            // pubdate is written with the current culture's DateTime format, wrapped in quotes.
            sql += ",'" + detail.pubdate.ToString() + "'";
            // istop, typeid, isvalid and clicknum are numbers appended unquoted, while the
            // remaining fields are quoted text passed through StringUtils.ToSQL.
            sql += "," + detail.istop.ToString() + "";
            sql += "," + detail.typeid.ToString() + "";
            sql += ",'" + StringUtils.ToSQL(detail.imgpath) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.pubname) + "'";
            sql += "," + detail.isvalid.ToString() + "";
            sql += "," + detail.clicknum.ToString() + "";
            sql += ",'" + StringUtils.ToSQL(detail.filename) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.derivation) + "'";
            sql += ")";

            try
            {
                rst = this.ExecuteForInt(sql);
            }
            catch (Exception error)
            {
                // Sent back to the caller, so Add returns false only for an unexpected count.
                throw error;
            }
            finally
            {
            }

            // True only when the count is exactly 1.
            if (rst == 1)
                return true;
            else
                return false;
        }
        #endregion 增加一条数据

        #region 增加一条数据并返回ID
        /// <summary>
        /// 增加方法并返回ID
        /// </summary>
        public int AddId(NewsDT detail)
        {
            int rst = 0;
            int rst1 = 0;
            string sql = "INSERT INTO news";
            sql += " (title,content,pubdate,istop,typeid,imgpath,pubname,isvalid,clicknum,filename,derivation)";
            sql += " VALUES ('" + StringUtils.ToSQL(detail.title) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.content) + "'";
            sql += ",'" + detail.pubdate.ToString() + "'";
            sql += "," + detail.istop.ToString() + "";
            sql += "," + detail.typeid.ToString() + "";
            sql += ",'" + StringUtils.ToSQL(detail.imgpath) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.pubname) + "'";
            sql += "," + detail.isvalid.ToString() + "";
            sql += "," + detail.clicknum.ToString() + "";
            sql += ",'" + StringUtils.ToSQL(detail.filename) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.derivation) + "'";
            sql += ")";

            try
            {
                rst = this.ExecuteForInt(sql);
                // The identity query is skipped when the insert count is 0 and is otherwise run
                // immediately after the insert.
                if (rst > 0)
                {
                    // SQL Server's @@IDENTITY returns the last identity value generated in the
                    // current session.
                    sql = "SELECT @@IDENTITY AS 'Identity'";
                    DataTable dtTmp = this.ExecuteForDataTable(sql);
                    // Leaves the id at 0 if the result has no rows. A DBNull value turns into "",
                    // and Convert.ToInt32 then throws a FormatException.
                    if (dtTmp.Rows.Count > 0)
                        rst1 = Convert.ToInt32(dtTmp.Rows[0][0].ToString());
                }
            }
            catch (Exception error)
            {
                throw error;
            }
            finally
            {
            }

            // Example: a count of 1 with identity 120 returns 120. A count of 0 returns 0, and a
            // count of 2 also returns 0 despite the lookup.
            if (rst == 1)
                return rst1;
            else
                return 0;
        }
        #endregion 增加一条数据并返回ID

        #region 更新数据
        /// <summary>
        /// 更新方法
        /// </summary>
        public bool Edit(NewsDT detail)
        {
            int rst = 0;
            // Every article column except sid is rewritten, so values such as clicknum come from
            // detail rather than from the stored row.
            string sql = "UPDATE news set";
            sql += " title='" + StringUtils.ToSQL(detail.title) + "'";
            sql += ",content='" + StringUtils.ToSQL(detail.content) + "'";
            sql += ",pubdate='" + detail.pubdate.ToString() + "'";
            sql += ",istop=" + detail.istop.ToString() + "";
            sql += ",typeid=" + detail.typeid.ToString() + "";
            sql += ",imgpath='" + StringUtils.ToSQL(detail.imgpath) + "'";
            sql += ",pubname='" + StringUtils.ToSQL(detail.pubname) + "'";
            sql += ",isvalid=" + detail.isvalid.ToString() + "";
            sql += ",clicknum=" + detail.clicknum.ToString() + "";
            sql += ",filename='" + StringUtils.ToSQL(detail.filename) + "'";
            sql += ",derivation='" + StringUtils.ToSQL(detail.derivation) + "'";
            // The update targets detail.sid only. An unknown sid yields a count of 0 and false.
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
            // Deletes by integer sid; no match means false.
            string sql = "DELETE FROM news where (sid=" + sid + ")";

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
        public NewsDT Get(int sid)
        {
            // Returned unfilled when the sid has no row, so the method never returns null.
            NewsDT detail = new NewsDT();

            try
            {
                string sql = "select * from news where (sid=" + sid + ")";
                DataTable dt = this.ExecuteForDataTable(sql);
                DataRow dr = null;
                int recordCount = dt.Rows.Count;
                if (recordCount > 0)
                {
                    // Maps only the first row if several match.
                    dr = dt.Rows[0];
                    detail.sid = Convert.ToInt32(dr["sid"]);
                    // DBNull text columns become "". DBNull in sid, pubdate, istop, typeid,
                    // isvalid or clicknum causes InvalidCastException.
                    detail.title = Convert.ToString(dr["title"]);
                    detail.content = Convert.ToString(dr["content"]);
                    detail.pubdate = Convert.ToDateTime(dr["pubdate"]);
                    detail.istop = Convert.ToInt32(dr["istop"]);
                    detail.typeid = Convert.ToInt32(dr["typeid"]);
                    detail.imgpath = Convert.ToString(dr["imgpath"]);
                    detail.pubname = Convert.ToString(dr["pubname"]);
                    detail.isvalid = Convert.ToInt32(dr["isvalid"]);
                    detail.clicknum = Convert.ToInt32(dr["clicknum"]);
                    detail.filename = Convert.ToString(dr["filename"]);
                    detail.derivation = Convert.ToString(dr["derivation"]);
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
                // Returns all articles with every column, including content, unfiltered and
                // unsorted.
                string sql = "select * from news";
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
