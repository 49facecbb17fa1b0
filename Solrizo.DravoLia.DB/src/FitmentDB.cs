/*
 * Keeps the fitment table, which holds only an sid and a fitmentname, in step with FitmentDT
 * objects. Add, Edit and Delete build one SQL statement each and return true only when exactly one
 * row is affected, while Get and GetList read rows back through the BaseDB query helper.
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
	/// 房屋装修
	/// </summary>
	public class FitmentDB :BaseDB
	{
		public FitmentDB(DBOperate oper):base(oper){}

		public bool Add(FitmentDT detail)
		{
			int rows = 0;
			// Only fitmentname is written; sid is not supplied, and Add does not return the new
			// one, so a caller that needs the stored record must find it through GetList.
			string strSql = "INSERT INTO fitment (fitmentname) VALUES ('" + StringUtils.ToSQL(detail.fitmentname) + "')";			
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

		public bool Edit(FitmentDT detail)
		{
			int rows = 0;
			string strSql = "UPDATE fitment set fitmentname='" + StringUtils.ToSQL(detail.fitmentname) + "' where (sid=" + detail.sid + ")";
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
			string strSql = "DELETE FROM fitment where (sid=" + sid + ")";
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

		public FitmentDT Get(int sid)
		{
			FitmentDT detail = new FitmentDT();
			try
			{
	
				string strSql = "select * from fitment where (sid=" + sid + ")";
				DataTable dt = ExecuteForDataTable(strSql);
				System.Data.DataRow dr=null;

				// If no row has this sid, the returned FitmentDT keeps the values it was
				// constructed with, so callers must detect a missing record themselves.
				if(dt.Rows.Count > 0)
				{
					dr = dt.Rows[0];
	  
					detail.sid = System.Convert.ToInt32(dr["sid"]);
					detail.fitmentname = System.Convert.ToString(dr["fitmentname"]);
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
			DataTable dt = null;
			try
			{
				string strSql = "select * from fitment";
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
