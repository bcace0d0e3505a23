/*
 * Builds the about box inside FormPopup's ClientArea: the constructor lays out the controls, sets
 * the localized title, name, version and button texts, and fills and reveals the details box only
 * when bCtrlHeld is true.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Shows the application name and version. Opened with Ctrl held, it also lists the build
	/// details of Version.VersionInfo and the runtime version.
	/// </summary>
	public class dlgAbout : FormPopup
	{
		private System.Windows.Forms.Label txtAppName;
		private System.Windows.Forms.Label txtVersion;
		private System.Windows.Forms.TextBox edDetails;
		private System.Windows.Forms.Button btOk;

		public dlgAbout(string strAppName, string strVersion, bool bCtrlHeld)
		{
			InitializeComponent();
			this.Text = MultiLang.ml.ml_string(298, "About");
			txtAppName.Text = strAppName;
			txtVersion.Text = MultiLang.ml.ml_string(764, "Version ") + strVersion;
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
			if (!bCtrlHeld)
				return;

			Hashtable info = (Hashtable)Version.VersionInfo.Instance;
			foreach (string key in info.Keys)
				edDetails.AppendText(key + "=" + (string)info[key] + Environment.NewLine);
			edDetails.AppendText("CLR=" + Environment.Version.ToString());
			edDetails.Visible = true;
			// The details box sits at 60 and is 120 high, so the client area and OK button move
			// down 130 to make room for it.
			this.ClientArea.Height += 130;
			btOk.Top += 130;
		}

		private void InitializeComponent()
		{
			this.txtAppName = new System.Windows.Forms.Label();
			this.txtVersion = new System.Windows.Forms.Label();
			this.edDetails = new System.Windows.Forms.TextBox();
			this.btOk = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.edDetails);
			this.ClientArea.Controls.Add(this.txtVersion);
			this.ClientArea.Controls.Add(this.txtAppName);
			this.ClientArea.Size = new System.Drawing.Size(320, 100);
			// 
			// txtAppName
			// 
			this.txtAppName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.txtAppName.Location = new System.Drawing.Point(10, 10);
			this.txtAppName.Name = "txtAppName";
			this.txtAppName.Size = new System.Drawing.Size(300, 22);
			this.txtAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtVersion
			// 
			this.txtVersion.Location = new System.Drawing.Point(10, 36);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.Size = new System.Drawing.Size(300, 18);
			this.txtVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// edDetails
			// 
			this.edDetails.Location = new System.Drawing.Point(10, 60);
			this.edDetails.Multiline = true;
			this.edDetails.Name = "edDetails";
			this.edDetails.ReadOnly = true;
			this.edDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edDetails.Size = new System.Drawing.Size(300, 120);
			this.edDetails.Visible = false;
			// 
			// btOk
			// 
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Location = new System.Drawing.Point(120, 64);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(80, 26);
			// 
			// dlgAbout
			// 
			this.AcceptButton = this.btOk;
			this.ClientSize = new System.Drawing.Size(326, 129);
			this.Name = "dlgAbout";
			this.ClientArea.ResumeLayout(false);
		}
	}
}
