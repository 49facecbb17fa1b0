/*
 * Shows one system message, picked by the sid query value, to a signed-in company member through
 * the public title and content fields. The message is copied when isqun is 1, or when its member
 * column equals the username of the MembercompanyBN record for the session's Company.ID. Otherwise
 * title and content stay empty.
 */
namespace Solrizo.DravoLia.Web.twohousez
{
	using System;
	using System.Web;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;
	/// <summary>
	///		infoopen 的摘要说明。
	/// </summary>
	public class infoopen : parentpage
	{
		public string title="";
		public string content="";

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Request["sid"]!=null)
			{
				HousesysmessageBN bn=new HousesysmessageBN(this.Page);
				HousesysmessageDT mdt=bn.Get(Convert.ToInt32(Request["sid"]));
				// Convert.ToInt32 turns a missing Company.ID into 0 rather than throwing, and this
				// lookup only happens for messages whose isqun is not 1.
				if(mdt.isqun!=1 && mdt.member!=new MembercompanyBN(this.Page).Get(Convert.ToInt32(Session["Company.ID"])).username)
					return;
				title=mdt.title;
				content=mdt.content;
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
