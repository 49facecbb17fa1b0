/*
 * Shows one purchase request, read through HousebuyBN and identified by the sid query value. On
 * the first request Page_Load stores sid in Hidden1, and getHouse parses it, loads the record and
 * copies its fields into the public string fields. Postbacks do not call getHouse, so on those
 * requests the fields keep their empty defaults.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using FreeTextBoxControls;
using Solrizo.Utils;
using Solrizo.Common;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
namespace Solrizo.DravoLia.Web.twohouseshow
{
	/// <summary>
	/// buydetail 的摘要说明。
	/// </summary>
	public class buydetail1 : System.Web.UI.Page
	{
		#region 引入
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		#endregion
		/// <summary>
		/// Each display field defaults to an empty string. It stays empty when no sid is given or
		/// when the loaded record has a sid of 0 or less.
		/// </summary>
		public string dlzone="";
		public string dltype="";
		public string dlchan="";
		public string dlfitment="";
		public string dlhead="";
		public string txname="";
		public string txaddress="";
		public string txyear="";
		public string txprice="";
		public string txprice2="";
		public string txperprice="";
		public string txarea="";
		public string txarea2="";
		public string txareaexp="";
		public string txtotal="";
		public string txstair="";
		public string txset="";
		public string txtraffic="";
		public string txaround="";
		public string txmemo="";
		public string txman="";
		public string txtel="";
		public string txmobile="";
		public string txemail="";
		public string regdate="";
		public string sid="";
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
                if (Request["sid"]!=null)
				{
					Hidden1.Value=Request["sid"].ToString();
					getHouse();
				}
			}
		}

		private void getHouse()
		{
			HousebuyBN hb=new HousebuyBN(this.Page);
			// Convert.ToInt32 throws a FormatException when the sid query value is not an integer.
			HousebuyDT ht=hb.Get(Convert.ToInt32(this.Hidden1.Value));
			if(ht.sid>0)
			{
                this.sid=ht.sid.ToString();
				
				txname=ht.housename;
				dlzone=ht.housezone;
				dltype=ht.type;
				txyear=ht.builddate;
				// The "0" format rounds away the decimals, so 85.6 becomes "86". The area fields
				// below are formatted the same way.
				txprice=ht.sellprice.ToString("0");
				txprice2=ht.sellprice2.ToString("0");
				txarea=ht.area.ToString("0");
				txarea2=ht.area2.ToString("0");
				this.dlchan=ht.chanquan;
				txaddress=ht.address;
				this.dlhead=ht.head;
				
				txstair=ht.stair;
				txtotal=ht.total;
				
				// Only houseset, aroundset and beizhu pass through StringUtils.ToHtml. The other
				// text fields are copied unchanged.
				txset=StringUtils.ToHtml(ht.houseset);
				txaround=StringUtils.ToHtml(ht.aroundset);
				txtraffic=ht.traffic;
				this.dlfitment=ht.fitment;

				txmemo=StringUtils.ToHtml(ht.beizhu);
				txman=ht.cman;
				txtel=ht.ctel;
				txmobile=ht.cmobile;
				txemail=ht.cemail;
				// ToShortDateString formats the date in the current thread culture.
				this.regdate=ht.regdate.ToShortDateString();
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
