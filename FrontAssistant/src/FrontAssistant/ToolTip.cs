using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Tool tips over System.Windows.Forms.ToolTip: registered controls show their tip on hover,
	/// ShowToolTip shows a text at a point until Hide. Show() shows the last such tip again.
	/// </summary>
	public class ToolTip : IDisposable
	{
		private System.Windows.Forms.ToolTip m_Tip = new System.Windows.Forms.ToolTip();
		private Control				m_ctrlShown;
		private Point				m_ptShown;
		private string				m_strText = "";
		private bool				m_bVisible;
		private object				m_Tag;

		public string Text
		{
			get { return m_strText; }
			set { m_strText = value; }
		}

		public bool Visible
		{
			get { return m_bVisible; }
		}

		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		public void RegisterToolTip(Control ctrl, string strText)
		{
			m_Tip.SetToolTip(ctrl, strText);
		}

		public void SetToolTip(Control ctrl, string strText)
		{
			m_Tip.SetToolTip(ctrl, strText);
		}

		/// <summary>
		/// Shows strText at pt, given in ctrl's client coordinates.
		/// </summary>
		public void ShowToolTip(Control ctrl, Point pt, string strText)
		{
			m_strText = strText;
			m_ctrlShown = ctrl;
			m_ptShown = pt;
			Show();
		}

		public void Show()
		{
			if (m_ctrlShown == null)
				return;
			m_Tip.Show(m_strText, m_ctrlShown, m_ptShown);
			m_bVisible = true;
		}

		public void Hide()
		{
			if (m_ctrlShown != null)
				m_Tip.Hide(m_ctrlShown);
			m_bVisible = false;
		}

		public void Dispose()
		{
			m_Tip.Dispose();
		}
	}
}
