/*
 * Modal popup that collects a transfer target number and one of four transfer types, with
 * Supervised checked by default. After the designer layout loads, the captions are replaced with
 * localized strings. OK is enabled only while the number text is non-empty, and pressing Enter in
 * the number box closes the dialog with OK in that case. Callers read the public combo box and
 * radio buttons after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for CallControlTransfer.
	/// </summary>
	public class dlgCallControlTransfer : FormPopup
	{
		public ComboBox cbPhoneNumber;
		private Label txtPhone;
		public Button btOk;
		public RadioButton rbImmediate;
		public RadioButton rbSupervised;
		public RadioButton rbIntercom;
		public RadioButton rbVoiceMail;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public dlgCallControlTransfer()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it writes to the controls created there and
			// overrides their resource texts.
			ml_UpdateControls();
			ActiveControl = cbPhoneNumber;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgCallControlTransfer));
			this.cbPhoneNumber = new System.Windows.Forms.ComboBox();
			this.txtPhone = new System.Windows.Forms.Label();
			this.btOk = new System.Windows.Forms.Button();
			this.rbImmediate = new System.Windows.Forms.RadioButton();
			this.rbSupervised = new System.Windows.Forms.RadioButton();
			this.rbIntercom = new System.Windows.Forms.RadioButton();
			this.rbVoiceMail = new System.Windows.Forms.RadioButton();
			this.ClientArea.SuspendLayout();
			// 
			// ClientArea
			// 
			this.ClientArea.Controls.Add(this.rbVoiceMail);
			this.ClientArea.Controls.Add(this.rbIntercom);
			this.ClientArea.Controls.Add(this.rbSupervised);
			this.ClientArea.Controls.Add(this.rbImmediate);
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.cbPhoneNumber);
			this.ClientArea.Controls.Add(this.txtPhone);
			this.ClientArea.Name = "ClientArea";
			this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
			// 
			// cbPhoneNumber
			// 
			this.cbPhoneNumber.AccessibleDescription = resources.GetString("cbPhoneNumber.AccessibleDescription");
			this.cbPhoneNumber.AccessibleName = resources.GetString("cbPhoneNumber.AccessibleName");
			this.cbPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPhoneNumber.Anchor")));
			this.cbPhoneNumber.BackColor = System.Drawing.Color.White;
			this.cbPhoneNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbPhoneNumber.BackgroundImage")));
			this.cbPhoneNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbPhoneNumber.Dock")));
			this.cbPhoneNumber.Enabled = ((bool)(resources.GetObject("cbPhoneNumber.Enabled")));
			this.cbPhoneNumber.Font = ((System.Drawing.Font)(resources.GetObject("cbPhoneNumber.Font")));
			this.cbPhoneNumber.ForeColor = System.Drawing.Color.Black;
			this.cbPhoneNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbPhoneNumber.ImeMode")));
			this.cbPhoneNumber.IntegralHeight = ((bool)(resources.GetObject("cbPhoneNumber.IntegralHeight")));
			this.cbPhoneNumber.ItemHeight = ((int)(resources.GetObject("cbPhoneNumber.ItemHeight")));
			this.cbPhoneNumber.Location = ((System.Drawing.Point)(resources.GetObject("cbPhoneNumber.Location")));
			this.cbPhoneNumber.MaxDropDownItems = ((int)(resources.GetObject("cbPhoneNumber.MaxDropDownItems")));
			this.cbPhoneNumber.MaxLength = ((int)(resources.GetObject("cbPhoneNumber.MaxLength")));
			this.cbPhoneNumber.Name = "cbPhoneNumber";
			this.cbPhoneNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbPhoneNumber.RightToLeft")));
			this.cbPhoneNumber.Size = ((System.Drawing.Size)(resources.GetObject("cbPhoneNumber.Size")));
			this.cbPhoneNumber.TabIndex = ((int)(resources.GetObject("cbPhoneNumber.TabIndex")));
			this.cbPhoneNumber.Text = resources.GetString("cbPhoneNumber.Text");
			this.cbPhoneNumber.Visible = ((bool)(resources.GetObject("cbPhoneNumber.Visible")));
			this.cbPhoneNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPhoneNumber_KeyPress);
			this.cbPhoneNumber.TextChanged += new System.EventHandler(this.cbPhoneNumber_TextChanged);
			// 
			// txtPhone
			// 
			this.txtPhone.AccessibleDescription = resources.GetString("txtPhone.AccessibleDescription");
			this.txtPhone.AccessibleName = resources.GetString("txtPhone.AccessibleName");
			this.txtPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPhone.Anchor")));
			this.txtPhone.AutoSize = ((bool)(resources.GetObject("txtPhone.AutoSize")));
			this.txtPhone.BackColor = System.Drawing.Color.Transparent;
			this.txtPhone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPhone.Dock")));
			this.txtPhone.Enabled = ((bool)(resources.GetObject("txtPhone.Enabled")));
			this.txtPhone.Font = ((System.Drawing.Font)(resources.GetObject("txtPhone.Font")));
			this.txtPhone.ForeColor = System.Drawing.Color.Black;
			this.txtPhone.Image = ((System.Drawing.Image)(resources.GetObject("txtPhone.Image")));
			this.txtPhone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtPhone.ImageAlign")));
			this.txtPhone.ImageIndex = ((int)(resources.GetObject("txtPhone.ImageIndex")));
			this.txtPhone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPhone.ImeMode")));
			this.txtPhone.Location = ((System.Drawing.Point)(resources.GetObject("txtPhone.Location")));
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPhone.RightToLeft")));
			this.txtPhone.Size = ((System.Drawing.Size)(resources.GetObject("txtPhone.Size")));
			this.txtPhone.TabIndex = ((int)(resources.GetObject("txtPhone.TabIndex")));
			this.txtPhone.Text = resources.GetString("txtPhone.Text");
			this.txtPhone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtPhone.TextAlign")));
			this.txtPhone.Visible = ((bool)(resources.GetObject("txtPhone.Visible")));
			// 
			// btOk
			// 
			this.btOk.AccessibleDescription = resources.GetString("btOk.AccessibleDescription");
			this.btOk.AccessibleName = resources.GetString("btOk.AccessibleName");
			this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btOk.Anchor")));
			this.btOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(83)), ((System.Byte)(118)), ((System.Byte)(162)));
			this.btOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOk.BackgroundImage")));
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btOk.Dock")));
			this.btOk.Enabled = ((bool)(resources.GetObject("btOk.Enabled")));
			this.btOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btOk.FlatStyle")));
			this.btOk.Font = ((System.Drawing.Font)(resources.GetObject("btOk.Font")));
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Image = ((System.Drawing.Image)(resources.GetObject("btOk.Image")));
			this.btOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOk.ImageAlign")));
			this.btOk.ImageIndex = ((int)(resources.GetObject("btOk.ImageIndex")));
			this.btOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btOk.ImeMode")));
			this.btOk.Location = ((System.Drawing.Point)(resources.GetObject("btOk.Location")));
			this.btOk.Name = "btOk";
			this.btOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btOk.RightToLeft")));
			this.btOk.Size = ((System.Drawing.Size)(resources.GetObject("btOk.Size")));
			this.btOk.TabIndex = ((int)(resources.GetObject("btOk.TabIndex")));
			this.btOk.Text = resources.GetString("btOk.Text");
			this.btOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOk.TextAlign")));
			this.btOk.Visible = ((bool)(resources.GetObject("btOk.Visible")));
			// 
			// rbImmediate
			// 
			this.rbImmediate.AccessibleDescription = resources.GetString("rbImmediate.AccessibleDescription");
			this.rbImmediate.AccessibleName = resources.GetString("rbImmediate.AccessibleName");
			this.rbImmediate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbImmediate.Anchor")));
			this.rbImmediate.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbImmediate.Appearance")));
			this.rbImmediate.BackColor = System.Drawing.Color.Transparent;
			this.rbImmediate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbImmediate.BackgroundImage")));
			this.rbImmediate.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbImmediate.CheckAlign")));
			this.rbImmediate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbImmediate.Dock")));
			this.rbImmediate.Enabled = ((bool)(resources.GetObject("rbImmediate.Enabled")));
			this.rbImmediate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbImmediate.FlatStyle")));
			this.rbImmediate.Font = ((System.Drawing.Font)(resources.GetObject("rbImmediate.Font")));
			this.rbImmediate.ForeColor = System.Drawing.Color.Black;
			this.rbImmediate.Image = ((System.Drawing.Image)(resources.GetObject("rbImmediate.Image")));
			this.rbImmediate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbImmediate.ImageAlign")));
			this.rbImmediate.ImageIndex = ((int)(resources.GetObject("rbImmediate.ImageIndex")));
			this.rbImmediate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbImmediate.ImeMode")));
			this.rbImmediate.Location = ((System.Drawing.Point)(resources.GetObject("rbImmediate.Location")));
			this.rbImmediate.Name = "rbImmediate";
			this.rbImmediate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbImmediate.RightToLeft")));
			this.rbImmediate.Size = ((System.Drawing.Size)(resources.GetObject("rbImmediate.Size")));
			this.rbImmediate.TabIndex = ((int)(resources.GetObject("rbImmediate.TabIndex")));
			this.rbImmediate.Text = resources.GetString("rbImmediate.Text");
			this.rbImmediate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbImmediate.TextAlign")));
			this.rbImmediate.Visible = ((bool)(resources.GetObject("rbImmediate.Visible")));
			// 
			// rbSupervised
			// 
			this.rbSupervised.AccessibleDescription = resources.GetString("rbSupervised.AccessibleDescription");
			this.rbSupervised.AccessibleName = resources.GetString("rbSupervised.AccessibleName");
			this.rbSupervised.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbSupervised.Anchor")));
			this.rbSupervised.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbSupervised.Appearance")));
			this.rbSupervised.BackColor = System.Drawing.Color.Transparent;
			this.rbSupervised.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbSupervised.BackgroundImage")));
			this.rbSupervised.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSupervised.CheckAlign")));
			this.rbSupervised.Checked = true;
			this.rbSupervised.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbSupervised.Dock")));
			this.rbSupervised.Enabled = ((bool)(resources.GetObject("rbSupervised.Enabled")));
			this.rbSupervised.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbSupervised.FlatStyle")));
			this.rbSupervised.Font = ((System.Drawing.Font)(resources.GetObject("rbSupervised.Font")));
			this.rbSupervised.ForeColor = System.Drawing.Color.Black;
			this.rbSupervised.Image = ((System.Drawing.Image)(resources.GetObject("rbSupervised.Image")));
			this.rbSupervised.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSupervised.ImageAlign")));
			this.rbSupervised.ImageIndex = ((int)(resources.GetObject("rbSupervised.ImageIndex")));
			this.rbSupervised.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbSupervised.ImeMode")));
			this.rbSupervised.Location = ((System.Drawing.Point)(resources.GetObject("rbSupervised.Location")));
			this.rbSupervised.Name = "rbSupervised";
			this.rbSupervised.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbSupervised.RightToLeft")));
			this.rbSupervised.Size = ((System.Drawing.Size)(resources.GetObject("rbSupervised.Size")));
			this.rbSupervised.TabIndex = ((int)(resources.GetObject("rbSupervised.TabIndex")));
			this.rbSupervised.TabStop = true;
			this.rbSupervised.Text = resources.GetString("rbSupervised.Text");
			this.rbSupervised.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSupervised.TextAlign")));
			this.rbSupervised.Visible = ((bool)(resources.GetObject("rbSupervised.Visible")));
			// 
			// rbIntercom
			// 
			this.rbIntercom.AccessibleDescription = resources.GetString("rbIntercom.AccessibleDescription");
			this.rbIntercom.AccessibleName = resources.GetString("rbIntercom.AccessibleName");
			this.rbIntercom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbIntercom.Anchor")));
			this.rbIntercom.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbIntercom.Appearance")));
			this.rbIntercom.BackColor = System.Drawing.Color.Transparent;
			this.rbIntercom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbIntercom.BackgroundImage")));
			this.rbIntercom.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbIntercom.CheckAlign")));
			this.rbIntercom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbIntercom.Dock")));
			this.rbIntercom.Enabled = ((bool)(resources.GetObject("rbIntercom.Enabled")));
			this.rbIntercom.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbIntercom.FlatStyle")));
			this.rbIntercom.Font = ((System.Drawing.Font)(resources.GetObject("rbIntercom.Font")));
			this.rbIntercom.ForeColor = System.Drawing.Color.Black;
			this.rbIntercom.Image = ((System.Drawing.Image)(resources.GetObject("rbIntercom.Image")));
			this.rbIntercom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbIntercom.ImageAlign")));
			this.rbIntercom.ImageIndex = ((int)(resources.GetObject("rbIntercom.ImageIndex")));
			this.rbIntercom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbIntercom.ImeMode")));
			this.rbIntercom.Location = ((System.Drawing.Point)(resources.GetObject("rbIntercom.Location")));
			this.rbIntercom.Name = "rbIntercom";
			this.rbIntercom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbIntercom.RightToLeft")));
			this.rbIntercom.Size = ((System.Drawing.Size)(resources.GetObject("rbIntercom.Size")));
			this.rbIntercom.TabIndex = ((int)(resources.GetObject("rbIntercom.TabIndex")));
			this.rbIntercom.Text = resources.GetString("rbIntercom.Text");
			this.rbIntercom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbIntercom.TextAlign")));
			this.rbIntercom.Visible = ((bool)(resources.GetObject("rbIntercom.Visible")));
			// 
			// rbVoiceMail
			// 
			this.rbVoiceMail.AccessibleDescription = resources.GetString("rbVoiceMail.AccessibleDescription");
			this.rbVoiceMail.AccessibleName = resources.GetString("rbVoiceMail.AccessibleName");
			this.rbVoiceMail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbVoiceMail.Anchor")));
			this.rbVoiceMail.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbVoiceMail.Appearance")));
			this.rbVoiceMail.BackColor = System.Drawing.Color.Transparent;
			this.rbVoiceMail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbVoiceMail.BackgroundImage")));
			this.rbVoiceMail.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbVoiceMail.CheckAlign")));
			this.rbVoiceMail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbVoiceMail.Dock")));
			this.rbVoiceMail.Enabled = ((bool)(resources.GetObject("rbVoiceMail.Enabled")));
			this.rbVoiceMail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbVoiceMail.FlatStyle")));
			this.rbVoiceMail.Font = ((System.Drawing.Font)(resources.GetObject("rbVoiceMail.Font")));
			this.rbVoiceMail.ForeColor = System.Drawing.Color.Black;
			this.rbVoiceMail.Image = ((System.Drawing.Image)(resources.GetObject("rbVoiceMail.Image")));
			this.rbVoiceMail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbVoiceMail.ImageAlign")));
			this.rbVoiceMail.ImageIndex = ((int)(resources.GetObject("rbVoiceMail.ImageIndex")));
			this.rbVoiceMail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbVoiceMail.ImeMode")));
			this.rbVoiceMail.Location = ((System.Drawing.Point)(resources.GetObject("rbVoiceMail.Location")));
			this.rbVoiceMail.Name = "rbVoiceMail";
			this.rbVoiceMail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbVoiceMail.RightToLeft")));
			this.rbVoiceMail.Size = ((System.Drawing.Size)(resources.GetObject("rbVoiceMail.Size")));
			this.rbVoiceMail.TabIndex = ((int)(resources.GetObject("rbVoiceMail.TabIndex")));
			this.rbVoiceMail.Text = resources.GetString("rbVoiceMail.Text");
			this.rbVoiceMail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbVoiceMail.TextAlign")));
			this.rbVoiceMail.Visible = ((bool)(resources.GetObject("rbVoiceMail.Visible")));
			// 
			// dlgCallControlTransfer
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "dlgCallControlTransfer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ClientArea.ResumeLayout(false);

		}
		#endregion

		private void cbPhoneNumber_TextChanged(object sender, System.EventArgs e)
		{
            // Until the first text change, OK keeps the Enabled value loaded from resources.
            btOk.Enabled = cbPhoneNumber.Text.Length>0;
		}

		private void cbPhoneNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is Enter, and setting DialogResult closes the modal form.
			if (e.KeyChar==13)
				if (btOk.Enabled) DialogResult = DialogResult.OK;
		}

		private void ml_UpdateControls()
		{
			Text = MultiLang.ml.ml_string(108, "Transfer call");
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
			rbImmediate.Text = MultiLang.ml.ml_string(110, "Immediate Transfer");
			rbIntercom.Text = MultiLang.ml.ml_string(111, "Priority Transfer (Intercom)");
			rbSupervised.Text = MultiLang.ml.ml_string(44, "Supervised Transfer");
			rbVoiceMail.Text = MultiLang.ml.ml_string(112, "Voicemail Transfer");	
			txtPhone.Text = MultiLang.ml.ml_string(109, "Transfer to:");	
		}
	}
}
