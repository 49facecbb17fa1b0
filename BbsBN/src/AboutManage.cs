/*
 * Queries behind admin login and the channel menu. Channel lists come from Admin_channel ordered
 * by ChannelOrder, and account lookups and last-login updates run on bbsadmin. SelectUsernameA
 * accepts a password matching either AdminWord or AdminWordBy, and EditAdminLastGet is the method
 * here that writes AdminWordBy.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
namespace BbsBN
{
	public class AboutManage:BbsDB.BbsDB
	{
		public AboutManage()
		{
			// Reads HttpContext.Current, so construct it only inside a request.
			this.OpenDebug(HttpContext.Current.Response.Output); 
		}
		private static string SqlText(string value)
		{
			return value==null ? null : value.Replace("'","''");
		}
		public DataSet ChannelRepeater(string tablename1,string tablename2)
		{
			// strsqlp selects only top-level channels (ChannelParent=0), while strsqlc selects
			// every channel; both go to ExecuteSqlChannelReapter, each with its own table name.
			string strsqlp="Select ChannelId,ChannelTitle,ChannelCode,ChannelLink,ChannelParent from Admin_channel where ChannelParent=0 order by ChannelOrder asc";
			string strsqlc="Select ChannelId,ChannelTitle,ChannelCode,ChannelLink,ChannelParent from Admin_channel order by ChannelOrder asc";
			return ExecuteSqlChannelReapter(strsqlp,strsqlc,tablename1,tablename2);
		}
		public DataSet ChannelRepeaterP(string tablename)
		{
			string strsql="Select ChannelId,ChannelTitle,ChannelCode,ChannelLink,ChannelParent from Admin_channel where ChannelParent=0 order by ChannelOrder asc";
			return ExecuteSqlDs(strsql,tablename);
		}
		public DataSet ChannelRepeaterC(string tablename)
		{
			// Complement of ChannelRepeaterP: returns every channel whose ChannelParent is
			// nonzero.
			string strsql="Select ChannelId,ChannelTitle,ChannelCode,ChannelLink,ChannelParent from Admin_channel where ChannelParent<>0 order by ChannelOrder asc";
			return ExecuteSqlDs(strsql,tablename);
		}

		public DataSet AdminDet(string AdminCountA,string tablename)
		{
			string strsql="Select  AdminId,AdminCount,AdminWord,AdminEmail,AdminPower,AdminManage,AdminLastLogin,AdminLastLoginIp from bbsadmin where AdminCount='"+SqlText(AdminCountA)+"' ";
			return ExecuteSqlDs(strsql,tablename);  
		}
		public int SelectUsernameA(string username,string userpass)
		{
			string strsql;
			strsql="Select AdminCount from bbsadmin where AdminCount="+str(username)+" and (AdminWord="+str(userpass)+" or AdminWordBy="+str(userpass)+")";
			return ExecScalar(strsql);
		}
		public int EditAdminLast(string AdminCountA,string AdminLastLoginA,string AdminLastLoginIpA)
		{
			int edit=0;
			// Both values are stored as text exactly as the caller formats them.
			string strsql="update bbsadmin set AdminLastLogin='"+SqlText(AdminLastLoginA)+"',AdminLastLoginIp='"+SqlText(AdminLastLoginIpA)+"' where AdminCount='"+SqlText(AdminCountA)+"' ";
			edit=ExecuteSql(strsql);
			if (edit==1)
				return 1;
			else
				return 0;
		}
		public int PassGetS(string username)
		{
			// Same lookup as SelectUsernameA, without the password condition.
			string strsql="Select AdminCount from bbsadmin where AdminCount="+str(username)+"";
			return ExecScalar(strsql);
		}

		public int EditAdminLastGet(string AdminCountA,string userpassbyA)
		{
			int editby=0;
			// Stores userpassbyA in AdminWordBy, so SelectUsernameA also accepts it until
			// AboutAdminD.EditPass resets that column.
			string strsql="update bbsadmin set AdminWordBy='"+SqlText(userpassbyA)+"' where AdminCount='"+SqlText(AdminCountA)+"' ";
			editby=ExecuteSql(strsql);
			if (editby==1)
				return 1;
			else
				return 0;
		}
	}
}
