/*
 * Lets a personal member edit one of their own wanted-to-rent records. On the first request
 * getInfo binds the type, orientation, fitment and zone lists, and getHouse then fills every field
 * from the record whose id came through "sid" and is held in Hidden1. On submit the record is
 * reloaded and its ownership is checked against the session. The form values are copied back, and
 * the display strings for price range, area range and floor are rebuilt from them. The record is
 * then saved with Edit, and the browser returns to hirelist.aspx.
 */
using System;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// hiremod 的摘要说明。
	/// </summary>
	public class hiremod : parentpage
	{
		protected System.Web.UI.WebControls.DropDownList dlzone;
		protected System.Web.UI.WebControls.DropDownList dltype;
		protected System.Web.UI.WebControls.DropDownList dlfitment;
		protected System.Web.UI.WebControls.DropDownList dlhead;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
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
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			Hidden2.Value=Session["Geren.ID"].ToString();
			// getInfo must bind the lists before getHouse sets their SelectedValue, so that the
			// stored names can be matched against loaded items.
			if (!Page.IsPostBack)
			{
				getInfo();				
				// The id goes into Hidden1 so that the submit handler can find the same record
				// after postback.
				if(Request["sid"]!=null)
					Hidden1.Value=Request["sid"].ToString();				
				getHouse();
			}
		}

		//获取下拉框信息
		private void getInfo()
		{
			// Each list is filled from a dictionary query with its own type id: 1 for dltype, 2
			// for dlhead and 3 for dlfitment. Both text and value are the name, so the record
			// stores names rather than ids.
			Solrizo.DravoLia.Business.HousedictionaryBN hHousedictionaryBN=new Solrizo.DravoLia.Business.HousedictionaryBN(this.Page);
			hHousedictionaryBN.Querytypesid(1);
			System.Data.DataTable tdt=hHousedictionaryBN.GetList();
			dltype.DataSource=tdt;
			dltype.DataTextField="typename";
			dltype.DataValueField="typename";

			hHousedictionaryBN=new Solrizo.DravoLia.Business.HousedictionaryBN(this.Page);
			hHousedictionaryBN.Querytypesid(2);
			tdt=hHousedictionaryBN.GetList();
			dlhead.DataSource=tdt;
			dlhead.DataTextField="typename";
			dlhead.DataValueField="typename";

			hHousedictionaryBN=new Solrizo.DravoLia.Business.HousedictionaryBN(this.Page);
			hHousedictionaryBN.Querytypesid(3);
			tdt=hHousedictionaryBN.GetList();
			dlfitment.DataSource=tdt;
			dlfitment.DataTextField="typename";
			dlfitment.DataValueField="typename";

			Solrizo.DravoLia.Business.ZoneBN hZoneBN=new Solrizo.DravoLia.Business.ZoneBN(this.Page);
			dlzone.DataSource=hZoneBN.GetList();
			dlzone.DataTextField="zonename";
			dlzone.DataValueField="zonename";
			// A single page-level DataBind binds all four lists at once.
			DataBind();
		}

		//获取求租信息
		private void getHouse()
		{
			Solrizo.DravoLia.Business.HousehireBN hHousehireBN=new Solrizo.DravoLia.Business.HousehireBN(this.Page);
			Solrizo.DravoLia.Structure.HousehireDT hHousehireDT=hHousehireBN.Get(Convert.ToInt32(Hidden1.Value));

			txname.Value=hHousehireDT.housename;
			dlzone.SelectedValue=hHousehireDT.housezone;
			dltype.SelectedValue=hHousehireDT.type;
			// Format "0" rounds to whole numbers for display, e.g. 1500.6 shows as "1501".
			txprice.Value=hHousehireDT.sellprice.ToString("0");
			txprice2.Value=hHousehireDT.sellprice2.ToString("0");
			txarea.Value=hHousehireDT.area.ToString("0");
			txarea2.Value=hHousehireDT.area2.ToString("0");
			txaddress.Value=hHousehireDT.address;
			dlhead.SelectedValue=hHousehireDT.head;
			txstair.Value=hHousehireDT.stair;
			txtotal.Value=hHousehireDT.total;
			txset.Value=hHousehireDT.houseset;
			txaround.Value=hHousehireDT.aroundset;
			txtraffic.Value=hHousehireDT.traffic;
			dlfitment.SelectedValue=hHousehireDT.fitment;
			txmemo.Value=hHousehireDT.beizhu;
			txman.Value=hHousehireDT.cman;
			txtel.Value=hHousehireDT.ctel;
			txmobile.Value=hHousehireDT.cmobile;
			txemail.Value=hHousehireDT.cemail;
		}

		protected override void OnInit(System.EventArgs e)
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

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			Solrizo.DravoLia.Business.HousehireBN hHousehireBN=new Solrizo.DravoLia.Business.HousehireBN(this.Page);
			Solrizo.DravoLia.Structure.HousehireDT hHousehireDT=hHousehireBN.Get(Convert.ToInt32(Hidden1.Value));
			// Only the record's owner, and only when its member type is "个人", may save; anyone
			// else is redirected without any change.
			if(hHousehireDT.memsid!=Convert.ToInt32(Session["Geren.ID"]) || hHousehireDT.memtype!="个人")
			{
				Response.Redirect("hirelist.aspx");
				return;
			}
			hHousehireDT.housename=txname.Value;
			hHousehireDT.housezone=dlzone.SelectedValue;
			hHousehireDT.type=dltype.SelectedValue;
			// Convert.ToSingle throws on empty or non-numeric text, so all four price and area
			// fields must hold numbers.
			hHousehireDT.sellprice=Convert.ToSingle(txprice.Value);
			hHousehireDT.sellprice2=Convert.ToSingle(txprice2.Value);
			hHousehireDT.area=Convert.ToSingle(txarea.Value);
			hHousehireDT.area2=Convert.ToSingle(txarea2.Value);
			hHousehireDT.address=txaddress.Value;
			hHousehireDT.head=dlhead.SelectedValue;
			hHousehireDT.stair=txstair.Value;
			hHousehireDT.total=txtotal.Value;
			// Builds the floor text from the two raw inputs, e.g. stair "5" and total "18" give
			// "第5层(共18层)".
			hHousehireDT.housestair="第"+hHousehireDT.stair+"层(共"+hHousehireDT.total+"层)";
			hHousehireDT.houseset=txset.Value;
			hHousehireDT.aroundset=txaround.Value;
			hHousehireDT.traffic=txtraffic.Value;
			hHousehireDT.fitment=dlfitment.SelectedValue;
			// Every edit resets regdate to the current time.
			hHousehireDT.regdate=System.DateTime.Now;
			hHousehireDT.beizhu=txmemo.Value;
			hHousehireDT.cman=txman.Value;
			hHousehireDT.ctel=txtel.Value;
			hHousehireDT.cmobile=txmobile.Value;
			hHousehireDT.cemail=txemail.Value;
			// The range strings are rebuilt from the rounded bounds, e.g. 1500 and 2000 give
			// "1500--2000", so they stay in step with the numeric fields.
			hHousehireDT.sellpriceh=hHousehireDT.sellprice.ToString("0")+"--"+hHousehireDT.sellprice2.ToString("0");
			hHousehireDT.areah=hHousehireDT.area.ToString("0")+"--"+hHousehireDT.area2.ToString("0");			
			hHousehireBN.Edit(hHousehireDT);
			// The alert appears first, and then the script navigates back to the list.
			Response.Write("<script>alert('修改成功!');window.location='hirelist.aspx';</script>");
		}
	}
}
