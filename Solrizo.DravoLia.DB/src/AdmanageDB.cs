/*
 * Reads and writes rows of the admanage table through SQL text built by string concatenation and
 * run by the inherited ExecuteForInt and ExecuteForDataTable helpers. Add, Edit and Delete report
 * success as a bool that is true only when exactly one row was affected. Get maps the first row
 * with a given sid onto an AdmanageDT, and GetList hands back the whole table. The DBOperate given
 * to the constructor is passed to BaseDB, whose helpers run every statement here.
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
	/// 广告管理
	/// </summary>
	public class AdmanageDB :BaseDB
	{
		public AdmanageDB(DBOperate oper):base(oper){}

		public bool Add(AdmanageDT detail)
		{
			int rows = 0;
			// Text fields pass through StringUtils.ToSQL inside single quotes, while adtype,
			// price, type, width and height are appended bare as numbers; sid is left out of the
			// column list.
			string strSql = "INSERT INTO admanage (name,filename,adtype,beizhu,price,type,width,height) VALUES ('" + StringUtils.ToSQL(detail.name) + "','" + StringUtils.ToSQL(detail.filename) + "'," + detail.adtype + ",'" + StringUtils.ToSQL(detail.beizhu) + "'," + detail.price + "," + detail.type + "," + detail.width + "," + detail.height + ")";			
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

		public bool Edit(AdmanageDT detail)
		{
			int rows = 0;
			string strSql = "UPDATE admanage set name='" + StringUtils.ToSQL(detail.name) + "',filename='" + StringUtils.ToSQL(detail.filename) + "',adtype=" + detail.adtype + ",beizhu='" + StringUtils.ToSQL(detail.beizhu) + "',price=" + detail.price + ",type=" + detail.type + ",width=" + detail.width + ",height=" + detail.height + " where (sid=" + detail.sid + ")";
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
			string strSql = "DELETE FROM admanage where (sid=" + sid + ")";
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

		public AdmanageDT Get(int sid)
		{
			AdmanageDT detail = new AdmanageDT();
			try
			{
	
				string strSql = "select * from admanage where (sid=" + sid + ")";
				DataTable dt = ExecuteForDataTable(strSql);
				System.Data.DataRow dr=null;

				// With no matching row the new, unfilled AdmanageDT is returned, so callers must
				// recognise a missing record themselves; a NULL in a text column becomes an empty
				// string through Convert.ToString, while a NULL in a numeric column makes Convert
				// throw.
				if(dt.Rows.Count > 0)
				{
					dr = dt.Rows[0];
	  
					detail.sid = System.Convert.ToInt32(dr["sid"]);
					detail.name = System.Convert.ToString(dr["name"]);
					detail.filename = System.Convert.ToString(dr["filename"]);
					detail.adtype = System.Convert.ToInt32(dr["adtype"]);
					detail.beizhu = System.Convert.ToString(dr["beizhu"]);
					detail.price = System.Convert.ToDecimal(dr["price"]);
					detail.type = System.Convert.ToInt32(dr["type"]);
					detail.width = System.Convert.ToInt32(dr["width"]);
					detail.height = System.Convert.ToInt32(dr["height"]);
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
				string strSql = "select * from admanage";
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
