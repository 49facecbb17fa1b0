/*
 * Loads the logged-in company's member record, using the ID held in session key Company.ID, into
 * public display strings. Numeric type and state codes become Chinese labels: type 1 to 4 is a
 * developer, agency, decoration or materials member, and state 0, 1, 2 is invalid, valid or
 * suspended. It then fetches messages for that username into infoDt.
 */
namespace Solrizo.DravoLia.Web.zhuang
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;

    using Solrizo.Common;
		

	/// <summary>
	///		info 的摘要说明。
	/// </summary>
	public class info : parentpage
	{
		/// <summary>
		/// These strings start empty and keep that value if Page_Load does not set them, as type
		/// does for a code outside 1 to 4 and state does for one outside 0 to 2.
		/// </summary>
		public string username = "";
		public string email = "";
		public string phone = "";
		public string question = "";
		public string answer = "";
		public string regdate = "";
		public string type = "";
		public string state = "";
		public string loginnum = "";
		public string money = "";
		public DataTable infoDt = new DataTable();
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

	

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Session must hold Company.ID; if it is missing, ToString throws before any data
			// loads.
			this.Hidden1.Value = Session["Company.ID"].ToString();
			
			MembercompanyBN zbn = new MembercompanyBN(this.Page);
			MembercompanyDT zds = zbn.Get(Convert.ToInt32(this.Hidden1.Value));
                        username = zds.username;
		email = zds.email;
		phone = zds.phone;
		question = zds.question;
		answer = zds.answer;
		regdate = zds.regdate.ToShortDateString();
		switch (zds.type)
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
		}
		switch (zds.state)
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
		loginnum = zds.loginnum.ToString();
		// Format "0" shows no decimals and rounds, so 12.6 is shown as 13.
		money = zds.money.ToString("0");

		HousesysmessageBN msgbn = new HousesysmessageBN(this.Page);
		// Passes 6 and the username copied above, so this call must stay after that assignment.
		infoDt = msgbn.GetTopList(6,username);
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
