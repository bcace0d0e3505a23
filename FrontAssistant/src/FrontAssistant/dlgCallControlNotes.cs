/*
 * Popup that shows the caller's name, number and line in labels that the caller fills in, above a
 * multiline box for the notes. OK closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Edits the notes of call OidCall. The caller reads edNotes after OK.
	/// </summary>
	public class dlgCallControlNotes : FormPopup
	{
		/// <summary>
		/// Starts empty. Code here only stores it through OidCall and never reads it.
		/// </summary>
		private string				m_oidCall = "";

		public System.Windows.Forms.Label txtCallerName;
		public System.Windows.Forms.Label txtCallerNumber;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label txtLine;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox edNotes;
		private System.Windows.Forms.Button btOk;

		public string OidCall
		{
			get { return m_oidCall; }
			set { m_oidCall = value; }
		}

		public dlgCallControlNotes()
		{
			InitializeComponent();
			this.Text = MultiLang.ml.ml_string(816, "Edit Call Notes");
			label1.Text = MultiLang.ml.ml_string(51, "Line:");
			label2.Text = MultiLang.ml.ml_string(205, "Notes");
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
			// Focus starts in the notes box, so the user can type without clicking first.
			ActiveControl = edNotes;
		}

		private void InitializeComponent()
		{
			this.txtCallerName = new System.Windows.Forms.Label();
			this.txtCallerNumber = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtLine = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.edNotes = new System.Windows.Forms.TextBox();
			this.btOk = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.edNotes);
			this.ClientArea.Controls.Add(this.label2);
			this.ClientArea.Controls.Add(this.txtLine);
			this.ClientArea.Controls.Add(this.label1);
			this.ClientArea.Controls.Add(this.txtCallerNumber);
			this.ClientArea.Controls.Add(this.txtCallerName);
			this.ClientArea.Size = new System.Drawing.Size(320, 230);
			// 
			// txtCallerName
			// 
			this.txtCallerName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.txtCallerName.Location = new System.Drawing.Point(10, 10);
			this.txtCallerName.Name = "txtCallerName";
			this.txtCallerName.Size = new System.Drawing.Size(300, 18);
			// 
			// txtCallerNumber
			// 
			this.txtCallerNumber.Location = new System.Drawing.Point(10, 30);
			this.txtCallerNumber.Name = "txtCallerNumber";
			this.txtCallerNumber.Size = new System.Drawing.Size(300, 18);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 18);
			// 
			// txtLine
			// 
			this.txtLine.Location = new System.Drawing.Point(60, 50);
			this.txtLine.Name = "txtLine";
			this.txtLine.Size = new System.Drawing.Size(250, 18);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 74);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(300, 18);
			// 
			// edNotes
			// 
			this.edNotes.Location = new System.Drawing.Point(10, 94);
			this.edNotes.Multiline = true;
			this.edNotes.Name = "edNotes";
			this.edNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edNotes.Size = new System.Drawing.Size(300, 90);
			// 
			// btOk
			// 
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Location = new System.Drawing.Point(120, 194);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(80, 26);
			// 
			// dlgCallControlNotes
			// 
			this.ClientSize = new System.Drawing.Size(326, 259);
			this.Name = "dlgCallControlNotes";
			this.ClientArea.ResumeLayout(false);
		}
	}
}
