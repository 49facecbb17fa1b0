// Stand-in for the jmail COM component (w3 JMail) that BbsBN.AboutJmail uses, which can't be had here.
// Only the members the forum calls; the message goes out through System.Net.Mail, to the server
// given to Send on the port that web.config's system.net/mailSettings names.
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace jmail
{
	public interface Message
	{
		bool Silent { get; set; }
		bool Logging { get; set; }
		string Charset { get; set; }
		string From { get; set; }
		string MailServerUserName { get; set; }
		string MailServerPassWord { get; set; }
		string Subject { get; set; }
		string Body { get; set; }
		void AddRecipient(string emailAddress, string recipientName, string pgpKey);
		bool Send(string mailServer, bool enque);
		void Close();
	}

	public class MessageClass : Message
	{
		private MailMessage message = new MailMessage();

		public bool Silent { get; set; }
		public bool Logging { get; set; }
		public string Charset { get; set; }
		public string From { get; set; }
		public string MailServerUserName { get; set; }
		public string MailServerPassWord { get; set; }
		public string Subject { get; set; }
		public string Body { get; set; }

		public void AddRecipient(string emailAddress, string recipientName, string pgpKey)
		{
			message.To.Add(new MailAddress(emailAddress, recipientName));
		}

		/// <summary>
		/// Sends now (enque is ignored). Errors throw unless Silent is set, as the component does.
		/// </summary>
		public bool Send(string mailServer, bool enque)
		{
			Encoding encoding = Encoding.GetEncoding(string.IsNullOrEmpty(Charset) ? "utf-8" : Charset);
			message.From = new MailAddress(From);
			message.Subject = Subject;
			message.SubjectEncoding = encoding;
			message.Body = Body;
			message.BodyEncoding = encoding;
			SmtpClient client = new SmtpClient();
			client.Host = mailServer;
			if (!string.IsNullOrEmpty(MailServerUserName))
				client.Credentials = new NetworkCredential(MailServerUserName, MailServerPassWord);
			try
			{
				client.Send(message);
				return true;
			}
			catch (SmtpException)
			{
				if (!Silent)
					throw;
				return false;
			}
		}

		public void Close()
		{
			message.Dispose();
		}
	}
}
