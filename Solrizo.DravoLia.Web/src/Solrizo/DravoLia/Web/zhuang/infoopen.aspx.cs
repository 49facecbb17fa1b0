/*
 * Shows the system message picked by the sid query value to a signed-in company member through the
 * public title and content fields. The message is copied only when its isqun is 1, or when its
 * member column equals the username of the MembercompanyBN record for the session's Company.ID.
 * Otherwise both fields stay empty.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.Business;

namespace Solrizo.DravoLia.Web.zhuang
{
	/// <summary>
	/// infoopen 的摘要说明。
	/// </summary>
	public class infoopen : parentpage
	{
		public string content="";
		public string title="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Request["sid"]!=null)
			{
				HousesysmessageBN hbn = new HousesysmessageBN(this);
				HousesysmessageDT hdt = hbn.Get(Convert.ToInt32(Request["sid"]));
				// Convert.ToInt32 maps a missing Company.ID to 0, and the company lookup happens
				// only when isqun is not 1.
				if (hdt.isqun != 1 && hdt.member != new MembercompanyBN(this).Get(Convert.ToInt32(Session["Company.ID"])).username)
					return;
				title = hdt.title;
				content = hdt.content;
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
