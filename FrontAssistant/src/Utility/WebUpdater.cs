using System;
using System.Net;

namespace Utility
{
	/// <summary>
	/// Asks the update server for the newest and the minimum version of a product and compares them with
	/// the running version. Request: GET http(s)://&lt;server&gt;/update?app=&lt;name&gt;; answer: text lines
	/// "newest=x.y.z" and "minimum=x.y.z".
	/// </summary>
	public class WebUpdater
	{
		/// <summary>
		/// FAILED: no answer or an unreadable one. REQUIRED: older than the minimum. AVAILABLE: older than
		/// the newest. CURRENT: the newest or later.
		/// </summary>
		public enum WebUpdateStatus
		{
			UNKNOWN,
			FAILED,
			CURRENT,
			AVAILABLE,
			REQUIRED
		}

		#region Constructor
		public WebUpdater(string strAppName, string strVersion, string strServer, bool bSSL)
		{
			m_strAppName	= strAppName;
			m_strVersion	= strVersion;
			m_strServer		= strServer;
			m_bSSL			= bSSL;
		}
		#endregion

		#region Properties
		public WebUpdateStatus Status
		{
			get { return m_Status; }
		}
		public string NewestVersion
		{
			get { return m_strNewest; }
		}
		public string MinimumVersion
		{
			get { return m_strMinimum; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Asks the server (blocking) and sets Status and the two versions.
		/// </summary>
		public void Check()
		{
			try
			{
				string strUrl = (m_bSSL ? "https://" : "http://") + m_strServer + "/update?app=" + Uri.EscapeDataString(m_strAppName);
				string strAnswer;
				using (WebClient wc = new WebClient())
					strAnswer = wc.DownloadString(strUrl);
				foreach (string strLine in strAnswer.Split('\n'))
				{
					int nEqual = strLine.IndexOf('=');
					if (nEqual < 0)
						continue;
					string strName = strLine.Substring(0, nEqual).Trim();
					if (strName == "newest")
						m_strNewest = strLine.Substring(nEqual + 1).Trim();
					else if (strName == "minimum")
						m_strMinimum = strLine.Substring(nEqual + 1).Trim();
				}
				System.Version version = new System.Version(m_strVersion);
				if (version < new System.Version(m_strMinimum))
					m_Status = WebUpdateStatus.REQUIRED;
				else if (version < new System.Version(m_strNewest))
					m_Status = WebUpdateStatus.AVAILABLE;
				else
					m_Status = WebUpdateStatus.CURRENT;
			}
			catch (Exception)
			{
				// Network errors and a missing or malformed version all mean the check failed.
				m_Status = WebUpdateStatus.FAILED;
			}
		}
		#endregion

		#region Internals
		private string			m_strAppName;
		private string			m_strVersion;
		private string			m_strServer;
		private bool			m_bSSL;
		private string			m_strNewest;
		private string			m_strMinimum;
		private WebUpdateStatus	m_Status = WebUpdateStatus.UNKNOWN;
		#endregion
	}
}
