/*
 * Reads and writes rows of the jiazhuangpic table for the JiazhuangpicDT structure by building SQL
 * text and passing it to the ExecuteForInt and ExecuteForDataTable helpers inherited from BaseDB.
 * Add, Edit and Delete return true only when ExecuteForInt gives back exactly 1. Get copies the
 * first matching row into a new JiazhuangpicDT, and GetList returns the whole table. Rows are
 * identified by the integer sid column, which Add never writes.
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
	///完成对基本数据类:Jiazhuangpic的添加，编辑，删除，查询功能
	///</summary>

	public class JiazhuangpicDB : BaseDB
	{
		public JiazhuangpicDB(DBOperate oper) : base(oper)
		{
		}

		///<summary>
		///添加一条数据
		///</summary>
		public bool Add(JiazhuangpicDT detail)
		{
            int flag = 0;
			
			// name and type pass through StringUtils.ToSQL and sit inside single quotes, while the
			// integer jiazhsid is written bare; for name "a", jiazhsid 3 and type "b", assuming
			// ToSQL leaves them unchanged, the text ends VALUES ('a',3,'b').
			string	strSql = "INSERT INTO jiazhuangpic (name,jiazhsid,type) VALUES ('"
                + Solrizo.Utils.StringUtils.ToSQL(detail.name) + "',"
                + detail.jiazhsid + ",'"
                + Solrizo.Utils.StringUtils.ToSQL(detail.type) + "')";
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
			
			// Any other result, such as 0 or 2, gives false; an exception from the helper is not
			// turned into false but reaches the caller.
			if( flag == 1 )
                return true;
            else
				return false;
		}


		///<summary>
		///修改一条数据
		///</summary>
		public bool Edit(JiazhuangpicDT detail)
		{
            int flag = 0;
			
			// Every column except sid is overwritten from detail, so the caller must pass a fully
			// filled object, not just the changed fields.
			string	strSql = "UPDATE jiazhuangpic set name='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.name) + "',jiazhsid="
                + detail.jiazhsid + ",type='"
                + Solrizo.Utils.StringUtils.ToSQL(detail.type) + "' where (sid="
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
			
			string	strSql = "DELETE FROM jiazhuangpic where (sid="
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
		public JiazhuangpicDT Get(int sid)
		{
			JiazhuangpicDT detail = new JiazhuangpicDT();
			
			string    strsql = "select * from jiazhuangpic where (sid="
                + sid + ")";

            try
			{
				DataTable	dt = ExecuteForDataTable(strsql);
				DataRow		dr = null;
				int			RightsCount = dt.Rows.Count;
				// When no row has this sid, the method still returns a new JiazhuangpicDT with no
				// field read from the database, so a miss is not signalled by null.
				if(RightsCount>0)
				{
					dr = dt.Rows[0];
                    // Convert.ToInt32 throws on a DBNull column value, while Convert.ToString
                    // turns DBNull into an empty string.
                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.name = Convert.ToString(dr["name"]);
                    detail.jiazhsid = Convert.ToInt32(dr["jiazhsid"]);
                    detail.type = Convert.ToString(dr["type"]);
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
			string    strsql = "select * from jiazhuangpic";
			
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
