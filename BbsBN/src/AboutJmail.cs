/*
 * Sends one email as a side effect of construction, through a jmail message object. The SMTP user,
 * password, sender, host and charset are read from appSettings keys under BbsNet.MailConfig.
 */
using System;
using System.Web.Security;
using System.Configuration;

namespace BbsBN
{
	public class AboutJmail
	{
		public AboutJmail(string SubjectA,string BodyA,string ToEmailA)
		{
		    
			string Username,Password,Email,EmailHost,EmailCharset;
			Username=ConfigurationSettings.AppSettings["BbsNet.MailConfigUserName"];
			Password=ConfigurationSettings.AppSettings["BbsNet.MailConfigPassWord"];
			Email=ConfigurationSettings.AppSettings["BbsNet.MailConfigFromEmail"];
			EmailHost=ConfigurationSettings.AppSettings["BbsNet.MailConfigEmailHost"];
			EmailCharset=ConfigurationSettings.AppSettings["BbsNet.MailConfigEmailCharset"];
			
			System.DateTime dt = System.DateTime.Now;
			string Subject=SubjectA;             
			string Body=BodyA;              
			string ToEmail=ToEmailA;
			jmail.Message oMsg; 				
			oMsg = new jmail.MessageClass(); 
			oMsg.Silent = false; 
			oMsg.Logging = true; 
			oMsg.Charset=EmailCharset;
			oMsg.AddRecipient(ToEmail, "", "");             
			oMsg.From = Email; 
			oMsg.MailServerUserName = Username; 
			oMsg.MailServerPassWord = Password; 
			oMsg.Subject = Subject;				
			// Appends a newline and the send time, DateTime.Now in its default string format, to
			// the body.
			oMsg.Body = Body+"\n"+dt; 
			oMsg.Send(EmailHost, false); 
			oMsg.Close();
		}
	}
}
