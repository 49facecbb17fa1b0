/*
 * Lets the logged-in member view and edit the phone, email, question and answer on its member
 * record, keyed by Session["Company.ID"]. The fields are filled only on first load, so posted
 * edits aren't overwritten before the submit handler copies them into the record.
 */
namespace Solrizo.DravoLia.Web.twohousez
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Solrizo.Common;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;

	/// <summary>
	///		changeinfo 的摘要说明。
	/// </summary>
	public class changeinfo : parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputText txtel;
		protected System.Web.UI.HtmlControls.HtmlInputText txemail;
		protected System.Web.UI.HtmlControls.HtmlInputText txquestion;
		protected System.Web.UI.HtmlControls.HtmlInputText txanswer;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;

		/// <summary>
		/// The button's onclick returns CheckFeedback(), so a false result from that script cancels
		/// the click before any postback.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			// parentpage.OnInit has already redirected if Company.ID is missing; the id is copied
			// to Hidden1 on every request, postbacks included.
			Hidden1.Value=Session["Company.ID"].ToString();
			if(!this.Page.IsPostBack)
				getInfo();
		}
		private void getInfo()
		{
			MembercompanyBN bn=new MembercompanyBN(this.Page);
			MembercompanyDT mdt=bn.Get(Convert.ToInt32(Hidden1.Value));
			txtel.Value=mdt.phone;
			txemail.Value=mdt.email;
			txquestion.Value=mdt.question;
			txanswer.Value=mdt.answer;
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
			MembercompanyBN bn=new MembercompanyBN(this.Page);
			// The current record is fetched first, so only these four fields differ on the object
			// handed to Edit.
			MembercompanyDT mdt=bn.Get(Convert.ToInt32(Hidden1.Value));
			mdt.phone=txtel.Value;
			mdt.email=txemail.Value;
			mdt.question=txquestion.Value;
			mdt.answer=txanswer.Value;
			bn.Edit(mdt);
			CommonDialog.Show("会员信息修改成功!");
		}
	}
}
