using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Popup shown for a ringing call: line, caller, the line's greeting and the actions the
	/// call control module puts in blActions. Popups stack upwards from the bottom right corner
	/// of the work area.
	/// </summary>
	public class dlgCallControlDisposition : FormPopup
	{
		private string				m_oidCall;
		private Rectangle			m_rWorkArea;

		public System.Windows.Forms.Label txtLine;
		public System.Windows.Forms.Label txtCallerName;
		private System.Windows.Forms.Label txtGreeting;
		public ButtonList			blActions;

		public string OidCall
		{
			get { return m_oidCall; }
			set { m_oidCall = value; }
		}

		public string Greeting
		{
			get { return txtGreeting.Text; }
			set { txtGreeting.Text = value; }
		}

		public dlgCallControlDisposition(string oidCall, Rectangle rWorkArea)
		{
			m_oidCall = oidCall;
			m_rWorkArea = rWorkArea;
			InitializeComponent();
			this.Text = MultiLang.ml.ml_string(172, "Ringing");
		}

		private void InitializeComponent()
		{
			this.txtLine = new System.Windows.Forms.Label();
			this.txtCallerName = new System.Windows.Forms.Label();
			this.txtGreeting = new System.Windows.Forms.Label();
			this.blActions = new ButtonList();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.blActions);
			this.ClientArea.Controls.Add(this.txtGreeting);
			this.ClientArea.Controls.Add(this.txtCallerName);
			this.ClientArea.Controls.Add(this.txtLine);
			this.ClientArea.Size = new System.Drawing.Size(260, 170);
			// 
			// txtLine
			// 
			this.txtLine.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.txtLine.Location = new System.Drawing.Point(8, 6);
			this.txtLine.Name = "txtLine";
			this.txtLine.Size = new System.Drawing.Size(244, 18);
			// 
			// txtCallerName
			// 
			this.txtCallerName.Location = new System.Drawing.Point(8, 26);
			this.txtCallerName.Name = "txtCallerName";
			this.txtCallerName.Size = new System.Drawing.Size(244, 18);
			// 
			// txtGreeting
			// 
			this.txtGreeting.ForeColor = System.Drawing.Color.DimGray;
			this.txtGreeting.Location = new System.Drawing.Point(8, 46);
			this.txtGreeting.Name = "txtGreeting";
			this.txtGreeting.Size = new System.Drawing.Size(244, 30);
			// 
			// blActions
			// 
			this.blActions.Location = new System.Drawing.Point(8, 78);
			this.blActions.Name = "blActions";
			this.blActions.Size = new System.Drawing.Size(244, 90);
			// 
			// dlgCallControlDisposition
			// 
			this.ClientSize = new System.Drawing.Size(266, 199);
			this.Name = "dlgCallControlDisposition";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.ClientArea.ResumeLayout(false);
		}

		/// <summary>
		/// The popup leaves the focus where it is, so call control keys keep reaching the main window.
		/// </summary>
		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>
		/// Shows the popup at place nIndex: 0 is the bottom right corner, each next one sits
		/// above the previous one and the column starts again when it reaches the top.
		/// </summary>
		public void Init(int nIndex)
		{
			int nPerColumn = Math.Max(1, m_rWorkArea.Height / Height);
			Location = new Point(m_rWorkArea.Right - Width, m_rWorkArea.Bottom - (nIndex % nPerColumn + 1) * Height);
			Show();
		}

		/// <summary>
		/// Closes the popup; the owner's Closing handler keeps it for reuse.
		/// </summary>
		public void UnInit()
		{
			Close();
		}
	}
}
