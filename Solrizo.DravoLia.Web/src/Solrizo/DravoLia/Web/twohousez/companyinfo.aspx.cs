/*
 * Edits the company profile of the logged-in member, found by passing Session["Company.ID"] to
 * CompanyfdcBN.Queryparam2. The form is filled from the first matching row only on first load. On
 * submit the same lookup decides between adding a new record and editing the existing one.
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
	///		companyinfo 的摘要说明。
	/// </summary>
	public class companyinfo : parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txfax;
		protected System.Web.UI.HtmlControls.HtmlInputText txurl;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlTextArea txcontent;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			Hidden1.Value=Session["Company.ID"].ToString();
			// Filling only on first load keeps the user's posted values for the submit handler.
			if(!this.Page.IsPostBack)
			{
				CompanyfdcBN bn=new CompanyfdcBN(this.Page);
				bn.Queryparam2(Hidden1.Value);
				DataTable dt= bn.GetList();
				// With no matching row the fields stay blank, and a submit then creates the
				// record.
				if(dt.Rows.Count>0)
				{
					txname.Value = dt.Rows[0]["name"].ToString();
					txaddress.Value = dt.Rows[0]["address"].ToString();
					txurl.Value = dt.Rows[0]["url"].ToString();
					txemail.Value = dt.Rows[0]["email"].ToString();
					txtel.Value = dt.Rows[0]["tel"].ToString();
					txcontent.Value = dt.Rows[0]["content"].ToString();
					txfax.Value=dt.Rows[0]["fax"].ToString();
				}

			}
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
			CompanyfdcBN bn=new CompanyfdcBN(this.Page);
			bn.Queryparam2(Hidden1.Value);
			DataTable dt= bn.GetList();
			// The lookup is repeated here rather than trusting first-load state, so a record added
			// on another request is edited instead of added twice.
			if(dt.Rows.Count==0)
			{
				CompanyfdcDT mydt=new CompanyfdcDT();
				mydt.name=txname.Value;
				mydt.address=txaddress.Value;
				mydt.tel=txtel.Value;
				mydt.fax=txfax.Value;
				mydt.url=txurl.Value;
				mydt.email=txemail.Value;
				mydt.content=txcontent.Value;
				// type is set only when the record is created; the update branch leaves the stored
				// type unchanged.
				mydt.type=1;
				// param2 gets the same session id that Queryparam2 is given in the lookups.
				mydt.param2=Hidden1.Value;
				bn.Add(mydt);

			}
			else
			{
				// The row's sid column keys Get; the refetched object has the seven form fields
				// overwritten before Edit.
				int sid=Convert.ToInt32(dt.Rows[0]["sid"]);
				CompanyfdcDT mydt=bn.Get(sid);
				mydt.name=txname.Value;
				mydt.address=txaddress.Value;
				mydt.tel=txtel.Value;
				mydt.fax=txfax.Value;
				mydt.url=txurl.Value;
				mydt.email=txemail.Value;
				mydt.content=txcontent.Value;
				bn.Edit(mydt);			
			}
			CommonDialog.Show("公司信息维护成功!");
		}
	}
}
