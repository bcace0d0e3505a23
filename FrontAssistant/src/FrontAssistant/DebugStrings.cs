namespace FrontAssistant
{
	/// <summary>
	/// Debug output level, set by the start-up argument DebugLevel=n (0 when not given).
	/// </summary>
	public class DebugStrings
	{
		public static int DebugLevel = 0;
	}
}
