/*
 * Lets a logged-in personal member edit one of their own co-rent records, identified by the "sid"
 * query value. On the first request Page_Load copies the id into Hidden1 and getHouse fills the
 * form from the stored record; on postback Hidden1 is what carries the id back.
 * bnSubmit_ServerClick reloads that record and checks that its owner matches the session. It then
 * copies the form values over the record, saves it with Edit and sends the browser back to
 * hezulist.aspx through a script alert.
 */
using System;

namespace Solrizo.DravoLia.Web.twohouse
{
	/// <summary>
	/// hezumod 的摘要说明。
	/// </summary>
	public class hezumod : parentpage
	{
		protected System.Web.UI.WebControls.DropDownList dlsex;

		protected System.Web.UI.WebControls.RadioButtonList rltype;
		protected System.Web.UI.HtmlControls.HtmlInputText txxing;
		protected System.Web.UI.HtmlControls.HtmlInputText txage;
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txmobile;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.HtmlControls.HtmlTextArea txcontent;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden2;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// Reads the session member id on every request, so a request whose session lacks
			// "Geren.ID" fails here before any other step runs.
			Hidden2.Value=Session["Geren.ID"].ToString();
			// Runs only on the first request that names a record; postbacks keep the id already
			// placed in Hidden1.
			if (!Page.IsPostBack && Request["sid"]!=null)
			{
				Hidden1.Value=Request["sid"].ToString();
				getHouse();
			}
		}

		private void getHouse()
		{
			Solrizo.DravoLia.Business.HousehezuBN hHousehezuBN=new Solrizo.DravoLia.Business.HousehezuBN(this.Page);
			Solrizo.DravoLia.Structure.HousehezuDT hHousehezuDT=hHousehezuBN.Get(Convert.ToInt32(Hidden1.Value));

			// Saving appends "先生" or "女士" to the surname, so only the first character is put back
			// into the field, e.g. "王女士" gives "王"; a value of length 0 or 1 leaves the field
			// unchanged.
			if(hHousehezuDT.xing.Length>1)
				txxing.Value=hHousehezuDT.xing.Substring(0,1);
			dlsex.SelectedValue=hHousehezuDT.sex;
			txage.Value=hHousehezuDT.age.ToString();
			txtel.Value=hHousehezuDT.tel;
			txmobile.Value=hHousehezuDT.mobile;
			txemail.Value=hHousehezuDT.email;
			// Index 0 means "有房" and any other stored type selects index 1, mirroring the mapping
			// used when saving.
			if(hHousehezuDT.type=="有房")
				rltype.SelectedIndex=0;
			else
			    rltype.SelectedIndex=1;
			txaddress.Value=hHousehezuDT.address;
			txcontent.Value=hHousehezuDT.content;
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
			Solrizo.DravoLia.Business.HousehezuBN hHousehezuBN=new Solrizo.DravoLia.Business.HousehezuBN(this.Page);
			Solrizo.DravoLia.Structure.HousehezuDT hHousehezuDT=hHousehezuBN.Get(Convert.ToInt32(Hidden1.Value));

			// Only the record's owner, and only when its member type is "个人", may save; anyone
			// else is sent to the list page and nothing is written.
			if(hHousehezuDT.memsid!=Convert.ToInt32(Session["Geren.ID"]) || hHousehezuDT.memtype!="个人")
			{
				Response.Redirect("hezulist.aspx");
				return;
			}
			// The first sex entry adds "先生" and any other adds "女士", e.g. "王" with index 1 is
			// stored as "王女士".
			if(dlsex.SelectedIndex==0)
			    hHousehezuDT.xing=txxing.Value+"先生";
			else
			    hHousehezuDT.xing=txxing.Value+"女士";
			hHousehezuDT.sex=dlsex.SelectedValue;
			// An empty age leaves the stored age as it was instead of converting an empty string.
			if(txage.Value!="")
			    hHousehezuDT.age=Convert.ToInt32(txage.Value);
			hHousehezuDT.tel=txtel.Value;
			hHousehezuDT.mobile=txmobile.Value;
			hHousehezuDT.email=txemail.Value;

			if(rltype.SelectedIndex==0)
				hHousehezuDT.type="有房";
			else
			    hHousehezuDT.type="无房";

			hHousehezuDT.address=txaddress.Value;
			hHousehezuDT.content=txcontent.Value;
			// Every edit resets regdate to the current time.
			hHousehezuDT.regdate=System.DateTime.Now;
			
			hHousehezuBN.Edit(hHousehezuDT);
			Response.Write("<script>alert('修改成功!');window.location='hezulist.aspx';</script>");
		}
	}
}
