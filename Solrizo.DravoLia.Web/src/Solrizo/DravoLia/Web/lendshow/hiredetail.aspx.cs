/*
 * Displays a single HousehireBN record. Page_Load copies the sid query value into Hidden1 on the
 * first request only. getHouse then parses it, fetches the record and fills the public string
 * fields with formatted text. When the fetched record's sid is not positive, every field keeps its
 * empty default and the page renders blank text.
 */
namespace Solrizo.DravoLia.Web.lendshow
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;

	public class hiredetail : System.Web.UI.Page
	{
	
		/// <summary>
		/// Display fields, held as public strings. Each starts empty so that a missing record shows
		/// nothing.
		/// </summary>
		public string dlzone="";//区域位置
		public string dltype="";//户型
		public string dlchan="";//产权状况
		public string dlfitment="";//装修标准
		public string dlhead="";//朝向
		public string txname="";//楼盘名称
		public string txaddress="";//楼盘地址
		public string txprice="";//售价
		public string txprice2="";//售价
		public string txperprice="";//平均售价
	
		public string txarea="";
		public string txarea2="";
		public string txareaexp="";//面积备注
		public string txtotal="";//楼幢
		public string txstair="";//楼层
		public string txset="";//配套设施
		public string txtraffic="";//交通状况
		public string txaround="";//周围环境	
		public string txmemo="";//补充说明
		public string txman="";//发布人
		public string txtel="";//发布人电话
		public string txmobile="";//发布人手机
		public string txemail="";
		public string regdate="";
		public string sid="";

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
			HousehireBN bn  = new HousehireBN(Page);
			Solrizo.DravoLia.Structure.HousehireDT huse= bn.Get(Convert.ToInt32(Hidden1.Value));
			// A sid of zero or less is taken as no record found, and no field is touched.
			if(huse.sid>0)
			{

				this.sid=huse.sid.ToString();
				this.txname=huse.housename;
				this.dlzone=huse.housezone;
				this.dltype=huse.type;
				// The "0" format rounds to a whole number, so a price of 85.6 shows as "86". Both
				// prices and both areas are formatted this way.
				this.txprice=huse.sellprice.ToString("0");
				this.txprice2=huse.sellprice2.ToString("0");
				this.txarea=huse.area.ToString("0");
				this.txarea2=huse.area2.ToString("0");
				this.txaddress=huse.address;
				this.dlhead=huse.head;
				this.txstair=huse.stair;
				this.txtotal=huse.total;
				// houseset, aroundset and beizhu pass through StringUtils.ToHtml, while traffic is
				// copied unchanged.
				this.txset=Solrizo.Utils.StringUtils.ToHtml(huse.houseset);
				this.txaround=Solrizo.Utils.StringUtils.ToHtml(huse.aroundset);
				
				this.txtraffic=huse.traffic;
				this.dlfitment=huse.fitment;
				this.txmemo=Solrizo.Utils.StringUtils.ToHtml(huse.beizhu);
				this.txman=huse.cman;
				this.txtel=huse.ctel;
				this.txmobile=huse.cmobile;
				this.txemail=huse.cemail;
					// ToShortDateString uses the current thread culture, so the date layout
					// follows the server's culture settings.
					this.regdate=huse.regdate.ToShortDateString();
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
