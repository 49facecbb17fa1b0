/*
 * Forum, forum-manager, member, log and upload queries over bbsforum, bbsforumadmin, bbsuser,
 * bbsarticle, bbsmessage, bbslog and bbsupfile, all routed through the helpers inherited from
 * BbsDB.BbsDB. Methods return one of three things: a DataSet filled under the caller's tablename,
 * a count from ExecuteCount, or 1 or 0 from a write statement. A write gives 1 only when
 * ExecuteSql returns exactly 1. No method deletes across tables, so removing a forum or a member
 * takes one call per table. Member listings and level updates exclude the 'admin' account.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
namespace BbsBN
{
	public class AboutBBS:BbsDB.BbsDB
	{
		/// <summary>
		/// Needs HttpContext.Current, so construct it only during a request; the response's output
		/// writer is passed to OpenDebug.
		/// </summary>
		public AboutBBS()
		{
			this.OpenDebug(HttpContext.Current.Response.Output);             
		}
		/// <summary>
		/// Doubles single quotes for quoted SQL literals, so a'b becomes a''b; null passes through
		/// unchanged.
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null ? null : value.Replace("'","''");
		}
		public DataSet BBSList(string tablename,string parent)
		{
			int parentId;
			// TryParse leaves parentId at 0 when parsing fails, so "12" queries parent=12, while
			// "abc", an empty string or null all query parent=0.
			int.TryParse(parent,out parentId);
			string strsql="Select MainId,MainTitle,MainContent,MainManager,MainOrder,JpgImages from bbsforum where  parent="+parentId+"  order by MainOrder Asc";

			return ExecuteSqlDs(strsql,tablename);
		}
		public DataSet BBSListE(int MainIdA,string tablename)
		{
			string strsql="Select MainId,MainTitle,MainContent,MainManager,MainOrder,JpgImages,parent from bbsforum  where MainId="+MainIdA+"";
			return ExecuteSqlDs(strsql,tablename);
		}
		public int AddBBS(string MainTitleA,string MainContentA,int MainOrderA,int parent)
		{
			int add=0;
			string strsql="Insert into bbsforum(MainTitle,MainContent,MainOrder,parent)";
			// MainManager and JpgImages are not listed, so the new row gets the column default or
			// NULL for them.
			strsql+="values('"+SqlText(MainTitleA)+"','"+SqlText(MainContentA)+"',"+MainOrderA+","+parent+")";

			add=ExecuteSql(strsql);
			// Any ExecuteSql result other than 1 maps to 0, as in every write method of this
			// class.
			if (add==1)
				return 1;
			else
				return 0;
		} 
		public int EditBBS(string MainTitleA,string MainContentA,int MainOrderA,int MainIdA)
		{
			int edit=0;
			string strsql="update  bbsforum set MainTitle='"+SqlText(MainTitleA)+"',MainContent='"+SqlText(MainContentA)+"',MainOrder="+MainOrderA+" where MainId="+MainIdA+" ";
			edit=ExecuteSql(strsql);
			if (edit==1)
				return 1;
			else
				return 0;
		}                  
		public int DelBBS(int MainIdA)
		{
			int del=0;
			string strsql="Delete from  bbsforum where MainId="+MainIdA+" ";
			del=ExecuteSql(strsql);
			if (del==1)
				return 1;
			else
				return 0;
		}                 
		public int DelBBSAdmin(int MainAdminForumIdA)
		{
			int delAdmin=0;
			// The argument is a forum id, and every manager row of that forum is removed;
			// DelBBSAdminL instead deletes one row by MainAdminId.
			string strsql="Delete from  bbsforumadmin where MainAdminForumId="+MainAdminForumIdA+" ";
			delAdmin=ExecuteSql(strsql);
			if (delAdmin==1)
				return 1;
			else
				return 0;
		}
		public int DelBBSArticle(int MainAdminForumIdA)
		{
			int delArticle=0;
			// Articles are matched by an ArticleType equal to the forum id.
			string strsql="Delete from  bbsarticle where ArticleType="+MainAdminForumIdA+" ";
			delArticle=ExecuteSql(strsql);
			if (delArticle==1)
				return 1;
			else
				return 0;
		}  
		/// <summary>
		/// This int overload deletes log rows by LogBoardid; the string overload further down
		/// deletes by LogToUser.
		/// </summary>
		public int DelBBSLog(int LogBoardidA)
		{
			int delLog=0;
			string strsql="Delete from bbslog where LogBoardid="+LogBoardidA+" ";
			delLog=ExecuteSql(strsql);
			if (delLog==1)
				return 1;
			else
				return 0;
		}                 
		public DataSet BBSManagerList(string tablename,int MainAdminForumIdA)
		{
			string strsql="Select MainAdminId,MainAdminForumName,MainAdminName from bbsforumadmin where MainAdminForumId="+MainAdminForumIdA+" order by MainAdminId Asc";
			return ExecuteSqlDs(strsql,tablename);
		}
		/// <summary>
		/// Counts rows that pair this name with this one forum id.
		/// </summary>
		public int AddBBSManagerExits(string MainAdminNameA,int MainAdminForumIdA)
		{
			string strsql="Select Count(MainAdminForumId) from bbsforumadmin where MainAdminName='"+SqlText(MainAdminNameA)+"' and MainAdminForumId="+MainAdminForumIdA+"";
			return ExecuteCount(strsql);
		}
		public int AddBBSUserExits(string UserCountA)
		{
			
			string strsql="Select Count(UserId) from bbsuser where UserCount='"+SqlText(UserCountA)+"' ";
			return ExecuteCount(strsql);
		}                     
		/// <summary>
		/// Returns the number of manager rows already attached to the forum.
		/// </summary>
		public int AddBBSManagerCount(int MainAdminForumIdA)
		{
			string strsql_count="Select Count(MainAdminForumId) from bbsforumadmin where  MainAdminForumId="+MainAdminForumIdA+"";
			return ExecuteCount(strsql_count);
		} 
		public int AddBBSManager(int MainAdminForumIdA,string MainAdminForumNameA,string MainAdminNameA)
		{
			int add=0;
			string strsql="Insert into bbsforumadmin(MainAdminForumId,MainAdminForumName,MainAdminName)";
			strsql+="values("+MainAdminForumIdA+",'"+SqlText(MainAdminForumNameA)+"','"+SqlText(MainAdminNameA)+"')";
			add=ExecuteSql(strsql);
			if (add==1)
				return 1;
			else
				return 0;
		}                     
		public int EditBBSManagerMain(string MainManagerA,int MainIdA)
		{
			int edit=0;
			// Writes the MainManager text on the forum row itself, separately from the
			// bbsforumadmin rows.
			string strsql="update  bbsforum set MainManager='"+SqlText(MainManagerA)+"' where MainId="+MainIdA+" ";
			edit=ExecuteSql(strsql);
			if (edit==1)
				return 1;
			else
				return 0;
		}
		public int EditBBSManageUser(string UserCountA)
		{
			int edit=0;
			// Sets UserLevel to 2, and the UserCount<>'admin' clause leaves the 'admin' account
			// unchanged.
			string strsql="update bbsuser set UserLevel=2  where UserCount='"+SqlText(UserCountA)+"' and UserCount<>'admin' ";
			edit=ExecuteSql(strsql);
			if (edit==1)
				return 1;
			else
				return 0;
		}
		public int EditBBSManageUserBackC(string UserCountA)
		{
			// Counts the user's manager rows across every forum, unlike AddBBSManagerExits, which
			// checks a single forum.
			string strsql="Select Count(MainAdminId) from bbsforumadmin where MainAdminName='"+SqlText(UserCountA)+"' ";
			return ExecuteCount(strsql);
		}
		public int EditBBSManageUserBack(string UserCountA)
		{
			int edit=0;
			// Resets UserLevel to 0 and also leaves the 'admin' account unchanged.
			string strsql="update bbsuser set UserLevel=0  where UserCount='"+SqlText(UserCountA)+"' and UserCount<>'admin' ";
			edit=ExecuteSql(strsql);
			if (edit==1)
				return 1;
			else
				return 0;
		}
		public int DelBBSAdminL(int MainAdminIdA)
		{
			int del=0;
			string strsql="Delete from  bbsforumadmin where MainAdminId="+MainAdminIdA+" ";
			del=ExecuteSql(strsql);
			if (del==1)
				return 1;
			else
				return 0;
		}
		public DataSet UserList(string tablename,int repeatestr1,int repeatestr2)
		{
			string strsql="Select UserId,UserCount,UserPassword,UserMale,UserEmail,UserOicq,UserHomepage,UserSign,UserIp,UserPost,UserLevel,UserLock,UserRegtime from bbsuser where UserCount<>'admin' order by UserId desc";
			// Sorts newest first by UserId; repeatestr1 and repeatestr2 go unchanged to
			// ExecuteSqlDsReapter along with the query.
			return ExecuteSqlDsReapter(strsql,repeatestr1,repeatestr2,tablename);
		}                 
		public int UserListCount(string tablename)
		{
			// Counts the same rows that UserList selects, that is, all but 'admin'; tablename is
			// unused.
			string strsql_count="Select Count(UserId) from bbsuser where UserCount<>'admin'";
			return ExecuteCount(strsql_count);
		}
		public DataSet UserListDet(int UserIdA,string tablename)
		{
			string strsql="Select UserId,UserCount,UserPassword,UserMale,UserEmail,UserOicq,UserHomepage,UserSign,UserIp,UserPost,UserLevel,UserLock,UserRegtime,UserImages,UserAsk,UserQuestion from bbsuser where UserId="+UserIdA+" and UserCount<>'admin' order by UserId desc";
			return ExecuteSqlDs(strsql,tablename);
		}
		public int DelBBSUser(int UserIdA)
		{
			int del=0;
			// Matches on UserId only and has no UserCount<>'admin' clause, unlike the member
			// queries around it.
			string strsql="Delete from  bbsuser where UserId="+UserIdA+" ";
			del=ExecuteSql(strsql);
			if (del==1)
				return 1;
			else
				return 0;
		}
		public int DelBBSUserArticle(string ArticleAuthorA)
		{
			int del=0;
			// Removes every article whose ArticleAuthor equals the given name.
			string strsql="Delete from bbsarticle where ArticleAuthor='"+SqlText(ArticleAuthorA)+"' ";
			del=ExecuteSql(strsql);
			if (del==1)
				return 1;
			else
				return 0;
		}
		public int DelBBSUserMessage(string MessageTakerA)
		{
			int del=0;
			string strsql="Delete from bbsmessage where MessageTaker='"+SqlText(MessageTakerA)+"' ";
			del=ExecuteSql(strsql);
			if (del==1)
				return 1;
			else
				return 0;
		}
		public DataSet BBSUserUpfile(string UpfileUsernameA,string tablename)
		{
			// Lists only the file names of the uploader's rows; DelBBSUserUpfile deletes those
			// rows, and nothing here touches the files themselves.
			string strsql="Select UpfileFilename from bbsupfile where UpfileUsername='"+SqlText(UpfileUsernameA)+"'";
			return ExecuteSqlDs(strsql,tablename);
		}
		public int BBSUserUpfileCount(string UpfileUsernameA)
		{
			string strsql_count="Select Count(UpfileID) from bbsupfile where UpfileUsername='"+SqlText(UpfileUsernameA)+"'";
			return ExecuteCount(strsql_count);
		} 
		public int DelBBSUserUpfile(string UpfileUsernameA)
		{
			int del=0;
			string strsql="Delete from bbsupfile where UpfileUsername='"+SqlText(UpfileUsernameA)+"' ";
			del=ExecuteSql(strsql);
			if (del==1)
				return 1;
			else
				return 0;
		}
		public int DelBBSLog(string LogToUserA)
		{
			int del=0;
			string strsql="Delete from bbslog where LogToUser='"+SqlText(LogToUserA)+"' ";
			del=ExecuteSql(strsql);
			if (del==1)
				return 1;
			else
				return 0;
		}
		public DataSet UserListSearch(string UserCountA,string tablename)
		{
			// Exact match on UserCount that returns only UserId; the 'admin' account never
			// matches.
			string strsql="Select UserId from bbsuser where UserCount='"+SqlText(UserCountA)+"' and UserCount<>'admin' ";
			return ExecuteSqlDs(strsql,tablename);			
		}  
		public DataSet SiteLog(string tablename,int repeatestr1,int repeatestr2)
		{
			string strsql="Select LogId,LogAnnounceid,LogBoardid,LogToUser,LogAdminName,LogContent,LogTime,LogIp from bbslog order by LogId desc";
			// Returns log entries newest first by LogId, with the two ints passed to
			// ExecuteSqlDsReapter as in UserList.
			return ExecuteSqlDsReapter(strsql,repeatestr1,repeatestr2,tablename);
		}                 
		public int SiteLogCount(string tablename)
		{
			string strsql_count="Select Count(LogId) from bbslog ";
			return ExecuteCount(strsql_count);
		}
		public DataSet SiteUpfile(string tablename,int repeatestr1,int repeatestr2)
		{
			string strsql="Select UpfileId,UpfileBoardID,UpfileUsername,UpfileFilename,UpfileFileType,UpfileFileSize,UpfileAddTime from bbsupfile order by UpfileId desc";
			// Returns upload rows newest first by UpfileId, passed through ExecuteSqlDsReapter in
			// the same way.
			return ExecuteSqlDsReapter(strsql,repeatestr1,repeatestr2,tablename);
		}                 
		public int SiteUpfileCount(string tablename)
		{
			string strsql_count="Select Count(UpfileId) from bbsupfile ";
			return ExecuteCount(strsql_count);
		}                
		public DataSet UpfileDet(int UpfileIdA,string tablename)
		{
			string strsql="Select UpfileId,UpfileBoardID,UpfileUsername,UpfileFilename,UpfileFileType,UpfileFileSize,UpfileAddTime from bbsupfile where UpfileId="+UpfileIdA+" ";
			return ExecuteSqlDs(strsql,tablename);
		}
		public int DelFileDet(int UpfileIdA)
		{
			int del=0;
			string strsql="Delete from  bbsupfile where UpfileId="+UpfileIdA+" ";
			del=ExecuteSql(strsql);
			if (del==1)
				return 1;
			else
				return 0;
		}                  
		public DataSet AddFileBCount(string tablename)
		{
			// Sums UpfileFileSize under the alias FileCountAll; when bbsupfile has no rows, SQL
			// SUM yields NULL rather than 0.
			string strsql="select Sum(UpfileFileSize) as FileCountAll  from bbsupfile";
			return ExecuteSqlDs(strsql,tablename);
		}
	}
}
