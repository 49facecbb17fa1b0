/*
 * Upload bookkeeping on a table chosen by the caller: given a table name, a key column and an id,
 * it reads or updates that row's JpgImages counter and AboutFile text. IsServerScript screens
 * uploaded file names by their extension. Table and column names are bracket-quoted by SqlName,
 * while ids are concatenated as integers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace BbsBN
{
	public class AboutFileUp:BbsDB.BbsDB
	{
		public AboutFileUp()
		{
			this.OpenDebug(HttpContext.Current.Response.Output);             
		}
		private static string SqlText(string value)
		{
			return value==null ? null : value.Replace("'","''");
		}
		/// <summary>
		/// Splits on dots and wraps each part in brackets, doubling any ']', so "dbo.news" gives
		/// "[dbo].[news]"; a null name throws at Split.
		/// </summary>
		private static string SqlName(string name)
		{
			string[] parts=name.Split('.');
			for (int i=0;i<parts.Length;i++)
				parts[i]="["+parts[i].Replace("]","]]")+"]";
			return string.Join(".",parts);
		}
		private static string[] serverExtensions={".aspx",".asp",".asa",".ashx",".asmx",".axd",".cer",".cdx",".soap",".rem",".svc",".shtml",".shtm",".stm",".php",".jsp"};
		/// <summary>
		/// 服务器会运行的文件类型：存进网站目录就能被执行，附件不许是这些
		/// </summary>
		public static bool IsServerScript(string fileName)
		{
			// Example: for "a.PHP ", GetExtension gives ".PHP ", then lowercasing and trimming
			// give ".php", which is in the list.
			string ext=System.IO.Path.GetExtension(fileName).ToLower().TrimEnd(' ','.');
			return Array.IndexOf(serverExtensions,ext)>=0;
		}
		public DataSet NewsListD(int NewsIdA,string tablename,string tablefield)
		{
			string strsql="Select "+SqlName(tablefield)+",JpgImages from "+SqlName(tablename)+"  where "+SqlName(tablefield)+"="+NewsIdA+" ";
			// The unquoted tablename is reused as the name of the table inside the returned
			// DataSet.
			return ExecuteSqlDs(strsql,tablename);
		}
		public int NewsListImages(int NewsIdA,string tablename,string tablefield)
		{
			int addimages=0;
			// Increments the counter inside SQL, so no prior read is needed; NewsListImagesU is
			// the matching decrement.
			string strsql="update "+SqlName(tablename)+"  set JpgImages=JpgImages+1";
			strsql+=" where "+SqlName(tablefield)+"="+NewsIdA+"";
			addimages=ExecuteSql(strsql);
			if (addimages==1)
				return 1;
			else
				return 0;
		}                   
		public int NewsListImagesU(int NewsIdA,string tablename,string tablefield)
		{
			int addimages=0;
			string strsql="update "+SqlName(tablename)+" set JpgImages=JpgImages-1";
			strsql+=" where "+SqlName(tablefield)+"="+NewsIdA+"";
			addimages=ExecuteSql(strsql);
			if (addimages==1)
				return 1;
			else
				return 0;
		}
		public DataSet NewsListF(int NewsIdA,string tablename,string tablefield)
		{
			string strsql="Select "+SqlName(tablefield)+",AboutFile from "+SqlName(tablename)+"  where "+SqlName(tablefield)+"="+NewsIdA+" ";
			return ExecuteSqlDs(strsql,tablename);
		}
		public int NewsListFile(int NewsIdA,string tablename,string tablefield,string AboutFileA)
		{
			int addfile=0;
			string strsql="update "+SqlName(tablename)+"  set AboutFile='"+SqlText(AboutFileA)+"'";
			strsql+=" where "+SqlName(tablefield)+"="+NewsIdA+"";
			addfile=ExecuteSql(strsql);
			if (addfile==1)
				return 1;
			else
				return 0;
		}                 
		public int NewsListFileE(int NewsIdA,string tablename,string tablefield)
		{
			int editFile=0;
			// Clears AboutFile to an empty string, not to NULL.
			string strsql="update "+SqlName(tablename)+"  set AboutFile='' ";
			strsql+=" where "+SqlName(tablefield)+"="+NewsIdA+"";
			editFile=ExecuteSql(strsql);
			if (editFile==1)
				return 1;
			else
				return 0;
		}
	}
}
