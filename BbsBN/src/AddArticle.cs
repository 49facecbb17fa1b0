/*
 * Writes posts, replies and uploads and reads the user state needed before posting. A new thread
 * goes in through AddArticleT, and a reply goes in through AddArticleR with its parent id.
 * AddArticleE then bumps the parent's reply count, last replier and ArticleDateOrder. UserPostAdd
 * or UserPostAddR raises the author's UserPost by 2 or 1. Text values are escaped with
 * SqlText.Quote, while ids and sizes are concatenated as integers.
 */
using System.Data;
using System.Web;
using BbsDB;

namespace BbsBN
{
	public class AddArticle:BbsDB.BbsDB
	{
		public AddArticle()
		{
			OpenDebug(HttpContext.Current.Response.Output);
		}
		
		public int AddArticleT(string ArticleMotifA,string ArticleContentA,string ArticleAuthorA,int ArticleTypeA)
		{
			int row=0;
			string sql="Insert into bbsarticle(ArticleMotif,ArticleContent,ArticleAuthor,ArticleType) ";
			// ArticleTypeA is an int yet is written as a quoted literal; ArticleParent is not set
			// here, unlike AddArticleR.
			sql+="values('"+SqlText.Quote(ArticleMotifA)+"','"+SqlText.Quote(ArticleContentA)+"','"+SqlText.Quote(ArticleAuthorA)+"','"+ArticleTypeA+"')";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public int AddArticleR(string ArticleMotifA,string ArticleContentA,string ArticleAuthorA,int ArticleTypeA,int ArticleParentA)
		{
			int row=0;
			string sql="Insert into bbsarticle(ArticleMotif,ArticleContent,ArticleAuthor,ArticleType,ArticleParent) ";
			sql+="values('"+SqlText.Quote(ArticleMotifA)+"','"+SqlText.Quote(ArticleContentA)+"','"+SqlText.Quote(ArticleAuthorA)+"','"+ArticleTypeA+"',"+ArticleParentA+")";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public int  UserPostAdd(string username)
		{
			string sql="Update bbsuser set UserPost=UserPost+2 where UserCount='"+SqlText.Quote(username)+"'";

			return this.ExecScalar(sql);
		}

		public int  UserPostAddR(string username)
		{
			string sql="Update bbsuser set UserPost=UserPost+1 where UserCount='"+SqlText.Quote(username)+"'";

			return this.ExecScalar(sql);
		}
		
		
		public int  AddArticleE(string username,string ArticleDateOrderA,int ArticleIdA)
		{
			// Sets ArticleDateOrder to the supplied text, so the thread sorts by its latest reply
			// in AboutUser.ArticleRepeater.
			string sql="Update bbsarticle set ArticleReplyNum=ArticleReplyNum+1,ArticleReplyName='"+SqlText.Quote(username)+"',ArticleDateOrder='"+SqlText.Quote(ArticleDateOrderA)+"' where ArticleId="+ArticleIdA+"";

			return this.ExecScalar(sql);
		}
		
		public int  AddArticleNum(int ArticleIdA)
		{
			string sql="Update bbsarticle set ArticleVisited=ArticleVisited+1  where ArticleId="+ArticleIdA+"";

			return this.ExecScalar(sql);
		}
		
		public DataSet UserLock(string tablename,string UserCountA)
		{
			string sql="select UserLock,UserLevel,UserPost from bbsuser where UserCount='"+SqlText.Quote(UserCountA)+"'";

			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public DataSet ArticleDetRedirect(string tablename)
		{
			// Orders every article by descending ArticleId, so the first row holds the highest id.
			string sql="select ArticleId from  bbsarticle order by ArticleId desc";

			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public int AddFile(int UpfileBoardIDA,string UpfileUsernameA,string UpfileFilenameA,string UpfileFileTypeA,int UpfileFileSizeA)
		{
			int row=0;
			string sql="Insert into bbsupfile(UpfileBoardID,UpfileUsername,UpfileFilename,UpfileFileType,UpfileFileSize) ";
			sql+="values("+UpfileBoardIDA+",'"+SqlText.Quote(UpfileUsernameA)+"','"+SqlText.Quote(UpfileFilenameA)+"','"+SqlText.Quote(UpfileFileTypeA)+"',"+UpfileFileSizeA+")";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public DataSet AddFileBCount(string UpfileUsernameA,string tablename)
		{
			// Sums UpfileFileSize over the user's uploads into FileCountAll; with no uploads SQL
			// SUM returns NULL, not 0.
			string sql="select Sum(UpfileFileSize) as FileCountAll  from bbsupfile where UpfileUsername='"+SqlText.Quote(UpfileUsernameA)+"' ";

			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public DataSet ArticleDet(string tablename,int Aid)
		{
			string sql="select ArticleMotif,ArticleContent,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleDate,ArticleType,ArticleId,ArticleParent,ArticleStateTop from bbsarticle where ArticleId="+Aid;

			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public int EditArticle(int ArticleIdA,string ArticleMotifA,string ArticleContentA)
		{
			int row;
			string sql;
			
			// Only title and content change; author, counters and dates stay as they were.
			sql="update bbsarticle set ArticleMotif='"+SqlText.Quote(ArticleMotifA)+"',ArticleContent='"+SqlText.Quote(ArticleContentA) +"'";
			
			sql=sql+ " where  ArticleId="+ArticleIdA +"";
			row=this.ExecuteSql(sql);
			
			// Returns 1 only when exactly one article was updated.
			if(row==1)
				return 1;
			else
				return 0;

		}
	}
}
