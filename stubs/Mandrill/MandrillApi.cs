// Stand-in for the Mandrill e-mail API client: the account is mandrill-account.xml beside this assembly, and
// messages go through System.Net.Mail into the account's pickup folder as .eml files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Xml.Linq;

namespace Mandrill
{
	public class MandrillApi
	{
		private string m_apiKey;

		public MandrillApi(string apiKey, bool suppressWrap = false)
		{
			m_apiKey = apiKey;
		}

		/// <summary>The account of the API key; throws when the key is unknown.</summary>
		public UserInfo UserInfo()
		{
			return new UserInfo { reputation = (int)Account().Attribute("reputation") };
		}

		/// <summary>Sends the message to each recipient on its own, one result per recipient.</summary>
		public List<EmailResult> SendMessage(EmailMessage message)
		{
			SmtpClient smtp = new SmtpClient
			{
				DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory,
				PickupDirectoryLocation = Directory.CreateDirectory(Path.Combine(Folder(), (string)Account().Attribute("pickup"))).FullName,
			};
			List<EmailResult> results = new List<EmailResult>();
			foreach (EmailAddress to in message.to)
			{
				smtp.Send(new MailMessage(new MailAddress(message.from_email), new MailAddress(to.email, to.name)) { Subject = message.subject, Body = message.text });
				results.Add(new EmailResult { email = to.email, status = "sent" });
			}
			return results;
		}

		private static string Folder()
		{
			return Path.GetDirectoryName(typeof(MandrillApi).Assembly.Location);
		}

		private XElement Account()
		{
			XElement account = XElement.Load(Path.Combine(Folder(), "mandrill-account.xml"));
			if ((string)account.Attribute("key") != m_apiKey)
				throw new InvalidOperationException("Invalid API key");
			return account;
		}
	}
}
