/*
 * Draws voice-mail rows in a Windows Forms DataGrid as a display-only column style. Each cell
 * reads the row's bit flags from the column mapped to "_Type". That column paints one icon per set
 * flag from the owner's image list. Other columns paint their text, in the owner's NewFont while
 * the seen flag is clear. Edit only repaints the cell and Commit writes nothing back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FrontResources;

namespace FrontAssistant
{
	internal class VoiceMailColumn : DataGridColumnStyle
	{
		/// <summary>
		/// Flag bits combined in the _Type value; each maps to the image index below it through
		/// m_mapping.
		/// </summary>
		public const uint VM_TYPE_NONE = 0;
		public const uint VM_TYPE_PRIVATE = 1;
		public const uint VM_TYPE_SEEN = 2;
		public const uint VM_TYOE_URGENT = 4;
		public const int IMAGE_VM_PRIVATE = 0;
		public const int IMAGE_VM_SEEN = 1;
		public const int IMAGE_VM_URGENT = 2;


		private FormModuleAccess m_owner;
		private struct TypeMapImage
		{
			public TypeMapImage(uint nType, int nImage)
			{
				this.nType = nType;
				this.nImage = nImage;
			}
			public uint nType;
			public int nImage;
		};
		/// <summary>
		/// Searched one entry at a time for a single bit when drawing; a set bit with no entry here
		/// is drawn with image index -1.
		/// </summary>
		private TypeMapImage[]	m_mapping = new TypeMapImage[] {
			new TypeMapImage(VM_TYPE_PRIVATE, IMAGE_VM_PRIVATE),
			new TypeMapImage(VM_TYPE_SEEN, IMAGE_VM_SEEN),
			new TypeMapImage(VM_TYOE_URGENT, IMAGE_VM_URGENT)
		};
		public VoiceMailColumn(FormModuleAccess owner)
		{
			m_owner = owner;
		}

		protected override void Abort(int rowNum) 
		{
			Invalidate();
		}
		protected override bool Commit(CurrencyManager dataSource, int rowNum) 
		{ 
			// Reports success without storing anything, since the column is never edited.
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
		
		public void Redraw() 
		{ 
			Invalidate();
		}

		protected override void Paint(Graphics g, 
			Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source,
			int rowNum, bool alignToRight)
		{
			// Red background and blue text are the fixed brushes for paints that pass no brushes.
			Paint(g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
		}
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source,
			int rowNum, Brush backBrush, Brush foreBrush,
			bool alignToRight)
		{
			// have to find the type column, which is not guaranteed to be the current column
			DataGrid dataGrid = DataGridTableStyle.DataGrid;
			Rectangle rect = bounds;
			// Only the first table style is searched, and the found column must be a
			// VoiceMailColumn or the cast throws.
			DataGridTableStyle tableStyle = dataGrid.TableStyles[0];
			VoiceMailColumn typeCol = null;
			int nRow = dataGrid.CurrentRowIndex;
			if (tableStyle != null)
				for (int i = 0; i < tableStyle.GridColumnStyles.Count; i++)
					if (tableStyle.GridColumnStyles[i].MappingName=="_Type")
					{
						typeCol = (VoiceMailColumn)
							(tableStyle.GridColumnStyles[i]);
						break;
					}

			// Without a _Type column the flags count as zero, so no icons are drawn and every text
			// cell uses the new-message font.
			uint nType=typeCol==null? 0: (uint)typeCol.GetColumnValueAtRow(source, rowNum);
			g.FillRectangle(backBrush, rect);

			if (MappingName=="_Type")
			{
				ImageList images = m_owner.VoiceMailImages;
				if (images==null) return;
				int nInsp=0;
				// Icons are drawn square, 3 pixels shorter than the row.
				int nHeight=bounds.Height-3;
				int nImage;
				for (int i=0; i<16; i++)
					if ((nType&(1<<i))!=0)
						nInsp++;
				// Centres the icon strip: flags 5 (private and urgent) in a 100x19 cell give nInsp
				// 2 and nHeight 16, so the offset is (100-2*22)/2 = 28.
				int nOffset = (bounds.Width - nInsp*(nHeight+6))/2;
				int x = bounds.Left+nOffset;
				for (int i = 0; i<16; i++)
					if ((nType&(1<<i))!=0)
					{
						nImage=-1;
						for (int j=0; j<m_mapping.Length; j++)
							if (m_mapping[j].nType==(uint)(1<<i))
							{
								nImage=m_mapping[j].nImage;
								break;
							}
						images.Draw(g, x, bounds.Y+(bounds.Height-nHeight)/2, nHeight,nHeight, nImage);
						x += images.ImageSize.Width+6;
					}
			}
			else
			{
				string s = (string)GetColumnValueAtRow(source, rowNum);
				Font font=(nType&VM_TYPE_SEEN)==0?m_owner.NewFont:dataGrid.Font;
				StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
				Size size = g.MeasureString(s,font, new Point(0,0), format).ToSize();
				int x=0, y=(rect.Height-size.Height)/2;
				switch (Alignment)
				{
					case HorizontalAlignment.Left:
						x=3;
						break;
					case HorizontalAlignment.Right:
						x=rect.Width-size.Width-4;
						break;
					case HorizontalAlignment.Center:
						x=(rect.Width-size.Width)/2;
						break;
				}
				// Negative offsets are clamped so text larger than the cell starts at its left or
				// top edge.
				rect.X+=Math.Max(x,0);
				rect.Y+=Math.Max(y,0);
				g.DrawString(s, font, foreBrush, rect, format);
			}
		}

	}
}
