/*
 * Maintains one company profile per logged-in member. Both the first page load and the submit
 * handler call Queryparam2 with the member ID and then read GetList. On load, the first row, if
 * any, fills the eight inputs. On submit, an empty result creates a new CompanyfdcDT tied to the
 * member ID. A non-empty result reloads the first row's record by sid and overwrites its eight
 * text fields before Edit.
 */
namespace Solrizo.DravoLia.Web.wuye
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
	public class companyinfo : parentpage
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
			Hidden1.Value = Session["Company.ID"].ToString();
			if (!IsPostBack)
			{
				CompanyfdcBN bn = new CompanyfdcBN(this);
				bn.Queryparam2(Hidden1.Value);
				DataTable dt = bn.GetList();
				// With no rows the inputs stay blank, which is how a member without a profile yet
				// sees the form.
				if (dt.Rows.Count>0)
				{
					txname.Value=dt.Rows[0]["name"].ToString();
					txaddress.Value=dt.Rows[0]["address"].ToString();
					txzizhi.Value=dt.Rows[0]["zizhi"].ToString();
					txurl.Value=dt.Rows[0]["url"].ToString();
					txemail.Value=dt.Rows[0]["email"].ToString();
					txtel.Value=dt.Rows[0]["tel"].ToString();
					txcontent.Value=dt.Rows[0]["content"].ToString();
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
			bn.Queryparam2(Hidden1.Value);
			DataTable dt = bn.GetList();
			// Example: member ID "42" with no profile takes this branch, and the new record gets
			// type 1 and param2 "42". A later submit for "42" that finds a row goes to the edit
			// branch instead.
			if (dt.Rows.Count == 0)
			{ 
				CompanyfdcDT cdt=new CompanyfdcDT();
				cdt.name=txname.Value;
				cdt.address=txaddress.Value;
				cdt.zizhi=txzizhi.Value;
				cdt.tel=txtel.Value;
				cdt.fax=txfax.Value;
				cdt.url=txurl.Value;
				cdt.email=txemail.Value;
				cdt.content=txcontent.Value;
				cdt.type=1;
				cdt.param2=Hidden1.Value;
				bn.Add(cdt);
			}
			else
			{    
				// Only name through content are overwritten here, so the stored type and param2
				// keep their values. If more than one row came back, only the first is edited.
				int sid=Convert.ToInt32(dt.Rows[0]["sid"]);
				CompanyfdcDT cdt=bn.Get(sid);
				cdt.name=txname.Value;
				cdt.address=txaddress.Value;
				cdt.zizhi=txzizhi.Value;
				cdt.tel=txtel.Value;
				cdt.fax=txfax.Value;
				cdt.url=txurl.Value;
				cdt.email=txemail.Value;
				cdt.content=txcontent.Value;
				bn.Edit(cdt);
			}
			CommonDialog.Show("公司信息维护成功!");
		}
	}
}
