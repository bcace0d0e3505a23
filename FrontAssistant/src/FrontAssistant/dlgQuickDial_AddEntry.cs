/*
 * Popup that collects a quick dial description and phone number, which callers read trimmed
 * through Description and Number after OK. SetAsEditDialog preloads both boxes and retitles the
 * popup for an existing entry.
 */
using System;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Asks for the description and number of a quick dial entry, new or edited. OK is enabled
	/// only while a number is typed.
	/// </summary>
	public class dlgQuickDial_AddEntry : FormPopup
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edDescription;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edNumber;
		private System.Windows.Forms.Button btOk;

		public string Description
		{
			get { return edDescription.Text.Trim(); }
		}

		public string Number
		{
			get { return edNumber.Text.Trim(); }
		}

		public dlgQuickDial_AddEntry()
		{
			InitializeComponent();
			this.Text = "Add Quick Dial";
			label2.Text = MultiLang.ml.ml_string(151, "Phone number:");
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
			ActiveControl = edDescription;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.edDescription = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edNumber = new System.Windows.Forms.TextBox();
			this.btOk = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.edNumber);
			this.ClientArea.Controls.Add(this.label2);
			this.ClientArea.Controls.Add(this.edDescription);
			this.ClientArea.Controls.Add(this.label1);
			this.ClientArea.Size = new System.Drawing.Size(300, 110);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 18);
			this.label1.Text = "Description:";
			// 
			// edDescription
			// 
			this.edDescription.Location = new System.Drawing.Point(100, 10);
			this.edDescription.Name = "edDescription";
			this.edDescription.Size = new System.Drawing.Size(190, 20);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 18);
			// 
			// edNumber
			// 
			this.edNumber.Location = new System.Drawing.Point(100, 40);
			this.edNumber.Name = "edNumber";
			this.edNumber.Size = new System.Drawing.Size(190, 20);
			this.edNumber.TextChanged += new System.EventHandler(this.edNumber_TextChanged);
			// 
			// btOk
			// 
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Enabled = false;
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Location = new System.Drawing.Point(110, 74);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(80, 26);
			// 
			// dlgQuickDial_AddEntry
			// 
			this.AcceptButton = this.btOk;
			this.ClientSize = new System.Drawing.Size(306, 139);
			this.Name = "dlgQuickDial_AddEntry";
			this.ClientArea.ResumeLayout(false);
		}

		public void SetAsEditDialog(string strDescription, string strNumber)
		{
			this.Text = "Edit Quick Dial";
			edDescription.Text = strDescription;
			// Assigning Text raises TextChanged, so a non-blank number enables OK at once.
			edNumber.Text = strNumber;
		}

		private void edNumber_TextChanged(object sender, System.EventArgs e)
		{
			// Whitespace alone does not count, matching the Trim in Number.
			btOk.Enabled = edNumber.Text.Trim().Length > 0;
		}
	}
}
