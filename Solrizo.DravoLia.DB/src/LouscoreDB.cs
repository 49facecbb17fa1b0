/*
 * Stores rows in the louscore table: six score values, param1, avescore, a lousid and an ip
 * string. avescore is written exactly as supplied on the DT; nothing here computes it from the
 * other scores. AddId inserts a row and then reads the new key with SELECT @@IDENTITY. The other
 * writes return true only on a result of 1, and reads map the first matching row into a
 * LouscoreDT.
 */
using System;
using System.Data;
using Solrizo.Common.Database;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
	public class LouscoreDB : BaseDB
	{
		public LouscoreDB(DBOperate oper):base(oper)
		{
		}

		public bool Add(LouscoreDT detail)
		{
			int iResultCode=0;
			// Every column except ip is spliced unquoted, so each value must render as a plain
			// number; only ip is quoted after StringUtils.ToSQL.
			string strSql = "INSERT INTO louscore (price,traffic,invironment,housetype,wuye,quality,param1,avescore,lousid,ip) VALUES ("+
				detail.price+","+
				detail.traffic+","+
				detail.invironment+","+
				detail.housetype+","+
				detail.wuye+","+
				detail.quality+","+
				detail.param1+","+
				detail.avescore+","+
				detail.lousid+",'"+
				StringUtils.ToSQL(detail.ip)+"')";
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
		/// Runs the same insert as Add, followed by the identity lookup. An insert result of 1 with
		/// identity 58 returns 58, while a result of 0 skips the lookup and returns 0.
		/// </summary>
		public int AddId(LouscoreDT detail)
		{
			int iResultCode=0;
			int id = 0;
			string strSql = "INSERT INTO louscore (price,traffic,invironment,housetype,wuye,quality,param1,avescore,lousid,ip) VALUES ("+
				detail.price+","+
				detail.traffic+","+
				detail.invironment+","+
				detail.housetype+","+
				detail.wuye+","+
				detail.quality+","+
				detail.param1+","+
				detail.avescore+","+
				detail.lousid+",'"+
				StringUtils.ToSQL(detail.ip)+"')";
			try
			{
				iResultCode=ExecuteForInt(strSql);
				// The lookup runs only after a positive insert result; an empty identity table
				// leaves id at 0.
				if(iResultCode>0)
				{
					strSql = "SELECT @@IDENTITY AS 'Identity'";
					DataTable dt = ExecuteForDataTable(strSql);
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
			// Only a result of exactly 1 returns the key; a larger count returns 0 even though id
			// was read.
			if(iResultCode==1)
				return id;
			else
				return 0;
		}

		public bool Edit(LouscoreDT detail)
		{
			int iResultCode=0;
			// Rewrites all ten data columns of the row with detail.sid, including lousid and
			// avescore, so callers should start from a detail loaded by Get.
			string strSql = "UPDATE louscore set price="+detail.price+
				",traffic="+detail.traffic+
				",invironment="+detail.invironment+
				",housetype="+detail.housetype+
				",wuye="+detail.wuye+
				",quality="+detail.quality+
				",param1="+detail.param1+
				",avescore="+detail.avescore+
				",lousid="+detail.lousid+
				",ip='"+StringUtils.ToSQL(detail.ip)+
				"' where (sid="+detail.sid+")";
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

		public bool Delete(int sid)
		{
			int iResultCode=0;
			string strSql = "DELETE FROM louscore where (sid="+sid+")";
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

		public LouscoreDT Get(int sid)
		{
			LouscoreDT detail = new LouscoreDT();
			try
			{
				string strSql = "select * from louscore where (sid="+sid+")" ;
				DataTable dtResult=ExecuteForDataTable(strSql);
				DataRow drResult=null;
				int iCount=dtResult.Rows.Count;
				// Scores are read as double and lousid as int. A DBNull in any of them makes
				// Convert throw, while a NULL ip becomes an empty string.
				if(iCount>0)
				{
					drResult=dtResult.Rows[0];
					detail.sid = Convert.ToInt32(drResult["sid"]);
					detail.price = Convert.ToDouble(drResult["price"]);
					detail.traffic = Convert.ToDouble(drResult["traffic"]);
					detail.invironment = Convert.ToDouble(drResult["invironment"]);
					detail.housetype = Convert.ToDouble(drResult["housetype"]);
					detail.wuye = Convert.ToDouble(drResult["wuye"]);
					detail.quality = Convert.ToDouble(drResult["quality"]);
					detail.param1 = Convert.ToDouble(drResult["param1"]);
					detail.avescore = Convert.ToDouble(drResult["avescore"]);
					detail.lousid = Convert.ToInt32(drResult["lousid"]);
					detail.ip = Convert.ToString(drResult["ip"]);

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
				string strSql = "select * from louscore";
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
