// Stand-in for the Mandrill e-mail API's message and account types.
using System.Collections.Generic;

namespace Mandrill
{
	public class EmailAddress
	{
		public string email { get; set; }
		public string name { get; set; }
	}

	public class EmailMessage
	{
		public List<EmailAddress> to { get; set; }
		public string from_email { get; set; }
		public string subject { get; set; }
		public string text { get; set; }
	}

	public class EmailResult
	{
		public string email { get; set; }
		public string status { get; set; }
	}

	public class UserInfo
	{
		public int reputation { get; set; }
	}
}
