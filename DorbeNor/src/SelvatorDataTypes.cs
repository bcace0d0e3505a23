/*
 * Defines the event and response objects that carry data between the connection layer and callers,
 * plus a small signalling helper for waiting on responses. Every data class derives from
 * SelvatorEvent, which itself derives from EventArgs, so any of them can travel as an event
 * argument. Most subclasses override Assign to copy another instance of the same type. Each
 * override calls base.Assign first, so the copy runs from SelvatorEvent down through each layer
 * before the subclass's own fields. ResetEvent pairs a ManualResetEvent with a status and a
 * response slot: the waiter calls Reset, blocks in WaitOne, then reads Status and ResponseData,
 * while the responder fills ResponseData and calls Set.
 */
using System;

namespace DorbeNor
{
	#region SelvatorEvent

	/// <summary>
	/// Base record for every message: invoke ID, message type, sequence, error code, timestamp and
	/// an optional raw payload, all held as plain fields behind properties.
	/// </summary>
	public class SelvatorEvent : EventArgs
	{
		uint	m_dwInvokeID;
		uint	m_dwMsgType;
		uint	m_dwMsgSeq;
		uint	m_dwError;
		DateTime	m_dtEventTime;

		byte[]	m_data;

		/// <summary>
		/// All numeric fields start at 0, Data starts null, and EventTime is stamped with the local
		/// clock at construction, so a fresh event always has a time even if none is set later.
		/// </summary>
		public SelvatorEvent()
		{
			m_dwInvokeID	= 0;
			m_dwMsgType		= 0;
			m_dwMsgSeq		= 0;
			m_dwError		= 0;
			m_dtEventTime	= DateTime.Now;

			m_data			= null;
		}


		/// <summary>
		/// Copies InvokeID, MsgType, Error, EventTime and Data from src into this object; MsgSeq is
		/// left as it is. src must not be null, since its properties are read directly. Subclasses
		/// call this first and then copy their own fields.
		/// </summary>
		public virtual void Assign(SelvatorEvent src)
		{
			m_dwInvokeID	= src.InvokeID;
			m_dwMsgType		= src.MsgType;
			m_dwError		= src.Error;
			// Rebuilding from Ticks keeps the same instant but gives a DateTime of kind
			// Unspecified, whatever the kind of the source value.
			m_dtEventTime	= new DateTime(src.EventTime.Ticks);

			// Only the array reference is copied, so this event and src share one byte array;
			// writing into it through either object is seen by both.
			m_data			= src.Data;
		}

		public uint InvokeID
		{
			get
			{
				return m_dwInvokeID;
			}
			set
			{
				m_dwInvokeID = value;
			}
		}

		public uint MsgType
		{
			get
			{
				return m_dwMsgType;
			}
			set
			{
				m_dwMsgType = value;
			}
		}

		public uint MsgSeq
		{
			get
			{
				return m_dwMsgSeq;
			}
			set
			{
				m_dwMsgSeq = value;
			}
		}

		public uint Error
		{
			get
			{
				return m_dwError;
			}
			set
			{
				m_dwError = value;
			}
		}

		public DateTime EventTime
		{
			get
			{
				return m_dtEventTime;
			}
			set
			{
				// Like Assign, the setter rebuilds the value from Ticks, so a Local or Utc time
				// stored here comes back with kind Unspecified.
				m_dtEventTime = new DateTime(value.Ticks);
			}
		}

		public byte[]	Data
		{
			get
			{
				return m_data;
			}
			set
			{
				m_data = value;
			}
		}

	}

	#endregion

	#region SelvatorMeetmeEvent

	/// <summary>
	/// Adds a conference ID to the base event; the other conference event classes below derive from
	/// it and get ConfID copied through this Assign.
	/// </summary>
	public class SelvatorMeetmeEvent : SelvatorEvent
	{
		private uint			m_dwConfID = 0;

		public uint ConfID
		{
			get
			{
				return m_dwConfID;
			}
			set
			{
				m_dwConfID = value;
			}
		}

		public override void Assign(SelvatorEvent src)
		{
			base.Assign(src);

			// src must be a SelvatorMeetmeEvent or a subclass of it. Otherwise `as` yields null
			// and reading ConfID throws NullReferenceException.
			m_dwConfID		= (src as SelvatorMeetmeEvent).ConfID;

		
		}

	}

	#endregion

	#region SelvatorMeetmeQueryEvent

	/// <summary>
	/// Full description of one conference as returned by a query: guest, start time, duration, port
	/// counts, topic, join number, state and four flags.
	/// </summary>
	public class SelvatorMeetmeQueryEvent : SelvatorMeetmeEvent
	{
		public uint			m_dwGuestID;
		DateTime			m_dtStartTime;
		uint				m_dwDuration;
		uint				m_dwPorts;
		uint				m_dwMaxPorts;
		string				m_strTopic;
		string				m_strJoinDID;
		int					m_dwState;
		bool				m_bLocked;
		bool				m_bMuted;
		bool				m_bReservless;
		bool				m_bJoinLeaveTones;

		/// <summary>
		/// Defaults differ from the zero values a caller might expect: State starts at -1 and
		/// JoinLeaveTones starts true. Topic and JoinDID start as empty strings, which keeps them
		/// non-null for string.Copy in Assign.
		/// </summary>
		public SelvatorMeetmeQueryEvent()
		{
			m_dwGuestID			= 0;
			m_dtStartTime		= DateTime.Now;
			m_dwDuration		= 0;
			m_dwPorts			= 0;
			m_dwMaxPorts		= 0;
			m_strTopic			= "";
			m_strJoinDID		= "";
			m_dwState			= -1;
			m_bLocked			= false;
			m_bMuted			= false;
			m_bReservless		= false;
			m_bJoinLeaveTones	= true;
		}

		public override void Assign(SelvatorEvent src)
		{
			// The base chain copies the SelvatorEvent fields and then ConfID; the cast in
			// SelvatorMeetmeEvent.Assign succeeds because this type derives from it.
			base.Assign (src);
			// src must be a SelvatorMeetmeQueryEvent. Its Topic and JoinDID must be non-null,
			// because string.Copy throws ArgumentNullException on null.
			SelvatorMeetmeQueryEvent		e		= src as SelvatorMeetmeQueryEvent;

			m_dwGuestID			= e.GuestID;
			// The start time goes through Ticks, so the copy holds the same instant with kind
			// Unspecified.
			m_dtStartTime		= new DateTime(e.StartTime.Ticks);
			m_dwDuration		= e.Duration;
			m_dwPorts			= e.Ports;
			m_dwMaxPorts		= e.MaxPorts;
			m_strTopic			= string.Copy(e.Topic);
			m_strJoinDID		= string.Copy(e.JoinDID);
			m_dwState			= e.State;
			m_bLocked			= e.Locked;
			m_bMuted			= e.Muted;
			m_bReservless		= e.Reservless;
			m_bJoinLeaveTones	= e.JoinLeaveTones;
		}

		#region properties

		public uint GuestID
		{
			get
			{
				return m_dwGuestID;
			}
			set
			{
				m_dwGuestID = value;
			}
		}

		public DateTime StartTime
		{
			get
			{
				return m_dtStartTime;
			}
			set
			{
				m_dtStartTime = new DateTime(value.Ticks);
			}
		}
		
		public uint Duration
		{
			get
			{
				return m_dwDuration;
			}
			set
			{
				m_dwDuration = value;
			}
		}

		public uint Ports
		{
			get
			{
				return m_dwPorts;
			}
			set
			{
				m_dwPorts = value;
			}
		}

		public uint MaxPorts
		{
			get
			{
				return m_dwMaxPorts;
			}
			set
			{
				m_dwMaxPorts = value;
			}
		}

		public string	Topic
		{
			get
			{
				return m_strTopic;
			}
			set
			{
				m_strTopic = value;
			}
		}

		public string	JoinDID
		{
			get
			{
				return m_strJoinDID;
			}
			set
			{
				m_strJoinDID = value;
			}
		}

		public int	State
		{
			get
			{
				return m_dwState;
			}
			set
			{
				m_dwState = value;
			}
		}

		public bool	Locked
		{
			get
			{
				return m_bLocked;
			}
			set
			{ 
				m_bLocked = value;
			}
		}

		public bool	Muted
		{
			get
			{
				return m_bMuted;
			}
			set
			{
				m_bMuted = value;
			}
		}

		public bool	Reservless
		{
			get
			{
				return m_bReservless;
			}
			set
			{
				m_bReservless = value;
			}
		}

		public bool JoinLeaveTones
		{
			get
			{
				return m_bJoinLeaveTones;
			}
			set
			{
				m_bJoinLeaveTones = value;
			}
		}

		#endregion
		

	}

	#endregion
	#region SelvatorMeetmeChangedEvent

	/// <summary>
	/// Carries the conference attributes that can change: the same fields as the query event except
	/// guest ID, join number and the Reservless flag.
	/// </summary>
	public class SelvatorMeetmeChangedEvent : SelvatorMeetmeEvent
	{
		DateTime			m_dtStartTime;
		uint				m_dwDuration;
		uint				m_dwPorts;
		uint				m_dwMaxPorts;
		string				m_strTopic;
		int					m_dwState;
		bool				m_bLocked;
		bool				m_bMuted;
		bool				m_bJoinLeaveTones;

		/// <summary>
		/// State starts at -1 and JoinLeaveTones starts true; Topic starts as an empty string so
		/// Assign can copy it without a null check.
		/// </summary>
		public SelvatorMeetmeChangedEvent()
		{
			m_dtStartTime		= DateTime.Now;
			m_dwDuration		= 0;
			m_dwPorts			= 0;
			m_dwMaxPorts		= 0;
			m_strTopic			= "";
			m_dwState			= -1;
			m_bLocked			= false;
			m_bMuted			= false;
			m_bJoinLeaveTones	= true;
		}

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);
			// src must be a SelvatorMeetmeChangedEvent with a non-null Topic, or string.Copy
			// throws.
			SelvatorMeetmeChangedEvent		e		= src as SelvatorMeetmeChangedEvent;

			m_dtStartTime		= new DateTime(e.StartTime.Ticks);
			m_dwDuration		= e.Duration;
			m_dwPorts			= e.Ports;
			m_dwMaxPorts		= e.MaxPorts;
			m_strTopic			= string.Copy(e.Topic);
			m_dwState			= e.State;
			m_bLocked			= e.Locked;
			m_bMuted			= e.Muted;
			m_bJoinLeaveTones	= e.JoinLeaveTones;
		}

		#region properties

		public DateTime StartTime
		{
			get
			{
				return m_dtStartTime;
			}
			set
			{
				m_dtStartTime = new DateTime(value.Ticks);
			}
		}
		
		public uint Duration
		{
			get
			{
				return m_dwDuration;
			}
			set
			{
				m_dwDuration = value;
			}
		}

		public uint Ports
		{
			get
			{
				return m_dwPorts;
			}
			set
			{
				m_dwPorts = value;
			}
		}

		public uint MaxPorts
		{
			get
			{
				return m_dwMaxPorts;
			}
			set
			{
				m_dwMaxPorts = value;
			}
		}

		public string	Topic
		{
			get
			{
				return m_strTopic;
			}
			set
			{
				m_strTopic = value;
			}
		}

		public int	State
		{
			get
			{
				return m_dwState;
			}
			set
			{
				m_dwState = value;
			}
		}

		public bool	Locked
		{
			get
			{
				return m_bLocked;
			}
			set
			{ 
				m_bLocked = value;
			}
		}

		public bool	Muted
		{
			get
			{
				return m_bMuted;
			}
			set
			{
				m_bMuted = value;
			}
		}

		public bool JoinLeaveTones
		{
			get
			{
				return m_bJoinLeaveTones;
			}
			set
			{
				m_bJoinLeaveTones = value;
			}
		}

		#endregion
		

	}

	#endregion
	#region SelvatorMeetmeLoginEvent

	/// <summary>
	/// Conference login notice that adds only a moderator flag, false by default, to the conference
	/// ID and base fields.
	/// </summary>
	public class SelvatorMeetmeLoginEvent : SelvatorMeetmeEvent
	{
		bool				m_bIsModerator = false; 

		public bool IsModerator
		{
			get
			{
				return m_bIsModerator;
			}
			set
			{
				m_bIsModerator = value;
			}
		}

		public override void Assign(SelvatorEvent src)
		{
			base.Assign(src);

			// src must be a SelvatorMeetmeLoginEvent, or the `as` result is null and this line
			// throws.
			m_bIsModerator		= (src as SelvatorMeetmeLoginEvent).IsModerator;
		}

	
	}

	#endregion

	#region SelvatorMeetmeCallConnectionEvent

	/// <summary>
	/// Conference call-connection notice with a call OID, an event code starting at -1, a
	/// participant count and an array of connections. It does not override Assign, so Assign on
	/// this type copies only the base fields and ConfID; the connection array and other fields are
	/// left as they were.
	/// </summary>
	public class SelvatorMeetmeCallConnectionEvent : SelvatorMeetmeEvent
	{
		private string m_oidCall				= "";
		private	int	m_dwEvent					= -1;
		uint		m_dwParticipants			= 0;
		SelvatorMeetmeCallConnection[] m_Connections = null;

		#region properties

		public string	OidCall
		{
			get
			{
				return m_oidCall;
			}
			set
			{
				m_oidCall = value;
			}
		}

		public int	EventID
		{
			get
			{
				return m_dwEvent;
			}
			set
			{
				m_dwEvent = value;
			}
		}

		public uint	Participants
		{
			get
			{
				return m_dwParticipants;
			}
			set
			{
				m_dwParticipants = value;
			}
		}

		public SelvatorMeetmeCallConnection[] Connections
		{
			get
			{
				return m_Connections;
			}
			set
			{
				m_Connections = value;
			}
		}

		#endregion

	}

	#endregion
	#region SelvatorConnectionEvent

	/// <summary>
	/// Server Connection State has changed, either we are Connected to Selvator API Server,
	/// or we have been Disconnected.
	/// </summary>
	public class SelvatorConnectionEvent : SelvatorEvent
	{
		/// <summary>
		/// Hostname or IP of current Selvator API server.
		/// </summary>
		public readonly string	Server;
		/// <summary>
		/// True if we are connected, False if we have been disconnected
		/// </summary>
		public readonly bool	IsConnected;

		/// <summary>
		/// Construct a Connection Event.
		/// </summary>
		/// <param name="strServer">current Selvator API Server</param>
		/// <param name="bIsConnected">True if connectied, False if disconnected</param>
		/// <param name="dtEvent">DateTime event was raised</param>
		public SelvatorConnectionEvent(string strServer,
			bool bIsConnected,
			DateTime dtEvent)
		{
			// The base constructor runs first and stamps EventTime with the local clock; the
			// assignment here replaces it through the setter, which rebuilds the value from Ticks.
			Server		= strServer;
			IsConnected	= bIsConnected;
			EventTime	= dtEvent;
		}
	}

	#endregion

	#region SelvatorRTPStatistics

	/// <summary>
	/// Query response containing RTP Statistics for a phone in-service.
	/// </summary>
	public class SelvatorRTPStatistics : SelvatorEvent
	{
		/// <summary>
		/// The statistics array starts null and has no override of Assign, so copying this type
		/// with Assign leaves Statistics untouched.
		/// </summary>
		private SelvatorRTPStatistic[] m_stats = null;

		/// <summary>
		/// Array of RTP Statistics for In-Service Phone.
		/// </summary>
		public SelvatorRTPStatistic[] Statistics
		{
			get
			{
				return m_stats;
			}
			set
			{
				m_stats = value;
			}
		}
	}

	#endregion

	#region SelvatorCallConnectionEvent

	/// <summary>
	/// Per-call connection-state notice for a monitored device. String fields start as empty
	/// strings and Connections as null. No Assign override exists, so Assign copies only the base
	/// fields.
	/// </summary>
	public class SelvatorCallConnectionEvent : SelvatorEvent
	{
		private	uint					m_dwMonitorID;
		private string					m_strDevice	= "";
		private string					m_strActivePhone = "";
		private string					m_oidCall	= "";
		private	uint					m_dwEvent;
		private	uint					m_dwEventCause;
		private SelvatorCallConnection[]	m_Connections = null;

		private string					m_oidRelated	= "";
		private	string					m_strDialedDigits = "";

		#region properties
		public uint	MonitorID
		{
			get
			{
				return m_dwMonitorID;
			}
			set
			{
				m_dwMonitorID = value;
			}
		}
		
		public string	Device
		{
			get
			{
				return m_strDevice;
			}
			set
			{
				m_strDevice = value;
			}
		}

		public string	OidCall
		{
			get
			{
				return m_oidCall;
			}
			set
			{
				m_oidCall = value;
			}
		}

		public uint	EventID
		{
			get
			{
				return m_dwEvent;
			}
			set
			{
				m_dwEvent = value;
			}
		}

		public uint	EventCause
		{
			get
			{
				return m_dwEventCause;
			}
			set
			{
				m_dwEventCause = value;
			}
		}

		public SelvatorCallConnection[] Connections
		{
			get
			{
				return m_Connections;
			}
			set
			{
				m_Connections = value;
			}
		}

		public string OidRelated
		{
			get
			{
				return m_oidRelated;
			}
			set
			{
				m_oidRelated = value;
			}
		}

		public string DialedDigits
		{
			get
			{
				return m_strDialedDigits;
			}
			set
			{
				m_strDialedDigits = value;
			}
		}

		/// <summary>
		/// If remote mode is active, the SoftPhone which is controlling
		/// the call.
		/// </summary>
		public string ActivePhone
		{
			get
			{
				return this.m_strActivePhone;
			}
			set
			{
				this.m_strActivePhone = value;
			}
		}
		#endregion
		

	}


	#endregion
	#region SelvatorMonitorStartEvent

	/// <summary>
	/// Reply that a monitor was started on a device, giving its monitor ID, device name and device
	/// type.
	/// </summary>
	public class SelvatorMonitorStartEvent : SelvatorEvent
	{
		uint		m_dwMonitorID;
		string		m_strDevice = "";
		uint		m_dwDeviceType;
		
		#region properties
		public uint	MonitorID
		{
			get
			{
				return m_dwMonitorID;
			}
			set
			{
				m_dwMonitorID = value;
			}
		}
		
		public string	Device
		{
			get
			{
				return m_strDevice;
			}
			set
			{
				m_strDevice = value;
			}
		}
		public uint	DeviceType
		{
			get
			{
				return m_dwDeviceType;
			}
			set
			{
				m_dwDeviceType = value;
			}
		}
		#endregion

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			// A direct cast rather than `as`: if src is another type this throws
			// InvalidCastException before any subclass field changes, though the base fields have
			// already been copied.
			SelvatorMonitorStartEvent		e		= (SelvatorMonitorStartEvent)src;
			m_dwMonitorID	= e.MonitorID;
			// Device must be non-null in src, because string.Copy throws ArgumentNullException on
			// null; it starts as an empty string, so only an explicit null assignment breaks this.
			m_strDevice		= string.Copy(e.Device);
			m_dwDeviceType	= e.DeviceType;
		}
		
	}

	#endregion

	#region SelvatorSecureMonitorStartEvent

	/// <summary>
	/// Monitor start reply that also carries a nonce string, empty by default.
	/// </summary>
	public class SelvatorSecureMonitorStartEvent : SelvatorMonitorStartEvent
	{
		private string m_strNonce				= "";
		public string Nonce
		{
			get
			{
				return m_strNonce;
			}
			set
			{
				m_strNonce = value;
			}
		}

		public override void Assign(SelvatorEvent src)
		{
			// The base override casts src to SelvatorMonitorStartEvent, which succeeds for this
			// subtype, so monitor ID, device and type are copied before the nonce.
			base.Assign (src);

			SelvatorSecureMonitorStartEvent		e		= (SelvatorSecureMonitorStartEvent)src;
			// The nonce reference is shared, not copied with string.Copy, so a null nonce in src
			// is accepted here.
			m_strNonce		= e.Nonce;
		}
		

	}

	#endregion
	#region SelvatorNewCallEvent

	/// <summary>
	/// Announces a new call by its OID and copies that OID in Assign.
	/// </summary>
	public class SelvatorNewCallEvent : SelvatorEvent
	{
		private string m_oidCall				= "";
		public string OidCall
		{
			get
			{
				return m_oidCall;
			}
			set
			{
				m_oidCall = value;
			}
		}


		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorNewCallEvent		e		= (SelvatorNewCallEvent)src;
			// Reads the private field of src directly, which C# allows within the same class; a
			// null OID is copied as null without error.
			m_oidCall		= e.m_oidCall;
		}
		

	}

	#endregion

	#region SelvatorCallMediaEvent

	/// <summary>
	/// Media parameters of a call on a monitored device: UDP endpoints, payload, media type and
	/// mode, and packet time. Fields are public and only strDevice has an initial value.
	/// </summary>
	public class SelvatorCallMediaEvent : SelvatorEvent
	{
		public uint		dwMonitorID;			// the monitorID
		public string	strDevice		= "";	// the device
		public string	oidCall;				// the OID of the call
		public uint		dwEvent;				// the event Type
		public string	strUdpLocal;
		public string	strUdpRemote;
		public string	strPayloadType;
		public string	strMediaType;
		public string	strMediaMode;
		public uint		dwPTime;

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			// strDevice must be non-null before this copy. strUdpLocal, strUdpRemote,
			// strPayloadType, strMediaType, strMediaMode and oidCall have no initial value, so
			// they start as null, and a null value is copied as null.
			SelvatorCallMediaEvent		e		= (SelvatorCallMediaEvent)src;
			dwMonitorID		= e.dwMonitorID;
			// Unlike the fields below, strDevice has no null guard, so a null here in src makes
			// string.Copy throw.
			strDevice		= string.Copy(e.strDevice);
			oidCall			= (e.oidCall == null ? null : string.Copy(e.oidCall));
			dwEvent			= e.dwEvent;
			strUdpLocal		= (e.strUdpLocal == null ? null : string.Copy(e.strUdpLocal));
			strUdpRemote	= (e.strUdpRemote == null ? null : string.Copy(e.strUdpRemote));
			strPayloadType	= (e.strPayloadType == null ? null : string.Copy(e.strPayloadType));
			strMediaType	= (e.strMediaType == null ? null : string.Copy(e.strMediaType));
			strMediaMode	= (e.strMediaMode == null ? null : string.Copy(e.strMediaMode));
			dwPTime			= e.dwPTime;
		}
	}

	#endregion

	#region SelvatorInterfaceEndpoint

	/// <summary>
	/// Describes one reachable endpoint of an interface by device, destination IP, client name and
	/// client version. It has no setters, so the values are fixed once the constructor runs.
	/// </summary>
	public class SelvatorInterfaceEndpoint
	{
		string	strDevice;

		string	strDstIp;

		string	clientName;

		string	clientVersion;
	
		#region Constructors
		public SelvatorInterfaceEndpoint(string device, string dstIp, string clientName, string clientVersion)
		{
			strDevice	= device;
			strDstIp	= dstIp;
			this.clientName		= clientName;
			this.clientVersion	= clientVersion;
		}
		#endregion

		#region properties

		public string Device
		{
			get
			{
				return strDevice;
			}
		}

		public string DstIp
		{
			get
			{
				return strDstIp;
			}
		}

		public string ClientName
		{
			get
			{
				return clientName;
			}
		}

		public string ClientVersion
		{
			get
			{
				return clientVersion;
			}
		}

		#endregion


		#region Methods

		/// <summary>
		/// Example: device "A", destination "B", name "C", version "D" formats as InterfaceEndpoint
		/// Device=A Dest=B Name=C Vers=D.
		/// </summary>
		public override string ToString()
		{
			return string.Format("InterfaceEndpoint Device={0} Dest={1} Name={2} Vers={3}",
				strDevice, DstIp, ClientName, ClientVersion);
		}

		#endregion
	
	}

	#endregion

	#region SelvatorInterfaceQuery

	/// <summary>
	/// Result of an interface query: the interface name, the destination device, an instance count
	/// and the list of endpoints found.
	/// </summary>
	public class SelvatorInterfaceQuery : SelvatorEvent
	{
		string	strInterface;

		string	strDstDevice;

		uint	numInstances;

		SelvatorInterfaceEndpoint[] endpoints;
		#region properties

		public string Interface
		{
			get
			{
				return strInterface;
			}
			set
			{
				strInterface = value;
			}
		}

		public string DstDevice
		{
			get
			{
				return strDstDevice;
			}
			set
			{
				strDstDevice = value;
			}
		}

		public uint CountInstances
		{
			get
			{
				return numInstances;
			}
			set
			{
				numInstances = value;
			}
		}

		public SelvatorInterfaceEndpoint[] EndPoints
		{
			get
			{
				// A null list reads as a new empty array, so callers can loop over EndPoints
				// without a null check; each read in that case builds a fresh array.
				return (endpoints == null ? new SelvatorInterfaceEndpoint[0] : endpoints);
			}
			set
			{
				endpoints = value;
			}
		}
		#endregion

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorInterfaceQuery		e		= (SelvatorInterfaceQuery)src;
			// The interface and device strings are shared with src as references; the count is
			// copied by value and is not checked against the endpoint array's length.
			strInterface	= e.strInterface;
			strDstDevice	= e.strDstDevice;
			numInstances	= e.numInstances;
			// The raw field of src is read here, not the EndPoints property, so a null list in src
			// stays null in the copy instead of becoming an empty array.
			if(e.endpoints == null)
				this.endpoints = null;
			else
			{
				// Copy the endpoints
				System.Collections.ArrayList Entries = new System.Collections.ArrayList();
				// Each endpoint is rebuilt through its constructor, so the copy owns separate
				// endpoint objects. Example: two endpoints in src give two new objects with the
				// same four strings each.
				foreach(SelvatorInterfaceEndpoint epoint in e.endpoints)
				{
					Entries.Add(new SelvatorInterfaceEndpoint(
						epoint.Device,
						epoint.DstIp,
						epoint.ClientName,
						epoint.ClientVersion));
				}
				// ToArray with the element type returns a typed array; an empty source array
				// yields an empty array here rather than null.
				this.endpoints = 
					(SelvatorInterfaceEndpoint[])Entries.ToArray(typeof(SelvatorInterfaceEndpoint));
			}
		}
		

	}

	#endregion


	#region SelvatorSecondaryPhonesQuery

	/// <summary>
	/// Lists the secondary phones linked to a primary device. Phones starts as an empty array
	/// rather than null.
	/// </summary>
	public class SelvatorSecondaryPhonesQuery : SelvatorEvent
	{
		private string		m_strDevice = "";
		private string[]	m_phones = new string[0];

		#region properties

		/// <summary>
		/// The primary device. This is used when secondary phones are queried.
		/// </summary>
		public string Device
		{
			get
			{
				return m_strDevice;
			}
			set
			{
				m_strDevice = value;
			}
		}

		/// <summary>
		/// The list of secondary phones.
		/// </summary>
		public string[] Phones
		{
			get
			{
				return m_phones;
			}

			set
			{
				m_phones = value;
			}
		}

		#endregion
		#region methods

		/// <summary>
		/// Assign the data frmo one object to this object.
		/// </summary>
		/// <param name="src">object containing data to assign</param>
		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorSecondaryPhonesQuery		e		= (SelvatorSecondaryPhonesQuery)src;
			m_strDevice		= e.Device;
			// Clone gives a new array holding the same string references; since strings cannot
			// change, the copy's list is independent of src. A null Phones in src makes Clone
			// throw NullReferenceException.
			m_phones		= e.Phones.Clone() as string[];
		}
		#endregion
		

	}

	#endregion
	#region SelvatorClientMonitor

	/// <summary>
	/// A client's monitor registration on a device, with client name, version, UDP address and a
	/// monitor count. All strings start empty so the string.Copy calls in Assign see non-null
	/// values by default.
	/// </summary>
	public class SelvatorClientMonitor : SelvatorEvent
	{
		public uint			dwMonitorID;
		public string		strDevice = "";
		public uint			dwEvent;
		public string		strClient = "";
		public string		strClientVersion = "";
		public string		strClientUdp = "";
		public uint			dwMonitorCount = 0;

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorClientMonitor		e		= (SelvatorClientMonitor)src;
			dwMonitorID			= e.dwMonitorID;
			// Each of the four strings is passed to string.Copy, so any of them set to null in src
			// makes Assign throw ArgumentNullException.
			strDevice			= string.Copy(e.strDevice);
			dwEvent				= e.dwEvent;
			strClient			= string.Copy(e.strClient);
			strClientVersion	= string.Copy(e.strClientVersion);
			strClientUdp		= string.Copy(e.strClientUdp);
			dwMonitorCount		= e.dwMonitorCount;
		}
	}
	#endregion

	#region SelvatorInterfaceData
	/// <summary>
	/// Application data delivered to an interface on a device, with source device and instance, a
	/// type code and a string payload. It has no Assign override.
	/// </summary>
	public class SelvatorInterfaceData : SelvatorEvent
	{
		public uint			dwMonitorID;
		public uint			DataType;
		public string		strDevice = "";
		public string		strInterface = "";
		public string		strSrcDevice = "";
		public string		strSrcInstance = "";
		public string		AppData = "";

		public override string ToString()
		{
			// Prints the payload length rather than the payload itself; AppData must be non-null
			// or reading Length throws. Example: AppData "abc" prints DataLen=3.
			return string.Format("SelvatorInterfaceData device={0} Intf={1} Src={2} Inst={3} dataType={4} DataLen={5}",
				strDevice, strInterface, strSrcDevice, strSrcInstance, DataType, AppData.Length);
		}
	}
	#endregion

	#region SelvatorAgentState

	/// <summary>
	/// Agent state report with current and next state codes, a queue list, a device and a call OID.
	/// All strings start empty because Assign passes each one to string.Copy.
	/// </summary>
	public class SelvatorAgentState : SelvatorEvent
	{
		public uint			dwMonitorID;
		public string		strAgent = "";
		public uint			dwAgentState = 0;
		public uint			dwAgentNextState = 0;
		public string		strQueues = "";
		public string		strDevice = "";
		public string		oidCall = "";

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorAgentState		e		= (SelvatorAgentState)src;
			dwMonitorID			= e.dwMonitorID;
			dwAgentState		= e.dwAgentState;
			dwAgentNextState	= e.dwAgentNextState;
			strAgent			= string.Copy(e.strAgent);
			strQueues			= string.Copy(e.strQueues);
			strDevice			= string.Copy(e.strDevice);
			// A null oidCall, or any of the three strings above it, in src makes string.Copy throw
			// ArgumentNullException.
			oidCall				= string.Copy(e.oidCall);
		}
	}
	#endregion

	#region SelvatorQueueStats
	/// <summary>
	/// Statistics for one call queue: live counts, interval bounds, service level figures,
	/// per-outcome call counts, and minimum, maximum and total hold and talk times.
	/// </summary>
	public class SelvatorQueueStats : SelvatorEvent
	{
		public uint			dwMonitorID;
		public string		strQueue;
		public string		strQueueName;
		public uint			dwCallsInQueue;
		public uint			dwRingingCalls;
		public uint			dwActiveCalls;
		public uint			dwOldestCallInQueue;
		public uint			dwAvailableAgents;
		public DateTime		dtIntervalBegin;
		public DateTime		dtIntervalEnd;
		public uint			dwServiceLevel;
		public uint			dwCallsInServiceLevel;
		public uint			dwCallsQueued;
		public uint			dwCallsOverflowed;
		public uint			dwCallsAbandoned;
		public uint			dwCallsAnswered;
		public uint			dwCallsNoAnswer;
		public uint			dwCallsHandled;
		public uint			dwCallsTransferred;
		public uint			dwMinHoldTime;
		public uint			dwMaxHoldTime;
		public uint			dwTotalHoldTime;
		public uint			dwMinTalkTime;
		public uint			dwMaxTalkTime;
		public uint			dwTotalTalkTime;
		
		/// <summary>
		/// Only the two strings and two times need setting here; the uint counters default to 0.
		/// Both interval bounds start at the current local time.
		/// </summary>
		public SelvatorQueueStats()
		{
			this.strQueue				= "";
			this.strQueueName			= "";
			this.dtIntervalBegin		= DateTime.Now;
			this.dtIntervalEnd			= DateTime.Now;
		}
		
		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorQueueStats		e		= (SelvatorQueueStats)src;
			dwMonitorID				= e.dwMonitorID;
			strQueue				= string.Copy(e.strQueue);
			strQueueName			= string.Copy(e.strQueueName);
			dwCallsInQueue			= e.dwCallsInQueue;
			dwRingingCalls			= e.dwRingingCalls;
			dwActiveCalls			= e.dwActiveCalls;
			dwOldestCallInQueue		= e.dwOldestCallInQueue;
			dwAvailableAgents		= e.dwAvailableAgents;
			// Both interval bounds are rebuilt from Ticks, keeping the instant but setting the
			// kind to Unspecified.
			dtIntervalBegin			= new System.DateTime(e.dtIntervalBegin.Ticks);
			dtIntervalEnd			= new System.DateTime(e.dtIntervalEnd.Ticks);
			dwServiceLevel			= e.dwServiceLevel;
			dwCallsInServiceLevel	= e.dwCallsInServiceLevel;
			dwCallsQueued			= e.dwCallsQueued;
			dwCallsOverflowed		= e.dwCallsOverflowed;
			dwCallsAbandoned		= e.dwCallsAbandoned;
			dwCallsAnswered			= e.dwCallsAnswered;
			dwCallsNoAnswer			= e.dwCallsNoAnswer;
			dwCallsHandled			= e.dwCallsHandled;
			dwCallsTransferred		= e.dwCallsTransferred;
			dwMinHoldTime			= e.dwMinHoldTime;
			dwMaxHoldTime			= e.dwMaxHoldTime;
			dwTotalHoldTime			= e.dwTotalHoldTime;
			dwMinTalkTime			= e.dwMinTalkTime;
			dwMaxTalkTime			= e.dwMaxTalkTime;
			dwTotalTalkTime			= e.dwTotalTalkTime;
		}

	}
	#endregion

	#region SelvatorPhoneState

	/// <summary>
	/// Phone status for a monitored device: service, do-not-disturb, forwarding, remote and RTP
	/// statistics flags, message counts and a phone string.
	/// </summary>
	public class SelvatorPhoneState : SelvatorEvent
	{
		public uint			dwMonitorID;
		public string		strDevice = "";
		public uint			dwEvent;
		
		public bool			bInService;
		public bool			bDoNotDisturb;
		public bool			bForwarding;
		public bool			bRemotePhone;
		public bool			bRTPStatistics;
		public uint			dwMessageCount;
		public uint			dwNewMessages;
		public uint			dwOldMessages;
		public bool			bServiceSuspended;
		public string		strPhone;

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorPhoneState		e		= (SelvatorPhoneState)src;
			dwMonitorID		= e.dwMonitorID;
			// strDevice starts empty and must stay non-null for string.Copy.
			strDevice		= string.Copy(e.strDevice);
			dwEvent			= e.dwEvent;
			bInService		= e.bInService;
			bDoNotDisturb	= e.bDoNotDisturb;
			bForwarding		= e.bForwarding;
			bRemotePhone	= e.bRemotePhone;
			bRTPStatistics	= e.bRTPStatistics;
			dwMessageCount	= e.dwMessageCount;
			dwNewMessages	= e.dwNewMessages;
			dwOldMessages	= e.dwOldMessages;
			bServiceSuspended = e.bServiceSuspended;
			// strPhone has no initial value and is shared by reference, so a null in src is copied
			// as null without error.
			strPhone		= e.strPhone;
		}
	}
	#endregion
	#region SelvatorPhoneConfig

	/// <summary>
	/// Phone configuration: type, call and conference limits, feature bit fields, time zone, line
	/// appearances, password and phone string.
	/// </summary>
	public class SelvatorPhoneConfig : SelvatorEvent
	{
		public string		strPhoneType = "";
		public uint			dwMaxCalls;
		public uint			dwConfLimit;
		public uint			dwFeatures;			// See VC_FEATURE_
		public uint			dwFeaturesEx;
		public uint			dwTimeZone;
		public uint			dwLineAppearances;
		public SelvatorLineAppearance[] lineAppearances;
		public string		strPhonePassword;
		public string		strPhone;

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorPhoneConfig		e		= (SelvatorPhoneConfig)src;
			strPhoneType		= string.Copy(e.strPhoneType);
			dwMaxCalls			= e.dwMaxCalls;
			dwConfLimit			= e.dwConfLimit;
			dwFeatures			= e.dwFeatures;
			dwFeaturesEx		= e.dwFeaturesEx;
			dwTimeZone			= e.dwTimeZone;
			dwLineAppearances	= e.dwLineAppearances;
			// The line appearance array is shared with src rather than copied, so changing an
			// element through one object shows through the other.
			lineAppearances		= e.lineAppearances;
			strPhonePassword	= e.strPhonePassword;
			strPhone			= e.strPhone;
		}
	}
	#endregion

	#region SelvatorEventFilter
	/// <summary>
	/// Holds a list of event codes; a null list and an empty list are kept apart, since Assign
	/// keeps each as it is.
	/// </summary>
	public class SelvatorEventFilter : SelvatorEvent
	{
		public uint[] Events = null;

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorEventFilter		e		= (SelvatorEventFilter)src;

			if(e.Events == null)
				Events = null;
			else
			{
				// Allocates a new array and copies each code, so the filter owns its own list.
				// Example: src codes {3, 7, 9} give a new array {3, 7, 9} that later edits to src
				// do not touch.
				Events = new uint[e.Events.Length];
				for(int n = 0; n < e.Events.Length; n++)
					Events[n] = e.Events[n];
			}
		}
	}
	#endregion

	#region SelvatorRemoteMode
	/// <summary>
	/// Remote-mode settings for a phone: enabled, active and auto-enable flags plus the remote
	/// number.
	/// </summary>
	public class SelvatorRemoteMode : SelvatorEvent
	{
		public bool			bEnabled;
		public bool			bActive;
		public bool			bAutoEnable;
		public string		strNumber = "";


		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorRemoteMode		e		= (SelvatorRemoteMode)src;
			// strNumber starts empty and must be non-null in src, or string.Copy throws.
			strNumber			= string.Copy(e.strNumber);
			bEnabled			= e.bEnabled;
			bActive				= e.bActive;
			bAutoEnable			= e.bAutoEnable;
		}
	}
	#endregion

	#region SelvatorCallForwarding
	/// <summary>
	/// Forwarding targets for all calls, busy, no answer and out of service; each starts empty and
	/// must stay non-null for Assign.
	/// </summary>
	public class SelvatorCallForwarding : SelvatorEvent
	{
		public string		strForwardAll = "";
		public string		strForwardBusy = "";
		public string		strForwardNoAnswer = "";
		public string		strForwardOOS = "";

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorCallForwarding		e		= (SelvatorCallForwarding)src;
			strForwardAll		= string.Copy(e.strForwardAll);
			strForwardBusy		= string.Copy(e.strForwardBusy);
			strForwardNoAnswer	= string.Copy(e.strForwardNoAnswer);
			strForwardOOS		= string.Copy(e.strForwardOOS);
		}
	}
	#endregion

	#region SelvatorApplicationData
	/// <summary>
	/// Named application data as a pair of strings; both must be non-null in src for Assign to
	/// succeed.
	/// </summary>
	public class SelvatorApplicationData : SelvatorEvent
	{
		public string		strApplication = "";
		public string		strData = "";

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorApplicationData		e		= (SelvatorApplicationData)src;
			strApplication			= string.Copy(e.strApplication);
			strData					= string.Copy(e.strData);
		}

	}
	#endregion

	#region SelvatorCallData
	/// <summary>
	/// One key-value entry attached to a call, with a read-only flag. The call OID, key and value
	/// must be non-null in src, because each goes through string.Copy.
	/// </summary>
	public class SelvatorCallData : SelvatorEvent
	{
		public string		oidCall = "";
		public string		strKey = "";
		public string		strValue = "";
		public bool			bReadOnly;

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorCallData		e		= (SelvatorCallData)src;
			oidCall					= string.Copy(e.oidCall);
			strKey					= string.Copy(e.strKey);
			strValue				= string.Copy(e.strValue);
			bReadOnly				= e.bReadOnly;
		}
	}
	#endregion

	#region SelvatorVoiceMailList
	/// <summary>
	/// One page of voicemail from a folder: dwTotal and dwIndex describe the page, and messages
	/// holds its entries or stays null.
	/// </summary>
	public class SelvatorVoiceMailList : SelvatorEvent
	{
		public uint			dwFolder = 0;
		public uint			dwTotal = 0;
		public uint			dwIndex = 0;
		public SelvatorVoiceMail[]	messages = null;

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorVoiceMailList		e		= (SelvatorVoiceMailList)src;
			dwFolder				= e.dwFolder;
			dwTotal					= e.dwTotal;
			dwIndex					= e.dwIndex;

			if(e.messages == null)
				messages = null;
			else
			{
				// Each message is rebuilt field by field into a new SelvatorVoiceMail, so the copy
				// shares no message objects with src. A null entry in src's array throws when its
				// fields are read.
				messages = new SelvatorVoiceMail[e.messages.Length];
				for(int n = 0; n < e.messages.Length; n++)
				{
					messages[n] = new SelvatorVoiceMail();
					messages[n].dwMsgID = e.messages[n].dwMsgID;
					// The number and name of every message must be non-null, since both go through
					// string.Copy; the received time is rebuilt from Ticks.
					messages[n].strNumber = string.Copy(e.messages[n].strNumber);
					messages[n].strName = string.Copy(e.messages[n].strName);
					messages[n].dtReceived = new DateTime(e.messages[n].dtReceived.Ticks);
					messages[n].dwDuration = e.messages[n].dwDuration;
					messages[n].dwFlags = e.messages[n].dwFlags;
				}

			}
		}

	
	}
	#endregion

	#region SelvatorAgentList
	/// <summary>
	/// One page of agent records, each held as one string entry, with total and starting index.
	/// </summary>
	public class SelvatorAgentList : SelvatorEvent
	{
		public uint			dwTotal = 0;
		public uint			dwIndex = 0;
		public string[]		csvAgentInfo = null;

		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorAgentList		e		= (SelvatorAgentList)src;
			dwTotal					= e.dwTotal;
			dwIndex					= e.dwIndex;

			if(e.csvAgentInfo == null)
				csvAgentInfo = null;
			else
			{
			
				csvAgentInfo = new string[e.csvAgentInfo.Length];
				for(int n = 0; n < e.csvAgentInfo.Length; n++)
				{
					// Every entry is copied with string.Copy, so a null entry in src throws
					// ArgumentNullException. A zero-length source array gives a zero-length copy.
					csvAgentInfo[n] = string.Copy(e.csvAgentInfo[n]);
				}
				
			}
		}

	
	}
	#endregion

	#region SelvatorCollectDigits

	/// <summary>
	/// Holds a digit string, empty by default.
	/// </summary>
	public class SelvatorCollectDigits : SelvatorEvent
	{
		private string m_strDigits				= "";

		#region properties
		/// <summary>
		/// The current setting.
		/// </summary>
		public string Digits
		{
			get
			{
				return m_strDigits;
			}
			set
			{
				m_strDigits = value;
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Make the recipient object identical to the given one.
		/// </summary>
		/// <param name="src">Object to replicate.</param>
		public override void Assign(SelvatorEvent src)
		{
			base.Assign (src);

			SelvatorCollectDigits		e		= (SelvatorCollectDigits)src;
			// Digits must be non-null in src, because string.Copy throws on null; setting the
			// Digits property to null on src is enough to break this copy.
			this.m_strDigits				= string.Copy(e.Digits);
		}

		#endregion
		

	}

	#endregion

	#region ResetEvent
	/// <summary>
	/// Event object used to synchronize fetch of returned (by event) variables.
	/// </summary>
	internal class ResetEvent
	{
		/// <summary>
		/// Indicates we are still waiting for a matching response to be raised
		/// on the specifid monitor.
		/// </summary>
		public const int	esWaiting = 0;

		/// <summary>
		/// Indicates we have received a response to the specified query. It may be
		/// a success or the correct error was raised.
		/// </summary>
		public const int	esReceived = 1;

		/// <summary>
		/// Indicates we timed out waiting for a response.
		/// </summary>
		public const int	esError = 2;


		/// <summary>
		/// Event struct used to pass results to outer level functions
		/// </summary>
		private SelvatorEvent					m_evResponse;	
		/// <summary>
		/// Hold returned status in event
		/// </summary>
		private int							m_evStatus;		
		/// <summary>
		/// Event used to suspend event
		/// </summary>
		private System.Threading.ManualResetEvent	m_event;	


		#region constructors
		/// <summary>
		/// Initialize the synchronization object.
		/// </summary>
		/// <param name="initialState"></param>
		public ResetEvent(bool initialState)
		{
			// Status starts as esWaiting whatever initialState is. With initialState true the
			// handle starts signalled, so the first WaitOne returns at once until Reset is called.
			m_evStatus		= esWaiting;
			m_event			= new System.Threading.ManualResetEvent(initialState);
			m_evResponse	= null;
		}

		#endregion


		#region properties

		/// <summary>
		/// Hold result returned data in an event objectl
		/// </summary>
		public SelvatorEvent ResponseData
		{
			get
			{
				return m_evResponse;
			}

			set
			{
				m_evResponse = value;
			}
		}

	

		#endregion

		#region methods

		/// <summary>
		/// Re-Set the event for use in another request
		/// </summary>
		/// <returns>true if the event can be set</returns>
		public bool Reset()
		{
			// The status goes back to esWaiting before the handle is cleared. A ManualResetEvent
			// stays signalled until reset, so skipping this call before reuse lets the next
			// WaitOne return at once.
			m_evStatus		= esWaiting;
			return m_event.Reset();
		}

		/// <summary>
		/// Set the event to indicate response is received
		/// </summary>
		/// <param name="bSuccess">true for Response true, false for error indicated</param>
		/// <returns>true to continue</returns>
		public bool Set(bool bSuccess)
		{
			// The outcome is stored before the handle is signalled, so a waiter released by Set
			// finds esReceived or esError rather than esWaiting. Example: Set(false) leaves Status
			// at esError.
			if(bSuccess)
				m_evStatus	= esReceived;
			else
				m_evStatus	= esError;
			// Returns the result of ManualResetEvent.Set; every thread blocked in WaitOne is
			// released together, because the handle stays signalled.
			return m_event.Set();
		}

		/// <summary>
		/// Wait for a response, check status after wait concludes
		/// </summary>
		/// <param name="millisecondsTimeout"></param>
		/// <param name="exitContext"></param>
		/// <returns></returns>
		public bool WaitOne(int millisecondsTimeout,bool exitContext)
		{
			// A timeout of -1 waits with no limit and ignores exitContext. Otherwise the call
			// returns false when the time runs out; a timeout does not change Status, so it still
			// reads esWaiting unless the caller sets it.
			if(millisecondsTimeout == -1)
				return m_event.WaitOne();
			else
				return m_event.WaitOne(millisecondsTimeout,exitContext);
		}

		/// <summary>
		/// Called when we are destroyed, release the event
		/// </summary>
		public void Close()
		{
			// Releases the wait handle; after this, Reset, Set and WaitOne on the same object
			// throw ObjectDisposedException.
			m_event.Close();
		}

		/// <summary>
		/// Status of the event
		/// </summary>
		public int Status
		{
			get
			{
				return m_evStatus;
			}
			set
			{
				m_evStatus = value;
			}
		}

		/// <summary>
		/// The Manual Reset Event object itself
		/// </summary>
		public System.Threading.ManualResetEvent ResetObj
		{
			get
			{
				// Exposes the same handle the other methods use, so signalling or resetting it
				// directly skips the status updates that Set and Reset make.
				return m_event;
			}
		}


		#endregion
	
	}

	#endregion
}
