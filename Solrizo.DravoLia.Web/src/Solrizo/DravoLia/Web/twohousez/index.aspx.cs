/*
 * On every request, fills public display strings from the member record for Session["Company.ID"].
 * Numeric type and state codes are mapped to labels, and infoDt gets the six newest system
 * messages for the member's username.
 */
namespace Solrizo.DravoLia.Web.twohousez
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;
	/// <summary>
	///		index 的摘要说明。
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
		public System.Data.DataTable infoDt=new System.Data.DataTable();
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Hidden1.Value=Session["Company.ID"].ToString();
			MembercompanyBN bn=new MembercompanyBN(this.Page);
			MembercompanyDT mdt=bn.Get(Convert.ToInt32(Hidden1.Value));
			username=mdt.username;
			email=mdt.email;
			phone=mdt.phone;
			question=mdt.question;
			answer=mdt.answer;
			// ToShortDateString formats with the server's current culture.
			regdate=mdt.regdate.ToShortDateString();
			//组织类型,
			switch(mdt.type)
			{
				// A type outside 1–4 matches no case and leaves type as an empty string.
				case 1://公司类型类型 1-开发商 2-经纪公司 3-装饰公司 4-材料公司
					type="房产开发商会员";
					break;
				case 2:
					type="房产中介会员";
					break;
				case 3:
					type="装饰公司会员";
					break;
				case 4:
					type="材料公司会员";
					break;
			}
			//状态 0-不可用 1-正常 2-停用
			switch (mdt.state)
			{
				// A state outside 0–2 leaves state as an empty string.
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
			loginnum=mdt.loginnum.ToString();
			// Format "0" shows money with no decimals, rounded, e.g. 1234.6 shows as "1235".
			money=mdt.money.ToString("0");
			//获取最新的6条信息
			HousesysmessageBN mbn=new HousesysmessageBN(this.Page);
			// username must already be set from the record, since it is the second argument here.
			infoDt=mbn.GetTopList(6,this.username);
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
