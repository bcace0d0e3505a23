/*
 * Owns one instance of each options class and hands them a single shared IniReader, so Load and
 * Save here read or write every group in one pass. Initialize runs once and gives each group its
 * section: "Global" for the global group and the Name of the matching form module for call
 * control, phones, quick dial and directory. Config and those four module properties must be set
 * before the first Load or Save, since Initialize reads the module Names and copies the Config
 * reference into each group only that one time.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for TApplicationOptions.
	/// </summary>
	public class TApplicationOptions
	{
		#region Constructor / Destructor

		public TApplicationOptions()
		{
        }

		#endregion

		#region Methods

		public void Initialize()
		{
			// The flag turns later calls into no-ops, so assigning a new Config or module
			// afterwards does not reach the groups already initialized.
			if( m_bInitialized == false )
			{
				// initialize all configuration class
				m_optGlobal.Section = "Global";
				m_optGlobal.Config = Config;
                // The access group gets the reader but no section here, so it keeps whatever
                // Section it held before, "" unless set through the Access property.
                m_optAccess.Config = Config;
                m_optCallControl.Section = m_fmCallControl.Name;
                m_optCallControl.Config = Config;
                m_optPhones.Section = m_fmPhones.Name;
                m_optPhones.Config = Config;
                m_optQuickDial.Section = m_fmQuickDial.Name;
                m_optQuickDial.Config = Config;
                m_optDirectory.Section = m_fmDirectory.Name;
                m_optDirectory.Config = Config;
                m_bInitialized = true;
			}
		}
		public void Load()
		{
			Initialize();

			// The order does not affect the values, because each group selects its own section on
			// the shared reader before reading.
			m_optGlobal.Load();
            m_optAccess.Load();
            m_optCallControl.Load();
            m_optPhones.Load();
            m_optQuickDial.Load();
            m_optDirectory.Load();
		}
        public void Save()
		{
			Initialize();

			m_optGlobal.Save();
            m_optAccess.Save();
            m_optCallControl.Save();
            m_optPhones.Save();
            m_optQuickDial.Save();
            m_optDirectory.Save();
        }
		#endregion

        #region Properties

        /// <summary>
        /// Setting this after the first Load or Save changes only this property; the groups keep
        /// the reader they were given in Initialize.
        /// </summary>
        public IniReader Config
        {
            get { return m_Config; }
            set { m_Config = value; }
        }

        public FormModuleCallControl ModuleCallControl
        {
            get { return m_fmCallControl; }
            set { m_fmCallControl = value; }
        }

        public FormModulePhones ModulePhones
        {
            get { return m_fmPhones; }
            set { m_fmPhones = value; }
        }

        public FormModuleDirectory ModuleDirectory
        {
            get { return m_fmDirectory; }
            set { m_fmDirectory = value; }
        }

        public FormModuleAccess ModuleAccess
        {
            get { return m_fmAccess; }
            set { m_fmAccess = value; }
        }

        public FormModuleQuickDial ModuleQuickDial
        {
            get { return m_fmQuickDial; }
            set { m_fmQuickDial = value; }
        }

        public GlobalOptions Global
        {
            get { return m_optGlobal; }
        }

        public AccessOptions Access
        {
            get { return m_optAccess; }
        }

        public CallControlOptions CallControl
        {
            get { return m_optCallControl; }
        }

        public PhoneOptions Phones
        {
            get { return m_optPhones; }
        }

        public QuickDialOptions QuickDial
        {
            get { return m_optQuickDial; }
        }

        public DirectoryOptions Directory
        {
            get { return m_optDirectory; }
        }

        #endregion

        #region Internals
        bool m_bInitialized;
        IniReader m_Config;
        GlobalOptions m_optGlobal = new GlobalOptions();
        AccessOptions m_optAccess = new AccessOptions();
        CallControlOptions m_optCallControl = new CallControlOptions();
        PhoneOptions m_optPhones = new PhoneOptions();
        QuickDialOptions m_optQuickDial = new QuickDialOptions();
        DirectoryOptions m_optDirectory = new DirectoryOptions();

        FormModuleCallControl m_fmCallControl;
        FormModulePhones m_fmPhones;
        FormModuleDirectory m_fmDirectory;
        FormModuleAccess m_fmAccess;
        FormModuleQuickDial m_fmQuickDial;
        #endregion
    }
}
