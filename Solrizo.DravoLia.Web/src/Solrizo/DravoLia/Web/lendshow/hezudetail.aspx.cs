/*
 * Displays a single record fetched through HousehezuBN. On the first request that carries a sid
 * query value, Page_Load stores that value in Hidden1, and getHouse reads it back, loads the
 * record and copies each column into a public string field. Without a sid, every field stays
 * empty.
 */
namespace Solrizo.DravoLia.Web.lendshow
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.BaseClass;

	public class hezudetail : System.Web.UI.Page
	{
	
		/// <summary>
		/// Public display fields. All start as empty strings and are filled only by getHouse.
		/// </summary>
		public string sid="";
		public string dlsex="";
		public string rltype="";
		public string txage="";

		public string txtel="";
		public string txmobile="";
		public string txemail="";
		public string txaddress="";
		public string txcontent="";
		public string txxing="";
		public string regdate="";
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				if(Request["sid"]!=null)
				{
					Hidden1.Value=Request["sid"].ToString();
					getHouse();
					
				}
			}
			
		}

		private void getHouse()
		{
			HousehezuBN bn  = new HousehezuBN(Page);
			// Hidden1.Value holds the sid copied in Page_Load. Convert.ToInt32 throws
			// FormatException when that text is not an integer.
			Solrizo.DravoLia.Structure.HousehezuDT huse= bn.Get(Convert.ToInt32(Hidden1.Value));
			this.txxing=huse.xing;
			this.txage=huse.age.ToString();
			this.txtel=huse.tel;
			this.txmobile=huse.mobile;
			this.txemail=huse.email;
			this.rltype=huse.type;
			this.txaddress=huse.address;
			// Only the free-text content passes through StringUtils.ToHtml. The other columns are
			// copied as they are, with age and regdate turned into text.
			this.txcontent=Solrizo.Utils.StringUtils.ToHtml(huse.content);
			this.sid=huse.sid.ToString();
			this.regdate=huse.regdate.ToShortDateString();
			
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
