/*
 * Reads and writes rows of the loupanimage table, each pairing a filename with a loupanid and a
 * typeid, by building SQL text for the BaseDB helpers. Writes return true only when ExecuteForInt
 * yields exactly 1. Get fills a LoupanimageDT from the first matching row, and GetList returns the
 * whole table.
 */
using System;
using System.Data;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
	public class LoupanimageDB : BaseDB
	{
		public LoupanimageDB(DBOperate oper):base(oper)
		{
		}

		public bool Add(LoupanimageDT detail)
		{
			int iResultCode=0;
			// Only filename is quoted and passed through StringUtils.ToSQL. loupanid, typeid and
			// isvalid are spliced in as bare numbers, so loupanid 3 and typeid 2 give VALUES
			// (3,'...',2,...).
			string strSql = "INSERT INTO loupanimage (loupanid,filename,typeid,isvalid) VALUES ("+
				detail.loupanid+",'"+
				StringUtils.ToSQL(detail.filename)+"',"+
				detail.typeid+","+
				detail.isvalid+")";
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

		public bool Edit(LoupanimageDT detail)
		{
			int iResultCode=0;
			// All four data columns are rewritten for the row whose sid equals detail.sid, so a
			// detail changed after Get keeps the other stored values.
			string strSql = "UPDATE loupanimage set loupanid="+detail.loupanid+
				",filename='"+StringUtils.ToSQL(detail.filename)+
				"',typeid="+detail.typeid+
				",isvalid="+detail.isvalid+
				" where (sid="+detail.sid+")";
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
			string strSql = "DELETE FROM loupanimage where (sid="+sid+")";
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

		public LoupanimageDT Get(int sid)
		{
			LoupanimageDT detail = new LoupanimageDT();
			try
			{
				string strSql = "select * from loupanimage where (sid="+sid+")" ;
				DataTable dtResult=ExecuteForDataTable(strSql);
				DataRow drResult=null;
				int iCount=dtResult.Rows.Count;
				// With no match, the returned object keeps the values of a new LoupanimageDT. A
				// DBNull in an int column makes Convert.ToInt32 throw.
				if(iCount>0)
				{
					drResult=dtResult.Rows[0];
					detail.sid = Convert.ToInt32(drResult["sid"]);
					detail.loupanid = Convert.ToInt32(drResult["loupanid"]);
					detail.filename = Convert.ToString(drResult["filename"]);
					detail.typeid = Convert.ToInt32(drResult["typeid"]);
					detail.isvalid = Convert.ToInt32(drResult["isvalid"]);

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
				string strSql = "select * from loupanimage";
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
