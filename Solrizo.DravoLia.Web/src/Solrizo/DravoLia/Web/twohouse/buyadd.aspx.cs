/*
 * Lets a signed-in individual member post a house-wanted listing. Page_Load copies the member id
 * from session into Hidden1. It then counts that member's existing "个人" listings and compares the
 * count with the gerennum limit from system info record 1. At the limit, the page shows an alert,
 * redirects to buylist.aspx and ends the response. Otherwise, on first load, getInfo fills the
 * five drop-downs from the dictionary and zone tables. On submit, bnSubmit_ServerClick copies the
 * form into a new HousebuyDT and adds it. The limit check runs on every request, postbacks
 * included, so a submit is refused as well once the limit is reached.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.BaseClass;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	///		BuyAdd 的摘要说明。
	/// </summary>
	public class buyadd : parentpage
	{
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlchan;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected System.Web.UI.WebControls.DropDownList dlhead;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.HtmlControls.HtmlInputText txyear;
		protected System.Web.UI.HtmlControls.HtmlInputText txprice;
		protected System.Web.UI.HtmlControls.HtmlInputText txprice2;
		protected System.Web.UI.HtmlControls.HtmlInputText txarea;
		protected System.Web.UI.HtmlControls.HtmlInputText txarea2;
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
		/// <summary>
		/// Holds the member id copied from session on each load; the submit handler reads it back
		/// as the owner of the new record.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// If the client-side CheckFeedback returns false, the click is cancelled and no
			// postback reaches bnSubmit_ServerClick.
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// Requires a "Geren.ID" entry in session; calling ToString on a missing entry throws
			// before any other work is done.
			Hidden1.Value = Session["Geren.ID"].ToString();
			
			SysteminfoBN sBN = new SysteminfoBN(this.Page);
			Structure.SysteminfoDT sDT = sBN.Get(1);
			int gerennum = sDT.gerennum;

			HousebuyBN jBN = new HousebuyBN(this.Page);
			jBN.Querymemsid(Convert.ToInt32(Hidden1.Value));
			jBN.Querymemtype("个人");
			DataTable dt = jBN.GetList();
			int num = dt.Rows.Count;
			// Example: with gerennum 5 and five existing rows, 5 >= 5 and the page stops; with
			// gerennum 0, every request stops here.
			if (num >= gerennum)
			{
				Response.Write("<script>alert('个人会员最多只能发布" + gerennum.ToString() + "条二手房求购信息!');window.location='buylist.aspx';</script>");
				// Response.End cuts the request short, so neither getInfo nor the click handler
				// runs after the alert is written.
				Response.End();
				return;
			}

			// Binds only on first load, so on a postback the lists keep the items and selections
			// the user posted instead of being rebound.
			if (!Page.IsPostBack)
				getInfo();

		}


		private void getInfo()
		{
			// Dictionary type ids 1 to 4 feed the type, head, fitment and chanquan lists in turn.
			// Text and value are both typename, so the value saved on submit is the text the user
			// saw.
			HousedictionaryBN hBN = new HousedictionaryBN(this.Page);
			hBN.Querytypesid(1);
			DataTable dtType = hBN.GetList();
			dltype.DataSource = dtType;
			dltype.DataTextField = "typename";
			dltype.DataValueField = "typename";

			hBN = new HousedictionaryBN(this.Page);
			hBN.Querytypesid(2);
			DataTable dtHead = hBN.GetList();
			dlhead.DataSource = dtHead;
			dlhead.DataTextField = "typename";
			dlhead.DataValueField = "typename";

			hBN = new HousedictionaryBN(this.Page);
			hBN.Querytypesid(3);
			DataTable dtFit = hBN.GetList();
			dlfitment.DataSource = dtFit;
			dlfitment.DataTextField = "typename";
			dlfitment.DataValueField = "typename";

			hBN = new HousedictionaryBN(this.Page);
			hBN.Querytypesid(4);
			DataTable dtChan = hBN.GetList();
			dlchan.DataSource = dtChan;
			dlchan.DataTextField = "typename";
			dlchan.DataValueField = "typename";

			ZoneBN zBN = new ZoneBN(this.Page);
			dlzone.DataSource = zBN.GetList();
			dlzone.DataTextField = "zonename";
			dlzone.DataValueField = "zonename";
			
			// One page-wide DataBind binds all five lists prepared above; it must come after every
			// DataSource is set.
			this.Page.DataBind();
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
			HousebuyBN hBN = new HousebuyBN(this.Page);
			Structure.HousebuyDT hDT = new Structure.HousebuyDT();
			//小区

			
			hDT.housename = txname.Value;
			hDT.housezone = dlzone.SelectedValue;
			hDT.type = dltype.SelectedValue;
			hDT.builddate = txyear.Value;
			// Convert.ToSingle throws on empty or non-numeric text, so both price boxes and both
			// area boxes must hold numbers when the form is posted.
			hDT.sellprice = Convert.ToSingle(txprice.Value);
			hDT.sellprice2 = Convert.ToSingle(txprice2.Value);
			hDT.area = Convert.ToSingle(txarea.Value);
			hDT.area2 = Convert.ToSingle(txarea2.Value);
			hDT.chanquan = dlchan.SelectedValue;
			hDT.address = txaddress.Value;
			hDT.head = dlhead.SelectedValue;
			hDT.stair = txstair.Value;
			hDT.total = txtotal.Value;
			// Example: stair "3" and total "6" give "第3层(共6层)".
			hDT.housestair = "第" + hDT.stair + "层(共" + hDT.total + "层)";
			hDT.houseset=txset.Value;
			hDT.aroundset=txaround.Value;
			hDT.traffic=txtraffic.Value;
			hDT.fitment=dlfitment.SelectedValue;
			// The posting time is the server's clock at submit, not anything the user enters.
			hDT.regdate=DateTime.Now;
			hDT.beizhu=txmemo.Value;
			hDT.cman=txman.Value;
			hDT.ctel=txtel.Value;
			hDT.cmobile=txmobile.Value;
			hDT.cemail=txemail.Value;
			hDT.memsid=Convert.ToInt32(Hidden1.Value);
			hDT.memtype="个人";
			// Format "0" rounds to whole numbers, so prices 50.6 and 80 give "51--80"; areah below
			// is built the same way.
			hDT.sellpriceh=hDT.sellprice.ToString("0") + "--" + hDT.sellprice2.ToString("0"); 
			hDT.areah=hDT.area.ToString("0") + "--" + hDT.area2.ToString("0");
			
			

			hBN.Add(hDT);

			Response.Write("<script>alert('添加成功!');window.location='buylist.aspx';</script>");
		}
	}
}
