/*
 * Builds the banner HTML for the member header from the ad record with key 14. An ad type of 2
 * yields an embed tag; any other type yields an img tag. Both tags use the record's file name,
 * width and height.
 */
namespace Solrizo.DravoLia.Web.member
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;

	public class head : System.Web.UI.UserControl
	{
	
		/// <summary>
		/// Holds the tag built in Page_Load and stays empty until the control loads.
		/// </summary>
		public string flash1="";
		private void Page_Load(object sender, System.EventArgs e)
		{
			AdmanageBN admanage =new AdmanageBN(this.Page);
			AdmanageDT set =admanage.Get(14);
			string _url=set.filename;
			if(set.adtype.Equals(2))
			{
				this.flash1="<embed src="+_url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="+set.width+" height="+ set.height+"></embed>";
			}
			else
			{
				this.flash1="<img src="+_url+" width="+set.width+" height="+ set.height+">";
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
