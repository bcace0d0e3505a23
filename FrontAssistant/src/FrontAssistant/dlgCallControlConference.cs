/*
 * Holds login event data whose status text goes straight to an optional label, and defines a popup
 * dialog that asks for a number to conference with. The dialog enables OK only while the number
 * box holds text and treats Enter as OK when it is enabled. It loads its layout from resources,
 * then replaces the captions with translated strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
 
namespace FrontAssistant 
{
	public class LoginEventArgs : System.EventArgs
	{
		private string m_strLoginInfo;
		private System.Windows.Forms.Label m_txtStatus;
		private bool m_bPasswordExpired;

		public string Parameters
		{
			get { return m_strLoginInfo; }
		}

		public bool PasswordExpired
		{
			get { return m_bPasswordExpired; }
			set { m_bPasswordExpired = value; }
		}

		public string Status
		{
			get 
			{ 
				// With no label attached, reads return an empty string and writes are ignored.
				if (m_txtStatus != null) 
				{
					return m_txtStatus.Text;
				}
				else 
				{ 
					return "";
				}
			}
			set 
			{ 
				if (m_txtStatus == null) 
				{
					return;
				}
				m_txtStatus.Text = value; 
				// DoEvents processes pending messages so the new status shows at once, even while
				// the caller's handler is still running.
				System.Windows.Forms.Application.DoEvents();
			}
		}

		public LoginEventArgs(string strLoginInfo, System.Windows.Forms.Label txtStatus) 
		{
			// string.Copy throws on a null login string.
			m_strLoginInfo = string.Copy(strLoginInfo);
			m_txtStatus = txtStatus;
			m_bPasswordExpired = false;
		}
	}

	public class dlgCallControlConference : FormPopup
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button btOk;

		public System.Windows.Forms.ComboBox cbPhoneNumber;

		private System.Windows.Forms.Label txtPhone;

		public System.Windows.Forms.CheckBox ckImmediate;

		public dlgCallControlConference()
		{
			InitializeComponent();
            // This call must follow InitializeComponent, or the resource texts would overwrite the
            // translated captions.
            this.ActiveControl = this.cbPhoneNumber;
            ml_UpdateControls();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components !=null )
					components.Dispose();

			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgCallControlConference));
            this.btOk = new System.Windows.Forms.Button();
            this.cbPhoneNumber = new System.Windows.Forms.ComboBox();
            this.txtPhone = new System.Windows.Forms.Label();
            this.ckImmediate = new System.Windows.Forms.CheckBox();
            this.ClientArea.SuspendLayout();
            // 
            // ClientArea
            // 
            this.ClientArea.Controls.Add(this.ckImmediate);
            this.ClientArea.Controls.Add(this.btOk);
            this.ClientArea.Controls.Add(this.cbPhoneNumber);
            this.ClientArea.Controls.Add(this.txtPhone);
            this.ClientArea.Name = "ClientArea";
            this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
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
            // cbPhoneNumber
            // 
            this.cbPhoneNumber.AccessibleDescription = resources.GetString("cbPhoneNumber.AccessibleDescription");
            this.cbPhoneNumber.AccessibleName = resources.GetString("cbPhoneNumber.AccessibleName");
            this.cbPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPhoneNumber.Anchor")));
            this.cbPhoneNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbPhoneNumber.BackgroundImage")));
            this.cbPhoneNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbPhoneNumber.Dock")));
            this.cbPhoneNumber.Enabled = ((bool)(resources.GetObject("cbPhoneNumber.Enabled")));
            this.cbPhoneNumber.Font = ((System.Drawing.Font)(resources.GetObject("cbPhoneNumber.Font")));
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
            // ckImmediate
            // 
            this.ckImmediate.AccessibleDescription = resources.GetString("ckImmediate.AccessibleDescription");
            this.ckImmediate.AccessibleName = resources.GetString("ckImmediate.AccessibleName");
            this.ckImmediate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckImmediate.Anchor")));
            this.ckImmediate.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckImmediate.Appearance")));
            this.ckImmediate.BackColor = System.Drawing.Color.Transparent;
            this.ckImmediate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckImmediate.BackgroundImage")));
            this.ckImmediate.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckImmediate.CheckAlign")));
            this.ckImmediate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckImmediate.Dock")));
            this.ckImmediate.Enabled = ((bool)(resources.GetObject("ckImmediate.Enabled")));
            this.ckImmediate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckImmediate.FlatStyle")));
            this.ckImmediate.Font = ((System.Drawing.Font)(resources.GetObject("ckImmediate.Font")));
            this.ckImmediate.ForeColor = System.Drawing.Color.Black;
            this.ckImmediate.Image = ((System.Drawing.Image)(resources.GetObject("ckImmediate.Image")));
            this.ckImmediate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckImmediate.ImageAlign")));
            this.ckImmediate.ImageIndex = ((int)(resources.GetObject("ckImmediate.ImageIndex")));
            this.ckImmediate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckImmediate.ImeMode")));
            this.ckImmediate.Location = ((System.Drawing.Point)(resources.GetObject("ckImmediate.Location")));
            this.ckImmediate.Name = "ckImmediate";
            this.ckImmediate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckImmediate.RightToLeft")));
            this.ckImmediate.Size = ((System.Drawing.Size)(resources.GetObject("ckImmediate.Size")));
            this.ckImmediate.TabIndex = ((int)(resources.GetObject("ckImmediate.TabIndex")));
            this.ckImmediate.Text = resources.GetString("ckImmediate.Text");
            this.ckImmediate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckImmediate.TextAlign")));
            this.ckImmediate.Visible = ((bool)(resources.GetObject("ckImmediate.Visible")));
            // 
            // dlgCallControlConference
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
            this.Name = "dlgCallControlConference";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ClientArea.ResumeLayout(false);
        }

		private void cbPhoneNumber_TextChanged(object sender, System.EventArgs e)
		{
			// Any single character enables OK, including a space.
			btOk.Enabled = cbPhoneNumber.Text.Length > 0;
		}

		private void cbPhoneNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar == (char)(Keys.Enter)) && (btOk.Enabled))
			{ 
				// Setting DialogResult closes the modal dialog with OK, the same result a click on
				// btOk gives.
				DialogResult = DialogResult.OK;
			}
		}

        private void ml_UpdateControls()
        { 
            this.Text = MultiLang.ml.ml_string(46, "Conference call");
            btOk.Text = MultiLang.ml.ml_string(2, "OK");
            ckImmediate.Text = MultiLang.ml.ml_string(48, "Immediate Conference");
            txtPhone.Text = MultiLang.ml.ml_string(47, "Conference with:");           
        }       
	}
}
