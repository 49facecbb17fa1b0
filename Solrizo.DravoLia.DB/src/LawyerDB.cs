/*
 * Loads and stores lawyer records, turning LawyerDT fields into INSERT and UPDATE text and reading
 * them back from the first row that matches a sid. Each statement goes through ExecuteForInt or
 * ExecuteForDataTable inherited from BaseDB; write methods return true only for a result of
 * exactly 1, and any exception from those helpers is rethrown unchanged. GetList hands back the
 * whole table as a DataTable.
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
	///完成对基本数据类:Lawyer的添加，编辑，删除，查询功能
	///</summary>

	public class LawyerDB : BaseDB
	{
		public LawyerDB(DBOperate oper) : base(oper)
		{
		}

		///<summary>
		///添加一条数据
		///</summary>
		public bool Add(LawyerDT detail)
		{
            int flag = 0;
			
			// Text columns are passed through StringUtils.ToSQL and quoted, while asksum and
			// answersum are integers written bare; asksum 4 and answersum 2 appear in the VALUES
			// list as ,4,2,.
			string	strSql = "INSERT INTO lawyer (username,password,name,phone,fax,address,email,url,content,logo,asksum,answersum,param1,param2,param3) VALUES ('"
                + Solrizo.Utils.StringUtils.ToSQL(detail.username) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.password) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.name) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.phone) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.fax) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.address) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.email) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.url) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.content) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.logo) + "',"
                + detail.asksum + ","
                + detail.answersum + ",'"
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
			
			// A result of 0 or more than 1 gives false.
			if( flag == 1 )
                return true;
            else
				return false;
		}


		///<summary>
		///修改一条数据
		///</summary>
		public bool Edit(LawyerDT detail)
		{
            int flag = 0;
			
			// asksum and answersum are also written from detail, so an object read earlier by Get
			// writes those counts back as they were at that time.
			string	strSql = "UPDATE lawyer set username='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.username) + "',password='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.password) + "',name='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.name) + "',phone='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.phone) + "',fax='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.fax) + "',address='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.address) + "',email='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.email) + "',url='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.url) + "',content='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.content) + "',logo='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.logo) + "',asksum="
                + detail.asksum + ",answersum="
                + detail.answersum + ",param1='"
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
			
			// Only exactly 1 counts as success.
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
			
			// Because sid is an int, the WHERE clause holds only a number.
			string	strSql = "DELETE FROM lawyer where (sid="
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
		public LawyerDT Get(int sid)
		{
			LawyerDT detail = new LawyerDT();
			
			string    strsql = "select * from lawyer where (sid="
                + sid + ")";

            try
			{
				DataTable	dt = ExecuteForDataTable(strsql);
				DataRow		dr = null;
				int			RightsCount = dt.Rows.Count;
				// If no row matches, the LawyerDT returned has no field read from the database.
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
                    detail.logo = Convert.ToString(dr["logo"]);
                    // Convert.ToInt32 throws on a DBNull asksum or answersum, while the string
                    // columns become empty strings.
                    detail.asksum = Convert.ToInt32(dr["asksum"]);
                    detail.answersum = Convert.ToInt32(dr["answersum"]);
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
			// Every column of every row is returned, password included.
			string    strsql = "select * from lawyer";
			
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
