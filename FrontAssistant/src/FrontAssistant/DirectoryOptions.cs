/*
 * Keeps directory-view preferences: whether the search bar shows, three warning prompts, and the
 * default double-click action for entries with and without a valid extension. Load sets the shared
 * reader's Section, reads each key and then forces the two actions into their allowed ranges; Save
 * writes the fields back under the same keys without any range check.
 */
using System;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for DirectoryOptions.
	/// </summary>
	public class DirectoryOptions : TBaseOptions
	{
        #region constructor / destructor

        public DirectoryOptions()
        {

        }

        #endregion

        #region methods

        public override void Load()
        {
            if( Config == null )
                return;

            Config.Section = Section;
            bShowSearchBar = Config.ReadBoolean( "SearchBarVisible", true );
            bWarnOnConAssMonitorAttempt = Config.ReadBoolean("Warn_ConsoleMonitorAttempt", true );
            bWarnOnDuplicatePhoneMonitor = Config.ReadBoolean("Warn_DupMonitorAttempt", true );
            bWarnOnDuplicateExtension = Config.ReadBoolean("Warn_DupExtension", true );
			nDefaultDBLClick_ValidExt = Config.ReadInteger("DefaultDblClickValidExt", 2);
			nDefaultDBLClick_NoExt = Config.ReadInteger("DefaultDblClickNoExt", 0);

			// Out-of-range values fall back to the defaults: NoExt allows only 0 or 1, ValidExt 0
			// to 4, so a stored 7 for ValidExt becomes 2 and is written as 2 on the next Save.
			if (nDefaultDBLClick_NoExt > 1 || nDefaultDBLClick_NoExt < 0)
				nDefaultDBLClick_NoExt = 0;

			if (nDefaultDBLClick_ValidExt > 4 || nDefaultDBLClick_ValidExt < 0)
				nDefaultDBLClick_ValidExt = 2;
        }

		public override void Save()
        {
            if( Config == null )
                return;
            
            Config.Section = Section;
            Config.Write( "SearchBarVisible", bShowSearchBar ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("Warn_ConsoleMonitorAttempt", bWarnOnConAssMonitorAttempt ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("Warn_DupMonitorAttempt", bWarnOnDuplicatePhoneMonitor ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("Warn_DupExtension", bWarnOnDuplicateExtension ? Boolean.TrueString : Boolean.FalseString);
			Config.Write("DefaultDblClickValidExt", nDefaultDBLClick_ValidExt);
			Config.Write("DefaultDblClickNoExt", nDefaultDBLClick_NoExt);
        }
		#endregion

		#region members

		public Boolean bWarnOnConAssMonitorAttempt = true;
		public Boolean bWarnOnDuplicatePhoneMonitor = true;
        public Boolean bWarnOnDuplicateExtension = true;
        public Boolean bShowSearchBar = true;

		// default dbl click action for valid ext
		public Int32 nDefaultDBLClick_ValidExt = 2;

		// default dbl click action for entry without ext
		public Int32 nDefaultDBLClick_NoExt;

		#endregion
	}
}
