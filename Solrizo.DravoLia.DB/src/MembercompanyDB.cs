/*
 * Maps rows of the membercompany table to MembercompanyDT objects and back. Each method builds its
 * SQL statement as text and hands it to the ExecuteForInt or ExecuteForDataTable method inherited
 * from BaseDB. Add, AddId and Edit write the same sixteen columns, while Edit, Delete and Get
 * target one row by its sid key. The write methods report success only when ExecuteForInt returns
 * exactly 1, and every exception from the database layer is rethrown to the caller. GetMemberInfo
 * joins companies to the companyfdc table and can filter them by type and state.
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
	/// 开发公司表数据模型
	/// </summary>
	public class MembercompanyDB : BaseDB 
	{
		#region  构造函数
		/// <summary>
		/// Hands the DBOperate to BaseDB; this class declares no fields of its own, so all database
		/// access goes through the inherited execute methods.
		/// </summary>
		public MembercompanyDB(DBOperate oper):base(oper)
		{
		}
		#endregion 构造函数
	
        #region 增加一条数据
		/// <summary>
		/// 增加方法
		/// </summary>
		public bool Add(MembercompanyDT detail)
		{
            int rst = 0;
            string sql = "INSERT INTO membercompany";
            // sid is not in the column list. AddId reads the identity value the database assigns
            // after this same insert.
            sql += " (username,password,name,email,phone,question,answer,permlist,regdate,type,state,param1,param2,param3,loginnum,money)";
            // Each text field goes through StringUtils.ToSQL and is wrapped in single quotes.
            // Values are matched to columns by position, so this list must keep the order of the
            // column list above.
            sql += " VALUES ('" + StringUtils.ToSQL(detail.username) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.password) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.name) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.email) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.phone) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.question) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.answer) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.permlist) + "'";
            // DateTime.ToString() formats with the current culture, so the exact text the database
            // must parse depends on the thread's culture settings.
            sql += ",'" + detail.regdate.ToString() + "'";
            // type, state, loginnum and money are appended as bare numbers without quotes.
            sql += "," + detail.type.ToString() + "";
            sql += "," + detail.state.ToString() + "";
            sql += ",'" + StringUtils.ToSQL(detail.param1) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.param2) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.param3) + "'";
            sql += "," + detail.loginnum.ToString() + "";
            // money is converted by double.ToString(), which uses the current culture's decimal
            // separator.
            sql += "," + detail.money.ToString() + "";
            sql += ")";

            try
            {
                rst = this.ExecuteForInt(sql);
            }
            catch (Exception error)
            {
                // Rethrows to the caller, so a database error never shows up as a false return.
                throw error;
            }
            finally
            {
            }

            // True only for a count of exactly 1. A count of 0, or any other count, gives false;
            // failures arrive as exceptions instead.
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
        public int AddId(MembercompanyDT detail)
        {
            int rst = 0;
            int rst1 = 0;
            string sql = "INSERT INTO membercompany";
            sql += " (username,password,name,email,phone,question,answer,permlist,regdate,type,state,param1,param2,param3,loginnum,money)";
            sql += " VALUES ('" + StringUtils.ToSQL(detail.username) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.password) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.name) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.email) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.phone) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.question) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.answer) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.permlist) + "'";
            sql += ",'" + detail.regdate.ToString() + "'";
            sql += "," + detail.type.ToString() + "";
            sql += "," + detail.state.ToString() + "";
            sql += ",'" + StringUtils.ToSQL(detail.param1) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.param2) + "'";
            sql += ",'" + StringUtils.ToSQL(detail.param3) + "'";
            sql += "," + detail.loginnum.ToString() + "";
            sql += "," + detail.money.ToString() + "";
            sql += ")";

            try
            {
                rst = this.ExecuteForInt(sql);
                // The identity query runs only when the insert reported more than zero rows, and
                // it is issued right after that insert.
                if (rst > 0)
                {
                    // @@IDENTITY is SQL Server's last identity value generated in the current
                    // session.
                    sql = "SELECT @@IDENTITY AS 'Identity'";
                    DataTable dtTmp = this.ExecuteForDataTable(sql);
                    // Reads the first column of the first row as text before converting it. A
                    // DBNull becomes an empty string, which Convert.ToInt32 rejects with a
                    // FormatException.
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

            // Example: an insert count of 1 with identity 57 returns 57, and a count of 0 returns
            // 0 without running the identity query. A count of 2 runs the query but still returns
            // 0.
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
        public bool Edit(MembercompanyDT detail)
        {
            int rst = 0;
            // Every column except sid is overwritten from detail, so any field left unset on the
            // object replaces the stored value as well.
            string sql = "UPDATE membercompany set";
            sql += " username='" + StringUtils.ToSQL(detail.username) + "'";
            sql += ",password='" + StringUtils.ToSQL(detail.password) + "'";
            sql += ",name='" + StringUtils.ToSQL(detail.name) + "'";
            sql += ",email='" + StringUtils.ToSQL(detail.email) + "'";
            sql += ",phone='" + StringUtils.ToSQL(detail.phone) + "'";
            sql += ",question='" + StringUtils.ToSQL(detail.question) + "'";
            sql += ",answer='" + StringUtils.ToSQL(detail.answer) + "'";
            sql += ",permlist='" + StringUtils.ToSQL(detail.permlist) + "'";
            sql += ",regdate='" + detail.regdate.ToString() + "'";
            sql += ",type=" + detail.type.ToString() + "";
            sql += ",state=" + detail.state.ToString() + "";
            sql += ",param1='" + StringUtils.ToSQL(detail.param1) + "'";
            sql += ",param2='" + StringUtils.ToSQL(detail.param2) + "'";
            sql += ",param3='" + StringUtils.ToSQL(detail.param3) + "'";
            sql += ",loginnum=" + detail.loginnum.ToString() + "";
            sql += ",money=" + detail.money.ToString() + "";
            // The row is picked by detail.sid. If no row has that sid, the count is 0 and Edit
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
            // sid is an int, so it is appended unquoted. Deleting a missing sid gives a count of 0
            // and false.
            string sql = "DELETE FROM membercompany where (sid=" + sid + ")";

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
        public MembercompanyDT Get(int sid)
        {
            // Created before the query and returned even when no row matches. The result is
            // therefore never null, and callers must recognise a missing row from its field
            // values.
            MembercompanyDT detail = new MembercompanyDT();

            try
            {
                string sql = "select * from membercompany where (sid=" + sid + ")";
                DataTable dt = this.ExecuteForDataTable(sql);
                DataRow dr = null;
                int recordCount = dt.Rows.Count;
                if (recordCount > 0)
                {
                    // Only the first row is read if several rows share the sid.
                    dr = dt.Rows[0];
                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.username = Convert.ToString(dr["username"]);
                    detail.password = Convert.ToString(dr["password"]);
                    detail.name = Convert.ToString(dr["name"]);
                    detail.email = Convert.ToString(dr["email"]);
                    detail.phone = Convert.ToString(dr["phone"]);
                    detail.question = Convert.ToString(dr["question"]);
                    detail.answer = Convert.ToString(dr["answer"]);
                    detail.permlist = Convert.ToString(dr["permlist"]);
                    detail.regdate = Convert.ToDateTime(dr["regdate"]);
                    detail.type = Convert.ToInt32(dr["type"]);
                    detail.state = Convert.ToInt32(dr["state"]);
                    detail.param1 = Convert.ToString(dr["param1"]);
                    detail.param2 = Convert.ToString(dr["param2"]);
                    detail.param3 = Convert.ToString(dr["param3"]);
                    detail.loginnum = Convert.ToInt32(dr["loginnum"]);
                    detail.money = Convert.ToDouble(dr["money"]);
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
                // Returns every row and column of membercompany, with no filter or ordering in the
                // query.
                string sql = "select * from membercompany";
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

        #region 得到后台管理的用户记录
        //按状态取后台管理用户
        public DataTable GetMemberInfo(string type, string state)
        {
            DataTable dt = null;

            try
            {
                string sql="";

                int typeValue;
                // int.TryParse leaves 0 when the text is not a number. So "abc" or null filters on
                // type=0 rather than throwing.
                int.TryParse(type, out typeValue);
                // The inner join keeps only companies whose sid appears in companyfdc.param2 and
                // adds that row's name as cname. A company matched by two companyfdc rows appears
                // twice in the result.
                sql = "select membercompany.*,companyfdc.name as cname from membercompany  inner join companyfdc on membercompany.sid =companyfdc.param2 and membercompany.type=" + typeValue + " ";
                // An empty state skips the state filter. A null state is not equal to "", so null,
                // like any non-numeric text, filters on state=0.
                if (state!="")
                {
                    int stateValue;
                    int.TryParse(state, out stateValue);
                    sql +=" and membercompany.state="+stateValue +"";
                }
                // Newest registrations come first.
                sql += " order by regdate desc";

                dt = this.ExecuteForDataTable(sql);
            }
            catch (Exception error)
            {
                throw error;
            }
            finally
            {
            }

            return (dt);
        }
        #endregion 得到后台管理的用户记录
	}
}
