using System;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Check box column of the selection grids; the rows hold the strings "True" and "False".
	/// </summary>
	public class MyBoolColumnStyle : DataGridBoolColumn
	{
	}
}
