/*
 * Lets the logged-in law firm view and edit its own company details. Each request copies the firm
 * ID from the session into a hidden field, and both loading and saving look the record up by that
 * ID through LawcompanyBN. On the first request the stored values fill the form. On submit, the
 * same record is read again, overwritten with the form values, saved with Edit, and a confirmation
 * dialog is shown.
 */
#region 相关命名空间
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.Business;
#endregion

namespace Solrizo.DravoLia.Web.law
{
	/// <summary>
	/// companyinfo 的摘要说明。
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
		protected System.Web.UI.HtmlControls.HtmlTextArea txservice;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The client script runs before the form posts back; returning false from onclick
			// cancels the click, so bnSubmit_ServerClick only runs when CheckFeedback returns
			// true.
			this.bnSubmit.Attributes.Add("onclick", "return CheckFeedback();");
			this.Hidden1.Value=this.Session["Law.ID"].ToString();
			// Filling only on the first request matters because Page_Load runs before
			// bnSubmit_ServerClick; refilling on postback would replace the user's edits with the
			// stored values before they are read.
			if(!this.Page.IsPostBack)
			{
				LawcompanyBN curBN= new LawcompanyBN(this.Page);
				LawcompanyDT curobj=curBN.Get(Convert.ToInt32(this.Hidden1.Value));
				this.txname.Value=curobj.name;
				this.txaddress.Value=curobj.address;
				this.txtel.Value=curobj.phone;
				this.txfax.Value=curobj.fax;
				this.txurl.Value=curobj.url;
				this.txemail.Value=curobj.email;
				this.txcontent.Value=curobj.content;
				this.txservice.Value=curobj.service;
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// 社CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
			LawcompanyBN curBN= new LawcompanyBN(this.Page);
			// The record is read again rather than built new, so only these eight properties
			// change before Edit writes it back.
			LawcompanyDT curobj=curBN.Get(Convert.ToInt32(this.Hidden1.Value));
			curobj.name=this.txname.Value;
			curobj.address=this.txaddress.Value;
			curobj.phone=this.txtel.Value;
			curobj.fax=this.txfax.Value;
			curobj.url=this.txurl.Value;
			curobj.email=this.txemail.Value;
			curobj.content=this.txcontent.Value;
			curobj.service=this.txservice.Value;
			curBN.Edit(curobj);
			CommonDialog.Show("公司信息维护成功!");
		}
	}
}
