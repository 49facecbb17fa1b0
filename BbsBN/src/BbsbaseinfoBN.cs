/*
 * Lists, adds, edits and deletes bbsbaseinfo rows; each write returns 1 only when exactly one row
 * changed.
 */
using System.Data;
using System.Web;
using BbsDB;

namespace BbsBN
{
	public class BbsbaseinfoBN:BbsDB.BbsDB
	{
		public BbsbaseinfoBN()
		{
			OpenDebug(HttpContext.Current.Response.Output);
		}

		public DataSet BaseinfoList(string tablename)
		{
			// Wraps tablename in brackets and doubles any ']', so "a]b" becomes [a]]b]; the same
			// name also labels the DataSet table.
			string sql=" select * from ["+tablename.Replace("]","]]")+"]";
			
			return this.ExecuteSqlDs(sql,tablename);
		}
		
		public int AddBaseinfo(string name,int upfilesize)
		{
			int row=0;
			string sql="insert into bbsbaseinfo(name,upfilesize) values('"+ SqlText.Quote(name) +"',"+upfilesize+")";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public int EditBaseinfo(string name,int upfilesize,int id)
		{
			int row=0;
			// Keyed by id; an id with no row updates nothing and returns 0.
			string sql="update bbsbaseinfo set name='"+ SqlText.Quote(name) +"',upfilesize="+upfilesize+" where id="+id+"";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
		}
		
		public int DelBaseinfo(int id)
		{
			int row=0;
			string sql="delete from bbsbaseinfo where id="+id+"";
		
			row=this.ExecuteSql(sql);
			if(row==1)
				return 1;
			else
				return 0;
				
		}

		
	}
}
