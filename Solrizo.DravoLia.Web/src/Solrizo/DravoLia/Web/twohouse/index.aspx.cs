/*
 * Loads the signed-in member's profile from MemberpersonBN into public fields for the markup to
 * print, plus the six latest HousesysmessageBN messages for that username. The values are read
 * again on every request, postbacks included.
 */
using System;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// index 的摘要说明。
	/// </summary>
	public class index : parentpage
	{
		public string username="";
		public string email="";
		public string phone="";
		public string question="";
		public string answer="";
		public string regdate="";
		public string type="";
		public string state="";
		public string loginnum="";
		public string money="";
		public string systeminfo="";
		public System.Data.DataTable infoDt=new System.Data.DataTable();
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{	
			Hidden1.Value=Session["Geren.ID"].ToString();
			Solrizo.DravoLia.Business.MemberpersonBN hMemberpersonBN=new Solrizo.DravoLia.Business.MemberpersonBN(this.Page);
			Solrizo.DravoLia.Structure.MemberpersonDT hMemberpersonDT=hMemberpersonBN.Get(Convert.ToInt32(Hidden1.Value));
			username=hMemberpersonDT.username; 
			email=hMemberpersonDT.email;
			phone=hMemberpersonDT.phone;
			// param1 and param2 are exposed as the question and answer fields.
			question=hMemberpersonDT.param1;
			answer=hMemberpersonDT.param2;
			regdate=hMemberpersonDT.regdate.ToShortDateString();
			// State codes other than 0, 1 and 2 leave state as an empty string.
			switch(hMemberpersonDT.state)
			{
			case 0:
			    state="无效";
			    break;
			case 1:
			    state="有效";
			    break;
			case 2:
			    state="停用";
			    break;
			}
			loginnum=hMemberpersonDT.loginnum.ToString();
			// Format "0" rounds money to a whole number, so 12.7 becomes "13".
			money=hMemberpersonDT.money.ToString("0");
			Solrizo.DravoLia.Business.HousesysmessageBN hHousesysmessageBN=new Solrizo.DravoLia.Business.HousesysmessageBN(this.Page);
			// The message list is keyed by username, so it depends on the profile load above.
			infoDt=hHousesysmessageBN.GetTopList(6,username);            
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
