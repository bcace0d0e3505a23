/*
 * Draws the cells of the calls grid as read-only, colour-coded cells. For each cell, Paint finds
 * the sibling column mapped to "_OID" in the grid's first table style, reads the TCallInfo for the
 * same row from it, and picks background and text brushes from the call state. The owning
 * FormModuleCallControl supplies the parked, camped-on and blink status; during a blink phase the
 * text is drawn in the background colour, which hides it. Some columns replace their bound text:
 * _Duration shows elapsed time, _State may show "Parked", _Info may show the camp-on target, and
 * _Notes shows the call's notes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FrontAssistant
{
	public class CallsColumn : DataGridColumnStyle
	{
		private FormModuleCallControl m_owner = null;
		public const int COL_NAME = 0;
		public const int COL_NUMBER = 1;
		public const int COL_STATE = 2;
		public const int COL_DURATION = 3;
		public const int COL_INFO = 4;
		public const int COL_NOTES = 5;
		public const int COL_OID = 6;

		/// <summary>
		/// Row cursor for GetMinimumHeight. Each call for the _Info column reads this row, then
		/// advances it, wrapping to 0 after the last row, so successive calls walk the rows in
		/// order; RowIndex lets the owner reset it.
		/// </summary>
		private int m_nRow;
		public int RowIndex
		{
			get { return m_nRow; }
			set { m_nRow = value; }
		}
		/// <summary>
		/// State colours for Paint. They are owned by this column and disposed in Dispose, unlike
		/// the shared Brushes.* values also used there, which must not be disposed.
		/// </summary>
		SolidBrush m_brshCampOn = new SolidBrush(Color.FromArgb(
			128, 255, 255));
		SolidBrush m_brshHold = new SolidBrush(Color.FromArgb(78, 129, 196));
		SolidBrush m_brshIncoming = new SolidBrush(Color.Yellow);
		SolidBrush m_brshDialing = new SolidBrush(Color.FromArgb(177, 177, 177));
		SolidBrush m_brshConnected = new SolidBrush(Color.FromArgb(71, 171, 71));
		SolidBrush m_brshAttempting = new SolidBrush(Color.Yellow);

		public CallsColumn(FormModuleCallControl owner)
		{
			m_owner = owner;
		}

		/// <summary>
		/// The brushes are released only when disposing is true, that is on an explicit Dispose and
		/// not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
					
				if (m_brshAttempting != null)
					m_brshAttempting.Dispose();
				if (m_brshConnected != null)
					m_brshConnected.Dispose();
				if (m_brshDialing != null)
					m_brshDialing.Dispose();
				if (m_brshIncoming != null)
					m_brshIncoming.Dispose();
				if (m_brshHold != null)
					m_brshHold.Dispose();
				if (m_brshCampOn != null)
					m_brshCampOn.Dispose();
			}

			base.Dispose(disposing);
		}

		protected override void Abort(int rowNum)
		{
			Invalidate();
		}

		/// <summary>
		/// Reports success without writing anything, so the grid never changes values in the data
		/// source.
		/// </summary>
		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			return true;
		}

		protected override int GetMinimumHeight()
		{
			// Rows are one PreferredRowHeight tall, except that an _Info value containing a
			// carriage return doubles it; for example, 18 becomes 36 for "Line1\r\nLine2".
			int nHeight = DataGridTableStyle.DataGrid.PreferredRowHeight;
			// check if this is the column of the info string
			if (MappingName == "_Info")
			{
				DataGridTableStyle tstGrid = DataGridTableStyle.DataGrid.TableStyles[0];
				// get the data of the grid
				CurrencyManager cmData = (CurrencyManager)DataGridTableStyle.DataGrid.BindingContext[
						DataGridTableStyle.DataGrid.DataSource,
						DataGridTableStyle.DataGrid.DataMember];
				if (cmData != null)
				{
					// get the current row value
					string s = GetColumnValueAtRow(cmData, m_nRow) as string;
					// if there is more than 1 line, double the height of the row
					if (s != null && s.IndexOf("\r") >= 0)
						nHeight *= 2;
					// Advance the cursor so the next call measures the next row, wrapping to row 0
					// at cmData.Count.
					m_nRow++;
					if (m_nRow >= cmData.Count)
						m_nRow = 0;
				}
			}
			return nHeight;
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			return new Size(
				DataGridTableStyle.DataGrid.PreferredColumnWidth,
				DataGridTableStyle.DataGrid.PreferredRowHeight);
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return DataGridTableStyle.DataGrid.PreferredRowHeight;
		}

		/// <summary>
		/// No editing control is shown; the cell is only repainted.
		/// </summary>
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, 
			bool readOnly, string instantText, bool cellIsVisible)
		{
			DataGridTableStyle.DataGrid.Invalidate(bounds);
		}

        public void Redraw()
        {
            this.Invalidate();
        }

		protected override void Paint(
			Graphics g, 
			System.Drawing.Rectangle bounds, 
			CurrencyManager source, 
			int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(
			Graphics g, 
			Rectangle bounds, 
			CurrencyManager source,
			int rowNum, 
			bool alignToRight)
		{
			// Red and blue are placeholders: every state handled by the switch in the full
			// overload replaces both, so they remain only for a state it does not list.
			Paint(g, bounds, source, rowNum,
				Brushes.Red, Brushes.Blue, alignToRight);
		}

		protected override void Paint(
			Graphics g, 
			Rectangle bounds, 
			CurrencyManager source,
			int rowNum, 
			Brush backBrush, 
			Brush foreBrush, 
			bool alignToRight)
		{
			DataGrid grdCalls = DataGridTableStyle.DataGrid;
			Rectangle rcIt = bounds;
			DataGridTableStyle tst = grdCalls.TableStyles[0];
			CallsColumn colOID = null;
			int nSelectedRow = grdCalls.CurrentRowIndex;
			// get the cell content and convert it to a string                   
			string str = "";
			if (GetColumnValueAtRow(source, rowNum) is string)
				str = (string) GetColumnValueAtRow(source, rowNum);
			// get the column if possible
			if(tst != null)
				for (int i = 0; i < tst.GridColumnStyles.Count; i++)
					if (tst.GridColumnStyles[i].MappingName == "_OID")
					{
						// The _OID column is cast to CallsColumn; its value for this row is the
						// TCallInfo behind all colour and text choices.
						colOID = (CallsColumn)tst.GridColumnStyles[i];
						break;
					}
			// get the required data
			TCallInfo ci = colOID == null ? null
				: (TCallInfo)colOID.GetColumnValueAtRow(source, rowNum);
			// get the parked call mode
			bool bParked = false;
			if (ci != null)
				if (m_owner != null)
					bParked = m_owner.IsCallParked(ci.OidCall);
			// get the suitable color
			uint dwCallState = ci != null ? ci.CallState: uint.MaxValue;
			bool bBlink = ci != null ? ci.Blink : false;
			// The _Notes cell ignores its bound value and shows the call's notes, or nothing
			// without call info.
			if (MappingName.CompareTo("_Notes") == 0)
				str = ci == null ? "" : ci.Notes;
			// find the required background color
			switch (dwCallState)
			{
				case (uint)EnumCallState.ecsIdle:
					backBrush = Brushes.Silver;
					foreBrush = Brushes.Black;
					// if parked, display it
					if (bParked == true)
					{
						// if the time has to be present
						if (MappingName.CompareTo("_Duration") == 0)
						{
							try
							{
								// The elapsed time becomes a DateTime from its ticks and prints as
								// hours, minutes and seconds, for example 3725 seconds gives
								// 01:02:05. Any exception, including one from a negative tick
								// count, prints 00:00:00.
								DateTime dt = new DateTime(ci.Duration(ci.TimeDelta).Ticks);
								str = dt.ToString("HH:mm:ss");
							}
							catch (Exception)
							{
								str = "00:00:00";
							}							
						}
						else if (MappingName.CompareTo("_State") == 0)
							str = "Parked";
					}
					break;
				case (uint)EnumCallState.ecsDialing:
					backBrush = m_brshDialing;
					foreBrush = Brushes.Black;
					break;
				case (uint)EnumCallState.ecsRinging:					
					backBrush = m_brshIncoming;
					foreBrush = Brushes.Black;
					break;
				case (uint)EnumCallState.ecsOffering:
					backBrush = m_brshAttempting;
					foreBrush = Brushes.Black;
					break;
				case (uint)EnumCallState.ecsConnected:
					backBrush = m_brshConnected;
					foreBrush = Brushes.White;
					// Connected calls show their running time in _Duration, formatted as in the
					// parked case.
					if (MappingName.CompareTo("_Duration") == 0)
					{
						try
						{
							DateTime dt = new DateTime(ci.Duration(ci.TimeDelta).Ticks);
							str = dt.ToString("HH:mm:ss");
						}
						catch (Exception)
						{
							str = "00:00:00";
						}
						
					}
					break;
				case (uint)EnumCallState.ecsLocalHold:
					backBrush = m_brshHold;
					foreBrush = Brushes.White;
					// A held call that is also camped on gets the camp-on colours and, in _Info,
					// the localized text with the target phone.
					CallControlCampOnCall cco = m_owner.IsCallCamped(ci.OidCall);
					if (cco != null)
					{
						backBrush = m_brshCampOn;
						foreBrush = Brushes.Black;
						// if this is the info column, we have to change the content
						if (MappingName.CompareTo("_Info") == 0)
                            str = string.Format(MultiLang.ml.ml_string(463, "Camped to {0}"), cco.Phone); // ********** For localization **********  "Camped to {0}"
					}
					// if the time has to be present
					if (MappingName.CompareTo("_Duration") == 0)
					{
						try
						{
							// Held calls pass 0 to Duration instead of the call's TimeDelta.
							DateTime dt = new DateTime(ci.Duration(0).Ticks);
							str = dt.ToString("HH:mm:ss");
						}
						catch(Exception)
						{
							str = "00:00:00";
						}						
					}
					break;
			}
			// if the blink is set, we have to do it
			if (bBlink && m_owner.BlinkTime)
				foreBrush = backBrush;
			// fill the cell
			g.FillRectangle(backBrush, rcIt);
			// add the text
			StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
			// NoWrap keeps the text on one line, both when measuring and when drawing.
			Size sz = g.MeasureString(str, grdCalls.Font, 
				new Point(0, 0), sf).ToSize();
			int nX, nY;
			// Horizontal offset is 3 px from the left, 4 px from the right, or centred; for
			// example, a 100 px cell with 40 px text centres at 30. Vertically, a 20 px cell with
			// 14 px text gives 3.
			if (Alignment == HorizontalAlignment.Left)
				nX = 3;
			else if (Alignment == HorizontalAlignment.Right)
				nX = rcIt.Width - sz.Width - 4;
			else
				nX = (rcIt.Width - sz.Width) / 2;
			nY = (rcIt.Height - sz.Height) / 2;
			// Offsets that are negative, because the text is wider or taller than the cell, are
			// clamped to 0 so the text starts at the cell's edge.
			rcIt.X += Math.Max(nX, 0);
			rcIt.Y += Math.Max(nY, 0);
			g.DrawString(str, grdCalls.Font, foreBrush, rcIt, sf);
		}
	}
}
