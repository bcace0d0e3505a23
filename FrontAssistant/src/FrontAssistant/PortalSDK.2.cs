/*
 * Supporting types for calls to the portal web services: a connector that owns one SOAP client
 * binding per service, a per-call options value that also turns a portal error code into localized
 * text, an event payload that carries a failure with a copy of those options, a credentials
 * holder, and a phone-list mouse event payload. The connector builds every binding from one base
 * URL and releases them together in Dispose. The options hold a LastError code that
 * LastErrorDescription maps through ml.ml_string, whose first call creates the shared resource
 * manager. The event payload copies options field by field, so it keeps their values from the
 * moment it was built.
 */
using System;
using Front;
using SOLTENOConsoleApp.VoiceMail;
using Vocalmodule_AC.CallLogWebRef;

namespace FrontAssistant
{
	/// <summary>
	/// Event payload for a failed portal call: the exception that ended the call plus a copy of the
	/// options the call was made with. Neither constructor accepts null options, since the struct
	/// is passed by ref and always holds values.
	/// </summary>
	public class PortalSDKEventArgs : System.EventArgs
	{
		/// <summary>
		/// Set only by the SoapException overload; the other constructor leaves it null.
		/// </summary>
		public System.Web.Services.Protocols.SoapException aSoapException;
		/// <summary>
		/// Set only by the Exception overload. A SoapException reaches this field only when the
		/// argument's compile-time type is Exception, because overload choice follows the static
		/// type.
		/// </summary>
		public System.Exception aException;
		/// <summary>
		/// Starts as a default struct whose string fields are null and flags false until a
		/// constructor overwrites them field by field.
		/// </summary>
		public PortalSDKOptions aOptions = new PortalSDKOptions();

		/// <summary>
		/// Copies each option field into this instance's own aOptions rather than keeping the
		/// caller's struct, so handlers see the values as they stood when the event was raised.
		/// Later changes the caller makes to its options do not reach the event, and changes a
		/// handler makes to aOptions do not flow back to the caller. The ref parameter avoids
		/// copying the struct on the call; nothing is written back through it here.
		/// </summary>
		public PortalSDKEventArgs(System.Web.Services.Protocols.SoapException e, ref PortalSDKOptions options)
		{
			// SoapException derives from Exception, yet it is stored here alone, so aException
			// stays null; a handler that reads only aException sees nothing for SOAP faults raised
			// through this overload.
			aSoapException = e;

			// LastErrorDescription is a computed property and is not copied; it is derived from
			// LastError whenever it is read.
			aOptions.ExceptionThrown = options.ExceptionThrown;
			aOptions.DBAgentIP = options.DBAgentIP;
			// Strings are immutable, so copying the reference is enough to freeze the value; a
			// later assignment to the caller's LastError replaces the caller's reference and does
			// not touch this copy.
			aOptions.LastError = options.LastError;
			aOptions.SupressError = options.SupressError;
			aOptions.MethodName = options.MethodName;
			aOptions.ShowErrorDialog = options.ShowErrorDialog;
			aOptions.ShowErrorInfo = options.ShowErrorInfo;
			// The eight assignments here must match the struct's settable properties. A property
			// added to PortalSDKOptions and not copied here keeps the struct default, null or
			// false, in every event built by this overload.
			aOptions.UserError = options.UserError;
		}

		/// <summary>
		/// Same snapshot of the options as the SOAP overload, for exceptions that are not SOAP
		/// faults. Only one of aSoapException and aException is set on a given instance; the other
		/// stays null, so handlers must check both.
		/// </summary>
		public PortalSDKEventArgs(System.Exception e, ref PortalSDKOptions options)
		{
			// Overload chosen for any argument whose static type is Exception, including a SOAP
			// fault that was caught as a plain Exception.
			aException = e;

			// Same eight copies as the SOAP overload, in the same order; both lists have to change
			// together when the options gain a field.
			aOptions.ExceptionThrown = options.ExceptionThrown;
			aOptions.DBAgentIP = options.DBAgentIP;
			aOptions.LastError = options.LastError;
			aOptions.SupressError = options.SupressError;
			aOptions.MethodName = options.MethodName;
			aOptions.ShowErrorDialog = options.ShowErrorDialog;
			aOptions.ShowErrorInfo = options.ShowErrorInfo;
			aOptions.UserError = options.UserError;
		}
	}

	/// <summary>
	/// Plain holder for user credentials; every field starts as an empty string rather than null.
	/// </summary>
	public class PortalSDKUser
	{
		/// <summary>
		/// Public fields with no validation; a caller that assigns null here replaces the
		/// empty-string start.
		/// </summary>
		public string Phone  = "";
		public string Pwd    = "";
		/// <summary>
		/// Holds the replacement password next to the current one in Pwd, so one object can carry
		/// both values of a password change.
		/// </summary>
		public string NewPwd = "";
		public string ID     = "";

		/// <summary>
		/// Nothing to set up beyond the field initializers, which run before this body.
		/// </summary>
		public PortalSDKUser()
		{
		}
	}

	/// <summary>
	/// A value type: assigning or passing it without ref makes a copy, so setting a property on a
	/// copy does not change the original. The parameterless default leaves every string null and
	/// every flag false, unlike the two-argument constructor.
	/// </summary>
	public struct PortalSDKOptions
	{
		/// <summary>
		/// Backing field of DBAgentIP; the field and property names differ, so search for both when
		/// tracing the value.
		/// </summary>
		private string m_strReqDBAgent;
		private string m_strLastError;
		/// <summary>
		/// Held as a string rather than a flag, unlike the two error display switches.
		/// </summary>
		private string m_strSupressError;
		private bool m_bExceptionThrown;
		private bool m_bShowErrorInfo;
		private bool m_bShowErrorDialog;
		/// <summary>
		/// Backing field of UserError; the two-argument constructor stores its argument here as
		/// given, null included.
		/// </summary>
		private string m_strUserError;
		private string m_strMethodName;

		/// <summary>
		/// Plain storage with no format check; the options constructor starts it as an empty
		/// string.
		/// </summary>
		public string DBAgentIP
		{
			get {return m_strReqDBAgent;}
			set {m_strReqDBAgent = value;}
		}

		public string UserError
		{
			get {return m_strUserError;}
			set {m_strUserError = value;}
		}

		public string MethodName
		{
			get {return m_strMethodName;}
			set {m_strMethodName = value;}
		}

		public bool ExceptionThrown
		{
			get {return m_bExceptionThrown;}
			set {m_bExceptionThrown = value;}
		}

		/// <summary>
		/// The error code as a string. Changing it changes what LastErrorDescription returns on its
		/// next read, since nothing is cached.
		/// </summary>
		public string LastError
		{
			get {return m_strLastError;}
			set {m_strLastError = value;}
		}

		/// <summary>
		/// Computed on every read by testing LastError against up to 118 code names in order. For
		/// example, LastError "InvalidPassword" fails the first 21 tests and matches the 22nd, so
		/// the getter returns ml_string(1021, "Invalid Password"): the text stored under resource
		/// key "1021", or "Invalid Password" when that key or the whole resource set is missing.
		/// Several codes share one English fallback under different numbers, such as "Invalid Phone
		/// Number" under 1017, 1108 and 1112, so their translations can differ.
		/// </summary>
		public string LastErrorDescription
		{
			// The first read in the process may create the resource manager, because ml.ml_string
			// builds one when none exists yet.
			get
			{
            // Matches LastError against each code's enum name, so the portal must report the code
            // as that exact name; comparison is ordinal and case-sensitive. Each branch passes a
            // fixed resource number with an English fallback text to MultiLang.ml.ml_string, and
            // the numbers run 1000 to 1117 in the order the codes are tested. A new code needs its
            // own branch and a resource number not yet used, or it falls through to the "Unknown"
            // entry (1118). An empty or null LastError matches no code and also yields "Unknown",
            // so a fresh options value built by the constructor reads as "Unknown" rather than as
            // no error.
            if (m_strLastError == PortalExceptionCodes.Code.Depricated.ToString())
                return MultiLang.ml.ml_string(1000, "Depricated");
            else if (m_strLastError == PortalExceptionCodes.Code.UnsupportedPhone.ToString())
                return MultiLang.ml.ml_string(1001, "Unsupported phone");
            else if (m_strLastError == PortalExceptionCodes.Code.VersionMismatch.ToString())
                return MultiLang.ml.ml_string(1002, "Version mismatch");
            else if (m_strLastError == PortalExceptionCodes.Code.DataAccessError.ToString())
                return MultiLang.ml.ml_string(1003, "Data access error");
            else if (m_strLastError == PortalExceptionCodes.Code.DataWriteError.ToString())
                return MultiLang.ml.ml_string(1004, "Data write error");
            else if (m_strLastError == PortalExceptionCodes.Code.CallAgentCommunicationError.ToString())
                return MultiLang.ml.ml_string(1005, "Call Agent communication error");
            else if (m_strLastError == PortalExceptionCodes.Code.InvalidUser.ToString())
                return MultiLang.ml.ml_string(1006, "Invalid User");
            else if (m_strLastError == PortalExceptionCodes.Code.ImapServerError.ToString())
                return MultiLang.ml.ml_string(1007, "Imap Server Error");
            else if (m_strLastError == PortalExceptionCodes.Code.InvalidSortingCriteria.ToString())
                return MultiLang.ml.ml_string(1008, "Invalid Sorting Criteria");
            else if (m_strLastError == PortalExceptionCodes.Code.DuplicateRecordError.ToString())
                return MultiLang.ml.ml_string(1009, "Duplicate Record Error");
            else if (m_strLastError == PortalExceptionCodes.Code.InvalidPage.ToString())
                return MultiLang.ml.ml_string(1010, "Invalid Page");
            else if (m_strLastError == PortalExceptionCodes.Code.InvalidRecord.ToString())
                return MultiLang.ml.ml_string(1011, "Invalid Record");
            else if (m_strLastError == PortalExceptionCodes.Code.NoRemoteEnabled.ToString())
				return MultiLang.ml.ml_string(1012,"No Remote Enabled");
			else if (m_strLastError == PortalExceptionCodes.Code.NoRemoteNumber.ToString())
				return MultiLang.ml.ml_string(1013,"No Remote Number");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidEmailAddress.ToString())
				return MultiLang.ml.ml_string(1014,"Invalid Email Address");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidRemoteNumber.ToString())
				return MultiLang.ml.ml_string(1015,"Invalid Remote Number");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidNumberSelfNumberNotAllowed.ToString())
				return MultiLang.ml.ml_string(1016,"Invalid Number Self Number Not Allowed");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidPhoneNumber.ToString())
				return MultiLang.ml.ml_string(1017,"Invalid Phone Number");
			else if (m_strLastError == PortalExceptionCodes.Code.UserNotMemberOfPartition.ToString())
				return MultiLang.ml.ml_string(1018,"User Not Member Of Partition");
			else if (m_strLastError == PortalExceptionCodes.Code.PortalNotEnabled.ToString())
				return MultiLang.ml.ml_string(1019,"Portal Not Enabled");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidPartitionName.ToString())
				return MultiLang.ml.ml_string(1020,"Invalid Partition Name");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidPassword.ToString())
				return MultiLang.ml.ml_string(1021,"Invalid Password");
			else if (m_strLastError == PortalExceptionCodes.Code.PasswordExpired.ToString())
				return MultiLang.ml.ml_string(1022,"Password Expired");
			else if (m_strLastError == PortalExceptionCodes.Code.DuplicatePassword.ToString())
				return MultiLang.ml.ml_string(1023,"Duplicate Password");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidPasswordLength.ToString())
				return MultiLang.ml.ml_string(1024,"Invalid Password Length");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidPasswordFormat.ToString())
				return MultiLang.ml.ml_string(1025,"Invalid Password Format");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidPasswordSecurity.ToString())
				return MultiLang.ml.ml_string(1026,"Invalid Password Security");
			else if (m_strLastError == PortalExceptionCodes.Code.AccountLocked.ToString())
				return MultiLang.ml.ml_string(1027,"Account Locked");
			else if (m_strLastError == PortalExceptionCodes.Code.FeatureNotAvailable.ToString())
				return MultiLang.ml.ml_string(1028,"Feature Not Available");
			else if (m_strLastError == PortalExceptionCodes.Code.FeatureNotEnabled.ToString())
				return MultiLang.ml.ml_string(1029,"Feature Not Enabled");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidID.ToString())
				return MultiLang.ml.ml_string(1030,"Invalid ID");
			else if (m_strLastError == PortalExceptionCodes.Code.NoAvailableFreeID.ToString())
				return MultiLang.ml.ml_string(1031,"No Available Free ID");
			else if (m_strLastError == PortalExceptionCodes.Code.MeetMeConference_Error.ToString())
				return MultiLang.ml.ml_string(1032,"Conference Error");
			else if (m_strLastError == PortalExceptionCodes.Code.MeetMeConference_NoAvailablePorts.ToString())
				return MultiLang.ml.ml_string(1033,"No Available Ports");
			else if (m_strLastError == PortalExceptionCodes.Code.MeetMeConference_InvalidDateTime.ToString())
				return MultiLang.ml.ml_string(1034,"Invalid Date/Time");
			else if (m_strLastError == PortalExceptionCodes.Code.MeetMeConference_Moderator.ToString())
				return MultiLang.ml.ml_string(1035,"Moderator");
			else if (m_strLastError == PortalExceptionCodes.Code.MeetMeConference_TooLate.ToString())
				return MultiLang.ml.ml_string(1036,"Too late");
			else if (m_strLastError == PortalExceptionCodes.Code.MeetMeConference_FeatureNotAvailable.ToString())
				return MultiLang.ml.ml_string(1037,"Feature Not Available");
			else if (m_strLastError == PortalExceptionCodes.Code.MeetMeConference_InvalidDuration.ToString())
				return MultiLang.ml.ml_string(1038,"Invalid Duration");
			else if (m_strLastError == PortalExceptionCodes.Code.MeetMeConference_InvalidPorts.ToString())
				return MultiLang.ml.ml_string(1039,"Invalid Ports");
			else if (m_strLastError == PortalExceptionCodes.Code.CallControl_Failure.ToString())
				return MultiLang.ml.ml_string(1040,"Call Control Failure");
			else if (m_strLastError == PortalExceptionCodes.Code.CallControl_InUse.ToString())
				return MultiLang.ml.ml_string(1041,"In Use");
			else if (m_strLastError == PortalExceptionCodes.Code.CallControl_OutOfService.ToString())
				return MultiLang.ml.ml_string(1042,"Out Of Service");
			else if (m_strLastError == PortalExceptionCodes.Code.CallControl_NoActiveCall.ToString())
				return MultiLang.ml.ml_string(1043,"No Active Call");
			else if (m_strLastError == PortalExceptionCodes.Code.CallControl_NoButton.ToString())
				return MultiLang.ml.ml_string(1044,"No Button");
			else if (m_strLastError == PortalExceptionCodes.Code.CallControl_NoParkLine.ToString())
				return MultiLang.ml.ml_string(1045,"No Park Line");
			else if (m_strLastError == PortalExceptionCodes.Code.CallControl_NoConferenceBridge.ToString())
				return MultiLang.ml.ml_string(1046,"No Conference Bridge");
			else if (m_strLastError == PortalExceptionCodes.Code.CallControl_Pending.ToString())
				return MultiLang.ml.ml_string(1047,"Pending");
			else if (m_strLastError == PortalExceptionCodes.Code.CallControl_RemoteFailed.ToString())
				return MultiLang.ml.ml_string(1048,"Remote Failed");
			else if (m_strLastError == PortalExceptionCodes.Code.InvalidPhoneAddress.ToString())
				return MultiLang.ml.ml_string(1049,"Invalid Phone Address");
			else if (m_strLastError == PortalExceptionCodes.Code.MACNotChangable.ToString())
				return MultiLang.ml.ml_string(1050,"MAC not changable");
			else if (m_strLastError == PortalExceptionCodes.Code.PersonalDirectory_MissingNameOrCompany.ToString())
				return MultiLang.ml.ml_string(1051,"Missing name or company");
			else if (m_strLastError == PortalExceptionCodes.Code.PersonalDirectory_InvalidOfficeNumber.ToString())
				return MultiLang.ml.ml_string(1052,"Invalid Office Number");
			else if (m_strLastError == PortalExceptionCodes.Code.PersonalDirectory_InvalidHomeNumber.ToString())
				return MultiLang.ml.ml_string(1053,"Invalid Home Number");
			else if (m_strLastError == PortalExceptionCodes.Code.PersonalDirectory_InvalidPagerNumber.ToString())
				return MultiLang.ml.ml_string(1054,"Invalid Pager Number");
			else if (m_strLastError == PortalExceptionCodes.Code.PersonalDirectory_InvalidFaxNumber.ToString())
				return MultiLang.ml.ml_string(1055,"Invalid Fax Number");
			else if (m_strLastError == PortalExceptionCodes.Code.PersonalDirectory_InvalidCellularNumber.ToString())
				return MultiLang.ml.ml_string(1056,"Invalid Cellular Number");
			else if (m_strLastError == PortalExceptionCodes.Code.PersonalDirectory_InvalidEmailAddress.ToString())
				return MultiLang.ml.ml_string(1057,"Invalid Email Address");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingCallerNumber.ToString())
				return MultiLang.ml.ml_string(1058,"Missing Caller Number");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidCallerNumber.ToString())
				return MultiLang.ml.ml_string(1059,"Invalid Caller Number");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingCallerName.ToString())
				return MultiLang.ml.ml_string(1060,"Missing Caller Name");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingForwardNumber.ToString())
				return MultiLang.ml.ml_string(1061,"Missing Forward Number");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingForwardNumber_0.ToString())
				return MultiLang.ml.ml_string(1062,"Missing Forward Number (0)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingForwardNumber_1.ToString())
				return MultiLang.ml.ml_string(1063,"Missing Forward Number (1)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingForwardNumber_2.ToString())
				return MultiLang.ml.ml_string(1064,"Missing Forward Number (2)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingFindMeListID.ToString())
				return MultiLang.ml.ml_string(1065,"Missing Find-me List ID");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingFindMeListID_0.ToString())
				return MultiLang.ml.ml_string(1066,"Missing Find-me List ID (0)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingFindMeListID_1.ToString())
				return MultiLang.ml.ml_string(1067,"Missing Find-me List ID (1)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MissingFindMeListID_2.ToString())
				return MultiLang.ml.ml_string(1068,"Missing Find-me List ID (2)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidForwardNumber.ToString())
				return MultiLang.ml.ml_string(1069,"Invalid Forward Number");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidForwardNumber_0.ToString())
				return MultiLang.ml.ml_string(1070,"Invalid Forward Number (0)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidForwardNumber_1.ToString())
				return MultiLang.ml.ml_string(1071,"Invalid Forward Number (1)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidForwardNumber_2.ToString())
				return MultiLang.ml.ml_string(1072,"Invalid Forward Number (2)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidFindMeListID.ToString())
				return MultiLang.ml.ml_string(1073,"Invalid Find-me List ID");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidFindMeListID_0.ToString())
				return MultiLang.ml.ml_string(1074,"Invalid Find-me List ID (0)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidFindMeListID_1.ToString())
				return MultiLang.ml.ml_string(1075,"Invalid Find-me List ID (1)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidFindMeListID_2.ToString())
				return MultiLang.ml.ml_string(1076,"Invalid Find-me List ID (2)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidTime.ToString())
				return MultiLang.ml.ml_string(1077,"Invalid Time");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidTime_0.ToString())
				return MultiLang.ml.ml_string(1078,"Invalid Time (0)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidTime_1.ToString())
				return MultiLang.ml.ml_string(1079,"Invalid Time (1)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidTime_2.ToString())
				return MultiLang.ml.ml_string(1080,"Invalid Time (2)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_NoSelectedDay.ToString())
				return MultiLang.ml.ml_string(1081,"No selected day");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_NoSelectedDay_0.ToString())
				return MultiLang.ml.ml_string(1082,"No selected day (0)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_NoSelectedDay_1.ToString())
				return MultiLang.ml.ml_string(1083,"No selected day (1)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_NoSelectedDay_2.ToString())
				return MultiLang.ml.ml_string(1084,"No selected day (2)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidSelectiveForwardingDestination.ToString())
				return MultiLang.ml.ml_string(1085,"Invalid selective forwarding destination");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidSelectiveForwarding.ToString())
				return MultiLang.ml.ml_string(1086,"Invalid selective forwarding");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_NoActionDefined.ToString())
				return MultiLang.ml.ml_string(1087,"No action defined");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidActionCode.ToString())
				return MultiLang.ml.ml_string(1088,"Invalid Action Code");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidActionOrder.ToString())
				return MultiLang.ml.ml_string(1089,"Invalid Action Order");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_NumberOfCallTreatmentActionsExceeded.ToString())
				return MultiLang.ml.ml_string(1090,"Number of call treatment actions exceeded");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MultipleDefaultCallTreatmentActions.ToString())
				return MultiLang.ml.ml_string(1091,"Multiple default call treatment actions");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_MaximunNumberExceeded.ToString())
				return MultiLang.ml.ml_string(1092,"Maximun number exceeded");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidForwardAllNumber.ToString())
				return MultiLang.ml.ml_string(1093,"Invalid forward all number");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidForwardBusyNumber.ToString())
				return MultiLang.ml.ml_string(1094,"Invalid forward busy number");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_InvalidForwardNoAnswerNumber.ToString())
				return MultiLang.ml.ml_string(1095,"Invalid Forward No Answer Number");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_ForwardingDisabled.ToString())
				return MultiLang.ml.ml_string(1096,"Forwarding Disabled");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_ExternalForwardingDisabled.ToString())
				return MultiLang.ml.ml_string(1097,"External Forwarding Disabled");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_ExternalForwardingDisabled_0.ToString())
				return MultiLang.ml.ml_string(1098,"External Forwarding Disabled (0)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_ExternalForwardingDisabled_1.ToString())
				return MultiLang.ml.ml_string(1099,"External Forwarding Disabled (1)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_ExternalForwardingDisabled_2.ToString())
				return MultiLang.ml.ml_string(1100,"External Forwarding Disabled (2)");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_ForwardBusyDisabled.ToString())
				return MultiLang.ml.ml_string(1101,"Forward Busy Disabled");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_ForwardNoAnswerDisabled.ToString())
				return MultiLang.ml.ml_string(1102,"Forward No Answer Disabled");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_NoNumbersDefined.ToString())
				return MultiLang.ml.ml_string(1103,"No Numbers Defined");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_ConflictingActions.ToString())
				return MultiLang.ml.ml_string(1104,"Conflicting Actions");
			else if (m_strLastError == PortalExceptionCodes.Code.CallTreatment_FeatureDisabled.ToString())
				return MultiLang.ml.ml_string(1105,"Feature Disabled");
			else if (m_strLastError == PortalExceptionCodes.Code.VoiceMail_InvalidPagingInfo.ToString())
				return MultiLang.ml.ml_string(1106,"Invalid Paging Info");
			else if (m_strLastError == PortalExceptionCodes.Code.VoiceMail_Forwarding.ToString())
				return MultiLang.ml.ml_string(1107,"Forwarding");
			else if (m_strLastError == PortalExceptionCodes.Code.FindMe_InvalidPhoneNumber.ToString())
				return MultiLang.ml.ml_string(1108,"Invalid Phone Number");
			else if (m_strLastError == PortalExceptionCodes.Code.FindMe_IDAssigned.ToString())
				return MultiLang.ml.ml_string(1109,"ID assigned");
			else if (m_strLastError == PortalExceptionCodes.Code.SpeedDial_InvalidID.ToString())
				return MultiLang.ml.ml_string(1110,"Invalid ID");
			else if (m_strLastError == PortalExceptionCodes.Code.SpeedDial_InvalidName.ToString())
				return MultiLang.ml.ml_string(1111,"Invalid Name");
			else if (m_strLastError == PortalExceptionCodes.Code.SpeedDial_InvalidPhoneNumber.ToString())
				return MultiLang.ml.ml_string(1112,"Invalid Phone Number");
			else if (m_strLastError == PortalExceptionCodes.Code.PrivacyManager_CallerNumberTooLong.ToString())
				return MultiLang.ml.ml_string(1113,"Caller number too long");
			else if (m_strLastError == PortalExceptionCodes.Code.PrivacyManager_InvalidAccessCode.ToString())
				return MultiLang.ml.ml_string(1114,"Invalid Access Code");
			else if (m_strLastError == PortalExceptionCodes.Code.PrivacyManager_InvalidCallerNumber.ToString())
				return MultiLang.ml.ml_string(1115,"Invalid Caller Number");
			else if (m_strLastError ==	PortalExceptionCodes.Code.PrivacyManager_TooManyAccessNumbers.ToString())
				return MultiLang.ml.ml_string(1116,"Too Many Access Numbers");
			else if (m_strLastError == PortalExceptionCodes.Code.NotActive.ToString())
				return MultiLang.ml.ml_string(1117,"Not Active");
			else
				return MultiLang.ml.ml_string(1118,"Unknown");
			}
		}

		/// <summary>
		/// Starts empty from the two-argument constructor but null from a default-constructed
		/// value, so callers reading it have to handle both.
		/// </summary>
		public string SupressError
		{
			get {return m_strSupressError;}
			set {m_strSupressError = value;}
		}

		/// <summary>
		/// Off by default in the two-argument constructor while ShowErrorInfo is on, so the two
		/// flags are set separately.
		/// </summary>
		public bool ShowErrorDialog
		{
			get {return m_bShowErrorDialog;}
			set {m_bShowErrorDialog = value;}
		}

		/// <summary>
		/// The only flag that the two-argument constructor turns on.
		/// </summary>
		public bool ShowErrorInfo
		{
			get {return m_bShowErrorInfo;}
			set {m_bShowErrorInfo = value;}
		}

		/// <summary>
		/// Gives every string a non-null start and turns ShowErrorInfo on while leaving
		/// ShowErrorDialog off; these defaults differ from a default-constructed value, where
		/// ShowErrorInfo is false and the strings are null.
		/// </summary>
		public PortalSDKOptions(string strMethodName, string strUserError)
		{
			// A struct constructor must assign every field before it returns, so each of the eight
			// fields is set here even when the value matches the default.
			m_strReqDBAgent = "";
			m_strLastError = "";
			m_strSupressError = "";
			// Stored without a null check, so UserError is null whenever the caller passes null.
			m_strUserError = strUserError;
			m_strMethodName = strMethodName;
			m_bExceptionThrown = false;
			// Turned on here, while a default-constructed value has it off; the two ways of making
			// options therefore behave differently.
			m_bShowErrorInfo = true;
			m_bShowErrorDialog = false;
		}
	}

	/// <summary>
	/// Holds one SOAP client binding per portal service, all pointing at the same base URL. Owns
	/// these bindings and disposes them together; callers reach them through the Service properties
	/// and must not use them after Dispose.
	/// </summary>
	public class PortalSDKConnector : System.IDisposable
	{
		/// <summary>
		/// Guards Dispose(bool) so the bindings are released at most once.
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// Each binding is created once in the constructor and kept for the connector's lifetime;
		/// every property read returns the same instance.
		/// </summary>
		private PortalUtilitiesBinding m_iUtilities;
		private PortalVoiceMail2Binding m_iVoiceMail;
		private PortalCompanyDirectoryBinding m_iCompanyDirectory;
		private PortalCallLogBinding m_iCallog;
		private PortalSpeedDialBinding m_iSpeedDial;
		/// <summary>
		/// Kept after construction but read only while building the five binding URLs.
		/// </summary>
		private string m_strWebServURL;
		private string m_strDBAgentIP;

		/// <summary>
		/// Stored for callers as given; nothing in this class checks its format or uses it in a
		/// request.
		/// </summary>
		public string DBAgentIP
		{
			// Read-only; fixed for the connector's lifetime by the constructor.
			get {return m_strDBAgentIP;}
		}

		/// <summary>
		/// Returns the same binding on every read, so a setting such as its Url made by a caller
		/// stays in effect for later calls through this connector.
		/// </summary>
		public PortalUtilitiesBinding ServiceUtilities
		{
			get {return m_iUtilities;}
		}

		public PortalVoiceMail2Binding ServiceVoiceMail
		{
			get {return m_iVoiceMail;}
		}

		public PortalCompanyDirectoryBinding ServiceCorporateDir
		{
			get {return m_iCompanyDirectory;}
		}

		/// <summary>
		/// Property and field spell the service name as "Callog", while the binding type and port
		/// use "CallLog".
		/// </summary>
		public PortalCallLogBinding ServiceCallog
		{
			get {return m_iCallog;}
		}

		public PortalSpeedDialBinding ServiceSpeedDial
		{
			get {return m_iSpeedDial;}
		}

		/// <summary>
		/// Both arguments are stored as given. The base URL is joined to each port path by plain
		/// concatenation, so it should not end with a slash; a base "B/" would give
		/// "B//jaxrpc/PortalUtilitiesPort".
		/// </summary>
		public PortalSDKConnector(string strWebServURL, string strIP)
		{
			m_strWebServURL = strWebServURL;
			m_strDBAgentIP = strIP;
			// Each binding is created and then given its Url before any other use, and all five
			// share the "/jaxrpc/" path prefix after the base.
			m_iUtilities = new PortalUtilitiesBinding();
			m_iUtilities.Url = m_strWebServURL + "/jaxrpc/PortalUtilitiesPort";
			m_iVoiceMail = new PortalVoiceMail2Binding();
			m_iVoiceMail.Url = m_strWebServURL + "/jaxrpc/PortalVoiceMail2Port";
			m_iCompanyDirectory = new PortalCompanyDirectoryBinding();
			m_iCompanyDirectory.Url = m_strWebServURL + "/jaxrpc/PortalCompanyDirectoryPort";
			m_iCallog = new PortalCallLogBinding();
			m_iCallog.Url = m_strWebServURL + "/jaxrpc/PortalCallLogPort";
			m_iSpeedDial = new PortalSpeedDialBinding();
			m_iSpeedDial.Url = m_strWebServURL + "/jaxrpc/PortalSpeedDialPort";
		}

		/// <summary>
		/// The finalizer passes false, so the bindings are not touched from the finalizer thread;
		/// they may already have been finalized by then.
		/// </summary>
		~PortalSDKConnector()
		{
			// Runs only if Dispose() was never called, since Dispose() suppresses finalization.
			Dispose(false);
		}

		/// <summary>
		/// SuppressFinalize runs after cleanup so the finalizer does not repeat it once Dispose has
		/// been called.
		/// </summary>
		public void Dispose()
		{
			// Passing true is what allows the bindings to be disposed.
			Dispose(true);
			// Called only after Dispose(true) has returned; if a binding's Dispose throws, this
			// line is skipped and the finalizer still runs later.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposed flag makes repeated calls do nothing. Bindings are released only when
		/// called from Dispose(), never from the finalizer. The flag is set even on the finalizer
		/// path, which is harmless since the object is being collected.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// On a second call the flag is already true, so this block is skipped and no binding
			// is disposed twice.
			if( !this.disposed )
			{
				// False on the finalizer path, where the bindings are left alone.
				if(disposing)
				{
					// Null checks guard each binding, although the constructor always assigns all
					// five.
					if (m_iUtilities != null)
						m_iUtilities.Dispose();
					// Disposed in the order they were created in the constructor.
					if (m_iVoiceMail != null)
						m_iVoiceMail.Dispose();
					if (m_iCompanyDirectory != null)
						m_iCompanyDirectory.Dispose();
					if (m_iCallog != null)
						m_iCallog.Dispose();
					// Last binding released; all five properties still return these disposed
					// instances afterwards, as nothing here sets them to null.
					if (m_iSpeedDial != null)
						m_iSpeedDial.Dispose();
				}
			}
			// Written outside the check, so it is set on both the dispose and the finalizer path.
			this.disposed = true;
		}
	}

	/// <summary>
	/// Pairs the extension under the pointer with the original mouse arguments, so handlers get the
	/// button, click count and position along with the extension.
	/// </summary>
	public class PhoneListEventArgs : EventArgs
	{
		/// <summary>
		/// The extension as passed in; no check is made on it, so it may be empty or null.
		/// </summary>
		private string                       m_strExtension;
		/// <summary>
		/// Held as the same reference the caller passed, giving handlers the button, click count
		/// and position of the original mouse event.
		/// </summary>
		private System.Windows.Forms.MouseEventArgs m_mouseArgs;

		/// <summary>
		/// Settable, so a handler can replace the extension for handlers that run after it on the
		/// same event.
		/// </summary>
		public string Extension 
		{
			get { return m_strExtension; }
			set { m_strExtension = value; }
		}
		public System.Windows.Forms.MouseEventArgs MouseArgs 
		{
			get { return m_mouseArgs; }
			set { m_mouseArgs = value; }
		}

		/// <summary>
		/// Stores both arguments without checks; a null mouse argument reaches handlers as null.
		/// </summary>
		public PhoneListEventArgs(string strExt, System.Windows.Forms.MouseEventArgs ma)
		{
			m_strExtension = strExt;
			m_mouseArgs    = ma;
		}
	}
}
