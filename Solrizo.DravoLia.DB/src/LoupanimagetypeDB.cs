/*
 * Maintains the loupanimagetype table, a list of type names keyed by sid. SQL text is built here
 * and run by ExecuteForInt for writes or ExecuteForDataTable for reads. Add, Edit and Delete
 * succeed only on a result of exactly 1, and Get falls back to a new LoupanimagetypeDT when
 * nothing matches.
 */
using System;
using System.Data;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
	public class LoupanimagetypeDB : BaseDB
	{
		public LoupanimagetypeDB(DBOperate oper):base(oper)
		{
		}

		public bool Add(LoupanimagetypeDT detail)
		{
			int iResultCode=0;
			string strSql = "INSERT INTO loupanimagetype (typename) VALUES ('"+
				StringUtils.ToSQL(detail.typename)+"')";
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

		public bool Edit(LoupanimagetypeDT detail)
		{
			int iResultCode=0;
			// Only typename changes; for sid 4 the statement ends with where (sid=4).
			string strSql = "UPDATE loupanimagetype set typename='"+StringUtils.ToSQL(detail.typename)+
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
			string strSql = "DELETE FROM loupanimagetype where (sid="+sid+")";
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

		public LoupanimagetypeDT Get(int sid)
		{
			LoupanimagetypeDT detail = new LoupanimagetypeDT();
			try
			{
				string strSql = "select * from loupanimagetype where (sid="+sid+")" ;
				DataTable dtResult=ExecuteForDataTable(strSql);
				DataRow drResult=null;
				int iCount=dtResult.Rows.Count;
				// Only the first row is used. With none, the new LoupanimagetypeDT comes back as
				// constructed, and a NULL typename becomes an empty string.
				if(iCount>0)
				{
					drResult=dtResult.Rows[0];
					detail.sid = Convert.ToInt32(drResult["sid"]);
					detail.typename = Convert.ToString(drResult["typename"]);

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
				// No ORDER BY is given, so rows come back in whatever order the database yields.
				string strSql = "select * from loupanimagetype";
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
