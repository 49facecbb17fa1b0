/*
 * Maintains the company profile of the logged-in member. The profile is the companyfdc row whose
 * param2 holds the member's Company.ID, the same link that company.aspx and info.aspx follow. The
 * first load copies that row into the inputs. Submit looks the row up again, creating it with type
 * 1 when none exists and otherwise updating it, so a later submit edits the row an earlier one
 * created.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business;
using Solrizo.DravoLia.Structure;

namespace Solrizo.DravoLia.Web.house
{
	/// <summary>
	/// companyinfo 的摘要说明。
	/// </summary>
	public class companyinfo : parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txname;
		protected System.Web.UI.HtmlControls.HtmlInputText txzizhi;
		protected System.Web.UI.HtmlControls.HtmlInputText txaddress;
		protected System.Web.UI.HtmlControls.HtmlInputText txfax;
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlTextArea txcontent;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputText txurl;
		private void Page_Load(object sender, System.EventArgs e)
		{
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// Refreshed from the session on every request, so the handler works on the session's
			// company rather than a posted value.
			Hidden1.Value=Session["Company.ID"].ToString();
			if(!Page.IsPostBack)
			{
				CompanyfdcBN companyb=new CompanyfdcBN(this.Page);
				companyb.Queryparam2(Hidden1.Value);
				DataTable dt;
				dt=companyb.GetList();
				// With no row yet, the inputs stay empty for a new profile.
				if(dt.Rows.Count>0)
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
			CompanyfdcBN companyb=new CompanyfdcBN(this.Page);
			companyb.Queryparam2(Hidden1.Value);
			DataTable dt;
			dt=companyb.GetList();
			// Queried again at submit instead of relying on the first load, so a row added since
			// then is updated rather than duplicated by this page.
			if(dt.Rows.Count==0)
			{
				CompanyfdcDT company=new CompanyfdcDT();
				company.name=txname.Value;
				company.address=txaddress.Value;
				company.zizhi=txzizhi.Value;
				company.tel=txtel.Value;
				company.fax=txfax.Value;
				company.url=txurl.Value;
				company.email=txemail.Value;
				company.content=txcontent.Value;
				// type and param2 are set only on creation; the update branch leaves both as
				// stored.
				company.type=1;
				company.param2=Hidden1.Value;
				companyb.Add(company);
			}
			else
			{
				// The row is reloaded by its own sid, and then only the fields shown on the form
				// are overwritten.
				int sid=Convert.ToInt32(dt.Rows[0]["sid"]);
				CompanyfdcDT company=companyb.Get(sid);
				company.name=txname.Value;
				company.address=txaddress.Value;
				company.zizhi=txzizhi.Value;
				company.tel=txtel.Value;
				company.fax=txfax.Value;
				company.url=txurl.Value;
				company.email=txemail.Value;
				company.content=txcontent.Value;
				companyb.Edit(company);
			}
			CommonDialog.Show("公司信息维护成功!");
		}
	}
}
