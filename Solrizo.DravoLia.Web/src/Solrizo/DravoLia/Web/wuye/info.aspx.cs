/*
 * A member dashboard page that loads the logged-in member's record into public string fields on
 * every request, including postbacks. It turns the numeric type and state codes into labels and
 * fetches a message table from HousesysmessageBN using 6 and the username.
 */
namespace Solrizo.DravoLia.Web.wuye
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.Business;

	/// <summary>
	///		info 的摘要说明。
	/// </summary>
	public class info : parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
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
		public DataTable infoDt=new DataTable();

		private void Page_Load(object sender, System.EventArgs e)
		{
			Hidden1.Value = Session["Company.ID"].ToString();
			MembercompanyBN bn = new MembercompanyBN(this);
			MembercompanyDT dt = bn.Get(Convert.ToInt32(Hidden1.Value));
			username=dt.username;
			email=dt.email;
			phone=dt.phone;
			question=dt.question;
			answer=dt.answer;
			// ToShortDateString formats with the current thread culture, so the shown date pattern
			// depends on the server's culture settings.
			regdate=dt.regdate.ToShortDateString();
			// Codes outside 1 to 6 leave type as an empty string; likewise, state stays empty for
			// codes other than 0, 1 and 2.
			switch(dt.type)
			{
				case 1:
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
				case 5:
					type="物业公司会员";
					break;
				case 6:
					type="搬家公司会员";
					break;
			}
			switch(dt.state)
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
			loginnum=dt.loginnum.ToString();
			// The "0" format drops decimals with rounding, so a balance of 12.6 shows as "13".
			money=dt.money.ToString("0");
			
			HousesysmessageBN hbn = new HousesysmessageBN(this);		
			infoDt = hbn.GetTopList(6,username);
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
