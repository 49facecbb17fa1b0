using System.Data;
using System.Web;
using BbsDB;

namespace BbsBN
{
	public class LoginClass:BbsDB.BbsDB
	{
		public LoginClass()
		{
			OpenDebug(HttpContext.Current.Response.Output);
		}
	
		public int UsernameCount(string UserCountA ,string UserPasswordA)
		{
			// A login succeeds against either UserPassword or the alternate UserPasswordBy set by
			// AboutUser.EditUserLastGet.
			string sql="Select Count(UserId) from bbsuser where UserCount='"+SqlText.Quote(UserCountA)+"' and (UserPassword='"+SqlText.Quote(UserPasswordA)+"' or UserPasswordBy='" +SqlText.Quote(UserPasswordA) +"')";
			return this.ExecuteCount(sql);
		}
	 
		public DataSet UsernameDet(string UserCountA,string tablename)
		{
			string sql="Select UserId,UserCount,UserLevel from bbsuser where UserCount='"+SqlText.Quote(UserCountA)+"'";
			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public int EditUserpass(string userpass2)
		{
			string sql1="update userinfo set userpass='"+SqlText.Quote(userpass2)+"'";
			int row=0; 
			row=this.ExecuteSql(sql1);
			if(row==1) 
				return 1; 
			else 
				return 0; 
		}
		
		public int MessageExits(string MessageTakerA)
		{
			// Unread means MessageReadIf is still 0. AboutUser.EditMessageDet increments it on
			// reading.
			string sql="Select Count(MessageId) from bbsmessage where MessageTaker='"+SqlText.Quote(MessageTakerA)+"' and MessageReadIf=0";
			return this.ExecuteCount(sql);
		}
	}
}
