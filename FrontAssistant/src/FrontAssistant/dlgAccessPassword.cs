/*
 * Shows a modal prompt that asks for a password for a given phone and enables OK only while the
 * password box has text. The constructor puts localized captions in place, including a label
 * template with a {0} placeholder. Execute fills that placeholder with the phone and runs the
 * dialog. The caller reads the public edPassword field afterwards.
 */
namespace FrontAssistant
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;

   public class dlgAccessPassword : FormPopup
   {
      private IContainer components;
      private Button btOk;
      private Label txtPhone;
      public TextBox edPassword;

      public dlgAccessPassword()
      {
         InitializeComponent();
         ml_UpdateControls();
         ActiveControl = edPassword;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgAccessPassword));
         this.btOk = new System.Windows.Forms.Button();
         this.txtPhone = new System.Windows.Forms.Label();
         this.edPassword = new System.Windows.Forms.TextBox();
         this.ClientArea.SuspendLayout();
         this.SuspendLayout();
         // 
         // ClientArea
         // 
         this.ClientArea.Controls.Add(this.edPassword);
         this.ClientArea.Controls.Add(this.btOk);
         this.ClientArea.Controls.Add(this.txtPhone);
         resources.ApplyResources(this.ClientArea, "ClientArea");
         // 
         // btOk
         // 
         this.btOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
         this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         resources.ApplyResources(this.btOk, "btOk");
         this.btOk.ForeColor = System.Drawing.Color.White;
         this.btOk.Name = "btOk";
         this.btOk.UseVisualStyleBackColor = false;
         // 
         // txtPhone
         // 
         this.txtPhone.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this.txtPhone, "txtPhone");
         this.txtPhone.ForeColor = System.Drawing.Color.Black;
         this.txtPhone.Name = "txtPhone";
         // 
         // edPassword
         // 
         this.edPassword.BackColor = System.Drawing.Color.White;
         this.edPassword.ForeColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.edPassword, "edPassword");
         this.edPassword.Name = "edPassword";
         this.edPassword.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
         this.edPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edPassword_KeyPress);
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "dlgAccessPassword";
         this.ClientArea.ResumeLayout(false);
         this.ClientArea.PerformLayout();
         this.ResumeLayout(false);

      }

      private void edPassword_TextChanged(object sender, System.EventArgs e)
      {
         // An empty box disables OK. Typing "a" enables it.
         btOk.Enabled = edPassword.Text.Length > 0;
      }

      private void edPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
      {
         // Only Enter ('\r') accepts the dialog. Every other key is left to the text box.
         if (e.KeyChar != '\r')
            return;

         this.DialogResult = DialogResult.OK;
      }

      public DialogResult Execute(string strPhone)
      {
         // This only works on the localized template, which holds {0}. Once it is filled in, a
         // second Execute call has no placeholder left and keeps the first phone.
         txtPhone.Text = String.Format(txtPhone.Text, strPhone);
         return ExecuteModal();
      }

      private void ml_UpdateControls()
      {
         this.Text = MultiLang.ml.ml_string(35, "Password");
         btOk.Text = MultiLang.ml.ml_string(2, "OK");
         txtPhone.Text = MultiLang.ml.ml_string(36, "Enter password for phone:  {0}");
      }
   }
}
