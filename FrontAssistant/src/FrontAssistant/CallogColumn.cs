using System;
using System.Windows.Forms;
using System.Drawing;

namespace FrontAssistant
{
	/// <summary>
	/// Grid column of the call log: draws the call direction as an icon in the "_Direction" column
	/// and the cell text elsewhere; it does not support editing.
	/// </summary>
	internal class CallogColumn : DataGridColumnStyle
	{
		private FormModuleAccess m_owner;

		public CallogColumn(FormModuleAccess owner)
		{
			m_owner = owner;
		}

		protected override void Abort(int rowNum) 
		{
			Invalidate();
		}
		protected override bool Commit(CurrencyManager dataSource, int rowNum) 
		{ 
			return true;
		}
		protected override int GetMinimumHeight() 
		{ 
			return DataGridTableStyle.DataGrid.PreferredRowHeight;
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

		protected override void Edit(CurrencyManager source, int rowNum, 
			Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible) 
		{
			DataGridTableStyle.DataGrid.Invalidate(bounds);
		}

		protected override void Paint(Graphics g, 
			Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source,
			int rowNum, bool alignToRight)
		{
			Paint(g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source,
			int rowNum, Brush backBrush, Brush foreBrush,
			bool alignToRight)
		{
			object value = GetColumnValueAtRow(source, rowNum);
			g.FillRectangle(backBrush, bounds);

			if (MappingName=="_Direction")
			{
				// The icon index is the CallLogRecordType value; a value past the end of the image
				// list draws no icon.
				ImageList images = m_owner.CallogImages;
				int nImage = Convert.ToInt32(value);
				if (images==null || nImage >= images.Images.Count) return;
				int nHeight=bounds.Height-3;
				images.Draw(g, bounds.Left+(bounds.Width-nHeight)/2, bounds.Y+(bounds.Height-nHeight)/2, nHeight, nHeight, nImage);
			}
			else
			{
				// Empty fields come back as DBNull, which gives an empty string.
				string s = value.ToString();
				Font font = DataGridTableStyle.DataGrid.Font;
				StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
				Size size = g.MeasureString(s, font, new Point(0,0), format).ToSize();
				Rectangle rect = bounds;
				int x=3, y=(rect.Height-size.Height)/2;
				if (Alignment == HorizontalAlignment.Right)
					x=rect.Width-size.Width-4;
				else if (Alignment == HorizontalAlignment.Center)
					x=(rect.Width-size.Width)/2;
				rect.X+=Math.Max(x,0);
				rect.Y+=Math.Max(y,0);
				g.DrawString(s, font, foreBrush, rect, format);
			}
		}
	}
}
