/*
 * Shows a top-most camp-on transfer popup: read-only "from" and "to" boxes, a comments label and a
 * "don't show again" checkbox, whose texts are loaded from resources and then replaced with
 * localized strings. Pressing OK raises OnTransfer and then closes the window, while Cancel closes
 * it without raising the event. In both paths a modal dialog reports its result through
 * DialogResult, and a non-modal one is closed and disposed. The file also holds an event-args
 * class that carries a Cancel flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// ----------------------------------------------------------------------
	/// <summary>
	/// Popup window for Call control form
	/// </summary>
    /// ----------------------------------------------------------------------
	public class dlgCallControlCampOn : FormPopup
	{
        /// <summary>
        /// Holds the call object that the CampOnCall property gets and sets.
        /// </summary>
        private CallControlCampOnCall m_campCall;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Label txtPhone;
        /// <summary>
        /// Public and read-only so the caller can fill the number text, but the user cannot edit
        /// it.
        /// </summary>
        public System.Windows.Forms.TextBox txtTransferFrom;
        public System.Windows.Forms.TextBox txtTransferTo;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Public so code outside the dialog can read or set the checkbox state.
        /// </summary>
        public System.Windows.Forms.CheckBox ckDontAsk;
        public System.Windows.Forms.Label txtComments;

		public CallControlCampOnCall CampOnCall { get { return m_campCall; } set { m_campCall = value; } }

        public event System.EventHandler OnTransfer;

        // --------------------------------------------------------------------
		public dlgCallControlCampOn()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because InitializeComponent sets each Text from
			// resources and this call then overwrites those texts with the localized strings.
			ml_UpdateControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgCallControlCampOn));
            this.btOk = new System.Windows.Forms.Button();
            this.txtPhone = new System.Windows.Forms.Label();
            this.txtTransferFrom = new System.Windows.Forms.TextBox();
            this.txtTransferTo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckDontAsk = new System.Windows.Forms.CheckBox();
            this.txtComments = new System.Windows.Forms.Label();
            this.ClientArea.SuspendLayout();
            this.ClientArea.Controls.Add(this.txtComments);
            this.ClientArea.Controls.Add(this.ckDontAsk);
            this.ClientArea.Controls.Add(this.txtTransferTo);
            this.ClientArea.Controls.Add(this.label1);
            this.ClientArea.Controls.Add(this.txtTransferFrom);
            this.ClientArea.Controls.Add(this.btOk);
            this.ClientArea.Controls.Add(this.txtPhone);
            this.ClientArea.Name = "ClientArea";
            this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
            // 
            // btOk
            // 
            this.btOk.AccessibleDescription = resources.GetString("btOk.AccessibleDescription");
            this.btOk.AccessibleName = resources.GetString("btOk.AccessibleName");
            this.btOk.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("btOk.Anchor"));
            this.btOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            this.btOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOk.BackgroundImage")));
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("btOk.Dock"));
            this.btOk.Enabled = ((bool)(resources.GetObject("btOk.Enabled")));
            this.btOk.FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("btOk.FlatStyle"));
            this.btOk.Font = ((System.Drawing.Font)(resources.GetObject("btOk.Font")));
            this.btOk.ForeColor = System.Drawing.Color.White;
            this.btOk.Image = ((System.Drawing.Image)(resources.GetObject("btOk.Image")));
            this.btOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOk.ImageAlign")));
            this.btOk.ImageIndex = ((int)(resources.GetObject("btOk.ImageIndex")));
            this.btOk.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("btOk.ImeMode"));
            this.btOk.Location = ((System.Drawing.Point)(resources.GetObject("btOk.Location")));
            this.btOk.Name = "btOk";
            this.btOk.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("btOk.RightToLeft"));
            this.btOk.Size = ((System.Drawing.Size)(resources.GetObject("btOk.Size")));
            this.btOk.TabIndex = ((int)(resources.GetObject("btOk.TabIndex")));
            this.btOk.Text = resources.GetString("btOk.Text");
            this.btOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOk.TextAlign")));
            this.btOk.Visible = ((bool)(resources.GetObject("btOk.Visible")));
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // txtPhone
            // 
            this.txtPhone.AccessibleDescription = resources.GetString("txtPhone.AccessibleDescription");
            this.txtPhone.AccessibleName = resources.GetString("txtPhone.AccessibleName");
            this.txtPhone.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPhone.Anchor"));
            this.txtPhone.AutoSize = ((bool)(resources.GetObject("txtPhone.AutoSize")));
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("txtPhone.Dock"));
            this.txtPhone.Enabled = ((bool)(resources.GetObject("txtPhone.Enabled")));
            this.txtPhone.Font = ((System.Drawing.Font)(resources.GetObject("txtPhone.Font")));
            this.txtPhone.ForeColor = System.Drawing.Color.Black;
            this.txtPhone.Image = ((System.Drawing.Image)(resources.GetObject("txtPhone.Image")));
            this.txtPhone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtPhone.ImageAlign")));
            this.txtPhone.ImageIndex = ((int)(resources.GetObject("txtPhone.ImageIndex")));
            this.txtPhone.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("txtPhone.ImeMode"));
            this.txtPhone.Location = ((System.Drawing.Point)(resources.GetObject("txtPhone.Location")));
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("txtPhone.RightToLeft"));
            this.txtPhone.Size = ((System.Drawing.Size)(resources.GetObject("txtPhone.Size")));
            this.txtPhone.TabIndex = ((int)(resources.GetObject("txtPhone.TabIndex")));
            this.txtPhone.Text = resources.GetString("txtPhone.Text");
            this.txtPhone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtPhone.TextAlign")));
            this.txtPhone.Visible = ((bool)(resources.GetObject("txtPhone.Visible")));
            // 
            // txtTransferFrom
            // 
            this.txtTransferFrom.AccessibleDescription = resources.GetString("txtTransferFrom.AccessibleDescription");
            this.txtTransferFrom.AccessibleName = resources.GetString("txtTransferFrom.AccessibleName");
            this.txtTransferFrom.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTransferFrom.Anchor"));
            this.txtTransferFrom.AutoSize = ((bool)(resources.GetObject("txtTransferFrom.AutoSize")));
            this.txtTransferFrom.BackColor = System.Drawing.Color.White;
            this.txtTransferFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTransferFrom.BackgroundImage")));
            this.txtTransferFrom.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("txtTransferFrom.Dock"));
            this.txtTransferFrom.Enabled = ((bool)(resources.GetObject("txtTransferFrom.Enabled")));
            this.txtTransferFrom.Font = ((System.Drawing.Font)(resources.GetObject("txtTransferFrom.Font")));
            this.txtTransferFrom.ForeColor = System.Drawing.Color.Black;
            this.txtTransferFrom.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("txtTransferFrom.ImeMode"));
            this.txtTransferFrom.Location = ((System.Drawing.Point)(resources.GetObject("txtTransferFrom.Location")));
            this.txtTransferFrom.MaxLength = ((int)(resources.GetObject("txtTransferFrom.MaxLength")));
            this.txtTransferFrom.Multiline = ((bool)(resources.GetObject("txtTransferFrom.Multiline")));
            this.txtTransferFrom.Name = "txtTransferFrom";
            this.txtTransferFrom.PasswordChar = ((char)(resources.GetObject("txtTransferFrom.PasswordChar")));
            this.txtTransferFrom.ReadOnly = true;
            this.txtTransferFrom.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("txtTransferFrom.RightToLeft"));
            this.txtTransferFrom.ScrollBars = (System.Windows.Forms.ScrollBars)(resources.GetObject("txtTransferFrom.ScrollBars"));
            this.txtTransferFrom.Size = ((System.Drawing.Size)(resources.GetObject("txtTransferFrom.Size")));
            this.txtTransferFrom.TabIndex = ((int)(resources.GetObject("txtTransferFrom.TabIndex")));
            this.txtTransferFrom.Text = resources.GetString("txtTransferFrom.Text");
            this.txtTransferFrom.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTransferFrom.TextAlign")));
            this.txtTransferFrom.Visible = ((bool)(resources.GetObject("txtTransferFrom.Visible")));
            this.txtTransferFrom.WordWrap = ((bool)(resources.GetObject("txtTransferFrom.WordWrap")));
            // 
            // txtTransferTo
            // 
            this.txtTransferTo.AccessibleDescription = resources.GetString("txtTransferTo.AccessibleDescription");
            this.txtTransferTo.AccessibleName = resources.GetString("txtTransferTo.AccessibleName");
            this.txtTransferTo.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTransferTo.Anchor"));
            this.txtTransferTo.AutoSize = ((bool)(resources.GetObject("txtTransferTo.AutoSize")));
            this.txtTransferTo.BackColor = System.Drawing.Color.White;
            this.txtTransferTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTransferTo.BackgroundImage")));
            this.txtTransferTo.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("txtTransferTo.Dock"));
            this.txtTransferTo.Enabled = ((bool)(resources.GetObject("txtTransferTo.Enabled")));
            this.txtTransferTo.Font = ((System.Drawing.Font)(resources.GetObject("txtTransferTo.Font")));
            this.txtTransferTo.ForeColor = System.Drawing.Color.Black;
            this.txtTransferTo.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("txtTransferTo.ImeMode"));
            this.txtTransferTo.Location = ((System.Drawing.Point)(resources.GetObject("txtTransferTo.Location")));
            this.txtTransferTo.MaxLength = ((int)(resources.GetObject("txtTransferTo.MaxLength")));
            this.txtTransferTo.Multiline = ((bool)(resources.GetObject("txtTransferTo.Multiline")));
            this.txtTransferTo.Name = "txtTransferTo";
            this.txtTransferTo.PasswordChar = ((char)(resources.GetObject("txtTransferTo.PasswordChar")));
            this.txtTransferTo.ReadOnly = true;
            this.txtTransferTo.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("txtTransferTo.RightToLeft"));
            this.txtTransferTo.ScrollBars = (System.Windows.Forms.ScrollBars)(resources.GetObject("txtTransferTo.ScrollBars"));
            this.txtTransferTo.Size = ((System.Drawing.Size)(resources.GetObject("txtTransferTo.Size")));
            this.txtTransferTo.TabIndex = ((int)(resources.GetObject("txtTransferTo.TabIndex")));
            this.txtTransferTo.Text = resources.GetString("txtTransferTo.Text");
            this.txtTransferTo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTransferTo.TextAlign")));
            this.txtTransferTo.Visible = ((bool)(resources.GetObject("txtTransferTo.Visible")));
            this.txtTransferTo.WordWrap = ((bool)(resources.GetObject("txtTransferTo.WordWrap")));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor"));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock"));
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode"));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft"));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // ckDontAsk
            // 
            this.ckDontAsk.AccessibleDescription = resources.GetString("ckDontAsk.AccessibleDescription");
            this.ckDontAsk.AccessibleName = resources.GetString("ckDontAsk.AccessibleName");
            this.ckDontAsk.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("ckDontAsk.Anchor"));
            this.ckDontAsk.Appearance = (System.Windows.Forms.Appearance)(resources.GetObject("ckDontAsk.Appearance"));
            this.ckDontAsk.BackColor = System.Drawing.Color.Transparent;
            this.ckDontAsk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckDontAsk.BackgroundImage")));
            this.ckDontAsk.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDontAsk.CheckAlign")));
            this.ckDontAsk.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("ckDontAsk.Dock"));
            this.ckDontAsk.Enabled = ((bool)(resources.GetObject("ckDontAsk.Enabled")));
            this.ckDontAsk.FlatStyle = (System.Windows.Forms.FlatStyle)(resources.GetObject("ckDontAsk.FlatStyle"));
            this.ckDontAsk.Font = ((System.Drawing.Font)(resources.GetObject("ckDontAsk.Font")));
            this.ckDontAsk.ForeColor = System.Drawing.Color.Black;
            this.ckDontAsk.Image = ((System.Drawing.Image)(resources.GetObject("ckDontAsk.Image")));
            this.ckDontAsk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDontAsk.ImageAlign")));
            this.ckDontAsk.ImageIndex = ((int)(resources.GetObject("ckDontAsk.ImageIndex")));
            this.ckDontAsk.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("ckDontAsk.ImeMode"));
            this.ckDontAsk.Location = ((System.Drawing.Point)(resources.GetObject("ckDontAsk.Location")));
            this.ckDontAsk.Name = "ckDontAsk";
            this.ckDontAsk.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("ckDontAsk.RightToLeft"));
            this.ckDontAsk.Size = ((System.Drawing.Size)(resources.GetObject("ckDontAsk.Size")));
            this.ckDontAsk.TabIndex = ((int)(resources.GetObject("ckDontAsk.TabIndex")));
            this.ckDontAsk.Text = resources.GetString("ckDontAsk.Text");
            this.ckDontAsk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDontAsk.TextAlign")));
            this.ckDontAsk.Visible = ((bool)(resources.GetObject("ckDontAsk.Visible")));
            // 
            // txtComments
            // 
            this.txtComments.AccessibleDescription = resources.GetString("txtComments.AccessibleDescription");
            this.txtComments.AccessibleName = resources.GetString("txtComments.AccessibleName");
            this.txtComments.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("txtComments.Anchor"));
            this.txtComments.AutoSize = ((bool)(resources.GetObject("txtComments.AutoSize")));
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("txtComments.Dock"));
            this.txtComments.Enabled = ((bool)(resources.GetObject("txtComments.Enabled")));
            this.txtComments.Font = ((System.Drawing.Font)(resources.GetObject("txtComments.Font")));
            this.txtComments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtComments.Image = ((System.Drawing.Image)(resources.GetObject("txtComments.Image")));
            this.txtComments.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtComments.ImageAlign")));
            this.txtComments.ImageIndex = ((int)(resources.GetObject("txtComments.ImageIndex")));
            this.txtComments.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("txtComments.ImeMode"));
            this.txtComments.Location = ((System.Drawing.Point)(resources.GetObject("txtComments.Location")));
            this.txtComments.Name = "txtComments";
            this.txtComments.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("txtComments.RightToLeft"));
            this.txtComments.Size = ((System.Drawing.Size)(resources.GetObject("txtComments.Size")));
            this.txtComments.TabIndex = ((int)(resources.GetObject("txtComments.TabIndex")));
            this.txtComments.Text = resources.GetString("txtComments.Text");
            this.txtComments.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtComments.TextAlign")));
            this.txtComments.UseMnemonic = false;
            this.txtComments.Visible = ((bool)(resources.GetObject("txtComments.Visible")));
            // 
            // dlgCallControlCampOn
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
            this.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode"));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "dlgCallControlCampOn";
            this.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft"));
            this.ShowInTaskbar = true;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TopMost = true;
            this.ClientArea.ResumeLayout(false);
        }
		#endregion

        private void btOk_Click(object sender, System.EventArgs e)
        {
            // The event is raised before Close, so handlers can still read the dialog's controls.
            if (OnTransfer != null)
                OnTransfer(this, new EventArgs());

            // For a dialog shown with ShowDialog, setting DialogResult makes that call return OK.
            // A non-modal window is closed and then disposed instead.
            if (this.Modal)
            {
			    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
                return;
            }
            else
            {
                Close();
				base.Dispose();
            }
        }

		/// ----------------------------------------------------------------------
		/// <summary>
		/// Close the window
		/// </summary>
        /// ----------------------------------------------------------------------
        public override void Cancel()
		{
            // Follows the same pattern as btOk_Click, but raises no event, and a modal caller gets
            // Cancel back.
            if (this.Modal)
            {
			    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                return;
            }
            else
            {
                Close();
                base.Dispose();
            }
		}

        /// ----------------------------------------------------------------------
		/// <summary>
		/// Update window controls text with current language
		/// </summary>
        /// ----------------------------------------------------------------------
        private void ml_UpdateControls()
        {
            // Each string is looked up by a numeric id, with an English text passed alongside it.
            this.Text = MultiLang.ml.ml_string(41, " Camp-on Call");
            btOk.Text = MultiLang.ml.ml_string(2, "OK");
            ckDontAsk.Text = MultiLang.ml.ml_string(45, "Don't show this again");
			label1.Text = MultiLang.ml.ml_string(43, "to:");
			txtPhone.Text = MultiLang.ml.ml_string(42, "Transfer from:");
        }

	}

    /// ----------------------------------------------------------------------
	/// <summary>
	/// Event arguments for when module is changed.
	/// This gives the receiver the opportunity to prohibit the change with Cancel
	/// </summary>
    /// ----------------------------------------------------------------------
	public class FormModuleChangedEventArgs : System.EventArgs
	{
		public bool			Cancel;
		public FormModuleChangedEventArgs()
		{
			// Starts false, so the change goes ahead unless a receiver sets the flag.
			Cancel	= false;
		}
	}
}
