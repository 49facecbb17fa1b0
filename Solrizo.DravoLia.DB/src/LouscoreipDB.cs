/*
 * Keeps louscoreip rows, each pairing a scoreid with an ip string. Writes go through ExecuteForInt
 * and count as done only on a result of exactly 1. Reads go through ExecuteForDataTable, and Get
 * copies the first matching row into a LouscoreipDT.
 */
using System;
using System.Data;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
	public class LouscoreipDB : BaseDB
	{
		public LouscoreipDB(DBOperate oper):base(oper)
		{
		}

		public bool Add(LouscoreipDT detail)
		{
			int iResultCode=0;
			// scoreid goes in unquoted and ip goes in quotes after StringUtils.ToSQL, so scoreid 9
			// gives VALUES (9,'...').
			string strSql = "INSERT INTO louscoreip (scoreid,ip) VALUES ("+
				detail.scoreid+",'"+
				StringUtils.ToSQL(detail.ip)+"')";
			try
			{
				iResultCode=ExecuteForInt(strSql);

			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			if(iResultCode==1)
				return true;
			else
				return false;
		}

		public bool Edit(LouscoreipDT detail)
		{
			int iResultCode=0;
			// Both columns are rewritten for the row whose sid equals detail.sid; a result other
			// than 1 returns false.
			string strSql = "UPDATE louscoreip set scoreid="+detail.scoreid+
				",ip='"+StringUtils.ToSQL(detail.ip)+
				"' where (sid="+detail.sid+")";
			try
			{
				iResultCode=ExecuteForInt(strSql);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			if(iResultCode==1)
				return true;
			else
				return false;
		}

		public bool Delete(int sid)
		{
			int iResultCode=0;
			string strSql = "DELETE FROM louscoreip where (sid="+sid+")";
			try
			{
				iResultCode=ExecuteForInt(strSql);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			if(iResultCode==1)
				return true;
			else
				return false;
		}

		public LouscoreipDT Get(int sid)
		{
			LouscoreipDT detail = new LouscoreipDT();
			try
			{
				string strSql = "select * from louscoreip where (sid="+sid+")" ;
				DataTable dtResult=ExecuteForDataTable(strSql);
				DataRow drResult=null;
				int iCount=dtResult.Rows.Count;
				// A miss returns the new LouscoreipDT unchanged; only the first matching row is
				// read.
				if(iCount>0)
				{
					drResult=dtResult.Rows[0];
					detail.sid = Convert.ToInt32(drResult["sid"]);
					detail.scoreid = Convert.ToInt32(drResult["scoreid"]);
					detail.ip = Convert.ToString(drResult["ip"]);

				}
			}
			catch(Exception e)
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
			DataTable dtResult=null;
			try
			{
				// There is no filter or order here, so any lookup by ip or scoreid has to be done
				// by the caller on the returned table.
				string strSql = "select * from louscoreip";
				dtResult=ExecuteForDataTable(strSql);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			return dtResult;
		}
	}
}
