/*
 * Shows one private message to its recipient. Page_Load loads the message by query-string id and
 * requires column 2 to equal the logged-in user name. It then fills the labels and calls
 * EditMessageDet for the same id. The title is HTML-encoded, while the body goes through the UBB
 * replacement, whose output is set as label text.
 */
using System;
using System.Data;
using BbsBN;

namespace BbsNet.ArticleData {
	/// <summary>
	///		messagedetail 的摘要说明。
	/// </summary>
	public class messagedetail : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label title;
		protected System.Web.UI.WebControls.Label content;
		protected System.Web.UI.WebControls.Label name;
		protected System.Web.UI.WebControls.Label sendate;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;

		public AboutUser aboutmessage=new AboutUser();
		public UbbReplaceA  ArticleUbb = new UbbReplaceA();

		private void Page_Load(object sender, System.EventArgs e) {
			// 在此处放置用户代码以初始化页面
			if(Request.Cookies ["jusername"] == null){					
				Response.Redirect("login.aspx");
			}else {
				DataSet dsUs=new DataSet();
				dsUs=aboutmessage.MessageDet("bbsmessage",Convert.ToInt32(Request.QueryString["id"]));
				// Any other user is redirected with errorid=4, which ends the response before
				// labels are filled or EditMessageDet runs.
				if(dsUs.Tables["bbsmessage"].Rows[0][2].ToString()!=Request.Cookies["jusername"].Value.ToString()) {
					Response.Redirect("error.aspx?errorid=4");
				}
				title.Text=Server.HtmlEncode(dsUs.Tables["bbsmessage"].Rows[0][3].ToString());
				content.Text=ArticleUbb.UbbReplace(dsUs.Tables["bbsmessage"].Rows[0][4].ToString());
				name.Text=dsUs.Tables["bbsmessage"].Rows[0][1].ToString();			
				sendate.Text=dsUs.Tables["bbsmessage"].Rows[0][6].ToString();
				// Runs on every load of the page, not only the first, for the same message id.
				int readit=aboutmessage.EditMessageDet (Convert.ToInt32(Request.QueryString["id"]));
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
