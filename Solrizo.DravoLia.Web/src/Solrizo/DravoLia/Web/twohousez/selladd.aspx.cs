/*
 * Takes a house-for-sale listing for the logged-in company and saves it through HousesellBN. On
 * the first request getInfo fills the five drop-down lists from the house dictionary and the zone
 * table. On submit, bnSubmit_ServerClick copies every input into a HousesellDT and adds the
 * company ID from Hidden1, the server time and member type 中介. It saves the record and sends the
 * browser to selllist.aspx, which lists rows of that same member type for the company.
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
	///		selladd 的摘要说明。
	/// </summary>
	public class selladd : parentpage
	{
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlchan;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected System.Web.UI.WebControls.DropDownList dlhead;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.HtmlControls.HtmlInputText txyear;
		protected System.Web.UI.HtmlControls.HtmlInputText txprice;
		protected System.Web.UI.HtmlControls.HtmlInputText txperprice;
		protected System.Web.UI.HtmlControls.HtmlInputText txarea;
		protected System.Web.UI.HtmlControls.HtmlInputText txareaexp;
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

		/// <summary>
		/// The client check is attached on every request, so a false return from CheckFeedback
		/// keeps the form from posting. The lists are filled only on the first request and are then
		/// carried across postbacks in view state.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			Hidden1.Value = Session["Company.ID"].ToString();
			if (!this.Page.IsPostBack)
			{
				getInfo();
			}
		}

		/// <summary>
		/// typesid 1 to 4 feed the type, head, fitment and chanquan lists, in that order, and each
		/// query uses its own HousedictionaryBN. Every list uses typename or zonename as both text
		/// and value, so the saved field holds the label the user picked.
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

			bn = new HousedictionaryBN(this.Page);
			bn.Querytypesid(4);
			dt = bn.GetList();
			dlchan.DataSource = dt;
			dlchan.DataTextField = "typename";
			dlchan.DataValueField = "typename";

			ZoneBN bn1 = new ZoneBN(this.Page);
			dlzone.DataSource = bn1.GetList();
			dlzone.DataTextField = "zonename";
			dlzone.DataValueField = "zonename";

			// Page.DataBind binds all data-bound controls on the page in one call, so it has to
			// come after all five DataSource assignments.
			DataBind();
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
			HousesellBN bn = new HousesellBN(this.Page);
			HousesellDT dt = new HousesellDT();

			dt.housename = txname.Value;
			dt.housezone = dlzone.SelectedValue;
			dt.type = dltype.SelectedValue;
			dt.builddate = txyear.Value;
			// On an empty or non-numeric string, Convert.ToSingle throws a FormatException. Only
			// txperprice turns a blank into "0" first; txprice and txarea are converted exactly as
			// entered.
			dt.sellprice =System.Convert.ToSingle(txprice.Value);
			if(txperprice.Value=="")
                txperprice.Value="0";
			dt.perprice = System.Convert.ToSingle(txperprice.Value);
			dt.area = System.Convert.ToSingle(txarea.Value);
			dt.areaexplain = txareaexp.Value;
			dt.chanquan = dlchan.SelectedValue;
			dt.address = txaddress.Value;
			dt.head = dlhead.SelectedValue;
			dt.stair = txstair.Value;
			dt.total = txtotal.Value;
			// This builds the floor text from the two raw inputs: stair "3" and total "18" give
			// 第3层(共18层).
			dt.housestair = "第"+dt.stair+"层(共"+dt.total+"层)";
			dt.houseset = txset.Value;
			dt.aroundset = txaround.Value;
			dt.traffic = txtraffic.Value;
			dt.fitment = dlfitment.SelectedValue;
			dt.regdate = DateTime.Now;
			dt.beizhu = txmemo.Value;
			dt.cman = txman.Value;
			dt.ctel = txtel.Value;
			dt.cmobile = txmobile.Value;
			dt.cemail = txemail.Value;
			// This ties the record to the company whose ID Page_Load copied from the session into
			// Hidden1.
			dt.memsid = System.Convert.ToInt32(Hidden1.Value);
			// selllist filters on this same value, so changing it here would keep new rows out of
			// that list.
			dt.memtype =  "中介";
			dt.bianhao = txbianhao.Value;
			bn.Add(dt);
			// The script shows a confirmation alert and then moves the browser to selllist.aspx.
			Response.Write("<script>alert('添加成功!');window.location='selllist.aspx';</script>");
		}
	}
}
