/*
 * Shows a form for an individual member to add a rental listing and saves it on submit. Every
 * request starts in Page_Load. It reads the member id from Session["Geren.ID"] into Hidden1, reads
 * the listing limit gerennum from settings record 1, and counts the member's listings whose
 * memtype is "个人". Once that count reaches the limit, the page ends with a script alert and a
 * redirect to lendlist.aspx. Below the limit, getInfo fills the drop-downs on the first load, and
 * bnSubmit_ServerClick later turns the posted form into a HouselendDT and adds it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// lendadd 的摘要说明。
	/// </summary>
	public class lendadd : parentpage
	{
		protected DropDownList dlzone;
		protected DropDownList dltype;
		protected DropDownList dlfitment;
		protected DropDownList dlhead;
		protected HtmlTable TABLE1;
		protected HtmlInputText txname;
		protected HtmlInputText txaddress;
		protected HtmlInputText txyear;
		protected HtmlInputText txprice;
		protected HtmlInputText txtotal;
		protected HtmlInputText txstair;
		protected HtmlTextArea txset;
		protected HtmlInputText txtraffic;
		protected HtmlTextArea txaround;
		protected HtmlTextArea txmemo;
		protected HtmlInputText txman;
		protected HtmlInputText txtel;
		protected HtmlInputText txmobile;
		protected HtmlInputText txemail;
		protected HtmlInputButton bnSubmit;
		protected HtmlInputHidden Hidden1;
		protected HtmlInputText txbianhao;
		protected HtmlInputText txarea;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			this.bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// The page expects Session["Geren.ID"] to hold the member id. Hidden1 carries that id
			// into the count query below and into memsid on submit.
			this.Hidden1.Value=Session["Geren.ID"].ToString();


			SysteminfoBN sysbn=new SysteminfoBN(this.Page);
			SysteminfoDT sysdt=sysbn.Get(1);
			int sysgerennum=sysdt.gerennum;

			HouselendBN bn=new HouselendBN(this.Page);
			bn.Querymemsid(Convert.ToInt32(Hidden1.Value));
			bn.Querymemtype("个人");
			System.Data.DataTable dt=bn.GetList();

			int  dtcount=dt.Rows.Count;	
			// With gerennum 5, a member with 5 rows stops here because 5>=5, while a member with 4
			// rows gets the form. This check runs before the IsPostBack test, so a submit at the
			// limit is also stopped before the click handler.
			if(dtcount>=sysgerennum)
			{
				Response.Write("<script>alert('个人会员最多只能发布"+sysgerennum.ToString()+"条二手房出租信息!');window.location='lendlist.aspx';</script>");			     					     
				// Ending the response keeps the form and the click handler from running after the
				// alert script.
				Response.End();
				return;
			}




			
			// Binding only on the first load lets the drop-downs keep the user's choices on
			// postback, where the click handler reads SelectedValue.
			if (!Page.IsPostBack)
			{
				getInfo();
				
			}
		}
		/// <summary>
		/// Dictionary type ids 1, 2 and 3 feed dltype, dlhead and dlfitment, and the zone list
		/// feeds dlzone. Each list uses the name for both text and value, so a saved listing stores
		/// the plain name string, which lendmod matches again through SelectedValue.
		/// </summary>
		private void getInfo()
		{
			HousedictionaryBN bndic=new HousedictionaryBN(this.Page);
			bndic.Querytypesid(1);
			DataTable dt=bndic.GetList();

			this.dltype.DataSource=dt;
			this.dltype.DataTextField="typename";
			this.dltype.DataValueField="typename";

			bndic=new HousedictionaryBN(this.Page);
			bndic.Querytypesid(2);
			dt=bndic.GetList();

			this.dlhead.DataSource=dt;
			this.dlhead.DataTextField="typename";
			this.dlhead.DataValueField="typename";

			bndic=new HousedictionaryBN(this.Page);
			bndic.Querytypesid(3);
			dt=bndic.GetList();

			this.dlfitment.DataSource=dt;
			this.dlfitment.DataTextField="typename";
			this.dlfitment.DataValueField="typename";


			ZoneBN bn=new ZoneBN(this.Page);
			this.dlzone.DataSource=bn.GetList();
			this.dlzone.DataTextField="zonename";
			this.dlzone.DataValueField="zonename";			

			// The assignments above only set sources. This single call binds all four lists.
			Page.DataBind();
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
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			HouselendBN bn=new HouselendBN(this.Page);
			HouselendDT dt=new HouselendDT();

			dt.housename=this.txname.Value;
			dt.housezone=this.dlzone.SelectedValue;
			dt.type=this.dltype.SelectedValue;
			dt.builddate=this.txyear.Value ;
			// Convert.ToSingle throws on empty or non-numeric text, so price and area must be
			// numbers. The button's onclick returns CheckFeedback()'s result before posting.
			dt.sellprice=Convert.ToSingle(this.txprice.Value );
			dt.area=Convert.ToSingle(this.txarea.Value );
			dt.address=this.txaddress.Value;
			dt.head=this.dlhead.SelectedValue;
			dt.stair=this.txstair.Value;
			dt.total=this.txtotal.Value;
			// Builds a display string from the floor and the floor count: stair "3" and total "6"
			// give "第3层(共6层)".
			dt.housestair="第"+dt.stair+"层(共"+dt.total+"层)";
			dt.houseset=this.txset.Value ;
			dt.aroundset=this.txaround.Value ;
			dt.traffic=this.txtraffic.Value;
			dt.fitment=this.dlfitment.SelectedValue;
			dt.regdate=DateTime.Now;
			dt.beizhu=this.txmemo.Value;
			dt.cman=this.txman.Value;
			dt.ctel=this.txtel.Value;
			dt.cmobile=this.txmobile.Value;
			dt.cemail=this.txemail.Value;
			// memsid plus memtype "个人" are what the list, delete and edit pages filter and check
			// on.
			dt.memsid=Convert.ToInt32(this.Hidden1.Value);
			dt.memtype="个人";
			dt.bianhao=this.txbianhao.Value;

			bn.Add(dt);

 
			
			// The alert script runs in the browser and then moves it to lendlist.aspx.
			Response.Write("<script>alert('添加成功!');window.location='lendlist.aspx';</script>");
			   
			
		}
	}
}
