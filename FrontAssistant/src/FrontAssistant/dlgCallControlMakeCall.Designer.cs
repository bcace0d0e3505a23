/*:ts=8*/
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// dlgMakeCall - dialog for making new call.
	/// </summary>
	public class dlgCallControlMakeCall : FrontAssistant.FormPopup
	{
		private System.Windows.Forms.Label txtPhone;
		public System.Windows.Forms.RadioButton rbRegularCall;
		private System.Windows.Forms.Button btOk;
		public System.Windows.Forms.RadioButton rbIntercom;
		public System.Windows.Forms.RadioButton rbUrgent;
		public System.Windows.Forms.RadioButton rbDontShow;
		public System.Windows.Forms.ComboBox cbPhoneNumber;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ComboBox cbLine;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Construct dialog
		/// </summary>
		public dlgCallControlMakeCall()
		{
        		//
        		// Required for Windows Form Designer support
        		//
			InitializeComponent();
			ml_UpdateControls();
			this.ActiveControl = this.cbPhoneNumber;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgCallControlMakeCall));
			this.txtPhone = new System.Windows.Forms.Label();
			this.cbPhoneNumber = new System.Windows.Forms.ComboBox();
			this.rbRegularCall = new System.Windows.Forms.RadioButton();
			this.rbIntercom = new System.Windows.Forms.RadioButton();
			this.rbUrgent = new System.Windows.Forms.RadioButton();
			this.rbDontShow = new System.Windows.Forms.RadioButton();
			this.btOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cbLine = new System.Windows.Forms.ComboBox();
			ClientArea.SuspendLayout();
			ClientArea.Controls.Add(this.cbLine);
			ClientArea.Controls.Add(this.label1);
			ClientArea.Controls.Add(this.btOk);
			ClientArea.Controls.Add(this.rbDontShow);
			ClientArea.Controls.Add(this.rbUrgent);
			ClientArea.Controls.Add(this.rbIntercom);
			ClientArea.Controls.Add(this.rbRegularCall);
			ClientArea.Controls.Add(this.cbPhoneNumber);
			ClientArea.Controls.Add(this.txtPhone);
			ClientArea.Name = "ClientArea";
			ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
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
			// cbPhoneNumber
			// 
			this.cbPhoneNumber.AccessibleDescription = resources.GetString("cbPhoneNumber.AccessibleDescription");
			this.cbPhoneNumber.AccessibleName = resources.GetString("cbPhoneNumber.AccessibleName");
			this.cbPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPhoneNumber.Anchor")));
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
			// rbRegularCall
			// 
			this.rbRegularCall.AccessibleDescription = resources.GetString("rbRegularCall.AccessibleDescription");
			this.rbRegularCall.AccessibleName = resources.GetString("rbRegularCall.AccessibleName");
			this.rbRegularCall.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbRegularCall.Anchor")));
			this.rbRegularCall.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbRegularCall.Appearance")));
			this.rbRegularCall.BackColor = System.Drawing.Color.Transparent;
			this.rbRegularCall.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbRegularCall.BackgroundImage")));
			this.rbRegularCall.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRegularCall.CheckAlign")));
			this.rbRegularCall.Checked = true;
			this.rbRegularCall.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbRegularCall.Dock")));
			this.rbRegularCall.Enabled = ((bool)(resources.GetObject("rbRegularCall.Enabled")));
			this.rbRegularCall.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbRegularCall.FlatStyle")));
			this.rbRegularCall.Font = ((System.Drawing.Font)(resources.GetObject("rbRegularCall.Font")));
			this.rbRegularCall.ForeColor = System.Drawing.Color.Black;
			this.rbRegularCall.Image = ((System.Drawing.Image)(resources.GetObject("rbRegularCall.Image")));
			this.rbRegularCall.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRegularCall.ImageAlign")));
			this.rbRegularCall.ImageIndex = ((int)(resources.GetObject("rbRegularCall.ImageIndex")));
			this.rbRegularCall.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbRegularCall.ImeMode")));
			this.rbRegularCall.Location = ((System.Drawing.Point)(resources.GetObject("rbRegularCall.Location")));
			this.rbRegularCall.Name = "rbRegularCall";
			this.rbRegularCall.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbRegularCall.RightToLeft")));
			this.rbRegularCall.Size = ((System.Drawing.Size)(resources.GetObject("rbRegularCall.Size")));
			this.rbRegularCall.TabIndex = ((int)(resources.GetObject("rbRegularCall.TabIndex")));
			this.rbRegularCall.TabStop = true;
			this.rbRegularCall.Text = resources.GetString("rbRegularCall.Text");
			this.rbRegularCall.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRegularCall.TextAlign")));
			this.rbRegularCall.Visible = ((bool)(resources.GetObject("rbRegularCall.Visible")));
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
			// rbUrgent
			// 
			this.rbUrgent.AccessibleDescription = resources.GetString("rbUrgent.AccessibleDescription");
			this.rbUrgent.AccessibleName = resources.GetString("rbUrgent.AccessibleName");
			this.rbUrgent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbUrgent.Anchor")));
			this.rbUrgent.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbUrgent.Appearance")));
			this.rbUrgent.BackColor = System.Drawing.Color.Transparent;
			this.rbUrgent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbUrgent.BackgroundImage")));
			this.rbUrgent.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbUrgent.CheckAlign")));
			this.rbUrgent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbUrgent.Dock")));
			this.rbUrgent.Enabled = ((bool)(resources.GetObject("rbUrgent.Enabled")));
			this.rbUrgent.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbUrgent.FlatStyle")));
			this.rbUrgent.Font = ((System.Drawing.Font)(resources.GetObject("rbUrgent.Font")));
			this.rbUrgent.ForeColor = System.Drawing.Color.Black;
			this.rbUrgent.Image = ((System.Drawing.Image)(resources.GetObject("rbUrgent.Image")));
			this.rbUrgent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbUrgent.ImageAlign")));
			this.rbUrgent.ImageIndex = ((int)(resources.GetObject("rbUrgent.ImageIndex")));
			this.rbUrgent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbUrgent.ImeMode")));
			this.rbUrgent.Location = ((System.Drawing.Point)(resources.GetObject("rbUrgent.Location")));
			this.rbUrgent.Name = "rbUrgent";
			this.rbUrgent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbUrgent.RightToLeft")));
			this.rbUrgent.Size = ((System.Drawing.Size)(resources.GetObject("rbUrgent.Size")));
			this.rbUrgent.TabIndex = ((int)(resources.GetObject("rbUrgent.TabIndex")));
			this.rbUrgent.Text = resources.GetString("rbUrgent.Text");
			this.rbUrgent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbUrgent.TextAlign")));
			this.rbUrgent.Visible = ((bool)(resources.GetObject("rbUrgent.Visible")));
			// 
			// rbDontShow
			// 
			this.rbDontShow.AccessibleDescription = resources.GetString("rbDontShow.AccessibleDescription");
			this.rbDontShow.AccessibleName = resources.GetString("rbDontShow.AccessibleName");
			this.rbDontShow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDontShow.Anchor")));
			this.rbDontShow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDontShow.Appearance")));
			this.rbDontShow.BackColor = System.Drawing.Color.Transparent;
			this.rbDontShow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDontShow.BackgroundImage")));
			this.rbDontShow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDontShow.CheckAlign")));
			this.rbDontShow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDontShow.Dock")));
			this.rbDontShow.Enabled = ((bool)(resources.GetObject("rbDontShow.Enabled")));
			this.rbDontShow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDontShow.FlatStyle")));
			this.rbDontShow.Font = ((System.Drawing.Font)(resources.GetObject("rbDontShow.Font")));
			this.rbDontShow.ForeColor = System.Drawing.Color.Black;
			this.rbDontShow.Image = ((System.Drawing.Image)(resources.GetObject("rbDontShow.Image")));
			this.rbDontShow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDontShow.ImageAlign")));
			this.rbDontShow.ImageIndex = ((int)(resources.GetObject("rbDontShow.ImageIndex")));
			this.rbDontShow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDontShow.ImeMode")));
			this.rbDontShow.Location = ((System.Drawing.Point)(resources.GetObject("rbDontShow.Location")));
			this.rbDontShow.Name = "rbDontShow";
			this.rbDontShow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDontShow.RightToLeft")));
			this.rbDontShow.Size = ((System.Drawing.Size)(resources.GetObject("rbDontShow.Size")));
			this.rbDontShow.TabIndex = ((int)(resources.GetObject("rbDontShow.TabIndex")));
			this.rbDontShow.Text = resources.GetString("rbDontShow.Text");
			this.rbDontShow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDontShow.TextAlign")));
			this.rbDontShow.Visible = ((bool)(resources.GetObject("rbDontShow.Visible")));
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
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// cbLine
			// 
			this.cbLine.AccessibleDescription = resources.GetString("cbLine.AccessibleDescription");
			this.cbLine.AccessibleName = resources.GetString("cbLine.AccessibleName");
			this.cbLine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbLine.Anchor")));
			this.cbLine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbLine.BackgroundImage")));
			this.cbLine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbLine.Dock")));
			this.cbLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLine.Enabled = ((bool)(resources.GetObject("cbLine.Enabled")));
			this.cbLine.Font = ((System.Drawing.Font)(resources.GetObject("cbLine.Font")));
			this.cbLine.ForeColor = System.Drawing.Color.Black;
			this.cbLine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbLine.ImeMode")));
			this.cbLine.IntegralHeight = ((bool)(resources.GetObject("cbLine.IntegralHeight")));
			this.cbLine.ItemHeight = ((int)(resources.GetObject("cbLine.ItemHeight")));
			this.cbLine.Location = ((System.Drawing.Point)(resources.GetObject("cbLine.Location")));
			this.cbLine.MaxDropDownItems = ((int)(resources.GetObject("cbLine.MaxDropDownItems")));
			this.cbLine.MaxLength = ((int)(resources.GetObject("cbLine.MaxLength")));
			this.cbLine.Name = "cbLine";
			this.cbLine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbLine.RightToLeft")));
			this.cbLine.Size = ((System.Drawing.Size)(resources.GetObject("cbLine.Size")));
			this.cbLine.TabIndex = ((int)(resources.GetObject("cbLine.TabIndex")));
			this.cbLine.Text = resources.GetString("cbLine.Text");
			this.cbLine.Visible = ((bool)(resources.GetObject("cbLine.Visible")));
			// 
			// dlgCallControlMakeCall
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
			this.Name = "dlgCallControlMakeCall";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			ClientArea.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
		private void cbPhoneNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar != 13)
				return;
			if (!btOk.Enabled)
				return;
			DialogResult = DialogResult.OK;
		}

		private void cbPhoneNumber_TextChanged(object sender, System.EventArgs e)
		{
			btOk.Enabled = cbPhoneNumber.Text.Length > 0;
		}

		private void ml_UpdateControls()
		{
			this.Text = MultiLang.ml.ml_string(55,"Make a new call");
				btOk.Text = MultiLang.ml.ml_string(2,"OK");
				label1.Text = MultiLang.ml.ml_string(51,"Line:");
				rbDontShow.Text = MultiLang.ml.ml_string(60,"Don't show my Caller ID");
				rbIntercom.Text = MultiLang.ml.ml_string(58,"Intercom call");
				rbRegularCall.Text = MultiLang.ml.ml_string(57,"Regular call");
				rbUrgent.Text = MultiLang.ml.ml_string(59,"This call is urgent");
				txtPhone.Text = MultiLang.ml.ml_string(56,"Phone:");
			
		}
	}

	internal class CallerIDInfo
	{
		public string Name;
		public string Number;

		public CallerIDInfo(string Name, string Number)
		{
			this.Name = Name;
			this.Number = Number;
		}
	}
}
