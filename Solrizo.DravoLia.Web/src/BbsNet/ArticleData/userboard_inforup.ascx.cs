/*
 * Lets the signed-in user view and edit profile details. On first load Page_Load fills the form
 * from the user row returned by UserDetUpdate; on postback the fields keep what was typed.
 * Button1_Click checks two lengths, sends the values with the client address to UserInforUpdate
 * and swaps TABLE1 for TABLE2 to show the result.
 */
namespace BbsNet.ArticleData
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using BbsBN;
	/// <summary>
	///		userboard_inforup 的摘要说明。
	/// </summary>
	public class userboard_inforup : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox usersign;
		protected System.Web.UI.WebControls.TextBox userhomepage;
		protected System.Web.UI.WebControls.TextBox useroicq;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
		protected System.Web.UI.WebControls.TextBox useremail;
		protected System.Web.UI.WebControls.RadioButtonList usermale;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.TextBox password1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox password;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label username;
		protected System.Web.UI.WebControls.TextBox question;
		protected System.Web.UI.WebControls.TextBox txanswer;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator4;
		protected System.Web.UI.WebControls.TextBox userface;
		public BbsBN.AboutUser mainboard = new BbsBN.AboutUser();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Request.Cookies["jusername"] == null) Response.Redirect("login.aspx");	
			// Filling only on first load matters: on a postback this would overwrite the edited
			// text with stored values before the click handler reads it.
			if (!this.Page.IsPostBack)//第一次打开页面时转入
			{
				DataSet ds = new DataSet();
				ds = mainboard.UserDetUpdate(Request.Cookies["jusername"].Value.ToString(),"bbsuser");
				// Columns 1, 3, 4, 5, 6 and 7 are read by position and the rest by name, so a
				// change in the column order of the query shifts these fields.
				username.Text = ds.Tables["bbsuser"].Rows[0][1].ToString();
				useremail.Text = ds.Tables["bbsuser"].Rows[0][4].ToString();
				useroicq.Text = ds.Tables["bbsuser"].Rows[0][5].ToString();
				userhomepage.Text = ds.Tables["bbsuser"].Rows[0][6].ToString();
				usersign.Text = ds.Tables["bbsuser"].Rows[0][7].ToString();
				userface.Text = ds.Tables["bbsuser"].Rows[0]["UserImages"].ToString();
				question.Text = ds.Tables["bbsuser"].Rows[0]["UserAsk"].ToString();
				txanswer.Text = ds.Tables["bbsuser"].Rows[0]["UserQuestion"].ToString();
				// Only the exact stored text "男孩" selects the first radio item; every other value,
				// empty included, selects the second.
				if (ds.Tables["bbsuser"].Rows[0][3].ToString()=="男孩")
					usermale.Items[0].Selected=true;
				else
					usermale.Items[1].Selected=true;  
				// Enter in these three boxes clicks Userboard_inforup1_Button1 on the client and
				// cancels the keystroke.
				useremail.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Userboard_inforup1_Button1.click();return false;}";
				useroicq.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Userboard_inforup1_Button1.click();return false;}";
				userhomepage.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Userboard_inforup1_Button1.click();return false;}";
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Trimmed email must be at least 7 characters and trimmed signature at most 250;
			// failing either writes an alert that steps back, and Response.End stops the update.
			if (useremail.Text.Trim().Length <7 || usersign.Text.Trim().Length > 250)
			{
				Response.Write("<script>alert('请检查以下操作是否进行:邮箱填写是否正确;签名不能超过250字符');history.back();</script>");
				Response.End();
			}

			// Values are trimmed except question, answer and face text, which are sent as typed;
			// Request.UserHostAddress adds the client address.
			int rowAffected = mainboard.UserInforUpdate(Request.Cookies["jusername"].Value.ToString(),usermale.SelectedValue.Trim(),useremail.Text.Trim(),useroicq.Text.Trim(),userhomepage.Text.Trim(),usersign.Text.Trim(),Request.UserHostAddress.Trim(),question.Text,txanswer.Text,userface.Text);
			// The tables swap whatever row count the update returned.
			TABLE1.Visible=false;
			TABLE2.Visible=true;
		}

	}
}
