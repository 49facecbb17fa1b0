/*
 * Handles the lawcompany table for LawcompanyDT records: Add and Edit build INSERT and UPDATE text
 * from the object's fields, Delete and Get address one row by its integer sid, and GetList returns
 * every row. All statements run through ExecuteForInt or ExecuteForDataTable from BaseDB, and
 * write operations count as successful only when ExecuteForInt returns exactly 1. Exceptions
 * raised by those helpers are rethrown to the caller.
 */
using System;
using System.Data;
using Solrizo.Utils;
using Solrizo.Common.Database;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;


namespace Solrizo.DravoLia.DB
{
	///<summary>
	///完成对基本数据类:Lawcompany的添加，编辑，删除，查询功能
	///</summary>

	public class LawcompanyDB : BaseDB
	{
		public LawcompanyDB(DBOperate oper) : base(oper)
		{
		}

		///<summary>
		///添加一条数据
		///</summary>
		public bool Add(LawcompanyDT detail)
		{
            int flag = 0;
			
			// Every text column goes through StringUtils.ToSQL and is quoted; regdate does not
			// pass through ToSQL and is inserted as the string its ToString gives, so for a
			// DateTime the current culture decides the format the database must parse.
			string	strSql = "INSERT INTO lawcompany (username,password,name,phone,fax,address,email,url,content,service,regdate,logo,param1,param2,param3) VALUES ('"
                + Solrizo.Utils.StringUtils.ToSQL(detail.username) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.password) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.name) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.phone) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.fax) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.address) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.email) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.url) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.content) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.service) + "','"
                + detail.regdate + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.logo) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param1) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param2) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param3) + "')";
            try
			{
				flag = ExecuteForInt(strSql);
			}
			catch( Exception e )
			{
				throw e;
			}
			finally
			{
			}
			
			// A result of 0 or of more than 1 both give false.
			if( flag == 1 )
                return true;
            else
				return false;
		}


		///<summary>
		///修改一条数据
		///</summary>
		public bool Edit(LawcompanyDT detail)
		{
            int flag = 0;
			
			// All fifteen columns, password and regdate included, are overwritten from detail, so
			// values the caller did not fill in replace what is stored.
			string	strSql = "UPDATE lawcompany set username='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.username) + "',password='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.password) + "',name='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.name) + "',phone='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.phone) + "',fax='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.fax) + "',address='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.address) + "',email='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.email) + "',url='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.url) + "',content='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.content) + "',service='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.service) + "',regdate='"
                + detail.regdate + "',logo='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.logo) + "',param1='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param1) + "',param2='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param2) + "',param3='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param3) + "' where (sid="
                + detail.sid + ")";
            try
			{
				flag = ExecuteForInt(strSql);
			}
			catch( Exception e )
			{
				throw e;
			}
			finally
			{
			}
			
			// Only a result of exactly 1 counts as success.
			if( flag == 1 )
                return true;
            else
				return false;
		}

		///<summary>
		///删除
		///</summary>
		public bool Delete(int sid)
		{
            int flag = 0;
			
			// sid is an int, so the WHERE clause holds only a number; sid 7 gives "DELETE FROM
			// lawcompany where (sid=7)".
			string	strSql = "DELETE FROM lawcompany where (sid="
                + sid + ")";
            try
			{
				flag = ExecuteForInt(strSql);
			}
			catch( Exception e )
			{
				throw e;
			}
			finally
			{
			}
			
			if( flag == 1 )
                return true;
            else
				return false;
		}

		///<summary>
		///获取一条记录详细信息
		///</summary>
		public LawcompanyDT Get(int sid)
		{
			LawcompanyDT detail = new LawcompanyDT();
			
			string    strsql = "select * from lawcompany where (sid="
                + sid + ")";

            try
			{
				DataTable	dt = ExecuteForDataTable(strsql);
				DataRow		dr = null;
				int			RightsCount = dt.Rows.Count;
				// With no matching row the returned LawcompanyDT keeps only what its constructor
				// set, and nothing signals the miss.
				if(RightsCount>0)
				{
					dr = dt.Rows[0];
                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.username = Convert.ToString(dr["username"]);
                    detail.password = Convert.ToString(dr["password"]);
                    detail.name = Convert.ToString(dr["name"]);
                    detail.phone = Convert.ToString(dr["phone"]);
                    detail.fax = Convert.ToString(dr["fax"]);
                    detail.address = Convert.ToString(dr["address"]);
                    detail.email = Convert.ToString(dr["email"]);
                    detail.url = Convert.ToString(dr["url"]);
                    detail.content = Convert.ToString(dr["content"]);
                    detail.service = Convert.ToString(dr["service"]);
                    // Convert.ToDateTime throws on a DBNull regdate, whereas the Convert.ToString
                    // columns turn DBNull into an empty string.
                    detail.regdate = Convert.ToDateTime(dr["regdate"]);
                    detail.logo = Convert.ToString(dr["logo"]);
                    detail.param1 = Convert.ToString(dr["param1"]);
                    detail.param2 = Convert.ToString(dr["param2"]);
                    detail.param3 = Convert.ToString(dr["param3"]);
				}
			}
			catch( Exception e )
			{
				throw e;
			}
			finally
			{
			}
			
			return detail;
		}

		///<summary>
		///获取数据列表
		///</summary>
		public DataTable GetList()
		{
			DataTable dt = null;
			// The table returned holds every column of every row, password included, in whatever
			// order the database gives back.
			string    strsql = "select * from lawcompany";
			
			try
			{
				dt = ExecuteForDataTable(strsql);
			}
			catch( Exception e )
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
