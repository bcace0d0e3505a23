using System;
using System.Windows.Forms;
using Utility;

namespace FrontAssistant
{
	/// <summary>
	/// Shows the result of an update check, either one already made or one this form runs. The user
	/// may type another update server and SSL choice and check again; the server that answers is
	/// reported through successfulUpdateServerConection. When the server requires an update the user
	/// may close the application to install it; the caller then reads ApplicationMustClose.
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

		private System.Windows.Forms.Label txtServer;
		private System.Windows.Forms.TextBox edServer;
		private System.Windows.Forms.CheckBox ckUseSSL;
		private System.Windows.Forms.Button btCheck;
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
			: this(evRequired, evConnected, strIp, Settings.WebUpdaterName, strVersion, bSSL)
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
			edServer.Text = strIp;
			ckUseSSL.Checked = bSSL;
			this.Text = MultiLang.ml.ml_string(297, "Check for Updates...");
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
		}

		private void InitializeComponent()
		{
			this.txtServer = new System.Windows.Forms.Label();
			this.edServer = new System.Windows.Forms.TextBox();
			this.ckUseSSL = new System.Windows.Forms.CheckBox();
			this.btCheck = new System.Windows.Forms.Button();
			this.txtStatus = new System.Windows.Forms.Label();
			this.btOk = new System.Windows.Forms.Button();
			this.btLater = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btLater);
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.txtStatus);
			this.ClientArea.Controls.Add(this.btCheck);
			this.ClientArea.Controls.Add(this.ckUseSSL);
			this.ClientArea.Controls.Add(this.edServer);
			this.ClientArea.Controls.Add(this.txtServer);
			this.ClientArea.Size = new System.Drawing.Size(340, 150);
			// 
			// txtServer
			// 
			this.txtServer.Location = new System.Drawing.Point(10, 14);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(85, 16);
			this.txtServer.Text = "Update server:";
			// 
			// edServer
			// 
			this.edServer.Location = new System.Drawing.Point(95, 11);
			this.edServer.Name = "edServer";
			this.edServer.Size = new System.Drawing.Size(175, 20);
			// 
			// ckUseSSL
			// 
			this.ckUseSSL.Location = new System.Drawing.Point(95, 36);
			this.ckUseSSL.Name = "ckUseSSL";
			this.ckUseSSL.Size = new System.Drawing.Size(120, 20);
			this.ckUseSSL.Text = "Use SSL";
			// 
			// btCheck
			// 
			this.btCheck.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btCheck.ForeColor = System.Drawing.Color.White;
			this.btCheck.Location = new System.Drawing.Point(275, 8);
			this.btCheck.Name = "btCheck";
			this.btCheck.Size = new System.Drawing.Size(60, 26);
			this.btCheck.Text = "Check";
			this.btCheck.Click += new System.EventHandler(this.btCheck_Click);
			// 
			// txtStatus
			// 
			this.txtStatus.Location = new System.Drawing.Point(10, 62);
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.Size = new System.Drawing.Size(320, 48);
			this.txtStatus.Text = "Checking for updates...";
			// 
			// btOk
			// 
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Location = new System.Drawing.Point(110, 114);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(120, 26);
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			// 
			// btLater
			// 
			this.btLater.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btLater.ForeColor = System.Drawing.Color.White;
			this.btLater.Location = new System.Drawing.Point(175, 114);
			this.btLater.Name = "btLater";
			this.btLater.Size = new System.Drawing.Size(120, 26);
			this.btLater.Text = "Later";
			this.btLater.Visible = false;
			// 
			// FrmUpdateCheck
			// 
			this.ClientSize = new System.Drawing.Size(346, 179);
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
			btCheck_Click(btCheck, EventArgs.Empty);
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

		/// <summary>
		/// Checks again against the server and SSL choice typed in the dialog.
		/// </summary>
		private void btCheck_Click(object sender, System.EventArgs e)
		{
			m_strIp = edServer.Text.Trim();
			m_bSSL = ckUseSSL.Checked;
			txtStatus.Text = "Checking for updates...";
			// a required update found by an earlier check no longer stands
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
			btOk.Left = 110;
			btLater.Visible = false;
			new WebUpdaterThread(m_strAppName, m_strVersion, m_strIp, this, new WebUpdaterThread.OnWebUpdater(ShowResult), m_bSSL).Start();
		}

		private void btOk_Click(object sender, System.EventArgs e)
		{
			m_bMustClose = btLater.Visible;
			this.DialogResult = DialogResult.OK;
		}
	}
}
