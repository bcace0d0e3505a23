using System;
using System.Windows.Forms;
using Utility;

namespace FrontAssistant
{
	/// <summary>
	/// Shows the result of an update check, either one already made or one this form runs. When
	/// the server requires an update the user may close the application to install it; the
	/// caller then reads ApplicationMustClose.
	/// </summary>
	public class FrmUpdateCheck : FormPopup
	{
		public delegate void requiredUpdateDetected();
		public delegate void successfulUpdateServerConection(string updateServerIP, bool bUseSSL);

		private WebUpdater							m_updater;
		private requiredUpdateDetected				m_evRequired;
		private successfulUpdateServerConection		m_evConnected;
		private string								m_strIp;
		private string								m_strAppName;
		private string								m_strVersion;
		private bool								m_bSSL;
		private bool								m_bMustClose;

		private System.Windows.Forms.Label txtStatus;
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btLater;

		public bool ApplicationMustClose
		{
			get { return m_bMustClose; }
		}

		/// <summary>
		/// Shows the result of a check already made.
		/// </summary>
		public FrmUpdateCheck(WebUpdater updater, requiredUpdateDetected evRequired, successfulUpdateServerConection evConnected,
			string strIp, string strVersion, bool bSSL)
			: this(evRequired, evConnected, strIp, "", strVersion, bSSL)
		{
			m_updater = updater;
		}

		/// <summary>
		/// Runs the check for strAppName at strVersion against the update server strIp.
		/// </summary>
		public FrmUpdateCheck(requiredUpdateDetected evRequired, successfulUpdateServerConection evConnected,
			string strIp, string strAppName, string strVersion, bool bSSL)
		{
			m_evRequired = evRequired;
			m_evConnected = evConnected;
			m_strIp = strIp;
			m_strAppName = strAppName;
			m_strVersion = strVersion;
			m_bSSL = bSSL;
			InitializeComponent();
			this.Text = MultiLang.ml.ml_string(297, "Check for Updates...");
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
		}

		private void InitializeComponent()
		{
			this.txtStatus = new System.Windows.Forms.Label();
			this.btOk = new System.Windows.Forms.Button();
			this.btLater = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btLater);
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.txtStatus);
			this.ClientArea.Size = new System.Drawing.Size(340, 110);
			// 
			// txtStatus
			// 
			this.txtStatus.Location = new System.Drawing.Point(10, 10);
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.Size = new System.Drawing.Size(320, 54);
			this.txtStatus.Text = "Checking for updates...";
			// 
			// btOk
			// 
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Location = new System.Drawing.Point(110, 74);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(120, 26);
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			// 
			// btLater
			// 
			this.btLater.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btLater.ForeColor = System.Drawing.Color.White;
			this.btLater.Location = new System.Drawing.Point(175, 74);
			this.btLater.Name = "btLater";
			this.btLater.Size = new System.Drawing.Size(120, 26);
			this.btLater.Text = "Later";
			this.btLater.Visible = false;
			// 
			// FrmUpdateCheck
			// 
			this.ClientSize = new System.Drawing.Size(346, 139);
			this.Name = "FrmUpdateCheck";
			this.ClientArea.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (m_updater != null)
			{
				ShowResult(m_updater);
				return;
			}
			new WebUpdaterThread(m_strAppName, m_strVersion, m_strIp, this, new WebUpdaterThread.OnWebUpdater(ShowResult), m_bSSL).Start();
		}

		/// <summary>
		/// Runs on the UI thread. When the server answered its address is kept; a required update
		/// is reported to the owner and offers to close the application.
		/// </summary>
		private void ShowResult(WebUpdater updater)
		{
			switch (updater.Status)
			{
				case WebUpdater.WebUpdateStatus.FAILED:
					txtStatus.Text = "Unable to connect to the update server " + m_strIp + ".";
					return;
				case WebUpdater.WebUpdateStatus.CURRENT:
					txtStatus.Text = "The application is up to date.";
					break;
				case WebUpdater.WebUpdateStatus.AVAILABLE:
					txtStatus.Text = "Version " + updater.NewestVersion + " is available.";
					break;
				case WebUpdater.WebUpdateStatus.REQUIRED:
					if (m_evRequired != null)
						m_evRequired();
					txtStatus.Text = MultiLang.ml.ml_string(307, "Application is not running minimum version, update is required.") +
						"\nClose the application to install the update.";
					btOk.Text = "Close application";
					btOk.Left = 45;
					btLater.Visible = true;
					break;
			}
			if (m_evConnected != null)
				m_evConnected(m_strIp, m_bSSL);
		}

		private void btOk_Click(object sender, System.EventArgs e)
		{
			m_bMustClose = btLater.Visible;
			this.DialogResult = DialogResult.OK;
		}
	}
}
