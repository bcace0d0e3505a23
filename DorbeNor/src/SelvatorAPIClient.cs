/*
 * A client for a message-based telephony server. Each public command builds a SelvatorAPIMsg with
 * its fields appended in a fixed order and passes it to _sendSelvatorAPIMsg. That method sends it
 * through the connection manager and, when a wait time is given, blocks on a wait entry until
 * NotifyDispatch matches a reply to it. NotifyConnected, NotifySent, NotifyReceived and
 * NotifyDispatch form the inbound side: they wake waiting callers and raise the public events,
 * either through an ISynchronizeInvoke object or on the thread pool. Two timers keep the
 * connection alive: outgoing traffic delays the ping timer, and incoming traffic delays the alive
 * timer, whose expiry disconnects. The expected order is Open, then Connect or ConnectAsync, then
 * commands, then Disconnect or Close; commands return false while not connected.
 */
namespace DorbeNor
{
	using System;
	using System.Collections;
	using System.Text;
	using System.ComponentModel;
	using System.Net.Sockets;
	using System.Threading;
	using System.Security.Cryptography;
	
	/// <summary>
	/// One instance owns one connection manager, one pair of keep-alive timers and one table of
	/// pending waits, while the invoke-ID counter is static and shared by every instance. Most
	/// public members use lock(this), so a caller blocked in Connect or in a waiting command holds
	/// the lock for the whole wait, and other locked calls queue behind it. The Notify methods take
	/// no lock, so they can run during such a wait.
	/// </summary>
	public class SelvatorAPIClient
	{
		/// <summary>
		/// Gives every field a known start value; the event fields are set to null, which is
		/// already their default. The wait events and timer callbacks are created here, but the
		/// timers themselves and the connection manager only come into being in Open.
		/// </summary>
		public SelvatorAPIClient()
		{
			// m_InvokeID is static, so this assignment restarts numbering for every client in the
			// process, not just this one: after a second client is constructed, the next
			// _getNextInvokeID call in either client returns 1 again.
			m_InvokeID = 0;
			m_SyncObj = null;
			m_bSyncEvents = false;
			m_strClientName = "";
			m_strClientVersion = "";
			m_strClientApiVersion = "3.0";
			m_strApiVer = "";
			m_strServerVer = "";
			m_ConnMngr = null;
			m_nPort = 0;
			m_bConnected = false;
			// -1 means no active server; ActiveServer returns an empty string for it.
			m_nServer = -1;
			m_SyncServer = new System.Threading.ReaderWriterLock();
			// A capacity of 10 is only the starting size; RegisterServer can add more entries.
			m_lstServers = new System.Collections.ArrayList(10);
			m_tcPing = new System.Threading.TimerCallback(OnSendPing);
			m_tcAlive = new System.Threading.TimerCallback(OnAliveTimeout);
			m_tmPing = null;
			// Keep-alive defaults: a ping after 30000 ms without sending, and a disconnect after
			// 35000 ms without receiving. KeepAlivetimeout keeps the same 5000 ms gap when the
			// interval is changed.
			m_nPingInterval = 30000;
			m_tmAlive = null;
			m_nAliveInterval = m_nPingInterval + 5000;
			m_dwLastError = 0;
			m_evWaitConnect = new ResetEvent(false);
			m_evWaitSend = new ResetEvent(false);
			m_WaitEvents = new SelvatorWaitEvents();
			
			OnConnect = null;
			OnDisconnect = null;
			OnReceive = null;
			OnSend = null;
			OnAgentStateEvent = null;
			OnQueueStatsEvent = null;
			OnPhoneStateEvent = null;
			OnCallConnectionEvent = null;
			OnClientMonitorEvent = null;
			OnCallMediaEvent = null;
			OnInterfaceDataEvent = null;
			OnLoginSecure = null;
			OnLogin = null;
			OnQuerySecondaryPhones = null;
			OnLogout = null;
			OnGetForwarding = null;
			OnSetForwarding = null;
			OnRedirectCall = null;
			OnDoNotDisturb = null;
			OnVoiceMail = null;
			OnVoiceMailList = null;
			OnMakeCall = null;
			OnPickupCall = null;
			OnAnswerCall = null;
			OnParkCall = null;
			OnHoldCall = null;
			OnRetrieveCall = null;
			OnAlternateCall = null;
			OnReconnectCall = null;
			OnDropCall = null;
			OnDialDigits = null;
			OnSingleTransfer = null;
			OnSetupTransfer = null;
			OnCompleteTransfer = null;
			OnSingleConference = null;
			OnSetupConference = null;
			OnCompleteConference = null;
			OnDropConference = null;
			OnConferenceCall = null;
			OnApplicationGetData = null;
			OnApplicationSetData = null;
			OnCallGetData = null;
			OnCallSetData = null;
			OnFailure = null;
			OnQueryPhoneConfig = null;
			OnQueryAgentState = null;
			OnQueryPhoneState = null;
			OnQueryQueueStats = null;
			OnQueryRTPStatistics = null;
			OnSetAgentState = null;
			OnSetCallerName = null;
			OnSetPassword = null;
			OnGetRemoteMode = null;
			OnSetRemoteMode = null;
			OnSetRTPStatsMode = null;
			OnGetEventFilter = null;
			OnSetEventFilter = null;
			OnCustom = null;
			OnMeetmeLogin = null;
			OnMeetmeLogout = null;
			OnMeetmeDialout = null;
			OnMeetmeMute = null;
			OnMeetmeLock = null;
			OnMeetmeHandRaiseAck = null;
			OnMeetmeDropCall = null;
			OnMeetmeRollCall = null;
			OnMeetmeModify = null;
			OnMeetmeSetCallInfo = null;
			OnMeetmeOperator = null;
			OnMeetmeQuery = null;
			OnMeetmeChangedEvent = null;
			OnMeetmeCallConnectionEvent = null;
			OnSetMessageWaiting = null;
			OnQueryAgentList = null;
			OnRouteCollectDigits = null;
			OnRouteMakeAutodialCall = null;
			OnRoutePlayPrompt = null;
			OnRouteCall = null;
		}
		/// <summary>
		/// Passes true, so Close skips disposing the timers, sending the disconnect message and
		/// raising OnDisconnect. It still finishes and disposes the connection manager and clears
		/// the pending waits.
		/// </summary>
		~SelvatorAPIClient()
		{
			Close(true);
		}
		
		#region ONLY_ONE_INSTACE_PER_PROCESS
		/// <summary>
		/// Source of invoke IDs for the waiting command overloads. After construction only
		/// _getNextInvokeID changes it, through Interlocked, so concurrent callers get distinct
		/// values until the counter wraps or a constructor resets it.
		/// </summary>
		static private int      m_InvokeID = 0;
		#endregion
		
		#region SYNCHRONIZED_INVOKE_PROVIDER
		/// <summary>Querry synchronized invokation object.</summary>
		public delegate ISynchronizeInvoke QuerryISynchronizeInvokeDelegate();
		
		/// <summary>SynchronizeInvoke object.</summary>
		private ISynchronizeInvoke __syncObj__ = null;
		/// <summary>
		/// When true and no synchronizing object is available, each Notify method returns at the
		/// first handler instead of starting it on the thread pool, so no handler of that event
		/// runs at all.
		/// </summary>
		private bool               m_onlySynchronized = false;

		/// <summary>
		/// Optional callback that is asked for the synchronizing object each time one is needed;
		/// while it is set, it overrides any object stored through SynchronizingObject.
		/// </summary>
		private QuerryISynchronizeInvokeDelegate m_querryISynchronizeObjDelegate = null;
		
		/// <summary>
		/// Read on every dispatch, once per handler, so a provider delegate can return a different
		/// object, or null, from one handler to the next. Setting this property only stores the
		/// fallback object, which is ignored while a provider is registered.
		/// </summary>
		private ISynchronizeInvoke m_SyncObj {
			get { return m_querryISynchronizeObjDelegate != null ? m_querryISynchronizeObjDelegate() : __syncObj__; }
			set { __syncObj__ = value; }
		}
		
		public bool CallbackAlwaysSynchronized {
			get { return m_onlySynchronized; }
			set { m_onlySynchronized = value; }
		}
		
		/// <summary>
		/// Passing null falls back to the object set through SynchronizingObject.
		/// </summary>
		public void SetISynchronizeInvokeProvider(QuerryISynchronizeInvokeDelegate deleg) {
			m_querryISynchronizeObjDelegate = deleg;
		}
		#endregion
		
		#region EVENTS
		/// <summary>
		/// These events are raised from the Notify methods; response events are chosen by message
		/// type in GetEventDelegates and NotifyDispatch. Each event's delegate type must match the
		/// cast used for its message type in the thread-pool switch of NotifyDispatch, or the cast
		/// there throws InvalidCastException.
		/// </summary>
		public event ConnectionEventHandler OnConnect;
		public event ConnectionEventHandler OnDisconnect;
		public event SelvatorEventHandler OnReceive;
		public event SelvatorEventHandler OnSend;
		public event AgentStateEventHandler OnAgentStateEvent;
		public event CallMediaEventHandler OnCallMediaEvent;
		public event ClientMonitorEventHandler OnClientMonitorEvent;
		public event InterfaceDataEventHandler OnInterfaceDataEvent;
		public event QueueStatsEventHandler OnQueueStatsEvent;
		public event PhoneStateEventHandler OnPhoneStateEvent;
		public event CallConnectionsEventHandler OnCallConnectionEvent;
		public event MonitorStartEventHandler OnLogin;
		public event SecondaryPhonesQueryEventHandler OnQuerySecondaryPhones;
		public event SecureMonitorStartEventHandler OnLoginSecure;
		public event SelvatorEventHandler OnLogout;
		public event CallForwardingEventHandler OnGetForwarding;
		public event SelvatorEventHandler OnSetForwarding;
		public event SelvatorEventHandler OnRedirectCall;
		public event SelvatorEventHandler OnDoNotDisturb;
		public event SelvatorEventHandler OnVoiceMail;
		public event VoiceMailListEventHandler OnVoiceMailList;
		public event NewCallEventHandler OnMakeCall;
		public event SelvatorEventHandler OnPickupCall;
		public event SelvatorEventHandler OnAnswerCall;
		public event SelvatorEventHandler OnParkCall;
		public event SelvatorEventHandler OnHoldCall;
		public event SelvatorEventHandler OnRetrieveCall;
		public event SelvatorEventHandler OnAlternateCall;
		public event SelvatorEventHandler OnReconnectCall;
		public event SelvatorEventHandler OnDropCall;
		public event SelvatorEventHandler OnDialDigits;
		public event SelvatorEventHandler OnSingleTransfer;
		public event NewCallEventHandler OnSetupTransfer;
		public event SelvatorEventHandler OnCompleteTransfer;
		public event SelvatorEventHandler OnSingleConference;
		public event NewCallEventHandler OnSetupConference;
		public event SelvatorEventHandler OnCompleteConference;
		public event SelvatorEventHandler OnDropConference;
		public event SelvatorEventHandler OnConferenceCall;
		public event AppDataEventHandler OnApplicationGetData;
		public event SelvatorEventHandler OnApplicationSetData;
		public event CallDataEventHandler OnCallGetData;
		public event CallDataEventHandler OnCallSetData;
		public event SelvatorEventHandler OnFailure;
		public event QueryPhoneConfigEventHandler OnQueryPhoneConfig;
		public event SelvatorEventHandler OnQueryAgentState;
		public event SelvatorEventHandler OnQueryPhoneState;
		public event SelvatorEventHandler OnQueryQueueStats;
		public event RTPStatisticsHandler OnQueryRTPStatistics;
		public event SelvatorEventHandler OnSetAgentState;
		public event SelvatorEventHandler OnSetCallerName;
		public event SelvatorEventHandler OnSetPassword;
		public event RemoteModeEventHandler OnGetRemoteMode;
		public event SelvatorEventHandler OnSetRemoteMode;
		public event EventFilterEventHandler OnGetEventFilter;
		public event SelvatorEventHandler OnSetEventFilter;
		public event SelvatorEventHandler OnSetRTPStatsMode;
		public event SelvatorEventHandler OnSetMessageWaiting;
		public event QueryAgentListEventHandler OnQueryAgentList;
		public event SelvatorEventHandler OnRouteCall;
		public event SelvatorEventHandler OnRoutePlayPrompt;
		public event CollectDigitsEventHandler OnRouteCollectDigits;
		public event NewCallEventHandler OnRouteMakeAutodialCall;
		public event SelvatorEventHandler OnCustom;
		public event MeetmeLoginEventHandler OnMeetmeLogin;
		public event MeetmeEventHandler OnMeetmeLogout;
		public event MeetmeEventHandler OnMeetmeDialout;
		public event MeetmeEventHandler OnMeetmeEnableJoinLeaveTones;
		public event MeetmeEventHandler OnMeetmeMute;
		public event MeetmeEventHandler OnMeetmeLock;
		public event MeetmeEventHandler OnMeetmeHandRaiseAck;
		public event MeetmeEventHandler OnMeetmeDropCall;
		public event MeetmeEventHandler OnMeetmeRollCall;
		public event MeetmeEventHandler OnMeetmeModify;
		public event MeetmeEventHandler OnMeetmeSetCallInfo;
		public event SelvatorEventHandler OnMeetmeOperator;
		public event MeetmeQueryEventHandler OnMeetmeQuery;
		public event MeetmeChangedEventHandler OnMeetmeChangedEvent;
		public event MeetmeCallConnectionEventHandler OnMeetmeCallConnectionEvent;
		#endregion
		
		#region VERIFY_STRPHONE_FILTER
		/// <summary>
		/// Holds the phone string given to the last SetEventFilter call; Open clears it, and
		/// IsMatchingStrPhone compares against it.
		/// </summary>
		private string m_strPhoneFilter = "";
		#endregion

		#region CLASS_PROTOTYPE_VARIABLES
		private bool			m_bSyncEvents;
		private string			m_strClientName;
		private string			m_strClientVersion;
		private string			m_strClientApiVersion;
		/// <summary>
		/// Assignable from within the assembly; this class only reads it, through
		/// ClientVersionMinimum.
		/// </summary>
		internal string			m_strClientVersionMinimum;
		
		private string			m_strApiVer;
		private string			m_strServerVer;
		private int                     m_nPort;
		private bool                    m_bConnected;
		/// <summary>
		/// Null until Open and again after Close. Most operations check it and return false or do
		/// nothing while it is null; ConnectAsync throws instead, and SwapServerIp uses it without
		/// a check.
		/// </summary>
		private SelvatorConnectionMngr	m_ConnMngr;

		private System.Threading.TimerCallback m_tcPing;
		private System.Threading.TimerCallback m_tcAlive;
		/// <summary>
		/// Both timers are created stopped in Open. NotifyConnected starts them, NotifySent and
		/// NotifyReceived push them back, and Disconnect stops them.
		/// </summary>
		private System.Threading.Timer	m_tmPing;
		private int			m_nPingInterval;
		private System.Threading.Timer	m_tmAlive;
		private int                     m_nAliveInterval;
		
		/// <summary>
		/// Index into m_lstServers of the current server, -1 for none. m_SyncServer guards this
		/// index, while the list itself is guarded through its synchronized wrapper.
		/// </summary>
		private int                     m_nServer;
		private System.Threading.ReaderWriterLock m_SyncServer;
		private System.Collections.ArrayList      m_lstServers;
		
		/// <summary>
		/// Error code of the last dispatched event, or the code set by _ConnectWorker after a
		/// failed connect; NotifyConnected treats any nonzero value as a failed connection.
		/// </summary>
		private uint		               m_dwLastError;

		/// <summary>
		/// Both are handed to the connection manager in Open. Connect waits on the first for the
		/// connect result, and Disconnect waits on the second after sending the disconnect message.
		/// </summary>
		private ResetEvent                     m_evWaitConnect;
		private ResetEvent                     m_evWaitSend;
		/// <summary>
		/// Pending replies, keyed as the message type, a dot, then a device name or an invoke ID.
		/// _sendSelvatorAPIMsg adds and removes entries, and NotifyDispatch looks them up and
		/// signals them.
		/// </summary>
		private SelvatorWaitEvents                m_WaitEvents;
		
		private bool                           m_bTraceSendReceiveEnable;
		#endregion
		
		#region INTERNAL_METHODS
		/// <summary>
		/// The field caches the setting so Open can apply it to a manager it creates later; the
		/// getter refreshes the cache from the live manager when there is one.
		/// </summary>
		public bool TraceSendReceiveEnable {
			get { 
				if(m_ConnMngr != null) m_bTraceSendReceiveEnable = m_ConnMngr.TraceSendReceiveEnable;
				
				return m_bTraceSendReceiveEnable; 
			}
			set { 
				m_bTraceSendReceiveEnable = value;
				if(m_ConnMngr != null) m_ConnMngr.TraceSendReceiveEnable = m_bTraceSendReceiveEnable;
			}
		}
		
		#region CONNECT_METHOD
		/// <summary>
		/// Creates the connection manager on the first call only; later calls while a manager
		/// exists return true without touching anything. Otherwise it returns the new manager's
		/// Valid flag, and only a valid manager gets the ping and alive timers.
		/// </summary>
		public bool Open()
		{
			bool bRet = true;
			
			lock(this)
			{
			if(m_ConnMngr == null)
			{
				m_ConnMngr = new SelvatorConnectionMngr(this, m_nPort);
				m_ConnMngr.WaitConnect = m_evWaitConnect;
				m_ConnMngr.WaitSend = m_evWaitSend;
				m_ConnMngr.TraceSendReceiveEnable = m_bTraceSendReceiveEnable;
				// A fresh connection starts with no phone filter.
				m_strPhoneFilter = "";
				
				bRet = m_ConnMngr.Valid;
				if(bRet)
				{
					// Timeout.Infinite as both due time and period creates the timers stopped;
					// NotifyConnected starts them once the connection succeeds.
					m_tmPing = new Timer(m_tcPing, this, Timeout.Infinite, Timeout.Infinite);
					m_tmAlive = new Timer(m_tcAlive, this, Timeout.Infinite, Timeout.Infinite);
				}
			}
			}
			
			return bRet;	
		}
		
		public void Close()
		{
			Close(false);
		}
		
		/// <summary>
		/// bDestroy is true only on the finalizer path. On a normal Close, Disconnect runs first
		/// with notify requested, so the disconnect message can still go out through the manager
		/// before the manager is finished and disposed; the wait table is emptied last.
		/// </summary>
		private void Close(bool bDestroy)
		{
			lock(this)
			{
			Disconnect(true, bDestroy);
			
			// On the finalizer path the timers are left as they are rather than disposed.
			if(!bDestroy && m_tmAlive != null)
			{
				m_tmAlive.Dispose();
				m_tmAlive = null;
			}

			if(!bDestroy && m_tmPing != null)
			{
				m_tmPing.Dispose();
				m_tmPing = null;
			}
				
			if(m_ConnMngr != null)
			{
				m_ConnMngr.Finish();
				m_ConnMngr.Dispose();
				m_ConnMngr = null;
			}
			
			// Clears the pending waits so no entry from this connection carries over to a later
			// one.
			m_WaitEvents.Empty();
			}
		}
		#endregion
		
		#region CONNECTION_METHODS
		/// <summary>
		/// Returns false when Open has not created a manager or the manager's Connect call fails,
		/// and true at once when already connected. Otherwise it waits up to 6000 ms for the
		/// connect event and returns m_bConnected, which NotifyConnected sets only when the last
		/// error is zero; a timeout returns false.
		/// </summary>
		public bool Connect()
		{
			lock(this)
			{
			if(m_ConnMngr == null) return false;
			if(IsConnected) return true;
			
			// Reset before starting, so a signal left over from an earlier attempt cannot end this
			// wait early.
			m_evWaitConnect.Reset();
			if(m_ConnMngr.Connect())
			{
				// The lock stays held during this wait. NotifyConnected takes no lock, so it can
				// still run and set m_bConnected in the meantime.
				if(m_evWaitConnect.WaitOne(6000, true))
				{
					return m_bConnected;
				}
			}
			return false;
			}
		}

		private delegate void _ConnectWorkerDelegate();
		
		/// <summary>
		/// Runs Connect on a pool thread for ConnectAsync. On failure it makes sure m_dwLastError
		/// is nonzero, so the following NotifyConnected call leaves m_bConnected false and raises
		/// OnConnect reporting the failure instead of marking the client connected.
		/// </summary>
		private void _ConnectWorker()
		{
			lock(this)
			{
			bool bRet = Connect();
			if(!bRet)
			{
				// 41 is used only as the failure code when no other error was recorded; an error
				// already stored by a dispatched event is kept.
				if(m_dwLastError == 0) m_dwLastError = 41;
				NotifyConnected();
			}
			}
		}
		
		/// <summary>
		/// Completion callback for ConnectAsync's BeginInvoke. When the async state is the worker
		/// delegate, EndInvoke ends the call and any exception it rethrows is swallowed; any other
		/// state, including the null that ConnectAsync passes, is ignored.
		/// </summary>
		public static void _ConnectWorker_CallbackHandler(IAsyncResult result)
		{
			try {
                                _ConnectWorkerDelegate exception = result.AsyncState as _ConnectWorkerDelegate;
                                if(exception != null)
					exception.EndInvoke(result);
                        } catch{}
		}
		
		/// <summary>
		/// Forwards to the manager without a null check, so it has to follow Open.
		/// </summary>
		public void SwapServerIp(string newMasterServerIP)
		{
			m_ConnMngr.SwapServerIp(newMasterServerIP);
		}
		
		/// <summary>
		/// Returns at once; the connection result arrives only through OnConnect. Throws if Open
		/// has not been called. Delegate BeginInvoke works only on .NET Framework; newer runtimes
		/// throw PlatformNotSupportedException for it, and the Notify methods rely on it as well.
		/// </summary>
		public void ConnectAsync()
		{
			lock(this)
			{
			if(m_ConnMngr == null) throw (new Exception("ConnectAsync() cannot be called because: m_ConnMngr == null"));
			_ConnectWorkerDelegate deleg = new _ConnectWorkerDelegate(_ConnectWorker);
			deleg.BeginInvoke(new AsyncCallback(_ConnectWorker_CallbackHandler), null);
			}
		}
		
		/// <summary>
		/// bNotify only decides whether the disconnect message is sent; this public form always
		/// raises OnDisconnect when a connection is dropped.
		/// </summary>
		public void Disconnect(bool bNotify)
		{
			Disconnect(bNotify, false);
		}

		/// <summary>
		/// Stops both timers. Then, only if connected, it marks the client disconnected, resets the
		/// manager, optionally sends the disconnect message, clears the active server and raises
		/// OnDisconnect. Calling it again while already disconnected only stops the timers.
		/// </summary>
		private void Disconnect(bool bNotify, bool bDestroy)
		{
			lock(this)
			{
			if(m_ConnMngr == null) return;
			
			if(!bDestroy && m_tmPing != null) m_tmPing.Change(Timeout.Infinite, Timeout.Infinite);
			if(!bDestroy && m_tmAlive != null) m_tmAlive.Change(Timeout.Infinite, Timeout.Infinite);
			
			if(m_bConnected)
			{
				// Cleared first: from here on, NotifyDispatch still signals waiters but raises no
				// events, and SendCustom and _sendSelvatorAPIMsg refuse to send.
				m_bConnected = false;
				m_ConnMngr.Reset();
				
				// Sends the disconnect message and waits up to 10000 ms on the send event. The
				// event is reset beforehand so an old signal cannot end the wait, and a timeout
				// does not stop the rest of the disconnection.
				if(!bDestroy && bNotify)
				{
					m_evWaitSend.Reset();
					SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DISCONNECT, 0, 0xFFFFFFFF);
					m_ConnMngr.Send(msg);
					m_evWaitSend.WaitOne(10000, false);
				}
				
				// The server name is read before the index is cleared, so OnDisconnect can still
				// report which server was dropped; the event is built with m_bConnected, which is
				// already false here.
				string strServer = ActiveServer;
				ActiveServerIndex = -1;

				if(!bDestroy && OnDisconnect != null)
				{
					Delegate[] hEvents = OnDisconnect.GetInvocationList();
					if(hEvents != null && hEvents.Length > 0)
					{
						SelvatorConnectionEvent msg = new SelvatorConnectionEvent(strServer, m_bConnected, System.DateTime.Now);
						
						foreach (Delegate handler in hEvents)
						{
							// m_SyncObj is read again for each handler, so a provider delegate
							// decides per handler whether that handler is marshalled or started on
							// the thread pool.
							if(m_SyncObj != null)
							{
								m_SyncObj.BeginInvoke(handler, new object[]{this, msg});
							}
							else
							{
								// This return also skips the remaining handlers and simply ends
								// Disconnect, since nothing follows the loop.
								if(m_onlySynchronized) return;							
								((ConnectionEventHandler)handler).BeginInvoke(this, msg, null, null);
							}
						}
					}
				}
			}
			}
		}
		#endregion
		
		#region SERVER_METHODS
		/// <summary>
		/// Empties the server list through its synchronized wrapper, then resets the active index
		/// to -1 under the writer lock.
		/// </summary>
		public void ClearServerList()
		{
			IList lstServers = ArrayList.Synchronized(m_lstServers);
			lstServers.Clear();
			
			// AcquireWriterLock throws ApplicationException if the lock is not obtained within
			// 5000 ms. Because that call sits outside the try, the finally never releases a lock
			// that was not taken. The same pattern guards every access to m_nServer.
			m_SyncServer.AcquireWriterLock(5000);
			try {
			m_nServer = -1;
			} finally {
			m_SyncServer.ReleaseWriterLock();
			}
		}
		
		/// <summary>
		/// Appends to the end, so servers keep registration order, which is the order the index in
		/// ActiveServer refers to; duplicates are stored as given.
		/// </summary>
		public void RegisterServer(string strIP)
		{
			IList lstServers = ArrayList.Synchronized(m_lstServers);
			lstServers.Add(strIP);
		}
		#endregion
		
		#region PING_METHODS
		/// <summary>
		/// Ping timer callback, run on a pool thread. Nothing waits for a reply to the ping, and
		/// the null check covers a timer that fires after Close has cleared the manager.
		/// </summary>
		private void OnSendPing(object state)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_PING, 0, 0xFFFFFFFF);
			
			if(m_ConnMngr != null) m_ConnMngr.Send(msg);
		}
		#endregion

		#region ALIVE_METHODS
		/// <summary>
		/// Fires when nothing has been received for a whole alive interval. It passes false, so no
		/// disconnect message is sent, but OnDisconnect is still raised.
		/// </summary>
		private void OnAliveTimeout(object state)
		{
			Disconnect(false);
		}
		#endregion

		#region NOTIFY_METHODS
		/// <summary>
		/// Marks the client connected and starts both timers only when no error has been recorded.
		/// In either case OnConnect is raised with the resulting connected flag and the active
		/// server name. The timers must already exist, so this depends on a successful Open.
		/// </summary>
		public void NotifyConnected()
		{
			if(m_dwLastError == 0)
			{
				m_bConnected = true;
				
				// With the defaults, the first ping is due 30000 ms from now and the alive timeout
				// 35000 ms from now, and both repeat at those periods unless traffic pushes them
				// back.
				m_tmPing.Change(m_nPingInterval, m_nPingInterval);
				m_tmAlive.Change(m_nAliveInterval, m_nAliveInterval);
			}
			
			if(OnConnect != null)
			{
				Delegate[] hEvents = OnConnect.GetInvocationList();
				if(hEvents != null && hEvents.Length > 0)
				{
					SelvatorConnectionEvent msg = new SelvatorConnectionEvent(ActiveServer, m_bConnected, System.DateTime.Now);
					
					foreach (Delegate handler in hEvents)
					{
						if(m_SyncObj != null)
						{
							m_SyncObj.BeginInvoke(handler, new object[]{this, msg});
						}
						else
						{
							if(m_onlySynchronized) return;							
							((ConnectionEventHandler)handler).BeginInvoke(this, msg, null, null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles every incoming event and response. It records the error code, wakes a caller
		/// waiting for the message in _sendSelvatorAPIMsg, and then, only while connected, raises
		/// the matching public event. Adding a message type means keeping three switches
		/// consistent: the device switch below, GetEventDelegates, and the thread-pool dispatch
		/// switch.
		/// </summary>
		public void NotifyDispatch(SelvatorEvent e)
		{
			// Every event overwrites the last error, unsolicited ones included, so LastError
			// reflects the most recent message rather than the most recent command.
			m_dwLastError = e.Error;

			string strDevice = "";
			// Builds the same key that _sendSelvatorAPIMsg registered. For the seven unsolicited
			// event types the key uses the agent, queue or device name inside the event; for every
			// other type it uses the invoke ID. Example: an agent event for agent 1001 looks up
			// "<agent event type>.1001", which is the key that QueryAgentState with strAgent 1001
			// waits on.
			switch(e.MsgType)
			{
			case SelvatorAPIConst.SELVATOR_AGENT_EVENT:
				strDevice = ((SelvatorAgentState)e).strAgent;
				break;
			case SelvatorAPIConst.SELVATOR_CALL_CONNECTION_EVENT:
				strDevice = ((SelvatorCallConnectionEvent)e).Device;
				break;
			case SelvatorAPIConst.SELVATOR_QUEUE_STATS_EVENT:
				strDevice = ((SelvatorQueueStats)e).strQueue;
				break;
			case SelvatorAPIConst.SELVATOR_PHONE_STATE_EVENT:
				strDevice = ((SelvatorPhoneState)e).strDevice;
				break;
			case SelvatorAPIConst.SELVATOR_CALL_MEDIA_EVENT:
				strDevice = ((SelvatorCallMediaEvent)e).strDevice;
				break;
			case SelvatorAPIConst.SELVATOR_CLIENT_MONITOR_EVENT:
				strDevice = ((SelvatorClientMonitor)e).strDevice;
				break;
			case SelvatorAPIConst.SELVATOR_DATA_INTERFACE_EVENT:
			        strDevice = ((SelvatorInterfaceData)e).strDevice;
				break;
			default:
				strDevice = e.InvokeID.ToString();
				break;
			}
			
			ResetEvent ev = null;
			// A null or empty device name means no waiter is looked up at all.
			if(strDevice != null && strDevice.Length > 0) ev = m_WaitEvents.Get(e.MsgType + "." + strDevice);
			
			if(ev != null)
			{
				bool bSignal;
				// A reply counts as a success when it carries no error. A secure-login response
				// with a stale-nonce or authentication-required error also counts, because those
				// replies carry the nonce that LoginSecure passes back to its caller.
				if(e.Error == SelvatorAPIConst.SELVATOR_ERROR_NONE)
					bSignal = true;
				else
				{
					if(e.MsgType == SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_RSP && (e.Error == SelvatorAPIConst.SELVATOR_ERROR_STALE_NONCE || e.Error == SelvatorAPIConst.SELVATOR_ERROR_AUTHENTICATION_REQUIRED))
						bSignal = true;
					else
						bSignal = false;
				}
				// The response is attached before Set, so the waiting thread can read it as soon
				// as it wakes.
				ev.ResponseData = e;
				ev.Set(bSignal);
			}
			
			// Waiters are served even while disconnected, but no public event is raised then.
			if(!m_bConnected) return;
			
			Delegate[] hEvents = null;
			// Two message types carry more than one event class, so their handler list is chosen
			// by the object's runtime type instead of by GetEventDelegates.
			switch(e.MsgType)
			{
			case SelvatorAPIConst.SELVATOR_MEETME_CONFERENCE_EVENT:
				if(e as SelvatorMeetmeChangedEvent != null)
				{
					if(OnMeetmeChangedEvent != null) hEvents = OnMeetmeChangedEvent.GetInvocationList();
				}
				else if(e as SelvatorMeetmeCallConnectionEvent != null)
				{
					if(OnMeetmeCallConnectionEvent != null) hEvents = OnMeetmeCallConnectionEvent.GetInvocationList();
				}
				break;
			case SelvatorAPIConst.SELVATOR_VOICE_MAIL_RSP:
				if(e as SelvatorVoiceMailList != null)
				{
					if(OnVoiceMailList != null) hEvents = OnVoiceMailList.GetInvocationList();
				}
				else
				{
					if(OnVoiceMail != null) hEvents = OnVoiceMail.GetInvocationList();
				}
				break;
			default:
				hEvents = GetEventDelegates(e.MsgType);
				break;
			}
			
			if(hEvents != null && hEvents.Length > 0)
			{
				foreach (Delegate handler in hEvents)
				{
					// With a synchronizing object, ExecuteSyncEvents chooses Invoke, which blocks
					// this thread until the handler has run, or BeginInvoke, which only queues it;
					// both pass the untyped event.
					if(m_SyncObj != null)
					{
						if(m_bSyncEvents)
							m_SyncObj.Invoke(handler, new object[]{this, e});
						else
							m_SyncObj.BeginInvoke(handler, new object[]{this, e});
					}
					else
					{
						// Without a synchronizing object each handler is started on the thread
						// pool, so handlers for consecutive events can run concurrently and out of
						// order.
						if(m_onlySynchronized) return;						
						// Each case casts to the delegate type of the event chosen above, and
						// message types not listed fall to the base SelvatorEventHandler. A
						// voice-mail response that is not a list reaches OnVoiceMail handlers with
						// the base event.
						switch(e.MsgType)
						{
						case SelvatorAPIConst.SELVATOR_AGENT_EVENT:   ((AgentStateEventHandler)handler).BeginInvoke(this, (SelvatorAgentState)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_CALL_CONNECTION_EVENT:   ((CallConnectionsEventHandler)handler).BeginInvoke(this, (SelvatorCallConnectionEvent)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_QUEUE_STATS_EVENT:   ((QueueStatsEventHandler)handler).BeginInvoke(this, (SelvatorQueueStats)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_PHONE_STATE_EVENT:   ((PhoneStateEventHandler)handler).BeginInvoke(this, (SelvatorPhoneState)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_CALL_MEDIA_EVENT:   ((CallMediaEventHandler)handler).BeginInvoke(this, (SelvatorCallMediaEvent)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_MEETME_CONFERENCE_EVENT:
							if(e as SelvatorMeetmeChangedEvent != null)
							{
								((MeetmeChangedEventHandler)handler).BeginInvoke(this, (SelvatorMeetmeChangedEvent)e, null, null);
							}
							else if(e as SelvatorMeetmeCallConnectionEvent != null)
							{
								((MeetmeCallConnectionEventHandler)handler).BeginInvoke(this, (SelvatorMeetmeCallConnectionEvent)e, null, null);
							}
							break;
						case SelvatorAPIConst.SELVATOR_CLIENT_MONITOR_EVENT:   ((ClientMonitorEventHandler)handler).BeginInvoke(this, (SelvatorClientMonitor)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_DATA_INTERFACE_EVENT:   ((InterfaceDataEventHandler)handler).BeginInvoke(this, (SelvatorInterfaceData)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_MONITOR_START_RSP:  ((MonitorStartEventHandler)handler).BeginInvoke(this, (SelvatorMonitorStartEvent)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_RSP:  ((SecureMonitorStartEventHandler)handler).BeginInvoke(this, (SelvatorSecureMonitorStartEvent)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_QUERY_SECONDARY_PHONES_RSP:  ((SecondaryPhonesQueryEventHandler)handler).BeginInvoke(this, (SelvatorSecondaryPhonesQuery)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_GET_CALL_FORWARDING_RSP:  ((CallForwardingEventHandler)handler).BeginInvoke(this, (SelvatorCallForwarding)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_QUERY_AGENT_LIST_RSP:  ((QueryAgentListEventHandler)handler).BeginInvoke(this, (SelvatorAgentList)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_COLLECT_DIGITS_RSP:  ((CollectDigitsEventHandler)handler).BeginInvoke(this, (SelvatorCollectDigits)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_MAKE_CALL_RSP:
						case SelvatorAPIConst.SELVATOR_SETUP_TRANSFER_RSP:
						case SelvatorAPIConst.SELVATOR_SETUP_CONFERENCE_RSP:
						case SelvatorAPIConst.SELVATOR_MAKE_AUTODIAL_CALL_RSP: 
							((NewCallEventHandler)handler).BeginInvoke(this, (SelvatorNewCallEvent)e, null, null); 
							break;
						case SelvatorAPIConst.SELVATOR_GET_CALL_DATA_RSP:  ((CallDataEventHandler)handler).BeginInvoke(this, (SelvatorCallData)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_SET_CALL_DATA_RSP:  ((CallDataEventHandler)handler).BeginInvoke(this, (SelvatorCallData)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_GET_EVENT_FILTER_RSP:  ((EventFilterEventHandler)handler).BeginInvoke(this, (SelvatorEventFilter)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_QUERY_PHONE_CONFIG_RSP:  ((QueryPhoneConfigEventHandler)handler).BeginInvoke(this, (SelvatorPhoneConfig)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_GET_REMOTE_MODE_RSP:  ((RemoteModeEventHandler)handler).BeginInvoke(this, (SelvatorRemoteMode)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_QUERY_RTP_STATISTICS_RSP:  ((RTPStatisticsHandler)handler).BeginInvoke(this, (SelvatorRTPStatistics)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_VOICE_MAIL_RSP:
							if(e as SelvatorVoiceMailList != null)
							{
								((VoiceMailListEventHandler)handler).BeginInvoke(this, (SelvatorVoiceMailList)e, null, null);
							}
							else
							{
								((SelvatorEventHandler)handler).BeginInvoke(this, e, null, null);
							}
							break;
						case SelvatorAPIConst.SELVATOR_GET_APPLICATION_DATA_RSP:  ((AppDataEventHandler)handler).BeginInvoke(this, (SelvatorApplicationData)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_MEETME_MONITOR_START_RSP:  ((MeetmeLoginEventHandler)handler).BeginInvoke(this, (SelvatorMeetmeLoginEvent)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_MEETME_QUERY_RSP:  ((MeetmeQueryEventHandler)handler).BeginInvoke(this, (SelvatorMeetmeQueryEvent)e, null, null); break;
						case SelvatorAPIConst.SELVATOR_MEETME_DROP_CALL_RSP:
						case SelvatorAPIConst.SELVATOR_MEETME_LOCK_RSP:
						case SelvatorAPIConst.SELVATOR_MEETME_MODIFY_RSP:
						case SelvatorAPIConst.SELVATOR_MEETME_MONITOR_STOP_RSP:
						case SelvatorAPIConst.SELVATOR_MEETME_MUTE_RSP:
						case SelvatorAPIConst.SELVATOR_MEETME_ROLL_CALL_RSP:
						case SelvatorAPIConst.SELVATOR_MEETME_SET_CALL_INFO_RSP:
						case SelvatorAPIConst.SELVATOR_MEETME_HAND_RAISE_ACK_RSP:
						case SelvatorAPIConst.SELVATOR_MEETME_DIALOUT_RSP:
						case SelvatorAPIConst.SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_RSP:
							((MeetmeEventHandler)handler).BeginInvoke(this, (SelvatorMeetmeEvent)e, null, null);
							break;

						default: ((SelvatorEventHandler)handler).BeginInvoke(this, e, null, null); break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Maps a message type to the invocation list of the event it raises, or to null when
		/// nobody has subscribed. Any type without a case here goes to OnCustom.
		/// </summary>
		private Delegate[] GetEventDelegates(uint uEventType)
		{
			switch(uEventType)
			{
			case SelvatorAPIConst.SELVATOR_AGENT_EVENT:   if(OnAgentStateEvent != null) return OnAgentStateEvent.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_QUEUE_STATS_EVENT:   if(OnQueueStatsEvent != null) return OnQueueStatsEvent.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_PHONE_STATE_EVENT:   if(OnPhoneStateEvent != null) return OnPhoneStateEvent.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_CALL_CONNECTION_EVENT:   if(OnCallConnectionEvent != null) return OnCallConnectionEvent.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_CALL_MEDIA_EVENT:   if(OnCallMediaEvent != null) return OnCallMediaEvent.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_CLIENT_MONITOR_EVENT:   if(OnClientMonitorEvent != null) return OnClientMonitorEvent.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_DATA_INTERFACE_EVENT:   if(OnInterfaceDataEvent != null) return OnInterfaceDataEvent.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MONITOR_START_RSP:  if(OnLogin != null) return OnLogin.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_RSP:  if(OnLoginSecure != null) return OnLoginSecure.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MONITOR_STOP_RSP:  if(OnLogout != null) return OnLogout.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_QUERY_SECONDARY_PHONES_RSP:  if(OnQuerySecondaryPhones != null) return OnQuerySecondaryPhones.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_GET_CALL_FORWARDING_RSP:  if(OnGetForwarding != null) return OnGetForwarding.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_CALL_FORWARDING_RSP:  if(OnSetForwarding != null) return OnSetForwarding.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_REDIRECT_CALL_RSP:  if(OnRedirectCall != null) return OnRedirectCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_DO_NOT_DISTURB_RSP:  if(OnDoNotDisturb != null) return OnDoNotDisturb.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_VOICE_MAIL_RSP:  if(OnVoiceMail != null) return OnVoiceMail.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MAKE_CALL_RSP:  if(OnMakeCall != null) return OnMakeCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_PICKUP_CALL_RSP:  if(OnPickupCall != null) return OnPickupCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_ANSWER_CALL_RSP:  if(OnAnswerCall != null) return OnAnswerCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_PARK_CALL_RSP:  if(OnParkCall != null) return OnParkCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_HOLD_CALL_RSP:  if(OnHoldCall != null) return OnHoldCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_RETRIEVE_CALL_RSP:  if(OnRetrieveCall != null) return OnRetrieveCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_ALTERNATE_CALL_RSP:  if(OnAlternateCall != null) return OnAlternateCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_RECONNECT_CALL_RSP:  if(OnReconnectCall != null) return OnReconnectCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_DROP_CONNECTION_RSP:  if(OnDropCall != null) return OnDropCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_DIAL_DIGITS_RSP:  if(OnDialDigits != null) return OnDialDigits.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SINGLE_STEP_TRANSFER_RSP:  if(OnSingleTransfer != null) return OnSingleTransfer.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SETUP_TRANSFER_RSP:  if(OnSetupTransfer != null) return OnSetupTransfer.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_COMPLETE_TRANSFER_RSP:  if(OnCompleteTransfer != null) return OnCompleteTransfer.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SETUP_CONFERENCE_RSP:  if(OnSetupConference != null) return OnSetupConference.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_COMPLETE_CONFERENCE_RSP:  if(OnCompleteConference != null) return OnCompleteConference.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_CONFERENCE_CALL_RSP:  if(OnConferenceCall != null) return OnConferenceCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_DROP_CONFERENCE_CONNECTION_RSP:  if(OnDropConference != null) return OnDropConference.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SINGLE_STEP_CONFERENCE_RSP:  if(OnSingleConference != null) return OnSingleConference.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_GET_CALL_DATA_RSP:  if(OnCallGetData != null) return OnCallGetData.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_CALL_DATA_RSP:  if(OnCallSetData != null) return OnCallSetData.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_GET_APPLICATION_DATA_RSP:  if(OnApplicationGetData != null) return OnApplicationGetData.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_APPLICATION_DATA_RSP:  if(OnApplicationSetData != null) return OnApplicationSetData.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_FAILURE_RSP:  if(OnFailure != null) return OnFailure.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_QUERY_PHONE_CONFIG_RSP:  if(OnQueryPhoneConfig != null) return OnQueryPhoneConfig.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_QUERY_AGENT_STATE_RSP:  if(OnQueryAgentState != null) return OnQueryAgentState.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_QUERY_PHONE_STATE_RSP:  if(OnQueryPhoneState != null) return OnQueryPhoneState.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_QUERY_QUEUE_STATS_RSP:  if(OnQueryQueueStats != null) return OnQueryQueueStats.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_QUERY_RTP_STATISTICS_RSP:  if(OnQueryRTPStatistics != null) return OnQueryRTPStatistics.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_AGENT_STATE_RSP:  if(OnSetAgentState != null) return OnSetAgentState.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_CALLER_NAME_RSP:  if(OnSetCallerName != null) return OnSetCallerName.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_PASSWORD_RSP:  if(OnSetPassword != null) return OnSetPassword.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_GET_REMOTE_MODE_RSP:  if(OnGetRemoteMode != null) return OnGetRemoteMode.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_REMOTE_MODE_RSP:  if(OnSetRemoteMode != null) return OnSetRemoteMode.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_GET_EVENT_FILTER_RSP:  if(OnGetEventFilter != null) return OnGetEventFilter.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_EVENT_FILTER_RSP:  if(OnSetEventFilter != null) return OnSetEventFilter.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_RTP_STATISTICS_MODE_RSP:  if(OnSetRTPStatsMode != null) return OnSetRTPStatsMode.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_SET_MESSAGE_WAITING_RSP:  if(OnSetMessageWaiting != null) return OnSetMessageWaiting.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_QUERY_AGENT_LIST_RSP:  if(OnQueryAgentList != null) return OnQueryAgentList.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_ROUTE_CALL_RSP:  if(OnRouteCall != null) return OnRouteCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_PLAY_PROMPT_RSP:  if(OnRoutePlayPrompt != null) return OnRoutePlayPrompt.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_COLLECT_DIGITS_RSP:  if(OnRouteCollectDigits != null) return OnRouteCollectDigits.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MAKE_AUTODIAL_CALL_RSP:  if(OnRouteMakeAutodialCall != null) return OnRouteMakeAutodialCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_MONITOR_START_RSP:  if(OnMeetmeLogin != null) return OnMeetmeLogin.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_MONITOR_STOP_RSP:  if(OnMeetmeLogout != null) return OnMeetmeLogout.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_DIALOUT_RSP:  if(OnMeetmeDialout != null) return OnMeetmeDialout.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_RSP:  if(OnMeetmeEnableJoinLeaveTones != null) return OnMeetmeEnableJoinLeaveTones.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_MUTE_RSP:  if(OnMeetmeMute != null) return OnMeetmeMute.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_LOCK_RSP:  if(OnMeetmeLock != null) return OnMeetmeLock.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_HAND_RAISE_ACK_RSP:  if(OnMeetmeHandRaiseAck != null) return OnMeetmeHandRaiseAck.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_DROP_CALL_RSP:  if(OnMeetmeDropCall != null) return OnMeetmeDropCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_ROLL_CALL_RSP:  if(OnMeetmeRollCall != null) return OnMeetmeRollCall.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_MODIFY_RSP:  if(OnMeetmeModify != null) return OnMeetmeModify.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_SET_CALL_INFO_RSP:  if(OnMeetmeSetCallInfo != null) return OnMeetmeSetCallInfo.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_OPERATOR_RSP:  if(OnMeetmeOperator != null) return OnMeetmeOperator.GetInvocationList(); break;
			case SelvatorAPIConst.SELVATOR_MEETME_QUERY_RSP:  if(OnMeetmeQuery != null) return OnMeetmeQuery.GetInvocationList(); break;
			// Null when OnCustom has no subscribers, in which case messages of unmapped types
			// raise nothing.
			default: if(OnCustom != null) return OnCustom.GetInvocationList();
				break;
			}
			
			return null;
		}
		
		/// <summary>
		/// Called after a message has been sent. Any outgoing message except a ping or a disconnect
		/// restarts the ping timer, so pings only go out after a full ping interval with nothing
		/// else sent. OnSend receives a fresh event carrying the message's invoke ID, type and
		/// sequence.
		/// </summary>
		public void NotifySent(SelvatorAPIMsg msg)
		{
			if(IsConnected)
			{
				// Example: with a 30000 ms interval, a command sent 20000 ms after the previous
				// one moves the next ping to 30000 ms after that command.
				if(msg.MsgType != SelvatorAPIConst.SELVATOR_PING && msg.MsgType != SelvatorAPIConst.SELVATOR_DISCONNECT)
				{
					m_tmPing.Change(m_nPingInterval, m_nPingInterval);
				}
			}
			
			if(OnSend != null)
			{
				SelvatorEvent msgSent = new SelvatorEvent();
				
				msgSent.InvokeID = msg.InvokeID;
				msgSent.MsgType = msg.MsgType;
				msgSent.MsgSeq = msg.MsgSeq;
				msgSent.EventTime = System.DateTime.Now;
				
				Delegate[] hEvents = OnSend.GetInvocationList();
				if(hEvents != null && hEvents.Length > 0)
				{
					foreach (Delegate handler in hEvents)
					{
						if(m_SyncObj != null)
						{
							m_SyncObj.BeginInvoke(handler, new object[]{this, msgSent});	
						}
						else
						{
							if(m_onlySynchronized) return;							
							((SelvatorEventHandler)handler).BeginInvoke(this, msgSent, null, null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Called for every received message. Anything but a disconnect restarts the alive timer,
		/// pings included, so OnAliveTimeout fires only after a full alive interval with nothing
		/// received. OnReceive gets a fresh event with the message's header fields.
		/// </summary>
		public void NotifyReceived(SelvatorAPIMsg msg)
		{
			if(IsConnected)
			{
				if(msg.MsgType != SelvatorAPIConst.SELVATOR_DISCONNECT)
				{
					m_tmAlive.Change(m_nAliveInterval, m_nAliveInterval);
				}
			}
			
			if(OnReceive != null)
			{
				SelvatorEvent msgRecv = new SelvatorEvent();
				
				msgRecv.InvokeID = msg.InvokeID;
				msgRecv.MsgType = msg.MsgType;
				msgRecv.MsgSeq = msg.MsgSeq;
				msgRecv.EventTime = System.DateTime.Now;
				
				Delegate[] hEvents = OnReceive.GetInvocationList();
				if(hEvents != null && hEvents.Length > 0)
				{
					foreach (Delegate handler in hEvents)
					{
						if(m_SyncObj != null)
						{
							m_SyncObj.BeginInvoke(handler, new object[]{this, msgRecv});	
						}
						else
						{
							if(m_onlySynchronized) return;							
							((SelvatorEventHandler)handler).BeginInvoke(this, msgRecv, null, null);
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region OPERATORS
		/// <summary>
		/// Setting true calls Open and setting false calls Close, ignoring Open's result. Reading
		/// returns the manager's own Active flag, or false when there is no manager.
		/// </summary>
		public bool Active
		{
			get { return m_ConnMngr != null ? m_ConnMngr.Active : false; }
			set
			{
				if(value) Open(); else Close();
			}
		}

		/// <summary>
		/// Reads the index under the reader lock, then walks the list under its SyncRoot to that
		/// position. Example: with servers a and b registered and index 1 it returns b; with index
		/// -1 or 5 it returns an empty string.
		/// </summary>
		public string ActiveServer
		{
			get
			{
				int nServer = -1;
				m_SyncServer.AcquireReaderLock(5000);
				try {
				nServer = m_nServer;
				} finally {
				m_SyncServer.ReleaseReaderLock();
				}
				
				if(nServer >= 0)
				{
					IList lstServers = ArrayList.Synchronized(m_lstServers);
					lock (lstServers.SyncRoot)
					{
						IEnumerator ie = m_lstServers.GetEnumerator();
						for(int n = 0;ie.MoveNext();n++)
						{
							if(n == nServer) return (string)ie.Current;
						}
					}
				}
				
				return "";
			}
		}

		/// <summary>
		/// The setter stores any value without checking it against the list; ActiveServer turns an
		/// out-of-range index into an empty string.
		/// </summary>
		public int ActiveServerIndex
		{
			get
			{
				int nServer = -1;
				m_SyncServer.AcquireReaderLock(5000);
				try {
				nServer = m_nServer;
				} finally {
				m_SyncServer.ReleaseReaderLock();
				}
				
				return nServer;
			}
			set
			{
				m_SyncServer.AcquireWriterLock(5000);
				try {
				m_nServer = value;
				} finally {
				m_SyncServer.ReleaseWriterLock();
				}
			}
		}
		
		/// <summary>
		/// Returns the underlying list itself, so changes made through this reference bypass the
		/// synchronized wrapper that RegisterServer and ClearServerList use.
		/// </summary>
		public ArrayList Servers
		{
			get { return this.m_lstServers; }
		}
		
		/// <summary>
		/// A plain read with no lock; the flag changes only in NotifyConnected and Disconnect.
		/// </summary>
		public bool IsConnected
		{
			get { return m_bConnected; }
		}

		public string ClientName
		{
			get { return m_strClientName; }
			set { m_strClientName = value; }
		}
		
		public string ClientVersion
		{
			get { return m_strClientVersion; }
			set { m_strClientVersion = value; }
		}
		
		public string ClientApiVersion
		{
			get { return m_strClientApiVersion; }
			set { m_strClientApiVersion = value; }
		}
		
		public string ClientVersionMinimum
		{
			get { return m_strClientVersionMinimum; }
		}

		public uint LastError
		{
			get { return m_dwLastError; }
			set { m_dwLastError = value; }
		}

		public string ApiVersion
		{
			get { return m_strApiVer; }
			set { m_strApiVer = value; }
		}

		public string ServerVersion
		{
			get { return m_strServerVer; }
			set { m_strServerVer = value; }
		}

		/// <summary>
		/// Returns the same field as ServerVersion.
		/// </summary>
		public string ServerBuildNumber
		{
			get { return m_strServerVer; }
		}
		
		public string ClientBuildNumber
		{
			get { return "8.0.1.464"; }
		}

		public int Port
		{
			get { return m_nPort; }
			set { m_nPort = value; }
		}		
		
		/// <summary>
		/// The alive interval always follows as the ping interval plus 5000 ms, so setting 10000
		/// gives 15000. Running timers keep their old periods until the next Change call from
		/// NotifyConnected, NotifySent or NotifyReceived.
		/// </summary>
		public int KeepAlivetimeout
		{
			get { return m_nPingInterval; }
			set
			{
				m_nPingInterval = value;
				m_nAliveInterval = m_nPingInterval + 5000;
			}
		}
		
		/// <summary>
		/// Reading returns the provider's object when a provider is registered; writing only stores
		/// the fallback object.
		/// </summary>
		public ISynchronizeInvoke SynchronizingObject
		{
			get { return m_SyncObj; }
			set { m_SyncObj = value; }
		}
		
		/// <summary>
		/// Applies only to events raised from NotifyDispatch through a synchronizing object;
		/// connect, disconnect, send and receive notifications always use BeginInvoke.
		/// </summary>
		public bool ExecuteSyncEvents
		{
			get { return m_bSyncEvents; }
			set { m_bSyncEvents = value; }
		}
		#endregion
		
		#region INT_COMMAND_METHODS
		/// <summary>
		/// Interlocked.Increment returns the new value, so the first ID after construction is 1.
		/// When the int passes its maximum it wraps to its minimum, and the uint cast turns that
		/// into 2147483648, so IDs keep counting upward through the unsigned range.
		/// </summary>
		private uint _getNextInvokeID()
		{
			return (uint)System.Threading.Interlocked.Increment(ref m_InvokeID);
		}
		
		/// <summary>
		/// Overload for responses matched by invoke ID. For the unsolicited event types the empty
		/// device would leave the key as just the type and a dot.
		/// </summary>
		private bool _sendSelvatorAPIMsg(SelvatorAPIMsg msg, uint RSPcode, int nWait, SelvatorEvent evResponse)
		{
			return _sendSelvatorAPIMsg("", msg, RSPcode, nWait, evResponse);
		}

		/// <summary>
		/// Sends one command and optionally waits for its reply. With nWait 0 it returns true once
		/// the message is handed to the manager, and any reply arrives only through the events.
		/// With a positive nWait it registers a wait entry before sending, waits up to nWait ms and
		/// copies the reply into evResponse. The whole call, wait included, runs inside lock(this).
		/// </summary>
		private bool _sendSelvatorAPIMsg(string strDevice, SelvatorAPIMsg msg, uint RSPcode, int nWait, SelvatorEvent evResponse)
		{
			lock(this)
			{
			// When disconnected or after Close, nothing is sent and false is returned.
			if(!IsConnected || m_ConnMngr == null) return false;
			ResetEvent evPending = null;
			
			if(nWait > 0)
			{
				// The seven unsolicited event types are matched by device name and every other
				// response by invoke ID, matching how NotifyDispatch builds its keys. Example:
				// QueryQueueStats for queue 500 waits on "<queue stats type>.500", so any
				// queue-stats event for that queue ends the wait, requested or not.
				switch(RSPcode)
				{
				case SelvatorAPIConst.SELVATOR_AGENT_EVENT:
				case SelvatorAPIConst.SELVATOR_CALL_CONNECTION_EVENT:
				case SelvatorAPIConst.SELVATOR_QUEUE_STATS_EVENT:
				case SelvatorAPIConst.SELVATOR_PHONE_STATE_EVENT:
				case SelvatorAPIConst.SELVATOR_CALL_MEDIA_EVENT:
				case SelvatorAPIConst.SELVATOR_CLIENT_MONITOR_EVENT:
				case SelvatorAPIConst.SELVATOR_DATA_INTERFACE_EVENT:
					evPending = m_WaitEvents.Add(RSPcode + "." + strDevice);
					break;
				default:
					evPending = m_WaitEvents.Add(RSPcode + "." + msg.InvokeID);
					break;
				}
				
				// If Add returns null, the call fails before anything is sent.
				if (evPending == null)
					return false;
			}
			
			// Send ...
			m_ConnMngr.Send(msg);
			
			// Without a wait entry there is nothing to wait for; any reply reaches only the public
			// events.
			if(nWait == 0)
				return true;
			
			try
			{
				// Because the entry is registered before sending, a reply that arrives at once
				// still finds it. A timeout returns false and leaves evResponse untouched.
				if(!evPending.WaitOne(nWait, true))
					return false;
			
				// Assign copies the reply's data into the object the caller passed, which is how
				// the typed overloads return their results; nothing is copied while the entry is
				// still waiting or when no object was given.
				if(evPending.Status != ResetEvent.esWaiting)
				{
					if(evResponse != null && evPending.ResponseData != null)
					{
						evResponse.Assign(evPending.ResponseData);
					}
				}
				
				// The result is true only when the entry's Status is 1; any other status after the
				// wake returns false.
				return evPending.Status == 1;
			}
			finally
			{
				// The entry is removed on every path after a wait, so a late reply for this key
				// finds no waiter and only raises events.
				m_WaitEvents.Remove(evPending);
			}
			}
		}
		#endregion
		
		#region QUEUE_METHODS
		/// <summary>
		/// Fire-and-forget form: the caller picks the invoke ID and reads the answer from the
		/// events. Queue and agent are appended in that order.
		/// </summary>
		public bool QueryQueueStats(uint dwInvokeID, string strQueue, string strAgent)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_QUEUE_STATS_REQ, 0, dwInvokeID);
			msg.AddString(strQueue);
			msg.AddString(strAgent);
			
			return _sendSelvatorAPIMsg(strQueue, msg, SelvatorAPIConst.SELVATOR_QUEUE_STATS_EVENT, 0, null);	
		}
		
		/// <summary>
		/// Waits up to 10000 ms.
		/// </summary>
		public bool QueryQueueStats(string strQueue, string strAgent, SelvatorQueueStats stats)
		{
			return QueryQueueStats(strQueue, strAgent, stats, 10000);
		}
		
		public bool QueryQueueStats(string strQueue, string strAgent, SelvatorQueueStats stats, int nWait)
		{
			// Error is cleared so that after a timeout, when nothing is copied in, the object does
			// not still show a previous call's error. Most waiting overloads that take a result
			// object follow this pattern.
			if(stats != null) stats.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_QUEUE_STATS_REQ, 0, _getNextInvokeID());
			msg.AddString(strQueue);
			msg.AddString(strAgent);
			
			return _sendSelvatorAPIMsg(strQueue, msg, SelvatorAPIConst.SELVATOR_QUEUE_STATS_EVENT, nWait, stats);
		}
		#endregion

		#region AGENT_METHODS
		/// <summary>
		/// With nWait 0 the response code is never used to build a key, so the answer arrives only
		/// through the events.
		/// </summary>
		public bool QueryAgentState(uint dwInvokeID, string strAgent, string strQueue)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_AGENT_STATE_REQ, 0, dwInvokeID);
			msg.AddString(strAgent);
			msg.AddString(strQueue);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_QUERY_AGENT_STATE_RSP, 0, null);	
		}
		
		public bool QueryAgentState(string strAgent, string strQueue, SelvatorAgentState state)
		{
			return QueryAgentState(strAgent, strQueue, state, 10000);
		}

		/// <summary>
		/// Waits for an agent event keyed by agent name rather than for the query response, so the
		/// first agent event for strAgent ends the wait and its data is copied into state.
		/// </summary>
		public bool QueryAgentState(string strAgent, string strQueue, SelvatorAgentState state, int nWait)
		{
			if(state != null) state.Error = 0; // reset last state ...

			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_AGENT_STATE_REQ, 0, _getNextInvokeID());
			msg.AddString(strAgent);
			msg.AddString(strQueue);
			
			return _sendSelvatorAPIMsg(strAgent, msg, SelvatorAPIConst.SELVATOR_AGENT_EVENT, nWait, state);
		}
		
		/// <summary>
		/// The agent state is appended as a dword after agent and queue; nothing waits for the
		/// reply.
		/// </summary>
		public bool SetAgentState(uint dwInvokeID, string strAgent, string strQueue, uint dwAgentState)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_AGENT_STATE_REQ, 0, dwInvokeID);
			msg.AddString(strAgent);
			msg.AddString(strQueue);
			msg.AddDword(dwAgentState);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_AGENT_STATE_RSP, 0, null);	
		}
		
		/// <summary>
		/// Waits on the response keyed by the new invoke ID but takes no result object, so only the
		/// success flag comes back.
		/// </summary>
		public bool SetAgentState(string strAgent, string strQueue, uint dwAgentState, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_AGENT_STATE_REQ, 0, _getNextInvokeID());
			msg.AddString(strAgent);
			msg.AddString(strQueue);
			msg.AddDword(dwAgentState);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_AGENT_STATE_RSP, nWait, null);	
		}
		#endregion
		
		#region PHONE_METHODS
		/// <summary>
		/// Device first, then phone; the two-argument overload passes an empty phone string.
		/// </summary>
		public bool QueryPhoneState(uint dwInvokeID, string strDevice, string strPhone)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_PHONE_STATE_REQ, 0, dwInvokeID);
			
			msg.AddString(strDevice);
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(strDevice, msg, SelvatorAPIConst.SELVATOR_PHONE_STATE_EVENT, 0, null);	
		}
		
		public bool QueryPhoneState(uint dwInvokeID, string strDevice)
		{
			return QueryPhoneState(dwInvokeID, strDevice, "");
		}
		
		public bool QueryPhoneState(string strDevice, string strPhone, SelvatorPhoneState state)
		{
			return QueryPhoneState(strDevice, strPhone, state, 10000);
		}
		
		/// <summary>
		/// Like QueryAgentState, this waits for a phone-state event keyed by strDevice, so any
		/// phone-state event for that device ends the wait.
		/// </summary>
		public bool QueryPhoneState(string strDevice, string strPhone, SelvatorPhoneState state, int nWait)
		{
			if(state != null) state.Error = 0; // reset last state ...

			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_PHONE_STATE_REQ, 0, _getNextInvokeID());
			
			msg.AddString(strDevice);
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(strDevice, msg, SelvatorAPIConst.SELVATOR_PHONE_STATE_EVENT, nWait, state);
		}
		
		public bool QueryPhoneState(string strDevice, SelvatorPhoneState state, int nWait)
		{
			return QueryPhoneState(strDevice, "", state, nWait);
		}
		
		/// <summary>
		/// Phone configuration replies are matched by invoke ID, unlike phone state, so only the
		/// reply to this request ends a wait.
		/// </summary>
		public bool QueryPhoneConfig(uint dwInvokeID, string strDevice, string strPhone)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_PHONE_CONFIG_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_QUERY_PHONE_CONFIG_RSP, 0, null);
		}
		
		public bool QueryPhoneConfig(uint dwInvokeID, string strDevice)
		{
			return QueryPhoneConfig(dwInvokeID, strDevice, "");
		}
		
		public bool QueryPhoneConfig(string strDevice, string strPhone, SelvatorPhoneConfig config)
		{
			return QueryPhoneConfig(strDevice, strPhone, config, 10000);
		}
		
		/// <summary>
		/// Waits for the configuration response by invoke ID and copies it into config.
		/// </summary>
		public bool QueryPhoneConfig(string strDevice, string strPhone, SelvatorPhoneConfig config, int nWait)
		{
			if(config != null) config.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_PHONE_CONFIG_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_QUERY_PHONE_CONFIG_RSP, nWait, config);
		}
		
		public bool QueryPhoneConfig(string strDevice, SelvatorPhoneConfig config, int nWait)
		{
			return QueryPhoneConfig(strDevice, "", config, nWait);
		}
		
		/// <summary>
		/// Appends device, call ID, then phone.
		/// </summary>
		public bool QueryRTPStatistics(uint dwInvokeID, string strDevice, string strPhone, string oidCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_RTP_STATISTICS_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_QUERY_RTP_STATISTICS_RSP, 0, null);
		}
		
		/// <summary>
		/// Sends only the device and the call ID, without the phone field that the invoke-ID
		/// overload appends. It takes no result object, so the statistics arrive only through
		/// OnQueryRTPStatistics.
		/// </summary>
		public bool QueryRTPStatistics(string strDevice, string oidCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_RTP_STATISTICS_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_QUERY_RTP_STATISTICS_RSP, nWait, null);
		}
		
		/// <summary>
		/// Booleans go out as dword 1 or 0, and the phone string follows the flag.
		/// </summary>
		public bool SetRTPStatisticsMode(uint dwInvokeID, string strDevice, string strPhone, bool bEnabled)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_RTP_STATISTICS_MODE_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddDword((uint)(bEnabled ? 1 : 0));
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_RTP_STATISTICS_MODE_RSP, 0, null);	
		}
		
		public bool SetRTPStatisticsMode(string strDevice, string strPhone, bool bEnabled, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_RTP_STATISTICS_MODE_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddDword((uint)(bEnabled ? 1 : 0));
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_RTP_STATISTICS_MODE_RSP, nWait, null);	
		}
		
		public bool GetCallForwarding(uint dwInvokeID, string strDevice)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_CALL_FORWARDING_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_CALL_FORWARDING_RSP, 0, null);	
		}
		
		public bool GetCallForwarding(string strDevice, SelvatorCallForwarding fwd)
		{
			return GetCallForwarding(strDevice, fwd, 10000);
		}
		
		/// <summary>
		/// Waits up to nWait ms for the forwarding response keyed by invoke ID and copies it into
		/// fwd.
		/// </summary>
		public bool GetCallForwarding(string strDevice, SelvatorCallForwarding fwd, int nWait)
		{
			if(fwd != null) fwd.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_CALL_FORWARDING_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_CALL_FORWARDING_RSP, nWait, fwd);	
		}
		
		public bool ForwardTo(uint dwInvokeID, string strDevice, string strForwardTo)
		{
			return ForwardTo(dwInvokeID, strDevice, strForwardTo, 0);
		}
		
		/// <summary>
		/// The layout is device, mode dword, then forwarding target; the shorter overload passes
		/// mode 0.
		/// </summary>
		public bool ForwardTo(uint dwInvokeID, string strDevice, string strForwardTo, uint dwForwardMode)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_CALL_FORWARDING_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddDword(dwForwardMode);
			msg.AddString(strForwardTo);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_CALL_FORWARDING_RSP, 0, null);
		}
		
		public bool ForwardTo(string strDevice, string strForwardTo, uint dwForwardMode, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_CALL_FORWARDING_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddDword(dwForwardMode);
			msg.AddString(strForwardTo);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_CALL_FORWARDING_RSP, nWait, null);
		}
		
		/// <summary>
		/// The form without a flag turns do-not-disturb on; the bool overloads choose explicitly.
		/// </summary>
		public bool DoNotDisturb(uint dwInvokeID, string strDevice, string strPhone)
		{
			return DoNotDisturb(dwInvokeID, strDevice, strPhone, true);
		}
		
		public bool DoNotDisturb(uint dwInvokeID, string strDevice, string strPhone, bool bOn)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_DO_NOT_DISTURB_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddDword((uint)(bOn ? 1 : 0));
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_DO_NOT_DISTURB_RSP, 0, null);
		}
		
		public bool DoNotDisturb(uint dwInvokeID, string strDevice, bool bOn)
		{
			return DoNotDisturb(dwInvokeID, strDevice, "", bOn);
		}

		public bool DoNotDisturb(string strDevice, string strPhone, bool bOn, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_DO_NOT_DISTURB_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddDword((uint)(bOn ? 1 : 0));
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_DO_NOT_DISTURB_RSP, nWait, null);
		}
		
		/// <summary>
		/// The VoiceMail_ helpers fix the command value at 0 to 4 in declaration order, fill fields
		/// the command does not use with zero or an empty string, and send without waiting.
		/// </summary>
		public bool VoiceMail_MainMenu(uint dwInvokeID, string strDevice, string strPhone, string strPassword)
		{
			return VoiceMail(dwInvokeID, strDevice, strPhone, 0, strPassword, 0, 0, 0);
		}

		public bool VoiceMail_MsgList(uint dwInvokeID, string strDevice, uint dwFolderID, uint dwIndex)
		{
			return VoiceMail(dwInvokeID, strDevice, "", 1, "", dwFolderID, 0, dwIndex);
		}

		public bool VoiceMail_MsgPlay(uint dwInvokeID, string strDevice, string strPhone, string strPassword, uint dwFolderID, uint dwMsgID)
		{
			return VoiceMail(dwInvokeID, strDevice, strPhone, 2, strPassword, dwFolderID, dwMsgID, 0);
		}
		
		public bool VoiceMail_MsgSave(uint dwInvokeID, string strDevice, string strPassword, uint dwMsgID)
		{
			return VoiceMail(dwInvokeID, strDevice, "", 3, strPassword, 0, dwMsgID, 0);
		}

		public bool VoiceMail_MsgDelete(uint dwInvokeID, string strDevice, string strPassword, uint dwFolderID, uint dwMsgID)
		{
			return VoiceMail(dwInvokeID, strDevice, "", 4, strPassword, dwFolderID, dwMsgID, 0);
		}

		/// <summary>
		/// Which fields follow the device depends on the server API version in m_strApiVer,
		/// compared as text with String.CompareTo.
		/// </summary>
		public bool VoiceMail(uint dwInvokeID, string strDevice, string strPhone, uint dwCommand, string strPassword, uint dwFolderID, uint dwMsgID, uint dwIndex)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_VOICE_MAIL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			
			// Example: with ApiVersion "2.5" the command, password, folder, message and index
			// fields are added but not the phone; with "3.0" both blocks are added; with the
			// constructor's empty string neither is, so only the device is sent.
			if(m_strApiVer.CompareTo("2.3") >= 0)
			{
				msg.AddDword(dwCommand);
				msg.AddString(strPassword);
				msg.AddDword(dwFolderID);
				msg.AddDword(dwMsgID);
				msg.AddDword(dwIndex);
			}

			if(m_strApiVer.CompareTo("3.0") >= 0)
			{
				msg.AddString(strPhone);
			}
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_VOICE_MAIL_RSP, 0, null);
		}

		/// <summary>
		/// Waiting form with the same version-dependent layout. No reply object is filled, so a
		/// voice-mail list reply reaches the caller only through OnVoiceMailList in NotifyDispatch.
		/// </summary>
		public bool VoiceMail(string strDevice, string strPhone, uint dwCommand, string strPassword, uint dwFolderID, uint dwMsgID, uint dwIndex, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_VOICE_MAIL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			
			if(m_strApiVer.CompareTo("2.3") >= 0)
			{
				msg.AddDword(dwCommand);
				msg.AddString(strPassword);
				msg.AddDword(dwFolderID);
				msg.AddDword(dwMsgID);
				msg.AddDword(dwIndex);
			}

			if(m_strApiVer.CompareTo("3.0") >= 0)
			{
				msg.AddString(strPhone);
			}
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_VOICE_MAIL_RSP, nWait, null);
		}
		
		/// <summary>
		/// New and old message counts go out as two dwords between device and phone.
		/// </summary>
		public bool SetMessageWaiting(uint dwInvokeID, string strDevice, string strPhone, uint dwNewMessages, uint dwOldMessages)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_MESSAGE_WAITING_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddDword(dwNewMessages);
			msg.AddDword(dwOldMessages);
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_MESSAGE_WAITING_RSP, 0, null);
		}
		
		public bool SetMessageWaiting(string strDevice, string strPhone, uint dwNewMessages, uint dwOldMessages, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_MESSAGE_WAITING_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddDword(dwNewMessages);
			msg.AddDword(dwOldMessages);
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_MESSAGE_WAITING_RSP, nWait, null);
		}

		public bool QuerySecondaryPhones(uint dwInvokeID, string strDevice)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_SECONDARY_PHONES_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_QUERY_SECONDARY_PHONES_RSP, 0, null);
		}
		
		public bool QuerySecondaryPhones(string strDevice, SelvatorSecondaryPhonesQuery secondaryPhones)
		{
			return QuerySecondaryPhones(strDevice, secondaryPhones, 10000);
		}
		
		public bool QuerySecondaryPhones(string strDevice, SelvatorSecondaryPhonesQuery secondaryPhones, int nWait)
		{
			if(secondaryPhones != null) secondaryPhones.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_SECONDARY_PHONES_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_QUERY_SECONDARY_PHONES_RSP, nWait, secondaryPhones);	
		}
		
		public bool QueryAgentList(uint dwInvokeID, string strQueue, uint dwIndex)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_AGENT_LIST_REQ, 0, dwInvokeID);
			msg.AddString(strQueue);
			msg.AddDword(dwIndex);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_QUERY_AGENT_LIST_RSP, 0, null);
		}
		
		/// <summary>
		/// Waits for the agent-list response by invoke ID and copies it into agents.
		/// </summary>
		public bool QueryAgentList(string strQueue, uint dwIndex, SelvatorAgentList agents, int nWait)
		{
			if(agents != null) agents.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_QUERY_AGENT_LIST_REQ, 0, _getNextInvokeID());
			msg.AddString(strQueue);
			msg.AddDword(dwIndex);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_QUERY_AGENT_LIST_RSP, nWait, agents);	
		}
		#endregion
		
		#region ROUTING_METHODS
		/// <summary>
		/// Routing commands append the call ID with AddOid right after the device.
		/// </summary>
		public bool RouteCall(uint dwInvokeID, string strDevice, string oidCall, string strNumber, uint dwTimeout)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_ROUTE_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strNumber);
			msg.AddDword(dwTimeout);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_ROUTE_CALL_RSP, 0, null);
		}		

		public bool RouteCall(string strDevice, string oidCall, string strNumber, uint dwTimeout, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_ROUTE_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strNumber);
			msg.AddDword(dwTimeout);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_ROUTE_CALL_RSP, nWait, null);
		}
		
		public bool RoutePlayPrompt(uint dwInvokeID, string strDevice, string oidCall, string strFiles, uint dwOptions)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_PLAY_PROMPT_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strFiles);
			msg.AddDword(dwOptions);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_PLAY_PROMPT_RSP, 0, null);
		}

		public bool RoutePlayPrompt(string strDevice, string oidCall, string strFiles, uint dwOptions, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_PLAY_PROMPT_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strFiles);
			msg.AddDword(dwOptions);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_PLAY_PROMPT_RSP, nWait, null);
		}

		/// <summary>
		/// Fields go out in parameter order: device, call, maximum digits, termination digits, the
		/// two timeouts, then options.
		/// </summary>
		public bool RouteCollectDigits(uint dwInvokeID, string strDevice, string oidCall, 
					uint dwMaxDigits, string strTerminationDigits, uint dwFirstDigitTimeout, uint dwInterDigitTimeout, uint dwOptions)
		{					
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_COLLECT_DIGITS_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddDword(dwMaxDigits);
			msg.AddString(strTerminationDigits);
			msg.AddDword(dwFirstDigitTimeout);
			msg.AddDword(dwInterDigitTimeout);
			msg.AddDword(dwOptions);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_COLLECT_DIGITS_RSP, 0, null);
		}		

		/// <summary>
		/// The collected digits reach the caller through the reply copied into digits.
		/// </summary>
		public bool RouteCollectDigits(string strDevice, string oidCall, 
					uint dwMaxDigits, string strTerminationDigits, uint dwFirstDigitTimeout, 
					uint dwInterDigitTimeout, uint dwOptions, SelvatorCollectDigits digits, int nWait)
		{
			if(digits != null) digits.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_COLLECT_DIGITS_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddDword(dwMaxDigits);
			msg.AddString(strTerminationDigits);
			msg.AddDword(dwFirstDigitTimeout);
			msg.AddDword(dwInterDigitTimeout);
			msg.AddDword(dwOptions);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_COLLECT_DIGITS_RSP, nWait, digits);
		}

		public bool RouteMakeAutodialCall(uint dwInvokeID, string strDevice, string strNumber, uint dwCallOptions, string strDestRoute, uint dwTimeout)
		{									
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MAKE_AUTODIAL_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);
			msg.AddString(strDestRoute);
			msg.AddDword(dwTimeout);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MAKE_AUTODIAL_CALL_RSP, 0, null);
		}
		
		public bool RouteMakeAutodialCall(string strDevice, string strNumber, uint dwCallOptions, string strDestRoute, uint dwTimeout, SelvatorNewCallEvent result, int nWait)
		{		
			if(result != null) result.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MAKE_AUTODIAL_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);
			msg.AddString(strDestRoute);
			msg.AddDword(dwTimeout);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MAKE_AUTODIAL_CALL_RSP, nWait, result);
		}
		#endregion
		
		#region UTILITY_METHODS
		/// <summary>
		/// Adds the seconds to a DateTime of unspecified kind; for example, 86400 gives one day
		/// after the epoch.
		/// </summary>
		private static System.DateTime UnixToDateTime(uint dwTime)
		{
			DateTime dtTime = new DateTime(1970,1,1,0,0,0,0);
			dtTime = dtTime.AddSeconds(dwTime);
			return dtTime;
		}
		
		/// <summary>
		/// ToLocalTime treats a value of unspecified kind as UTC, so the input is read as seconds
		/// since the epoch in UTC and returned in the machine's local time zone.
		/// </summary>
		public static DateTime GMTUnixToDateTime(uint dwTime)
		{
			return UnixToDateTime(dwTime).ToLocalTime();
		}
		#endregion
		
		#region OUTGOING_METHODS
		/// <summary>
		/// Sends a caller-built message as it is: no lock, no wait entry and no invoke ID assigned
		/// here. Returns true once the message is handed to the manager; replies of types
		/// GetEventDelegates does not map go to OnCustom.
		/// </summary>
		public bool SendCustom(SelvatorAPIMsg msg)
		{
			if(!IsConnected || m_ConnMngr == null) return false;
			
			m_ConnMngr.Send(msg);
			return true;
		}
		
		/// <summary>
		/// Conference commands identify the conference by a numeric ID instead of a device name.
		/// </summary>
		public bool MeetmeLogin(uint dwInvokeID, uint dwConfID)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_MONITOR_START_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_MONITOR_START_RSP, 0, null);
		}

		public bool MeetmeLogin(uint dwConfID, SelvatorMeetmeLoginEvent monitor, int nWait)
		{
			if(monitor != null) monitor.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_MONITOR_START_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_MONITOR_START_RSP, nWait, monitor);
		}

                public bool MeetmeLogout(uint dwInvokeID, uint dwConfID)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_MONITOR_STOP_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_MONITOR_STOP_RSP, 0, null);
		}

		public bool MeetmeLogout(uint dwConfID, SelvatorMeetmeEvent monitor, int nWait)
		{
			if(monitor != null) monitor.Error = 0; // reset last state ...

			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_MONITOR_STOP_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_MONITOR_STOP_RSP, nWait, monitor);
		}

		/// <summary>
		/// parties must not be null, since its Length is read before the loop.
		/// </summary>
		public bool MeetmeDialout(uint dwInvokeID, uint dwConfID,
			SelvatorMeetmeDialoutEntry[] parties)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_DIALOUT_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			// The layout is conference ID, party count, then number, name, no-answer timer and
			// menu timer for each party. Example: two parties produce 2 + 2×4 = 10 fields.
			msg.AddDword((uint)parties.Length);
			for( int i=0; i<parties.Length; i++ )
			{
				msg.AddString(parties[i].strNumber);
				msg.AddString(parties[i].strName);
				msg.AddDword(parties[i].dwNoAnswerTimer);
				msg.AddDword(parties[i].dwMenuTimer);
			}

			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_DIALOUT_RSP, 0, null);
		}

		public bool MeetmeDialout(uint dwConfID,
			SelvatorMeetmeDialoutEntry[] parties,
			int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_DIALOUT_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			msg.AddDword((uint)parties.Length);
			for( int i=0; i<parties.Length; i++ )
			{
				msg.AddString(parties[i].strNumber);
				msg.AddString(parties[i].strName);
				msg.AddDword(parties[i].dwNoAnswerTimer);
				msg.AddDword(parties[i].dwMenuTimer);
			}

			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_DIALOUT_RSP, nWait, null);
		}

		public bool MeetmeEnableJoinLeaveTones(uint dwInvokeID, uint dwConfID, bool bEnable)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			if(bEnable) 
				msg.AddDword(1); 
			else 
				msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_RSP, 0, null);
		}

		public bool MeetmeEnableJoinLeaveTones(uint dwConfID, bool bEnable, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			if(bEnable) 
				msg.AddDword(1); 
			else 
				msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_RSP, nWait, null);
		}

                public bool MeetmeMute(uint dwInvokeID, uint dwConfID, string oidCall, bool bMute)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_MUTE_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			if(bMute) msg.AddDword(1); else msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_MUTE_RSP, 0, null);
		}
		
		public bool MeetmeMute(uint dwConfID, string oidCall, bool bMute, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_MUTE_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			if(bMute) msg.AddDword(1); else msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_MUTE_RSP, nWait, null);
		}

                public bool MeetmeLock(uint dwInvokeID, uint dwConfID, bool bLock)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_LOCK_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			if(bLock) msg.AddDword(1); else msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_LOCK_RSP, 0, null);
		}
		
		public bool MeetmeLock(uint dwConfID, bool bLock, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_LOCK_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			if(bLock) msg.AddDword(1); else msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_LOCK_RSP, nWait, null);
		}
		
		public bool MeetmeHandRaiseAck(uint dwInvokeID, uint dwConfID, string oidCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_HAND_RAISE_ACK_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_HAND_RAISE_ACK_RSP, 0, null);
		}
		
		public bool MeetmeHandRaiseAck(uint dwConfID, string oidCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_HAND_RAISE_ACK_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_HAND_RAISE_ACK_RSP, nWait, null);
		}
		
                public bool MeetmeDropCall(uint dwInvokeID, uint dwConfID, string oidCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_DROP_CALL_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_DROP_CALL_RSP, 0, null);
		}
		
		public bool MeetmeDropCall(uint dwConfID, string oidCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_DROP_CALL_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_DROP_CALL_RSP, nWait, null);
		}
		
                public bool MeetmeRollCall(uint dwInvokeID, uint dwConfID, string oidCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_ROLL_CALL_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_ROLL_CALL_RSP, 0, null);
		}
		
		public bool MeetmeRollCall(uint dwConfID, string oidCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_ROLL_CALL_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_ROLL_CALL_RSP, nWait, null);
		}
		
                public bool MeetmeModify(uint dwInvokeID, uint dwConfID,
			string strTopic, uint dwDuration, uint dwPorts)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_MODIFY_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			msg.AddString(strTopic);
			msg.AddDword(dwDuration);
			msg.AddDword(dwPorts);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_MODIFY_RSP, 0, null);
		}
		
		public bool MeetmeModify(uint dwConfID, 
			string strTopic, uint dwDuration, uint dwPorts, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_MODIFY_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			msg.AddString(strTopic);
			msg.AddDword(dwDuration);
			msg.AddDword(dwPorts);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_MODIFY_RSP, nWait, null);
		}
		
                public bool MeetmeOperator(uint dwInvokeID, uint dwConfID)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_OPERATOR_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_OPERATOR_RSP, 0, null);
		}
		
		/// <summary>
		/// Waiting form of MeetmeOperator under a different name; it returns only the success flag.
		/// </summary>
		public bool MeetmeOperatorEx(uint dwConfID, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_OPERATOR_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_OPERATOR_RSP, nWait, null);
		}
		
		public bool MeetmeSetCallInfo(uint dwInvokeID, uint dwConfID, string oidCall, string strInfo)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_SET_CALL_INFO_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			msg.AddString(strInfo);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_SET_CALL_INFO_RSP, 0, null);
		}
		
		public bool MeetmeSetCallInfo(uint dwConfID, string oidCall, string strInfo, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_SET_CALL_INFO_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			msg.AddOid(oidCall);
			msg.AddString(strInfo);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_SET_CALL_INFO_RSP, nWait, null);
		}
		
		public bool MeetmeQuery(uint dwInvokeID, uint dwConfID)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_QUERY_REQ, 0, dwInvokeID);
			msg.AddDword(dwConfID);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_QUERY_RSP, 0, null);
		}
		
		public bool MeetmeQuery(uint dwConfID, SelvatorMeetmeQueryEvent query, int nWait)
		{
			if(query != null) query.Error = 0; // reset last state ...

			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MEETME_QUERY_REQ, 0, _getNextInvokeID());
			msg.AddDword(dwConfID);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MEETME_QUERY_RSP, nWait, query);
		}
		#endregion


		#region SECURE_LOGIN_METHODS
		/// <summary>
		/// Device, password and new password are appended as given; the secure login sends a digest
		/// instead.
		/// </summary>
		public bool Login(uint dwInvokeID, string strDevice, string strPassword, string strNewPassword)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MONITOR_START_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strPassword);
			msg.AddString(strNewPassword);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MONITOR_START_RSP, 0, null);
		}
		
		public bool Login(string strDevice, string strPassword, string strNewPassword, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MONITOR_START_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strPassword);
			msg.AddString(strNewPassword);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MONITOR_START_RSP, nWait, null);
		}

		public bool Login(string strDevice, string strPassword, string strNewPassword, SelvatorMonitorStartEvent monitor, 
			int nWait)
		{
			if(monitor != null) monitor.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MONITOR_START_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strPassword);
			msg.AddString(strNewPassword);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MONITOR_START_RSP, nWait, monitor);
		}
		
		/// <summary>
		/// Builds a two-stage MD5 digest: first the lowercase hex MD5 of the password, then the MD5
		/// of that hex text, a colon and the nonce, returned as 32 lowercase hex characters.
		/// Encoding.ASCII turns any non-ASCII character into '?' before hashing.
		/// </summary>
		public static string MD5EncryptPassword(string strPassword, string strNonce)
		{
			MD5CryptoServiceProvider md5prov = new MD5CryptoServiceProvider();
			byte[] md5_1 = md5prov.ComputeHash(Encoding.ASCII.GetBytes(strPassword));
			
			string strPass = "";
			if(md5_1 != null)
			{
				// MD5 output is always 16 bytes, so this cap never shortens it.
				int nBytes = md5_1.Length;
				if(nBytes > 16) nBytes = 16;
				for(int n = 0;n < nBytes;n++)
				{
					strPass += md5_1[n].ToString("x2");
				}
			}
			
			// The hashed text is the 32 hex characters from the first stage, then ':', then the
			// nonce exactly as passed in.
			byte[] md5_2 = md5prov.ComputeHash(Encoding.ASCII.GetBytes(strPass + ":" + strNonce));
			string strDigest = "";
			
			if(md5_2 != null)
			{
				int nBytes = md5_2.Length;
				if(nBytes > 16) nBytes = 16;
				for(int n = 0;n < nBytes;n++)
				{
					strDigest += md5_2[n].ToString("x2");
				}
			}
			
			return strDigest;
		}

		/// <summary>
		/// Sends device, nonce and digest without waiting; the reply and any new nonce arrive
		/// through OnLoginSecure.
		/// </summary>
		public bool LoginSecure(uint dwInvokeID, string strDevice, string strNonce, string strDigest)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strNonce);
			msg.AddString(strDigest);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_RSP, 0, null);
		}

		/// <summary>
		/// strNonce is both input and output. On success, or when the server answers
		/// authentication-required or stale-nonce, it is replaced by the nonce from the reply,
		/// which the caller can hash with MD5EncryptPassword for another attempt. Only success
		/// returns true.
		/// </summary>
		public bool LoginSecure(string strDevice, ref string strNonce, string strDigest, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strNonce);
			msg.AddString(strDigest);
			
			SelvatorSecureMonitorStartEvent sec = new SelvatorSecureMonitorStartEvent();
			// The switch runs only when the send returned true. NotifyDispatch signals the two
			// nonce errors as well as success, so their reply data is copied into sec.
			if(_sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_RSP, nWait, sec))
			{
				switch(sec.Error)
				{
					case SelvatorAPIConst.SELVATOR_ERROR_NONE:
					{
						strNonce = sec.Nonce;
						return true;
					}
					case SelvatorAPIConst.SELVATOR_ERROR_AUTHENTICATION_REQUIRED:
					case SelvatorAPIConst.SELVATOR_ERROR_STALE_NONCE:
					{
						strNonce = sec.Nonce;
						return false;
					}
					// An invalid-nonce reply, like any other error, leaves strNonce unchanged and
					// returns false.
					case SelvatorAPIConst.SELVATOR_ERROR_INVALID_NONCE:
					default:
					break;
				}
			}
			
			return false;
		}

		/// <summary>
		/// Returns the raw outcome and copies the reply into monitor; strNonce is never assigned
		/// here even though it is passed by reference.
		/// </summary>
		public bool LoginSecure(string strDevice, ref string strNonce, string strDigest, SelvatorSecureMonitorStartEvent monitor, int nWait)
		{
			if(monitor != null) monitor.Error = 0; // reset last state ...

			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strNonce);
			msg.AddString(strDigest);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_RSP, nWait, monitor);
		}
		#endregion
		
		#region SIMPLE_LOGIN_METHODS
		public bool Logout(uint dwInvokeID, string strDevice)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MONITOR_STOP_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MONITOR_STOP_RSP, 0, null);
		}
		
		public bool Logout(string strDevice, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MONITOR_STOP_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MONITOR_STOP_RSP, nWait, null);
		}
		#endregion
		
		#region CALL_METHODS
		public bool SetCallerName(uint dwInvokeID, string strDevice, string oidCall, string strName)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_CALLER_NAME_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strName);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_CALLER_NAME_RSP, 0, null);
		}

		public bool SetCallerName(string strDevice, string oidCall, string strName, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_CALLER_NAME_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strName);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_CALLER_NAME_RSP, nWait, null);
		}
		
		/// <summary>
		/// Old and new passwords are appended after the device as given.
		/// </summary>
		public bool SetPassword(uint dwInvokeID, string strDevice, string strOldPwd, string strNewPwd)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_PASSWORD_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strOldPwd);
			msg.AddString(strNewPwd);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_PASSWORD_RSP, 0, null);
		}
		
		public bool SetPassword(string strDevice, string strOldPwd, string strNewPwd, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_PASSWORD_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strOldPwd);
			msg.AddString(strNewPwd);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_PASSWORD_RSP, nWait, null);
		}
		
		public bool GetRemoteMode(uint dwInvokeID, string strDevice)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_REMOTE_MODE_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_REMOTE_MODE_RSP, 0, null);
		}
		
		public bool GetRemoteMode(string strDevice, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_REMOTE_MODE_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_REMOTE_MODE_RSP, nWait, null);
		}

		public bool GetRemoteMode(string strDevice, SelvatorRemoteMode mode, int nWait)
		{
			if(mode != null) mode.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_REMOTE_MODE_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);

			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_REMOTE_MODE_RSP, nWait, mode);
		}
		
		/// <summary>
		/// The enabled flag goes out as dword 1 or 0 after the number.
		/// </summary>
		public bool SetRemoteMode(uint dwInvokeID, string strDevice, string strNumber, bool bEnabled)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_REMOTE_MODE_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strNumber);
			if(bEnabled) msg.AddDword(1); else msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_REMOTE_MODE_RSP, 0, null);
		}
		
		public bool SetRemoteMode(string strDevice, string strNumber, bool bEnabled, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_REMOTE_MODE_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strNumber);
			if(bEnabled) msg.AddDword(1); else msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_REMOTE_MODE_RSP, nWait, null);
		}
		
		public bool GetEventFilter(uint dwInvokeID, string strDevice)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_EVENT_FILTER_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_EVENT_FILTER_RSP, 0, null);
		}

		public bool GetEventFilter(string strDevice, SelvatorEventFilter filter, int nWait)
		{
			if(filter != null) filter.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_EVENT_FILTER_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_EVENT_FILTER_RSP, nWait, filter);
		}

		/// <summary>
		/// strPhone is stored locally for IsMatchingStrPhone and is not sent. The message carries
		/// the device, the event count, then each event code, so an empty array sends a count of
		/// zero.
		/// </summary>
		public bool SetEventFilter(uint dwInvokeID, string strDevice, string strPhone, uint [] Events)
		{
			m_strPhoneFilter = strPhone;
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_EVENT_FILTER_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddDword((uint)Events.Length);
			for(int n = 0;n < Events.Length;n++) msg.AddDword(Events[n]);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_EVENT_FILTER_RSP, 0, null);
		}
		
		public bool SetEventFilter(string strDevice, string strPhone, uint [] Events, int nWait)
		{
			// Unlike the invoke-ID overload, this one takes the lock before storing the filter.
			// _sendSelvatorAPIMsg then takes the same lock again, which works because Monitor
			// locks are reentrant.
			lock (this)
			{
			m_strPhoneFilter = strPhone;
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_EVENT_FILTER_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddDword((uint)Events.Length);
			for(int n = 0;n < Events.Length;n++) msg.AddDword(Events[n]);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_EVENT_FILTER_RSP, nWait, null);
			}
		}
		
		public string PhoneFilter
		{
			get { return m_strPhoneFilter; }
		}
	
		/// <summary>
		/// True when no filter is set, when the phone is null or empty, or when both strings are
		/// equal by ordinal comparison. Example: filter "201" matches "201" and "", but not "202".
		/// </summary>
		internal bool IsMatchingStrPhone(string strPhone) {
			return (((m_strPhoneFilter == null) || (m_strPhoneFilter.Length == 0)) || 
					((strPhone == null) || (strPhone.Length == 0)) || 
					(m_strPhoneFilter == strPhone));
		}	
		
		/// <summary>
		/// In the MakeCall chain, options default to 0 and the requesting phone defaults to the
		/// device.
		/// </summary>
		public bool MakeCall(uint dwInvokeID, string strDevice, string strNumber)
		{
			return MakeCall(dwInvokeID, strDevice, strNumber, 0);
		}
		
		public bool MakeCall(uint dwInvokeID, string strDevice, string strNumber, uint dwCallOptions)
		{
			return MakeCall(dwInvokeID, strDevice, strNumber, dwCallOptions, strDevice);
		}

		/// <summary>
		/// The layout is device, number, options, then requesting phone.
		/// </summary>
		public bool MakeCall(uint dwInvokeID, string strDevice, string strNumber, uint dwCallOptions, string strReqPhone)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MAKE_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);
			msg.AddString(strReqPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MAKE_CALL_RSP, 0, null);
		}
		
		public bool MakeCall(string strDevice, string strNumber, uint dwCallOptions, int nWait)
		{
			return MakeCall(strDevice, strNumber, dwCallOptions, strDevice, nWait);
		}
		
		public bool MakeCall(string strDevice, string strNumber, uint dwCallOptions, string strReqPhone, int nWait)
		{
			return MakeCall(strDevice, strNumber, dwCallOptions, strReqPhone, nWait, null);
		}

		/// <summary>
		/// Waits for the make-call response by invoke ID and copies it into result when one is
		/// given.
		/// </summary>
		public bool MakeCall(string strDevice, string strNumber, uint dwCallOptions, string strReqPhone, int nWait, SelvatorNewCallEvent result)
		{
			if(result != null) result.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MAKE_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);
			msg.AddString(strReqPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_MAKE_CALL_RSP, nWait, result);
		}

		public bool PickupCall(uint dwInvokeID, string strDevice, string strFromDevice)
		{
			return PickupCall(dwInvokeID, strDevice, strFromDevice, strDevice);
		}
		
		public bool PickupCall(uint dwInvokeID, string strDevice, string strFromDevice, string strReqPhone)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_PICKUP_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strFromDevice);
			msg.AddString(strReqPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_PICKUP_CALL_RSP, 0, null);
		}

		public bool PickupCall(string strDevice, string strFromDevice, int nWait)
		{
			return PickupCall(strDevice, strFromDevice, strDevice, nWait);
		}
		
		public bool PickupCall(string strDevice, string strFromDevice, string strReqPhone, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_PICKUP_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strFromDevice);
			msg.AddString(strReqPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_PICKUP_CALL_RSP, nWait, null);
		}
		
		/// <summary>
		/// Like MakeCall, answering defaults the requesting phone to the device; pickup and
		/// retrieve do the same.
		/// </summary>
		public bool AnswerCall(uint dwInvokeID, string strDevice, string oidCall)
		{
			return AnswerCall(dwInvokeID, strDevice, oidCall, strDevice);
		}
		
		public bool AnswerCall(uint dwInvokeID, string strDevice, string oidCall, string strReqPhone)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_ANSWER_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strReqPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_ANSWER_CALL_RSP, 0, null);
		}
		
		public bool AnswerCall(string strDevice, string oidCall, int nWait)
		{
			return AnswerCall(strDevice, oidCall, strDevice, nWait);
		}
		
		public bool AnswerCall(string strDevice, string oidCall, string strReqPhone, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_ANSWER_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strReqPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_ANSWER_CALL_RSP, nWait, null);
		}
		
		public bool ReconnectCall(uint dwInvokeID, string strDevice, string oidActiveCall, string oidHeldCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_RECONNECT_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidHeldCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_RECONNECT_CALL_RSP, 0, null);
		}
		
		public bool ReconnectCall(string strDevice, string oidActiveCall, string oidHeldCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_RECONNECT_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidHeldCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_RECONNECT_CALL_RSP, nWait, null);
		}
		
		public bool ParkCall(uint dwInvokeID, string strDevice, string oidCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_PARK_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_PARK_CALL_RSP, 0, null);
		}
		
		public bool ParkCall(string strDevice, string oidCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_PARK_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_PARK_CALL_RSP, nWait, null);
		}

		/// <summary>
		/// Uses fixed redirect options of 1 and call options of 0, in the same layout as the full
		/// overload.
		/// </summary>
		public bool RedirectCall(uint dwInvokeID, string strDevice, string oidCall, string strNumber)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_REDIRECT_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddDword(1);
			msg.AddString(strNumber);
			msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_REDIRECT_CALL_RSP, 0, null);
		}
		
		public bool RedirectCall(uint dwInvokeID, string strDevice, string oidCall, string strNumber, uint dwRedirectOptions, uint dwCallOptions)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_REDIRECT_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddDword(dwRedirectOptions);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_REDIRECT_CALL_RSP, 0, null);
		}
		
		public bool RedirectCall(string strDevice, string oidCall, string strNumber, uint dwRedirectOptions, uint dwCallOptions, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_REDIRECT_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddDword(dwRedirectOptions);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_REDIRECT_CALL_RSP, nWait, null);
		}
		
		public bool HoldCall(uint dwInvokeID, string strDevice, string strPhone, string oidCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_HOLD_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_HOLD_CALL_RSP, 0, null);
		}
		
		/// <summary>
		/// Hold appends the phone after the call ID and here defaults it to the device.
		/// </summary>
		public bool HoldCall(uint dwInvokeID, string strDevice, string oidCall)
		{
			string strPhone = strDevice;
			
			return HoldCall(dwInvokeID, strDevice, strPhone, oidCall);
		}

		public bool HoldCall(string strDevice, string strPhone, string oidCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_HOLD_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_HOLD_CALL_RSP, nWait, null);
		}
		
		public bool HoldCall(string strDevice, string oidCall, int nWait)
		{
			string strPhone = strDevice;
			return HoldCall(strDevice, strPhone, oidCall, nWait);
		}

		public bool RetrieveCall(uint dwInvokeID, string strDevice, string oidCall)
		{
			return RetrieveCall(dwInvokeID, strDevice, oidCall, strDevice);
		}
		
		public bool RetrieveCall(uint dwInvokeID, string strDevice, string oidCall, string strReqPhone)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_RETRIEVE_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strReqPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_RETRIEVE_CALL_RSP, 0, null);
		}
		
		public bool RetrieveCall(string strDevice, string oidCall, int nWait)
		{
			return RetrieveCall(strDevice, oidCall, strDevice, nWait);
		}
		
		public bool RetrieveCall(string strDevice, string oidCall, string strReqPhone, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_RETRIEVE_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strReqPhone);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_RETRIEVE_CALL_RSP, nWait, null);
		}

		public bool AlternateCall(uint dwInvokeID, string strDevice, string oidActiveCall, string oidOtherCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_ALTERNATE_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidOtherCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_ALTERNATE_CALL_RSP, 0, null);
		}
		
		public bool AlternateCall(string strDevice, string oidActiveCall, string oidOtherCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_ALTERNATE_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidOtherCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_ALTERNATE_CALL_RSP, nWait, null);
		}

		public bool DropCall(uint dwInvokeID, string strDevice, string oidCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DROP_CONNECTION_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DROP_CONNECTION_RSP, 0, null);
		}
		
		public bool DropCall(string strDevice, string oidCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DROP_CONNECTION_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DROP_CONNECTION_RSP, nWait, null);
		}

		public bool DialDigits(uint dwInvokeID, string strDevice, string oidCall, string strDigits)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DIAL_DIGITS_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strDigits);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DIAL_DIGITS_RSP, 0, null);
		}
		
		public bool DialDigits(string strDevice, string oidCall, string strDigits, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DIAL_DIGITS_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strDigits);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DIAL_DIGITS_RSP, nWait, null);
		}
		
		/// <summary>
		/// bSingle picks the single-step or the setup request type; the other fields are the same
		/// for both.
		/// </summary>
		public bool SetupTransfer(uint dwInvokeID, string strDevice, string oidCall, string strNumber, uint dwCallOptions, bool bSingle)
		{
			SelvatorAPIMsg msg;
			if(bSingle)
				msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SINGLE_STEP_TRANSFER_REQ, 0, dwInvokeID);
			else
				msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SETUP_TRANSFER_REQ, 0, dwInvokeID);
			
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);
			
			// With nWait 0 the response code is never used, so 0 is passed.
			return _sendSelvatorAPIMsg(msg, 0, 0, null);
		}
		
		public bool SetupTransfer(string strDevice, string oidCall, string strNumber, uint dwCallOptions, bool bSingle, int nWait)
		{
			return SetupTransfer(strDevice, oidCall, strNumber, dwCallOptions, bSingle, nWait, null);
		}
		
		public bool SetupTransfer(string strDevice, string oidCall, string strNumber, uint dwCallOptions, bool bSingle, int nWait, SelvatorNewCallEvent result)
		{
			SelvatorAPIMsg msg;
			if(result != null) result.Error = 0; // reset last state ...

			if(bSingle)
				msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SINGLE_STEP_TRANSFER_REQ, 0, _getNextInvokeID());
			else
				msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SETUP_TRANSFER_REQ, 0, _getNextInvokeID());
			
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);

			// Only the setup variant copies the reply into result; the single-step variant waits
			// for its own response but returns just the flag.
			if(bSingle)
				return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SINGLE_STEP_TRANSFER_RSP, nWait, null);
			else
				return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SETUP_TRANSFER_RSP, nWait, result);
		}

		public bool CompleteTransfer(uint dwInvokeID, string strDevice, string oidActiveCall, string oidHeldCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_COMPLETE_TRANSFER_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidHeldCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_COMPLETE_TRANSFER_RSP, 0, null);
		}
		
		public bool CompleteTransfer(string strDevice, string oidActiveCall, string oidHeldCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_COMPLETE_TRANSFER_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidHeldCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_COMPLETE_TRANSFER_RSP, nWait, null);
		}

		public bool SetupConference(uint dwInvokeID, string strDevice, string oidCall, string strNumber, uint dwCallOptions, bool bSingle)
		{
			SelvatorAPIMsg msg;
			if(bSingle)
				msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SINGLE_STEP_CONFERENCE_REQ, 0, dwInvokeID);
			else
				msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SETUP_CONFERENCE_REQ, 0, dwInvokeID);
			
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);
			
			if(bSingle)
				return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SINGLE_STEP_CONFERENCE_RSP, 0, null);
			else
				return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SETUP_CONFERENCE_RSP, 0, null);
		}
		
		public bool SetupConference(string strDevice, string oidCall, string strNumber, uint dwCallOptions, bool bSingle, int nWait)
		{
			return SetupConference(strDevice, oidCall, strNumber, dwCallOptions, bSingle, nWait, null);
		}
		
		public bool SetupConference(string strDevice, string oidCall, string strNumber, uint dwCallOptions, bool bSingle, int nWait, SelvatorNewCallEvent result)
		{
			SelvatorAPIMsg msg;
			if(result != null) result.Error = 0; // reset last state ...

			if(bSingle)
				msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SINGLE_STEP_CONFERENCE_REQ, 0, _getNextInvokeID());
			else
				msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SETUP_CONFERENCE_REQ, 0, _getNextInvokeID());
			
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strNumber);
			msg.AddDword(dwCallOptions);
			
			if(bSingle)
				return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SINGLE_STEP_CONFERENCE_RSP, nWait, null);
			else
				return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SETUP_CONFERENCE_RSP, nWait, result);
		}
		
		public bool CompleteConference(uint dwInvokeID, string strDevice, string oidActiveCall, string oidHeldCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_COMPLETE_CONFERENCE_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidHeldCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_COMPLETE_CONFERENCE_RSP, 0, null);
		}
		
		public bool CompleteConference(string strDevice, string oidActiveCall, string oidHeldCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_COMPLETE_CONFERENCE_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidHeldCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_COMPLETE_CONFERENCE_RSP, nWait, null);
		}

		public bool DropConference(uint dwInvokeID, string strDevice, string oidCall, string strDropDevice)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DROP_CONFERENCE_CONNECTION_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strDropDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DROP_CONFERENCE_CONNECTION_RSP, 0, null);
		}
		
		public bool DropConference(string strDevice, string oidCall, string strDropDevice, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DROP_CONFERENCE_CONNECTION_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strDropDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DROP_CONFERENCE_CONNECTION_RSP, nWait, null);
		}

		public bool ConferenceCall(uint dwInvokeID, string strDevice, string oidActiveCall, string oidHeldCall)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_CONFERENCE_CALL_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidHeldCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_CONFERENCE_CALL_RSP, 0, null);
		}
		
		public bool ConferenceCall(string strDevice, string oidActiveCall, string oidHeldCall, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_CONFERENCE_CALL_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidActiveCall);
			msg.AddOid(oidHeldCall);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_CONFERENCE_CALL_RSP, nWait, null);
		}

		/// <summary>
		/// The read-only flag goes out as dword 1 or 0 after key and value.
		/// </summary>
		public bool SetCallData(uint dwInvokeID, string strDevice, string oidCall, string strKey, string strValue, bool bReadonly)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_CALL_DATA_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strKey);
			msg.AddString(strValue);
			if(bReadonly) msg.AddDword(1); else msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_CALL_DATA_RSP, 0, null);
		}
		
		public bool SetCallData(string strDevice, string oidCall, string strKey, string strValue, bool bReadonly, SelvatorCallData data)
		{
			return SetCallData(strDevice, oidCall, strKey, strValue, bReadonly, data, 10000);
		}

		public bool SetCallData(string strDevice, string oidCall, string strKey, string strValue, bool bReadonly, SelvatorCallData data, int nWait)
		{
			if(data != null) data.Error = 0; // reset last state ...
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_CALL_DATA_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strKey);
			msg.AddString(strValue);
			if(bReadonly) msg.AddDword(1); else msg.AddDword(0);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_CALL_DATA_RSP, nWait, data);
		}
		
		public bool GetCallData(uint dwInvokeID, string strDevice, string oidCall, string strKey)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_CALL_DATA_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strKey);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_CALL_DATA_RSP, 0, null);
		}
		
		public bool GetCallData(string strDevice, string oidCall, string strKey, SelvatorCallData data)
		{
			return GetCallData(strDevice, oidCall, strKey, data, 10000);
		}
		
		/// <summary>
		/// Unlike the other overloads that take a result object, this one does not clear data.Error
		/// first, so after a timeout the object keeps whatever it held before.
		/// </summary>
		public bool GetCallData(string strDevice, string oidCall, string strKey, SelvatorCallData data, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_CALL_DATA_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddOid(oidCall);
			msg.AddString(strKey);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_CALL_DATA_RSP, nWait, data);
		}
		
		public bool GetApplicationData(uint dwInvokeID, string strDevice, string strApplication)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_APPLICATION_DATA_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strApplication);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_APPLICATION_DATA_RSP, 0, null);
		}
		
		public bool GetApplicationData(string strDevice, string strApplication, ref string strData)
		{
			return GetApplicationData(strDevice, strApplication, ref strData, 10000);
		}
		
		/// <summary>
		/// strData is set to an empty string first, so it is empty whenever the method returns
		/// false.
		/// </summary>
		public bool GetApplicationData(string strDevice, string strApplication, ref string strData, int nWait)
		{
			strData = "";
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_GET_APPLICATION_DATA_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strApplication);
			
			SelvatorApplicationData data = new SelvatorApplicationData();
			if(_sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_GET_APPLICATION_DATA_RSP, nWait, data))
			{
				// String.Clone returns the same instance, so the reply's string is handed to the
				// caller as it is.
				strData = (string)data.strData.Clone();
				return true;
			}
			
			return false;
		}
		
		public bool SetApplicationData(uint dwInvokeID, string strDevice, string strApplication, string strData)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_APPLICATION_DATA_REQ, 0, dwInvokeID);
			msg.AddString(strDevice);
			msg.AddString(strApplication);
			msg.AddString(strData);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_APPLICATION_DATA_RSP, 0, null);
		}
		
		public bool SetApplicationData(string strDevice, string strApplication, string strData, int nWait)
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_SET_APPLICATION_DATA_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strApplication);
			msg.AddString(strData);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_SET_APPLICATION_DATA_RSP, nWait, null);
		}
		
		/// <summary>
		/// The data-interface commands need a server API version of at least "2.6" by text
		/// comparison. Otherwise they return false without sending, including while ApiVersion is
		/// still empty.
		/// </summary>
		public bool InterfaceRegister(string strDevice, string strInterface, int nWait)
		{
			if (ApiVersion.CompareTo("2.6") < 0) return false;
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DATA_INTERFACE_REGISTER_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strInterface);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DATA_INTERFACE_REGISTER_RSP, nWait, null);
		}
		
		public bool InterfaceUnRegister(string strDevice, string strInterface, int nWait)
		{
			if (ApiVersion.CompareTo("2.6") < 0) return false;
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DATA_INTERFACE_UNREGISTER_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strInterface);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DATA_INTERFACE_UNREGISTER_RSP, nWait, null);
		}
		
		public bool InterfaceQuery(string strDevice, string strInterface, string strDstDevice, SelvatorInterfaceQuery result, int nWait)
		{
			if (ApiVersion.CompareTo("2.6") < 0) return false;
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DATA_INTERFACE_QUERY_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strInterface);
			msg.AddString(strDstDevice);
			
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DATA_INTERFACE_QUERY_RSP, nWait, result);
		}
		
		public bool InterfaceSend(string strDevice, string strInterface, string strDstDevice, string strDstEndpoint, uint DataType, string strData, int nWait)
		{
			if (ApiVersion.CompareTo("2.6") < 0) return false;
			
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_DATA_INTERFACE_SEND_REQ, 0, _getNextInvokeID());
			msg.AddString(strDevice);
			msg.AddString(strInterface);
			msg.AddString(strDstDevice);
			msg.AddString(strDstEndpoint);
			msg.AddDword(DataType);
			msg.AddString(strData);
			return _sendSelvatorAPIMsg(msg, SelvatorAPIConst.SELVATOR_DATA_INTERFACE_SEND_RSP, nWait, null);
		}
		#endregion
	}
}
