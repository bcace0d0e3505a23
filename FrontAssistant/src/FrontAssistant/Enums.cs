using System;

namespace FrontAssistant
{
	/// <summary>
	/// Title-bar buttons a module shows.
	/// </summary>
	[Flags]
	public enum FormModuleButtons
	{
		Options	= 1,
		Close	= 2,
		Expand	= 4,
		All		= Options | Close | Expand
	}

	/// <summary>
	/// Kind of an event log record; the number is what the log file stores.
	/// </summary>
	public enum EventLogRecordType
	{
		All,
		Debug,
		Error,
		Info,
		Warning,
		CallFlow
	}

	public enum ButtonSize
	{
		SMALL = 0,
		MEDIUM,
		LARGE,
		EXTRA_LARGE
	}

	public enum eButtonType
	{
		Unsupported,
		Phone,
		VMmailOnly,
		Queue,
		MainLine,
		NumberPlan,
		HuntGroup
	}

	/// <summary>
	/// Call state of a phone button. Unknown to Hold keep the values of the SelvatorAPIConst CS_*
	/// constants; the rest are display states of this console.
	/// </summary>
	public enum eCallState : uint
	{
		Unknown		= 0xFFFFFFFF,
		Idle		= 0,
		Dialing		= 1,
		Ringing		= 2,
		Connected	= 4,
		Hold		= 5,
		OutOfService,
		VMailOnly,
		HuntGroup,
		Queue,
		NumberPlan,
		MainLine
	}

	public enum eLoginState
	{
		Unknown,
		Initial,
		Pending,
		Successfull,
		Failed
	}

	/// <summary>
	/// Phone state of a phone button. The values are numbered in order, so a bit test against
	/// InService also matches the states sharing its bit.
	/// </summary>
	[Flags]
	public enum ePhoneState
	{
		Unknown,
		InService,
		DND,
		Forwarded,
		OutOfService,
		OOSForwarded,
		BlankEntry
	}

	/// <summary>
	/// Transfer actions among the Phones double-click settings; the values are the setting numbers.
	/// </summary>
	public enum eDblClickAction_Phones
	{
		IMMEDIATE_TRANSFER	= 3,
		SUPERVISED_TRANSFER	= 4,
		INTERCOM_TRANSFER	= 5,
		VM_TRANSFER			= 6
	}

	/// <summary>
	/// Transfer kinds; IMMEDIATE to VOICEMAIL match the CallControlEventArgs.Transfer numbers.
	/// </summary>
	public enum eCallControlTransfer
	{
		IMMEDIATE	= 2,
		SUPERVISED	= 3,
		INTERCOM	= 4,
		VOICEMAIL	= 5,
		VOICEMAILONLY,
		IMMEDIATE_ONLY
	}

	public enum eModule
	{
		UNKNOWN,
		CALLCONTROL,
		DIRECTORY,
		PHONES
	}

	/// <summary>
	/// Quick Dial action button IDs.
	/// </summary>
	public enum ButtonIDS
	{
		BTN_DIAL	= 0,
		BTN_ADD		= 1,
		BTN_EDIT	= 2,
		BTN_REMOVE	= 3
	}

	/// <summary>
	/// Call states in the call grid, as the uint values of SelvatorAPIConst CS_IDLE to CS_HELD.
	/// </summary>
	public enum EnumCallState
	{
		ecsIdle			= 0,
		ecsDialing		= 1,
		ecsRinging		= 2,
		ecsOffering		= 3,
		ecsConnected	= 4,
		ecsLocalHold	= 5
	}

	public enum EnumDeviceType
	{
		edtRealUser
	}
}
