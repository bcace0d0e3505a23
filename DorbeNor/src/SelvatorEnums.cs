namespace DorbeNor
{
	/// <summary>
	/// Server error codes under the names the phone list compares them with.
	/// </summary>
	public enum SelvatorErrorCode : uint
	{
		SELVATOR_SUCCESS = SelvatorAPIConst.SELVATOR_ERROR_NONE,
		SELVATOR_ERROR_INVALID_PASSWORD = SelvatorAPIConst.SELVATOR_ERROR_INVALID_PASSWORD,
		SELVATOR_ERROR_INVALID_ID = SelvatorAPIConst.SELVATOR_ERROR_INVALID_DEVICE,
		SELVATOR_ERROR_OPERATION_SCOPE = SelvatorAPIConst.SELVATOR_ERROR_DUPLICATE_MONITOR,
		SELVATOR_ERROR_MONITOR_INACTIVE = SelvatorAPIConst.SELVATOR_ERROR_NO_MONITOR,
		SELVATOR_ERROR_PERMISSION_DENIED = SelvatorAPIConst.SELVATOR_ERROR_PERMISSION_DENIED,
		SELVATOR_ERROR_NOT_SUPPORTED = SelvatorAPIConst.SELVATOR_ERROR_NOT_SUPPORTED,
		SELVATOR_ERROR_INVALID_ENCRYPTION = SelvatorAPIConst.SELVATOR_ERROR_AUTHENTICATION_REQUIRED,
		SELVATOR_ERROR_INVALID_NONCE = SelvatorAPIConst.SELVATOR_ERROR_INVALID_NONCE
	}

	public enum SelvatorDeviceTypes : uint
	{
		DEVICE_TYPE_QUEUE = SelvatorAPIConst.DEVICE_TYPE_QUEUE,
		DEVICE_TYPE_VM = SelvatorAPIConst.DEVICE_TYPE_VOICEMAIL,
		DEVICE_TYPE_MAIN_LINE = SelvatorAPIConst.DEVICE_TYPE_MAIN_LINE,
		DEVICE_TYPE_HUNT_GROUP = SelvatorAPIConst.DEVICE_TYPE_HUNT_GROUP,
		DEVICE_TYPE_NUMBER_PLAN = SelvatorAPIConst.DEVICE_TYPE_NUMBER_PLAN
	}

	/// <summary>
	/// Connection states (SelvatorCallConnection.dwState, the CS_* values). UNKNOWN, ACCEPTED,
	/// RECONNECT and REJECTED have no CS_* counterpart and take values the server does not send.
	/// </summary>
	public enum SelvatorCallConnectionState : uint
	{
		CALL_CONNECTION_STATE_IDLE = SelvatorAPIConst.CS_IDLE,
		CALL_CONNECTION_STATE_INITIATED = SelvatorAPIConst.CS_DIALING,
		CALL_CONNECTION_STATE_OFFERED = SelvatorAPIConst.CS_ALERTING,
		CALL_CONNECTION_STATE_ESTABLISHED = SelvatorAPIConst.CS_CONNECTED,
		CALL_CONNECTION_STATE_ON_HOLD = SelvatorAPIConst.CS_HELD,
		CALL_CONNECTION_STATE_UNKNOWN = 0x100,
		CALL_CONNECTION_STATE_ACCEPTED,
		CALL_CONNECTION_STATE_RECONNECT,
		CALL_CONNECTION_STATE_REJECTED
	}

	public enum SelvatorPhoneStateEvents : uint
	{
		SELVATOR_EVENT_DELETED = SelvatorAPIConst.PHONE_STATE_DELETED
	}

	/// <summary>
	/// Phone state events (SelvatorPhoneState.dwEvent) the quick-dial list reacts to.
	/// </summary>
	public enum EventType : uint
	{
		PhoneSetButtonInfo = SelvatorAPIConst.PHONE_STATE_CONFIG_CHANGE
	}
}
