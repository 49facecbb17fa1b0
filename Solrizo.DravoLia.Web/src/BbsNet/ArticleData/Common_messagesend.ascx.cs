/*
 * Form for sending a private message. Page_Load requires the login cookie and, on first load,
 * prefills the recipient from the "name" query parameter and adds a Ctrl+Enter shortcut.
 * Button1_Click enforces length limits and checks that the recipient exists through
 * MessageUserCount. It then stores the message with AddMessage, using the cookie user as sender,
 * and swaps the form table for the confirmation table.
 */
using System;
using BbsBN;

namespace BbsNet.ArticleData {
	/// <summary>
	///		messagesend 的摘要说明。
	/// </summary>
	public class messagesend : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox title;
		protected System.Web.UI.WebControls.TextBox content;
		protected System.Web.UI.WebControls.TextBox take;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.HtmlControls.HtmlTable Table1;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		public MainTable  aboutmessage = new MainTable();

		private void Page_Load(object sender, System.EventArgs e) {
			// 在此处放置用户代码以初始化页面
			if(Request.Cookies ["jusername"] != null) {
				if(!Page.IsPostBack) {
					// The "name" query parameter must be present on first load because ToString is
					// called on it.
					take.Text=Request.QueryString["name"].ToString();
				}
			} else {					
				Response.Redirect("login.aspx");	
			}
			// Ctrl+Enter in the content box clicks the button through client id
			// "Messagesend1_Button1".
			if(!Page.IsPostBack) content.Attributes["onkeydown"]="if (event.ctrlKey &&event.keyCode==13){document.all.Messagesend1_Button1.click();return false;}";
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e) {
			// After trimming, the recipient needs at least 2 characters, the title 2 to 50 and the
			// content 2 to 1000; a 51-character title or a 1-character body fails with the alert.
			if(take.Text.Trim().Length<2 || title.Text.Trim().Length<2 || content.Text.Trim().Length<2 || title.Text.Trim().Length>50 || content.Text.Trim().Length>1000) {
				Response.Write("<script>alert('标题最多50个字符,内容最多1000个字符.');history.back();</script>");
				Response.End();
			} else {
				int noe =aboutmessage.MessageUserCount(take.Text.Trim());
				// A count of 0 means no such recipient and redirects with errorid=3 without
				// storing anything.
				if(noe>0) {
					int g=aboutmessage.AddMessage (Request.Cookies ["jusername"].Value.ToString(),take.Text.Trim(),title.Text.Trim(),content.Text.Trim());
					Table1.Visible=false;
					TABLE3.Visible=true;
				} else {
					Response.Redirect("error.aspx?errorid=3");
				}
			}
		}
	}
}
