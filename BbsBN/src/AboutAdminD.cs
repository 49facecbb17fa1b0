/*
 * Data access for the bbsadmin table and the channel list, built on the query helpers inherited
 * from BbsDB.BbsDB. Each method assembles one SQL string and hands it to ExecScalar, ExecuteSqlDs,
 * ExecuteCount or ExecuteSql. Listing, editing, viewing before deletion and deleting all exclude
 * the row whose AdminCount is 'admin'. Text values go through SqlText and are then put between
 * quotes, while integer ids are concatenated directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
namespace BbsBN
{
	public class AboutAdminD:BbsDB.BbsDB
	{
		/// <summary>
		/// Must be constructed during a web request, because it reads HttpContext.Current to pass
		/// the response's output writer to OpenDebug.
		/// </summary>
		public AboutAdminD()
		{
			this.OpenDebug(HttpContext.Current.Response.Output);             
		}
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
		/// O'Neil becomes O''Neil; null stays null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null ? null : value.Replace("'","''");
		}
		public int SelectUsernameA(string username,string userpass)
		{
			string strsql;
			// A row matches if the password equals either AdminWord or AdminWordBy, the second
			// being the column that EditPass resets.
			strsql="Select AdminCount from bbsadmin where AdminCount="+str(username)+" and (AdminWord="+str(userpass)+" or AdminWordBy="+str(userpass)+")";
			return ExecScalar(strsql);
		}
		public DataSet AdminList(string tablename)
		{
			string strsql="Select  AdminId,AdminCount,AdminWord,AdminEmail,AdminManage,AdminLastLogin,AdminLastLoginIp,AdminPower from bbsadmin where AdminCount<>'admin' order by AdminId Asc";
			return ExecuteSqlDs(strsql,tablename);
		}
		public DataSet AdminEdit(int AdminIdA,string tablename)
		{
			 string strsql="Select  AdminId,AdminCount,AdminWord,AdminEmail,AdminPower,AdminManage,AdminLastLogin,AdminLastLoginIp from bbsadmin where AdminCount<>'admin' and AdminId="+AdminIdA+" ";
			return ExecuteSqlDs(strsql,tablename);
		}
		public DataSet AdminChannelList(string tablename)
		{
			string strsql="Select ChannelId,ChannelTitle,ChannelCode  from Admin_channel where ChannelParent<>0 order by ChannelParent Asc";
			return ExecuteSqlDs(strsql,tablename);
		}
		public int AddAdminExits(string AdminCountA)
		{
			string strsql="Select AdminCount from bbsadmin where AdminCount='"+SqlText(AdminCountA)+"'" ;
			return ExecScalar(strsql);
		}
		public int AddAdmin(string AdminCountA,string AdminWordA,string AdminEmailA,int AdminPowerA,string AdminManageA)
		{
			int add=0;
			string strsql="Insert into bbsadmin(AdminCount,AdminWord,AdminEmail,AdminPower,AdminManage)";
			strsql+="values('"+SqlText(AdminCountA)+"','"+SqlText(AdminWordA)+"','"+SqlText(AdminEmailA)+"',"+AdminPowerA+",'"+SqlText(AdminManageA)+"')";
			add=ExecuteSql(strsql);
			// The ExecuteSql result becomes 1 only when it is exactly 1, and any other value gives
			// 0; EditAdmin, DelAdmin and EditPass follow the same pattern.
			if (add==1)
				return 1;
			else
				return 0;
		}                   
		public int EditAdmin(string AdminWordA,string AdminEmailA,int AdminPowerA,string AdminManageA,int AdminIdA)
		{
			int edit=0;
			string strsql="update bbsadmin set AdminWord='"+SqlText(AdminWordA)+"',";
			strsql+="AdminEmail='"+SqlText(AdminEmailA)+"',AdminPower="+AdminPowerA+",AdminManage='"+SqlText(AdminManageA)+"' where AdminId="+AdminIdA+"" ;
			edit=ExecuteSql(strsql);
			if (edit==1)
				return 1;
			else
				return 0;
		}
		/// <summary>
		/// The tablename parameter is unused; this counts accounts whose AdminPower is 2.
		/// </summary>
		public int DelAdminCount(string tablename)
		{
			string strsql_count="Select Count(AdminId) from bbsadmin where AdminPower=2";
			return ExecuteCount(strsql_count);
		}
		public DataSet DelAdminDetail(int AdminIdA,string tablename)
		{
			string strsql="Select AdminPower from bbsadmin where AdminCount<>'admin' and AdminId="+AdminIdA+" ";
			return ExecuteSqlDs(strsql,tablename);
		}
		public int DelAdmin(int AdminIdA)
		{
			int del=0;
			string strsql="Delete from bbsadmin where AdminId="+AdminIdA+" and AdminCount<>'admin' ";
			del=ExecuteSql(strsql);
			if (del==1)
				return 1;
			else
				return 0;
		}
		public int EditPass(string AdminCountA,string AdminWordA)
		{
			int editbynull=0;
			// Sets the new AdminWord and resets AdminWordBy to an empty string in the same
			// statement.
			string strsql="update bbsadmin set AdminWord='"+SqlText(AdminWordA)+"',AdminWordBy='' where AdminCount='"+SqlText(AdminCountA)+"' ";
			editbynull=ExecuteSql(strsql);
			if (editbynull==1)
				return 1;
			else
				return 0;                
		}                      
	}
}
