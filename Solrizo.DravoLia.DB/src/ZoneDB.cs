/*
 * Stores and loads zone names in the zone table as ZoneDT objects, keyed by sid. Every method
 * builds its SQL text inline, and the BaseDB helpers run it: ExecuteForInt for the three writes,
 * each reporting success only on a result of 1, and ExecuteForDataTable for the two reads.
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
	/// Zone 的摘要说明。
	/// </summary>
	public class ZoneDB : BaseDB
	{
		#region 构造函数
		/// <summary>
		/// The DBOperate goes to BaseDB, which supplies ExecuteForInt and ExecuteForDataTable.
		/// </summary>
		public ZoneDB(DBOperate oper):base(oper)
		{
		}
		#endregion

		#region 数据库访问 Add Edit Delete Get GetList
		public bool Add(ZoneDT detail)
		{
			int nret = 0;
			// Only zonename is written; it passes through StringUtils.ToSQL and sits inside
			// quotes, as in VALUES ('<ToSQL of zonename>').
			string strSQL = "INSERT INTO zone (" + 
				"zonename" +
				") VALUES ('" + 
				StringUtils.ToSQL(detail.zonename) + 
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
			// Any result from ExecuteForInt other than exactly 1 yields false.
			if (nret == 1) return true;
			else return false;

		}
		public bool Edit(ZoneDT detail)
		{
			int nret = 0;
			// The update is limited to the row with detail.sid, so sid must be set before calling
			// Edit.
			string strSQL = "UPDATE zone set " +
				"zonename='" + StringUtils.ToSQL(detail.zonename) + "'" +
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
			string strSQL = "DELETE FROM zone where (sid=" + sid + ")";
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
		public ZoneDT Get(int sid)
		{
			ZoneDT result = new ZoneDT();
			try
			{
				string strSQL = "select * from zone where (sid=" + sid + ")";
				DataTable tblResult = this.ExecuteForDataTable(strSQL);
				DataRow row = null;
				int nCnt = tblResult.Rows.Count;
				// If no row matches, the new ZoneDT is returned without any field assigned; only
				// the first row is copied.
				if (nCnt>0 )
				{
					row = tblResult.Rows[0];
					result.sid = System.Convert.ToInt32(row["sid"]);
				result.zonename = System.Convert.ToString(row["zonename"]);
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
				// Returns all zones as a raw DataTable, unfiltered and unordered.
				string strSQL = "select * from zone";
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
