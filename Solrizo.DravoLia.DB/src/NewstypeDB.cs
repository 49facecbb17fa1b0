/*
 * Maps rows of the newstype table to and from NewstypeDT objects using SQL strings built in each
 * method and run through the BaseDB helpers ExecuteForInt and ExecuteForDataTable. Add and Edit
 * write typename and typeparent. Delete and Get address a single row by sid, and GetList returns
 * the whole table as an untyped DataTable. The write methods report success only when the helper
 * returns exactly 1.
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
	/// Newstype 的摘要说明。
	/// </summary>
	public class NewstypeDB : BaseDB
	{
		#region 构造函数
		/// <summary>
		/// The DBOperate is handed to BaseDB, whose execute helpers every method here relies on.
		/// </summary>
		public NewstypeDB(DBOperate oper):base(oper)
		{
		}
		#endregion

		#region 数据库访问 Add Edit Delete Get GetList
		public bool Add(NewstypeDT detail)
		{
			int nret = 0;
			// typename goes through StringUtils.ToSQL and is quoted, while typeparent is spliced
			// in bare; for example, typeparent 3 gives VALUES ('<ToSQL of typename>',3). sid is
			// not written by this statement.
			string strSQL = "INSERT INTO newstype (" + 
				"typename,typeparent" +
				") VALUES ('" + 
				StringUtils.ToSQL(detail.typename) + "'," + 
				detail.typeparent + 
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
			// Any result from ExecuteForInt other than exactly 1, including 0, is reported as
			// false; exceptions still reach the caller because the catch only rethrows them.
			if (nret == 1) return true;
			else return false;

		}
		public bool Edit(NewstypeDT detail)
		{
			int nret = 0;
			// The WHERE clause targets only detail.sid, so the caller must set sid on the object
			// before calling Edit.
			string strSQL = "UPDATE newstype set " +
				"typename='" + StringUtils.ToSQL(detail.typename) + "'" +
				",typeparent=" + detail.typeparent + 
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
			string strSQL = "DELETE FROM newstype where (sid=" + sid + ")";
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
		public NewstypeDT Get(int sid)
		{
			NewstypeDT result = new NewstypeDT();
			try
			{
				string strSQL = "select * from newstype where (sid=" + sid + ")";
				DataTable tblResult = this.ExecuteForDataTable(strSQL);
				DataRow row = null;
				int nCnt = tblResult.Rows.Count;
				// When no row matches, the freshly constructed NewstypeDT is returned unfilled
				// rather than null; if several rows match, only the first is read.
				if (nCnt>0 )
				{
					row = tblResult.Rows[0];
					result.sid = System.Convert.ToInt32(row["sid"]);
				result.typename = System.Convert.ToString(row["typename"]);
				// Convert.ToInt32 throws on a DBNull typeparent, and that exception propagates out
				// of Get.
				result.typeparent = System.Convert.ToInt32(row["typeparent"]);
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
				string strSQL = "select * from newstype";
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
