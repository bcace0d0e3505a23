/*
 * Dialog listing held calls next to the name and number of the call being transferred. The caller
 * fills the labels and the list before showing it. OnLoad preselects the first entry, and the
 * Format handler renders each entry as a name plus a formatted number.
 */
using System;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Picks the held call (TCallInfo items of lbHeldCalls) the selected call is transferred to.
	/// OK is enabled only while one is selected.
	/// </summary>
	public class dlgCallControlTransferToHeld : FormPopup
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label txtName;
		public System.Windows.Forms.Label txtNumber;
		public System.Windows.Forms.ListBox lbHeldCalls;
		private System.Windows.Forms.Button btOk;

		public dlgCallControlTransferToHeld()
		{
			InitializeComponent();
			this.Text = MultiLang.ml.ml_string(414, "Transfer to held call...");
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
			label1.Text = MultiLang.ml.ml_string(109, "Transfer to:");
		}

		private void InitializeComponent()
		{
			this.txtName = new System.Windows.Forms.Label();
			this.txtNumber = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lbHeldCalls = new System.Windows.Forms.ListBox();
			this.btOk = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.lbHeldCalls);
			this.ClientArea.Controls.Add(this.label1);
			this.ClientArea.Controls.Add(this.txtNumber);
			this.ClientArea.Controls.Add(this.txtName);
			this.ClientArea.Size = new System.Drawing.Size(300, 210);
			// 
			// txtName
			// 
			this.txtName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.txtName.Location = new System.Drawing.Point(10, 10);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(280, 18);
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point(10, 30);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(280, 18);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 54);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(280, 18);
			// 
			// lbHeldCalls
			// 
			this.lbHeldCalls.FormattingEnabled = true;
			this.lbHeldCalls.Location = new System.Drawing.Point(10, 74);
			this.lbHeldCalls.Name = "lbHeldCalls";
			this.lbHeldCalls.Size = new System.Drawing.Size(280, 90);
			this.lbHeldCalls.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lbHeldCalls_Format);
			this.lbHeldCalls.SelectedIndexChanged += new System.EventHandler(this.lbHeldCalls_SelectedIndexChanged);
			// 
			// btOk
			// 
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Enabled = false;
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Location = new System.Drawing.Point(110, 174);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(80, 26);
			// 
			// dlgCallControlTransferToHeld
			// 
			this.AcceptButton = this.btOk;
			this.ClientSize = new System.Drawing.Size(306, 239);
			this.Name = "dlgCallControlTransferToHeld";
			this.ClientArea.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			// Selecting index 0 raises SelectedIndexChanged, which enables OK. An empty list
			// leaves OK disabled.
			if (lbHeldCalls.Items.Count > 0)
				lbHeldCalls.SelectedIndex = 0;
			base.OnLoad(e);
		}

		private void lbHeldCalls_Format(object sender, ListControlConvertEventArgs e)
		{
			// Every item must be a TCallInfo; any other type throws on this cast.
			TCallInfo info = (TCallInfo)e.ListItem;
			// Trim drops the separating space when the name is empty, leaving just the number.
			e.Value = (info.CallerName + " " + Utils.NumberToPhone(info.CallerNumber)).Trim();
		}

		private void lbHeldCalls_SelectedIndexChanged(object sender, EventArgs e)
		{
			btOk.Enabled = lbHeldCalls.SelectedItem != null;
		}
	}
}
