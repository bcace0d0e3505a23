/*
 * Lays out a line label, a multiline greeting box and an OK button whose DialogResult.OK closes
 * the dialog; the line name is shown through the public txtLine label.
 */
using System;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Edits the greeting of one line appearance. The caller reads edGreeting after OK.
	/// </summary>
	public class dlgCallControlLineGreeting : FormPopup
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label txtLine;
		public System.Windows.Forms.TextBox edGreeting;
		private System.Windows.Forms.Button btOk;

		public dlgCallControlLineGreeting()
		{
			InitializeComponent();
			this.Text = MultiLang.ml.ml_string(705, "Greetings");
			label1.Text = MultiLang.ml.ml_string(51, "Line:");
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
			// Typing goes straight into the greeting.
			ActiveControl = edGreeting;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtLine = new System.Windows.Forms.Label();
			this.edGreeting = new System.Windows.Forms.TextBox();
			this.btOk = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.edGreeting);
			this.ClientArea.Controls.Add(this.txtLine);
			this.ClientArea.Controls.Add(this.label1);
			this.ClientArea.Size = new System.Drawing.Size(320, 140);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 18);
			// 
			// txtLine
			// 
			this.txtLine.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.txtLine.Location = new System.Drawing.Point(60, 10);
			this.txtLine.Name = "txtLine";
			this.txtLine.Size = new System.Drawing.Size(250, 18);
			// 
			// edGreeting
			// 
			this.edGreeting.Location = new System.Drawing.Point(10, 34);
			this.edGreeting.Multiline = true;
			this.edGreeting.Name = "edGreeting";
			this.edGreeting.Size = new System.Drawing.Size(300, 60);
			// 
			// btOk
			// 
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Location = new System.Drawing.Point(120, 104);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(80, 26);
			// 
			// dlgCallControlLineGreeting
			// 
			this.ClientSize = new System.Drawing.Size(326, 169);
			this.Name = "dlgCallControlLineGreeting";
			this.ClientArea.ResumeLayout(false);
		}
	}
}
