/*
 * Lets the user choose where to redirect a call: to a number typed or chosen in cbPhoneNumber, to
 * voice mail, or to virtual ring. btOk stays enabled in the voice mail and virtual ring modes. In
 * number mode it is enabled only while the combo text is non-empty, and the radio click handler
 * and both combo handlers apply this rule. Pressing Enter in the combo while btOk is enabled sets
 * DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for dlgRedirectCall.
	/// </summary>
	public class dlgRedirectCall : FormPopup
	{
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ComboBox cbPhoneNumber;
        private System.Windows.Forms.Button btOk;
        public System.Windows.Forms.RadioButton rbRedirectToVRing;
        public System.Windows.Forms.RadioButton rbRedirectToVMail;
        public System.Windows.Forms.RadioButton rbRedirectToNumber;

		public dlgRedirectCall()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
            // Must come after InitializeComponent because it sets Text on controls created there;
            // focus then goes to the combo so a number can be typed at once.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgRedirectCall));
            this.cbPhoneNumber = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.rbRedirectToVRing = new System.Windows.Forms.RadioButton();
            this.rbRedirectToVMail = new System.Windows.Forms.RadioButton();
            this.rbRedirectToNumber = new System.Windows.Forms.RadioButton();
            this.ClientArea.SuspendLayout();
            // 
            // ClientArea
            // 
            this.ClientArea.Controls.Add(this.rbRedirectToNumber);
            this.ClientArea.Controls.Add(this.rbRedirectToVMail);
            this.ClientArea.Controls.Add(this.rbRedirectToVRing);
            this.ClientArea.Controls.Add(this.btOk);
            this.ClientArea.Controls.Add(this.cbPhoneNumber);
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
            this.cbPhoneNumber.SelectedIndexChanged += new System.EventHandler(this.cbPhoneNumber_SelectedIndexChanged);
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
            // rbRedirectToVRing
            // 
            this.rbRedirectToVRing.AccessibleDescription = resources.GetString("rbRedirectToVRing.AccessibleDescription");
            this.rbRedirectToVRing.AccessibleName = resources.GetString("rbRedirectToVRing.AccessibleName");
            this.rbRedirectToVRing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbRedirectToVRing.Anchor")));
            this.rbRedirectToVRing.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbRedirectToVRing.Appearance")));
            this.rbRedirectToVRing.BackColor = System.Drawing.Color.Transparent;
            this.rbRedirectToVRing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbRedirectToVRing.BackgroundImage")));
            this.rbRedirectToVRing.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRedirectToVRing.CheckAlign")));
            this.rbRedirectToVRing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbRedirectToVRing.Dock")));
            this.rbRedirectToVRing.Enabled = ((bool)(resources.GetObject("rbRedirectToVRing.Enabled")));
            this.rbRedirectToVRing.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbRedirectToVRing.FlatStyle")));
            this.rbRedirectToVRing.Font = ((System.Drawing.Font)(resources.GetObject("rbRedirectToVRing.Font")));
            this.rbRedirectToVRing.ForeColor = System.Drawing.Color.Black;
            this.rbRedirectToVRing.Image = ((System.Drawing.Image)(resources.GetObject("rbRedirectToVRing.Image")));
            this.rbRedirectToVRing.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRedirectToVRing.ImageAlign")));
            this.rbRedirectToVRing.ImageIndex = ((int)(resources.GetObject("rbRedirectToVRing.ImageIndex")));
            this.rbRedirectToVRing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbRedirectToVRing.ImeMode")));
            this.rbRedirectToVRing.Location = ((System.Drawing.Point)(resources.GetObject("rbRedirectToVRing.Location")));
            this.rbRedirectToVRing.Name = "rbRedirectToVRing";
            this.rbRedirectToVRing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbRedirectToVRing.RightToLeft")));
            this.rbRedirectToVRing.Size = ((System.Drawing.Size)(resources.GetObject("rbRedirectToVRing.Size")));
            this.rbRedirectToVRing.TabIndex = ((int)(resources.GetObject("rbRedirectToVRing.TabIndex")));
            this.rbRedirectToVRing.Text = resources.GetString("rbRedirectToVRing.Text");
            this.rbRedirectToVRing.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRedirectToVRing.TextAlign")));
            this.rbRedirectToVRing.Visible = ((bool)(resources.GetObject("rbRedirectToVRing.Visible")));
            this.rbRedirectToVRing.Click += new System.EventHandler(this.rbRedirectToClick);
            // 
            // rbRedirectToVMail
            // 
            this.rbRedirectToVMail.AccessibleDescription = resources.GetString("rbRedirectToVMail.AccessibleDescription");
            this.rbRedirectToVMail.AccessibleName = resources.GetString("rbRedirectToVMail.AccessibleName");
            this.rbRedirectToVMail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbRedirectToVMail.Anchor")));
            this.rbRedirectToVMail.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbRedirectToVMail.Appearance")));
            this.rbRedirectToVMail.BackColor = System.Drawing.Color.Transparent;
            this.rbRedirectToVMail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbRedirectToVMail.BackgroundImage")));
            this.rbRedirectToVMail.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRedirectToVMail.CheckAlign")));
            this.rbRedirectToVMail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbRedirectToVMail.Dock")));
            this.rbRedirectToVMail.Enabled = ((bool)(resources.GetObject("rbRedirectToVMail.Enabled")));
            this.rbRedirectToVMail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbRedirectToVMail.FlatStyle")));
            this.rbRedirectToVMail.Font = ((System.Drawing.Font)(resources.GetObject("rbRedirectToVMail.Font")));
            this.rbRedirectToVMail.ForeColor = System.Drawing.Color.Black;
            this.rbRedirectToVMail.Image = ((System.Drawing.Image)(resources.GetObject("rbRedirectToVMail.Image")));
            this.rbRedirectToVMail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRedirectToVMail.ImageAlign")));
            this.rbRedirectToVMail.ImageIndex = ((int)(resources.GetObject("rbRedirectToVMail.ImageIndex")));
            this.rbRedirectToVMail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbRedirectToVMail.ImeMode")));
            this.rbRedirectToVMail.Location = ((System.Drawing.Point)(resources.GetObject("rbRedirectToVMail.Location")));
            this.rbRedirectToVMail.Name = "rbRedirectToVMail";
            this.rbRedirectToVMail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbRedirectToVMail.RightToLeft")));
            this.rbRedirectToVMail.Size = ((System.Drawing.Size)(resources.GetObject("rbRedirectToVMail.Size")));
            this.rbRedirectToVMail.TabIndex = ((int)(resources.GetObject("rbRedirectToVMail.TabIndex")));
            this.rbRedirectToVMail.Text = resources.GetString("rbRedirectToVMail.Text");
            this.rbRedirectToVMail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRedirectToVMail.TextAlign")));
            this.rbRedirectToVMail.Visible = ((bool)(resources.GetObject("rbRedirectToVMail.Visible")));
            this.rbRedirectToVMail.Click += new System.EventHandler(this.rbRedirectToClick);
            // 
            // rbRedirectToNumber
            // 
            this.rbRedirectToNumber.AccessibleDescription = resources.GetString("rbRedirectToNumber.AccessibleDescription");
            this.rbRedirectToNumber.AccessibleName = resources.GetString("rbRedirectToNumber.AccessibleName");
            this.rbRedirectToNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbRedirectToNumber.Anchor")));
            this.rbRedirectToNumber.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbRedirectToNumber.Appearance")));
            this.rbRedirectToNumber.BackColor = System.Drawing.Color.Transparent;
            this.rbRedirectToNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbRedirectToNumber.BackgroundImage")));
            this.rbRedirectToNumber.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRedirectToNumber.CheckAlign")));
            this.rbRedirectToNumber.Checked = true;
            this.rbRedirectToNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbRedirectToNumber.Dock")));
            this.rbRedirectToNumber.Enabled = ((bool)(resources.GetObject("rbRedirectToNumber.Enabled")));
            this.rbRedirectToNumber.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbRedirectToNumber.FlatStyle")));
            this.rbRedirectToNumber.Font = ((System.Drawing.Font)(resources.GetObject("rbRedirectToNumber.Font")));
            this.rbRedirectToNumber.ForeColor = System.Drawing.Color.Black;
            this.rbRedirectToNumber.Image = ((System.Drawing.Image)(resources.GetObject("rbRedirectToNumber.Image")));
            this.rbRedirectToNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRedirectToNumber.ImageAlign")));
            this.rbRedirectToNumber.ImageIndex = ((int)(resources.GetObject("rbRedirectToNumber.ImageIndex")));
            this.rbRedirectToNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbRedirectToNumber.ImeMode")));
            this.rbRedirectToNumber.Location = ((System.Drawing.Point)(resources.GetObject("rbRedirectToNumber.Location")));
            this.rbRedirectToNumber.Name = "rbRedirectToNumber";
            this.rbRedirectToNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbRedirectToNumber.RightToLeft")));
            this.rbRedirectToNumber.Size = ((System.Drawing.Size)(resources.GetObject("rbRedirectToNumber.Size")));
            this.rbRedirectToNumber.TabIndex = ((int)(resources.GetObject("rbRedirectToNumber.TabIndex")));
            this.rbRedirectToNumber.TabStop = true;
            this.rbRedirectToNumber.Text = resources.GetString("rbRedirectToNumber.Text");
            this.rbRedirectToNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRedirectToNumber.TextAlign")));
            this.rbRedirectToNumber.Visible = ((bool)(resources.GetObject("rbRedirectToNumber.Visible")));
            this.rbRedirectToNumber.Click += new System.EventHandler(this.rbRedirectToClick);
            // 
            // dlgRedirectCall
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
            this.Name = "dlgRedirectCall";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ClientArea.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Shared by all three radio buttons; clicking number mode rechecks the combo text, since
        /// the combo handlers ignore edits made while another mode is selected.
        /// </summary>
        private void rbRedirectToClick(object sender, EventArgs e)
        {
            if (sender == rbRedirectToNumber)
                btOk.Enabled = cbPhoneNumber.Text.Length > 0;
            else
                btOk.Enabled = true;
        }

        private void cbPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            // если дополнение номера задано, то для выбранного режима переадресации,
            // переадресация не имеет смысла, если не заполнен номер, на который необходимо
            // перенаправить звонок
            if (!rbRedirectToNumber.Checked)
                return;
            btOk.Enabled = cbPhoneNumber.Text.Length > 0;
        }
        private void cbPhoneNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // если дополнение номера задано, то для выбранного режима переадресации,
            // переадресация не имеет смысла, если не заполнен номер, на который необходимо
            // перенаправить звонок
            if (!rbRedirectToNumber.Checked)
                return;
            btOk.Enabled = cbPhoneNumber.Text.Length > 0;
        }
        private void cbPhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r'; setting DialogResult on a modal form closes it, with the same
            // result as clicking btOk.
            if (e.KeyChar != '\r')
                return;
            if (!btOk.Enabled)
                return;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Replaces the designer texts with strings from MultiLang.ml.ml_string, each given a
        /// numeric id and English text.
        /// </summary>
        private void ml_UpdateControls()
        {
            Text = MultiLang.ml.ml_string(104, "Redirect Call");
            btOk.Text = MultiLang.ml.ml_string(2, "OK");
            rbRedirectToNumber.Text = MultiLang.ml.ml_string(107, "Redirect to number...");
            rbRedirectToVMail.Text = MultiLang.ml.ml_string(106, "Redirect to voice mail");
            rbRedirectToVRing.Text = MultiLang.ml.ml_string(105, "Redirect to virtual ring");
        }
    }
}
