/*
 * Builds the banner markup for the header control from one stored ad record, fetched by the fixed
 * id 12, and exposes it in flash1 for the markup to write out. Ad type 2 is emitted as a Flash
 * embed and every other type as an image, both sized from the record's width and height.
 */
namespace Solrizo.DravoLia.Web.zhuangshow
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Business;
	using Structure;
	using Common;
	using Solrizo.DravoLia.BaseClass;
	using System.Data.SqlClient;
	/// <summary>
	///		Summary description for head.
	///	</summary>
	public class head : System.Web.UI.UserControl
	{
		public string flash1="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			AdmanageBN adbn=new AdmanageBN(this.Page);
			AdmanageDT addt=adbn.Get(12);
			string url=addt.filename;
			if(addt.adtype.Equals(2))
			{
			
				this.flash1="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else
			{
				this.flash1="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
