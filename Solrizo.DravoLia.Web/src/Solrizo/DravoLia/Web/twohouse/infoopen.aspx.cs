/*
 * Shows one system message, chosen by the sid query value, to a signed-in person member through
 * the public title and content fields. The message is shown when its isqun is 1, or when its
 * member column equals the username of the person whose id is in Geren.ID. In any other case both
 * fields stay empty.
 */
using System;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// infoopen 的摘要说明。
	/// </summary>
	public class infoopen : parentpage
	{
		public string title="";
		public string content="";

		private void Page_Load(object sender, System.EventArgs e)
		{	
			if(Request["sid"]!=null)
			{
				Solrizo.DravoLia.Business.HousesysmessageBN hHousesysmessageBN=new Solrizo.DravoLia.Business.HousesysmessageBN(this.Page);
				Solrizo.DravoLia.Structure.HousesysmessageDT hHousesysmessageDT=hHousesysmessageBN.Get(Convert.ToInt32(Request["sid"]));
				if(hHousesysmessageDT.isqun!=1 && hHousesysmessageDT.member!=new Solrizo.DravoLia.Business.MemberpersonBN(this.Page).Get(Convert.ToInt32(Session["Geren.ID"])).username)
					return;
				title=hHousesysmessageDT.title;
				content=hHousesysmessageDT.content;
			}
		}

		protected override void OnInit(System.EventArgs e)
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
	}
}
