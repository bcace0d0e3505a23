/*
 * Gathers the old password and the new one typed twice. All three boxes share one TextChanged
 * handler, which checks the OK rule again on each keystroke; the caller reads the public
 * edOldPassword and edNewPassword after OK.
 */
using System;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Asks for the current and the new voice mail password. OK is enabled only when both are
	/// filled in and the new one is typed the same twice.
	/// </summary>
	public class dlgAccessChangePassword : FormPopup
	{
		public System.Windows.Forms.Label txtEnterOldPwd;
		public System.Windows.Forms.TextBox edOldPassword;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox edNewPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edConfirmPassword;
		private System.Windows.Forms.Button btOk;

		public dlgAccessChangePassword()
		{
			InitializeComponent();
			this.Text = MultiLang.ml.ml_string(364, "Change Password");
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
			ActiveControl = edOldPassword;
		}

		private void InitializeComponent()
		{
			this.txtEnterOldPwd = new System.Windows.Forms.Label();
			this.edOldPassword = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.edNewPassword = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edConfirmPassword = new System.Windows.Forms.TextBox();
			this.btOk = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.edConfirmPassword);
			this.ClientArea.Controls.Add(this.label2);
			this.ClientArea.Controls.Add(this.edNewPassword);
			this.ClientArea.Controls.Add(this.label1);
			this.ClientArea.Controls.Add(this.edOldPassword);
			this.ClientArea.Controls.Add(this.txtEnterOldPwd);
			this.ClientArea.Size = new System.Drawing.Size(320, 190);
			// 
			// txtEnterOldPwd
			// 
			this.txtEnterOldPwd.Location = new System.Drawing.Point(10, 10);
			this.txtEnterOldPwd.Name = "txtEnterOldPwd";
			this.txtEnterOldPwd.Size = new System.Drawing.Size(300, 30);
			// 
			// edOldPassword
			// 
			this.edOldPassword.Location = new System.Drawing.Point(10, 42);
			this.edOldPassword.Name = "edOldPassword";
			this.edOldPassword.PasswordChar = '*';
			this.edOldPassword.Size = new System.Drawing.Size(300, 20);
			this.edOldPassword.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 70);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(300, 18);
			this.label1.Text = "New password:";
			// 
			// edNewPassword
			// 
			this.edNewPassword.Location = new System.Drawing.Point(10, 88);
			this.edNewPassword.Name = "edNewPassword";
			this.edNewPassword.PasswordChar = '*';
			this.edNewPassword.Size = new System.Drawing.Size(300, 20);
			this.edNewPassword.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 114);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(300, 18);
			this.label2.Text = "Confirm new password:";
			// 
			// edConfirmPassword
			// 
			this.edConfirmPassword.Location = new System.Drawing.Point(10, 132);
			this.edConfirmPassword.Name = "edConfirmPassword";
			this.edConfirmPassword.PasswordChar = '*';
			this.edConfirmPassword.Size = new System.Drawing.Size(300, 20);
			this.edConfirmPassword.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
			// 
			// btOk
			// 
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Enabled = false;
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Location = new System.Drawing.Point(120, 158);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(80, 26);
			// 
			// dlgAccessChangePassword
			// 
			this.AcceptButton = this.btOk;
			this.ClientSize = new System.Drawing.Size(326, 219);
			this.Name = "dlgAccessChangePassword";
			this.ClientArea.ResumeLayout(false);
		}

		private void edPassword_TextChanged(object sender, System.EventArgs e)
		{
			// The comparison is exact and case-sensitive, and the length tests refuse empty
			// passwords.
			btOk.Enabled = edOldPassword.Text.Length > 0 && edNewPassword.Text.Length > 0 &&
				edNewPassword.Text == edConfirmPassword.Text;
		}
	}
}
