/*
 * Maps the lawrefer table to LawreferDT objects with insert, update, delete by sid, single-row
 * fetch and full listing, each run through the ExecuteForInt and ExecuteForDataTable helpers of
 * BaseDB. GetTopList adds a filtered, date-ordered query limited to a given count. Write methods
 * return true only when ExecuteForInt returns exactly 1, and Get fills a fresh LawreferDT from the
 * first row found.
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
	///完成对基本数据类:Lawrefer的添加，编辑，删除，查询功能
	///</summary>

	public class LawreferDB : BaseDB
	{
		public LawreferDB(DBOperate oper) : base(oper)
		{
		}

		///<summary>
		///添加一条数据
		///</summary>
		public bool Add(LawreferDT detail)
		{
            int flag = 0;
			
			// askdate and replydate skip StringUtils.ToSQL and are quoted as the text their
			// ToString gives, so both must hold a value the database can read as a date, even for
			// a record that has no reply yet.
			string	strSql = "INSERT INTO lawrefer (title,content,askdate,username,userlink,reply,replyuser,replydate,param1,param2) VALUES ('"
                + Solrizo.Utils.StringUtils.ToSQL(detail.title) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.content) + "','"
                + detail.askdate + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.username) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.userlink) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.reply) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.replyuser) + "','"
                + detail.replydate + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param1) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param2) + "')";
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
			
			// Any result other than 1 gives false.
			if( flag == 1 )
                return true;
            else
				return false;
		}


		///<summary>
		///修改一条数据
		///</summary>
		public bool Edit(LawreferDT detail)
		{
            int flag = 0;
			
			// Edit rewrites every column except sid, including reply, replyuser and replydate,
			// from the values in detail.
			string	strSql = "UPDATE lawrefer set title='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.title) + "',content='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.content) + "',askdate='"
                + detail.askdate + "',username='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.username) + "',userlink='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.userlink) + "',reply='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.reply) + "',replyuser='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.replyuser) + "',replydate='"
                + detail.replydate + "',param1='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param1) + "',param2='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.param2) + "' where (sid="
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
			
			string	strSql = "DELETE FROM lawrefer where (sid="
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
		public LawreferDT Get(int sid)
		{
			LawreferDT detail = new LawreferDT();
			
			string    strsql = "select * from lawrefer where (sid="
                + sid + ")";

            try
			{
				DataTable	dt = ExecuteForDataTable(strsql);
				DataRow		dr = null;
				int			RightsCount = dt.Rows.Count;
				// Without a matching row the returned object has no field read from the table.
				if(RightsCount>0)
				{
					dr = dt.Rows[0];
                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.title = Convert.ToString(dr["title"]);
                    detail.content = Convert.ToString(dr["content"]);
                    // Convert.ToDateTime throws on a DBNull date, so a row whose askdate or
                    // replydate is empty makes Get fail rather than return.
                    detail.askdate = Convert.ToDateTime(dr["askdate"]);
                    detail.username = Convert.ToString(dr["username"]);
                    detail.userlink = Convert.ToString(dr["userlink"]);
                    detail.reply = Convert.ToString(dr["reply"]);
                    detail.replyuser = Convert.ToString(dr["replyuser"]);
                    detail.replydate = Convert.ToDateTime(dr["replydate"]);
                    detail.param1 = Convert.ToString(dr["param1"]);
                    detail.param2 = Convert.ToString(dr["param2"]);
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
			// No ORDER BY is given, so the row order is left to the database.
			string    strsql = "select * from lawrefer";
			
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

		///<summary>
		///获取指定记录数
		///</summary>
		public DataTable GetTopList(int top)
		{
			DataTable dt = null;
			// Only rows whose param1 equals 1 are returned, newest askdate first; top 10 builds
			// "select top 10 * from lawrefer where param1=1 order by askdate desc".
			string    strsql = "select top " + top + " * from lawrefer where param1=1 order by askdate desc";
			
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
