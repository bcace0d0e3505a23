/*
 * Provides a localized replacement for the standard message box: a popup form with three fixed
 * button slots, an icon, a message label and a "don't show again" checkbox. Static Show overloads
 * create a dialog and turn a MessageBoxButtons value into button results, texts and visibility.
 * Each also picks the default result used when the popup is cancelled, then shows the dialog
 * modally, reads the outcome and disposes it. The keyed overloads first check the shared Config
 * and skip the dialog when the stored flag is false, and they write that flag once the user ticks
 * the checkbox. Each time the form becomes visible, the buttons left visible are centered in one
 * row.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MultiLang;

namespace FrontAssistant
{
	public class MessageAlert: FormPopup
	{
        /// <summary>
        /// Shared by every instance; the constructor only tests it for null.
        /// </summary>
        public static TResManager ResourceManager;
        /// <summary>
        /// Shared settings store used by the keyed Show overloads; while it is null those overloads
        /// always show the dialog and never save the checkbox state.
        /// </summary>
        public static IniReader Config;

		#region " Windows Form Designer generated code "

		public MessageAlert() : base()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();
            if (ResourceManager != null)
            {
                this.Text = this.Text;
                ckDontAsk.Text = ckDontAsk.Text;
            }
            // Puts localized captions over the designer texts; the Show overloads then overwrite
            // the button texts again for their chosen button set.
            ml_UpdateControls();
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( this.components != null )
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
        protected internal CheckBox ckDontAsk;
        protected internal Button btYes;
        protected internal Button btNo;
        protected internal Button btCancel;
        private PictureBox pbIcon;
        protected internal Label txtMessage;
        private ImageList imgIcons;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageAlert));
            this.ckDontAsk = new System.Windows.Forms.CheckBox();
            this.txtMessage = new System.Windows.Forms.Label();
            this.btYes = new System.Windows.Forms.Button();
            this.btNo = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.imgIcons = new System.Windows.Forms.ImageList(this.components);
            this.ClientArea.SuspendLayout();
            this.ClientArea.Controls.Add(this.pbIcon);
            this.ClientArea.Controls.Add(this.btCancel);
            this.ClientArea.Controls.Add(this.btNo);
            this.ClientArea.Controls.Add(this.btYes);
            this.ClientArea.Controls.Add(this.txtMessage);
            this.ClientArea.Controls.Add(this.ckDontAsk);
            this.ClientArea.Name = "ClientArea";
            this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
            // 
            // ckDontAsk
            // 
            this.ckDontAsk.AccessibleDescription = ((string)(resources.GetObject("ckDontAsk.AccessibleDescription")));
            this.ckDontAsk.AccessibleName = ((string)(resources.GetObject("ckDontAsk.AccessibleName")));
            this.ckDontAsk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckDontAsk.Anchor")));
            this.ckDontAsk.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckDontAsk.Appearance")));
            this.ckDontAsk.BackColor = System.Drawing.Color.Transparent;
            this.ckDontAsk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckDontAsk.BackgroundImage")));
            this.ckDontAsk.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDontAsk.CheckAlign")));
            this.ckDontAsk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckDontAsk.Dock")));
            this.ckDontAsk.Enabled = ((bool)(resources.GetObject("ckDontAsk.Enabled")));
            this.ckDontAsk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckDontAsk.FlatStyle")));
            this.ckDontAsk.Font = ((System.Drawing.Font)(resources.GetObject("ckDontAsk.Font")));
            this.ckDontAsk.ForeColor = System.Drawing.Color.Black;
            this.ckDontAsk.Image = ((System.Drawing.Image)(resources.GetObject("ckDontAsk.Image")));
            this.ckDontAsk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDontAsk.ImageAlign")));
            this.ckDontAsk.ImageIndex = ((int)(resources.GetObject("ckDontAsk.ImageIndex")));
            this.ckDontAsk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckDontAsk.ImeMode")));
            this.ckDontAsk.Location = ((System.Drawing.Point)(resources.GetObject("ckDontAsk.Location")));
            this.ckDontAsk.Name = "ckDontAsk";
            this.ckDontAsk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckDontAsk.RightToLeft")));
            this.ckDontAsk.Size = ((System.Drawing.Size)(resources.GetObject("ckDontAsk.Size")));
            this.ckDontAsk.TabIndex = ((int)(resources.GetObject("ckDontAsk.TabIndex")));
            this.ckDontAsk.Text = resources.GetString("ckDontAsk.Text");
            this.ckDontAsk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDontAsk.TextAlign")));
            this.ckDontAsk.Visible = ((bool)(resources.GetObject("ckDontAsk.Visible")));
            // 
            // txtMessage
            // 
            this.txtMessage.AccessibleDescription = ((string)(resources.GetObject("txtMessage.AccessibleDescription")));
            this.txtMessage.AccessibleName = ((string)(resources.GetObject("txtMessage.AccessibleName")));
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtMessage.Anchor")));
            this.txtMessage.AutoSize = ((bool)(resources.GetObject("txtMessage.AutoSize")));
            this.txtMessage.BackColor = System.Drawing.Color.Transparent;
            this.txtMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtMessage.Dock")));
            this.txtMessage.Enabled = ((bool)(resources.GetObject("txtMessage.Enabled")));
            this.txtMessage.Font = ((System.Drawing.Font)(resources.GetObject("txtMessage.Font")));
            this.txtMessage.ForeColor = System.Drawing.Color.Black;
            this.txtMessage.Image = ((System.Drawing.Image)(resources.GetObject("txtMessage.Image")));
            this.txtMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtMessage.ImageAlign")));
            this.txtMessage.ImageIndex = ((int)(resources.GetObject("txtMessage.ImageIndex")));
            this.txtMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtMessage.ImeMode")));
            this.txtMessage.Location = ((System.Drawing.Point)(resources.GetObject("txtMessage.Location")));
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtMessage.RightToLeft")));
            this.txtMessage.Size = ((System.Drawing.Size)(resources.GetObject("txtMessage.Size")));
            this.txtMessage.TabIndex = ((int)(resources.GetObject("txtMessage.TabIndex")));
            this.txtMessage.Text = resources.GetString("txtMessage.Text");
            this.txtMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtMessage.TextAlign")));
            this.txtMessage.Visible = ((bool)(resources.GetObject("txtMessage.Visible")));
            // 
            // btYes
            // 
            this.btYes.AccessibleDescription = ((string)(resources.GetObject("btYes.AccessibleDescription")));
            this.btYes.AccessibleName = ((string)(resources.GetObject("btYes.AccessibleName")));
            this.btYes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btYes.Anchor")));
            this.btYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            this.btYes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btYes.BackgroundImage")));
            this.btYes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btYes.Dock")));
            this.btYes.Enabled = ((bool)(resources.GetObject("btYes.Enabled")));
            this.btYes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btYes.FlatStyle")));
            this.btYes.Font = ((System.Drawing.Font)(resources.GetObject("btYes.Font")));
            this.btYes.ForeColor = System.Drawing.Color.White;
            this.btYes.Image = ((System.Drawing.Image)(resources.GetObject("btYes.Image")));
            this.btYes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btYes.ImageAlign")));
            this.btYes.ImageIndex = ((int)(resources.GetObject("btYes.ImageIndex")));
            this.btYes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btYes.ImeMode")));
            this.btYes.Location = ((System.Drawing.Point)(resources.GetObject("btYes.Location")));
            this.btYes.Name = "btYes";
            this.btYes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btYes.RightToLeft")));
            this.btYes.Size = ((System.Drawing.Size)(resources.GetObject("btYes.Size")));
            this.btYes.TabIndex = ((int)(resources.GetObject("btYes.TabIndex")));
            this.btYes.Text = resources.GetString("btYes.Text");
            this.btYes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btYes.TextAlign")));
            this.btYes.Visible = ((bool)(resources.GetObject("btYes.Visible")));
            // 
            // btNo
            // 
            this.btNo.AccessibleDescription = ((string)(resources.GetObject("btNo.AccessibleDescription")));
            this.btNo.AccessibleName = ((string)(resources.GetObject("btNo.AccessibleName")));
            this.btNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btNo.Anchor")));
            this.btNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            this.btNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btNo.BackgroundImage")));
            this.btNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btNo.Dock")));
            this.btNo.Enabled = ((bool)(resources.GetObject("btNo.Enabled")));
            this.btNo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btNo.FlatStyle")));
            this.btNo.Font = ((System.Drawing.Font)(resources.GetObject("btNo.Font")));
            this.btNo.ForeColor = System.Drawing.Color.White;
            this.btNo.Image = ((System.Drawing.Image)(resources.GetObject("btNo.Image")));
            this.btNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btNo.ImageAlign")));
            this.btNo.ImageIndex = ((int)(resources.GetObject("btNo.ImageIndex")));
            this.btNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btNo.ImeMode")));
            this.btNo.Location = ((System.Drawing.Point)(resources.GetObject("btNo.Location")));
            this.btNo.Name = "btNo";
            this.btNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btNo.RightToLeft")));
            this.btNo.Size = ((System.Drawing.Size)(resources.GetObject("btNo.Size")));
            this.btNo.TabIndex = ((int)(resources.GetObject("btNo.TabIndex")));
            this.btNo.Text = resources.GetString("btNo.Text");
            this.btNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btNo.TextAlign")));
            this.btNo.Visible = ((bool)(resources.GetObject("btNo.Visible")));
            // 
            // btCancel
            // 
            this.btCancel.AccessibleDescription = ((string)(resources.GetObject("btCancel.AccessibleDescription")));
            this.btCancel.AccessibleName = ((string)(resources.GetObject("btCancel.AccessibleName")));
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancel.Anchor")));
            this.btCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancel.BackgroundImage")));
            this.btCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btCancel.Dock")));
            this.btCancel.Enabled = ((bool)(resources.GetObject("btCancel.Enabled")));
            this.btCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btCancel.FlatStyle")));
            this.btCancel.Font = ((System.Drawing.Font)(resources.GetObject("btCancel.Font")));
            this.btCancel.ForeColor = System.Drawing.Color.White;
            this.btCancel.Image = ((System.Drawing.Image)(resources.GetObject("btCancel.Image")));
            this.btCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.ImageAlign")));
            this.btCancel.ImageIndex = ((int)(resources.GetObject("btCancel.ImageIndex")));
            this.btCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btCancel.ImeMode")));
            this.btCancel.Location = ((System.Drawing.Point)(resources.GetObject("btCancel.Location")));
            this.btCancel.Name = "btCancel";
            this.btCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btCancel.RightToLeft")));
            this.btCancel.Size = ((System.Drawing.Size)(resources.GetObject("btCancel.Size")));
            this.btCancel.TabIndex = ((int)(resources.GetObject("btCancel.TabIndex")));
            this.btCancel.Text = resources.GetString("btCancel.Text");
            this.btCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.TextAlign")));
            this.btCancel.Visible = ((bool)(resources.GetObject("btCancel.Visible")));
            // 
            // pbIcon
            // 
            this.pbIcon.AccessibleDescription = ((string)(resources.GetObject("pbIcon.AccessibleDescription")));
            this.pbIcon.AccessibleName = ((string)(resources.GetObject("pbIcon.AccessibleName")));
            this.pbIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbIcon.Anchor")));
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbIcon.BackgroundImage")));
            this.pbIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbIcon.Dock")));
            this.pbIcon.Enabled = ((bool)(resources.GetObject("pbIcon.Enabled")));
            this.pbIcon.Font = ((System.Drawing.Font)(resources.GetObject("pbIcon.Font")));
            this.pbIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbIcon.Image")));
            this.pbIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbIcon.ImeMode")));
            this.pbIcon.Location = ((System.Drawing.Point)(resources.GetObject("pbIcon.Location")));
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbIcon.RightToLeft")));
            this.pbIcon.Size = ((System.Drawing.Size)(resources.GetObject("pbIcon.Size")));
            this.pbIcon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbIcon.SizeMode")));
            this.pbIcon.TabIndex = ((int)(resources.GetObject("pbIcon.TabIndex")));
            this.pbIcon.TabStop = false;
            this.pbIcon.Text = resources.GetString("pbIcon.Text");
            this.pbIcon.Visible = ((bool)(resources.GetObject("pbIcon.Visible")));
            this.pbIcon.Paint += new System.Windows.Forms.PaintEventHandler(this.pbIcon_Paint);
            // 
            // imgIcons
            // 
            this.imgIcons.ImageSize = ((System.Drawing.Size)(resources.GetObject("imgIcons.ImageSize")));
            this.imgIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgIcons.ImageStream")));
            this.imgIcons.TransparentColor = System.Drawing.Color.Red;
            // 
            // MessageAlert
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
            this.Name = "MessageAlert";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.VisibleChanged += new System.EventHandler(this.MessageAlert_VisibleChanged);
            this.ClientArea.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// Result reported when the popup is cancelled instead of closed by a button; each branch
        /// in Show sets it to match its buttons, e.g. YesNo gives No.
        /// </summary>
        private DialogResult m_dlgDefault = DialogResult.Cancel;
        public DialogResult Default
        {
            get { return m_dlgDefault; }
            set { m_dlgDefault = value; }
        }

        /// <summary>
        /// Only Question and Information draw a picture in pbIcon_Paint; any other value leaves the
        /// icon box blank.
        /// </summary>
        private MessageBoxIcon m_msgIcon = MessageBoxIcon.Question;
        public MessageBoxIcon MsgIcon
        {
            get { return m_msgIcon; }
            set { m_msgIcon = value; }
        }

        private void ml_UpdateControls()
        {
            this.Text = ml.ml_string(600, "Confirmation");
            btCancel.Text = ml.ml_string(13, "Cancel");
            btNo.Text = ml.ml_string(603, "No");
            btYes.Text = ml.ml_string(602, "Yes");
            ckDontAsk.Text = ml.ml_string(601, "Don't show this again");
        }

        private void MessageAlert_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                return;

            // The order here is the left-to-right order on screen, so btYes always sits leftmost
            // among the visible buttons.
            ArrayList buttons = new ArrayList(3);
            buttons.Add(btYes);
            buttons.Add(btNo);
            buttons.Add(btCancel);

            int nTotalWidth = 0;
            int nVisible = 0;
            foreach (Button bt in buttons)
            {
                if (!bt.Visible)
                    continue;
                nVisible++;
                // A 10-pixel gap goes only between buttons, never before the first, so hidden
                // buttons leave no holes.
                if (nVisible > 1)
                    nTotalWidth += 10;
                nTotalWidth += bt.Width;
            }

            // Centers the row within btYes's parent, with integer division. Example: two visible
            // 75-pixel buttons give a total of 75+10+75=160; in a 300-pixel parent,
            // nLeft=(300-160)/2=70, so the buttons land at 70 and 155.
            int nLeft = (btYes.Parent.Width - nTotalWidth) / 2;
            foreach (Button bt in buttons)
            {
                if (!bt.Visible)
                    continue;
                bt.Left = nLeft;
                nLeft += bt.Width + 10;
            }
        }

        private void pbIcon_Paint(object sender, PaintEventArgs e)
        {
            // Maps the icon to an image index in imgIcons: Question is 0, Information is 1, and
            // anything else stays -1 and draws nothing.
            int nIndex = -1;
            switch (m_msgIcon)
            {
                case MessageBoxIcon.Question:
                    nIndex = 0;
                    break;
                case MessageBoxIcon.Information:
                    nIndex = 1;
                    break;
            }
            if (nIndex < 0)
                return;

            // Draws at the box's top-left corner at the image list's own size, whatever the box
            // size is.
            imgIcons.Draw(e.Graphics, 0, 0, imgIcons.ImageSize.Width, imgIcons.ImageSize.Height, nIndex);
        }

        /// <summary>
        /// Closes with the configured default rather than plain Cancel, so dismissing an
        /// AbortRetryIgnore dialog reports Ignore.
        /// </summary>
        public override void Cancel()
        {
            this.DialogResult = m_dlgDefault;
            this.Close();
        }
        
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxIcon.Question);
        }

        public static DialogResult Show(string text, string caption, MessageBoxIcon icon)
        {
            // A single-OK dialog whose checkbox is hidden and disabled, so no "don't show again"
            // state comes out of this overload.
            var dlg = new MessageAlert();
            dlg.MsgIcon = icon;
            dlg.btYes.DialogResult = DialogResult.OK;
            dlg.btYes.Text = ml.ml_string(2, "OK");
            dlg.btYes.Visible = true;
            dlg.btCancel.Visible = false;
            dlg.btNo.Visible = false;
            dlg.Default = DialogResult.OK;
            dlg.txtMessage.Text = text;
            dlg.Text = caption;
            dlg.ckDontAsk.Visible = false;
            dlg.ckDontAsk.Enabled = false;

            Utils.AlertApplication(true);
            DialogResult r = dlg.ShowDialog();
            // The result is kept in r before disposing, so it outlives the form.
            dlg.Dispose();

            return r;
        }

        public static DialogResult Show(string text, ref bool bDontAsk)
        {
            // A null caption keeps the localized caption set in the constructor, because the full
            // overload only assigns non-null captions.
            return Show(null, text, null, MessageBoxButtons.OK, ref bDontAsk);
        }

        public static DialogResult Show(IWin32Window owner, string text, ref bool bDontAsk)
        {
            return Show(owner, text, null, MessageBoxButtons.OK, ref bDontAsk);
        }

        public static DialogResult Show(string text, string caption, ref bool bDontAsk)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, ref bDontAsk);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, ref bool bDontAsk)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK, ref bDontAsk);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, ref bool bDontAsk)
        {
            return Show(null, text, caption, buttons, ref bDontAsk);
        }

        public static DialogResult Show(string sKeyName, string sKeyValue, string text, string caption, MessageBoxButtons buttons, DialogResult dlgDefault)
        {
            return Show(sKeyName, sKeyValue, null, text, caption, buttons, dlgDefault);
        }

        public static DialogResult Show(string sKeyName, string sKeyValue, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, DialogResult dlgDefault)
        {
            MessageBoxIcon icon = MessageBoxIcon.Question;
            // An OK-only box gets the Information icon; every other button set gets Question.
            if (buttons == MessageBoxButtons.OK)
                icon = MessageBoxIcon.Information;

            return Show(sKeyName, sKeyValue, owner, text, caption, buttons, icon, dlgDefault);
        }

        public static DialogResult Show(string sKeyName, string sKeyValue, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DialogResult dlgDefault)
        {
            // A false value under this key means the user opted out earlier, so dlgDefault is
            // returned without showing anything. A missing key reads as true, so the dialog
            // appears.
            if (Config != null)
            {
                if (Config.ReadBoolean(sKeyName, sKeyValue, true) == false)
                    return dlgDefault;
            }

            bool bDontAsk = false;
            DialogResult r = Show(owner, text, caption, buttons, icon, ref bDontAsk);
            // Writes only when the box was ticked, and the stored value is then always
            // FalseString, so later calls with the same key return dlgDefault at once.
            if (bDontAsk && (Config != null))
            {
                Config.Write(sKeyName, sKeyValue, bDontAsk ? bool.FalseString : bool.TrueString);
            }
            return r;
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, ref bool bDontAsk)
        {
            MessageBoxIcon icon = MessageBoxIcon.Question;
            if (buttons == MessageBoxButtons.OK)
               icon = MessageBoxIcon.Information;

            return Show(owner, text, caption, buttons, icon, ref bDontAsk);
        }

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, ref bool bDontAsk)
        {
			MessageAlert dlg = new MessageAlert();
            dlg.MsgIcon = icon;
			if (caption != null) dlg.Text = caption;
            // A null message becomes an empty label.
            dlg.txtMessage.Text = text ?? "";

            // The three buttons are positional slots (left, middle, right); their names don't
            // limit the results they carry, so here btYes returns Abort and btCancel returns
            // Ignore.
            if (buttons == MessageBoxButtons.AbortRetryIgnore)
            {
                dlg.btYes.DialogResult = DialogResult.Abort;
                dlg.btYes.Text = ml.ml_string(657, "Abort");
                dlg.btYes.Visible = true;

                dlg.btNo.DialogResult = DialogResult.Retry;
                dlg.btNo.Text = ml.ml_string(658, "Retry");
                dlg.btNo.Visible = true;

                dlg.btCancel.DialogResult = DialogResult.Ignore;
                dlg.btCancel.Text = ml.ml_string(659, "Ignore");
                dlg.btCancel.Visible = true;

                dlg.Default = DialogResult.Ignore;
            }
            else if (buttons == MessageBoxButtons.OK)
            {
                // For OK only the left slot stays visible, and cancelling also reports OK.
                dlg.btYes.DialogResult = DialogResult.OK;
                dlg.btYes.Text = ml.ml_string(2, "OK");
                dlg.btYes.Visible = true;

                dlg.btNo.Visible = false;
                dlg.btCancel.Visible = false;              

                dlg.Default = DialogResult.OK;
            }
            else if (buttons == MessageBoxButtons.OKCancel)
            {
                dlg.btYes.DialogResult = DialogResult.OK;
                dlg.btYes.Text = ml.ml_string(2, "OK");
                dlg.btYes.Visible = true;

                dlg.btCancel.DialogResult = DialogResult.Cancel;
                dlg.btCancel.Text = ml.ml_string(13, "Cancel");
                dlg.btCancel.Visible = true;

                dlg.btNo.Visible = false;

                dlg.Default = DialogResult.Cancel;
            }
            else if (buttons == MessageBoxButtons.RetryCancel)
            {
                dlg.btYes.DialogResult = DialogResult.Retry;
                dlg.btYes.Text = ml.ml_string(658, "Retry");
                dlg.btYes.Visible = true;

                dlg.btCancel.DialogResult = DialogResult.Cancel;
                dlg.btCancel.Text = ml.ml_string(13, "Cancel");
                dlg.btCancel.Visible = true;

                dlg.btNo.Visible = false;

                dlg.Default = DialogResult.Cancel;
            }
			else if ( buttons == MessageBoxButtons.YesNo )
			{
				// Without a Cancel button, cancelling a YesNo dialog reports No.
				dlg.btYes.DialogResult = DialogResult.Yes;
				dlg.btYes.Text = ml.ml_string( 602, "Yes" );
				dlg.btYes.Visible = true;

				dlg.btNo.DialogResult = DialogResult.No;
				dlg.btNo.Text = ml.ml_string( 603, "No" );
				dlg.btNo.Visible = true;

                dlg.btCancel.Visible = false;

				dlg.Default = DialogResult.No;
			}
			else if ( buttons == MessageBoxButtons.YesNoCancel )
			{
				dlg.btYes.DialogResult = DialogResult.Yes;
				dlg.btYes.Text = ml.ml_string( 602, "Yes" );
				dlg.btYes.Visible = true;

				dlg.btNo.DialogResult = DialogResult.No;
				dlg.btNo.Text = ml.ml_string( 603, "No" );
				dlg.btNo.Visible = true;

				dlg.btCancel.DialogResult = DialogResult.Cancel;
				dlg.btCancel.Text = ml.ml_string( 13, "Cancel" );
				dlg.btCancel.Visible= true;

				dlg.Default = DialogResult.Cancel;
			}

            // If no branch above matched, the buttons keep their designer settings and Default
            // stays Cancel.
            Utils.AlertApplication(true);
            DialogResult r = dlg.ShowDialog(owner);
			// The checkbox is read before Dispose releases the form, so the caller gets its final
			// state through the ref parameter.
			bDontAsk = dlg.ckDontAsk.Checked;
			dlg.Dispose();

			return r;
		}        
    }
}
