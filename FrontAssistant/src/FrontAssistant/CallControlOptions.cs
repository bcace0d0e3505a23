/*
 * Keeps the call-control panel's preferences: transfer dialog, confirmation prompts, window sizing
 * and idle minimizing, held-call alerts, voicemail leave digits, per-call-state double-click
 * actions and a list of virtual-ring numbers. Load and Save set the shared reader's Section first
 * and then read or write one key per field, with Load's defaults matching most field initializers.
 * The virtual-ring numbers are the only list value: Load splits one semicolon-separated string
 * into VRingNumbers and Save joins the list back into that string, keeping the same order.
 */
using System;
using System.Collections;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for CallControlOptions.
	/// </summary>
	public class CallControlOptions : TBaseOptions
	{
		public CallControlOptions()
		{
        }

		/// <summary>
		/// Returns without change when no reader is attached, so fields keep their initializers and
		/// VRingNumbers keeps its current contents.
		/// </summary>
		public override void Load()
		{
			if( Config == null )
				return;
					
			Config.Section = Section;

			bShowTransferDlg = Config.ReadBoolean( "ShowTransferDlg", true );
			bConfirmActiveCalls = Config.ReadBoolean( "ConfirmActiveCalls", true );
            bConfirmEndCalls = Config.ReadBoolean("ConfirmEndCalls", true);
            bConfirmCampOnBusy = Config.ReadBoolean("ConfirmCampOnBusy", true);
            bConfirmCampOnAvail = Config.ReadBoolean("ConfirmCampOnAvail", true);
            bConfirmAddedToVRing = Config.ReadBoolean("ConfirmAddedToVRing", true);
            bConfirmPickupOnActive = Config.ReadBoolean("ConfirmPickupOnActive", true);
			bConfirmAnswerOnActive = Config.ReadBoolean( "ConfirmAnswerOnActive", true );
			bAutoSize = Config.ReadBoolean( "AutoSize", true );
            bMinimizeOnIdle = Config.ReadBoolean("MinimizeOnIdle", false);
            nMinimizeIdleTime = Config.ReadInteger("MinimizeIdleTime", 5);
            bRingingBringToFront = Config.ReadBoolean("RingingBringToFront", true);
            bAnsweredShowPhones = Config.ReadBoolean("AnsweredShowPhones", true);
            bRingingShowCallDisp = Config.ReadBoolean("RingingShowCallDisp", true);
            bPreserveParkedCalls = Config.ReadBoolean("PreserveParkedCalls", false);
			// The key is AlertHeldCall (singular) while the field is plural; Save uses the same
			// key.
			bAlertHeldCalls = Config.ReadBoolean( "AlertHeldCall", true );
			nAlertHeldMinutes = Config.ReadInteger( "AlertHeldMinutes", 3 );
			strVMLeaveDigits = Config.ReadString( "VMLeaveDigits" );
			bMonitorLineAppearances = Config.ReadBoolean( "MonitorLineAppearances", true );
            // Keys carry a DblClickOn prefix while the fields are named nDefaultOn; the defaults
            // pick ANSWER for ringing calls and RESUME for the other three states.
            nDefaultOnRinging = Config.ReadInteger("DblClickOnRinging", DBLCLICK_ANSWER);
            nDefaultOnConnected = Config.ReadInteger("DblClickOnConnected", DBLCLICK_RESUME);
            nDefaultOnHeld = Config.ReadInteger("DblClickOnHeld", DBLCLICK_RESUME);
            nDefaultOnDialing = Config.ReadInteger("DblClickOnDialing", DBLCLICK_RESUME);

            // Cleared before parsing so a second Load replaces the list instead of appending
            // duplicates.
            VRingNumbers.Clear();
			string strVR = Config.ReadString( "VirtualRing" ).Trim();
			if ( strVR.Length > 0 )
			{
				// Only the whole string is trimmed; each piece is added as it stands, so "201;
				// 305" yields "201" and " 305", and nothing between two semicolons becomes an
				// empty entry.
				String[] list = strVR.Split( ';' );
				if ( list != null )
				{
					for ( int i=0; i<list.Length; i++ )
					{
						VRingNumbers.Add( list[i] );
					}
				}
			}
		}
		public override void Save()
		{
			if( Config == null )
				return;
					
			Config.Section = Section;

			Config.Write( "ShowTransferDlg", bShowTransferDlg ? Boolean.TrueString : Boolean.FalseString );
			Config.Write( "ConfirmActiveCalls", bConfirmActiveCalls ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("ConfirmEndCalls", bConfirmEndCalls ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ConfirmCampOnBusy", bConfirmCampOnBusy ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ConfirmCampOnAvail", bConfirmCampOnAvail ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ConfirmAddedToVRing", bConfirmAddedToVRing ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ConfirmPickupOnActive", bConfirmPickupOnActive ? Boolean.TrueString : Boolean.FalseString);
			Config.Write( "ConfirmAnswerOnActive", bConfirmAnswerOnActive ? Boolean.TrueString : Boolean.FalseString );
			Config.Write( "AutoSize", bAutoSize ? Boolean.TrueString : Boolean.FalseString );
            Config.Write( "MinimizeOnIdle", bMinimizeOnIdle ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("RingingBringToFront", bRingingBringToFront ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("AnsweredShowPhones", bAnsweredShowPhones ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("RingingShowCallDisp", bRingingShowCallDisp ? Boolean.TrueString : Boolean.FalseString);
			Config.Write( "AlertHeldCall", bAlertHeldCalls ? Boolean.TrueString : Boolean.FalseString );
            Config.Write("PreserveParkedCalls", bPreserveParkedCalls ? Boolean.TrueString : Boolean.FalseString);
			Config.Write( "MonitorLineAppearances", bMonitorLineAppearances ? Boolean.TrueString : Boolean.FalseString );
			Config.Write( "AlertHeldMinutes", nAlertHeldMinutes );
			Config.Write( "VMLeaveDigits", strVMLeaveDigits );
            Config.Write("MinimizeIdleTime", nMinimizeIdleTime);
            Config.Write("DblClickOnRinging", nDefaultOnRinging);
            Config.Write("DblClickOnConnected", nDefaultOnConnected);
            Config.Write("DblClickOnHeld", nDefaultOnHeld);
            Config.Write("DblClickOnDialing", nDefaultOnDialing);


            // Joins entries with ";" and no separator before the first, e.g. ["201","305"] becomes
            // "201;305"; an empty list writes an empty string, which Load turns back into an empty
            // list.
            string strVR = "";
			for ( int i=0; i<VRingNumbers.Count; i++ )
			{
				if ( strVR.Length > 0 )
					strVR += ";";
				// The cast expects every element of VRingNumbers to be a String; any other type in
				// the ArrayList throws InvalidCastException here.
				strVR += (String)VRingNumbers[i];
			}
			Config.Write( "VirtualRing", strVR );
		}

        /// <summary>
        /// The constants form separate groups whose numbers overlap (ANSWER, TRANSFERANY, RESUME
        /// and ENDCALL all equal 1), so a value only has meaning together with the field or call
        /// state it is stored for.
        /// </summary>
        public const int DBLCLICK_NONE = 0;
        public const int DBLCLICK_ANSWER = 1;
        public const int DBLCLICK_HOLD = 2;
        public const int DBLCLICK_REDIRECT = 3;


        public const int DBLCLICK_TRANSFERANY = 1;
        public const int DBLCLICK_TRANSFERPHONE_IMMEDIATE = 2;
        public const int DBLCLICK_TRANSFERPHONE_SUPERVISED = 3;
        public const int DBLCLICK_TRANSFERPHONE_INTERCOM = 4;
        public const int DBLCLICK_TRANSFERPHONE_VOICEMAIL = 5;

        public const int DBLCLICK_RESUME = 1;
        public const int DBLCLICK_HOLD_EDITNOTES = 2;
        public const int DBLCLICK_ACTIVE_EDITNOTES = 6;
        public const int DBLCLICK_ENDCALL = 1;

		public Boolean	bShowTransferDlg = true;
		public Boolean	bAlertHeldCalls = true;
		public Int32	nAlertHeldMinutes = 3;
        public Boolean  bRingingBringToFront = true;
        public Boolean  bAnsweredShowPhones = true;
        public Boolean  bRingingShowCallDisp = true;
        public Boolean bMonitorLineAppearances = true;
        public Boolean bPreserveParkedCalls = false;
        public Boolean bMinimizeOnIdle = false;
        public Int32 nMinimizeIdleTime = 5;
		public Boolean	bAutoSize = true;
		public String	strVMLeaveDigits = "";
		public Boolean	bConfirmActiveCalls = true;
        public Boolean bConfirmEndCalls = true;
        public Boolean bConfirmCampOnBusy = true;
        public Boolean bConfirmCampOnAvail = true;
        public Boolean bConfirmAddedToVRing = true;
        public Boolean bConfirmPickupOnActive = true;
		public Boolean bConfirmAnswerOnActive = true;
        
        /// <summary>
        /// These four have no initializer and stay 0 until Load runs, whereas Load's defaults are 1
        /// (ANSWER or RESUME).
        /// </summary>
        public Int32 nDefaultOnRinging;
        public Int32 nDefaultOnConnected;
        public Int32 nDefaultOnHeld;
        public Int32 nDefaultOnDialing;

        /// <summary>
        /// Holds the virtual-ring numbers as strings in stored order; changes callers make to it
        /// directly are written by the next Save.
        /// </summary>
        public ArrayList VRingNumbers = new ArrayList();
	}
}
