/*
 * Base form for the popup dialogs: a derived form puts its controls in ClientArea and sizes it.
 * The title panel paints the form's Text and drags the window. The close button and Escape both go
 * through the overridable Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Borderless popup drawn as a frame: a title bar showing Text with a close button above
	/// ClientArea, which the dialogs fill. The dialogs size ClientArea; the form is fitted around
	/// it when it loads.
	/// </summary>
	public class FormPopup : System.Windows.Forms.Form
	{
		#region Data members
		/// <summary>
		/// Height of the title panel and top offset of ClientArea; OnLoad adds it to the client
		/// height.
		/// </summary>
		const int					TITLE_HEIGHT = 26;
		/// <summary>
		/// Frame width kept to the left, right and below ClientArea.
		/// </summary>
		const int					BORDER = 3;

		TResManager					m_ResMngr;
		/// <summary>
		/// Cursor position inside the title panel at mouse-down, used as the grab offset while
		/// dragging.
		/// </summary>
		Point						m_ptDrag;

		// Controls
		protected System.Windows.Forms.Panel ClientArea;
		private System.Windows.Forms.Panel pnTitle;
		private System.Windows.Forms.Button btClose;
		#endregion

		#region Properties
		public TResManager ResourceMngr
		{
			get { return m_ResMngr; }
			set { m_ResMngr = value; }
		}
		#endregion

		#region Construction
		public FormPopup()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.ClientArea = new System.Windows.Forms.Panel();
			this.pnTitle = new System.Windows.Forms.Panel();
			this.btClose = new System.Windows.Forms.Button();
			this.pnTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClientArea
			// 
			this.ClientArea.BackColor = System.Drawing.Color.White;
			this.ClientArea.Location = new System.Drawing.Point(BORDER, TITLE_HEIGHT);
			this.ClientArea.Name = "ClientArea";
			this.ClientArea.Size = new System.Drawing.Size(300, 120);
			this.ClientArea.TabIndex = 0;
			// 
			// pnTitle
			// 
			this.pnTitle.Controls.Add(this.btClose);
			this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnTitle.Name = "pnTitle";
			this.pnTitle.Size = new System.Drawing.Size(306, TITLE_HEIGHT);
			this.pnTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pnTitle_Paint);
			this.pnTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnTitle_MouseDown);
			this.pnTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnTitle_MouseMove);
			// 
			// btClose
			// 
			this.btClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btClose.ForeColor = System.Drawing.Color.White;
			this.btClose.Location = new System.Drawing.Point(282, 3);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(20, 20);
			this.btClose.TabStop = false;
			this.btClose.Text = "x";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// FormPopup
			// 
			this.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.ClientSize = new System.Drawing.Size(306, 149);
			this.Controls.Add(this.ClientArea);
			this.Controls.Add(this.pnTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPopup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.TextChanged += new System.EventHandler(this.FormPopup_TextChanged);
			this.pnTitle.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Exposed methods
		public DialogResult ExecuteModal()
		{
			return ShowDialog();
		}

		public void ExecuteModeless()
		{
			Show();
		}

		/// <summary>
		/// Called by the close button and Escape.
		/// </summary>
		public virtual void Cancel()
		{
			// Setting DialogResult makes ExecuteModal return Cancel.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion

		#region Event handlers
		protected override void OnLoad(EventArgs e)
		{
			// The size of ClientArea alone decides the form's; the frame goes around it.
			ClientArea.Location = new Point(BORDER, TITLE_HEIGHT);
			// For example, a 340x150 ClientArea gives a client size of 346x179: 340+2*3 wide and
			// 150+26+3 high.
			ClientSize = new Size(ClientArea.Width + 2*BORDER, ClientArea.Height + TITLE_HEIGHT + BORDER);
			base.OnLoad(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Only Escape is taken over; every other key keeps the default dialog handling.
			if (keyData != Keys.Escape)
				return base.ProcessDialogKey(keyData);
			Cancel();
			return true;
		}

		private void btClose_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		private void FormPopup_TextChanged(object sender, System.EventArgs e)
		{
			// The title is painted by hand, so new Text only shows once the panel repaints.
			pnTitle.Invalidate();
		}

		private void pnTitle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The font is created and disposed on each paint.
			using (Font font = new Font("Tahoma", 9, FontStyle.Bold))
				e.Graphics.DrawString(this.Text.Trim(), font, Brushes.White, 6, 6);
		}

		private void pnTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_ptDrag = e.Location;
		}

		/// <summary>
		/// Moves the form by the cursor's distance from the grab point. The panel moves with the
		/// form, so e.X and e.Y stay relative to the panel.
		/// </summary>
		private void pnTitle_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Dragging the title bar moves the borderless window.
			if (e.Button == MouseButtons.Left)
				Location = new Point(Left + e.X - m_ptDrag.X, Top + e.Y - m_ptDrag.Y);
		}
		#endregion
	}
}
