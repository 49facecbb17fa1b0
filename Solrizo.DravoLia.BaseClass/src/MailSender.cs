/*
 * Sends one message built from the public fields, with UTF-8 used for the sender's name, the
 * subject and the body. From and FromName make the sender, To is the only recipient and Server the
 * SMTP host. Credentials are set only when UserName is not empty; a failed send throws from
 * SmtpClient.Send.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace Solrizo.DravoLia.BaseClass
{
	/// <summary>
	/// SMTP 发信。端口取 web.config 的 system.net/mailSettings，服务器为 Server
	/// </summary>
	public class MailSender
	{
		public string From;
		public string FromName;
		public string Server;
		public string UserName;
		public string Password;
		public string To;
		public string Subject;
		public string Body;
		public bool IsHtml;

		public void SendMail()
		{
			MailMessage message = new MailMessage(new MailAddress(From, FromName, Encoding.UTF8), new MailAddress(To));
			message.Subject = Subject;
			message.SubjectEncoding = Encoding.UTF8;
			message.Body = Body;
			message.BodyEncoding = Encoding.UTF8;
			message.IsBodyHtml = IsHtml;
			SmtpClient client = new SmtpClient();
			client.Host = Server;
			if (UserName != null && UserName != "")
				client.Credentials = new NetworkCredential(UserName, Password);
			client.Send(message);
		}
	}
}
