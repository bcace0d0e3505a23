using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Tool tip window: a small borderless form showing its Text. Registered controls show their
	/// tip while the mouse hovers over them; ShowToolTip shows any text at a point.
	/// </summary>
	public class ToolTip : System.Windows.Forms.Form
	{
		private Hashtable m_htTips = new Hashtable();

		public ToolTip()
		{
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ForeColor = System.Drawing.SystemColors.InfoText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>
		/// Sets the tip of a control; registering it again only replaces the text.
		/// </summary>
		public void RegisterToolTip(Control ctrl, string strText)
		{
			if (!m_htTips.ContainsKey(ctrl))
			{
				ctrl.MouseHover += new EventHandler(Control_MouseHover);
				ctrl.MouseLeave += new EventHandler(Control_MouseLeave);
				ctrl.MouseDown += new MouseEventHandler(Control_MouseDown);
			}
			m_htTips[ctrl] = strText;
		}

		public void SetToolTip(Control ctrl, string strText)
		{
			RegisterToolTip(ctrl, strText);
		}

		/// <summary>
		/// Shows strText at pt, given in ctrl's client coordinates.
		/// </summary>
		public void ShowToolTip(Control ctrl, Point pt, string strText)
		{
			Text = strText;
			Size size = TextRenderer.MeasureText(strText, Font);
			Bounds = new Rectangle(ctrl.PointToScreen(pt), new Size(size.Width + 8, size.Height + 6));
			Show();
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, Width - 1, Height - 1);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 3), ForeColor);
		}

		private void Control_MouseHover(object sender, EventArgs e)
		{
			Control ctrl = (Control)sender;
			string strText = (string)m_htTips[ctrl];
			if (strText == null || strText.Length == 0)
				return;
			Point pt = ctrl.PointToClient(Cursor.Position);
			ShowToolTip(ctrl, new Point(pt.X, pt.Y + 20), strText);
		}

		private void Control_MouseLeave(object sender, EventArgs e)
		{
			Hide();
		}

		private void Control_MouseDown(object sender, MouseEventArgs e)
		{
			Hide();
		}
	}
}
