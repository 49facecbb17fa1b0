/*
 * Stores and reads louliuyan rows for LouliuyanDT objects, each tied to another record by its
 * integer lousid. Add, Edit and Delete send SQL through ExecuteForInt and succeed only on a result
 * of exactly 1; Get and GetList read through ExecuteForDataTable. GetTopList takes its count and
 * lousid as strings, turns them into integers, and returns the newest rows for that lousid.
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
	///完成对基本数据类:Louliuyan的添加，编辑，删除，查询功能
	///</summary>

	public class LouliuyanDB : BaseDB
	{
		public LouliuyanDB(DBOperate oper) : base(oper)
		{
		}

		///<summary>
		///添加一条数据
		///</summary>
		public bool Add(LouliuyanDT detail)
		{
            int flag = 0;
			
			// youke and content go through StringUtils.ToSQL and are quoted, wtime is quoted as
			// its ToString text, and lousid is written bare as a number.
			string	strSql = "INSERT INTO louliuyan (youke,content,wtime,lousid) VALUES ('"
                + Solrizo.Utils.StringUtils.ToSQL(detail.youke) + "','"
                + Solrizo.Utils.StringUtils.ToSQL(detail.content) + "','"
                + detail.wtime + "',"
                + detail.lousid + ")";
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
		///修改一条数据
		///</summary>
		public bool Edit(LouliuyanDT detail)
		{
            int flag = 0;
			
			// Every column except sid is rewritten, so lousid from detail can move the row to
			// another parent.
			string	strSql = "UPDATE louliuyan set youke='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.youke) + "',content='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.content) + "',wtime='"
                + detail.wtime + "',lousid="
                + detail.lousid + " where (sid="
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
			
			string	strSql = "DELETE FROM louliuyan where (sid="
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
		public LouliuyanDT Get(int sid)
		{
			LouliuyanDT detail = new LouliuyanDT();
			
			string    strsql = "select * from louliuyan where (sid="
                + sid + ")";

            try
			{
				DataTable	dt = ExecuteForDataTable(strsql);
				DataRow		dr = null;
				int			RightsCount = dt.Rows.Count;
				// A missing sid yields a fresh LouliuyanDT with no field read from the table.
				if(RightsCount>0)
				{
					dr = dt.Rows[0];
                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.youke = Convert.ToString(dr["youke"]);
                    detail.content = Convert.ToString(dr["content"]);
                    // Convert.ToDateTime and Convert.ToInt32 throw on DBNull, so an empty wtime or
                    // lousid makes Get fail.
                    detail.wtime = Convert.ToDateTime(dr["wtime"]);
                    detail.lousid = Convert.ToInt32(dr["lousid"]);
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
			string    strsql = "select * from louliuyan";
			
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
		///获取楼盘前几个留言
		///</summary>
		public DataTable GetTopList(string num,string lousid)
		{
			DataTable dt = null;
			int topNum;
			int lousidNum;
			// int.TryParse sets its out value to 0 when parsing fails, so a num of "abc" becomes
			// 0, and the return value is ignored.
			int.TryParse(num, out topNum);
			int.TryParse(lousid, out lousidNum);
			// num "5" and lousid "12" build "select top 5  * from louliuyan where lousid=12 order
			// by wtime desc", the five newest rows for that lousid; only parsed integers reach the
			// SQL text.
			string    strsql = "select top " + topNum + "  * from louliuyan where lousid="+lousidNum+" order by wtime desc";
			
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
