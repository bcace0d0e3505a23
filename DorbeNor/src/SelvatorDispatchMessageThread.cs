/*
 * Runs a background thread that drains a shared queue of received SelvatorAPIMsg objects, parses
 * each message body into a typed event object chosen by its MsgType, and in most cases passes that
 * object to the owning SelvatorAPIClient through NotifyDispatch. The owner supplies the queue and
 * a ManualResetEvent. The thread waits on the event or a 3-second timeout, dispatches until the
 * queue is empty, then resets the event. DispatchMessage reads fields in strict wire order, and
 * some fields are read only when the owner's ApiVersion string is high enough. Meetme connection
 * data can arrive over several messages, so partial participant lists are kept in m_alConferences
 * between calls and sent only when the final chunk arrives.
 */
using System;
using System.Collections;
using System.Threading;

namespace DorbeNor
{
    /// <summary>
    /// Message types the dispatch thread switches on, under their SelvatorAPIConst values.
    /// </summary>
    internal enum SelvatorMsgType : uint
    {
        /// <summary>
        /// DispatchMessage switches on these values, so what a case parses is fixed by the
        /// SelvatorAPIConst value a member is bound to, not by the member's name.
        /// </summary>
        SELVATOR_SECURE_MONITOR_START_RESPONSE = SelvatorAPIConst.SELVATOR_MONITOR_START_SECURE_RSP,
        SELVATOR_MONITOR_START_RESPONSE = SelvatorAPIConst.SELVATOR_MONITOR_START_RSP,
        SELVATOR_CALL_FORWARDING_QUERY_RESPONSE = SelvatorAPIConst.SELVATOR_GET_CALL_FORWARDING_RSP,
        SELVATOR_GET_CONFIGURATION_RESPONSE = SelvatorAPIConst.SELVATOR_QUERY_PHONE_CONFIG_RSP,
        SELVATOR_EVENT_AGENT_STATE = SelvatorAPIConst.SELVATOR_AGENT_EVENT,
        SELVATOR_EVENT_CALL_STATE = SelvatorAPIConst.SELVATOR_CALL_CONNECTION_EVENT,
        SELVATOR_EVENT_QUEUE_STATISTIC = SelvatorAPIConst.SELVATOR_QUEUE_STATS_EVENT,
        SELVATOR_EVENT_PHONE_STATE = SelvatorAPIConst.SELVATOR_PHONE_STATE_EVENT,
        SELVATOR_EVENT_MEETME_STATE = SelvatorAPIConst.SELVATOR_MEETME_CONFERENCE_EVENT,
        SELVATOR_EVENT_CALL_MEDIA = SelvatorAPIConst.SELVATOR_CALL_MEDIA_EVENT,
        SELVATOR_EVENT_CLIENT_MONITOR = SelvatorAPIConst.SELVATOR_CLIENT_MONITOR_EVENT,
        SELVATOR_EVENT_INTERFACE_DATA = SelvatorAPIConst.SELVATOR_DATA_INTERFACE_EVENT,
        SELVATOR_GET_SECPHONES_RESPONSE = SelvatorAPIConst.SELVATOR_QUERY_SECONDARY_PHONES_RSP,
        SELVATOR_GET_APPDATA_RESPONSE = SelvatorAPIConst.SELVATOR_GET_APPLICATION_DATA_RSP,
        SELVATOR_GET_USERDATA_V2_RESPONSE = SelvatorAPIConst.SELVATOR_GET_CALL_DATA_RSP,
        /// <summary>
        /// The GET_CALL_DATA and SET_CALL_DATA responses share one case and are parsed with the
        /// same layout into SelvatorCallData.
        /// </summary>
        SELVATOR_GET_USERDATA_V2_RESPONSE_EX = SelvatorAPIConst.SELVATOR_SET_CALL_DATA_RSP,
        /// <summary>
        /// These four members, bound to make-call, setup-transfer, setup-conference and autodial
        /// responses, all fall into one case and produce a SelvatorNewCallEvent carrying only an
        /// error and a call oid.
        /// </summary>
        SELVATOR_PLACECALLEX_RESPONSE = SelvatorAPIConst.SELVATOR_MAKE_CALL_RSP,
        SELVATOR_TRANSFERCALLEX_RESPONSE = SelvatorAPIConst.SELVATOR_SETUP_TRANSFER_RSP,
        SELVATOR_HOLDCALLEX_RESPONSE = SelvatorAPIConst.SELVATOR_SETUP_CONFERENCE_RSP,
        SELVATOR_PICKUPCALLEX_RESPONSE = SelvatorAPIConst.SELVATOR_MAKE_AUTODIAL_CALL_RSP,
        SELVATOR_QUERY_REMOTE_ACCESS_RESPONSE = SelvatorAPIConst.SELVATOR_GET_REMOTE_MODE_RSP,
        SELVATOR_QUERY_EVENT_FILTER_RESPONSE = SelvatorAPIConst.SELVATOR_GET_EVENT_FILTER_RSP,
        SELVATOR_GET_RTP_STATISTICS_RESPONSE = SelvatorAPIConst.SELVATOR_QUERY_RTP_STATISTICS_RSP,
        SELVATOR_LIST_AGENTS_RESPONSE = SelvatorAPIConst.SELVATOR_QUERY_AGENT_LIST_RSP,
        SELVATOR_COLLECTDIGITS_RESPONSE = SelvatorAPIConst.SELVATOR_COLLECT_DIGITS_RSP,
        SELVATOR_INTERFACE_QUERY_RESPONSE = SelvatorAPIConst.SELVATOR_DATA_INTERFACE_QUERY_RSP,
        SELVATOR_MEETME_LOGIN_RESPONSE = SelvatorAPIConst.SELVATOR_MEETME_MONITOR_START_RSP,
        SELVATOR_MEETME_QUERY_RESPONSE = SelvatorAPIConst.SELVATOR_MEETME_QUERY_RSP,
        SELVATOR_GET_VOICEMAIL_HEADERS_RESPONSE = SelvatorAPIConst.SELVATOR_VOICE_MAIL_RSP
    }

    /// <summary>
    /// Summary description for SelvatorDispatchMessageThread.
    /// </summary>
    internal class SelvatorDispatchMessageThread
    {
        /// <summary>
        /// Client that receives every parsed event through NotifyDispatch and supplies ApiVersion
        /// and IsMatchingStrPhone; Run exits at once if it is null.
        /// </summary>
        private SelvatorAPIClient          m_Owner        = null;
        /// <summary>
        /// Queue filled elsewhere with SelvatorAPIMsg objects; this thread only dequeues from it.
        /// </summary>
        private Queue                   m_RecvQueue    = null;
        /// <summary>
        /// Signalled by the producer when messages are queued; this thread waits on it and resets
        /// it after draining, and Run exits at once if it is null.
        /// </summary>
        private ManualResetEvent        m_evDispatch   = null;
        private Thread                  m_Thread       = null;
        /// <summary>
        /// Meetme conferences whose participant lists are still being assembled across several
        /// MEETME_STATE messages, keyed by dwConfID; it is only touched from DispatchMessage on
        /// this thread and is cleared when Run starts.
        /// </summary>
        private ArrayList               m_alConferences = new ArrayList();

        /// <summary>
        /// Starts the dispatch thread right away, so the queue and event must already exist; as a
        /// background thread it does not keep the process alive.
        /// </summary>
        public SelvatorDispatchMessageThread(SelvatorAPIClient AOwner, Queue recvQueue, ManualResetEvent evDispatch)
        {
            m_Owner = AOwner;
            m_RecvQueue = recvQueue;
            m_evDispatch = evDispatch;
            m_Thread = new Thread(new ThreadStart(this.Run));
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        /// <summary>
        /// Ends the thread by raising ThreadAbortException in it, which Run catches quietly, then
        /// blocks until the thread has exited. A message being dispatched at that moment still has
        /// Close called from its finally block.
        /// </summary>
        public void Finish()
        {
            m_Thread.Abort();
            m_Thread.Join();
        }

        /// <summary>
        /// Outer loop: wait for a signal or 3000 ms, drain the queue, reset the event, repeat. The
        /// timeout means the queue is checked at least every three seconds even without a signal.
        /// </summary>
        private void Run()
        {
            if (m_Owner == null)
                return;
            if (m_evDispatch == null)
                return;
            // Clearing the event and any leftover conference state at start means the first wait
            // only ends on a new Set or on the timeout.
            m_evDispatch.Reset();
            m_alConferences.Clear();

            try
            {
                while (m_Thread.IsAlive)
                {
                    // The second argument (exitContext) is true; the returned flag is ignored, so
                    // a timeout and a signal are handled the same way, and both lead to a queue
                    // drain.
                    m_evDispatch.WaitOne(3000, true);
                    SelvatorAPIMsg msg;

                    while (m_Thread.IsAlive)
                    {
                        try
                        {
                            // Each Synchronized wrapper locks the underlying queue's SyncRoot, so
                            // Count and Dequeue are each locked, but not as one step; an
                            // InvalidOperationException from Dequeue on an empty queue is turned
                            // into a null message below.
                            Queue rq = Queue.Synchronized(m_RecvQueue);
                            msg = (rq.Count == 0) ? null : (SelvatorAPIMsg)rq.Dequeue();
                        }
                        catch (InvalidOperationException)
                        {
                            msg = null;
                        }

                        // A null message means the queue is empty for now, ending this drain pass.
                        if (msg == null)
                            break;
                        try
                        {
                            DispatchMessage(msg);
                        }
                        catch (ThreadAbortException)
                        {
                            throw;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("SelvatorDispatchMessageThread::DispatchMessage()  Error '{0}'", e);
                        }
                        finally
                        {
                            // Every dequeued message is closed here whether dispatch succeeded,
                            // threw, or was aborted.
                            msg.Close();
                        }
                        msg = null;
                    }
                    // Reset only after the queue was found empty, so signals for messages already
                    // drained in this pass do not cause an extra wake-up.
                    m_evDispatch.Reset();
                }
            }
            catch (ThreadAbortException)
            {
                // OK
            }
            catch (Exception e)
            {
                Console.WriteLine("SelvatorDispatchMessageThread::Run()  Error '{0}'", e);
            }
        }

        /// <summary>
        /// Builds one event object per message by reading the body in the exact order of that
        /// type's wire layout. Every Read call consumes the next field, so adding, removing or
        /// reordering a read shifts all fields after it. Response types copy InvokeID from the
        /// message and take Error from the first body dword. Most unsolicited event types set Error
        /// to 0 and leave InvokeID unset.
        /// </summary>
        private void DispatchMessage(SelvatorAPIMsg msg)
        {
            switch (msg.MsgType)
            {
                case (uint)SelvatorMsgType.SELVATOR_SECURE_MONITOR_START_RESPONSE: {
                    SelvatorSecureMonitorStartEvent e = new SelvatorSecureMonitorStartEvent();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    // The secure variant has the same layout as the plain monitor-start response
                    // plus a trailing Nonce string.
                    e.Error = msg.ReadDword();
                    e.MonitorID = msg.ReadDword();
                    e.Device = msg.ReadString();
                    e.DeviceType = msg.ReadDword();
                    e.Nonce = msg.ReadString();
                m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_MONITOR_START_RESPONSE: {
                    SelvatorMonitorStartEvent e = new SelvatorMonitorStartEvent();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    e.MonitorID = msg.ReadDword();
                    e.Device = msg.ReadString();
                    e.DeviceType = msg.ReadDword();
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_CALL_FORWARDING_QUERY_RESPONSE: {
                    SelvatorCallForwarding cf = new SelvatorCallForwarding();
                    cf.InvokeID = msg.InvokeID;
                    cf.MsgType = msg.MsgType;
                    cf.MsgSeq = msg.MsgSeq;
                    cf.Error = msg.ReadDword();
                    cf.strForwardAll = msg.ReadString();
                    cf.strForwardBusy = msg.ReadString();
                    cf.strForwardNoAnswer = msg.ReadString();
                    cf.strForwardOOS = msg.ReadString();
                    m_Owner.NotifyDispatch(cf);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_GET_CONFIGURATION_RESPONSE: {
                    SelvatorPhoneConfig pc = new SelvatorPhoneConfig();
                    pc.InvokeID = msg.InvokeID;
                    pc.MsgType = msg.MsgType;
                    pc.MsgSeq = msg.MsgSeq;
                    pc.Error = msg.ReadDword();
                    pc.strPhoneType = msg.ReadString();
                    pc.dwMaxCalls = msg.ReadDword();
                    pc.dwConfLimit = msg.ReadDword();
                    pc.dwFeatures = msg.ReadDword();
                    // The extended fields exist only for API 2.7 and later, compared as strings;
                    // for example "2.8" reads them and "2.5" skips them. If they are skipped,
                    // dwFeaturesEx, dwTimeZone and lineAppearances are left unassigned.
                    if (m_Owner.ApiVersion.CompareTo("2.7") >= 0)
                    {
                        pc.dwFeaturesEx = msg.ReadDword();
                        pc.dwTimeZone = msg.ReadDword();
                        pc.dwLineAppearances = msg.ReadDword();
                        // The array length comes from the wire count just read; each entry then
                        // takes three fields in turn, so for 2 lines six values are read before
                        // the password string.
                        pc.lineAppearances = new SelvatorLineAppearance[pc.dwLineAppearances];
                        for (int l = 0; l < pc.dwLineAppearances; l++)
                        {
                            SelvatorLineAppearance line = new SelvatorLineAppearance();
                            line.Number = msg.ReadString();
                            line.UserName = msg.ReadString();
                            line.DeviceType = msg.ReadDword();
                            pc.lineAppearances[l] = line;
                        }
                    }
                    // The password arrives as Base64. Each decoded byte becomes one char with the
                    // same code, 0 to 255, with no text encoding applied; for example the bytes 65
                    // and 66 give "AB". A string that is not valid Base64 throws here, which Run
                    // logs.
                    string s = msg.ReadString();
                    byte[] bytes = Convert.FromBase64String(s);
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(bytes.Length);
                    for (int i = 0; i < bytes.Length; i++)
                        sb.Append((char)bytes[i]);
                    pc.strPhonePassword = sb.ToString();
                    // The trailing phone string exists only for API 3.0 and later; older versions
                    // get an empty string so later code never sees null here.
                    if (m_Owner.ApiVersion.CompareTo("3.0") >= 0)
                        pc.strPhone = msg.ReadString();
                    else
                        pc.strPhone = "";
                    m_Owner.NotifyDispatch(pc);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_EVENT_CALL_MEDIA: {
                    SelvatorCallMediaEvent e = new SelvatorCallMediaEvent();
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = 0;
                    e.dwMonitorID = msg.ReadDword();
                    e.strDevice = msg.ReadString();
                    e.oidCall = msg.ReadOid();
                    e.dwEvent = msg.ReadDword();
                    // Times arrive as one dword of Unix seconds and are converted by
                    // SelvatorAPIClient.GMTUnixToDateTime; every other time field in this method
                    // uses the same conversion.
                    e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    e.strUdpLocal = msg.ReadString();
                    e.strUdpRemote = msg.ReadString();
                    e.strPayloadType = msg.ReadString();
                    e.strMediaType = msg.ReadString();
                    e.strMediaMode = msg.ReadString();
                    e.dwPTime = msg.ReadDword();
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_EVENT_CLIENT_MONITOR: {
                    SelvatorClientMonitor e = new SelvatorClientMonitor();
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = 0;
                    e.dwMonitorID = msg.ReadDword();
                    e.strDevice = msg.ReadString();
                    e.dwEvent = msg.ReadDword();
                    e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    e.strClient = msg.ReadString();
                    e.strClientVersion = msg.ReadString();
                    e.strClientUdp = msg.ReadString();
                    e.dwMonitorCount = msg.ReadDword();
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_EVENT_INTERFACE_DATA: {
                    SelvatorInterfaceData e = new SelvatorInterfaceData();
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = 0;
                    e.dwMonitorID = msg.ReadDword();
                    e.strDevice = msg.ReadString();
                    e.strInterface = msg.ReadString();
                    e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    e.strSrcDevice = msg.ReadString();
                    e.strSrcInstance = msg.ReadString();
                    e.DataType = msg.ReadDword();
                    e.AppData = msg.ReadString();
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_GET_SECPHONES_RESPONSE: {
                    SelvatorSecondaryPhonesQuery e = new SelvatorSecondaryPhonesQuery();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    // A zero count leaves Phones unassigned rather than setting it to an empty
                    // array.
                    uint num = msg.ReadDword();
                    if (num != 0)
                    {
                        e.Phones = new string[num];
                        for (int i = 0; i < num; i++)
                            e.Phones[i] = msg.ReadString();
                    }
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_EVENT_AGENT_STATE: {
                    SelvatorAgentState e = new SelvatorAgentState();
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = 0;
                    // Versions up to and including 2.2 use an older layout: queues come before
                    // state, there is no next state, and there is no device. Those two fields are
                    // set to 0 and "" so they are always defined.
                    if (m_Owner.ApiVersion.CompareTo("2.2") <= 0)
                    {
                        e.dwMonitorID = msg.ReadDword();
                        e.strAgent = msg.ReadString();
                        e.strQueues = msg.ReadString();
                        e.dwAgentState = msg.ReadDword();
                        e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                        e.oidCall = msg.ReadOid();
                        e.dwAgentNextState = 0;
                        e.strDevice = "";
                    }
                    else
                    {
                        e.dwMonitorID = msg.ReadDword();
                        e.strAgent = msg.ReadString();
                        e.dwAgentState = msg.ReadDword();
                        e.dwAgentNextState = msg.ReadDword();
                        e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                        e.strQueues = msg.ReadString();
                        e.strDevice = msg.ReadString();
                        e.oidCall = msg.ReadOid();
                    }
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_EVENT_QUEUE_STATISTIC: {
                    SelvatorQueueStats e = new SelvatorQueueStats();
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = 0;
                    e.dwMonitorID = msg.ReadDword();
                    e.strQueue = msg.ReadString();
                    e.strQueueName = msg.ReadString();
                    e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    e.dwCallsInQueue = msg.ReadDword();
                    e.dwRingingCalls = msg.ReadDword();
                    e.dwActiveCalls = msg.ReadDword();
                    e.dwOldestCallInQueue = msg.ReadDword();
                    e.dwAvailableAgents = msg.ReadDword();
                    e.dtIntervalBegin = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    e.dtIntervalEnd = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    e.dwServiceLevel = msg.ReadDword();
                    e.dwCallsInServiceLevel = msg.ReadDword();
                    e.dwCallsQueued = msg.ReadDword();
                    e.dwCallsOverflowed = msg.ReadDword();
                    e.dwCallsAbandoned = msg.ReadDword();
                    e.dwCallsAnswered = msg.ReadDword();
                    e.dwCallsNoAnswer = msg.ReadDword();
                    e.dwCallsHandled = msg.ReadDword();
                    e.dwCallsTransferred = msg.ReadDword();
                    e.dwMinHoldTime = msg.ReadDword();
                    e.dwMaxHoldTime = msg.ReadDword();
                    e.dwTotalHoldTime = msg.ReadDword();
                    e.dwMinTalkTime = msg.ReadDword();
                    e.dwMaxTalkTime = msg.ReadDword();
                    e.dwTotalTalkTime = msg.ReadDword();
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_EVENT_PHONE_STATE: {
                    SelvatorPhoneState e = new SelvatorPhoneState();
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = 0;
                    e.dwMonitorID = msg.ReadDword();
                    e.strDevice = msg.ReadString();
                    e.dwEvent = msg.ReadDword();
                    e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    // Flags travel as dwords, and any nonzero value is read as true.
                    e.bInService = (msg.ReadDword() != 0);
                    e.bDoNotDisturb = (msg.ReadDword() != 0);
                    e.dwMessageCount = msg.ReadDword();
                    e.bForwarding = (msg.ReadDword() != 0);
                    e.bRemotePhone = (msg.ReadDword() != 0);
                    e.bRTPStatistics = (msg.ReadDword() != 0);
                    // New and old message counts are on the wire only from API 2.5, otherwise both
                    // are zero; from 3.0 a suspended flag and phone string follow.
                    if (m_Owner.ApiVersion.CompareTo("2.5") >= 0)
                    {
                        e.dwNewMessages = msg.ReadDword();
                        e.dwOldMessages = msg.ReadDword();
                    }
                    else
                    {
                        e.dwNewMessages = 0u;
                        e.dwOldMessages = 0u;
                    }
                    if (m_Owner.ApiVersion.CompareTo("3.0") >= 0)
                    {
                        e.bServiceSuspended = (msg.ReadDword() != 0);
                        e.strPhone = msg.ReadString();                        
                    } else
                       e.strPhone = "";

                    // The event is dropped unless the owner accepts its phone string; for versions
                    // before 3.0 the string checked is "".
                    if (m_Owner.IsMatchingStrPhone(e.strPhone))
                        m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_GET_APPDATA_RESPONSE: {
                    SelvatorApplicationData ad = new SelvatorApplicationData();
                    ad.InvokeID = msg.InvokeID;
                    ad.MsgType = msg.MsgType;
                    ad.MsgSeq = msg.MsgSeq;
                    ad.Error = msg.ReadDword();
                    ad.strApplication = msg.ReadString();
                    ad.strData = msg.ReadString();
                    m_Owner.NotifyDispatch(ad);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_GET_USERDATA_V2_RESPONSE:
                case (uint)SelvatorMsgType.SELVATOR_GET_USERDATA_V2_RESPONSE_EX: {
                    SelvatorCallData cd = new SelvatorCallData();
                    cd.InvokeID = msg.InvokeID;
                    cd.MsgType = msg.MsgType;
                    cd.MsgSeq = msg.MsgSeq;
                    cd.Error = msg.ReadDword();
                    cd.oidCall = msg.ReadOid();
                    cd.strKey = msg.ReadString();
                    cd.strValue = msg.ReadString();
                    // Nonzero means the key is read-only.
                    cd.bReadOnly = (msg.ReadDword() != 0);
                    m_Owner.NotifyDispatch(cd);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_EVENT_CALL_STATE: {
                    SelvatorCallConnectionEvent e = new SelvatorCallConnectionEvent();
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = 0;
                    e.MonitorID = msg.ReadDword();
                    e.Device = msg.ReadString();
                    e.OidCall = msg.ReadOid();
                    e.EventID = msg.ReadDword();
                    e.EventCause = msg.ReadDword();
                    e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    // Connections stays null when the count is zero, so consumers must check for
                    // null rather than for an empty array.
                    e.Connections = null;
                    uint count = msg.ReadDword();
                    if (count != 0)
                    {
                        SelvatorCallConnection[] cc = new SelvatorCallConnection[count];
                        for (int i=0; i<count; i++)
                        {
                            // Elements are written in place through cc[i] without being created
                            // first, in the order time, device, caller name, device type, state.
                            cc[i].dtTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                            cc[i].strDevice = msg.ReadString();
                            cc[i].strCallerName = msg.ReadString();
                            cc[i].dwDeviceType = msg.ReadDword();
                            cc[i].dwState = msg.ReadDword();
                        }
                        e.Connections = cc;
                    }
                    // These three fields follow the connection records, so the record loop must
                    // consume exactly count entries for them to line up.
                    e.OidRelated = msg.ReadOid();
                    e.DialedDigits = msg.ReadString();
                    e.ActivePhone = msg.ReadString();

                    // Call-state events are filtered the same way as phone-state events: only
                    // dispatched when the owner accepts ActivePhone.
                    if (m_Owner.IsMatchingStrPhone(e.ActivePhone))
                        m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_PLACECALLEX_RESPONSE:
                case (uint)SelvatorMsgType.SELVATOR_HOLDCALLEX_RESPONSE:
                case (uint)SelvatorMsgType.SELVATOR_PICKUPCALLEX_RESPONSE:
                case (uint)SelvatorMsgType.SELVATOR_TRANSFERCALLEX_RESPONSE: {
                    SelvatorNewCallEvent e = new SelvatorNewCallEvent();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    e.OidCall = msg.ReadOid();
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_QUERY_REMOTE_ACCESS_RESPONSE: {
                    SelvatorRemoteMode e = new SelvatorRemoteMode();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    e.strNumber = msg.ReadString();
                    e.bEnabled = (msg.ReadDword() != 0);
                    e.bActive = (msg.ReadDword() != 0);
                    e.bAutoEnable = (msg.ReadDword() != 0);
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_QUERY_EVENT_FILTER_RESPONSE: {
                    SelvatorEventFilter e = new SelvatorEventFilter();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    // A zero count leaves Events unassigned; otherwise count dwords follow.
                    uint num = msg.ReadDword();
                    if (num != 0)
                    {
                        e.Events = new uint[num];
                        for (int i=0; i<e.Events.Length; i++)
                            e.Events[i] = msg.ReadDword();
                    }
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_GET_RTP_STATISTICS_RESPONSE: {
                    SelvatorRTPStatistics e = new SelvatorRTPStatistics();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    // Statistics stays null for a zero count; each record holds two oids, a
                    // number, begin and end times, a codec name and five counters.
                    e.Statistics = null;
                    uint count = msg.ReadDword();
                    if (count != 0)
                    {
                        SelvatorRTPStatistic[] stats = new SelvatorRTPStatistic[count];
                        for (int i=0; i<count; i++)
                        {
                            stats[i] = new SelvatorRTPStatistic();
                            stats[i].oidCall = msg.ReadOid();
                            stats[i].oidEnd = msg.ReadOid();
                            stats[i].strNumber = msg.ReadString();
                            stats[i].dtBeginTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                            stats[i].dtEndTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                            stats[i].strCodec = msg.ReadString();
                            stats[i].dwPacketsSent = msg.ReadDword();
                            stats[i].dwPacketsRecvd = msg.ReadDword();
                            stats[i].dwPacketsLost = msg.ReadDword();
                            stats[i].dwJitter = msg.ReadDword();
                            stats[i].dwAvgLatency = msg.ReadDword();
                        }
                        e.Statistics = stats;
                    }
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_LIST_AGENTS_RESPONSE: {
                    SelvatorAgentList e = new SelvatorAgentList();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    e.dwTotal = msg.ReadDword();
                    e.dwIndex = msg.ReadDword();
                    // Null for a zero count; otherwise count strings follow, stored as they
                    // arrive.
                    e.csvAgentInfo = null;
                    uint count = msg.ReadDword();
                    if (count > 0)
                    {
                        e.csvAgentInfo = new string[count];
                        for (int i=0; i<e.csvAgentInfo.Length; i++)
                            e.csvAgentInfo[i] = msg.ReadString();
                    }
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_COLLECTDIGITS_RESPONSE: {
                    SelvatorCollectDigits e = new SelvatorCollectDigits();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    e.Digits = msg.ReadString();
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_INTERFACE_QUERY_RESPONSE: {
                    SelvatorInterfaceQuery e = new SelvatorInterfaceQuery();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    e.Interface = msg.ReadString();
                    e.DstDevice = msg.ReadString();
                    // CountInstances triples of source device, instance and data follow. Each
                    // becomes an endpoint tagged with DstDevice, and a zero count yields an empty
                    // array, not null.
                    e.CountInstances = msg.ReadDword();
                    ArrayList al = new ArrayList();
                    for (int i=0; i<e.CountInstances; i++)
                    {
                        string sourcedev = msg.ReadString();
                        string inst = msg.ReadString();
                        string data = msg.ReadString();
                        al.Add(new SelvatorInterfaceEndpoint(e.DstDevice, sourcedev, inst, data)); 
                    }
                    e.EndPoints = (SelvatorInterfaceEndpoint[])al.ToArray(typeof(SelvatorInterfaceEndpoint));
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_MEETME_LOGIN_RESPONSE: {
                    SelvatorMeetmeLoginEvent e = new SelvatorMeetmeLoginEvent();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    e.ConfID = msg.ReadDword();
                    e.IsModerator = (msg.ReadDword() != 0);
                    m_Owner.NotifyDispatch(e);
                } break;

                // These raw message types share one layout: an error dword then a conference ID,
                // reported as a SelvatorMeetmeEvent.
                case 769:
                case 771:
                case 773:
                case 777:
                case 779:
                case 785:
                case 787:
                case 789:
                case 791:
                case 793: {
                    SelvatorMeetmeEvent e = new SelvatorMeetmeEvent();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    e.ConfID = msg.ReadDword();
                    m_Owner.NotifyDispatch(e);
                } break;

                case (uint)SelvatorMsgType.SELVATOR_MEETME_QUERY_RESPONSE: {
                    SelvatorMeetmeQueryEvent e = new SelvatorMeetmeQueryEvent();
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = msg.ReadDword();
                    e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    e.ConfID = msg.ReadDword();
                    e.GuestID = msg.ReadDword();
                    e.StartTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    e.Duration = msg.ReadDword();
                    e.Ports = msg.ReadDword();
                    e.MaxPorts = msg.ReadDword();
                    e.Topic = msg.ReadString();
                    e.JoinDID = msg.ReadString();
                    // The state dword is cast to int; the four flags that follow are
                    // nonzero-means-true.
                    e.State = (int)msg.ReadDword();
                    e.Locked = (msg.ReadDword() != 0);
                    e.Muted = (msg.ReadDword() != 0);
                    e.Reservless = (msg.ReadDword() != 0);
                    e.JoinLeaveTones = (msg.ReadDword() != 0);
                    m_Owner.NotifyDispatch(e);
                } break;

            case (uint)SelvatorMsgType.SELVATOR_EVENT_MEETME_STATE: {
                // In this event the first dword is stored as the conference ID, and the oid that
                // follows is later stored as OidCall for connection events.
                uint invid = msg.ReadDword();
                string dev = msg.ReadOid();
                uint evID = msg.ReadDword();
                uint evTime = msg.ReadDword();
                // Conference Changed Event
                if (evID == 4) {
                    SelvatorMeetmeChangedEvent e = new SelvatorMeetmeChangedEvent();
                    e.MsgType = msg.MsgType;
                    e.Error = 0;
                    e.ConfID = invid;
                    e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(evTime);
                    // After the four common header fields, a changed event carries the conference
                    // details directly in this one message and does not touch m_alConferences.
                    e.StartTime = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                    e.Duration = msg.ReadDword();
                    e.Ports = msg.ReadDword();
                    e.MaxPorts = msg.ReadDword();
                    e.Topic = msg.ReadString();
                    e.State = (int)msg.ReadDword();
                    e.Locked = (msg.ReadDword() != 0);
                    e.Muted = (msg.ReadDword() != 0);
                    e.JoinLeaveTones = (msg.ReadDword() != 0);
                    m_Owner.NotifyDispatch(e);
                } else {
                    // Conference Connections (Guest Added/Dropped) Event
                    ArrayList meetmes = ArrayList.Synchronized(m_alConferences);

                    // The connection header gives the total participant count, the index of this
                    // chunk's first participant, the number of records in this chunk, and a dword
                    // that is zero only on the final chunk.
                    uint numParticipants = msg.ReadDword();
                    uint startIndex = msg.ReadDword();
                    uint count = msg.ReadDword();
                    // For example, conference 7 with 5 guests sent as two chunks: the first has
                    // startIndex 0, count 3 and a nonzero final flag; the second has startIndex 3,
                    // count 2 and a zero flag.
                    bool partPending = (startIndex == 0);
                    bool eventPending = (msg.ReadDword() == 0);

                    // If startIndex is zero, this is the first event of the guests, find or create a meetme queue
                    MeetmeConference conf = null;
                    // On the first chunk, any earlier entry for the same conference is thrown away
                    // and a fresh one is made, so an unfinished earlier sequence cannot mix into
                    // the new one. In the example, conference 7 gets a new entry with
                    // dwParticipants 5.
                    if (partPending) {
                        for (int i = 0; i < meetmes.Count; i++) {
                            MeetmeConference iTemp = meetmes[i] as MeetmeConference;
                            if (iTemp.dwConfID == invid) {
                                conf = iTemp;
                                break;
                            }
                        }
                        if (conf != null)
                            meetmes.Remove(conf);
                        conf = new MeetmeConference();
                        conf.dwConfID = invid;
                        conf.dwParticipants = numParticipants;
                        meetmes.Add(conf);
                    } else {
                        // Later chunks only look up an existing entry. If the first chunk was
                        // never seen, conf stays null, the chunk's records are not read and
                        // nothing is dispatched.
                        for (int i = 0; i < meetmes.Count; i++) {
                            MeetmeConference iTemp = meetmes[i] as MeetmeConference;
                            if (iTemp.dwConfID == invid) {
                                conf = iTemp;
                                break;
                            }
                        }
                    }

                    // In the example, the first chunk adds 3 records and stops because its flag is
                    // nonzero; the second adds 2 more, reaching 5, and then goes on to build the
                    // event.
                    if (conf != null) {
                        // There is a queue for conference
                        if (conf.dwParticipants != 0) {
                            // Collect information for each participant
                            for (uint i = 0; i < count; i++) {
                                SelvatorMeetmeCallConnection info = new SelvatorMeetmeCallConnection();
                                info.strOidCall = msg.ReadOid();
                                info.dtJoined = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                                info.strCallerID = msg.ReadString();
                                info.strCallerInfo = msg.ReadString();
                                info.dwState = (int)msg.ReadDword();
                                conf.alParticipants.Add(info);
                            }
                        }

                        // Only the final chunk produces an event. It copies the collected records
                        // into an array sized by dwParticipants, removes the conference from the
                        // list and notifies.
                        if (eventPending) {
                            // This is the final event, get information for each participant and send as an event
                            SelvatorMeetmeCallConnectionEvent e = new SelvatorMeetmeCallConnectionEvent();
                            e.MsgType = msg.MsgType;
                            e.Error = 0;
                            e.EventTime = SelvatorAPIClient.GMTUnixToDateTime(evTime);
                            e.ConfID = invid;
                            e.OidCall = dev;
                            e.EventID = (int)evID;
                            e.Participants = conf.dwParticipants;
                            if (conf.dwParticipants != 0) {
                                SelvatorMeetmeCallConnection[] pInfo = new SelvatorMeetmeCallConnection[conf.dwParticipants];
                                for (int i = 0; i < conf.dwParticipants; i++) {
                                    // If fewer records were collected than dwParticipants
                                    // announced, copying stops early and the remaining array slots
                                    // stay unset.
                                    if (i >= conf.alParticipants.Count)
                                        break;
                                    SelvatorMeetmeCallConnection iTemp = (SelvatorMeetmeCallConnection)conf.alParticipants[i];
                                    // Each record is copied field by field into a new object, so
                                    // the event does not share the objects stored in the
                                    // conference's list.
                                    SelvatorMeetmeCallConnection iNew = new SelvatorMeetmeCallConnection();
                                    iNew.strOidCall = iTemp.strOidCall;
                                    iNew.dtJoined = new DateTime(iTemp.dtJoined.Ticks);
                                    iNew.strCallerID = String.Copy(iTemp.strCallerID);
                                    iNew.strCallerInfo = String.Copy(iTemp.strCallerInfo);
                                    iNew.dwState = iTemp.dwState;
                                    pInfo[i] = iNew;
                                }
                                e.Connections = pInfo;
                            }
                            // Remove the pending participants info
                            meetmes.Remove(conf);
                            // Send the event
                            m_Owner.NotifyDispatch(e);
                        }
                    }
                }
            } break;

            case (uint)SelvatorMsgType.SELVATOR_GET_VOICEMAIL_HEADERS_RESPONSE: {
                SelvatorEvent e = null;

                // This response reads its own invoke ID and error from the body. The event still
                // takes InvokeID from the message header, and Error from this body value.
                uint invid = msg.ReadDword();
                uint error = msg.ReadDword();

                // The header list is parsed only when the error value equals 1; any other value
                // yields a bare SelvatorEvent carrying just the error.
                if (error == 1) {
                    SelvatorVoiceMailList h = new SelvatorVoiceMailList();
                    h.dwFolder = msg.ReadDword();
                    // Folder, an unstored count, total and index come before the message count;
                    // messages is left unassigned when that count is zero or negative after the
                    // int cast.
                    uint count = msg.ReadDword();
                    h.dwTotal = msg.ReadDword();
                    h.dwIndex = msg.ReadDword();
                    int numMessages = (int)msg.ReadDword();
                    if (numMessages > 0) {
                        h.messages = new SelvatorVoiceMail[numMessages];
                        for (int i = 0; i < numMessages; i++) {
                            // Each header is written in place through messages[i], in the order
                            // ID, number, name, received time, duration, flags.
                            h.messages[i].dwMsgID = msg.ReadDword();
                            h.messages[i].strNumber = msg.ReadString();
                            h.messages[i].strName = msg.ReadString();
                            h.messages[i].dtReceived = SelvatorAPIClient.GMTUnixToDateTime(msg.ReadDword());
                            h.messages[i].dwDuration = msg.ReadDword();
                            h.messages[i].dwFlags = msg.ReadDword();
                        }
                    }
                    e = h;
                } else {
                    e = new SelvatorEvent();
                }

                if (e != null) {
                    e.InvokeID = msg.InvokeID;
                    e.MsgType = msg.MsgType;
                    e.MsgSeq = msg.MsgSeq;
                    e.Error = error;
                    m_Owner.NotifyDispatch(e);
                }
            } break;

            // These raw message types carry only an error dword and are reported as a plain
            // SelvatorEvent.
            case 257:
            case 259:
            case 261:
            case 263:
            case 265:
            case 267:
            case 271:
            case 281:
            case 283:
            case 285:
            case 287:
            case 289:
            case 291:
            case 293:
            case 295:
            case 297:
            case 299:
            case 303:
            case 305:
            case 311:
            case 313:
            case 315:
            case 321:
            case 323:
            case 325:
            case 327:
            case 329:
            case 331:
            case 341:
            case 345:
            case 349:
            case 357:
            case 361:
            case 511:
            case 523:
            case 525:
            case 781: {
                SelvatorEvent e = new SelvatorEvent();
                e.InvokeID = msg.InvokeID;
                e.MsgType = msg.MsgType;
                e.MsgSeq = msg.MsgSeq;
                e.Error = msg.ReadDword();
                m_Owner.NotifyDispatch(e);
            } break;

            // Any type not listed above becomes a plain SelvatorEvent with its error dword. Data
            // is set to whatever msg.ToArray() returns, so the consumer can parse that type
            // itself.
            default: {
                SelvatorEvent e = new SelvatorEvent();
                e.InvokeID = msg.InvokeID;
                e.MsgType = msg.MsgType;
                e.MsgSeq = msg.MsgSeq;
                e.Error = msg.ReadDword();
                e.Data = msg.ToArray();
                m_Owner.NotifyDispatch(e);
            } break;
            }
        }

        /// <summary>
        /// Per-conference state for MEETME_STATE connection data that is still being collected. It
        /// is created on a chunk with startIndex 0, filled by later chunks with the same ID, and
        /// removed from m_alConferences when the final chunk is dispatched.
        /// </summary>
        internal class MeetmeConference
        {
            public uint dwConfID = 0;
            /// <summary>
            /// The total announced in the first chunk; it fixes the size of the dispatched
            /// Connections array, and when it is zero no records are read.
            /// </summary>
            public uint dwParticipants = 0;
            /// <summary>
            /// Holds SelvatorMeetmeCallConnection records appended in arrival order across chunks.
            /// </summary>
            public ArrayList alParticipants = new ArrayList();
        }
    }
}
