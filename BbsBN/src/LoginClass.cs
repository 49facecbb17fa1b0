using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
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
			string sql="Select Count(MessageId) from bbsmessage where MessageTaker='"+SqlText.Quote(MessageTakerA)+"' and MessageReadIf=0";
			return this.ExecuteCount(sql);
		}

		/// <summary>
		/// 登录 cookie 的签名：由 jusername、juserpower 的值和服务器的 machineKey 算出，登录时写入 jsign，
		/// Global 在每个请求开始时核对，不符时这两个 cookie 不算数。
		/// </summary>
		public static string Sign(string username, string userpower)
		{
			return MachineKey.Encode(Encoding.UTF8.GetBytes(username+"\n"+userpower), MachineKeyProtection.Validation);
		}
	}
}
