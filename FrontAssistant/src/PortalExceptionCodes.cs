using System;

/// <summary>
/// Holds only the nested Code enum; an instance carries no state, so the public constructor serves
/// no purpose beyond allowing construction.
/// </summary>
public class PortalExceptionCodes
{
    public PortalExceptionCodes()
    {
    }
    /// <summary>
    /// Defines Portal Exception Codes
    /// </summary>
    public enum Code
       {
        /// <summary>
        /// Feature is no longer supported
        /// </summary>
        Depricated        = 0,
        /// <summary>
        /// Unsupported phone message
        /// </summary>
        UnsupportedPhone  = 1,
        /// <summary>
        /// Version mismatch message
        /// </summary>
        VersionMismatch   = 2,
        /// <summary>
        /// Unable to read from the database
        /// </summary>
        DataAccessError   = 3,
        /// <summary>
        /// Unabel to write to the database
        /// </summary>
        DataWriteError    = 4,
        /// <summary>
        /// Callagent communication error
        /// </summary>
        CallAgentCommunicationError = 5,
        /// <summary>
        /// Invalid user message
        /// </summary>
        InvalidUser       = 6,
        /// <summary>
        /// Imap communication error
        /// </summary>
        ImapServerError   = 7,   
        /// <summary>
        /// Invalid sorting criteria message
        /// </summary>
        InvalidSortingCriteria = 8,
        /// <summary>
        /// Duplicate record in database
        /// </summary>
        DuplicateRecordError   = 9,
        /// <summary>
        /// Invalid page in paged interface message
        /// </summary>
        InvalidPage            = 10,
        /// <summary>
        /// Invalid record in database
        /// </summary>
        InvalidRecord          = 11,

        /// <summary>
        /// No remote enabled message
        /// </summary>
        NoRemoteEnabled        = 12,
        /// <summary>
        /// No remote number configured message
        /// </summary>
        NoRemoteNumber         = 13,
        /// <summary>
        /// Invalid Email Address Message
        /// </summary>
        InvalidEmailAddress    = 14,
        /// <summary>
        /// Invalid remote number Message
        /// </summary>
        InvalidRemoteNumber    = 15,
        /// <summary>
        /// Invalid Callgent Number, Self dial not allowed Message
        /// </summary>
        InvalidNumberSelfNumberNotAllowed  = 16,
        /// <summary>
        /// Invalid phone number message
        /// </summary>
        InvalidPhoneNumber                  = 17,

        /// <summary>
        /// Use not member of partition message
        /// </summary>
        UserNotMemberOfPartition            = 18,
        /// <summary>
        /// Portal not enabled for specified partition
        /// </summary>
        PortalNotEnabled                    = 19,
        /// <summary>
        /// Invalid partition name
        /// </summary>
        InvalidPartitionName                = 20,

        /// <summary>
        /// Invalid password      
        /// </summary>
        InvalidPassword                     = 21,
        /// <summary>
        /// Password has expired, please use the change password interface to replace
        /// </summary>
        PasswordExpired                     = 22,
        /// <summary>
        /// New password is a duplicate of one in the Password History
        /// </summary>
        DuplicatePassword                   = 23,
        /// <summary>
        /// New password does not meet password length requirements
        /// </summary>
        InvalidPasswordLength               = 24,
        /// <summary>
        /// New password does not meet password format requirements
        /// </summary>
        InvalidPasswordFormat               = 25,

        /// <summary>
        /// Every member from here to the end carries an explicit value, so reordering, inserting or
        /// removing a line does not renumber the others. Codes are numbered 0 to 117 with no gaps;
        /// a new code should take the next free number rather than reuse or shift an existing one,
        /// since a stored or transmitted number would then map to a different meaning.
        /// </summary>
        InvalidPasswordSecurity             = 26,
        AccountLocked                       = 27,
        FeatureNotAvailable                 = 28,
        FeatureNotEnabled                   = 29,
        InvalidID                           = 30,
        NoAvailableFreeID                   = 31,
        MeetMeConference_Error              = 32,
        MeetMeConference_NoAvailablePorts   = 33,
        MeetMeConference_InvalidDateTime    = 34,
        MeetMeConference_Moderator          = 35,
        MeetMeConference_TooLate            = 36,
        MeetMeConference_FeatureNotAvailable= 37,
        MeetMeConference_InvalidDuration    = 38,
        MeetMeConference_InvalidPorts       = 39,
        CallControl_Failure                 = 40,
        CallControl_InUse                   = 41,
        CallControl_OutOfService            = 42,
        CallControl_NoActiveCall            = 43,
        CallControl_NoButton                = 44,
        CallControl_NoParkLine              = 45,
        CallControl_NoConferenceBridge      = 46,
        CallControl_Pending                 = 47,
        CallControl_RemoteFailed            = 48,
        InvalidPhoneAddress                 = 49,
        MACNotChangable                     = 50,
        PersonalDirectory_MissingNameOrCompany = 51,
        PersonalDirectory_InvalidOfficeNumber = 52,
        PersonalDirectory_InvalidHomeNumber = 53,
        PersonalDirectory_InvalidPagerNumber = 54,
        PersonalDirectory_InvalidFaxNumber  = 55,
        PersonalDirectory_InvalidCellularNumber = 56,
        PersonalDirectory_InvalidEmailAddress = 57,

        CallTreatment_MissingCallerNumber   = 58,
        CallTreatment_InvalidCallerNumber   = 59,
        CallTreatment_MissingCallerName     = 60,
        CallTreatment_MissingForwardNumber  = 61,
        /// <summary>
        /// The _0, _1 and _2 members sit directly after their unsuffixed base code, so each
        /// suffixed value is the base plus one more than the suffix: MissingForwardNumber is 61 and
        /// MissingForwardNumber_2 is 61 + 3 = 64. The same layout holds for MissingFindMeListID (65
        /// to 68), InvalidForwardNumber (69 to 72), InvalidFindMeListID (73 to 76), InvalidTime (77
        /// to 80), NoSelectedDay (81 to 84) and ExternalForwardingDisabled (97 to 100).
        /// </summary>
        CallTreatment_MissingForwardNumber_0= 62,
        CallTreatment_MissingForwardNumber_1= 63,
        CallTreatment_MissingForwardNumber_2= 64,
        CallTreatment_MissingFindMeListID   = 65,
        /// <summary>
        /// Code that computes a suffixed member as base plus offset depends on these four values
        /// staying consecutive and in this order.
        /// </summary>
        CallTreatment_MissingFindMeListID_0 = 66,
        CallTreatment_MissingFindMeListID_1 = 67,
        CallTreatment_MissingFindMeListID_2 = 68,
        CallTreatment_InvalidForwardNumber  = 69,
        CallTreatment_InvalidForwardNumber_0= 70,
        CallTreatment_InvalidForwardNumber_1= 71,
        CallTreatment_InvalidForwardNumber_2= 72,
        CallTreatment_InvalidFindMeListID   = 73,
        CallTreatment_InvalidFindMeListID_0 = 74,
        CallTreatment_InvalidFindMeListID_1 = 75,
        CallTreatment_InvalidFindMeListID_2 = 76,
        CallTreatment_InvalidTime           = 77,
        CallTreatment_InvalidTime_0         = 78,
        CallTreatment_InvalidTime_1         = 79,
        CallTreatment_InvalidTime_2         = 80,
        CallTreatment_NoSelectedDay         = 81,
        CallTreatment_NoSelectedDay_0       = 82,
        CallTreatment_NoSelectedDay_1       = 83,
        CallTreatment_NoSelectedDay_2       = 84,
        CallTreatment_InvalidSelectiveForwardingDestination = 85,
        CallTreatment_InvalidSelectiveForwarding = 86,
        CallTreatment_NoActionDefined       = 87,
        CallTreatment_InvalidActionCode     = 88,
        CallTreatment_InvalidActionOrder    = 89,
        CallTreatment_NumberOfCallTreatmentActionsExceeded= 90,

        CallTreatment_MultipleDefaultCallTreatmentActions   = 91,
        /// <summary>
        /// The member name is spelled as it stands here; renaming it changes the name that
        /// Enum.ToString and Enum.Parse use, even though the numeric value 92 stays the same.
        /// </summary>
        CallTreatment_MaximunNumberExceeded = 92,
        CallTreatment_InvalidForwardAllNumber = 93,
        CallTreatment_InvalidForwardBusyNumber = 94,
        CallTreatment_InvalidForwardNoAnswerNumber  = 95,
        CallTreatment_ForwardingDisabled    = 96,
        CallTreatment_ExternalForwardingDisabled = 97,
        CallTreatment_ExternalForwardingDisabled_0 = 98,
        CallTreatment_ExternalForwardingDisabled_1 = 99,
        CallTreatment_ExternalForwardingDisabled_2 = 100,
        CallTreatment_ForwardBusyDisabled = 101,
        CallTreatment_ForwardNoAnswerDisabled = 102,
        CallTreatment_NoNumbersDefined = 103,
        CallTreatment_ConflictingActions = 104,
        CallTreatment_FeatureDisabled = 105,
        VoiceMail_InvalidPagingInfo = 106,
        VoiceMail_Forwarding = 107,
        FindMe_InvalidPhoneNumber = 108,
        FindMe_IDAssigned = 109,
        SpeedDial_InvalidID = 110,
        SpeedDial_InvalidName = 111,
        SpeedDial_InvalidPhoneNumber = 112,
        PrivacyManager_CallerNumberTooLong = 113,
        PrivacyManager_InvalidAccessCode = 114,
        PrivacyManager_InvalidCallerNumber = 115,
        PrivacyManager_TooManyAccessNumbers = 116,
        /// <summary>
        /// NotActive is the highest value at 117. Code that checks a number against the range of
        /// defined codes with Enum.IsDefined accepts only the listed values, while a plain cast
        /// from an int outside 0 to 117 still succeeds and gives an unnamed Code value.
        /// </summary>
        NotActive = 117,
    }
}
