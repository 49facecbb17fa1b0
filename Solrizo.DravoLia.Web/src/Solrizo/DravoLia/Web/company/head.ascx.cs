/*
 * Builds the header banner from ad record 11. An adtype of 2 yields a Flash embed tag, anything
 * else an img tag, both sized from the record's width and height and stored in the public flash1
 * string for the markup.
 */
namespace Solrizo.DravoLia.Web.company
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.Utils;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;	


	/// <summary>
	///		head 的摘要说明。
	/// </summary>
	public class head : System.Web.UI.UserControl
	{
		public string flash1="";


		private void Page_Load(object sender, System.EventArgs e)
		{
			AdmanageBN ab=new AdmanageBN(this.Page);
			AdmanageDT ad=ab.Get(11);
			string filename=ad.filename;
			// Equals(2) compares the adtype value with the integer 2.
			if(ad.adtype.Equals(2))
			{
				flash1="<embed src="+filename+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="+ad.width.ToString()+" height="+ad.height.ToString()+"></embed>";
			}
			else
				flash1="<img src="+filename+" width="+ad.width.ToString()+" height="+ad.height.ToString()+">";
			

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
