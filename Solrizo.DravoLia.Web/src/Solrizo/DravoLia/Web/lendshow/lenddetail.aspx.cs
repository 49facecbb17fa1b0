/*
 * Displays one HouselendBN record and, when its memtype is "中介", the matching company found
 * through CompanyfdcBN. Page_Load copies the sid query value into Hidden1 on the first request
 * only. getHouse parses it, fills the public string fields and then runs the company lookup. A
 * record whose sid is not positive leaves every field empty.
 */
namespace Solrizo.DravoLia.Web.lendshow
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;

	public class lenddetail : System.Web.UI.Page
	{
	
		public string dlzone="";//区域位置
		public string dltype="";//户型
		public string dlchan="";//产权状况
		public string dlfitment="";//装修标准
		public string dlhead="";//朝向
		public string txname="";//楼盘名称
		public string txaddress="";//楼盘地址
		public string txyear="";//建筑年代
		public string txprice="";//售价
		public string txperprice="";//平均售价
	
		public string txarea="";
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
		/// <summary>
		/// cname and csid are set only by the company lookup in getHouse and otherwise stay empty.
		/// </summary>
		public string ctip="";
		public string cname="";
		public string memtype="";
		public string csid="";
		public string bianhao="";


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
			HouselendBN bn  = new HouselendBN(Page);
			Solrizo.DravoLia.Structure.HouselendDT huse= bn.Get(Convert.ToInt32(Hidden1.Value));
			// A non-positive sid is treated as no record, and nothing is copied.
			if(huse.sid>0)
			{

				this.sid=huse.sid.ToString();
				this.txname=huse.housename;
				this.dlzone=huse.housezone;
				this.dltype=huse.type;
				this.txyear=huse.builddate;
				this.txprice=huse.sellprice.ToString("0");
				// Area keeps two decimals, so 85.6 shows as "85.60", while price is rounded to a
				// whole number.
				this.txarea=huse.area.ToString("0.00");
				this.txaddress=huse.address;
				this.dlhead=huse.head;
				this.txstair=huse.stair;
				this.txtotal=huse.total;
				this.txset=Solrizo.Utils.StringUtils.ToHtml(huse.houseset);
				this.txaround=Solrizo.Utils.StringUtils.ToHtml(huse.aroundset);
				
				this.txtraffic=huse.traffic;
				this.dlfitment=huse.fitment;
				this.txmemo=Solrizo.Utils.StringUtils.ToHtml(huse.beizhu);
				this.txman=huse.cman;
				this.txtel=huse.ctel;
				this.txmobile=huse.cmobile;
				this.txemail=huse.cemail;
				this.bianhao=huse.bianhao;
				this.regdate=huse.regdate.ToShortDateString();
				this.memtype=huse.memtype;
				//如果类型为中介
				if(memtype.Equals("中介"))
				{
					// memsid identifies the company. It is passed to Queryparam2 as text before
					// GetList runs the query.
					int fsid=huse.memsid;
					Solrizo.DravoLia.Business.CompanyfdcBN cBn=new Solrizo.DravoLia.Business.CompanyfdcBN(Page);
					cBn.Queryparam2(fsid.ToString());
					DataTable dt=cBn.GetList();
					// Only the first row is used. With no rows, cname and csid keep their empty
					// defaults.
					if(dt.Rows.Count>0)
					{
						this.cname=dt.Rows[0]["name"].ToString();
						this.csid=dt.Rows[0]["param2"].ToString();
					}
				}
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
