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
				if(channel<0)
				{
					HttpContext.Current.Response.Redirect("index.aspx");
				}
			}
		}
	}
}
