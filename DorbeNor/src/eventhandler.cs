/*
 * Declares callback signatures for events that carry call, agent, phone, queue, conference, media
 * and voice-mail data; each takes the sending object plus one typed payload and returns nothing.
 * Because the return type is void, invoking a multicast delegate runs every subscribed handler in
 * order and passes no result back to the raiser. If one handler throws, the remaining handlers are
 * skipped and the exception reaches the code that raised the event. A subscriber picks the
 * delegate whose payload type matches the data it needs.
 */
namespace DorbeNor
{
	/// <summary>
	/// Delegates definition
	/// </summary>
	public delegate void SelvatorEventHandler(object sender, SelvatorEvent e);
	/// <summary>
	/// Each delegate types its second parameter, so a handler reads its payload directly instead of
	/// casting from a shared base type.
	/// </summary>
	public delegate void ClientMonitorEventHandler(object sender, SelvatorClientMonitor e);
	public delegate void CallDataEventHandler(object sender, SelvatorCallData e);
	public delegate void NewCallEventHandler(object sender, SelvatorNewCallEvent e);
	public delegate void ConnectionEventHandler(object sender, SelvatorConnectionEvent e);
	public delegate void QueueStatsEventHandler(object sender, SelvatorQueueStats e);
	public delegate void RemoteModeEventHandler(object sender, SelvatorRemoteMode e);
	public delegate void MonitorStartEventHandler(object sender, SelvatorMonitorStartEvent e);
	public delegate void SecureMonitorStartEventHandler(object sender, SelvatorSecureMonitorStartEvent e);
	public delegate void PhoneStateEventHandler(object sender, SelvatorPhoneState e);
	public delegate void AgentStateEventHandler(object sender, SelvatorAgentState e);
	public delegate void QueryPhoneConfigEventHandler(object sender, SelvatorPhoneConfig e);
	public delegate void QueryAgentListEventHandler(object sender, SelvatorAgentList e);
    /// <summary>
    /// Carries the state of each leg of a call; compare with the per-leg data in
    /// SelvatorCallConnection.
    /// </summary>
    public delegate void CallConnectionsEventHandler(object sender, SelvatorCallConnectionEvent e);
    /// <summary>
    /// The Meetme delegates each take a different payload type, so subscribing to one of them does
    /// not deliver the others' notifications.
    /// </summary>
    public delegate void MeetmeEventHandler(object sender, SelvatorMeetmeEvent e);
    public delegate void MeetmeLoginEventHandler(object sender, SelvatorMeetmeLoginEvent e);
    public delegate void MeetmeQueryEventHandler(object sender, SelvatorMeetmeQueryEvent e);
    public delegate void MeetmeChangedEventHandler(object sender, SelvatorMeetmeChangedEvent e);
    public delegate void MeetmeCallConnectionEventHandler(object sender, SelvatorMeetmeCallConnectionEvent e);
    public delegate void SecondaryPhonesQueryEventHandler(object sender, SelvatorSecondaryPhonesQuery e);

    public delegate void CollectDigitsEventHandler(object sender, SelvatorCollectDigits e);

    public delegate void EventFilterEventHandler(object sender, SelvatorEventFilter e);

    public delegate void CallMediaEventHandler(object sender, SelvatorCallMediaEvent e);
    public delegate void CallForwardingEventHandler(object sender, SelvatorCallForwarding e);
    public delegate void AppDataEventHandler(object sender, SelvatorApplicationData e);
    public delegate void InterfaceDataEventHandler(object sender, SelvatorInterfaceData e);
    public delegate void VoiceMailListEventHandler(object sender, SelvatorVoiceMailList e);

    /// <summary>
    /// Takes per-call media quality figures; each entry is a SelvatorRTPStatistic.
    /// </summary>
    public delegate void RTPStatisticsHandler(object sender, SelvatorRTPStatistics e);
}
