using System;
using System.ComponentModel;
using System.Threading;

namespace Utility
{
	/// <summary>
	/// Runs a WebUpdater check on a background thread and reports it through the sync object's thread
	/// (the UI thread of a control).
	/// </summary>
	public class WebUpdaterThread
	{
		public delegate void OnWebUpdater(WebUpdater updater);

		public WebUpdaterThread(string strAppName, string strVersion, string strServer, ISynchronizeInvoke sync, OnWebUpdater onWebUpdater, bool bSSL)
		{
			m_Updater		= new WebUpdater(strAppName, strVersion, strServer, bSSL);
			m_Sync			= sync;
			m_OnWebUpdater	= onWebUpdater;
		}

		public void Start()
		{
			Thread thread = new Thread(new ThreadStart(Run));
			thread.IsBackground = true;
			thread.Start();
		}

		private void Run()
		{
			m_Updater.Check();
			if (m_Sync != null && m_Sync.InvokeRequired)
				m_Sync.BeginInvoke(m_OnWebUpdater, new object[] { m_Updater });
			else
				m_OnWebUpdater(m_Updater);
		}

		private WebUpdater			m_Updater;
		private ISynchronizeInvoke	m_Sync;
		private OnWebUpdater		m_OnWebUpdater;
	}
}
