/*
 * Reads and writes rows of the househezu table as HousehezuDT objects through the helpers
 * inherited from BaseDB. Add, Edit and Delete each build one SQL statement by string concatenation
 * and run it with ExecuteForInt. They return true only when that call returns 1. Get, GetList and
 * GetTopList run a select through ExecuteForDataTable. Get copies the first row into a new
 * HousehezuDT, while the two list methods hand back the DataTable unchanged. Exceptions from the
 * database layer are caught and thrown on to the caller.
 */
using System;

using System.Data;
using Solrizo.Common.Database;

using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
	/// <summary>
	/// househezu数据表的操作类
	/// </summary>
	public class HousehezuDB : BaseDB
	{	
		/// <summary>
		/// The DBOperate goes straight to BaseDB; this class keeps no state of its own.
		/// </summary>
		public HousehezuDB(DBOperate oper):base(oper)
		{}

		/// <summary>
		/// 增加数据到表中
		/// </summary>
		/// <param name="detail">数据详情</param>
		/// <returns>成功与否</returns>
		public bool Add(HousehezuDT detail)
		{
			int count = 0;
			// Text fields go through StringUtils.ToSQL and sit inside single quotes. age, isvalid,
			// istop, isurgent and memsid are written bare. regdate is quoted but not passed
			// through ToSQL, and its text comes from DateTime's default ToString, so it follows
			// the current culture. sid is not in the column list, so whatever detail.sid holds is
			// ignored here.
			string sql = "INSERT INTO househezu (xing,sex,age,tel,mobile,email,type,address,content,regdate,isvalid,istop,isurgent,memsid,memtype) VALUES ('" + StringUtils.ToSQL( detail.xing ) + "','" + StringUtils.ToSQL( detail.sex ) + "'," + detail.age + ",'" + StringUtils.ToSQL( detail.tel ) + "','" + StringUtils.ToSQL( detail.mobile ) + "','" + StringUtils.ToSQL( detail.email ) + "','" + StringUtils.ToSQL( detail.type ) + "','" + StringUtils.ToSQL( detail.address ) + "','" + StringUtils.ToSQL( detail.content ) + "','" + detail.regdate + "'," + detail.isvalid + "," + detail.istop + "," + detail.isurgent + "," + detail.memsid + ",'" + StringUtils.ToSQL( detail.memtype ) + "')";

			try
			{
				count = ExecuteForInt(sql);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			// Any other result, such as 0 or 2, is reported as false rather than thrown.
			if (count == 1)
				return true;
			else
				return false;
		}
	
		/// <summary>
		/// 编辑表中的数据
		/// </summary>
		/// <param name="detail">数据详情</param>
		/// <returns>成功与否</returns>
		public bool Edit(HousehezuDT detail)
		{
			int count = 0;
			// Uses the same value layout as Add, and every column except sid is overwritten. sid
			// only selects the row in the where clause, so Edit cannot change it.
			string sql = "UPDATE househezu set xing='" + StringUtils.ToSQL( detail.xing ) + "',sex='" + StringUtils.ToSQL( detail.sex ) + "',age=" + detail.age + ",tel='" + StringUtils.ToSQL( detail.tel ) + "',mobile='" + StringUtils.ToSQL( detail.mobile ) + "',email='" + StringUtils.ToSQL( detail.email ) + "',type='" + StringUtils.ToSQL( detail.type ) + "',address='" + StringUtils.ToSQL( detail.address ) + "',content='" + StringUtils.ToSQL( detail.content ) + "',regdate='" + detail.regdate + "',isvalid=" + detail.isvalid + ",istop=" + detail.istop + ",isurgent=" + detail.isurgent + ",memsid=" + detail.memsid + ",memtype='" + StringUtils.ToSQL( detail.memtype ) + "' where (sid=" + detail.sid + ")";

			try
			{
				count = ExecuteForInt(sql);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			if (count == 1)
				return true;
			else
				return false;
		}
	
		/// <summary>
		/// 删除表中的数据
		/// </summary>
		/// <param name="sid">主键</param>
		/// <returns>成功与否</returns>
		public bool Delete(int sid)
		{
			int count = 0;
			// With sid 12 this runs DELETE FROM househezu where (sid=12), and a missing row gives
			// 0 and so false.
			string sql = "DELETE FROM househezu where (sid=" + sid + ")";

			try
			{
				count = ExecuteForInt(sql);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			if (count == 1)
				return true;
			else
				return false;
		}
	
		/// <summary>
		/// 根据主键获取数据
		/// </summary>
		/// <param name="sid">主键</param>
		/// <returns>数据详情</returns>
		public HousehezuDT Get(int sid)
		{
			// This object is returned even when no row matches, so a caller gets default field
			// values rather than null.
			HousehezuDT detail = new HousehezuDT();
			try
			{
				string sql = "select * from househezu where (sid=" + sid + ")";
				DataTable table = ExecuteForDataTable(sql);
				DataRow row = null;
				int rcount = table.Rows.Count;

				if (rcount > 0)
				{
					// Only the first row is read if several match. A DBNull in an int or date
					// column makes Convert throw, while Convert.ToString turns DBNull into an
					// empty string.
					row = table.Rows[0];
					detail.sid = Convert.ToInt32( row["sid"]);
					detail.xing = Convert.ToString( row["xing"]);
					detail.sex = Convert.ToString( row["sex"]);
					detail.age = Convert.ToInt32( row["age"]);
					detail.tel = Convert.ToString( row["tel"]);
					detail.mobile = Convert.ToString( row["mobile"]);
					detail.email = Convert.ToString( row["email"]);
					detail.type = Convert.ToString( row["type"]);
					detail.address = Convert.ToString( row["address"]);
					detail.content = Convert.ToString( row["content"]);
					detail.regdate = Convert.ToDateTime( row["regdate"]);
					detail.isvalid = Convert.ToInt32( row["isvalid"]);
					detail.istop = Convert.ToInt32( row["istop"]);
					detail.isurgent = Convert.ToInt32( row["isurgent"]);
					detail.memsid = Convert.ToInt32( row["memsid"]);
					detail.memtype = Convert.ToString( row["memtype"]);
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}

			return detail;
		}
	
		/// <summary>
		/// 获取表的全部数据
		/// </summary>
		/// <returns>数据表</returns>
		public DataTable GetList()
		{
			DataTable table = null;
			try
			{
				string sql = "select * from househezu";
				table = ExecuteForDataTable(sql);
			}
			catch(Exception ex)
			{
				throw ex;
			}

			return table;
		}

		/// <summary>
		/// 按条件获取表中最新的前若干条数据
		/// </summary>
		/// <returns>数据表</returns>
		public DataTable GetTopList(int top,string condition)
		{
			DataTable table = null;
			try
			{
				// condition is pasted after where unchanged, so it must be a complete, non-empty
				// predicate. With top 5 and condition isvalid=1 the query becomes select top 5 *
				// from househezu where isvalid=1 order by regdate desc, which gives the newest
				// five.
				string sql = "select top " + top.ToString() + " * from househezu where " + condition + " order by regdate desc";
				table = ExecuteForDataTable(sql);
			}
			catch(Exception ex)
			{
				throw ex;
			}

			return table;
		}
	}
}
