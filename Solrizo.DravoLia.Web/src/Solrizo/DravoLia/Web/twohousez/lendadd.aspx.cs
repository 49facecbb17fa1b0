/*
 * Form for a logged-in member to add a HouselendBN record. On first load four dropdowns are bound:
 * type, orientation and fitment from dictionary lists with type ids 1, 2 and 3, and zones from
 * ZoneBN. Text and value are both the name column. On submit every field is copied into a new
 * HouselendDT tagged with the session member id and memtype '中介'. The record is added, and a
 * script alert sends the browser to lendlist.aspx.
 */
namespace Solrizo.DravoLia.Web.twohousez
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;

	/// <summary>
	///		lendadd 的摘要说明。
	/// </summary>
	public class lendadd : parentpage
	{
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.HtmlControls.HtmlInputText txyear;
		protected System.Web.UI.HtmlControls.HtmlInputText txprice;
		protected System.Web.UI.HtmlControls.HtmlInputText txarea;
		protected System.Web.UI.HtmlControls.HtmlInputText txtotal;
		protected System.Web.UI.HtmlControls.HtmlInputText txstair;
		protected System.Web.UI.HtmlControls.HtmlTextArea txset;
		protected System.Web.UI.HtmlControls.HtmlInputText txtraffic;
		protected System.Web.UI.HtmlControls.HtmlTextArea txaround;
		protected System.Web.UI.HtmlControls.HtmlTextArea txmemo;
		protected System.Web.UI.HtmlControls.HtmlInputText txman;
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txmobile;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlInputText txbianhao;
		protected System.Web.UI.WebControls.DropDownList dlhead;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			Hidden1.Value=Session["Company.ID"].ToString();
			// Binding only on first load keeps posted selections, because rebinding in Page_Load
			// would reset them before the click handler reads SelectedValue.
			if(!this.Page.IsPostBack)
				getInfo();
		}
		//设置下拉框
		private void getInfo()
		{
			//获取房地产类型下拉框			
			HousedictionaryBN dicBN=new HousedictionaryBN(this.Page);
			//类型
			dicBN.Querytypesid(1);
			DataTable dic=dicBN.GetList();
			// Only the source and field names are set here; the items appear when the page-wide
			// DataBind at the end of this method runs.
			dltype.DataSource =dic;			
			dltype.DataTextField = "typename";		
			dltype.DataValueField = "typename";
			//朝向
			dicBN=new HousedictionaryBN(this.Page);
			dicBN.Querytypesid(2);
			dic=dicBN.GetList();
			dlhead.DataSource =dic;			
			dlhead.DataTextField = "typename";		
			dlhead.DataValueField = "typename";
			//装修
			dicBN=new HousedictionaryBN(this.Page);
			dicBN.Querytypesid(3);
			dic=dicBN.GetList();
			dlfitment.DataSource =dic;			
			dlfitment.DataTextField = "typename";		
			dlfitment.DataValueField = "typename";
			//地段
			ZoneBN zBN=new ZoneBN(this.Page);
			DataTable dt2=zBN.GetList();//获取分区信息
			dlzone.DataSource =dt2;			
			dlzone.DataTextField = "zonename";		
			dlzone.DataValueField = "zonename";			
			// Binds every dropdown set above in one call; nothing in the lists is visible before
			// it.
			this.DataBind();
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
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			HouselendBN mbn=new HouselendBN(this.Page);
			HouselendDT mydt=new HouselendDT();
			mydt.housename=txname.Value;
			mydt.housezone=dlzone.SelectedValue;
			mydt.type=dltype.SelectedValue;
			mydt.builddate=txyear.Value;
			// Convert.ToSingle parses with the current culture and throws FormatException on empty
			// or non-numeric text, so price and area must be numbers, e.g. "85.5".
			mydt.sellprice=Convert.ToSingle(txprice.Value);
			mydt.area=Convert.ToSingle(txarea.Value);
			mydt.address=txaddress.Value;
			mydt.head=dlhead.SelectedValue;
			mydt.stair=txstair.Value;
			mydt.total=txtotal.Value;
			// Combines the floor and total text, e.g. stair 5 and total 18 give "第5层(共18层)".
			mydt.housestair="第"+mydt.stair+"层(共"+mydt.total+"层)";;
			mydt.houseset=txset.Value;
			mydt.aroundset=txaround.Value;
			mydt.traffic=txtraffic.Value;
			mydt.fitment=dlfitment.SelectedValue;
			// The registration time is the server's clock at submit, not a form value.
			mydt.regdate=System.DateTime.Now;
			mydt.beizhu=txmemo.Value;
			mydt.cman=txman.Value;
			mydt.ctel=txtel.Value;
			mydt.cmobile=txmobile.Value;
			mydt.cemail=txemail.Value;
			// The owner comes from the session's company id, never from a form field;
			// Convert.ToInt32 throws if it isn't an integer.
			mydt.memsid=Convert.ToInt32(Hidden1.Value);
			mydt.memtype="中介";
			mydt.bianhao=txbianhao.Value;
			mbn.Add(mydt);
			// The script is written ahead of the page's own output, so the alert shows and then
			// the browser moves to lendlist.aspx.
			Response.Write("<script>alert('添加成功!');window.location='lendlist.aspx';</script>");
		}
	}
}
