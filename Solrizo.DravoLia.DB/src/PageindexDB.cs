/*
 * Reads and writes the pageindex table, whose rows pair a name with a content text, as PageindexDT
 * objects. Each method builds one SQL statement as a string and passes it to ExecuteForInt for
 * writes or to ExecuteForDataTable for reads; both helpers are inherited from BaseDB. Rows are
 * identified by sid: Add does not supply it, while Edit, Delete and Get require it.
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
	/// Pageindex 的摘要说明。
	/// </summary>
	public class PageindexDB : BaseDB
	{
		#region 构造函数
		public PageindexDB(DBOperate oper):base(oper)
		{
		}
		#endregion

		#region 数据库访问 Add Edit Delete Get GetList
		public bool Add(PageindexDT detail)
		{
			int nret = 0;
			// Both columns are text, so both values pass through StringUtils.ToSQL and are wrapped
			// in single quotes.
			string strSQL = "INSERT INTO pageindex (" + 
				"name,content" +
				") VALUES ('" + 
				StringUtils.ToSQL(detail.name) + "','" + 
				StringUtils.ToSQL(detail.content) + 
				"')";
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
			// Returns true only when ExecuteForInt yields exactly 1.
			if (nret == 1) return true;
			else return false;

		}
		public bool Edit(PageindexDT detail)
		{
			int nret = 0;
			// Both columns are rewritten on every call, so the caller must pass the full current
			// values and not just the one that changed.
			string strSQL = "UPDATE pageindex set " +
				"name='" + StringUtils.ToSQL(detail.name) + "'" +
				",content='" + StringUtils.ToSQL(detail.content) + "'" +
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
			// For example, sid 7 yields DELETE FROM pageindex where (sid=7); the method returns
			// false unless the helper reports exactly 1.
			string strSQL = "DELETE FROM pageindex where (sid=" + sid + ")";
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
		public PageindexDT Get(int sid)
		{
			PageindexDT result = new PageindexDT();
			try
			{
				string strSQL = "select * from pageindex where (sid=" + sid + ")";
				DataTable tblResult = this.ExecuteForDataTable(strSQL);
				DataRow row = null;
				int nCnt = tblResult.Rows.Count;
				// When nothing matches, the method returns an unfilled PageindexDT instead of
				// null.
				if (nCnt>0 )
				{
					row = tblResult.Rows[0];
					result.sid = System.Convert.ToInt32(row["sid"]);
				result.name = System.Convert.ToString(row["name"]);
				result.content = System.Convert.ToString(row["content"]);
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
				// The query is unfiltered and unordered, and the DataTable keeps the raw column
				// names of the table.
				string strSQL = "select * from pageindex";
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
