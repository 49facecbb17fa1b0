/*
 * A header user control that shows a login form or, when a jusername cookie is present, a greeting
 * with a new-message notice. Every request also loads member, topic and post counts into three
 * public string fields. Its login button runs the same credential check and cookie-writing steps
 * as UserLogin, with the lifetime picked from a drop-down.
 */
namespace BbsNet.Include
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		logininfo 的摘要说明。
	/// </summary>

	public class logininfo : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox username;
		protected System.Web.UI.WebControls.TextBox password;
		protected System.Web.UI.WebControls.DropDownList CookieDate;
		protected System.Web.UI.WebControls.Button LoginHavier;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink9;
		protected System.Web.UI.WebControls.Label lusername;
		protected System.Web.UI.WebControls.HyperLink HyperLink4;
		protected System.Web.UI.WebControls.HyperLink HyperLink6;
		protected System.Web.UI.WebControls.HyperLink HyperLink5;
		protected System.Web.UI.WebControls.HyperLink HyperLink8;
		protected System.Web.UI.WebControls.HyperLink HyperLink3;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.HyperLink HyperLink7;
		public BbsBN.LoginClass login = new BbsBN.LoginClass();
		public string MemNum = "";							//统计字符串
		public string TopicNum = "";						//统计字符串
		public string TieNum = "";							//统计字符串
		protected string pass1;
		protected string pass2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Whether the cookie is present is all that picks the view: TABLE1 with the login form
			// is hidden for a signed-in name, and TABLE2 is hidden otherwise.
			if(Request.Cookies["jusername"] !=null)
			{
				TABLE1.Visible = false;
				lusername.Text = Request.Cookies["jusername"].Value;
				int pmNum=0;
				// MessageExits is queried with the cookie's name; only a positive count makes
				// HyperLink7 visible, otherwise it keeps the visibility set in the markup.
				pmNum=login.MessageExits(Request.Cookies["jusername"].Value.ToString());
				if(pmNum>0)
				{
					HyperLink7.Visible=true;
					// For pmNum 3 the text reads "[您有<B>3</B>条新的短消息]", followed by a bgsound
					// element that plays mail.wav.
					HyperLink7.Text="[您有<B>"+pmNum+"</B>条新的短消息]<bgsound src=\"../../images/mail.wav\" border=0>";
				}
			}
			else
			{
				TABLE2.Visible = false;
			}

			if(!this.Page.IsPostBack)
			{
				// This script targets Indexhead1_LoginHavier, so the control must be placed with
				// the id Indexhead1 for Enter to find the button.
				username.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.Indexhead1_LoginHavier.click();return false;}";
				password.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.Indexhead1_LoginHavier.click();return false;}";
			}
			// getInfo runs on postbacks too, so the three counts are queried again even when the
			// click handler, which runs after Load, goes on to redirect.
			getInfo();
		}
//论坛系统概况
private void getInfo()
{
	BbsBN.MainTable bbt = new BbsBN.MainTable();
	// Each count is turned into a string here for the markup to show, and a new MainTable is made
	// on each call.
	MemNum = bbt.GetUserCount().ToString();
	TopicNum = bbt.GetTopicCount().ToString();
	TieNum = bbt.GetTieziCount().ToString();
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
			this.LoginHavier.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Wired to LoginHavier in InitializeComponent; it follows UserLogin's handler step for
		/// step.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			pass1=FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.Trim(), "MD5");
			pass2=pass1.Substring(8,pass1.Length-16); 
			int exit;
			exit=login.UsernameCount(username.Text.Trim().Replace("'","''"),password.Text.Trim());
			if(exit==1)
			{
				// A value of 0 from the drop-down means session-only cookies; any other value is
				// the number of days they persist.
				int dat=Convert.ToInt32(CookieDate.SelectedValue.ToString());
				if(dat!=0)
				{
					DataSet userds;
					userds=new DataSet();
					userds=login.UsernameDet(username.Text.Trim(),"bbsuser");
						Response.Cookies["jusername"].Value= userds.Tables["bbsuser"].Rows[0][1].ToString();
						Response.Cookies["jusername"].Expires= System.DateTime.Now.AddDays(dat);
						Response.Cookies["juserpower"].Value= userds.Tables["bbsuser"].Rows[0][2].ToString();
						Response.Cookies["juserpower"].Expires= System.DateTime.Now.AddDays(dat);
						// Signed from the two cookie values set just above, so the signature
						// matches what the browser receives.
						Response.Cookies["jsign"].Value= BbsBN.LoginClass.Sign(Response.Cookies["jusername"].Value,Response.Cookies["juserpower"].Value);
						Response.Cookies["jsign"].Expires= System.DateTime.Now.AddDays(dat);
				}
				else
				{
					DataSet userds;
					userds=new DataSet();
					userds=login.UsernameDet(username.Text.Trim(),"bbsuser");
						Response.Cookies["jusername"].Value= userds.Tables["bbsuser"].Rows[0][1].ToString();
						Response.Cookies["juserpower"].Value= userds.Tables["bbsuser"].Rows[0][2].ToString();
						Response.Cookies["jsign"].Value= BbsBN.LoginClass.Sign(Response.Cookies["jusername"].Value,Response.Cookies["juserpower"].Value);
				}
				// Response.Redirect ends the response here, so nothing after it in the request
				// runs.
				Response.Redirect("logintip.aspx");
			}
			else
			{
				Response.Redirect("login2.aspx");
			}		
		}
	}
}
