/*
 * Edits an existing rental listing of the logged-in individual member. On the first load, getInfo
 * fills the drop-downs, the request value sid goes into Hidden1, and getHouse loads that record,
 * checks ownership and fills the form. On submit, bnSubmit_ServerClick loads the record again by
 * Hidden1, repeats the ownership check, overwrites the editable fields and saves them with Edit.
 * Owners that fail the check are sent to lendlist.aspx.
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
	/// lendmod 的摘要说明。
	/// </summary>
	public class lendmod : parentpage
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
		protected HtmlInputText txarea;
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
		protected HtmlInputHidden Hidden1;
		protected HtmlInputHidden Hidden2;
		protected HtmlInputText txbianhao;
		protected HtmlInputButton bnSubmit;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			this.bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			this.Hidden2.Value=Session["Geren.ID"].ToString();
			if (!Page.IsPostBack)
			{
				getInfo();
				if(Request["sid"]!=null) this.Hidden1.Value=Request["sid"].ToString();
				// getHouse must follow getInfo. Setting SelectedValue to a value missing from a
				// DropDownList's items throws, so each stored zone, type, head and fitment name
				// must still exist in the bound lists.
				getHouse();
				
			}
		}		
		
		/// <summary>
		/// Fills the lists the same way as lendadd: dictionary types 1, 2 and 3 plus zones, with
		/// names as both text and value.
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

			Page.DataBind();
		}

		/// <summary>
		/// Loads the record by the id in Hidden1, refuses records the member does not own, then
		/// copies the fields into the form.
		/// </summary>
		private void getHouse()
		{
			HouselendBN bn=new HouselendBN(this.Page);
			HouselendDT dt=bn.Get(Convert.ToInt32(Hidden1.Value));
			if (!isOwnHouse(dt))
			{
				Response.Redirect("lendlist.aspx");
				return;
			}

			this.txname.Value=dt.housename;
			this.dlzone.SelectedValue =dt.housezone;
			this.dltype.SelectedValue=dt.type;
			this.txyear.Value =dt.builddate;
			// Formats to two decimals: 1234.5 shows as "1234.50".
			this.txprice.Value =dt.sellprice.ToString("0.00");
			this.txarea.Value =dt.area.ToString("0.00");
			this.txaddress.Value=dt.address;
			this.dlhead.SelectedValue =dt.head;
			this.txstair.Value=dt.stair;
			this.txtotal.Value=dt.total;
			this.txset.Value =dt.houseset;
			this.txaround.Value =dt.aroundset;
			this.txtraffic.Value=dt.traffic;
			this.dlfitment.SelectedValue =dt.fitment;
			this.txmemo.Value=dt.beizhu;
			this.txman.Value=dt.cman;
			this.txtel.Value=dt.ctel;
			this.txmobile.Value=dt.cmobile;
			this.txemail.Value=dt.cemail;
            this.txbianhao.Value = dt.bianhao;
		}

		/// <summary>
		/// Matches lenddel's rule: the record exists, has memtype "个人" ignoring surrounding spaces,
		/// and has the session member's memsid. A missing session converts to 0.
		/// </summary>
		private bool isOwnHouse(HouselendDT dt)
		{
			return dt!=null && dt.memtype!=null && dt.memtype.Trim()=="个人"
				&& dt.memsid==Convert.ToInt32(Session["Geren.ID"]);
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

		/// <summary>
		/// Hidden1 comes back from the browser, so the record is reloaded and ownership is checked
		/// again before any change.
		/// </summary>
		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			HouselendBN bn=new HouselendBN(this.Page);
			HouselendDT dt=bn.Get(Convert.ToInt32(this.Hidden1.Value));
			if (!isOwnHouse(dt))
			{
				Response.Redirect("lendlist.aspx");
				return;
			}

			dt.housename=this.txname.Value;
			dt.housezone=this.dlzone.SelectedValue;
			dt.type=this.dltype.SelectedValue;
			dt.builddate=this.txyear.Value ;
			// Price and area must parse as numbers, or Convert.ToSingle throws before anything is
			// saved.
			dt.sellprice=Convert.ToSingle(this.txprice.Value );
			dt.area=Convert.ToSingle(this.txarea.Value );
			dt.address=this.txaddress.Value;
			dt.head=this.dlhead.SelectedValue;
			dt.stair=this.txstair.Value;
			dt.total=this.txtotal.Value;
			// Rebuilt from the new floor values so it stays consistent with stair and total.
			dt.housestair="第"+dt.stair+"层(共"+dt.total+"层)";
			dt.houseset=this.txset.Value ;
			dt.aroundset=this.txaround.Value ;
			dt.traffic=this.txtraffic.Value;
			dt.fitment=this.dlfitment.SelectedValue;
			// Each edit overwrites regdate with the current server time.
			dt.regdate=DateTime.Now;
			dt.beizhu=this.txmemo.Value;
			dt.cman=this.txman.Value;
			dt.ctel=this.txtel.Value;
			dt.cmobile=this.txmobile.Value;
			dt.cemail=this.txemail.Value;

            // memsid and memtype are not reassigned, so the record keeps its owner.
            dt.bianhao = this.txbianhao.Value;

			bn.Edit(dt);

			Response.Write("<script>alert('修改成功!');window.location='lendlist.aspx';</script>");   
		}
	}
}
