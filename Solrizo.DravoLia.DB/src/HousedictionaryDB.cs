/*
 * Manages housedictionary rows, each a typename paired with a numeric typesid, using the same
 * pattern as the other DB classes: one concatenated SQL statement per call, run through BaseDB on
 * the DBOperate given to the constructor, with the writers returning true only when exactly one
 * row is affected.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Solrizo.Utils;
using Solrizo.Common.Database;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;


namespace Solrizo.DravoLia.DB
{
	/// <summary>
	/// 楼市字典
	/// </summary>
	public class HousedictionaryDB : BaseDB
	{
		public HousedictionaryDB(DBOperate oper):base(oper){}

		public bool Add(HousedictionaryDT detail)
		{
			int rows = 0;
			// typename is quoted after StringUtils.ToSQL and typesid is appended as a bare number,
			// so typesid 3 ends the statement as ,3).
			string strSql = "INSERT INTO housedictionary (typename,typesid) VALUES ('" + StringUtils.ToSQL(detail.typename) + "'," + detail.typesid + ")";			
			try
			{
				rows = ExecuteForInt(strSql);
			}
			catch(Exception e)
			{
				throw e; 
			}
			finally
			{ 

			}

			if(rows == 1)
				return true;
			else
				return false;
		}

		public bool Edit(HousedictionaryDT detail)
		{
			int rows = 0;
			string strSql = "UPDATE housedictionary set typename='" + StringUtils.ToSQL(detail.typename) + "',typesid=" + detail.typesid + " where (sid=" + detail.sid + ")";
			try
			{
				rows = ExecuteForInt(strSql);
			}
			catch(Exception e)
			{
				throw e; 
			}
			finally
			{ 

			}

			if(rows == 1)
				return true;
			else
				return false;
		}

		public bool Delete(int sid)
		{
			int rows = 0;
			string strSql = "DELETE FROM housedictionary where (sid=" + sid + ")";
			try
			{
				rows = ExecuteForInt(strSql);
			}
			catch(Exception e)
			{
				throw e; 
			}
			finally
			{ 

			}

			if(rows == 1)
				return true;
			else
				return false;
		}

		public HousedictionaryDT Get(int sid)
		{
			HousedictionaryDT detail = new HousedictionaryDT();
			try
			{
	
				string strSql = "select * from housedictionary where (sid=" + sid + ")";
				DataTable dt = ExecuteForDataTable(strSql);
				System.Data.DataRow dr=null;

				// When sid matches nothing, the constructed HousedictionaryDT is returned
				// unfilled; a NULL typesid makes Convert.ToInt32 throw, while a NULL typename
				// becomes an empty string.
				if(dt.Rows.Count > 0)
				{
					dr = dt.Rows[0];
	  
					detail.sid = System.Convert.ToInt32(dr["sid"]);
					detail.typename = System.Convert.ToString(dr["typename"]);
					detail.typesid = System.Convert.ToInt32(dr["typesid"]);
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

		/// <summary>
		/// Returns every dictionary entry with no filter or ordering; callers that group entries by
		/// typesid must do so themselves.
		/// </summary>
		public DataTable GetList()
		{
			DataTable dt = null;
			try
			{
				string strSql = "select * from housedictionary";
				dt = ExecuteForDataTable(strSql);
			}
			catch(Exception e)
			{
				throw e; 
			}
			finally
			{ 

			}
			return dt;
		}
}
}
