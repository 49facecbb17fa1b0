/*
 * Lets the logged-in company create or update its profile record. This is the record found by
 * passing the company id to CompanyfdcBN.Queryparam2, the same lookup index.aspx runs with its sid
 * value. The first load fills the inputs from the first matching row. On submit, the lookup runs
 * again: no row means a new CompanyfdcDT is added, and otherwise the existing record is loaded by
 * its sid and edited.
 */
namespace Solrizo.DravoLia.Web.zhuang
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
	///		companyinfo 的摘要说明。
	/// </summary>
	public class companyinfo : Solrizo.DravoLia.Web.zhuang.parentpage
	{	
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputText txzizhi;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txfax;
		protected System.Web.UI.HtmlControls.HtmlInputText txurl;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlTextArea txcontent;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;

		private void Page_Load(object sender, System.EventArgs e)
		{
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// The session id is used every time, so a posted Hidden1 value never chooses the
			// record.
			Hidden1.Value = Session["Company.ID"].ToString();
			// Filling only on the first load keeps the user's edits through the postback.
			if (!Page.IsPostBack)
			{
				CompanyfdcBN bn = new CompanyfdcBN(this);
				bn.Queryparam2(Hidden1.Value);
				DataTable dt = bn.GetList();
				if (dt.Rows.Count>0)
				{
					txname.Value = dt.Rows[0]["name"].ToString();
					txaddress.Value = dt.Rows[0]["address"].ToString();
					this.txzizhi.Value = dt.Rows[0]["zizhi"].ToString();
					this.txurl.Value = dt.Rows[0]["url"].ToString();
					this.txemail.Value = dt.Rows[0]["email"].ToString();
					this.txtel.Value = dt.Rows[0]["tel"].ToString();
					this.txcontent.Value = dt.Rows[0]["content"].ToString();
					this.txfax.Value = dt.Rows[0]["fax"].ToString();
				}

			}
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
			CompanyfdcBN bn = new CompanyfdcBN(this);
			// The lookup is repeated at submit time, so a row added since the page loaded is
			// updated rather than duplicated.
			bn.Queryparam2(Hidden1.Value);
			DataTable dt = bn.GetList();
			// Zero rows means the company has no profile yet, and the insert branch runs.
			if (dt.Rows.Count==0)
			{
				CompanyfdcDT nfdt = new CompanyfdcDT();
				nfdt.name = txname.Value;
				nfdt.address = txaddress.Value;
				nfdt.zizhi = txzizhi.Value;
				nfdt.tel = txtel.Value;
				nfdt.fax = txfax.Value;
				nfdt.url = txurl.Value;
				nfdt.email = txemail.Value;
				nfdt.content = txcontent.Value;
				// type is set to 1 only when adding, and an edit keeps whatever type is stored.
				nfdt.type = 1;
				// param2 ties the new row to the company id, so later Queryparam2 lookups find it.
				nfdt.param2 = Hidden1.Value;
				bn.Add(nfdt);
			}
			else
			{
				// The row's sid column is the key for Get, which returns the full record so type
				// and param2 stay unchanged.
				int id=Convert.ToInt32(dt.Rows[0]["sid"]);
				CompanyfdcDT fdt = bn.Get(id);
				fdt.name = txname.Value;
				fdt.address = txaddress.Value;
				fdt.zizhi = txzizhi.Value;
				fdt.tel = txtel.Value;
				fdt.fax = txfax.Value;
				fdt.url = txurl.Value;
				fdt.email = txemail.Value;
				fdt.content = txcontent.Value;
				bn.Edit(fdt);
			}
			// The same message follows both the add and the edit.
			CommonDialog.Show("公司信息维护成功!");
			
		}
	}
}
