using System;
using System.Collections;
using System.IO;

namespace FrontAssistant
{
	/// <summary>
	/// Reads and writes an INI file. The file is read once; each change is written back at once.
	/// Section and key names match regardless of case, and a missing key gives the caller's default.
	/// </summary>
	public class IniReader
	{
		#region Constructor
		public IniReader(string strFile)
		{
			m_strFile = strFile;
			if (File.Exists(strFile))
				m_alLines.AddRange(File.ReadAllLines(strFile));
		}
		#endregion

		#region Properties
		/// <summary>
		/// Section used by the calls that name only a key.
		/// </summary>
		public string Section
		{
			get { return m_strSection; }
			set { m_strSection = value; }
		}
		#endregion

		#region Read
		public string ReadString(string strKey)
		{
			return ReadString(m_strSection, strKey, "");
		}
		public string ReadString(string strSection, string strKey)
		{
			return ReadString(strSection, strKey, "");
		}
		public string ReadString(string strSection, string strKey, string strDefault)
		{
			int nLine = FindKey(strSection, strKey);
			if (nLine < 0)
				return strDefault;
			string strLine = (string) m_alLines[nLine];
			return strLine.Substring(strLine.IndexOf('=') + 1).Trim();
		}

		public int ReadInteger(string strKey, int nDefault)
		{
			return ReadInteger(m_strSection, strKey, nDefault);
		}
		public int ReadInteger(string strSection, string strKey, int nDefault)
		{
			int nValue;
			return int.TryParse(ReadString(strSection, strKey, ""), out nValue) ? nValue : nDefault;
		}

		public bool ReadBoolean(string strKey, bool bDefault)
		{
			return ReadBoolean(m_strSection, strKey, bDefault);
		}
		/// <summary>
		/// Accepts True/False in any case and numbers (non-zero is true).
		/// </summary>
		public bool ReadBoolean(string strSection, string strKey, bool bDefault)
		{
			string strValue = ReadString(strSection, strKey, "");
			bool bValue;
			int nValue;
			if (bool.TryParse(strValue, out bValue))
				return bValue;
			return int.TryParse(strValue, out nValue) ? nValue != 0 : bDefault;
		}
		#endregion

		#region Write
		public void Write(string strKey, string strValue)
		{
			Write(m_strSection, strKey, strValue);
		}
		public void Write(string strKey, int nValue)
		{
			Write(m_strSection, strKey, nValue.ToString());
		}
		public void Write(string strSection, string strKey, int nValue)
		{
			Write(strSection, strKey, nValue.ToString());
		}
		public void Write(string strSection, string strKey, bool bValue)
		{
			Write(strSection, strKey, bValue.ToString());
		}
		/// <summary>
		/// Replaces the key's line, or adds it at the end of its section (the section is added when missing).
		/// </summary>
		public void Write(string strSection, string strKey, string strValue)
		{
			string strLine = strKey + "=" + strValue;
			int nLine = FindKey(strSection, strKey);
			if (nLine >= 0)
			{
				m_alLines[nLine] = strLine;
			}
			else
			{
				nLine = FindSection(strSection);
				if (nLine < 0)
				{
					m_alLines.Add("[" + strSection + "]");
					m_alLines.Add(strLine);
				}
				else
				{
					// Skip to the next section, then back over the blank lines that end this one.
					nLine++;
					while (nLine < m_alLines.Count && !IsSection((string) m_alLines[nLine]))
						nLine++;
					while (((string) m_alLines[nLine - 1]).Trim().Length == 0)
						nLine--;
					m_alLines.Insert(nLine, strLine);
				}
			}
			Save();
		}

		public void DeleteKey(string strKey)
		{
			int nLine = FindKey(m_strSection, strKey);
			if (nLine < 0)
				return;
			m_alLines.RemoveAt(nLine);
			Save();
		}
		#endregion

		#region Internals
		private static bool IsSection(string strLine)
		{
			return strLine.TrimStart().StartsWith("[");
		}

		private int FindSection(string strSection)
		{
			string strHeader = "[" + strSection + "]";
			for (int i = 0; i < m_alLines.Count; i++)
			{
				if (string.Compare(((string) m_alLines[i]).Trim(), strHeader, true) == 0)
					return i;
			}
			return -1;
		}

		private int FindKey(string strSection, string strKey)
		{
			int nSection = FindSection(strSection);
			if (nSection < 0)
				return -1;
			for (int i = nSection + 1; i < m_alLines.Count && !IsSection((string) m_alLines[i]); i++)
			{
				string strLine = (string) m_alLines[i];
				int nEqual = strLine.IndexOf('=');
				if (nEqual > 0 && string.Compare(strLine.Substring(0, nEqual).Trim(), strKey, true) == 0)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Like the Windows profile API, a file that cannot be written is left as it is, without an error.
		/// </summary>
		private void Save()
		{
			try
			{
				File.WriteAllLines(m_strFile, (string[]) m_alLines.ToArray(typeof(string)));
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		private string		m_strFile;
		private string		m_strSection = "";
		private ArrayList	m_alLines = new ArrayList();
		#endregion

		#region ConfigReader
		/// <summary>
		/// View of a reader that the start-up code casts the settings to. It wraps the same reader, so
		/// its writes reach the same file, and it converts back wherever an IniReader is expected.
		/// </summary>
		public class ConfigReader
		{
			private ConfigReader(IniReader reader)
			{
				m_Reader = reader;
			}

			public void Write(string strSection, string strKey, string strValue)
			{
				m_Reader.Write(strSection, strKey, strValue);
			}
			public void Write(string strSection, string strKey, int nValue)
			{
				m_Reader.Write(strSection, strKey, nValue);
			}

			public static explicit operator ConfigReader(IniReader reader)
			{
				return reader == null ? null : new ConfigReader(reader);
			}
			public static implicit operator IniReader(ConfigReader config)
			{
				return config == null ? null : config.m_Reader;
			}

			private IniReader m_Reader;
		}
		#endregion
	}
}
