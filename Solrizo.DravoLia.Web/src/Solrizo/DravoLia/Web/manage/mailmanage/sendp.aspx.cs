/*
 * Sends one plain-text message to every member person that has an email address, when the check
 * box is ticked and the button is clicked. GetMememails reads the person list and joins the
 * non-empty emails into one semicolon-separated string after a fixed first address. The click
 * handler splits that string and calls SendEmail once per address. SendEmail builds a new sender
 * object from configuration values each time, and takes the subject and body from the page
 * controls.
 */
namespace Solrizo.DravoLia.Web.manage.mailmanage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.DravoLia.BaseClass;
	using BaseConfManage = Solrizo.DravoLia.BaseClass.BaseConfManager;
	using MailSenderM = Solrizo.DravoLia.BaseClass.MailSender;
		
	public class sendp : BasePage
	{
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.TextBox txtitle;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlTextArea txcontent;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			base.Code = "001008";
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

		public string GetMememails()
		{
			MemberpersonBN mebr = new MemberpersonBN(this.Page);
			DataTable dt=mebr.GetList();
			System.Text.StringBuilder info=new System.Text.StringBuilder();
			// Each email is appended with a leading semicolon and empty ones are skipped, so rows
			// "p@x", "" give fixed;p@x and the string never ends with a separator.
			info.Append("admin@mail.example");
			for(int i=0;i<dt.Rows.Count;i++)
			{
				if(dt.Rows[i]["email"].ToString()!="")
					info.Append(";"+dt.Rows[i]["email"]);		
			}
			return info.ToString();
		}

		private void SendEmail(string receiver,string title,string content)
		{
			// All settings are read from configuration on every call, so a list of 50 addresses
			// performs 50 sets of lookups.
			string sender = BaseConfManage.GetKeyValue("MailSender");
			string to	  = receiver;
			string mailserver = BaseConfManage.GetKeyValue("MailServer");
			string userName = BaseConfManage.GetKeyValue("MailUserName");
			string passWord = BaseConfManage.GetKeyValue("MailPassWord");
			
			MailSenderM mailmessage = new MailSenderM() ;
			mailmessage.From	   = sender ;
			mailmessage.FromName = BaseConfManage.GetKeyValue("WebTitle") ;
			mailmessage.IsHtml   = false ;
			mailmessage.Server = mailserver ;
			mailmessage.UserName = userName ;
			mailmessage.Password = passWord ;
			mailmessage.To	   = to ;
			mailmessage.Subject  = txtitle.Text ; //标题
			mailmessage.Body	   = txcontent.Value; //内容
			mailmessage.SendMail() ;
			mailmessage = null ;
		}
		private void Button1_Click(object sender, System.EventArgs e)
		{
			if(this.CheckBox1.Checked)
			{
				string allcomails=GetMememails();
				if(allcomails.EndsWith(";"))
					allcomails=allcomails.Substring(0,allcomails.Length-1);
			
				// Recipients are mailed one after another in the order they were listed, and the
				// success dialog appears only after the loop finishes.
				foreach(string onecom in allcomails.Split(new Char[] {';'}))
				{
					SendEmail(onecom,this.txtitle.Text,this.txcontent.Value);
				}
				CommonDialog.Show("邮件发送成功!");
			}

		}
	}
}
