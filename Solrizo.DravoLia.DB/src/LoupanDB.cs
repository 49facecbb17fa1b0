/*
 * Maps rows of the loupan table to and from LoupanDT objects by building SQL text and handing it
 * to the BaseDB helpers ExecuteForInt and ExecuteForDataTable. Add, AddId, Edit and Delete report
 * success only when ExecuteForInt yields exactly 1. Get fills one LoupanDT from the first matching
 * row, and the list methods return the raw DataTable. Text fields pass through StringUtils.ToSQL
 * and are wrapped in single quotes, while numeric fields are concatenated unquoted. Exceptions
 * from the database calls propagate to the caller.
 */
using System;
using System.Data;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
	/// <summary>
	/// Holds no state of its own; every query runs through the DBOperate handed to the base
	/// constructor.
	/// </summary>
	public class LoupanDB : BaseDB
	{
		public LoupanDB(DBOperate oper):base(oper)
		{
		}

		/// <summary>
		/// Inserts one row with the 35 listed columns and leaves sid out of the column list.
		/// Returns true only for a result of exactly 1, so a result of 0 or any other count gives
		/// false rather than an exception.
		/// </summary>
		public bool Add(LoupanDT detail)
		{
			int iResultCode=0;
			// The column list and the value list must stay in the same order, and the same order
			// is repeated in AddId and Edit, so adding a column means editing all three. Text
			// fields land inside quotes, while rongji, qijia, junjia, wuyecost and the int fields
			// land bare between commas. Each quote in the joining literals ("','", "',", ",'") has
			// to match the field type beside it, or the statement breaks.
			string strSql = "INSERT INTO loupan (name,district,introduction,developer,planer,wuye,sellcard,address,category,buildarea,lvhua,rongji,qixian,qijia,junjia,wuyecost,zhuangxiu,selldate,entironment,traffic,peitao,jiancai,selltel,orderby,sellby,zoneid,islogoad,clickscore,clicknum,logoid,weizhiid,isvalid,companyid,logopic,iscommend) VALUES ('"+
				StringUtils.ToSQL(detail.name)+"','"+
				StringUtils.ToSQL(detail.district)+"','"+
				StringUtils.ToSQL(detail.introduction)+"','"+
				StringUtils.ToSQL(detail.developer)+"','"+
				StringUtils.ToSQL(detail.planer)+"','"+
				StringUtils.ToSQL(detail.wuye)+"','"+
				StringUtils.ToSQL(detail.sellcard)+"','"+
				StringUtils.ToSQL(detail.address)+"','"+
				StringUtils.ToSQL(detail.category)+"','"+
				StringUtils.ToSQL(detail.buildarea)+"','"+
				StringUtils.ToSQL(detail.lvhua)+"',"+
				detail.rongji+",'"+
				StringUtils.ToSQL(detail.qixian)+"',"+
				detail.qijia+","+
				detail.junjia+","+
				detail.wuyecost+",'"+
				StringUtils.ToSQL(detail.zhuangxiu)+"','"+
				StringUtils.ToSQL(detail.selldate)+"','"+
				StringUtils.ToSQL(detail.entironment)+"','"+
				StringUtils.ToSQL(detail.traffic)+"','"+
				StringUtils.ToSQL(detail.peitao)+"','"+
				StringUtils.ToSQL(detail.jiancai)+"','"+
				StringUtils.ToSQL(detail.selltel)+"',"+
				detail.orderby+","+
				detail.sellby+","+
				detail.zoneid+","+
				detail.islogoad+","+
				detail.clickscore+","+
				detail.clicknum+","+
				detail.logoid+","+
				detail.weizhiid+","+
				detail.isvalid+","+
				detail.companyid+",'"+
				StringUtils.ToSQL(detail.logopic)+"',"+detail.iscommend+")";
			try
			{
				iResultCode=ExecuteForInt(strSql);

			}
			catch(Exception e)
			{
				// Rethrowing means database failures reach the caller as exceptions, while the
				// false return only covers a result other than 1; the empty finally does nothing.
				throw e;
			}
			finally
			{
			}
			if(iResultCode==1)
				return true;
			else
				return false;
		}
		
		public int AddId(LoupanDT detail)
		{
			int iResultCode=0;
			int id = 0;
			string strSql = "INSERT INTO loupan (name,district,introduction,developer,planer,wuye,sellcard,address,category,buildarea,lvhua,rongji,qixian,qijia,junjia,wuyecost,zhuangxiu,selldate,entironment,traffic,peitao,jiancai,selltel,orderby,sellby,zoneid,islogoad,clickscore,clicknum,logoid,weizhiid,isvalid,companyid,logopic,iscommend) VALUES ('"+
				StringUtils.ToSQL(detail.name)+"','"+
				StringUtils.ToSQL(detail.district)+"','"+
				StringUtils.ToSQL(detail.introduction)+"','"+
				StringUtils.ToSQL(detail.developer)+"','"+
				StringUtils.ToSQL(detail.planer)+"','"+
				StringUtils.ToSQL(detail.wuye)+"','"+
				StringUtils.ToSQL(detail.sellcard)+"','"+
				StringUtils.ToSQL(detail.address)+"','"+
				StringUtils.ToSQL(detail.category)+"','"+
				StringUtils.ToSQL(detail.buildarea)+"','"+
				StringUtils.ToSQL(detail.lvhua)+"',"+
				detail.rongji+",'"+
				StringUtils.ToSQL(detail.qixian)+"',"+
				detail.qijia+","+
				detail.junjia+","+
				detail.wuyecost+",'"+
				StringUtils.ToSQL(detail.zhuangxiu)+"','"+
				StringUtils.ToSQL(detail.selldate)+"','"+
				StringUtils.ToSQL(detail.entironment)+"','"+
				StringUtils.ToSQL(detail.traffic)+"','"+
				StringUtils.ToSQL(detail.peitao)+"','"+
				StringUtils.ToSQL(detail.jiancai)+"','"+
				StringUtils.ToSQL(detail.selltel)+"',"+
				detail.orderby+","+
				detail.sellby+","+
				detail.zoneid+","+
				detail.islogoad+","+
				detail.clickscore+","+
				detail.clicknum+","+
				detail.logoid+","+
				detail.weizhiid+","+
				detail.isvalid+","+
				detail.companyid+",'"+
				StringUtils.ToSQL(detail.logopic)+"',"+detail.iscommend+")";
			try
			{
				iResultCode=ExecuteForInt(strSql);
				// The identity query runs only after a positive insert result, so nothing is read
				// when the insert reports 0.
				if(iResultCode>0)
				{
					strSql = "SELECT @@IDENTITY AS 'Identity'";
					DataTable dt = ExecuteForDataTable(strSql);
					// The first cell is turned into text and parsed; an identity of 42 comes back
					// as "42" and becomes 42.
					if(dt.Rows.Count>0)
						id = Convert.ToInt32(dt.Rows[0][0].ToString());
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			// A result of 2 would still have read an id above, but 0 is returned here because only
			// exactly 1 counts.
			if(iResultCode==1)
				return id;
			else
				return 0;
		}

		/// <summary>
		/// Overwrites every column of the row whose sid equals detail.sid, so any field left unset
		/// on detail overwrites the stored value too. For sid 7 the statement ends with where
		/// (sid=7). Returns false whenever ExecuteForInt yields anything but 1.
		/// </summary>
		public bool Edit(LoupanDT detail)
		{
			int iResultCode=0;
			string strSql = "UPDATE loupan set name='"+StringUtils.ToSQL(detail.name)+
				"',district='"+StringUtils.ToSQL(detail.district)+
				"',introduction='"+StringUtils.ToSQL(detail.introduction)+
				"',developer='"+StringUtils.ToSQL(detail.developer)+
				"',planer='"+StringUtils.ToSQL(detail.planer)+
				"',wuye='"+StringUtils.ToSQL(detail.wuye)+
				"',sellcard='"+StringUtils.ToSQL(detail.sellcard)+
				"',address='"+StringUtils.ToSQL(detail.address)+
				"',category='"+StringUtils.ToSQL(detail.category)+
				"',buildarea='"+StringUtils.ToSQL(detail.buildarea)+
				"',lvhua='"+StringUtils.ToSQL(detail.lvhua)+
				"',rongji="+detail.rongji+
				",qixian='"+StringUtils.ToSQL(detail.qixian)+
				"',qijia="+detail.qijia+
				",junjia="+detail.junjia+
				",wuyecost="+detail.wuyecost+
				",zhuangxiu='"+StringUtils.ToSQL(detail.zhuangxiu)+
				"',selldate='"+StringUtils.ToSQL(detail.selldate)+
				"',entironment='"+StringUtils.ToSQL(detail.entironment)+
				"',traffic='"+StringUtils.ToSQL(detail.traffic)+
				"',peitao='"+StringUtils.ToSQL(detail.peitao)+
				"',jiancai='"+StringUtils.ToSQL(detail.jiancai)+
				"',selltel='"+StringUtils.ToSQL(detail.selltel)+
				"',orderby="+detail.orderby+
				",sellby="+detail.sellby+
				",zoneid="+detail.zoneid+
				",islogoad="+detail.islogoad+
				",clickscore="+detail.clickscore+
				",clicknum="+detail.clicknum+
				",logoid="+detail.logoid+
				",weizhiid="+detail.weizhiid+
				",isvalid="+detail.isvalid+
				",companyid="+detail.companyid+
				",logopic='"+StringUtils.ToSQL(detail.logopic)+"',"+"iscommend="+detail.iscommend+
				" where (sid="+detail.sid+")";
			try
			{
				iResultCode=ExecuteForInt(strSql);

			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			if(iResultCode==1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Builds the statement from the int sid; sid 12 runs DELETE FROM loupan where (sid=12).
		/// Returns true only for a result of exactly 1.
		/// </summary>
		public bool Delete(int sid)
		{
			int iResultCode=0;
			string strSql = "DELETE FROM loupan where (sid="+sid+")";
			try
			{
				iResultCode=ExecuteForInt(strSql);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			if(iResultCode==1)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Always returns a fresh LoupanDT. When no row matches, its fields keep whatever values a
		/// new LoupanDT has, so callers must tell a miss apart themselves.
		/// </summary>
		public LoupanDT Get(int sid)
		{
			LoupanDT detail = new LoupanDT();
			try
			{
				string strSql = "select * from loupan where (sid="+sid+")" ;
				DataTable dtResult=ExecuteForDataTable(strSql);
				DataRow drResult=null;
				int iCount=dtResult.Rows.Count;
				if(iCount>0)
				{
					drResult=dtResult.Rows[0];
					detail.sid = Convert.ToInt32(drResult["sid"]);
					detail.name = Convert.ToString(drResult["name"]);
					detail.district = Convert.ToString(drResult["district"]);
					detail.introduction = Convert.ToString(drResult["introduction"]);
					detail.developer = Convert.ToString(drResult["developer"]);
					detail.planer = Convert.ToString(drResult["planer"]);
					detail.wuye = Convert.ToString(drResult["wuye"]);
					detail.sellcard = Convert.ToString(drResult["sellcard"]);
					detail.address = Convert.ToString(drResult["address"]);
					detail.category = Convert.ToString(drResult["category"]);
					detail.buildarea = Convert.ToString(drResult["buildarea"]);
					detail.lvhua = Convert.ToString(drResult["lvhua"]);
					// rongji, qijia, junjia, wuyecost and clickscore are read as double, so
					// fractional values survive the round trip; the other numbers are read as int.
					detail.rongji = Convert.ToDouble(drResult["rongji"]);
					detail.qixian = Convert.ToString(drResult["qixian"]);
					detail.qijia = Convert.ToDouble(drResult["qijia"]);
					detail.junjia = Convert.ToDouble(drResult["junjia"]);
					detail.wuyecost = Convert.ToDouble(drResult["wuyecost"]);
					detail.zhuangxiu = Convert.ToString(drResult["zhuangxiu"]);
					detail.selldate = Convert.ToString(drResult["selldate"]);
					detail.entironment = Convert.ToString(drResult["entironment"]);
					detail.traffic = Convert.ToString(drResult["traffic"]);
					detail.peitao = Convert.ToString(drResult["peitao"]);
					detail.jiancai = Convert.ToString(drResult["jiancai"]);
					detail.selltel = Convert.ToString(drResult["selltel"]);
					detail.orderby = Convert.ToInt32(drResult["orderby"]);
					detail.sellby = Convert.ToInt32(drResult["sellby"]);
					detail.zoneid = Convert.ToInt32(drResult["zoneid"]);
					detail.islogoad = Convert.ToInt32(drResult["islogoad"]);
					detail.clickscore = Convert.ToDouble(drResult["clickscore"]);
					detail.clicknum = Convert.ToInt32(drResult["clicknum"]);
					detail.logoid = Convert.ToInt32(drResult["logoid"]);
					detail.weizhiid = Convert.ToInt32(drResult["weizhiid"]);
					detail.isvalid = Convert.ToInt32(drResult["isvalid"]);
					detail.companyid = Convert.ToInt32(drResult["companyid"]);
					detail.logopic = Convert.ToString(drResult["logopic"]);
					detail.iscommend = Convert.ToInt32(drResult["iscommend"]);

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
			DataTable dtResult=null;
			try
			{
				// Returns every loupan row, with no filter and no ORDER BY.
				string strSql = "select * from loupan";
				dtResult=ExecuteForDataTable(strSql);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			return dtResult;
		}

		
		/// <summary>
		/// 获取固定数量的向量
		/// </summary>
		public DataTable GetTopList(int top,string filter)
		{
			DataTable dtResult=null;
			try
			{
				// filter is placed raw after WHERE, so it must be a complete condition. With top 5
				// and filter isvalid=1, this gives select top 5 * from loupan where isvalid=1
				// order by  sid desc, which returns the five rows with the highest sid.
				string strSql = "select top "+top+" * from loupan where "+filter+" order by  sid desc";
				dtResult=ExecuteForDataTable(strSql);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			return dtResult;
		}


		/// <summary>
		/// 获取固定数量的向量
		/// </summary>
		public DataTable GetTopList2(int top,string order)
		{
			DataTable dtResult=null;
			try
			{
				// order is placed raw after ORDER BY and must name at least one column. With top
				// 10 and clicknum desc, this returns the ten rows with the largest clicknum.
				// Unlike GetTopList, there is no WHERE clause.
				string strSql = "select top "+top+" * from loupan  order by  "+order+"";
				dtResult=ExecuteForDataTable(strSql);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
			}
			return dtResult;
		}


	}
}
