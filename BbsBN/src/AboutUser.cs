/*
 * Runs the forum's per-account queries for users, private messages and uploads. Each method builds
 * a SQL string and hands it to an inherited BbsDB execute method. Text values pass through
 * SqlText.Quote before being placed between single quotes, while integer ids are concatenated
 * directly. Listing methods pair with count methods over the same filter: ArticleRepeater with
 * ArticleCount, MessageRepeater with MessageCount, and UpfileRepeater with UpfileCount. Passwords
 * are checked by PassJudge against either UserPassword or UserPasswordBy. EditUserLastGet sets
 * UserPasswordBy, and UserPassUpdate resets it to an empty string.
 */
using System.Data;
using System.Web;
using BbsDB;

namespace BbsBN
{
	public class AboutUser:BbsDB.BbsDB
	{
		public AboutUser()
		{
			// Reads HttpContext.Current, so an instance can only be created while an ASP.NET
			// request is being handled; outside one, Current is null and this line throws.
			OpenDebug(HttpContext.Current.Response.Output);
		}
	
		public int AddUser(string UserCountA,string UserPasswordA,string UserMaleA ,string UserEmailA ,string UserOicqA ,string UserHomepageA ,string UserSignA ,string UserImagesA ,string UserIpA ,string UserAsk ,string UserQuestion)
		{
			int row=0;
			string sql="Insert into bbsuser(UserCount,UserPassword,UserMale,UserEmail,UserOicq,UserHomepage,UserSign,UserImages,UserIp,UserAsk,UserQuestion)";
			sql+="values('"+SqlText.Quote(UserCountA)+"','"+SqlText.Quote(UserPasswordA)+"','"+SqlText.Quote(UserMaleA)+"','"+SqlText.Quote(UserEmailA)+"','"+SqlText.Quote(UserOicqA)+"','"+SqlText.Quote(UserHomepageA)+"','"+SqlText.Quote(UserSignA)+"','"+SqlText.Quote(UserImagesA)+"','"+SqlText.Quote(UserIpA)+"','"+SqlText.Quote(UserAsk)+"','"+SqlText.Quote(UserQuestion)+"')";
			
			row=this.ExecuteSql(sql);
			
			// Reports success only when ExecuteSql says exactly one row was inserted; any other
			// count returns 0.
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public int AddUserExits(string UserCountA)
		{
			// Selects the UserId column itself rather than a count; PassUserExits counts rows for
			// the same name instead.
			string sql="Select UserId from bbsuser where UserCount='"+SqlText.Quote(UserCountA)+"'";
			return this.ExecScalar(sql);
		}
		
		public int PassUserExits(string UserCountA)
		{
			// Returns how many accounts carry this name, so 0 means the name is free.
			string sql="Select Count(UserId) from bbsuser where UserCount='"+SqlText.Quote(UserCountA)+"'";
			return this.ExecuteCount(sql);
		}
		
		public int EditUserLastGet(string UserCountA,string UserPasswordByA)
		{
			int row=0;
			// Stores a second password in UserPasswordBy, which PassJudge accepts alongside
			// UserPassword until UserPassUpdate resets it.
			string sql="update bbsuser set UserPasswordBy='"+SqlText.Quote(UserPasswordByA)+"' where UserCount='"+SqlText.Quote(UserCountA)+"' ";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public DataSet UserDet(string UserCountA,string tablename)
		{
			string sql="Select UserEmail from bbsuser where UserCount='"+SqlText.Quote(UserCountA)+"' ";
			
			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public DataSet UserDet(string UserCountA,string tablename,string UserAsk,string UserQuestion)
		{
			// Returns the whole row only when name, UserAsk and UserQuestion all match, so an
			// empty result means at least one of them differed.
			string sql="Select * from bbsuser where UserCount='"+SqlText.Quote(UserCountA)+"' and UserAsk='"+SqlText.Quote(UserAsk)+"' and UserQuestion='"+SqlText.Quote(UserQuestion)+"' ";
			
			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public DataSet ArticleRepeater(string tablename,int repeatestr1,int repeatestr2,string ArticleAuthorA)
		{
			// Lists only top-level posts (ArticleParent=0), highest ArticleStateTop first and then
			// by ArticleDateOrder, which AddArticle.AddArticleE rewrites on each reply.
			string sql="Select ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleAuthor='"+SqlText.Quote(ArticleAuthorA)+"' order by ArticleStateTop desc,ArticleDateOrder desc";
			
			return this.ExecuteSqlDsReapter(sql,repeatestr1,repeatestr2,tablename);
		}
		
		public int ArticleCount(string ArticleAuthorA)
		{
			string sql="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleAuthor='"+SqlText.Quote(ArticleAuthorA)+"'";
			return this.ExecuteCount(sql);
		}
		
		public DataSet UserDetUpdate(string UserCountA,string tablename)
		{
			string sql="Select UserId,UserCount,UserPassword,UserMale,UserEmail,UserOicq,UserHomepage,UserSign,UserImages,UserAsk,UserQuestion from bbsuser where UserCount='"+SqlText.Quote(UserCountA)+"' ";
			
			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public int UserInforUpdate(string UserCountA,string UserMaleA,string UserEmailA,string UserOicqA,string UserHomepageA,string UserSignA,string UserIpA,string UserAsk,string UserQuestion,string UserImages)
		{
			string sql="Update bbsuser set UserMale='"+SqlText.Quote(UserMaleA)+"',UserEmail='"+SqlText.Quote(UserEmailA)+"',UserOicq='"+SqlText.Quote(UserOicqA)+"',UserHomepage='"+SqlText.Quote(UserHomepageA)+"',UserSign='"+SqlText.Quote(UserSignA)+"',UserIp='"+SqlText.Quote(UserIpA)+"',UserAsk='"+SqlText.Quote(UserAsk)+"',UserQuestion='"+SqlText.Quote(UserQuestion)+"',UserImages='"+SqlText.Quote(UserImages)+"' where UserCount='"+SqlText.Quote(UserCountA)+"'";

			return this.ExecScalar(sql);
		}
		
		public int PassJudge(string UserCountA,string UserPasswordA)
		{
			// Counts rows whose name matches and whose UserPassword or UserPasswordBy equals the
			// given text, so 1 means either stored password was accepted.
			string sql="Select Count(UserId) from bbsuser where UserCount='"+SqlText.Quote(UserCountA)+"' and (UserPassword='"+SqlText.Quote(UserPasswordA)+"' or  UserPasswordBy='" +SqlText.Quote(UserPasswordA) +"')";
			return this.ExecuteCount(sql);
		}
		
		public int UserPassUpdate(string UserCountA,string UserPasswordA)
		{
			// Setting the new password also empties UserPasswordBy, so the second password stored
			// by EditUserLastGet stops matching in PassJudge.
			string sql="Update bbsuser set UserPassword='"+SqlText.Quote(UserPasswordA)+"',UserPasswordBy='' where UserCount='"+SqlText.Quote(UserCountA)+"'";

			return this.ExecScalar(sql);
		}
		
		public DataSet MessageRepeater(string tablename,int repeatestr1,int repeatestr2,string MessageTakerA)
		{
			string sql="Select MessageId,MessageSender,MessageTaker,MessageTitle,MessageContent,MessageReadIf,MessageSendTime from bbsmessage where MessageTaker='"+SqlText.Quote(MessageTakerA)+"' order by MessageId desc";
			return this.ExecuteSqlDsReapter(sql,repeatestr1,repeatestr2,tablename);
		}
		
		public int MessageCount(string MessageTakerA)
		{
			string sql="Select Count(MessageId) from bbsmessage where  MessageTaker='"+SqlText.Quote(MessageTakerA)+"'";
			return this.ExecuteCount(sql);
		}
		
		public DataSet MessageDet(string tablename,int MessageIdA)
		{
			string sql="Select MessageId,MessageSender,MessageTaker,MessageTitle,MessageContent,MessageReadIf,MessageSendTime from bbsmessage where  MessageId="+ MessageIdA +" ";
			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public int EditMessageDet(int MessageIdA)
		{
			int row=0;
			// Increments MessageReadIf instead of setting it, so each call adds one more.
			string sql="update bbsmessage set MessageReadIf=MessageReadIf+1  where MessageId="+MessageIdA+" ";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public int DelMessageDet(int MessageIdA)
		{
			int row=0;
			// Returns 1 only when exactly one message was removed; an unknown id deletes nothing
			// and yields 0.
			string sql="Delete from  bbsmessage where MessageId="+MessageIdA+" ";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
				
		}
		
		public DataSet UpfileRepeater(string tablename,int repeatestr1,int repeatestr2,string UpfileUsernameA)
		{
			// Newest uploads come first, by descending UpfileId.
			string sql="Select UpfileId,UpfileBoardID,UpfileUsername,UpfileFilename,UpfileFileType,UpfileFileSize,UpfileAddTime from bbsupfile where UpfileUsername='"+SqlText.Quote(UpfileUsernameA)+"' order by UpfileId desc";
			return this.ExecuteSqlDsReapter(sql,repeatestr1,repeatestr2,tablename);
		}
		
		public int UpfileCount(string UpfileUsernameA)
		{
			string sql="Select Count(UpfileId) from bbsupfile where  UpfileUsername='"+SqlText.Quote(UpfileUsernameA)+"'";
			return this.ExecuteCount(sql);
		}
		
		public DataSet UpfileDet(int UpfileIdA,string tablename)
		{
			string sql="Select UpfileId,UpfileBoardID,UpfileUsername,UpfileFilename,UpfileFileType,UpfileFileSize,UpfileAddTime from bbsupfile where UpfileId="+ UpfileIdA +" ";
			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public int DelFileDet(int UpfileIdA)
		{
			int row=0;
			string sql="Delete from  bbsupfile where UpfileId="+UpfileIdA+" ";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
				
		}
		
	}
}
