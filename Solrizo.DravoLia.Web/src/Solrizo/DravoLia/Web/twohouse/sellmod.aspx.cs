/*
 * Edits a house-for-sale listing that belongs to the signed-in person. On the first request
 * getInfo fills and binds the five drop-down lists, and getHouse then loads the listing whose
 * query sid was kept in Hidden1 into the form. On submit the handler reloads that listing and
 * redirects to selllist.aspx unless memsid equals Geren.ID and memtype is 个人. Otherwise it writes
 * the form boxes back, stamps regdate and saves with Edit. getInfo has to run before getHouse,
 * because getHouse selects items in the lists that getInfo fills.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.UI.WebControls;
using FreeTextBoxControls;
using Solrizo.Utils;
using Solrizo.Common;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;
using Microsoft.Web.UI.WebControls;
namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// sellmod 的摘要说明。
	/// </summary>
	public class sellmod : parentpage
	{
		#region 引入
		/// <summary>
		/// The five lists use the dictionary typename or the zonename as both text and value, so a
		/// listing stores these names and is reselected by them.
		/// </summary>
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
		/// <summary>
		/// Hidden1 carries the listing sid through the postback to the submit handler; Hidden2 gets
		/// the session member id on each load and is not read on the server.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
		protected System.Web.UI.HtmlControls.HtmlInputText txbianhao;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		#endregion
		private void Page_Load(object sender, System.EventArgs e)
		{
			#region 检查功能
			this.bnSubmit.Attributes.Add("onclick", "return CheckFeedback();");
			// This runs on postbacks too, before the IsPostBack test; a session without Geren.ID
			// makes ToString throw a NullReferenceException.
			Hidden2.Value=Session["Geren.ID"].ToString();
			#endregion
			// The form is filled only on the first request, so on submit the posted values reach
			// the handler instead of being reloaded from the database.
			if (!this.Page.IsPostBack)
			{
				getInfo();
				if(Request["sid"]!=null)
					Hidden1.Value=Request["sid"].ToString();
				getHouse();

			}
		}
		/// <summary>
		/// 得到历史资料
		/// </summary>
		private void getInfo()
		{
			#region 下拉选择框
			// A fresh HousedictionaryBN is made for each list and given one Querytypesid before
			// GetList: type id 1 feeds dltype, 2 feeds dlhead, 3 feeds dlfitment and 4 feeds
			// dlchan.
			HousedictionaryBN hsh=new HousedictionaryBN(this.Page);
			hsh.Querytypesid(1);
			DataTable dt=hsh.GetList();
			this.dltype.DataSource = dt;
			this.dltype.DataTextField="typename";
			this.dltype.DataValueField="typename";

			hsh=new HousedictionaryBN(this.Page);
			hsh.Querytypesid(2);
			dt=hsh.GetList();
			this.dlhead.DataSource = dt;
			this.dlhead.DataTextField="typename";
			this.dlhead.DataValueField="typename";

			hsh=new HousedictionaryBN(this.Page);
			hsh.Querytypesid(3);
			dt=hsh.GetList();
			this.dlfitment.DataSource = dt;
			this.dlfitment.DataTextField="typename";
			this.dlfitment.DataValueField="typename";

			hsh=new HousedictionaryBN(this.Page);
			hsh.Querytypesid(4);
			dt=hsh.GetList();
			this.dlchan.DataSource = dt;
			this.dlchan.DataTextField="typename";
			this.dlchan.DataValueField="typename";

			ZoneBN zbn=new ZoneBN(this.Page);
			this.dlzone.DataSource=zbn.GetList();
			this.dlzone.DataTextField="zonename";
			this.dlzone.DataValueField="zonename";
			
			this.Page.DataBind();
			#endregion
			
		}

		private void getHouse()
		{
			HousesellBN hb=new HousesellBN(this.Page);
			// Copies the listing named by Hidden1 into the form, formatting sellprice, perprice
			// and area with two decimals; for example, a sellprice of 85.5 shows as 85.50.
			HousesellDT ht=hb.Get(Convert.ToInt32(this.Hidden1.Value));

			txname.Value=ht.housename;
			// SelectedValue must match an item already bound; a stored name that is no longer in
			// the zone or dictionary list makes the setter throw ArgumentOutOfRangeException.
			this.dlzone.SelectedValue=ht.housezone;
			this.dltype.SelectedValue=ht.type;
			txyear.Value=ht.builddate;
			txprice.Value=ht.sellprice.ToString("0.00");
			// A per-unit price of zero leaves the box untouched: float 0 prints as 0 and is
			// skipped, while 3500 prints as 3500 and is shown as 3500.00.
			if(ht.perprice.ToString()!="0")
				txperprice.Value=ht.perprice.ToString("0.00");
			txarea.Value=ht.area.ToString("0.00");
			txareaexp .Value=ht.areaexplain;
			this.dlchan.SelectedValue=ht.chanquan;
			txaddress.Value=ht.address;
			this.dlhead.SelectedValue=ht.head;
			txstair.Value=ht.stair;
			txtotal.Value=ht.total;
			txset.Value=ht.houseset;
			txaround.Value=ht.aroundset;
			txtraffic.Value=ht.traffic;
			this.dlfitment.SelectedValue=ht.fitment;
			txmemo.Value=ht.beizhu;
			txman.Value=ht.cman;
			txtel.Value=ht.ctel;
			txmobile.Value=ht.cmobile;
			txemail.Value=ht.cemail;
			txbianhao.Value=ht.bianhao;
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
			HousesellBN hb=new HousesellBN(this.Page);
			// The listing is read again from the posted Hidden1, and its owner is checked as in
			// selldel.aspx before any field is changed.
			HousesellDT ht=hb.Get(Convert.ToInt32(this.Hidden1.Value));
			if(ht.memsid!=Convert.ToInt32(Session["Geren.ID"]) || ht.memtype!="个人")
			{
				Response.Redirect("selllist.aspx");
				return;
			}
			ht.housename=txname.Value;
			ht.housezone=this.dlzone.SelectedValue;
			ht.type=this.dltype.SelectedValue;
			ht.builddate=txyear.Value;
			// Convert.ToSingle throws a FormatException on an empty or non-numeric price or area.
			// Only the per-unit price gets a default of 0, in the box and in the record, which
			// getHouse then leaves blank.
			ht.sellprice=Convert.ToSingle(txprice.Value);
			if(txperprice.Value=="")
				txperprice.Value="0";
			ht.perprice=Convert.ToSingle(txperprice.Value);
			ht.area=Convert.ToSingle(txarea.Value);
			ht.areaexplain =txareaexp.Value;
			ht.chanquan=this.dlchan.SelectedValue;
			ht.address=txaddress.Value;
			ht.head =this.dlhead.SelectedValue;
			ht.stair=txstair.Value;
			ht.total=txtotal.Value;
			// The combined floor text is built from the two boxes; for example, stair 5 and total
			// 18 give 第5层(共18层). stair and total are also stored on their own.
			ht.housestair="第"+ht.stair+"层(共"+ht.total+"层)";
			ht.houseset=txset.Value;
			ht.aroundset=txaround.Value;
			ht.traffic=txtraffic.Value;
			ht.fitment=this.dlfitment.SelectedValue;
			ht.regdate = DateTime.Now;
			ht.beizhu=txmemo.Value;
			ht.cman=txman.Value;
			ht.ctel=txtel.Value;
			ht.cmobile=txmobile.Value;
			ht.cemail=txemail.Value;
			ht.bianhao=txbianhao.Value;
				
			hb.Edit(ht);
			Response.Write("<script>alert('修改成功!');window.location='selllist.aspx';</script>");			
		}
	}
}
