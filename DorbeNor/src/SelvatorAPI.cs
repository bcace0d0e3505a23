/*
 * Defines the numeric vocabulary of the Selvator protocol used by this namespace, plus one small
 * UDP socket helper and one MeetMe dial-out record. SelvatorAPIConst groups message-type codes,
 * error codes and state, type and flag values, and maps several console-side names onto the same
 * values. Most message types come in request/response pairs, and event codes sit in their own low
 * range. SelvatorSocket wraps UdpClient and adds a bounded wait for incoming data.
 * SelvatorMeetmeDialoutEntry bundles the number, name and two timers for one MeetMe dial-out
 * party.
 */
using System;
using System.Net.Sockets;


namespace DorbeNor
{
/// <summary>
/// A holder for constants only, reached through the type name. C# copies const values into every
/// assembly that references them, so changing a value here needs those assemblies rebuilt too.
/// </summary>
public class SelvatorAPIConst
{
    public const int SELVATOR_CONNECTION_MAX_RETRIES = 4; // will retry four times

    /// <summary>
    /// API version text as a string rather than a number, so it is compared and sent as text.
    /// </summary>
    public const string SELVATOR_API_VERSION = "3.0";
    /// <summary>
    /// Fixed server port number for the Selvator connection.
    /// </summary>
    public const int SELVATOR_SERVER_PORT = 29051;
    /// <summary>
    /// Largest message length the code allows for one Selvator message.
    /// </summary>
    public const int SELVATOR_MSG_MAX_LEN = 4096;

    /// <summary>
    /// Message type zero is the unknown type, so a uint message type left at its default value
    /// reads as unknown.
    /// </summary>
    public const uint SELVATOR_UNKNOWN_MSG = 0x0000;
    /// <summary>
    /// Control messages take the lowest values, 0x0001 to 0x0003, below the event range.
    /// </summary>
    public const uint SELVATOR_DISCONNECT = 0x0001;
    public const uint SELVATOR_ACK = 0x0002;
    public const uint SELVATOR_PING = 0x0003;
    /// <summary>
    /// Event types run consecutively from 0x0010 to 0x0017, a range apart from the request/response
    /// codes that start at 0x0100.
    /// </summary>
    public const uint SELVATOR_AGENT_EVENT = 0x0010;
    public const uint SELVATOR_CALL_CONNECTION_EVENT = 0x0011;
    public const uint SELVATOR_QUEUE_STATS_EVENT = 0x0012;
    public const uint SELVATOR_PHONE_STATE_EVENT = 0x0013;
    public const uint SELVATOR_MEETME_CONFERENCE_EVENT = 0x0014;
    public const uint SELVATOR_CALL_MEDIA_EVENT = 0x0015;
    public const uint SELVATOR_CLIENT_MONITOR_EVENT = 0x0016;
    public const uint SELVATOR_DATA_INTERFACE_EVENT = 0x0017;

    /// <summary>
    /// Client monitor sub-codes reuse the values 1 and 2, which equal SELVATOR_DISCONNECT and
    /// SELVATOR_ACK, so compare them only inside a client monitor event, never against a message
    /// type.
    /// </summary>
    public const uint CLIENT_MONITOR_START = 0x0001;
    public const uint CLIENT_MONITOR_STOP = 0x0002;

    /// <summary>
    /// Call media sub-codes 1 to 3 also overlap the control message values, so they too only have
    /// meaning inside a call media event.
    /// </summary>
    public const uint CALL_MEDIA_START = 0x0001;
    public const uint CALL_MEDIA_CHANGE = 0x0002;
    public const uint CALL_MEDIA_STOP = 0x0003;

    /// <summary>
    /// Each request code in this block is even and its response is the next odd value, so request |
    /// 1 gives the response; for example ALTERNATE_CALL_REQ 0x0100 pairs with ALTERNATE_CALL_RSP
    /// 0x0101.
    /// </summary>
    public const uint SELVATOR_ALTERNATE_CALL_REQ = 0x0100;
    public const uint SELVATOR_ALTERNATE_CALL_RSP = 0x0101;
    public const uint SELVATOR_ANSWER_CALL_REQ = 0x0102;
    public const uint SELVATOR_ANSWER_CALL_RSP = 0x0103;
    public const uint SELVATOR_COMPLETE_TRANSFER_REQ = 0x0104;
    public const uint SELVATOR_COMPLETE_TRANSFER_RSP = 0x0105;
    public const uint SELVATOR_COMPLETE_CONFERENCE_REQ = 0x0106;
    public const uint SELVATOR_COMPLETE_CONFERENCE_RSP = 0x0107;
    public const uint SELVATOR_DIAL_DIGITS_REQ = 0x0108;
    public const uint SELVATOR_DIAL_DIGITS_RSP = 0x0109;
    public const uint SELVATOR_DROP_CONNECTION_REQ = 0x010A;
    public const uint SELVATOR_DROP_CONNECTION_RSP = 0x010B;
    public const uint SELVATOR_GET_CALL_DATA_REQ = 0x010C;
    public const uint SELVATOR_GET_CALL_DATA_RSP = 0x010D;
    public const uint SELVATOR_HOLD_CALL_REQ = 0x010E;
    public const uint SELVATOR_HOLD_CALL_RSP = 0x010F;
    public const uint SELVATOR_LOGIN_REQ = 0x0110;
    public const uint SELVATOR_LOGIN_RSP = 0x0111;
    public const uint SELVATOR_MAKE_CALL_REQ = 0x0112;
    public const uint SELVATOR_MAKE_CALL_RSP = 0x0113;
    /// <summary>
    /// Monitor start and stop follow the same pairing, 0x0116 with 0x0117 and 0x0118 with 0x0119.
    /// </summary>
    public const uint SELVATOR_MONITOR_START_REQ = 0x0116;
    public const uint SELVATOR_MONITOR_START_RSP  = 0x0117;
    public const uint SELVATOR_MONITOR_STOP_REQ = 0x0118;
    public const uint SELVATOR_MONITOR_STOP_RSP = 0x0119;
    public const uint SELVATOR_PARK_CALL_REQ = 0x011A;
    public const uint SELVATOR_PARK_CALL_RSP = 0x011B;
    public const uint SELVATOR_PICKUP_CALL_REQ = 0x011C;
    public const uint SELVATOR_PICKUP_CALL_RSP = 0x011D;
    public const uint SELVATOR_QUERY_AGENT_STATE_REQ = 0x011E;
    public const uint SELVATOR_QUERY_AGENT_STATE_RSP = 0x011F;
    public const uint SELVATOR_QUERY_PHONE_STATE_REQ = 0x0120;
    public const uint SELVATOR_QUERY_PHONE_STATE_RSP = 0x0121;
    public const uint SELVATOR_QUERY_QUEUE_STATS_REQ = 0x0122;
    public const uint SELVATOR_QUERY_QUEUE_STATS_RSP = 0x0123;
    public const uint SELVATOR_RECONNECT_CALL_REQ = 0x0124;
    public const uint SELVATOR_RECONNECT_CALL_RSP = 0x0125;
    public const uint SELVATOR_REDIRECT_CALL_REQ = 0x0126;
    public const uint SELVATOR_REDIRECT_CALL_RSP = 0x0127;
    public const uint SELVATOR_RETRIEVE_CALL_REQ = 0x0128;
    public const uint SELVATOR_RETRIEVE_CALL_RSP = 0x0129;
    public const uint SELVATOR_SET_AGENT_STATE_REQ = 0x012A;
    public const uint SELVATOR_SET_AGENT_STATE_RSP = 0x012B;
    public const uint SELVATOR_SET_CALL_DATA_REQ = 0x012C;
    public const uint SELVATOR_SET_CALL_DATA_RSP = 0x012D;
    public const uint SELVATOR_SET_CALL_FORWARDING_REQ = 0x012E;
    public const uint SELVATOR_SET_CALL_FORWARDING_RSP = 0x012F;
    public const uint SELVATOR_SET_DO_NOT_DISTURB_REQ = 0x0130;
    public const uint SELVATOR_SET_DO_NOT_DISTURB_RSP = 0x0131;
    public const uint SELVATOR_SETUP_TRANSFER_REQ = 0x0132;
    public const uint SELVATOR_SETUP_TRANSFER_RSP = 0x0133;
    public const uint SELVATOR_SETUP_CONFERENCE_REQ = 0x0134;
    public const uint SELVATOR_SETUP_CONFERENCE_RSP = 0x0135;
    public const uint SELVATOR_SINGLE_STEP_TRANSFER_REQ = 0x0136;
    public const uint SELVATOR_SINGLE_STEP_TRANSFER_RSP = 0x0137;
    public const uint SELVATOR_SINGLE_STEP_CONFERENCE_REQ = 0x0138;
    public const uint SELVATOR_SINGLE_STEP_CONFERENCE_RSP = 0x0139;    
    public const uint SELVATOR_SET_REMOTE_MODE_REQ = 0x013A;
    public const uint SELVATOR_SET_REMOTE_MODE_RSP = 0x013B;
    public const uint SELVATOR_GET_REMOTE_MODE_REQ = 0x013C;
    public const uint SELVATOR_GET_REMOTE_MODE_RSP = 0x013D;
    public const uint SELVATOR_GET_CALL_FORWARDING_REQ = 0x013E;
    public const uint SELVATOR_GET_CALL_FORWARDING_RSP = 0x013F;
    public const uint SELVATOR_SET_CALLER_NAME_REQ = 0x0140;
    public const uint SELVATOR_SET_CALLER_NAME_RSP = 0x0141;
    public const uint SELVATOR_CONFERENCE_CALL_REQ = 0x0142;
    public const uint SELVATOR_CONFERENCE_CALL_RSP = 0x0143;
    public const uint SELVATOR_DROP_CONFERENCE_CONNECTION_REQ = 0x0144;
    public const uint SELVATOR_DROP_CONFERENCE_CONNECTION_RSP = 0x0145;
    public const uint SELVATOR_START_CALL_RECORDING_REQ = 0x0146;
    public const uint SELVATOR_START_CALL_RECORDING_RSP = 0x0147;
    public const uint SELVATOR_STOP_CALL_RECORDING_REQ = 0x0148;
    public const uint SELVATOR_STOP_CALL_RECORDING_RSP = 0x0149;
    public const uint SELVATOR_SET_RTP_STATISTICS_MODE_REQ = 0x014A;
    public const uint SELVATOR_SET_RTP_STATISTICS_MODE_RSP = 0x014B;
    public const uint SELVATOR_QUERY_RTP_STATISTICS_REQ = 0x014C;
    public const uint SELVATOR_QUERY_RTP_STATISTICS_RSP = 0x014D;
    public const uint SELVATOR_QUERY_PHONE_CONFIG_REQ = 0x014E;
    public const uint SELVATOR_QUERY_PHONE_CONFIG_RSP = 0x014F;
    public const uint SELVATOR_QUERY_QUEUE_CONFIG_REQ = 0x0150;
    public const uint SELVATOR_QUERY_QUEUE_CONFIG_RSP = 0x0151;
    public const uint SELVATOR_VOICE_MAIL_REQ = 0x0152;
    public const uint SELVATOR_VOICE_MAIL_RSP = 0x0153;
    public const uint SELVATOR_SET_PASSWORD_REQ = 0x0154;
    public const uint SELVATOR_SET_PASSWORD_RSP = 0x0155;
    public const uint SELVATOR_MAKE_AUTODIAL_CALL_REQ = 0x0156;
    public const uint SELVATOR_MAKE_AUTODIAL_CALL_RSP = 0x0157;
    public const uint SELVATOR_PLAY_PROMPT_REQ = 0x0158;
    public const uint SELVATOR_PLAY_PROMPT_RSP = 0x0159;
    public const uint SELVATOR_COLLECT_DIGITS_REQ = 0x015A;
    public const uint SELVATOR_COLLECT_DIGITS_RSP = 0x015B;
    public const uint SELVATOR_ROUTE_CALL_REQ = 0x015C;
    public const uint SELVATOR_ROUTE_CALL_RSP = 0x015D;
    public const uint SELVATOR_AGENT_LOGIN_REQ = 0x015E;
    public const uint SELVATOR_AGENT_LOGIN_RSP = 0x015F;
    public const uint SELVATOR_QUERY_AGENT_LIST_REQ = 0x0160;
    public const uint SELVATOR_QUERY_AGENT_LIST_RSP = 0x0161;
    public const uint SELVATOR_GET_EVENT_FILTER_REQ = 0x0162;
    public const uint SELVATOR_GET_EVENT_FILTER_RSP = 0x0163;
    public const uint SELVATOR_SET_EVENT_FILTER_REQ = 0x0164;
    public const uint SELVATOR_SET_EVENT_FILTER_RSP = 0x0165;
    /// <summary>
    /// The secure monitor start has its own pair, 0x0166 and 0x0167, apart from the plain monitor
    /// start at 0x0116.
    /// </summary>
    public const uint SELVATOR_MONITOR_START_SECURE_REQ = 0x0166;
    public const uint SELVATOR_MONITOR_START_SECURE_RSP = 0x0167;
    public const uint SELVATOR_SET_MESSAGE_WAITING_REQ = 0x0168;
    public const uint SELVATOR_SET_MESSAGE_WAITING_RSP = 0x0169;
    public const uint SELVATOR_QUERY_SECONDARY_PHONES_REQ = 0x0170;
    public const uint SELVATOR_QUERY_SECONDARY_PHONES_RSP = 0x0171;

    /// <summary>
    /// Directory, application data and data interface messages use the 0x0200 block with the same
    /// even request, odd response pairing, from 0x0200 up to 0x0211.
    /// </summary>
    public const uint SELVATOR_GET_PERSONAL_DIRECTORY_REQ = 0x0200;
    public const uint SELVATOR_GET_PERSONAL_DIRECTORY_RSP = 0x0201;
    public const uint SELVATOR_SET_PERSONAL_DIRECTORY_REQ = 0x0202;
    public const uint SELVATOR_SET_PERSONAL_DIRECTORY_RSP = 0x0203;
    public const uint SELVATOR_GET_GLOBAL_DIRECTORY_REQ = 0x0204;
    public const uint SELVATOR_GET_GLOBAL_DIRECTORY_RSP = 0x0205;
    public const uint SELVATOR_GET_APPLICATION_DATA_REQ = 0x0206;
    public const uint SELVATOR_GET_APPLICATION_DATA_RSP = 0x0207;
    public const uint SELVATOR_SET_APPLICATION_DATA_REQ = 0x0208;
    public const uint SELVATOR_SET_APPLICATION_DATA_RSP = 0x0209;
    /// <summary>
    /// Data interface messages cover register, unregister, query and send, each as its own
    /// request/response pair from 0x020A to 0x0211.
    /// </summary>
    public const uint SELVATOR_DATA_INTERFACE_REGISTER_REQ = 0x020A;
    public const uint SELVATOR_DATA_INTERFACE_REGISTER_RSP = 0x020B;
    public const uint SELVATOR_DATA_INTERFACE_UNREGISTER_REQ = 0x020C;
    public const uint SELVATOR_DATA_INTERFACE_UNREGISTER_RSP = 0x020D;
    public const uint SELVATOR_DATA_INTERFACE_QUERY_REQ = 0x020E;
    public const uint SELVATOR_DATA_INTERFACE_QUERY_RSP = 0x020F;
    public const uint SELVATOR_DATA_INTERFACE_SEND_REQ = 0x0210;
    public const uint SELVATOR_DATA_INTERFACE_SEND_RSP = 0x0211;
    
    /// <summary>
    /// 0x01FF is odd like every response but 0x01FE is not a request here, so the request | 1 rule
    /// never yields it; test for it on its own.
    /// </summary>
    public const uint SELVATOR_FAILURE_RSP = 0x01FF; // Used when all else fails

    // MeetMe 
    public const uint SELVATOR_MEETME_DROP_CALL_REQ = 0x0300;
    /// <summary>
    /// MeetMe messages use the 0x0300 block and keep the even request, odd response pairing through
    /// 0x0319.
    /// </summary>
    public const uint SELVATOR_MEETME_DROP_CALL_RSP = 0x0301;
    public const uint SELVATOR_MEETME_LOCK_REQ = 0x0302;
    public const uint SELVATOR_MEETME_LOCK_RSP = 0x0303;
    public const uint SELVATOR_MEETME_MODIFY_REQ = 0x0304;
    public const uint SELVATOR_MEETME_MODIFY_RSP = 0x0305;
    public const uint SELVATOR_MEETME_MONITOR_START_REQ = 0x0306;
    public const uint SELVATOR_MEETME_MONITOR_START_RSP  = 0x0307;
    public const uint SELVATOR_MEETME_MONITOR_STOP_REQ = 0x0308;
    public const uint SELVATOR_MEETME_MONITOR_STOP_RSP = 0x0309;
    public const uint SELVATOR_MEETME_MUTE_REQ = 0x030A;
    public const uint SELVATOR_MEETME_MUTE_RSP = 0x030B;
    public const uint SELVATOR_MEETME_OPERATOR_REQ = 0x030C;
    public const uint SELVATOR_MEETME_OPERATOR_RSP = 0x030D;
    public const uint SELVATOR_MEETME_QUERY_REQ = 0x030E;
    public const uint SELVATOR_MEETME_QUERY_RSP = 0x030F;
    public const uint SELVATOR_MEETME_ROLL_CALL_REQ = 0x0310;
    public const uint SELVATOR_MEETME_ROLL_CALL_RSP = 0x0311;
    public const uint SELVATOR_MEETME_SET_CALL_INFO_REQ = 0x0312;
    public const uint SELVATOR_MEETME_SET_CALL_INFO_RSP = 0x0313;
    public const uint SELVATOR_MEETME_HAND_RAISE_ACK_REQ = 0x0314;
    public const uint SELVATOR_MEETME_HAND_RAISE_ACK_RSP = 0x0315;
    public const uint SELVATOR_MEETME_DIALOUT_REQ = 0x0316;
    public const uint SELVATOR_MEETME_DIALOUT_RSP = 0x0317;
    /// <summary>
    /// The last MeetMe pair is 0x0318 and 0x0319.
    /// </summary>
    public const uint SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_REQ = 0x0318;
    public const uint SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_RSP = 0x0319;
 
    //
    // Selvator API error keywords
    //
    public const uint SELVATOR_ERROR_NONE = 0x00;
    /// <summary>
    /// Error values run consecutively from 0x01 to 0x3B after SELVATOR_ERROR_NONE at zero, so a
    /// zeroed error field means no error.
    /// </summary>
    public const uint SELVATOR_ERROR_INVALID_PASSWORD = 0x01;
    public const uint SELVATOR_ERROR_INVALID_DEVICE = 0x02;
    public const uint SELVATOR_ERROR_INVALID_CALL = 0x03;
    public const uint SELVATOR_ERROR_INVALID_STATE = 0x04;
    public const uint SELVATOR_ERROR_INVALID_QUEUE = 0x05;
    public const uint SELVATOR_ERROR_INVALID_AGENT = 0x06;
    public const uint SELVATOR_ERROR_INVALID_ADDRESS = 0x07;
    public const uint SELVATOR_ERROR_INVALID_MSG_TYPE = 0x08;
    public const uint SELVATOR_ERROR_INVALID_MONITORID = 0x09;
    public const uint SELVATOR_ERROR_INVALID_PARAMETER = 0x0A;
    public const uint SELVATOR_ERROR_DUPLICATE_MONITOR = 0x0B;
    public const uint SELVATOR_ERROR_NO_MONITOR = 0x0C;
    public const uint SELVATOR_ERROR_LOGIN_DENIED = 0x0D;
    public const uint SELVATOR_ERROR_PASSWORD_EXPIRED = 0x0E;
    public const uint SELVATOR_ERROR_ACCOUNT_LOCKED = 0x0F;
    public const uint SELVATOR_ERROR_PERMISSION_DENIED = 0x10;
    public const uint SELVATOR_ERROR_RESOURCE_BUSY = 0x11;
    public const uint SELVATOR_ERROR_OUT_OF_SERVICE = 0x12;
    public const uint SELVATOR_ERROR_NO_CALL_TO_ANSWER = 0x13;
    public const uint SELVATOR_ERROR_CONFERENCE_FAILURE = 0x14;
    public const uint SELVATOR_ERROR_NOT_SUPPORTED = 0x15;
    public const uint SELVATOR_ERROR_KEY_NOT_FOUND = 0x16;
    public const uint SELVATOR_ERROR_READ_ONLY_KEY = 0x17;
    public const uint SELVATOR_ERROR_NO_CALL_TO_PICKUP = 0x18;
    public const uint SELVATOR_ERROR_NO_DIALTONE = 0x19;
    public const uint SELVATOR_ERROR_PENDING_REQUEST = 0x1A;
    public const uint SELVATOR_ERROR_SYSTEM_FAILURE = 0x1B;
    public const uint SELVATOR_ERROR_FEATURE_NOT_ENABLED = 0x1C;
    /// <summary>
    /// The uppercase 0X prefix is ordinary C# hex, so this value is 0x1D like the rest of the list.
    /// </summary>
    public const uint SELVATOR_ERROR_INVALID_NUMBER = 0X1D;
    public const uint SELVATOR_ERROR_INVALID_VERSION = 0x1E;
    public const uint SELVATOR_ERROR_CREATE_CALL_FAILED = 0x1F;
    public const uint SELVATOR_ERROR_ALREADY_RECORDING = 0x20;
    public const uint SELVATOR_ERROR_INVALID_CONFID = 0x21;
    public const uint SELVATOR_ERROR_NO_CONF_PORTS = 0x22;
    public const uint SELVATOR_ERROR_RESOURCE_UNAVAILABLE = 0x23;
    public const uint SELVATOR_ERROR_NO_CONF_MODERATOR = 0x24;
    public const uint SELVATOR_ERROR_ROLL_CALL_FAILED = 0x25;
    public const uint SELVATOR_ERROR_ROLL_CALL_NOT_ENABLED = 0x26;
    public const uint SELVATOR_ERROR_ALREADY_HAS_MONITOR = 0x27;
    public const uint SELVATOR_ERROR_INVALID_CLIENT = 0x28;
    /// <summary>
    /// 0x29 is also exposed below as VOISSAPI_RECEIVE_ERROR.
    /// </summary>
    public const uint SELVATOR_ERROR_TIMEOUT = 0x29;
    public const uint SELVATOR_ERROR_PLAY_STOPPED = 0x2A;
    public const uint SELVATOR_ERROR_COLLECT_STOPPED = 0x2B;
    public const uint SELVATOR_ERROR_PASSWORD_UNCHANGED = 0x2C;
    public const uint SELVATOR_ERROR_INVALID_PASSWORD_LENGTH = 0x2D;
    public const uint SELVATOR_ERROR_INVALID_PASSWORD_SUBSET = 0x2E;
    public const uint SELVATOR_ERROR_MAX_PASSWORD_ATTEMPTS = 0x2F;
    public const uint SELVATOR_ERROR_AUTHENTICATION_REQUIRED = 0x30;
    /// <summary>
    /// Written with 0X as well; the value is 0x31, aliased below as VOISSAPI_SECURITY_ERROR.
    /// </summary>
    public const uint SELVATOR_ERROR_INVALID_NONCE = 0X31;
    public const uint SELVATOR_ERROR_STALE_NONCE = 0x32;
    public const uint SELVATOR_ERROR_REQUEST_NOT_ALLOWED = 0x33;
    public const uint SELVATOR_ERROR_INVALID_PHONE = 0x34;
    public const uint SELVATOR_ERROR_INVALID_DATA_INTERFACE = 0x35;
    public const uint SELVATOR_ERROR_INVALID_INSTANCE = 0x36;
    public const uint SELVATOR_ERROR_DATA_INTERFACE_MAX = 0x37;
    public const uint SELVATOR_ERROR_FILE_DOES_NOT_EXIST = 0x38;
    public const uint SELVATOR_ERROR_CONF_PORT_LIMIT_EXCEEDED = 0x39;
	/// <summary>
	/// The password repetition and sequential errors continue the run at 0x3A and 0x3B.
	/// </summary>
	public const uint SELVATOR_ERROR_INVALID_PASSWORD_REPETITIONS = 0x3A;
	public const uint SELVATOR_ERROR_INVALID_PASSWORD_SEQUENTIAL = 0x3B;

    //
    // Error names the console compares LastError and Error with
    //
    public const uint SELVATOR_SUCCESS = SELVATOR_ERROR_NONE;
    /// <summary>
    /// Each alias here has the same value as the error it names, so a switch cannot list an alias
    /// and its target as separate case labels without a duplicate-case compile error.
    /// </summary>
    public const uint SELVATOR_AUTHEN_REQUIRED = SELVATOR_ERROR_AUTHENTICATION_REQUIRED;
    /// <summary>
    /// A receive error compares equal to SELVATOR_ERROR_TIMEOUT, 0x29.
    /// </summary>
    public const uint VOISSAPI_RECEIVE_ERROR = SELVATOR_ERROR_TIMEOUT;
    public const uint VOISSAPI_DUPLICATE_MONITOR = SELVATOR_ERROR_DUPLICATE_MONITOR;
    /// <summary>
    /// A security timeout is the stale nonce error 0x32, and a security error is the invalid nonce
    /// error 0x31.
    /// </summary>
    public const uint VOISSAPI_SECURITY_TIMEOUT = SELVATOR_ERROR_STALE_NONCE;
    public const uint VOISSAPI_SECURITY_ERROR = SELVATOR_ERROR_INVALID_NONCE;
    /// <summary>
    /// An authentication reject is the invalid password error, 0x01.
    /// </summary>
    public const uint VOISSAPI_AUTHEN_REJECT = SELVATOR_ERROR_INVALID_PASSWORD;
    public const uint VOISSAPI_WRONG_PHONE_STATE = SELVATOR_ERROR_INVALID_STATE;
    /// <summary>
    /// The version reject name carries INVALID_CLIENT 0x28, so a reply carrying INVALID_VERSION
    /// 0x1E does not match it.
    /// </summary>
    public const uint VOISSAPI_VERSION_REJECT = SELVATOR_ERROR_INVALID_CLIENT;
    /// <summary>
    /// Not a server error code: the value lies outside the range the server sends.
    /// </summary>
    public const uint VOISSAPI_NO_CONNECTION = 0xFFFFFFFF;

    //
    // Selvator API data type keywords
    //

    //
    // Agent State 
    //
    public const uint AGENT_UNKNOWN = 0x000;
    /// <summary>
    /// Agent states run consecutively from 0x000 to 0x00D; they are plain values, not bit flags, so
    /// compare them for equality.
    /// </summary>
    public const uint AGENT_LOGIN = 0x001;
    public const uint AGENT_READY = 0x002;
    public const uint AGENT_NOT_READY = 0x003;
    public const uint AGENT_ALERTING = 0x004;
    public const uint AGENT_CONNECTED = 0x005;
    public const uint AGENT_OTHER_ACD = 0x006;
    public const uint AGENT_OTHER_IN = 0x007;
    public const uint AGENT_OTHER_OUT = 0x008;
    public const uint AGENT_DND = 0x009;
    public const uint AGENT_LOGOUT = 0x00A;
    public const uint AGENT_SUPERVISOR = 0x00B;
    public const uint AGENT_WRAP = 0x00C;
    public const uint AGENT_DIRECT = 0x00D;

    //
    // Device Connecton State 
    //
    public const uint CALL_CONNECTION_LIST = 0x000;
    /// <summary>
    /// Connection states use their own numbering, 0x000 to 0x00D, which differs from the CS_ call
    /// states below; ALERTING is 3 here but CS_ALERTING is 2, so the two sets cannot be converted
    /// by casting.
    /// </summary>
    public const uint CALL_CONNECTION_INITIATED = 0x001;
    public const uint CALL_CONNECTION_ATTEMPTING = 0x002;
    public const uint CALL_CONNECTION_ALERTING = 0x003;
    public const uint CALL_CONNECTION_ESTABLISHED = 0x004;
    public const uint CALL_CONNECTION_HELD = 0x005;
    public const uint CALL_CONNECTION_RETRIEVED = 0x006;
    public const uint CALL_CONNECTION_IDLED = 0x007;
    public const uint CALL_CONNECTION_CONFERENCED = 0x008;
    public const uint CALL_CONNECTION_TRANSFERRED = 0x009;
    public const uint CALL_CONNECTION_QUEUED = 0x00A;
    public const uint CALL_CONNECTION_REDIRECTED = 0x00B;
    public const uint CALL_CONNECTION_FAILED = 0x00C;
    public const uint CALL_CONNECTION_PASSIVE = 0x00D;

    //
    // Device Type
    //
    public const uint DEVICE_TYPE_UNKNOWN = 0x000;
    /// <summary>
    /// Device types run consecutively from 0x000 to 0x018, with DEVICE_TYPE_UNKNOWN at zero.
    /// </summary>
    public const uint DEVICE_TYPE_EXTERNAL = 0x001;
    public const uint DEVICE_TYPE_INTERNAL = 0x002;
    public const uint DEVICE_TYPE_PHONE = 0x003;
    public const uint DEVICE_TYPE_QUEUE = 0x004;
    public const uint DEVICE_TYPE_AGENT = 0x005;
    public const uint DEVICE_TYPE_ROUTE_POINT =  0x006;
    public const uint DEVICE_TYPE_MEETME_CONF = 0x007;
    public const uint DEVICE_TYPE_PARK = 0x008;
    public const uint DEVICE_TYPE_PRIVACY_GUARD = 0x009;
    public const uint DEVICE_TYPE_VOICEMAIL = 0x00A;
	public const uint DEVICE_TYPE_MAIN_LINE = 0x00B;
    public const uint DEVICE_TYPE_BLF_LINE = 0x00C;
    public const uint DEVICE_TYPE_CONFERENCE_ROOM = 0x00D;
    public const uint DEVICE_TYPE_INTERCOM_GROUP = 0x00E;
    public const uint DEVICE_TYPE_MSLA = 0x00F;
    public const uint DEVICE_TYPE_DASG = 0x010;
    public const uint DEVICE_TYPE_HUNT_GROUP = 0x011;
    public const uint DEVICE_TYPE_ANNOUNCEMENT = 0x012;
    public const uint DEVICE_TYPE_NUMBER_PLAN = 0x013;
    public const uint DEVICE_TYPE_TIME_REDIRECT = 0x014;
    public const uint DEVICE_TYPE_DIRECTORY = 0x015;
    public const uint DEVICE_TYPE_PHONE_CONFIG = 0x016;
    public const uint DEVICE_TYPE_FANOUT = 0x017;
    public const uint DEVICE_TYPE_BROADCAST = 0x018;

    //
    // Call State
    //
    public const uint CS_UNKNOWN = 0xFFFFFFFF;
    /// <summary>
    /// CS_UNKNOWN is the all-ones uint, far above the 0 to 9 range, while CS_IDLE is zero, so a
    /// uint call state left at its default reads as idle, not unknown.
    /// </summary>
    public const uint CS_IDLE = 0x00000000;
    public const uint CS_DIALING = 0x00000001;
    public const uint CS_ALERTING = 0x00000002;
    public const uint CS_ATTEMPTING = 0x00000003;
    public const uint CS_CONNECTED = 0x00000004;
    public const uint CS_HELD = 0x00000005;
    public const uint CS_QUEUED = 0x00000006;
    public const uint CS_FAILED = 0x00000007;
    public const uint CS_PASSIVE = 0x00000008;
    /// <summary>
    /// CS_REMOTE_IDLE is 9, while the event code EC_REMOTE_IDLE is 1; the two sets are separate.
    /// </summary>
    public const uint CS_REMOTE_IDLE = 0x00000009;
    
    //
    // Voicemail request subtypes 
    //
    public const uint VOICEMAIL_MAIN_MENU  = 0x0000;
    /// <summary>
    /// Voicemail subtypes 0 to 4 are plain values, one per request, not flags.
    /// </summary>
    public const uint VOICEMAIL_MSG_LIST = 0x0001;
    public const uint VOICEMAIL_MSG_PLAY = 0x0002;
    public const uint VOICEMAIL_MSG_SAVE = 0x0003;
    public const uint VOICEMAIL_MSG_DELETE = 0x0004;
    
    //
    // Voicemail boxes
    //
    public const uint VOICEMAIL_INBOX = 0x0000;
    /// <summary>
    /// Box values 0 and 1 overlap the subtype values, so the box and the subtype must travel in
    /// separate fields.
    /// </summary>
    public const uint VOICEMAIL_SAVED = 0x0001;

    //
    // Voicemail msgInfo flags
    //
    public const int VOICEMAIL_MSG_FLAG_READ = 0x002;
    /// <summary>
    /// Message flags are single bits in an int and combine with OR; for example READ | PRIORITY is
    /// 0x042, and a flag is set when (flags &amp; FLAG) != 0.
    /// </summary>
    public const int VOICEMAIL_MSG_FLAG_FORWARDED = 0x004;
    public const int VOICEMAIL_MSG_FLAG_DELETED = 0x008;
    public const int VOICEMAIL_MSG_FLAG_IS_REPLY = 0x010;
    public const int VOICEMAIL_MSG_FLAG_REPLIED = 0x020;
    public const int VOICEMAIL_MSG_FLAG_PRIORITY = 0x040;
    /// <summary>
    /// PRIVATE and the two return receipt flags take bits 0x100, 0x200 and 0x400.
    /// </summary>
    public const int VOICEMAIL_MSG_FLAG_PRIVATE = 0x100;
    public const int VOICEMAIL_MSG_FLAG_RETURN_RECEIPT_REQUEST = 0x200;
    public const int VOICEMAIL_MSG_FLAG_RETURN_RECEIPT = 0x400;
    
    //
    // Call options
    //
    public const uint CALL_OPTION_NONE = 0x000;
    /// <summary>
    /// Call options are single bits that combine with OR, with CALL_OPTION_NONE as zero for no
    /// options.
    /// </summary>
    public const uint CALL_OPTION_NETWORK_PREFIX  = 0x001;
    public const uint CALL_OPTION_URGENT = 0x002;
    public const uint CALL_OPTION_INTERCOM = 0x004;
    public const uint CALL_OPTION_BLOCK_CALLERID =  0x008;
    public const uint CALL_OPTION_USER_DIALED =  0x010;
    /// <summary>
    /// CAMPED is the highest option bit here, 0x020.
    /// </summary>
    public const uint CALL_OPTION_CAMPED =  0x020;

    /// <summary>
    /// These console names alias call options; TVP_IMMEDIATE is zero, so test it by equality, since
    /// (options &amp; 0) is always zero.
    /// </summary>
    public const uint TVP_IMMEDIATE = CALL_OPTION_NONE;
    public const uint TVP_URGENT = CALL_OPTION_URGENT;
    public const uint TVP_INTERCOM = CALL_OPTION_INTERCOM;
    /// <summary>
    /// TVP_DONTSHOW is the caller ID blocking bit, 0x008.
    /// </summary>
    public const uint TVP_DONTSHOW = CALL_OPTION_BLOCK_CALLERID;

    //
    // Phone State Features
    //
    public const uint PHONE_FEATURES_DO_NOT_DISTURB            = 0x00000001;
    /// <summary>
    /// Phone features are single bits of one uint; for example DO_NOT_DISTURB | HOLD_CALL is
    /// 0x00000101, and a feature is present when (features &amp; bit) != 0.
    /// </summary>
    public const uint PHONE_FEATURES_CALL_FORWARD_ALL          = 0x00000002;
    public const uint PHONE_FEATURES_VOICE_MAIL                = 0x00000004;
    public const uint PHONE_FEATURES_PARK                      = 0x00000008;
    public const uint PHONE_FEATURES_ALTERNATE_CALL            = 0x00000010;
    public const uint PHONE_FEATURES_ANSWER_CALL               = 0x00000020;
    public const uint PHONE_FEATURES_DIAL_DIGITS               = 0x00000040;
    public const uint PHONE_FEATURES_DROP_CONNECTION           = 0x00000080;
    public const uint PHONE_FEATURES_HOLD_CALL                 = 0x00000100;
    public const uint PHONE_FEATURES_MAKE_CALL                 = 0x00000200;
    public const uint PHONE_FEATURES_PICKUP_CALL               = 0x00000400;
    public const uint PHONE_FEATURES_RECONNECT_CALL            = 0x00000800;
    public const uint PHONE_FEATURES_REDIRECT_CALL             = 0x00001000;
    public const uint PHONE_FEATURES_RETRIEVE_CALL             = 0x00002000;
    public const uint PHONE_FEATURES_TRANSFER                  = 0x00004000;
    public const uint PHONE_FEATURES_CONFERENCE                = 0x00008000;
    public const uint PHONE_FEATURES_SINGLE_STEP_TRANSFER      = 0x00010000;
    public const uint PHONE_FEATURES_SINGLE_STEP_CONFERENCE    = 0x00020000;
    public const uint PHONE_FEATURES_SET_REMOTE_MODE           = 0x00040000;
    public const uint PHONE_FEATURES_SET_RTP_STATISTICS_MODE   = 0x00080000;
    public const uint PHONE_FEATURES_MAKE_CONSULT_CALL         = 0x00400000;
    public const uint PHONE_FEATURES_CALL_FORWARD_BUSY         = 0x00800000;
    public const uint PHONE_FEATURES_CALL_FORWARD_NO_ANSWER    = 0x01000000;
    public const uint PHONE_FEATURES_CALL_FORWARD_OUT_OF_SERVICE  = 0x02000000;
    public const uint PHONE_FEATURES_SETUP_TRANSFER            = 0x08000000;
    public const uint PHONE_FEATURES_SETUP_CONFERENCE          = 0x10000000;
    /// <summary>
    /// VIRTUAL_RING is bit 0x00100000, which sits numerically between SET_RTP_STATISTICS_MODE and
    /// MAKE_CONSULT_CALL though it is declared later; declaration order does not affect the values.
    /// </summary>
    public const uint PHONE_FEATURES_VIRTUAL_RING              = 0x00100000;
    /// <summary>
    /// VIDEO takes bit 0x20000000, the highest feature bit defined here.
    /// </summary>
    public const uint PHONE_FEATURES_VIDEO                     = 0x20000000;

    //
    // Feature bits of SelvatorPhoneConfig.dwFeatures under the console's names
    //
    public const uint PCF_GETDND = PHONE_FEATURES_DO_NOT_DISTURB;
    /// <summary>
    /// Each PCF name below maps to a different single feature bit, so they can be combined and
    /// tested with the same bit operations as the PHONE_FEATURES values.
    /// </summary>
    public const uint PCF_GROUP_PICKUP = PHONE_FEATURES_PICKUP_CALL;
    public const uint PCF_HOLD = PHONE_FEATURES_HOLD_CALL;
    public const uint PCF_REDIRECT = PHONE_FEATURES_REDIRECT_CALL;
    public const uint PCF_XFER_COMPLETE = PHONE_FEATURES_TRANSFER;
    public const uint PCF_CONF_COMPLETE = PHONE_FEATURES_CONFERENCE;
    public const uint PCF_XFER_IMMEDIATE = PHONE_FEATURES_SINGLE_STEP_TRANSFER;
    public const uint PCF_CONF_IMMEDIATE = PHONE_FEATURES_SINGLE_STEP_CONFERENCE;
    public const uint PCF_INIT_SUPVSD_XFER = PHONE_FEATURES_SETUP_TRANSFER;
    public const uint PCF_INIT_SUPVSD_CONF = PHONE_FEATURES_SETUP_CONFERENCE;
    public const uint PCF_PARK = PHONE_FEATURES_PARK;
    public const uint PCF_REDIRECTTOVRING = PHONE_FEATURES_VIRTUAL_RING;
    public const uint PCF_REDIRECTTOVMAIL = PHONE_FEATURES_VOICE_MAIL;
    /// <summary>
    /// Swap is the retrieve call bit, 0x00002000.
    /// </summary>
    public const uint PCF_SWAP = PHONE_FEATURES_RETRIEVE_CALL;
    public const uint PCF_ALTERNATE = PHONE_FEATURES_ALTERNATE_CALL;
    public const uint PCF_MAKECALL = PHONE_FEATURES_MAKE_CALL;
    public const uint PCF_DROP = PHONE_FEATURES_DROP_CONNECTION;
    public const uint PCF_ANSWER = PHONE_FEATURES_ANSWER_CALL;

    //
    // Event codes
    //
    public const uint EC_NONE = 0x00; // No special event
    /// <summary>
    /// Event codes run consecutively from 0x00 to 0x17 and are plain values, one reason per event.
    /// </summary>
    public const uint EC_REMOTE_IDLE = 0x01;
    public const uint EC_OVERFLOW = 0x02;
    public const uint EC_NO_ANSWER = 0x03;
    public const uint EC_ABANDON = 0x04;
    public const uint EC_ABANDON_RINGING = 0x05;
    public const uint EC_NO_BANDWIDTH = 0x06;
    public const uint EC_REDIRECT = 0x07;
    public const uint EC_DO_NOT_DISTURB = 0x08;
    public const uint EC_OUT_OF_SERVICE = 0x09;
    public const uint EC_INVALID_NUMBER = 0x0A;
    public const uint EC_BUSY = 0x0B;
    public const uint EC_CONFERENCE = 0x0C;
    public const uint EC_FORWARDED = 0x0D;
    public const uint EC_PARK = 0x0E;
    public const uint EC_PICKUP = 0x0F;
    public const uint EC_URGENT = 0x10;
    public const uint EC_NOT_ALLOWED = 0x11;
    public const uint EC_DEFAULT_ROUTE = 0x12;
    public const uint EC_PARK_TIMEOUT = 0x13;
    public const uint EC_PRIORITY = 0x14;
    public const uint EC_CAMP = 0x15;
    public const uint EC_FINDME = 0x16;
    public const uint EC_LINE_APPEARANCE = 0x17;

    //
    // Agent Forwarding Condition 
    //
    public const uint CALL_FORWARD_ALL = 0x000;
    /// <summary>
    /// Forwarding conditions are plain values, not flags: CALL_FORWARD_OOS is 3, which equals BUSY
    /// | NO_ANSWER, so combining them with OR would be ambiguous.
    /// </summary>
    public const uint CALL_FORWARD_BUSY = 0x001;
    public const uint CALL_FORWARD_NO_ANSWER = 0x002;
    public const uint CALL_FORWARD_OOS = 0x003;

    //
    // Agent Redirect Destination 
    //
    public const uint REDIRECT_TO_NUMBER = 0x001;
    /// <summary>
    /// Redirect destinations start at 1, so a zeroed destination field matches none of them.
    /// </summary>
    public const uint REDIRECT_TO_VOICEMAIL = 0x002;
    public const uint REDIRECT_TO_VIRTUAL_RING = 0x003;
    public const uint REDIRECT_TO_ANNOUNCEMENT = 0x004;
    public const uint REDIRECT_TO_OID = 0x005;
    public const uint REDIRECT_TO_MEETME = 0x006;

    /// <summary>
    /// Console names for redirect targets, equal to REDIRECT_TO_NUMBER, REDIRECT_TO_VOICEMAIL and
    /// REDIRECT_TO_VIRTUAL_RING, values 1 to 3.
    /// </summary>
    public const uint VOISSWT_CALL_TARGET_LINE = REDIRECT_TO_NUMBER;
    public const uint VOISSWT_CALL_TARGET_MAILBOX = REDIRECT_TO_VOICEMAIL;
    public const uint VOISSWT_CALL_TARGET_SLOT = REDIRECT_TO_VIRTUAL_RING;

    //
    // Phone State type 
    //
    public const int PHONE_STATE_UNKNOWN = -1;
    /// <summary>
    /// Phone state types run from 0x000 for a query to 0x009 for deletion; PHONE_STATE_UNKNOWN
    /// above is an int, while these are uint.
    /// </summary>
    public const uint PHONE_STATE_QUERY = 0x000;
    public const uint PHONE_STATE_OUT_OF_SERVICE = 0x001;
    public const uint PHONE_STATE_IN_SERVICE = 0x002;
    public const uint PHONE_STATE_DO_NOT_DISTURB = 0x003;
    public const uint PHONE_STATE_CALL_FORWARDING = 0x004;
    public const uint PHONE_STATE_MESSAGE_WAITING = 0x005;
    public const uint PHONE_STATE_REMOTE_MODE = 0x006;
    public const uint PHONE_STATE_RTP_STATISTICS = 0x007;
    public const uint PHONE_STATE_CONFIG_CHANGE = 0x008;
    /// <summary>
    /// Deletion is the highest phone state type, 0x009.
    /// </summary>
    public const uint PHONE_STATE_DELETED = 0x009;

    //
    // MeetMe party PartyState
    //
    public const int MEETME_PARTY_UNKNOWN        = -1;
    /// <summary>
    /// Party states run from 0 to 8, with MEETME_PARTY_UNKNOWN at -1 outside that range.
    /// </summary>
    public const int MEETME_PARTY_IDLE           =  0;
    public const int MEETME_PARTY_CONNECTED      =  1;
    public const int MEETME_PARTY_MUTED          =  2;
    public const int MEETME_PARTY_UNAVAILABLE    =  3;
    public const int MEETME_PARTY_TALKING        =  4;
    public const int MEETME_PARTY_RELEASED       =  5;
    public const int MEETME_PARTY_HAND_RAISED    =  6;
    public const int MEETME_PARTY_MUTED_HAND_RAISED = 7;
    public const int MEETME_PARTY_DIALOUT           = 8;

    /// <summary>
    /// Each moderator state is the matching party state plus 11; for example party TALKING 4
    /// becomes moderator TALKING 15.
    /// </summary>
    public const int MEETME_MODERATOR_IDLE        = 11;
    public const int MEETME_MODERATOR_CONNECTED   = 12;
    public const int MEETME_MODERATOR_MUTED       = 13;
    public const int MEETME_MODERATOR_UNAVAILABLE = 14;
    public const int MEETME_MODERATOR_TALKING     = 15;
    public const int MEETME_MODERATOR_RELEASED    = 16;

    /// <summary>
    /// The hand-raised states keep the same rule: party HAND_RAISED 6 becomes 17 and party
    /// MUTED_HAND_RAISED 7 becomes 18; party DIALOUT 8 has no moderator value.
    /// </summary>
    public const int MEETME_MODERATOR_HAND_RAISED = 17;
    public const int MEETME_MODERATOR_MUTED_HAND_RAISED = 18;

    //
    // MeetMe party change type
    //
    public const int MEETME_PARTY_LIST    = 0;
    /// <summary>
    /// Change types 0 to 4 are plain values, with MEETME_PARTY_LIST at zero.
    /// </summary>
    public const int MEETME_PARTY_JOIN    = 1;
    public const int MEETME_PARTY_LEAVE   = 2;
    public const int MEETME_PARTY_CHANGE  = 3;
    /// <summary>
    /// MEETME_CONF_MODIFIED, 4, stands apart from the party join, leave and change values.
    /// </summary>
    public const int MEETME_CONF_MODIFIED = 4;
 
    // 
    // MeetMe Reservation Status
    // 
    public const int MEETME_RES_UNKNOWN     = -1;
    /// <summary>
    /// Reservation statuses run from 0 to 5, with MEETME_RES_UNKNOWN at -1 outside that range.
    /// </summary>
    public const int MEETME_RES_IDLE    = 0;
    public const int MEETME_RES_STARTS_SOON   = 1;
    public const int MEETME_RES_ACTIVE  = 2;
    public const int MEETME_RES_ENDS_SOON     = 3;
    public const int MEETME_RES_EXPIRED     = 4;
    /// <summary>
    /// MAKE_ACTIVE, 5, is the highest reservation status.
    /// </summary>
    public const int MEETME_RES_MAKE_ACTIVE      = 5;

    //
    // CallRecording flags
    //
    public const uint CALL_RECORDING_UNCOMPRESSED = 0x0001;

    //
    // CollectDigits flags
    //
    public const uint COLLECT_DIGITS_FROM_SRC   = 0x0001;
    /// <summary>
    /// Digit collection flags are bits that combine with OR.
    /// </summary>
    public const uint COLLECT_DIGITS_FROM_DST   = 0x0002;
    /// <summary>
    /// EITHER is 0x0001 | 0x0002, which is 0x0003, so it matches a test for either source bit.
    /// </summary>
    public const uint COLLECT_DIGITS_FROM_EITHER = (COLLECT_DIGITS_FROM_SRC | COLLECT_DIGITS_FROM_DST);
    /// <summary>
    /// Stop prompt and passthrough take bits 0x0004 and 0x0008; for example EITHER | STOP_PROMPT is
    /// 0x0007.
    /// </summary>
    public const uint COLLECT_DIGITS_STOP_PROMPT = 0x0004;
    public const uint COLLECT_DIGITS_PASSTHRU    = 0x0008;


    //
    // PlayPrompt modes
    //
    public const uint PLAY_PROMPT_ONCE   = 0x0000;
    /// <summary>
    /// Prompt modes are plain values, once at zero and loop at one.
    /// </summary>
    public const uint PLAY_PROMPT_LOOP   = 0x0001;

    /// <summary>
    /// Readable takes milliseconds, so passing 15000 to it would wait up to 15 seconds.
    /// </summary>
    public const  uint SELVATOR_KEEP_ALIVE_TO = 15000;
}

/// <summary>
/// A UdpClient bound to a local port that adds a wait for readable data; the class has no access
/// modifier, so it is internal to its assembly.
/// </summary>
class SelvatorSocket : UdpClient
{
    /// <summary>
    /// The base constructor binds to the given local port and throws a SocketException if that port
    /// cannot be bound.
    /// </summary>
    public SelvatorSocket(int port) : base(port) 
    { 
    }

    /// <summary>
    /// Waits up to nMilliSeconds for data to read and returns true as soon as the socket is
    /// readable, or false on timeout. Poll takes microseconds, so the millisecond count is
    /// multiplied by 1000; that product must fit in an int, so nMilliSeconds should stay at or
    /// below 2,147,483. For example, 250 becomes 250,000 microseconds.
    /// </summary>
    public bool Readable(int nMilliSeconds)
    {
        // Starts false so that any path not reaching a successful poll reports not readable.
        bool bReadable = false;

        try
        {
            // SelectRead asks whether a receive would return without blocking.
            bReadable = (Client.Poll(nMilliSeconds * 1000, SelectMode.SelectRead));
        }
        catch (SocketException)
        {
            // A socket error is reported the same way as a timeout, so callers cannot tell the two
            // apart from the result.
            bReadable = false;
        }

        return bReadable;
    }
}

#region MeetMe structures

/// <summary>
/// One dial-out party for a MeetMe conference: number, display name and two timers. As a struct it
/// is copied on assignment, and a default instance holds null strings and zero timers.
/// </summary>
public struct SelvatorMeetmeDialoutEntry
{
    public string strNumber;
    public string strName;
    public uint   dwNoAnswerTimer;
    public uint   dwMenuTimer;
    /// <summary>
    /// Sets all four fields from the arguments as given, with no checks for null strings or zero
    /// timers.
    /// </summary>
    public SelvatorMeetmeDialoutEntry(string strNumber, string strName, uint dwNoAnswerTimer, uint dwMenuTimer)
    {
        this.strNumber = strNumber;
        this.strName = strName;
        this.dwNoAnswerTimer = dwNoAnswerTimer;
        this.dwMenuTimer = dwMenuTimer;
    }
}

#endregion
}
