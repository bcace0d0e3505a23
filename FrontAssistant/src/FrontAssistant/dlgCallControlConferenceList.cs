/*
 * Shows conference participants in an owner-drawn list box and draws each item as two columns. An
 * item is a string with an optional tab between a name and a number. The caller fills the public
 * lbParticipants. btRemove is enabled only while an item is selected, and because its DialogResult
 * is OK, clicking it closes the dialog when it is shown modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Resources;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for dlgCallControlConferenceList.
	/// </summary>
	public class dlgCallControlConferenceList : FormPopup
	{
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ListBox lbParticipants;
        private System.Windows.Forms.Button btRemove;

		public dlgCallControlConferenceList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgCallControlConferenceList));
            this.lbParticipants = new System.Windows.Forms.ListBox();
            this.btRemove = new System.Windows.Forms.Button();
            this.ClientArea.SuspendLayout();
            // 
            // ClientArea
            // 
            this.ClientArea.Controls.Add(this.btRemove);
            this.ClientArea.Controls.Add(this.lbParticipants);
            this.ClientArea.Name = "ClientArea";
            this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
            // 
            // lbParticipants
            // 
            this.lbParticipants.AccessibleDescription = resources.GetString("lbParticipants.AccessibleDescription");
            this.lbParticipants.AccessibleName = resources.GetString("lbParticipants.AccessibleName");
            this.lbParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbParticipants.Anchor")));
            this.lbParticipants.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbParticipants.BackgroundImage")));
            this.lbParticipants.ColumnWidth = ((int)(resources.GetObject("lbParticipants.ColumnWidth")));
            this.lbParticipants.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbParticipants.Dock")));
            this.lbParticipants.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbParticipants.Enabled = ((bool)(resources.GetObject("lbParticipants.Enabled")));
            this.lbParticipants.Font = ((System.Drawing.Font)(resources.GetObject("lbParticipants.Font")));
            this.lbParticipants.HorizontalExtent = ((int)(resources.GetObject("lbParticipants.HorizontalExtent")));
            this.lbParticipants.HorizontalScrollbar = ((bool)(resources.GetObject("lbParticipants.HorizontalScrollbar")));
            this.lbParticipants.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbParticipants.ImeMode")));
            this.lbParticipants.IntegralHeight = ((bool)(resources.GetObject("lbParticipants.IntegralHeight")));
            this.lbParticipants.ItemHeight = ((int)(resources.GetObject("lbParticipants.ItemHeight")));
            this.lbParticipants.Location = ((System.Drawing.Point)(resources.GetObject("lbParticipants.Location")));
            this.lbParticipants.Name = "lbParticipants";
            this.lbParticipants.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbParticipants.RightToLeft")));
            this.lbParticipants.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbParticipants.ScrollAlwaysVisible")));
            this.lbParticipants.Size = ((System.Drawing.Size)(resources.GetObject("lbParticipants.Size")));
            this.lbParticipants.TabIndex = ((int)(resources.GetObject("lbParticipants.TabIndex")));
            this.lbParticipants.Visible = ((bool)(resources.GetObject("lbParticipants.Visible")));
            this.lbParticipants.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbParticipants_DrawItem);
            this.lbParticipants.SelectedIndexChanged += new System.EventHandler(this.lbParticipants_SelectedIndexChanged);
            // 
            // btRemove
            // 
            this.btRemove.AccessibleDescription = resources.GetString("btRemove.AccessibleDescription");
            this.btRemove.AccessibleName = resources.GetString("btRemove.AccessibleName");
            this.btRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btRemove.Anchor")));
            this.btRemove.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(83)), ((System.Byte)(118)), ((System.Byte)(162)));
            this.btRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btRemove.BackgroundImage")));
            this.btRemove.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btRemove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btRemove.Dock")));
            this.btRemove.Enabled = ((bool)(resources.GetObject("btRemove.Enabled")));
            this.btRemove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btRemove.FlatStyle")));
            this.btRemove.Font = ((System.Drawing.Font)(resources.GetObject("btRemove.Font")));
            this.btRemove.ForeColor = System.Drawing.Color.White;
            this.btRemove.Image = ((System.Drawing.Image)(resources.GetObject("btRemove.Image")));
            this.btRemove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btRemove.ImageAlign")));
            this.btRemove.ImageIndex = ((int)(resources.GetObject("btRemove.ImageIndex")));
            this.btRemove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btRemove.ImeMode")));
            this.btRemove.Location = ((System.Drawing.Point)(resources.GetObject("btRemove.Location")));
            this.btRemove.Name = "btRemove";
            this.btRemove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btRemove.RightToLeft")));
            this.btRemove.Size = ((System.Drawing.Size)(resources.GetObject("btRemove.Size")));
            this.btRemove.TabIndex = ((int)(resources.GetObject("btRemove.TabIndex")));
            this.btRemove.Text = resources.GetString("btRemove.Text");
            this.btRemove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btRemove.TextAlign")));
            this.btRemove.Visible = ((bool)(resources.GetObject("btRemove.Visible")));
            // 
            // dlgCallControlConferenceList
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
            this.Name = "dlgCallControlConferenceList";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ClientArea.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs for each item because DrawMode is OwnerDrawFixed; the background is drawn before
        /// the empty-list check, so an empty list is still painted.
        /// </summary>
        private void lbParticipants_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            e.DrawBackground();

            if (lbParticipants.Items.Count == 0)
                return;

            string text = lbParticipants.Items[e.Index] as String;

            // Selected rows get a fixed blue fill and white text; other rows use the list's
            // BackColor and the form's ForeColor.
            System.Drawing.SolidBrush backgroundBrush = (e.State & System.Windows.Forms.DrawItemState.Selected) != System.Windows.Forms.DrawItemState.Selected ?
                new System.Drawing.SolidBrush(lbParticipants.BackColor) : new System.Drawing.SolidBrush(Color.FromArgb(49, 106, 197));

            e.Graphics.FillRectangle(backgroundBrush, e.Bounds);

            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
            System.Drawing.Rectangle nameRect = new System.Drawing.Rectangle(e.Bounds.Left,
                e.Bounds.Top, 170, e.Bounds.Height);
            System.Drawing.Rectangle numberRect = nameRect;

            System.Drawing.SolidBrush foreBrush = (e.State & System.Windows.Forms.DrawItemState.Selected) != System.Windows.Forms.DrawItemState.Selected ?
                new System.Drawing.SolidBrush(ForeColor) : new System.Drawing.SolidBrush(Color.White);

            // Splits only at the first tab, so "Sales\t101\tx" gives "Sales" and "101\tx"; text
            // without a tab is drawn in the name column only.
            string[] lines = text.Split(new char[] { '\t' }, 2);
            if (lines == null)
                return;
            if (lines.Length >= 1) e.Graphics.DrawString(lines[0], e.Font, foreBrush, nameRect, stringFormat);
            if (lines.Length >= 2)
            {
                // The number column starts 10 pixels after the 170-pixel name column; for bounds
                // starting at x 0 with width 300, it spans x 180 to 300, a width of 120.
                numberRect.X = e.Bounds.Left + 180;
                numberRect.Width = e.Bounds.Width - 180;
                e.Graphics.DrawString(lines[1], e.Font, foreBrush, numberRect, stringFormat);
            }
        }

        private void lbParticipants_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            btRemove.Enabled = lbParticipants.Items.Count > 0 && (lbParticipants.SelectedIndex >= 0);
        }
    }
}
