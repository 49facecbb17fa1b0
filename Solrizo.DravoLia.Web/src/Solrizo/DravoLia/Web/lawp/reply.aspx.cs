/*
 * Loads one entry chosen by the sid query value and lets the lawyer write or change its reply. The
 * ID is kept in Hidden1 so Button1_ServerClick can reload the same record on postback. It then
 * sets the reply text, sets param1 to "1" and replyuser to the session lawyer ID, and saves with
 * Edit.
 */
namespace Solrizo.DravoLia.Web.lawp
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	/// <summary>
	///		reply 的摘要说明。
	/// </summary>
	public class reply : parentpage
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
	
		protected System.Web.UI.HtmlControls.HtmlTextArea TEXTAREA1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				// This is set only on first load; postbacks read the ID back from the hidden
				// field.
				Hidden1.Value=Request["sid"].ToString();
	
				LawreferBN bn=new LawreferBN(this);
				LawreferDT dt=bn.Get(Convert.ToInt32(Hidden1.Value));
				TEXTAREA1.Value=dt.reply;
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
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			LawreferBN bn=new LawreferBN(this);
			LawreferDT dt=bn.Get(Convert.ToInt32(Hidden1.Value));
			dt.reply=TEXTAREA1.Value;
			dt.param1="1";
			dt.replyuser=Session["Lawyer.ID"].ToString();
			bn.Edit(dt);
			Response.Write("<script>alert('咨询信息回复成功!');</script>");
		}

	}
}
