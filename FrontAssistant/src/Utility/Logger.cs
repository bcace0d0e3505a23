using System;
using System.IO;
using System.Windows.Forms;

namespace Utility
{
	public delegate void LoggerErrorEvent(DateTime timeStamp, string prefix, string text, Exception exception);
	public delegate void LoggerLogEvent(DateTime timeStamp, string prefix, string text);

	/// <summary>
	/// The log file beside the executable (&lt;exe&gt;.log) and the events through which errors and
	/// debug messages reach their listeners (the event log).
	/// </summary>
	public class Logger
	{
		public static event LoggerErrorEvent OnError;
		public static event LoggerLogEvent OnLog;

		/// <summary>
		/// Makes the log file for this run: emptied, or kept when bAppend. A file that cannot be written
		/// is left alone.
		/// </summary>
		public static void createLogFile(bool bAppend)
		{
			try
			{
				new StreamWriter(Path.ChangeExtension(Application.ExecutablePath, "log"), bAppend).Close();
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
