/*
 * Popup placed by hand over the module's panel to tell the user that the call server connection
 * dropped. Its single button closes the popup and then notifies subscribers through OnReconnect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Modeless notice that the call control server connection was lost. Reconnect closes it and
	/// raises OnReconnect; closing it otherwise leaves the module disconnected.
	/// </summary>
	public class dlgCallControlReconnect : FormPopup
	{
		private System.Windows.Forms.Label txtMessage;
		private System.Windows.Forms.Button btReconnect;

		public event System.EventHandler OnReconnect;

		/// <summary>
		/// The popup belongs to fmMain and is centred over frame, the module's panel.
		/// </summary>
		public dlgCallControlReconnect(FormMain fmMain, TResManager rm, Panel frame)
		{
			InitializeComponent();
			this.ResourceMngr = rm;
			this.Owner = fmMain;
			this.Text = MultiLang.ml.ml_string(425, "Disconnected");
			// The panel's top-left corner in screen coordinates, because the popup's Location is
			// in screen space.
			Point pt = frame.PointToScreen(Point.Empty);
			// Offsets by half the size difference. For example, a 600-wide panel and a 300-wide
			// popup give pt.X + 150. The position is kept only because StartPosition is Manual.
			this.Location = new Point(pt.X + (frame.Width - Width) / 2, pt.Y + (frame.Height - Height) / 2);
		}

		private void InitializeComponent()
		{
			this.txtMessage = new System.Windows.Forms.Label();
			this.btReconnect = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btReconnect);
			this.ClientArea.Controls.Add(this.txtMessage);
			this.ClientArea.Size = new System.Drawing.Size(280, 90);
			// 
			// txtMessage
			// 
			this.txtMessage.Location = new System.Drawing.Point(10, 10);
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.Size = new System.Drawing.Size(260, 36);
			this.txtMessage.Text = "The connection to the call server was lost.";
			// 
			// btReconnect
			// 
			this.btReconnect.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btReconnect.ForeColor = System.Drawing.Color.White;
			this.btReconnect.Location = new System.Drawing.Point(95, 54);
			this.btReconnect.Name = "btReconnect";
			this.btReconnect.Size = new System.Drawing.Size(90, 26);
			this.btReconnect.Text = "Reconnect";
			this.btReconnect.Click += new System.EventHandler(this.btReconnect_Click);
			// 
			// dlgCallControlReconnect
			// 
			this.ClientSize = new System.Drawing.Size(286, 119);
			this.Name = "dlgCallControlReconnect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ClientArea.ResumeLayout(false);
		}

		private void btReconnect_Click(object sender, System.EventArgs e)
		{
			// The popup is closed before subscribers run. With no subscriber, the click only
			// closes it.
			Close();
			if (OnReconnect != null)
				OnReconnect(this, new EventArgs());
		}
	}
}
