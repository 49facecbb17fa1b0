/*
 * Access gate that runs on construction. It redirects to index.aspx when admincheckA differs from
 * SessionIDA. For accounts other than 'admin' whose power is not "2", it also redirects unless
 * chanellidA appears as a whole id in adminchannelA.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
namespace BbsBN
{
	public class AboutCheck
	{
		public AboutCheck(string chanellidA,string admincheckA,string adminjA,string adminchannelA,string adminpowerA,string SessionIDA)
		{			
			if (admincheckA!=SessionIDA)
			{
				HttpContext.Current.Response.Redirect("index.aspx");
			}
			if (adminjA!="admin" && adminpowerA!="2")
			{
				int channel=adminchannelA.IndexOf(chanellidA);
				// Skips partial hits: in "12,45", id "4" is first found at index 3, fails
				// IsWholeId because '5' follows, and the next search returns -1, so the request is
				// redirected.
				while(channel>=0 && !IsWholeId(adminchannelA,channel,chanellidA.Length))
				{
					channel=channel+1<adminchannelA.Length ? adminchannelA.IndexOf(chanellidA,channel+1) : -1;
				}
				if(channel<0)
				{
					HttpContext.Current.Response.Redirect("index.aspx");
				}
			}
		}

		private static bool IsWholeId(string list,int start,int length)
		{
			int end=start+length;
			return (start==0 || !char.IsLetterOrDigit(list[start-1])) && (end>=list.Length || !char.IsLetterOrDigit(list[end]));
		}
	}
}
