using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Text column that never opens its edit box, so a clicked cell only gets selected.
	/// </summary>
	public class NoEditColumnStyle : DataGridTextBoxColumn
	{
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds,
			bool readOnly, string instantText, bool cellIsVisible)
		{
		}
	}
}
