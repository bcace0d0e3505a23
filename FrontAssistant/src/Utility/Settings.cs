/*
 * Provides one shared settings object that reads and writes an INI file kept beside the
 * executable. Each static property loads its value from the Settings section on first access and
 * caches it in an instance field. Assigning a property updates the cache and writes the new value
 * straight back to the file.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Xml.Serialization;

namespace Utility
{
	/// <summary>
	/// Singleton for providing access to the application settings
	/// </summary>
	public sealed class Settings
	{

		#region Private fields

		private string m_strIniFile;
		private FrontAssistant.IniReader m_Settings = null;

		#endregion

		#region Public static properties

		public static Settings Instance 
		{
			get {return instance;}
		}

		public static FrontAssistant.IniReader IniReader 
		{
			get { return Instance.m_Settings; }
		}
		
		/// <summary>
		/// Null means not yet read; after the first read it holds at least an empty string, so the
		/// file is read only once.
		/// </summary>
		private string _webUpdaterIp = null;
		private readonly string _webUpdaterName = "ConsoleAssistant";
		public static string WebUpdaterName
		{
			get { return Instance._webUpdaterName; }
		}
		public static string WebUpdaterIp 
		{
			get 
			{
				Settings obj = Instance;
				if (obj._webUpdaterIp == null)
					obj._webUpdaterIp = obj.m_Settings.ReadString(SETTINGS_SECTION, WEBUPDATERIP_INI_NAME, "");

				// Trimmed on every read because the value loaded from the file is cached
				// untrimmed.
				return obj._webUpdaterIp.Trim(); 
			}
			set 
			{
				// Trimmed before caching and writing, so cache and file hold the same text.
				value = value.Trim();
				Instance._webUpdaterIp = value;
				Instance.m_Settings.Write(SETTINGS_SECTION, WEBUPDATERIP_INI_NAME, value);
			}
		}

		/// <summary>
		/// A separate flag records whether the value was loaded, since a bool has no unread state
		/// like null; the file default is false.
		/// </summary>
		private bool _bSSLInit = false;
		private bool _bSSL;
		public static bool WebUpdateSSL
		{ 
			get 
			{
				Settings obj = Instance;
				if (!obj._bSSLInit)
				{
					obj._bSSL = obj.m_Settings.ReadBoolean(SETTINGS_SECTION, WEBUPDATE_SSL_INI_NAME, false);
					obj._bSSLInit = true;
				}

				return obj._bSSL; 
			}
			set 
			{
				Instance._bSSL = value;
				Instance.m_Settings.Write(SETTINGS_SECTION, WEBUPDATE_SSL_INI_NAME, value);
			}
		}
		
		private bool _logFileAppendInit = false;
		private bool _logFileAppend;

		public static bool LogFileAppend
		{ 
			get 
			{
				// Uses the static field directly; it is the same object that Instance returns.
				if (!instance._logFileAppendInit)
				{
					instance._logFileAppend = instance.m_Settings.ReadBoolean(SETTINGS_SECTION, LOGFILEAPPEND_INI_NAME, false);
					instance._logFileAppendInit = true;
				}

				return instance._logFileAppend; 
			}
			set 
			{
				Instance._logFileAppend = value;
				Instance.m_Settings.Write(SETTINGS_SECTION, LOGFILEAPPEND_INI_NAME, value);
			}
		}
		

		#endregion

		#region Constructors 
		/// <summary>
		/// Private, so the only instance is the one built by the static initializer below. The path
		/// uses the executable's folder, so an executable in folder D reads D\FrontAssistant.ini
		/// whatever the working directory is.
		/// </summary>
		Settings()
		{
			this.m_strIniFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), 
				"FrontAssistant.ini");
			m_Settings = new FrontAssistant.IniReader(m_strIniFile);
		}

		
		#endregion

		#region Instantiation

		/// <summary>
		/// 
		/// Assures a single instance.  If it has already been 
		/// instantiated, the prior instance is returned.  Otherwise, 
		/// a new instance is created, and a pointer returned
		/// </summary>
		private static readonly Settings instance = new Settings();

		#endregion
		#region Field Constants
		private static readonly String SETTINGS_SECTION  = "Settings";
		private static readonly String WEBUPDATERIP_INI_NAME = "WebUpdaterIp";
		private static readonly String WEBUPDATE_SSL_INI_NAME = "WebUpdateSSL";
		private static readonly String LOGFILEAPPEND_INI_NAME = "LogFileAppend";
		#endregion

	}
}
