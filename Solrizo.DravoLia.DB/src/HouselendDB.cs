/*
 * Moves rows of the houselend table between the database and HouselendDT objects, with BaseDB's
 * ExecuteForInt and ExecuteForDataTable as the only paths to the database. Add and Edit
 * concatenate every HouselendDT field into one SQL string, Delete targets one sid, and all three
 * return true only when the execute call returns 1. Get fills a fresh HouselendDT from the first
 * matching row. GetList returns the raw table. GetTopList returns the newest rows for a given
 * where clause, with sellprice and area rounded to two places. Caught exceptions are thrown again
 * unchanged to the caller.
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
	/// houselend数据表的操作类
	/// </summary>
	public class HouselendDB : BaseDB
	{	
		/// <summary>
		/// The class holds nothing itself; oper is handed to BaseDB.
		/// </summary>
		public HouselendDB(DBOperate oper):base(oper)
		{}

		/// <summary>
		/// 增加数据到表中
		/// </summary>
		/// <param name="detail">数据详情</param>
		/// <returns>成功与否</returns>
		public bool Add(HouselendDT detail)
		{
			int count = 0;
			// Columns and values are matched only by position, so the two lists must be edited
			// together. builddate is a string here, passed through StringUtils.ToSQL and quoted.
			// regdate is quoted without ToSQL and uses DateTime's default ToString. sellprice,
			// area, validdate, the three is- flags and memsid are written bare. logo, bianhao and
			// param1 are text like the other string fields. sid is not inserted.
			string sql = "INSERT INTO houselend (housename,housezone,type,builddate,sellprice,area,wuye,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,logo,memsid,memtype,bianhao,param1) VALUES ('" + StringUtils.ToSQL( detail.housename ) + "','" + StringUtils.ToSQL( detail.housezone ) + "','" + StringUtils.ToSQL( detail.type ) + "','" + StringUtils.ToSQL( detail.builddate ) + "'," + detail.sellprice + "," + detail.area + ",'" + StringUtils.ToSQL( detail.wuye ) + "','" + StringUtils.ToSQL( detail.address ) + "','" + StringUtils.ToSQL( detail.head ) + "','" + StringUtils.ToSQL( detail.stair ) + "','" + StringUtils.ToSQL( detail.total ) + "','" + StringUtils.ToSQL( detail.housestair ) + "','" + StringUtils.ToSQL( detail.structure ) + "','" + StringUtils.ToSQL( detail.houseset ) + "','" + StringUtils.ToSQL( detail.aroundset ) + "','" + StringUtils.ToSQL( detail.traffic ) + "','" + StringUtils.ToSQL( detail.fitment ) + "','" + detail.regdate + "'," + detail.validdate + ",'" + StringUtils.ToSQL( detail.beizhu ) + "','" + StringUtils.ToSQL( detail.cman ) + "','" + StringUtils.ToSQL( detail.ctel ) + "','" + StringUtils.ToSQL( detail.cmobile ) + "','" + StringUtils.ToSQL( detail.cemail ) + "'," + detail.isvalid + "," + detail.istop + "," + detail.isurgent + ",'" + StringUtils.ToSQL( detail.logo ) + "'," + detail.memsid + ",'" + StringUtils.ToSQL( detail.memtype ) + "','" + StringUtils.ToSQL( detail.bianhao ) + "','" + StringUtils.ToSQL( detail.param1 ) + "')";

			try
			{
				count = ExecuteForInt(sql);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			// An execute result of 0, or more than 1, returns false instead of throwing.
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
		public bool Edit(HouselendDT detail)
		{
			int count = 0;
			// Writes all fields including logo, bianhao and param1 back to the row whose sid
			// equals detail.sid. sid itself is never in the SET list. A detail loaded through Get
			// and then changed keeps every other column as it was read.
			string sql = "UPDATE houselend set housename='" + StringUtils.ToSQL( detail.housename ) + "',housezone='" + StringUtils.ToSQL( detail.housezone ) + "',type='" + StringUtils.ToSQL( detail.type ) + "',builddate='" + StringUtils.ToSQL( detail.builddate ) + "',sellprice=" + detail.sellprice + ",area=" + detail.area + ",wuye='" + StringUtils.ToSQL( detail.wuye ) + "',address='" + StringUtils.ToSQL( detail.address ) + "',head='" + StringUtils.ToSQL( detail.head ) + "',stair='" + StringUtils.ToSQL( detail.stair ) + "',total='" + StringUtils.ToSQL( detail.total ) + "',housestair='" + StringUtils.ToSQL( detail.housestair ) + "',structure='" + StringUtils.ToSQL( detail.structure ) + "',houseset='" + StringUtils.ToSQL( detail.houseset ) + "',aroundset='" + StringUtils.ToSQL( detail.aroundset ) + "',traffic='" + StringUtils.ToSQL( detail.traffic ) + "',fitment='" + StringUtils.ToSQL( detail.fitment ) + "',regdate='" + detail.regdate + "',validdate=" + detail.validdate + ",beizhu='" + StringUtils.ToSQL( detail.beizhu ) + "',cman='" + StringUtils.ToSQL( detail.cman ) + "',ctel='" + StringUtils.ToSQL( detail.ctel ) + "',cmobile='" + StringUtils.ToSQL( detail.cmobile ) + "',cemail='" + StringUtils.ToSQL( detail.cemail ) + "',isvalid=" + detail.isvalid + ",istop=" + detail.istop + ",isurgent=" + detail.isurgent + ",logo='" + StringUtils.ToSQL( detail.logo ) + "',memsid=" + detail.memsid + ",memtype='" + StringUtils.ToSQL( detail.memtype ) + "',bianhao='" + StringUtils.ToSQL( detail.bianhao ) + "',param1='" + StringUtils.ToSQL( detail.param1 ) + "' where (sid=" + detail.sid + ")";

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
			// With sid 3 this is DELETE FROM houselend where (sid=3), and success means exactly
			// one row reported back.
			string sql = "DELETE FROM houselend where (sid=" + sid + ")";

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
		public HouselendDT Get(int sid)
		{
			// Returned even when no row matches, carrying only the defaults HouselendDT sets.
			HouselendDT detail = new HouselendDT();
			try
			{
				string sql = "select * from houselend where (sid=" + sid + ")";
				DataTable table = ExecuteForDataTable(sql);
				DataRow row = null;
				int rcount = table.Rows.Count;

				if (rcount > 0)
				{
					// Reads only the first row. The string-typed builddate is read with
					// Convert.ToString, while regdate is parsed with Convert.ToDateTime. sellprice
					// and area are read as double, and validdate and the flags as int. A DBNull in
					// any non-string column makes Convert throw, and the catch passes that on.
					// DBNull in a string column becomes an empty string.
					row = table.Rows[0];
					detail.sid = Convert.ToInt32( row["sid"]);
					detail.housename = Convert.ToString( row["housename"]);
					detail.housezone = Convert.ToString( row["housezone"]);
					detail.type = Convert.ToString( row["type"]);
					detail.builddate = Convert.ToString( row["builddate"]);
					detail.sellprice = Convert.ToDouble( row["sellprice"]);
					detail.area = Convert.ToDouble( row["area"]);
					detail.wuye = Convert.ToString( row["wuye"]);
					detail.address = Convert.ToString( row["address"]);
					detail.head = Convert.ToString( row["head"]);
					detail.stair = Convert.ToString( row["stair"]);
					detail.total = Convert.ToString( row["total"]);
					detail.housestair = Convert.ToString( row["housestair"]);
					detail.structure = Convert.ToString( row["structure"]);
					detail.houseset = Convert.ToString( row["houseset"]);
					detail.aroundset = Convert.ToString( row["aroundset"]);
					detail.traffic = Convert.ToString( row["traffic"]);
					detail.fitment = Convert.ToString( row["fitment"]);
					detail.regdate = Convert.ToDateTime( row["regdate"]);
					detail.validdate = Convert.ToInt32( row["validdate"]);
					detail.beizhu = Convert.ToString( row["beizhu"]);
					detail.cman = Convert.ToString( row["cman"]);
					detail.ctel = Convert.ToString( row["ctel"]);
					detail.cmobile = Convert.ToString( row["cmobile"]);
					detail.cemail = Convert.ToString( row["cemail"]);
					detail.isvalid = Convert.ToInt32( row["isvalid"]);
					detail.istop = Convert.ToInt32( row["istop"]);
					detail.isurgent = Convert.ToInt32( row["isurgent"]);
					detail.logo = Convert.ToString( row["logo"]);
					detail.memsid = Convert.ToInt32( row["memsid"]);
					detail.memtype = Convert.ToString( row["memtype"]);
					detail.bianhao = Convert.ToString( row["bianhao"]);
					detail.param1 = Convert.ToString( row["param1"]);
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
				// Unlike GetTopList, this returns the stored values without rounding and in no
				// stated order.
				string sql = "select * from houselend";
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
				// Lists the columns by name instead of using *, so that sellprice and area can
				// pass through round(...,2). The as aliases keep the original column names, so
				// callers reading the table by name still find them; for example a stored area of
				// 88.456 comes back as 88.46. condition follows where unchanged and must be a
				// complete predicate. Rows are ordered by regdate, newest first, and cut to top.
				string sql = "select top " + top.ToString() + " " + "sid,housename,housezone,type,builddate,round(sellprice,2) as sellprice,round(area,2) as area,wuye,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,logo,memsid,memtype,bianhao,param1" + " from houselend where " + condition + " order by regdate desc";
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
