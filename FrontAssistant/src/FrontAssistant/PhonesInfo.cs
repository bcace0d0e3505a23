/*
 * Plain data records for call control: one per monitored phone, with its configuration, state,
 * login and monitoring identifiers, and one for a call that has been camped on, whose Phone the
 * calls grid shows for held calls.
 */
using DorbeNor;

namespace FrontAssistant
{
	// container for the phones we monitor
	public class MonitoredPhoneInfo
	{
		public SelvatorPhoneConfig Config;
		public SelvatorPhoneState State;
		public string strLabel;
		public string strFullPhone;
		public string strPhone;
		public string strPassword;
		public string strGreeting, strNewGreeting;
		public uint dwInvokeID;
		public uint dwMonitorID;
		public bool bLogged;
		public uint eDeviceType;
		public bool bUseFullDID;

		public MonitoredPhoneInfo()
		{
			strFullPhone = "";
			strLabel = "";
			strGreeting = "";
			dwInvokeID = 0;
			dwMonitorID = 0;
			Config = new SelvatorPhoneConfig();
			State = new SelvatorPhoneState();
			bLogged = false;
			eDeviceType = (uint)EnumDeviceType.edtRealUser;
			// Every bit of the feature mask starts set.
			Config.dwFeatures = 0xFFFFFFFF;
			bUseFullDID = false;
		}

		public override string ToString()
		{
			// Both branches give the label, a space and the formatted number; the full-DID branch
			// takes that layout from localized string 830, so a translation can change it.
			if( bUseFullDID )
               return string.Format(MultiLang.ml.ml_string(830, "{0} {1}"), strLabel, Utils.NumberToPhone(strPhone));

            return strLabel + " " + Utils.NumberToPhone(strPhone);
		}
	}

	#region Camp On Structure
	/// <summary>
	/// All the information we need to store about the camped to call
	/// </summary>
	public class CallControlCampOnCall
	{
		public string OidCall;
		public string Phone;
		public uint MonitorID;
		public bool bSupervised;
	}
	#endregion
}
