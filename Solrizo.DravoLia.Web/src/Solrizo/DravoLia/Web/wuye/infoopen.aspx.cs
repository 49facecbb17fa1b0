/*
 * Shows one system message, chosen by the sid query value, in the public title and content fields
 * for a signed-in company member. The message is copied when isqun is 1, or when its member column
 * equals the username of the MembercompanyBN record for Company.ID. Otherwise both fields keep
 * their empty defaults.
 */
namespace Solrizo.DravoLia.Web.wuye
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.UI;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.Business;

	/// <summary>
	///		infoopen 的摘要说明。
	/// </summary>
	public class infoopen : parentpage
	{
		public string title="";
		public string content="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (Request["sid"] != null)
			{
				HousesysmessageBN bn = new HousesysmessageBN(this);
				HousesysmessageDT dt = bn.Get(Convert.ToInt32(Request["sid"]));
				// The member lookup runs only for messages whose isqun is not 1; a missing
				// Company.ID converts to 0 instead of throwing.
				if (dt.isqun != 1 && dt.member != new MembercompanyBN(this).Get(Convert.ToInt32(Session["Company.ID"])).username)
					return;
				title = dt.title;
				content = dt.content;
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
