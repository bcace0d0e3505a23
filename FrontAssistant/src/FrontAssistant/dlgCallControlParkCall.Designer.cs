namespace FrontAssistant
{
    public partial class dlgCallControlParkCall
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TextBox txtParkFrom;
        private System.Windows.Forms.Label txtPhone;
        public System.Windows.Forms.TextBox txtParkTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btOk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgCallControlParkCall));
            this.txtParkFrom = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.Label();
            this.txtParkTo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.ClientArea.SuspendLayout();
            // 
            // ClientArea
            // 
            this.ClientArea.Controls.Add(this.btOk);
            this.ClientArea.Controls.Add(this.txtParkTo);
            this.ClientArea.Controls.Add(this.label1);
            this.ClientArea.Controls.Add(this.txtParkFrom);
            this.ClientArea.Controls.Add(this.txtPhone);
            this.ClientArea.Name = "ClientArea";
            this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
            // 
            // txtParkFrom
            // 
            this.txtParkFrom.AccessibleDescription = resources.GetString("txtParkFrom.AccessibleDescription");
            this.txtParkFrom.AccessibleName = resources.GetString("txtParkFrom.AccessibleName");
            this.txtParkFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtParkFrom.Anchor")));
            this.txtParkFrom.AutoSize = ((bool)(resources.GetObject("txtParkFrom.AutoSize")));
            this.txtParkFrom.BackColor = System.Drawing.Color.White;
            this.txtParkFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtParkFrom.BackgroundImage")));
            this.txtParkFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtParkFrom.Dock")));
            this.txtParkFrom.Enabled = ((bool)(resources.GetObject("txtParkFrom.Enabled")));
            this.txtParkFrom.Font = ((System.Drawing.Font)(resources.GetObject("txtParkFrom.Font")));
            this.txtParkFrom.ForeColor = System.Drawing.Color.Black;
            this.txtParkFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtParkFrom.ImeMode")));
            this.txtParkFrom.Location = ((System.Drawing.Point)(resources.GetObject("txtParkFrom.Location")));
            this.txtParkFrom.MaxLength = ((int)(resources.GetObject("txtParkFrom.MaxLength")));
            this.txtParkFrom.Multiline = ((bool)(resources.GetObject("txtParkFrom.Multiline")));
            this.txtParkFrom.Name = "txtParkFrom";
            this.txtParkFrom.PasswordChar = ((char)(resources.GetObject("txtParkFrom.PasswordChar")));
            this.txtParkFrom.ReadOnly = true;
            this.txtParkFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtParkFrom.RightToLeft")));
            this.txtParkFrom.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtParkFrom.ScrollBars")));
            this.txtParkFrom.Size = ((System.Drawing.Size)(resources.GetObject("txtParkFrom.Size")));
            this.txtParkFrom.TabIndex = ((int)(resources.GetObject("txtParkFrom.TabIndex")));
            this.txtParkFrom.Text = resources.GetString("txtParkFrom.Text");
            this.txtParkFrom.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtParkFrom.TextAlign")));
            this.txtParkFrom.Visible = ((bool)(resources.GetObject("txtParkFrom.Visible")));
            this.txtParkFrom.WordWrap = ((bool)(resources.GetObject("txtParkFrom.WordWrap")));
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
            // txtParkTo
            // 
            this.txtParkTo.AccessibleDescription = resources.GetString("txtParkTo.AccessibleDescription");
            this.txtParkTo.AccessibleName = resources.GetString("txtParkTo.AccessibleName");
            this.txtParkTo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtParkTo.Anchor")));
            this.txtParkTo.AutoSize = ((bool)(resources.GetObject("txtParkTo.AutoSize")));
            this.txtParkTo.BackColor = System.Drawing.Color.White;
            this.txtParkTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtParkTo.BackgroundImage")));
            this.txtParkTo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtParkTo.Dock")));
            this.txtParkTo.Enabled = ((bool)(resources.GetObject("txtParkTo.Enabled")));
            this.txtParkTo.Font = ((System.Drawing.Font)(resources.GetObject("txtParkTo.Font")));
            this.txtParkTo.ForeColor = System.Drawing.Color.Black;
            this.txtParkTo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtParkTo.ImeMode")));
            this.txtParkTo.Location = ((System.Drawing.Point)(resources.GetObject("txtParkTo.Location")));
            this.txtParkTo.MaxLength = ((int)(resources.GetObject("txtParkTo.MaxLength")));
            this.txtParkTo.Multiline = ((bool)(resources.GetObject("txtParkTo.Multiline")));
            this.txtParkTo.Name = "txtParkTo";
            this.txtParkTo.PasswordChar = ((char)(resources.GetObject("txtParkTo.PasswordChar")));
            this.txtParkTo.ReadOnly = true;
            this.txtParkTo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtParkTo.RightToLeft")));
            this.txtParkTo.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtParkTo.ScrollBars")));
            this.txtParkTo.Size = ((System.Drawing.Size)(resources.GetObject("txtParkTo.Size")));
            this.txtParkTo.TabIndex = ((int)(resources.GetObject("txtParkTo.TabIndex")));
            this.txtParkTo.Text = resources.GetString("txtParkTo.Text");
            this.txtParkTo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtParkTo.TextAlign")));
            this.txtParkTo.Visible = ((bool)(resources.GetObject("txtParkTo.Visible")));
            this.txtParkTo.WordWrap = ((bool)(resources.GetObject("txtParkTo.WordWrap")));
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
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // dlgCallControlParkCall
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
            this.Name = "dlgCallControlParkCall";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TopMost = true;
            this.ClientArea.ResumeLayout(false);
        }
        #endregion
    }
}
