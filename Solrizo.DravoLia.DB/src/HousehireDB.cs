/*
 * Maps the househire table to HousehireDT objects and back, using only ExecuteForInt and
 * ExecuteForDataTable from BaseDB. The three writing methods build a full INSERT, UPDATE or DELETE
 * string and count a result of exactly 1 from ExecuteForInt as success. Get turns the first
 * matching row into a HousehireDT field by field. GetList returns the whole table, and GetTopList
 * returns the newest rows for a caller-supplied where clause. No method keeps state between calls,
 * and errors from the database layer reach the caller through a catch that throws again.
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
	/// househire数据表的操作类
	/// </summary>
	public class HousehireDB : BaseDB
	{	
		/// <summary>
		/// Only passes oper to BaseDB, where the execute helpers used below live.
		/// </summary>
		public HousehireDB(DBOperate oper):base(oper)
		{}

		/// <summary>
		/// 增加数据到表中
		/// </summary>
		/// <param name="detail">数据详情</param>
		/// <returns>成功与否</returns>
		public bool Add(HousehireDT detail)
		{
			int count = 0;
			// The column list and the value list must stay in the same order, so a new column has
			// to be added at the same position in both. sellprice, sellprice2, area, area2 and
			// validdate are written bare through their default ToString. sellpriceh and areah are
			// treated as text, passed through StringUtils.ToSQL and quoted. regdate is quoted but
			// not passed through ToSQL. sid is left out, so detail.sid plays no part in an insert.
			string sql = "INSERT INTO househire (housename,housezone,type,sellprice,sellprice2,area,area2,wuye,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,memsid,memtype,sellpriceh,areah) VALUES ('" + StringUtils.ToSQL( detail.housename ) + "','" + StringUtils.ToSQL( detail.housezone ) + "','" + StringUtils.ToSQL( detail.type ) + "'," + detail.sellprice + "," + detail.sellprice2 + "," + detail.area + "," + detail.area2 + ",'" + StringUtils.ToSQL( detail.wuye ) + "','" + StringUtils.ToSQL( detail.address ) + "','" + StringUtils.ToSQL( detail.head ) + "','" + StringUtils.ToSQL( detail.stair ) + "','" + StringUtils.ToSQL( detail.total ) + "','" + StringUtils.ToSQL( detail.housestair ) + "','" + StringUtils.ToSQL( detail.structure ) + "','" + StringUtils.ToSQL( detail.houseset ) + "','" + StringUtils.ToSQL( detail.aroundset ) + "','" + StringUtils.ToSQL( detail.traffic ) + "','" + StringUtils.ToSQL( detail.fitment ) + "','" + detail.regdate + "'," + detail.validdate + ",'" + StringUtils.ToSQL( detail.beizhu ) + "','" + StringUtils.ToSQL( detail.cman ) + "','" + StringUtils.ToSQL( detail.ctel ) + "','" + StringUtils.ToSQL( detail.cmobile ) + "','" + StringUtils.ToSQL( detail.cemail ) + "'," + detail.isvalid + "," + detail.istop + "," + detail.isurgent + "," + detail.memsid + ",'" + StringUtils.ToSQL( detail.memtype ) + "','" + StringUtils.ToSQL( detail.sellpriceh ) + "','" + StringUtils.ToSQL( detail.areah ) + "')";

			try
			{
				count = ExecuteForInt(sql);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			// Only a result of exactly 1 counts as success; 0 or any larger number returns false.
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
		public bool Edit(HousehireDT detail)
		{
			int count = 0;
			// Every column from housename to areah is rewritten from detail, so fields the caller
			// left unset overwrite stored values. The where clause uses detail.sid, and if no row
			// has that sid the result is 0 and Edit returns false.
			string sql = "UPDATE househire set housename='" + StringUtils.ToSQL( detail.housename ) + "',housezone='" + StringUtils.ToSQL( detail.housezone ) + "',type='" + StringUtils.ToSQL( detail.type ) + "',sellprice=" + detail.sellprice + ",sellprice2=" + detail.sellprice2 + ",area=" + detail.area + ",area2=" + detail.area2 + ",wuye='" + StringUtils.ToSQL( detail.wuye ) + "',address='" + StringUtils.ToSQL( detail.address ) + "',head='" + StringUtils.ToSQL( detail.head ) + "',stair='" + StringUtils.ToSQL( detail.stair ) + "',total='" + StringUtils.ToSQL( detail.total ) + "',housestair='" + StringUtils.ToSQL( detail.housestair ) + "',structure='" + StringUtils.ToSQL( detail.structure ) + "',houseset='" + StringUtils.ToSQL( detail.houseset ) + "',aroundset='" + StringUtils.ToSQL( detail.aroundset ) + "',traffic='" + StringUtils.ToSQL( detail.traffic ) + "',fitment='" + StringUtils.ToSQL( detail.fitment ) + "',regdate='" + detail.regdate + "',validdate=" + detail.validdate + ",beizhu='" + StringUtils.ToSQL( detail.beizhu ) + "',cman='" + StringUtils.ToSQL( detail.cman ) + "',ctel='" + StringUtils.ToSQL( detail.ctel ) + "',cmobile='" + StringUtils.ToSQL( detail.cmobile ) + "',cemail='" + StringUtils.ToSQL( detail.cemail ) + "',isvalid=" + detail.isvalid + ",istop=" + detail.istop + ",isurgent=" + detail.isurgent + ",memsid=" + detail.memsid + ",memtype='" + StringUtils.ToSQL( detail.memtype ) + "',sellpriceh='" + StringUtils.ToSQL( detail.sellpriceh ) + "',areah='" + StringUtils.ToSQL( detail.areah ) + "' where (sid=" + detail.sid + ")";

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
			// sid is an int, so the statement is always of the form DELETE FROM househire where
			// (sid=7).
			string sql = "DELETE FROM househire where (sid=" + sid + ")";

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
		public HousehireDT Get(int sid)
		{
			// Created before the query and returned whether or not a row is found, so a missing
			// sid yields an object with default values, not null.
			HousehireDT detail = new HousehireDT();
			try
			{
				string sql = "select * from househire where (sid=" + sid + ")";
				DataTable table = ExecuteForDataTable(sql);
				DataRow row = null;
				int rcount = table.Rows.Count;

				if (rcount > 0)
				{
					row = table.Rows[0];
					detail.sid = Convert.ToInt32( row["sid"]);
					detail.housename = Convert.ToString( row["housename"]);
					detail.housezone = Convert.ToString( row["housezone"]);
					detail.type = Convert.ToString( row["type"]);
					detail.sellprice = Convert.ToDouble( row["sellprice"]);
					detail.sellprice2 = Convert.ToDouble( row["sellprice2"]);
					detail.area = Convert.ToDouble( row["area"]);
					detail.area2 = Convert.ToDouble( row["area2"]);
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
					detail.memsid = Convert.ToInt32( row["memsid"]);
					detail.memtype = Convert.ToString( row["memtype"]);
					detail.sellpriceh = Convert.ToString( row["sellpriceh"]);
					detail.areah = Convert.ToString( row["areah"]);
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
				// The full table is returned with no filter and no ordering.
				string sql = "select * from househire";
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
				// condition is inserted after where exactly as given and must be a complete
				// predicate, because an empty string leaves where directly before order by. With
				// top 10 and condition isurgent=1 the query reads select top 10 * from househire
				// where isurgent=1 order by regdate desc, so the ten newest urgent rows come back.
				string sql = "select top " + top.ToString() + " * from househire where " + condition + " order by regdate desc";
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
