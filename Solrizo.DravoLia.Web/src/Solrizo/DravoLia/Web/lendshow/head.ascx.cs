/*
 * Builds the header banner for a user control. On every load it fetches advertisement record 8
 * through AdmanageBN and stores an embed or img tag in the public field flash1.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Solrizo.DravoLia.Web.lendshow
{
	public class head : System.Web.UI.UserControl
	{
		/// <summary>
		/// Holds the banner markup string. It is empty until the Load event has run Page_Load.
		/// </summary>
		public string flash1 = "";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Solrizo.DravoLia.Business.AdmanageBN admanage = new Solrizo.DravoLia.Business.AdmanageBN(this.Page);
			Solrizo.DravoLia.Structure.AdmanageDT admanageDT = (Solrizo.DravoLia.Structure.AdmanageDT)admanage.Get(8);
			
			string user_file =admanageDT.filename;

			// An adtype of 2 produces the plugin embed tag, and any other value produces an img
			// tag. Both are sized from the record's width and height, with the file name inserted
			// unquoted.
			if (admanageDT.adtype.Equals(2))
			{
				flash1="<embed src="+user_file+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="+admanageDT.width.ToString()+" height="+admanageDT.height.ToString()+"></embed>";
			}
			else
			{
				flash1="<img src="+user_file+" width="+admanageDT.width.ToString()+" height="+admanageDT.height.ToString()+">";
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
