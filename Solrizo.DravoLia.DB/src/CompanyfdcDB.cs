/*
 * Stores companyfdc records: Add and Edit turn a CompanyfdcDT into INSERT or UPDATE text, Delete
 * and DeleteByParam2 remove rows by sid or by the param2 column, and Get and GetList read them
 * back. Every statement is run through the BaseDB helpers on the DBOperate given to the
 * constructor, and each writer reports true only when the helper's result is exactly one row. Text
 * values go through StringUtils.ToSQL and single quotes; type is the only column written as a bare
 * number.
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
	/// 开发商备案管理
	/// </summary>
	public class CompanyfdcDB :BaseDB
	{
		public CompanyfdcDB(DBOperate oper):base(oper){}
		
		public bool Add(CompanyfdcDT detail)
		{
			int rows = 0;
			string strSql = "INSERT INTO companyfdc (name,address,zizhi,url,email,logo,tel,content,fax,type,param1,param2) VALUES ('" + StringUtils.ToSQL(detail.name) + "','" + StringUtils.ToSQL(detail.address) + "','" + StringUtils.ToSQL(detail.zizhi) + "','" + StringUtils.ToSQL(detail.url) + "','" + StringUtils.ToSQL(detail.email) + "','" + StringUtils.ToSQL(detail.logo) + "','" + StringUtils.ToSQL(detail.tel) + "','" + StringUtils.ToSQL(detail.content) + "','" + StringUtils.ToSQL(detail.fax) + "'," + detail.type + ",'" + StringUtils.ToSQL(detail.param1) + "','" + StringUtils.ToSQL(detail.param2) + "')";			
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

		public bool Edit(CompanyfdcDT detail)
		{
			int rows = 0;
			// The WHERE clause keys on detail.sid, so the detail object must carry an existing
			// sid, for example one filled by Get; sid 7 yields where (sid=7), and if no such row
			// exists the update touches nothing and Edit returns false.
			string strSql = "UPDATE companyfdc set name='" + StringUtils.ToSQL(detail.name) + "',address='" + StringUtils.ToSQL(detail.address) + "',zizhi='" + StringUtils.ToSQL(detail.zizhi) + "',url='" + StringUtils.ToSQL(detail.url) + "',email='" + StringUtils.ToSQL(detail.email) + "',logo='" + StringUtils.ToSQL(detail.logo) + "',tel='" + StringUtils.ToSQL(detail.tel) + "',content='" + StringUtils.ToSQL(detail.content) + "',fax='" + StringUtils.ToSQL(detail.fax) + "',type=" + detail.type + ",param1='" + StringUtils.ToSQL(detail.param1) + "',param2='" + StringUtils.ToSQL(detail.param2) + "' where (sid=" + detail.sid + ")";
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
			string strSql = "DELETE FROM companyfdc where (sid=" + sid + ")";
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

		public CompanyfdcDT Get(int sid)
		{
			CompanyfdcDT detail = new CompanyfdcDT();
			
			try
			{
	
				string strSql = "select * from companyfdc where (sid=" + sid + ")";
				DataTable dt = ExecuteForDataTable(strSql);
				System.Data.DataRow dr=null;

				// Only the first row is read; if sid matches nothing, the CompanyfdcDT is returned
				// with its fields as the constructor left them. NULL text columns come back as
				// empty strings through Convert.ToString, but a NULL sid or type makes
				// Convert.ToInt32 throw.
				if(dt.Rows.Count > 0)
				{
					dr = dt.Rows[0];
	  
					detail.sid = System.Convert.ToInt32(dr["sid"]);
					detail.name = System.Convert.ToString(dr["name"]);
					detail.address = System.Convert.ToString(dr["address"]);
					detail.zizhi = System.Convert.ToString(dr["zizhi"]);
					detail.url = System.Convert.ToString(dr["url"]);
					detail.email = System.Convert.ToString(dr["email"]);
					detail.logo = System.Convert.ToString(dr["logo"]);
					detail.tel = System.Convert.ToString(dr["tel"]);
					detail.content = System.Convert.ToString(dr["content"]);
					detail.fax = System.Convert.ToString(dr["fax"]);
					detail.type = System.Convert.ToInt32(dr["type"]);
					detail.param1 = System.Convert.ToString(dr["param1"]);
					detail.param2 = System.Convert.ToString(dr["param2"]);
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
                string strSql = "select * from companyfdc";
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


        /// <summary>
        /// Removes every row whose param2 equals the given text, which passes through
        /// StringUtils.ToSQL and single quotes like the other text values.
        /// </summary>
        public bool DeleteByParam2(string param2)
        {
            int rows = 0;
            string strSql = "DELETE FROM companyfdc where (param2='" + StringUtils.ToSQL(param2) + "')";
            try
            {
                rows = ExecuteForInt(strSql);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {

            }

            // The result is true only for exactly one removed row: no match and a match on several
            // rows both give false, although in the second case those rows are already gone.
            if (rows == 1)
                return true;
            else
                return false;
        }

		


	}
}
