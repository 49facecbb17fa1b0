/*
 * A login user control: on its first load it makes Enter in the name or password box click the
 * login button, and it stores the last path piece of the referring URL in a "lastlink" cookie. On
 * click it checks the credentials with login.UsernameCount. A result of exactly 1 loads the user
 * row through UsernameDet and writes the jusername, juserpower and jsign cookies, then redirects
 * to logintip.aspx. Any other result redirects to login2.aspx.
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
	///		UserLogin 的摘要说明。
	/// </summary>
	public class UserLogin : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox username;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.TextBox password;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.RadioButtonList CookieDate;
		protected System.Web.UI.WebControls.Button LoginHavier;
		protected System.Web.UI.WebControls.HyperLink HyperLink3;
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected string pass1;
		protected string pass2;
		public BbsBN.LoginClass login = new BbsBN.LoginClass();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.Page.IsPostBack)
			{
				// The script looks up the element id UserLogin1_LoginHavier, so it finds the
				// button only when this control sits on the page with the id UserLogin1.
				username.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.UserLogin1_LoginHavier.click();return false;}";
				password.Attributes["onkeydown"] = "if (event.keyCode==13){document.all.UserLogin1_LoginHavier.click();return false;}";
				if(Request.UrlReferrer!=null)
				{
					string lref=Request.UrlReferrer.ToString();
					string s=lref;
					string[] ss=s.Split('/');
					Response.Cookies["lastlink"].Value=ss[ss.Length-1];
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.LoginHavier.Click += new System.EventHandler(this.LoginHavier_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void LoginHavier_Click(object sender, System.EventArgs e)
		{
			pass1=FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.Trim(), "MD5");
			// Substring(8, Length-16) keeps the middle 16 of MD5's 32 hex characters, indexes 8
			// through 23.
			pass2=pass1.Substring(8,pass1.Length-16); 
			int exit;
			exit=login.UsernameCount(username.Text.Trim().Replace("'","''"),password.Text.Trim());
			// Only a count of exactly 1 is success; zero or several matches both go to
			// login2.aspx.
			if(exit==1)
			{
				// A SelectedValue that is not a number makes Convert.ToInt32 throw; 0 leaves the
				// cookies without Expires, so they last only for the browser session.
				int dat=Convert.ToInt32(CookieDate.SelectedValue.ToString());
				if(dat!=0)
				{
					DataSet userds;
					userds=new DataSet();
					userds=login.UsernameDet(username.Text.Trim(),"bbsuser");
					// Column 1 holds the name and column 2 the power; an empty "bbsuser" table
					// makes Rows[0] throw.
					Response.Cookies["jusername"].Value= userds.Tables["bbsuser"].Rows[0][1].ToString();
					Response.Cookies["jusername"].Expires= System.DateTime.Now.AddDays(dat);
					Response.Cookies["juserpower"].Value= userds.Tables["bbsuser"].Rows[0][2].ToString();
					Response.Cookies["juserpower"].Expires= System.DateTime.Now.AddDays(dat);
					// The signature is built from the values just placed on the response cookies,
					// so it must follow both assignments above.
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
				Response.Redirect("logintip.aspx");
			}
			else
			{
				Response.Redirect("login2.aspx");
			}
		}
	}
}
