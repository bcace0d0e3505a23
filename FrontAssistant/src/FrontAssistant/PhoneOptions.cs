/*
 * Keeps preferences for the phone list: warning prompts, whether the transfer dialog shows,
 * default double-click actions for out-of-service and in-service phones, legend and sort-bar
 * visibility, filtering and ordering flags, name display and a button size. Load sets the shared
 * reader's Section, reads every key and clamps the two double-click actions, and Save writes the
 * same keys back.
 */
using System;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for PhoneOptions.
	/// </summary>
	public class PhoneOptions : TBaseOptions
    {
        public PhoneOptions()
        {
            
        }

        #region methods

        public override void Load()
        {

            // Without a reader the method leaves all fields untouched.
            if( Config == null )
                return;
                
            Config.Section = Section;

            bWarnOnExceedingMaxPhones = Config.ReadBoolean( "Warn_ExceedMAXPhones", true );
            bWarnOnShowOnlyVIPs = Config.ReadBoolean( "Warn_ShowVIPSwhenNoVIPS", true );
            bWarnOnRemoveAllPhones = Config.ReadBoolean( "Warn_RemoveAllPhones", true );
            // Read under this object's Section, so it stays independent of the same-named key in
            // the call-control options whenever the two sections differ.
            bShowTransferDlg = Config.ReadBoolean("ShowTransferDlg", true);
            
            // Both actions are clamped right after reading: OOS must be 0 or 1 and falls back to
            // 0, InService must be 0 to 6 and falls back to 2; e.g. a stored -3 for InService
            // becomes 2.
            nDefaultDBLClick_OOS = Config.ReadInteger("DefaultDblClick_OOSPhone", 0);
            nDefaultDBLClick_InService = Config.ReadInteger("DefaultDblClick_InServicePhone", 2);

            // just to make sure that a bad default value is not given
            if (nDefaultDBLClick_OOS > 1 || nDefaultDBLClick_OOS < 0)
                nDefaultDBLClick_OOS = 0;

            if (nDefaultDBLClick_InService > 6 || nDefaultDBLClick_InService < 0)
                nDefaultDBLClick_InService = 2;

            bShowLegend = Config.ReadBoolean("ShowColorLegend", true);
            bShowSortBar = Config.ReadBoolean("ShowSortBar", true);
            bHideInvalidPhones = Config.ReadBoolean("HideInvalidPhones", false);
            bHideOOSPhones = Config.ReadBoolean("HideOOSPhones", false);
            // bListVIPsFirst and bListVIPsOnly are read independently; both can be true at once.
            bListVIPsFirst = Config.ReadBoolean("ShowVipsFirst", false);
            bListVIPsOnly = Config.ReadBoolean("ShowVipsOnly", false);
            bShowLastNamesFirst = Config.ReadBoolean("ShowLastNamesFirst", false);
            bHideNames = Config.ReadBoolean("HideName", false);
            bAlwaysDoImmediateTransfer = Config.ReadBoolean("AlwaysDoImmediateTransfer", false);
            // -1 is both the Load default and the initializer; the key name is PhoneLabelSize
            // although the field is nPhoneButtonSize.
            nPhoneButtonSize = Config.ReadInteger("PhoneLabelSize", -1);
        }
		public override void Save()
        {
            if( Config == null )
                return;
                
            Config.Section = Section;

            Config.Write("Warn_ExceedMAXPhones", bWarnOnExceedingMaxPhones ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("Warn_ShowVIPSwhenNoVIPS", bWarnOnShowOnlyVIPs ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("Warn_RemoveAllPhones", bWarnOnRemoveAllPhones ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ShowTransferDlg", bShowTransferDlg ? Boolean.TrueString : Boolean.FalseString);
            
            // Writes the values clamped by Load or whatever callers assigned since; Save itself
            // applies no clamping.
            Config.Write("DefaultDblClick_OOSPhone", nDefaultDBLClick_OOS);
            Config.Write("DefaultDblClick_InServicePhone", nDefaultDBLClick_InService);
            
            Config.Write("ShowColorLegend", bShowLegend ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("ShowSortBar", bShowSortBar ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("HideInvalidPhones", bHideInvalidPhones ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("HideOOSPhones", bHideOOSPhones ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("ShowVipsFirst", bListVIPsFirst ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("ShowVipsOnly", bListVIPsOnly ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("ShowLastNamesFirst", bShowLastNamesFirst ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("HideName", bHideNames ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("AlwaysDoImmediateTransfer", bAlwaysDoImmediateTransfer ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("PhoneLabelSize", nPhoneButtonSize);
        }
		#endregion


		#region members

        public Boolean bWarnOnExceedingMaxPhones = true;
        public Boolean bWarnOnShowOnlyVIPs = true;
        public Boolean bWarnOnRemoveAllPhones = true;
        public Boolean bShowTransferDlg = true;

        // default dbl click action for out of service phone
        public Int32 nDefaultDBLClick_OOS;

        // default dbl click action for phone in service
        public Int32 nDefaultDBLClick_InService = 2;        

        public Boolean bShowLegend = true;
        public Boolean bShowSortBar = true;
        /// <summary>
        /// Fields without initializers start false, matching the false defaults Load passes.
        /// </summary>
        public Boolean bHideInvalidPhones;
        public Boolean bHideOOSPhones;
        public Boolean bListVIPsFirst;
        public Boolean bListVIPsOnly;
        public Boolean bShowLastNamesFirst;
        public Boolean bHideNames;
        public Boolean bAlwaysDoImmediateTransfer;
        public Int32 nPhoneButtonSize = -1;

        #endregion
    }
}
