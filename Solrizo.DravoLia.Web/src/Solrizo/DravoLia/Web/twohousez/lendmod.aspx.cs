/*
 * Edits one existing house listing in an ASP.NET Web Forms page. On the first request it binds the
 * four dropdowns, stores the listing id from the "sid" query value in Hidden1 and loads that
 * record into the form. Hidden1 carries the id across postbacks. On submit the record is reloaded
 * by that id and checked against the session company and member type. Only then are the form
 * values copied back and saved through Edit.
 */
namespace Solrizo.DravoLia.Web.twohousez
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;

	/// <summary>
	///		lendmod 的摘要说明。
	/// </summary>
	public class lendmod : parentpage
	{
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected System.Web.UI.WebControls.DropDownList dlhead;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		/// <summary>
		/// Listing id, set from "sid" on the first request and read as an int by both getHouse and
		/// the submit handler.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		/// <summary>
		/// Session company id, rewritten on every request including postbacks.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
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
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			Hidden2.Value = Session["Company.ID"].ToString();
			// On postback, ViewState keeps the list items and the browser posts the edited values,
			// so rebinding here would wipe the user's changes.
			if (!this.Page.IsPostBack)
			{
				// Must run before getHouse, because SelectedValue can only pick an item that is
				// already bound.
				getInfo();
				if(Request["sid"]!=null)
					Hidden1.Value = Request["sid"].ToString();
				getHouse();
			}
		}

		/// <summary>
		/// Each list uses the display name as its value, so SelectedValue carries names rather than
		/// ids. A fresh HousedictionaryBN is created for each Querytypesid argument.
		/// </summary>
		private void getInfo()
		{
			HousedictionaryBN bn = new HousedictionaryBN(this.Page);
			bn.Querytypesid(1);
			DataTable dt = bn.GetList();
			dltype.DataSource = dt;
			dltype.DataTextField = "typename";
			dltype.DataValueField = "typename";
            
			bn = new HousedictionaryBN(this.Page);
			bn.Querytypesid(2);
			dt = bn.GetList();
			dlhead.DataSource = dt;
			dlhead.DataTextField = "typename";
			dlhead.DataValueField = "typename";

			bn = new HousedictionaryBN(this.Page);
			bn.Querytypesid(3);
			dt = bn.GetList();
			dlfitment.DataSource = dt;
			dlfitment.DataTextField = "typename";
			dlfitment.DataValueField = "typename";

			ZoneBN bn1 = new ZoneBN(this.Page);
			dlzone.DataSource = bn1.GetList();
			dlzone.DataTextField = "zonename";
			dlzone.DataValueField = "zonename";

			// The page-level DataBind binds all four lists at once; the DataSource settings above
			// have no effect until this call.
			DataBind();
		}

		private void getHouse()
		{
			HouselendBN bn = new HouselendBN(this.Page);
			HouselendDT dt = bn.Get(System.Convert.ToInt32(Hidden1.Value));

			txname.Value = dt.housename;
			// A stored name missing from the bound items makes SelectedValue throw
			// ArgumentOutOfRangeException.
			dlzone.SelectedValue = dt.housezone;
			dltype.SelectedValue = dt.type;
			txyear.Value =  dt.builddate;
			// Two fixed decimals, e.g. 1500 shows as "1500.00".
			txprice.Value = dt.sellprice.ToString("0.00");
			txarea.Value = dt.area.ToString("0.00");
			txaddress.Value = dt.address;
			dlhead.SelectedValue = dt.head;
			txstair.Value = dt.stair;
			txtotal.Value = dt.total;
			txset.Value = dt.houseset;
			txaround.Value = dt.aroundset;
			txtraffic.Value = dt.traffic;
			dlfitment.SelectedValue = dt.fitment;
			txmemo.Value = dt.beizhu;
			txman.Value = dt.cman;
			txtel.Value = dt.ctel;
			txmobile.Value = dt.cmobile;
			txemail.Value = dt.cemail;
			txbianhao.Value = dt.bianhao;
		}
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent wires the Load and ServerClick handlers before the base OnInit runs.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///设计器支持所需的方法 - 不要使用代码编辑器修改
		///此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			HouselendBN bn = new HouselendBN(this.Page);
			// The record is reloaded from the database, not rebuilt from the posted form, so its
			// owner fields cannot come from the browser.
			HouselendDT dt = bn.Get(System.Convert.ToInt32(Hidden1.Value));
			// Both the owning company id and the member type must match; otherwise nothing is
			// saved.
			if(dt.memsid != System.Convert.ToInt32(Session["Company.ID"]) || dt.memtype != "中介")
			{
				Response.Redirect("lendlist.aspx");
				return;
			}

			dt.housename = txname.Value;
			dt.housezone = dlzone.SelectedValue;
			dt.type = dltype.SelectedValue;
			dt.builddate = txyear.Value;
			// Convert.ToSingle parses with the current culture, so "12.5" becomes 12.5f and
			// non-numeric text throws FormatException.
			dt.sellprice =System.Convert.ToSingle(txprice.Value);
			dt.area = System.Convert.ToSingle(txarea.Value);
			dt.address = txaddress.Value;
			dt.head = dlhead.SelectedValue;
			dt.stair = txstair.Value;
			dt.total = txtotal.Value;
			// Builds the combined floor text, e.g. stair "3" and total "18" give "第3层(共18层)".
			dt.housestair = "第"+dt.stair+"层(共"+dt.total+"层)";
			dt.houseset = txset.Value;
			dt.aroundset = txaround.Value;
			dt.traffic = txtraffic.Value;
			dt.fitment = dlfitment.SelectedValue;
			// The registration date is reset to the save time on every edit.
			dt.regdate = DateTime.Now;
			dt.beizhu = txmemo.Value;
			dt.cman = txman.Value;
			dt.ctel = txtel.Value;
			dt.cmobile = txmobile.Value;
			dt.cemail = txemail.Value;
			dt.bianhao = txbianhao.Value;			
			bn.Edit(dt);
			
			// Shows the alert on the client, then sends the browser back to the list.
			Response.Write("<script>alert('修改成功!');window.location='lendlist.aspx';</script>");
		}
	}
}
