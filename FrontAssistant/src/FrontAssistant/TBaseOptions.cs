/*
 * Base for every options group: it carries the shared IniReader and the section name that
 * subclasses select before reading or writing, and its own Load and Save do nothing.
 */
namespace FrontAssistant
{
	/// <summary>
	/// Summary description for TBaseOptions.
	/// </summary>
	public class TBaseOptions
	{
		#region Constructor / Destructor

		public TBaseOptions()
		{

		}

		#endregion

		#region Methods

		public virtual void Load()
		{
		}
		public virtual void Save()
		{
		}
        #endregion
        #region Properties
		
		public IniReader Config
		{
			get { return m_Config; }
			set { m_Config = value; }
		}

		public string Section
		{
			get { return m_strSection; }
			set { m_strSection = value; }
		}

        #endregion

		#region Internals
		IniReader	m_Config;
		/// <summary>
		/// Starts as an empty string so Section is not null before a value is assigned.
		/// </summary>
		string		m_strSection = "";
		#endregion
	}
}
