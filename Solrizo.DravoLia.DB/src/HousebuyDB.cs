/*
 * Persists housebuy listings, the widest record in this set, mapping each HousebuyDT field to a
 * column of the same name. Add and Edit write all listing columns in one statement, Delete and Get
 * work by sid, GetList returns the whole table, and GetTopList returns the newest listings that
 * satisfy a caller-supplied filter. All statements run through the BaseDB helpers on the DBOperate
 * given to the constructor, and the writers count success as exactly one affected row.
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
	/// 楼市买卖
	/// </summary>
	public class HousebuyDB :BaseDB
	{
		public HousebuyDB(DBOperate oper):base(oper){}

		public bool Add(HousebuyDT detail)
		{
			int rows = 0;
			// Most columns, including type, total and stair, are text and go through
			// StringUtils.ToSQL in quotes; sellprice, sellprice2, area, area2, validdate, isvalid,
			// istop, isurgent and memsid are appended bare. regdate is quoted but written in the
			// DateTime's own string form with no ToSQL step, so the database must accept that
			// format.
			string strSql = "INSERT INTO housebuy (housename,housezone,type,builddate,sellprice,sellprice2,area,area2,wuye,chanquan,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,memsid,memtype,sellpriceh,areah) VALUES ('" + StringUtils.ToSQL(detail.housename) + "','" + StringUtils.ToSQL(detail.housezone) + "','" + StringUtils.ToSQL(detail.type) + "','" + StringUtils.ToSQL(detail.builddate) + "'," + detail.sellprice + "," + detail.sellprice2 + "," + detail.area + "," + detail.area2 + ",'" + StringUtils.ToSQL(detail.wuye) + "','" + StringUtils.ToSQL(detail.chanquan) + "','" + StringUtils.ToSQL(detail.address) + "','" + StringUtils.ToSQL(detail.head) + "','" + StringUtils.ToSQL(detail.stair) + "','" + StringUtils.ToSQL(detail.total) + "','" + StringUtils.ToSQL(detail.housestair) + "','" + StringUtils.ToSQL(detail.structure) + "','" + StringUtils.ToSQL(detail.houseset) + "','" + StringUtils.ToSQL(detail.aroundset) + "','" + StringUtils.ToSQL(detail.traffic) + "','" + StringUtils.ToSQL(detail.fitment) + "','" + detail.regdate + "'," + detail.validdate + ",'" + StringUtils.ToSQL(detail.beizhu) + "','" + StringUtils.ToSQL(detail.cman) + "','" + StringUtils.ToSQL(detail.ctel) + "','" + StringUtils.ToSQL(detail.cmobile) + "','" + StringUtils.ToSQL(detail.cemail) + "'," + detail.isvalid + "," + detail.istop + "," + detail.isurgent + "," + detail.memsid + ",'" + StringUtils.ToSQL(detail.memtype) + "','" + StringUtils.ToSQL(detail.sellpriceh) + "','" + StringUtils.ToSQL(detail.areah) + "')";			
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

			// The value from ExecuteForInt is treated as the count of affected rows; anything
			// other than 1 returns false, while an error from the helper propagates out through
			// the catch instead.
			if(rows == 1)
				return true;
			else
				return false;
		}

		public bool Edit(HousebuyDT detail)
		{
			int rows = 0;
			// Writes the same columns as Add with the same quoting, so a column added to one
			// statement needs the matching change in the other and in Get; the row to change is
			// chosen by detail.sid.
			string strSql = "UPDATE housebuy set housename='" + StringUtils.ToSQL(detail.housename) + "',housezone='" + StringUtils.ToSQL(detail.housezone) + "',type='" + StringUtils.ToSQL(detail.type) + "',builddate='" + StringUtils.ToSQL(detail.builddate) + "',sellprice=" + detail.sellprice + ",sellprice2=" + detail.sellprice2 + ",area=" + detail.area + ",area2=" + detail.area2 + ",wuye='" + StringUtils.ToSQL(detail.wuye) + "',chanquan='" + StringUtils.ToSQL(detail.chanquan) + "',address='" + StringUtils.ToSQL(detail.address) + "',head='" + StringUtils.ToSQL(detail.head) + "',stair='" + StringUtils.ToSQL(detail.stair) + "',total='" + StringUtils.ToSQL(detail.total) + "',housestair='" + StringUtils.ToSQL(detail.housestair) + "',structure='" + StringUtils.ToSQL(detail.structure) + "',houseset='" + StringUtils.ToSQL(detail.houseset) + "',aroundset='" + StringUtils.ToSQL(detail.aroundset) + "',traffic='" + StringUtils.ToSQL(detail.traffic) + "',fitment='" + StringUtils.ToSQL(detail.fitment) + "',regdate='" + detail.regdate + "',validdate=" + detail.validdate + ",beizhu='" + StringUtils.ToSQL(detail.beizhu) + "',cman='" + StringUtils.ToSQL(detail.cman) + "',ctel='" + StringUtils.ToSQL(detail.ctel) + "',cmobile='" + StringUtils.ToSQL(detail.cmobile) + "',cemail='" + StringUtils.ToSQL(detail.cemail) + "',isvalid=" + detail.isvalid + ",istop=" + detail.istop + ",isurgent=" + detail.isurgent + ",memsid=" + detail.memsid + ",memtype='" + StringUtils.ToSQL(detail.memtype) + "',sellpriceh='" + StringUtils.ToSQL(detail.sellpriceh) + "',areah='" + StringUtils.ToSQL(detail.areah) + "' where (sid=" + detail.sid + ")";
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
			string strSql = "DELETE FROM housebuy where (sid=" + sid + ")";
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

		public HousebuyDT Get(int sid)
		{
			HousebuyDT detail = new HousebuyDT();
			try
			{
	
				string strSql = "select * from housebuy where (sid=" + sid + ")";
				DataTable dt = ExecuteForDataTable(strSql);
				System.Data.DataRow dr=null;

				// A missing row leaves the new HousebuyDT unfilled. Doubles, ints and the DateTime
				// are read with Convert, which throws on a NULL column, whereas NULL text columns
				// become empty strings; for example a listing with no cemail yields cemail equal
				// to "".
				if(dt.Rows.Count >0)
				{
					dr = dt.Rows[0];
	  
					detail.sid = System.Convert.ToInt32(dr["sid"]);
					detail.housename = System.Convert.ToString(dr["housename"]);
					detail.housezone = System.Convert.ToString(dr["housezone"]);
					detail.type = System.Convert.ToString(dr["type"]);
					detail.builddate = System.Convert.ToString(dr["builddate"]);
					detail.sellprice = System.Convert.ToDouble(dr["sellprice"]);
					detail.sellprice2 = System.Convert.ToDouble(dr["sellprice2"]);
					detail.area = System.Convert.ToDouble(dr["area"]);
					detail.area2 = System.Convert.ToDouble(dr["area2"]);
					detail.wuye = System.Convert.ToString(dr["wuye"]);
					detail.chanquan = System.Convert.ToString(dr["chanquan"]);
					detail.address = System.Convert.ToString(dr["address"]);
					detail.head = System.Convert.ToString(dr["head"]);
					detail.stair = System.Convert.ToString(dr["stair"]);
					detail.total = System.Convert.ToString(dr["total"]);
					detail.housestair = System.Convert.ToString(dr["housestair"]);
					detail.structure = System.Convert.ToString(dr["structure"]);
					detail.houseset = System.Convert.ToString(dr["houseset"]);
					detail.aroundset = System.Convert.ToString(dr["aroundset"]);
					detail.traffic = System.Convert.ToString(dr["traffic"]);
					detail.fitment = System.Convert.ToString(dr["fitment"]);
					// regdate comes back as a DateTime here even though Add and Edit write it as
					// quoted text, so the stored form must be one the database reads as a date.
					detail.regdate = System.Convert.ToDateTime(dr["regdate"]);
					detail.validdate = System.Convert.ToInt32(dr["validdate"]);
					detail.beizhu = System.Convert.ToString(dr["beizhu"]);
					detail.cman = System.Convert.ToString(dr["cman"]);
					detail.ctel = System.Convert.ToString(dr["ctel"]);
					detail.cmobile = System.Convert.ToString(dr["cmobile"]);
					detail.cemail = System.Convert.ToString(dr["cemail"]);
					detail.isvalid = System.Convert.ToInt32(dr["isvalid"]);
					detail.istop = System.Convert.ToInt32(dr["istop"]);
					detail.isurgent = System.Convert.ToInt32(dr["isurgent"]);
					detail.memsid = System.Convert.ToInt32(dr["memsid"]);
					detail.memtype = System.Convert.ToString(dr["memtype"]);
					detail.sellpriceh = System.Convert.ToString(dr["sellpriceh"]);
					detail.areah = System.Convert.ToString(dr["areah"]);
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

		/// <summary>
		/// No ORDER BY, so row order is whatever the database returns; GetTopList is the ordered
		/// variant.
		/// </summary>
		public DataTable GetList()
		{
			DataTable dt = null;
			try
			{
				string strSql = "select * from housebuy";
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
		/// condition is inserted verbatim after WHERE, so it must be a complete SQL expression with
		/// its own quoting, and an empty string leaves nothing between where and order by, so the
		/// query fails. With top 5 and condition isvalid=1 the text becomes select top 5 * from
		/// housebuy where isvalid=1 order by regdate desc, giving the five newest matching
		/// listings.
		/// </summary>
		public DataTable GetTopList(int top, string condition)
		{
			DataTable dt = null;
			try
			{
				string strSql = "select top " + top.ToString() + " * from housebuy where " + condition + " order by regdate desc";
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
