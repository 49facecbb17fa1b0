/*
 * Lets the logged-in member company edit its phone, email and security question and answer. The
 * company id is copied from Session["Company.ID"] into Hidden1 on every request, after
 * parentpage's login check has run. getInfo fills the inputs on the first load. The click handler
 * reloads the record, overwrites those four fields and saves them with Edit.
 */
namespace Solrizo.DravoLia.Web.zhuang
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.DravoLia.BaseClass;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.Business;
	
	/// <summary>
	///		changeinfo 的摘要说明。
	/// </summary>
	public class changeinfo : Solrizo.DravoLia.Web.zhuang.parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlInputText txquestion;
		protected System.Web.UI.HtmlControls.HtmlInputText txanswer;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The browser posts back only if the client function CheckFeedback returns true.
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// This runs before the click handler, so the session id always replaces any posted
			// Hidden1 value.
			Hidden1.Value = Session["Company.ID"].ToString();
			// The inputs are filled only on the first load, so the user's typed values survive the
			// postback.
			if(!Page.IsPostBack)
				getInfo();
		}
		private void getInfo()
		{
			MembercompanyBN ebn = new MembercompanyBN(this);
			MembercompanyDT edt = ebn.Get(Convert.ToInt32(Hidden1.Value));
			txtel.Value = edt.phone;
			txemail.Value = edt.email;
			txquestion.Value = edt.question;
			txanswer.Value = edt.answer;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// base.OnInit runs parentpage's session check, which redirects when no company is
			// logged in.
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
			MembercompanyBN ebn = new MembercompanyBN(this);
			// Reloading the whole record keeps the fields that are not on this form when Edit
			// writes it back.
			MembercompanyDT edt = ebn.Get(Convert.ToInt32(Hidden1.Value));
			edt.phone = this.txtel.Value;
			edt.email = this.txemail.Value;
			edt.question = this.txquestion.Value;
			edt.answer = this.txanswer.Value;
			ebn.Edit(edt);
			CommonDialog.Show("会员信息修改成功!");
		}
	}
}
