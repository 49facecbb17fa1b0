/*
 * Persists SysteminfoDT objects in the systeminfo table, which has three text parameters and five
 * integer counters plus the sid key. SQL is assembled by string concatenation: integers are
 * appended directly, and text passes through StringUtils.ToSQL inside quotes. Writes run through
 * ExecuteForInt and count as successful only on a result of 1. Reads run through
 * ExecuteForDataTable, and Get copies the first matching row field by field.
 */
using System;
using System.Data;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Utils;
namespace Solrizo.DravoLia.DB
{
	/// <summary>
	/// Systeminfo 的摘要说明。
	/// </summary>
	public class SysteminfoDB : BaseDB
	{
		#region 构造函数
		/// <summary>
		/// Passes the DBOperate to BaseDB for use by the execute helpers.
		/// </summary>
		public SysteminfoDB(DBOperate oper):base(oper)
		{
		}
		#endregion

		#region 数据库访问 Add Edit Delete Get GetList
		public bool Add(SysteminfoDT detail)
		{
			int nret = 0;
			// The column list and the value list must stay in the same order. For example,
			// gerennum 2 and zhjnum 0 make the values begin VALUES (2,0,'<ToSQL of param1>', and
			// num1, num2 and num3 close the list unquoted.
			string strSQL = "INSERT INTO systeminfo (" + 
				"gerennum,zhjnum,param1,param2,param3,num1,num2,num3" +
				") VALUES (" + 
				detail.gerennum + "," + 
				detail.zhjnum + ",'" + 
				StringUtils.ToSQL(detail.param1) + "','" + 
				StringUtils.ToSQL(detail.param2) + "','" + 
				StringUtils.ToSQL(detail.param3) + "'," + 
				detail.num1 + "," + 
				detail.num2 + "," + 
				detail.num3 + 
				")";
			try
			{
				nret = this.ExecuteForInt(strSQL);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			// Any result other than exactly 1 from ExecuteForInt is returned as false.
			if (nret == 1) return true;
			else return false;

		}
		public bool Edit(SysteminfoDT detail)
		{
			int nret = 0;
			// Every column, numeric ones included, is overwritten for the row with detail.sid; the
			// empty string literals after the integer fields add nothing to the SQL text.
			string strSQL = "UPDATE systeminfo set " +
				"gerennum=" + detail.gerennum + "" +
				",zhjnum=" + detail.zhjnum + "" +
				",param1='" + StringUtils.ToSQL(detail.param1) + "'" +
				",param2='" + StringUtils.ToSQL(detail.param2) + "'" +
				",param3='" + StringUtils.ToSQL(detail.param3) + "'" +
				",num1=" + detail.num1 + "" +
				",num2=" + detail.num2 + "" +
				",num3=" + detail.num3 + "" +
				" where (sid=" + detail.sid + ")";
			try
			{
				nret = this.ExecuteForInt(strSQL);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			if (nret == 1) return true;
			else return false;


		}
		public bool Delete(int sid)
		{
			int nret = 0;
			// Removes only the row whose sid is given; the outcome is true only on a result of
			// exactly 1.
			string strSQL = "DELETE FROM systeminfo where (sid=" + sid + ")";
			try
			{
				nret = this.ExecuteForInt(strSQL);	
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			if (nret == 1) return true;
			else return false;

		}
		public SysteminfoDT Get(int sid)
		{
			SysteminfoDT result = new SysteminfoDT();
			try
			{
				string strSQL = "select * from systeminfo where (sid=" + sid + ")";
				DataTable tblResult = this.ExecuteForDataTable(strSQL);
				DataRow row = null;
				int nCnt = tblResult.Rows.Count;
				// The six integer fields go through Convert.ToInt32, which throws on DBNull, so a
				// null in any of them makes the whole Get fail. With no matching row, an unfilled
				// SysteminfoDT is returned.
				if (nCnt>0 )
				{
					row = tblResult.Rows[0];
					result.sid = System.Convert.ToInt32(row["sid"]);
				result.gerennum = System.Convert.ToInt32(row["gerennum"]);
				result.zhjnum = System.Convert.ToInt32(row["zhjnum"]);
				result.param1 = System.Convert.ToString(row["param1"]);
				result.param2 = System.Convert.ToString(row["param2"]);
				result.param3 = System.Convert.ToString(row["param3"]);
				result.num1 = System.Convert.ToInt32(row["num1"]);
				result.num2 = System.Convert.ToInt32(row["num2"]);
				result.num3 = System.Convert.ToInt32(row["num3"]);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			return result;

		}
		public DataTable GetList()
		{
			DataTable tblResult = null;
			try
			{
				// Returns every systeminfo row unfiltered.
				string strSQL = "select * from systeminfo";
				tblResult = this.ExecuteForDataTable(strSQL);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			return tblResult;
		}
		#endregion
	}
}
