/*
 * Shows event log records in a Windows Forms DataGrid as read-only text cells. GetColumnValueAtRow
 * turns raw values into display text: for the "_Type" column it gives a localized label for the
 * record type, and for the "_Module" column it gives the display name of the matching registered
 * ModuleFiltering. Every Paint overload ends in the brush-taking overload, which fills the cell
 * and draws that text with one line and no wrapping. Edit and Commit change no data. Modules must
 * be registered before the grid paints for their display names to appear.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using FrontAssistant.MultiLang;
using DataProvider;
using Timer = System.Windows.Forms.Timer;
using Dralevik;

namespace FrontAssistant
{
	public class EventLogColumn : DataGridColumnStyle
	{
		private TResManager m_ResMngr;
		public EventLogColumn(TResManager ResMngr)
		{
			m_ResMngr = ResMngr;
		}

		/// <summary>
		/// Searched in insertion order by GetColumnValueAtRow, so if two modules share a Name, the
		/// first one registered supplies the display name.
		/// </summary>
		private ArrayList m_alModules = new ArrayList();
		public void ClearModules()
		{
			m_alModules.Clear();
		}
		public void RegisterModule(ModuleFiltering mod)
		{
			m_alModules.Add(mod);
		}

		protected override void Abort(int rowNum)
		{
			Invalidate();
		}

		/// <summary>
		/// Nothing is written back to the data source, and the edit cycle is always reported as
		/// successful.
		/// </summary>
		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{			
			return true;
		}

		protected override int GetMinimumHeight()
		{
			return 16;
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			return new Size(DataGridTableStyle.DataGrid.PreferredColumnWidth, 
								DataGridTableStyle.DataGrid.PreferredRowHeight);
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return DataGridTableStyle.DataGrid.PreferredRowHeight;
		}

		protected override void Edit(CurrencyManager source, int rowNum, 
								Rectangle bounds, bool readOnly, 
								string instantText, bool cellIsVisible)
		{
			// No editing control is shown; only the cell area is repainted, so the column stays
			// read-only in practice.
			DataGridTableStyle.DataGrid.Invalidate(bounds);
		}

		public void Redraw()
		{
			Invalidate();
		}

		protected override void Paint(Graphics g, Rectangle bounds, 
									CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, 
									CurrencyManager source, int rowNum, bool alignToRight)
		{
			// Calls without explicit brushes paint a red background and blue text.
			Paint(g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
		}

		protected override object GetColumnValueAtRow(CurrencyManager source, int rowNum)
		{
			// Type values outside the five cases, and module names with no registered match, fall
			// through to the raw value at the end.
			if (MappingName == "_Type")  
			{
				switch ((EventLogRecordType)base.GetColumnValueAtRow(source, rowNum))	
				{
					case EventLogRecordType.Debug:  
						return MultiLang.ml.ml_string(270, "Debug");

					case EventLogRecordType.Info:   
						return MultiLang.ml.ml_string(268, "Info");

					case EventLogRecordType.Warning:   
						return MultiLang.ml.ml_string(272, "Warning");

					case EventLogRecordType.Error:  
						return MultiLang.ml.ml_string(271, "Error");

					case EventLogRecordType.CallFlow: 
						return MultiLang.ml.ml_string(273, "Call Flow");
				}
			}
			else if (MappingName == "_Module")
			{
				string sModuleName = (string)base.GetColumnValueAtRow(source, rowNum);
				foreach (ModuleFiltering mod in m_alModules)
				{
					if (mod.Name == sModuleName)
						return mod.DisplayName;
				}
			}

			return base.GetColumnValueAtRow(source, rowNum);				
		}

		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, 
			CurrencyManager source, int rowNum, 
			System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, 
			bool alignToRight) 
		{
			DataGrid Source = DataGridTableStyle.DataGrid;
			Rectangle CellBounds = bounds;
			string sVal = System.Convert.ToString(GetColumnValueAtRow(source, rowNum));

			//Background
			g.FillRectangle(backBrush, CellBounds);
			// Text starts 2 pixels below the cell top, and the height shrinks by 2 so the bottom
			// edge stays where it was.
			CellBounds.Offset(0, 2);
			CellBounds.Height -= 2;

			// Use the format object to set the text alignment.
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			Size sVal_Size = g.MeasureString(sVal, Source.Font, new Point(0,0), format).ToSize();
			switch (this.Alignment)
			{
				case HorizontalAlignment.Right:
					// Example: a 100-pixel cell with 40-pixel text moves X by 60 when
					// right-aligned and by 30 when centered, while left alignment leaves X
					// unchanged. If the text is wider than the cell, the shift is negative.
					CellBounds.X += CellBounds.Width-sVal_Size.Width;
					break;
				case HorizontalAlignment.Center:
					CellBounds.X += (CellBounds.Width - sVal_Size.Width)/2;
					break;
			}

			// Draw text
			g.DrawString(sVal, Source.Font, 
						foreBrush, CellBounds, format);
		}
	}

	public class ModuleFiltering
	{
		public string Name = "";
		public string DisplayName = "";
		/// <summary>
		/// Falls back to Name when DisplayName is empty.
		/// </summary>
		public override string ToString()
		{
			if (DisplayName.Length > 0)
				return DisplayName;
			return Name;
		}
	}
}
