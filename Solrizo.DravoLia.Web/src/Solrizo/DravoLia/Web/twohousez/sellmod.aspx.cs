/*
 * Edits a house-for-sale listing owned by the signed-in company member. The first request fills
 * and binds the five lists from HousedictionaryBN type ids 1 to 4 and from ZoneBN. It then loads
 * the listing whose query sid was kept in Hidden1 into the form. The submit handler reloads that
 * listing and redirects to selllist.aspx unless memsid is the session's Company.ID and memtype is
 * 中介. Otherwise it writes the boxes back, sets regdate and saves with Edit.
 */
namespace Solrizo.DravoLia.Web.twohousez
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.Business;

	/// <summary>
	///		sellmod 的摘要说明。
	/// </summary>
	public class sellmod : parentpage
	{
		/// <summary>
		/// Each list stores the name as both text and value, so listings keep names rather than ids
		/// and are reselected by those names.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlchan;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected System.Web.UI.WebControls.DropDownList dlhead;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		/// <summary>
		/// Hidden1 keeps the listing sid for the submit postback; Hidden2 is set to the session's
		/// Company.ID and is not read on the server.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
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
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// This is set before the IsPostBack test, so it runs on submits too; with no
			// Company.ID in the session, ToString throws.
			Hidden2.Value=Session["Company.ID"].ToString();		
			// Filling the form only on the first request lets the posted values reach the submit
			// handler unchanged.
			if (!IsPostBack)
			{
				getInfo();
				if(Request["sid"] != null)
					Hidden1.Value = Request["sid"].ToString();
				getHouse();
			}
		}
		private void getInfo()
		{
			// Each list gets its own HousedictionaryBN with a single Querytypesid: 1 for dltype, 2
			// for dlhead, 3 for dlfitment and 4 for dlchan.
			HousedictionaryBN bn = new HousedictionaryBN(this);
			bn.Querytypesid(1);
			DataTable dt = bn.GetList();
			dltype.DataSource = dt;
			dltype.DataTextField="typename";
			dltype.DataValueField="typename";
			
			bn = new HousedictionaryBN(this);
			bn.Querytypesid(2);
			dt = bn.GetList();
			dlhead.DataSource = dt;
			dlhead.DataTextField="typename";
			dlhead.DataValueField="typename";
			
			bn = new HousedictionaryBN(this);
			bn.Querytypesid(3);
			dt = bn.GetList();
			dlfitment.DataSource = dt;
			dlfitment.DataTextField="typename";
			dlfitment.DataValueField="typename";
			
			bn = new HousedictionaryBN(this);
			bn.Querytypesid(4);
			dt = bn.GetList();
			dlchan.DataSource = dt;
			dlchan.DataTextField="typename";
			dlchan.DataValueField="typename";
			
			ZoneBN zbn = new ZoneBN(this);
			dlzone.DataSource = zbn.GetList();
			dlzone.DataTextField="zonename";
			dlzone.DataValueField="zonename";

			// One DataBind on the page binds all five lists, which getHouse relies on when it sets
			// their selected values.
			DataBind();
		}
		private void getHouse()
		{
			HousesellBN bn = new HousesellBN(this);
			// A non-numeric Hidden1 makes Convert.ToInt32 throw a FormatException.
			HousesellDT hdt = bn.Get(Convert.ToInt32(Hidden1.Value)); 
			txname.Value = hdt.housename;			
			// A stored zone or dictionary name that is missing from its list makes the
			// SelectedValue setter throw ArgumentOutOfRangeException.
			dlzone.SelectedValue = hdt.housezone;
			dltype.SelectedValue = hdt.type;
			txyear.Value = hdt.builddate;
			txprice.Value = hdt.sellprice.ToString("0.00");
			// perprice is shown only when it does not print as 0: a value of 0 leaves the box as
			// it was, while 12.5 shows as 12.50. sellprice and area are always written.
			if (hdt.perprice.ToString() != "0")
			txperprice.Value = hdt.perprice.ToString("0.00");
			txarea.Value = hdt.area.ToString("0.00");				
			txareaexp.Value = hdt.areaexplain;				
			dlchan.SelectedValue = hdt.chanquan;
			txaddress.Value = hdt.address;		
			dlhead.SelectedValue = hdt.head;	
			txstair.Value = hdt.stair;			
			txtotal.Value = hdt.total;			
			txset.Value = hdt.houseset;			
			txaround.Value = hdt.aroundset;	
			txtraffic.Value = hdt.traffic;	
			dlfitment.SelectedValue = hdt.fitment;	
			txmemo.Value = hdt.beizhu;	
			txman.Value = hdt.cman;
			txtel.Value = hdt.ctel;			
			txmobile.Value = hdt.cmobile;	
			txemail.Value = hdt.cemail;
			txbianhao.Value = hdt.bianhao;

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
			HousesellBN bn = new HousesellBN(this);
			// The owner test runs again on the listing read from the posted Hidden1, before any
			// field is copied.
			HousesellDT hdt = bn.Get(Convert.ToInt32(Hidden1.Value)); 
			if(hdt.memsid != Convert.ToInt32(Session["Company.ID"]) || hdt.memtype != "中介")
			{
				Response.Redirect("selllist.aspx");
				return;
			}
			hdt.housename = txname.Value;			
			hdt.housezone = dlzone.SelectedValue;
			hdt.type = dltype.SelectedValue;
			hdt.builddate = txyear.Value;
			// An empty or non-numeric sellprice or area makes Convert.ToSingle throw a
			// FormatException; only perprice is defaulted to 0, and that default is written to the
			// box too.
			hdt.sellprice = Convert.ToSingle(txprice.Value ); 
			if (txperprice.Value=="")	txperprice.Value = "0";
			hdt.perprice = Convert.ToSingle(txperprice.Value ); 
			hdt.area = Convert.ToSingle(txarea.Value ); 				
			hdt.areaexplain = txareaexp.Value;				
			hdt.chanquan = dlchan.SelectedValue;
			hdt.address = txaddress.Value;		
			hdt.head = dlhead.SelectedValue;	
			hdt.stair = txstair.Value;	
			hdt.total = txtotal.Value;	
			// For example, stair 3 and total 6 give 第3层(共6层); both parts come from the boxes as
			// typed.
			hdt.housestair = "第" + hdt.stair + "层(共" + hdt.total + "层)";		
			hdt.houseset = txset.Value;			
			hdt.aroundset = txaround.Value;	
			hdt.traffic = txtraffic.Value;	
			hdt.fitment = dlfitment.SelectedValue;	
			// regdate moves to the server's current time on each edit.
			hdt.regdate = DateTime.Now;	
			hdt.beizhu = txmemo.Value;	
			hdt.cman = txman.Value;
			hdt.ctel = txtel.Value;			
			hdt.cmobile = txmobile.Value;	
			hdt.cemail = txemail.Value;
			hdt.bianhao = txbianhao.Value;
			
			bn.Edit(hdt);
			Response.Write("<script>alert('修改成功!');window.location='selllist.aspx';</script>");
		}
	}
}
