/*
 * Password recovery form. Page_Load adds client-side key and click handlers. Button1_Click checks
 * that the user exists, then makes a random 6-character password and stores part of its MD5 hex
 * via EditUserLastGet. It then looks the user up again with the security question and answer. A
 * matching row shows its UserPassword value; otherwise a failure link back to the lost-password
 * page is shown.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using BbsBN;
using System.Web.Security;

namespace BbsNet.ArticleData {
	/// <summary>
	///		passget 的摘要说明。
	/// </summary>
	public class passget : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox username;
		protected System.Web.UI.WebControls.TextBox question;
		protected System.Web.UI.WebControls.TextBox txanswer;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.HtmlControls.HtmlTable Table1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE4;

		public AboutUser passget1 = new AboutUser();
		/// <summary>
		/// For each character, 4 random bytes are read as an unsigned integer and reduced modulo
		/// the alphabet length to pick one character; with 36 characters every index falls in
		/// 0..35. passchars must be non-empty since its length is the modulus, and pwdlen 0 returns
		/// an empty string.
		/// </summary>
		public static string MakePassword(string passchars, int pwdlen) {
			string tmpPwd="";
			int tmpValue;
			byte[] rndBytes = new byte[4];
			RNGCryptoServiceProvider rd = new RNGCryptoServiceProvider();
			for(int i=0; i<pwdlen; i++) {
				rd.GetBytes(rndBytes);
				tmpValue=(int)(BitConverter.ToUInt32(rndBytes,0) % (uint)passchars.Length);
				tmpPwd=tmpPwd + passchars[tmpValue];
			}
			return tmpPwd;
		}
		private void Page_Load(object sender, System.EventArgs e) {
			// 在此处放置用户代码以初始化页面
			if(!Page.IsPostBack) {
				// Enter in the user name box clicks the button through its client id
				// "Passget1_Button1" and cancels the default key action.
				username.Attributes["onkeydown"]="if (event.keyCode==13){document.all.Passget1_Button1.click();return false;}";
			}
			// Set on every request; a false return from CheckFeedback cancels the submit.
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e) {
			TABLE2.Visible=false;
			TABLE4.Visible=true;
			int passrs=passget1.PassUserExits (username.Text.Trim());
			if(passrs>0) {
				string passchars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
				string vPassword=MakePassword(passchars, 6);
				
				// The MD5 result is a 32-character hex string; Substring(8, 32 - 16) keeps the 16
				// characters at positions 8 through 23.
				string strTicket = FormsAuthentication.HashPasswordForStoringInConfigFile(vPassword, "MD5");
				string vhashpassword = strTicket.Substring(8,strTicket.Length-16);

				int passupdrs=passget1.EditUserLastGet (username.Text.Trim(),vhashpassword);
				

				DataSet dsPassget=new DataSet();
				dsPassget=passget1.UserDet (username.Text.Trim(),"bbsuser",question.Text,txanswer.Text);
				// Rows come back only when the user name, question and answer all match in
				// UserDet.
				if(dsPassget.Tables[0].Rows.Count>0) {
					string userpass=dsPassget.Tables["bbsuser"].Rows[0]["UserPassword"].ToString();

					HyperLink2.Text="您的密码是："+userpass;
					HyperLink2.NavigateUrl="../login.aspx";
				} else {
					HyperLink2.Text="密码取回失败!";
					HyperLink2.NavigateUrl="../lostpass.aspx";
				}
			} else {
				HyperLink2.Text="密码取回失败,该用户不存在,重新索取..";
				HyperLink2.NavigateUrl="../lostpass.aspx";
			}
		}
	}
}
