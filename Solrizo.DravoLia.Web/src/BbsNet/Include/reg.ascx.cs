/*
 * A registration user control. Each load makes Enter in the main fields click Button1, whose
 * client-side click first runs CheckFeedback. On the server a name that AddUserExits reports as
 * taken gets a script alert and history.back, and the response ends. Otherwise AddUser stores the
 * account; on a result of 1 the control swaps TABLE1 for TABLE2, tries to send a mail, sets the
 * jusername and jsign cookies and refreshes to index.aspx after five seconds, while any other
 * result redirects to login.aspx. Button2 hides Table3 and shows TABLE1.
 */
namespace BbsNet.Include
{
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		reg 的摘要说明。
	/// </summary>
	public class reg : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox username;
		protected System.Web.UI.WebControls.TextBox password;
		protected System.Web.UI.WebControls.TextBox password1;
		protected System.Web.UI.WebControls.RadioButtonList usermale;
		protected System.Web.UI.WebControls.TextBox useremail;
		protected System.Web.UI.WebControls.TextBox useroicq;
		protected System.Web.UI.WebControls.TextBox userhomepage;
		protected System.Web.UI.WebControls.TextBox usersign;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlTable Table3;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox question;
		protected System.Web.UI.WebControls.TextBox txanswer;
		protected System.Web.UI.WebControls.TextBox userface;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			username.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.AddUser1_Button1.click();return false;}";
			password.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.AddUser1_Button1.click();return false;}";
			password1.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.AddUser1_Button1.click();return false;}";
			useremail.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.AddUser1_Button1.click();return false;}";
			useroicq.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.AddUser1_Button1.click();return false;}";
			userhomepage.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.AddUser1_Button1.click();return false;}";
			// Returning CheckFeedback's result lets a false value cancel the postback; the
			// function has to exist in the page's script.
			Button1.Attributes["onclick"]="return CheckFeedback()";	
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			int mbt=0;
			BbsBN.AboutUser aa =new BbsBN.AboutUser();
			mbt=aa.AddUserExits(username.Text.Trim());
			if (mbt == 1)
			{
				Response.Write("<script>alert('该用户已经存在，请选择其他用户名注册！');history.back();</script>");
				// Response.End stops the request here, so a taken name never reaches AddUser
				// below.
				Response.End();
			}
			BbsBN.AboutUser bb =new BbsBN.AboutUser();
			string pass1=FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.Trim(), "MD5");
			string pass2=pass1.Substring(8,pass1.Length-16);   
			// Arguments are passed by position, so their order must match AddUser's; the OICQ
			// field, question and answer are passed without trimming.
			mbt=bb.AddUser(username.Text.Trim(),password.Text.Trim(),usermale.SelectedValue.Trim(),useremail.Text.Trim(),useroicq.Text.ToString(),userhomepage.Text.Trim(),usersign.Text.Trim(),this.userface.Text.Trim(),Request.UserHostAddress.Trim(),question.Text,txanswer.Text);     
			if (mbt == 1)
			{
				TABLE1.Visible = false;
				TABLE2.Visible = true;
				// The mail body joins text with "\n" line breaks and includes the trimmed name and
				// password.
				string Subject="您好：\n";
				Subject+="您已经成为本论坛的一员，以下是您的注册信息：\n";
				Subject=Subject+"用户名："+username.Text.Trim()+"\n";
				Subject=Subject+"密码："+password.Text.Trim()+"\n";
				Subject+="感谢您对我们的关心与支持，论坛的发展需要我们大家共同的努力。\n\n";
				Subject+="----------------------------------------------\n";
				Subject+="----------------------------------------------\n";
				// Any exception from creating AboutJmail is discarded, so a failed mail still lets
				// the cookies and the refresh below go through.
				try
				{
					BbsBN.AboutJmail aj = new BbsBN.AboutJmail("论坛注册信息",Subject,useremail.Text.Trim());
				}
				catch{}
				Response.Cookies["jusername"].Value= username.Text.Trim();
				// The signature is made with a null power and no juserpower cookie is written,
				// unlike the login handlers.
				Response.Cookies["jsign"].Value= BbsBN.LoginClass.Sign(username.Text.Trim(),null);
				// The meta tag is written straight to the output ahead of the page's HTML; the
				// browser moves to index.aspx after 5 seconds.
				Response.Write("<meta http-equiv='refresh' content='5;URL=index.aspx'>");
			}
			else
			{
				Response.Redirect("login.aspx");
			}
		}

		/// <summary>
		/// Switches the view back from Table3 to the form table TABLE1.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			Table3.Visible = false;
			TABLE1.Visible = true;
		}
	}
}
