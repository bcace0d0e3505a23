using System;

namespace FrontAssistant
{
	/// <summary>
	/// Panel size and style choices; the values are those of the GlobalOptions SIZE_* and STYLE_*
	/// constants.
	/// </summary>
	public class GuiManager
	{
		public enum PanelSize
		{
			VerySmall = 0,
			Small,
			Medium,
			Large
		}

		public enum PanelStyle
		{
			Icons = 0,
			IconsAndText,
			Text,
			Menu
		}
	}
}
