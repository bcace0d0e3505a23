// Stand-in for the CRM client library's connection: the organisation is a data file named by the Url.
using System;
using System.Data.Common;

namespace Microsoft.Xrm.Client
{
	public class CrmConnection
	{
		internal string Username { get; private set; }
		internal string Password { get; private set; }

		/// <summary>The Url, resolved against the program's folder when it is relative.</summary>
		public Uri ServiceUri { get; private set; }

		public static CrmConnection Parse(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
			return new CrmConnection
			{
				ServiceUri = new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory), (string)builder["Url"]),
				Username = (string)builder["Username"],
				Password = (string)builder["Password"],
			};
		}
	}
}
