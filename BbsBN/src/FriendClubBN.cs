/*
 * Manages bbsfriend rows of name and url. List queries run over a bracket-quoted table name, and
 * inserts, updates and deletes return 1 only when exactly one row changed.
 */
using System.Data;
using System.Web;
using BbsDB;

namespace BbsBN
{
	public class FriendClubBN:BbsDB.BbsDB
	{
		public FriendClubBN()
		{
			OpenDebug(HttpContext.Current.Response.Output);
		}

		public DataSet ClubList(string tablename)
		{
			// Doubling ']' keeps the name inside its brackets; for example, "x]y" gives [x]]y].
			string sql=" select * from ["+tablename.Replace("]","]]")+"]";
			
			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public DataSet ClubList(string tablename,string id)
		{
			int idValue;
			// A non-numeric id makes TryParse set idValue to 0, so the query then filters on id=0.
			int.TryParse(id,out idValue);
			string sql=" select * from ["+tablename.Replace("]","]]")+"] where id="+idValue+"";
			
			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public int AddClub(string name,string url)
		{
			int row=0;
			string sql="insert into bbsfriend(name,url) values('"+ SqlText.Quote(name) +"','"+SqlText.Quote(url)+"')";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public int EditClub(string name,string url,int id)
		{
			int row=0;
			string sql="update bbsfriend set name='"+ SqlText.Quote(name) +"',url='"+SqlText.Quote(url)+"' where id="+id+"";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public int DelClub(int id)
		{
			int row=0;
			string sql="delete from bbsfriend where id="+id+"";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
				
		}

		
	}
}
