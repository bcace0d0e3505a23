/*
 * Dialog for picking up a ringing call, where the user types the ringing phone number and chooses
 * a line in cbLine. The user confirms with OK or Enter, or presses the group pickup button
 * instead. After the dialog closes with DialogResult.OK, the caller reads edPhoneNumber, cbLine
 * and GroupPickup. Control texts are first loaded from resources and then replaced by
 * ml_UpdateControls in the constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for dlgCallControlPickupCall.
	/// </summary>
	public class dlgCallControlPickupCall : FormPopup
	{
		private System.Windows.Forms.Label txtPhone;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btGroupPickup;
		private System.Windows.Forms.Button btOk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.ComboBox cbLine;
		private System.Windows.Forms.Label label2;


		// If it is a group pickup
		private bool m_bGroupPickup = false;
		/// <summary>
		/// This becomes true only when the group pickup button is pressed, and stays false when the
		/// user confirms with OK or Enter.
		/// </summary>
		public bool GroupPickup
		{
			get
			{
				return m_bGroupPickup;
			}
			set
			{
				m_bGroupPickup = value;
			}
		}
		public System.Windows.Forms.TextBox edPhoneNumber;

		public dlgCallControlPickupCall()
		{
			InitializeComponent();

			// This runs after InitializeComponent so that its strings overwrite the texts set from
			// resources.
			ml_UpdateControls();
			ActiveControl = edPhoneNumber;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgCallControlPickupCall));
			this.txtPhone = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btGroupPickup = new System.Windows.Forms.Button();
			this.btOk = new System.Windows.Forms.Button();
			this.cbLine = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edPhoneNumber = new System.Windows.Forms.TextBox();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.edPhoneNumber);
			this.ClientArea.Controls.Add(this.cbLine);
			this.ClientArea.Controls.Add(this.label2);
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.btGroupPickup);
			this.ClientArea.Controls.Add(this.label1);
			this.ClientArea.Controls.Add(this.txtPhone);
			// 
			// ClientArea
			// 
			this.ClientArea.Name = "ClientArea";
			this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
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
			this.label1.Tag = "";
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// btGroupPickup
			// 
			this.btGroupPickup.AccessibleDescription = resources.GetString("btGroupPickup.AccessibleDescription");
			this.btGroupPickup.AccessibleName = resources.GetString("btGroupPickup.AccessibleName");
			this.btGroupPickup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btGroupPickup.Anchor")));
			this.btGroupPickup.BackColor = System.Drawing.Color.FromArgb(((byte)(83)), ((byte)(118)), ((byte)(162)));
			this.btGroupPickup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGroupPickup.BackgroundImage")));
			this.btGroupPickup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btGroupPickup.Dock")));
			this.btGroupPickup.Enabled = ((bool)(resources.GetObject("btGroupPickup.Enabled")));
			this.btGroupPickup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btGroupPickup.FlatStyle")));
			this.btGroupPickup.Font = ((System.Drawing.Font)(resources.GetObject("btGroupPickup.Font")));
			this.btGroupPickup.ForeColor = System.Drawing.Color.White;
			this.btGroupPickup.Image = ((System.Drawing.Image)(resources.GetObject("btGroupPickup.Image")));
			this.btGroupPickup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btGroupPickup.ImageAlign")));
			this.btGroupPickup.ImageIndex = ((int)(resources.GetObject("btGroupPickup.ImageIndex")));
			this.btGroupPickup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btGroupPickup.ImeMode")));
			this.btGroupPickup.Location = ((System.Drawing.Point)(resources.GetObject("btGroupPickup.Location")));
			this.btGroupPickup.Name = "btGroupPickup";
			this.btGroupPickup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btGroupPickup.RightToLeft")));
			this.btGroupPickup.Size = ((System.Drawing.Size)(resources.GetObject("btGroupPickup.Size")));
			this.btGroupPickup.TabIndex = ((int)(resources.GetObject("btGroupPickup.TabIndex")));
			this.btGroupPickup.Text = resources.GetString("btGroupPickup.Text");
			this.btGroupPickup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btGroupPickup.TextAlign")));
			this.btGroupPickup.Visible = ((bool)(resources.GetObject("btGroupPickup.Visible")));
			this.btGroupPickup.Click += new System.EventHandler(this.btGroupPickup_Click);
			// 
			// btOk
			// 
			this.btOk.AccessibleDescription = resources.GetString("btOk.AccessibleDescription");
			this.btOk.AccessibleName = resources.GetString("btOk.AccessibleName");
			this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btOk.Anchor")));
			this.btOk.BackColor = System.Drawing.Color.FromArgb(((byte)(83)), ((byte)(118)), ((byte)(162)));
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
			// cbLine
			// 
			this.cbLine.AccessibleDescription = resources.GetString("cbLine.AccessibleDescription");
			this.cbLine.AccessibleName = resources.GetString("cbLine.AccessibleName");
			this.cbLine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbLine.Anchor")));
			this.cbLine.BackColor = System.Drawing.Color.White;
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
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// edPhoneNumber
			// 
			this.edPhoneNumber.AccessibleDescription = resources.GetString("edPhoneNumber.AccessibleDescription");
			this.edPhoneNumber.AccessibleName = resources.GetString("edPhoneNumber.AccessibleName");
			this.edPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edPhoneNumber.Anchor")));
			this.edPhoneNumber.AutoSize = ((bool)(resources.GetObject("edPhoneNumber.AutoSize")));
			this.edPhoneNumber.BackColor = System.Drawing.Color.White;
			this.edPhoneNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edPhoneNumber.BackgroundImage")));
			this.edPhoneNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edPhoneNumber.Dock")));
			this.edPhoneNumber.Enabled = ((bool)(resources.GetObject("edPhoneNumber.Enabled")));
			this.edPhoneNumber.Font = ((System.Drawing.Font)(resources.GetObject("edPhoneNumber.Font")));
			this.edPhoneNumber.ForeColor = System.Drawing.Color.Black;
			this.edPhoneNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edPhoneNumber.ImeMode")));
			this.edPhoneNumber.Location = ((System.Drawing.Point)(resources.GetObject("edPhoneNumber.Location")));
			this.edPhoneNumber.MaxLength = ((int)(resources.GetObject("edPhoneNumber.MaxLength")));
			this.edPhoneNumber.Multiline = ((bool)(resources.GetObject("edPhoneNumber.Multiline")));
			this.edPhoneNumber.Name = "edPhoneNumber";
			this.edPhoneNumber.PasswordChar = ((char)(resources.GetObject("edPhoneNumber.PasswordChar")));
			this.edPhoneNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edPhoneNumber.RightToLeft")));
			this.edPhoneNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edPhoneNumber.ScrollBars")));
			this.edPhoneNumber.Size = ((System.Drawing.Size)(resources.GetObject("edPhoneNumber.Size")));
			this.edPhoneNumber.TabIndex = ((int)(resources.GetObject("edPhoneNumber.TabIndex")));
			this.edPhoneNumber.Text = resources.GetString("edPhoneNumber.Text");
			this.edPhoneNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edPhoneNumber.TextAlign")));
			this.edPhoneNumber.Visible = ((bool)(resources.GetObject("edPhoneNumber.Visible")));
			this.edPhoneNumber.WordWrap = ((bool)(resources.GetObject("edPhoneNumber.WordWrap")));
			this.edPhoneNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edPhoneNumber_KeyPress);
			this.edPhoneNumber.TextChanged += new System.EventHandler(this.edPhoneNumber_TextChanged);
			// 
			// dlgCallControlPickupCall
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
			this.Name = "dlgCallControlPickupCall";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ClientArea.ResumeLayout(false);
		}
		#endregion

		private void edPhoneNumber_TextChanged(object sender, System.EventArgs e)
		{
			// OK is disabled whenever the number box is empty, and edPhoneNumber_KeyPress checks
			// the same flag before accepting Enter.
			btOk.Enabled = (edPhoneNumber.Text.Length > 0);
		}

		private void btGroupPickup_Click(object sender, System.EventArgs e)
		{
			// The flag is set before closing so the caller can tell a group pickup apart from an
			// ordinary OK.
			m_bGroupPickup = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void edPhoneNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Enter while OK is enabled ends the dialog; every other key goes on to the text
			// box unchanged.
			if(e.KeyChar != '\r' || !btOk.Enabled)
				return;
			DialogResult = DialogResult.OK;
		}
		#region Multi-Language support
		private void ml_UpdateControls()
		{
			this.Text = MultiLang.ml.ml_string( 95, "Pickup Ringing Call" ); 
			this.btGroupPickup.Text = MultiLang.ml.ml_string( 98, "Group Pickup" ); 
			this.btOk.Text = MultiLang.ml.ml_string( 2, "OK" ); 
			this.label1.Text = MultiLang.ml.ml_string( 97, "OR" ); 
			this.label2.Text = MultiLang.ml.ml_string( 99, "Pick up call using line:" ); 
			this.txtPhone.Text = MultiLang.ml.ml_string( 96, "Ringing Phone:" ); 
		}
		#endregion
	}
}
