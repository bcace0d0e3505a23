// Stand-in for the phone system's call-control server: the call-control client's UDP protocol on 127.0.0.1:29051.
// One session per client endpoint: handshake, its own sequence numbers with stop-and-wait ACKs both ways, keep-alive,
// BYE; requests get an ACK, then the *_RSP (request type + 1, same invoke id); monitors get the phone and call events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DorbeNor;
using C = DorbeNor.SelvatorAPIConst;

namespace PbxStandIn
{
	public class CallControlServer
	{
		class Monitor
		{
			public uint Id;
			public string Device;
		}

		class Session
		{
			public IPEndPoint Remote;
			public uint SendSeq, RecvSeq, Tries;
			public DateTime SentAt;
			public string Nonce = Guid.NewGuid().ToString("N");
			public Queue<SelvatorAPIMsg> Outbox = new Queue<SelvatorAPIMsg>();
			public List<Monitor> Monitors = new List<Monitor>();
		}

		public const int Port = 29051;
		PbxData m_data;
		CallSimulator m_calls;
		UdpClient m_udp;
		uint m_nextMonitor;
		Dictionary<string, Session> m_sessions = new Dictionary<string, Session>();
		/// <summary>Events raised while a request runs; they follow its response.</summary>
		List<KeyValuePair<Session, SelvatorAPIMsg>> m_events = new List<KeyValuePair<Session, SelvatorAPIMsg>>();

		public CallControlServer(PbxData data)
		{
			m_data = data;
			m_calls = new CallSimulator(data);
			m_calls.Changed = OnCallChanged;
		}

		public void Start()
		{
			m_udp = new UdpClient(AddressFamily.InterNetwork);
			// Mono binds with SO_REUSEADDR by default, which would let a second process share (and take) the port.
			m_udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
			m_udp.Client.Bind(new IPEndPoint(IPAddress.Loopback, Port));
			new Thread(Run) { IsBackground = true }.Start();
			Console.WriteLine("Phone system stand-in: call control on udp 127.0.0.1:{0}", Port);
		}

		#region Transport
		void Run()
		{
			while (true)
			{
				try
				{
					if (m_udp.Client.Poll(100000, SelectMode.SelectRead))
					{
						IPEndPoint from = null;
						byte[] data = m_udp.Receive(ref from);
						if (data.Length >= 8)
							Receive(from, new SelvatorAPIMsg(data, data.Length));
					}
					foreach (Session s in new List<Session>(m_sessions.Values))
						Pump(s);
				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
				}
			}
		}

		void Receive(IPEndPoint from, SelvatorAPIMsg msg)
		{
			string key = from.ToString();
			Session s;
			m_sessions.TryGetValue(key, out s);
			if (msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_HELLO)
			{
				s = m_sessions[key] = new Session { Remote = from, RecvSeq = msg.MsgSeq + 1 };
				Ack(s, msg.MsgSeq);
				SelvatorAPIMsg reply = new SelvatorAPIMsg(SelvatorAPIMsg.SELVATOR_MSG_HELLO_REPLY, 0, msg.InvokeID);
				reply.AddDword(C.SELVATOR_ERROR_NONE);
				reply.AddString("3.0");
				reply.AddString("PbxStandIn 1.0");
				reply.AddString("1.0");
				Send(s, reply);
				return;
			}
			if (s == null)
				return;
			if (msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_ACK)
			{
				if (s.Outbox.Count > 0 && s.Outbox.Peek().MsgSeq == msg.MsgSeq)
				{
					s.Outbox.Dequeue();
					s.Tries = 0;
				}
				return;
			}
			if (msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_BYE)
			{
				m_sessions.Remove(key);
				return;
			}
			Ack(s, msg.MsgSeq);
			// A repeat (our ACK was lost) is acknowledged again but not run twice.
			if (msg.MsgSeq != s.RecvSeq)
				return;
			s.RecvSeq++;
			if (msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_KA)
				return;
			Send(s, Request(s, msg));
			foreach (KeyValuePair<Session, SelvatorAPIMsg> e in m_events)
				Send(e.Key, e.Value);
			m_events.Clear();
		}

		void Ack(Session s, uint seq)
		{
			byte[] ack = new SelvatorAPIMsg(SelvatorAPIMsg.SELVATOR_MSG_ACK, seq, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE).ToArray();
			m_udp.Send(ack, ack.Length, s.Remote);
		}

		/// <summary>Queues the message under the session's next sequence number.</summary>
		void Send(Session s, SelvatorAPIMsg msg)
		{
			msg.MsgSeq = s.SendSeq++;
			msg.Seek(0, SeekOrigin.Begin);
			msg.AddDword(msg.MsgSeq);
			s.Outbox.Enqueue(msg);
			Pump(s);
		}

		/// <summary>Stop-and-wait: sends the oldest unacknowledged message, again every 2 s; after 4 tries the session ends.</summary>
		void Pump(Session s)
		{
			if (s.Outbox.Count == 0 || (s.Tries > 0 && DateTime.UtcNow - s.SentAt < TimeSpan.FromSeconds(2)))
				return;
			if (s.Tries == 4)
			{
				m_sessions.Remove(s.Remote.ToString());
				return;
			}
			byte[] data = s.Outbox.Peek().ToArray();
			m_udp.Send(data, data.Length, s.Remote);
			s.Tries++;
			s.SentAt = DateTime.UtcNow;
		}
		#endregion

		#region Requests
		SelvatorAPIMsg Request(Session s, SelvatorAPIMsg msg)
		{
			SelvatorAPIMsg rsp = new SelvatorAPIMsg(msg.MsgType + 1, 0, msg.InvokeID);
			string device = msg.ReadString(), oid = "";
			PbxUser user = m_calls.Resolve(device);
			uint err = user == null ? C.SELVATOR_ERROR_INVALID_DEVICE : 0;
			switch (msg.MsgType)
			{
				case C.SELVATOR_MONITOR_START_SECURE_REQ:
				case C.SELVATOR_MONITOR_START_REQ:
				{
					bool secure = msg.MsgType == C.SELVATOR_MONITOR_START_SECURE_REQ;
					string nonce = msg.ReadString(), digest = msg.ReadString();
					if (err == 0)
						err = !secure ? (nonce == user.Password ? 0 : C.SELVATOR_ERROR_INVALID_PASSWORD)
							: digest.Length == 0 ? C.SELVATOR_ERROR_AUTHENTICATION_REQUIRED
							: nonce != s.Nonce ? C.SELVATOR_ERROR_INVALID_NONCE
							: digest != SelvatorAPIClient.MD5EncryptPassword(user.Password, s.Nonce)
								&& digest != SelvatorAPIClient.MD5EncryptPassword(m_data.MonitorSecret, s.Nonce) ? C.SELVATOR_ERROR_INVALID_PASSWORD : 0;
					uint id = 0;
					if (err == 0)
						s.Monitors.Add(new Monitor { Id = id = ++m_nextMonitor, Device = user.Extension });
					rsp.AddDword(err);
					rsp.AddDword(id);
					rsp.AddString(user == null ? device : user.Extension);
					rsp.AddDword(C.DEVICE_TYPE_PHONE);
					if (secure)
						rsp.AddString(s.Nonce);
					break;
				}
				case C.SELVATOR_MONITOR_STOP_REQ:
					if (err == 0 && !s.Monitors.Remove(s.Monitors.FindLast(m => m.Device == user.Extension)))
						err = C.SELVATOR_ERROR_NO_MONITOR;
					break;
				case C.SELVATOR_QUERY_PHONE_CONFIG_REQ:
					rsp.AddDword(err);
					rsp.AddString("PbxStandIn");
					rsp.AddDword(4);
					rsp.AddDword(3);
					rsp.AddDword(0xFFFFFFFF);
					rsp.AddDword(0xFFFFFFFF);
					rsp.AddDword((uint)m_data.TimeZone);
					rsp.AddDword(0);
					rsp.AddString("");
					rsp.AddString(user == null ? device : user.Extension);
					break;
				case C.SELVATOR_QUERY_PHONE_STATE_REQ:
					if (err == 0)
					{
						Monitor m = s.Monitors.FindLast(x => x.Device == user.Extension);
						m_events.Add(new KeyValuePair<Session, SelvatorAPIMsg>(s, PhoneState(m == null ? 0 : m.Id, device, user, C.PHONE_STATE_QUERY)));
					}
					break;
				case C.SELVATOR_GET_CALL_FORWARDING_REQ:
					rsp.AddDword(err);
					for (int i = 0; i < 4; i++)
						rsp.AddString("");
					break;
				case C.SELVATOR_SET_DO_NOT_DISTURB_REQ:
					if (err != 0)
						break;
					m_calls.SetDoNotDisturb(user, msg.ReadDword() != 0);
					ForMonitors(user.Extension, (ms, m) => m_events.Add(new KeyValuePair<Session, SelvatorAPIMsg>(ms, PhoneState(m.Id, m.Device, user, C.PHONE_STATE_DO_NOT_DISTURB))));
					break;
				case C.SELVATOR_MAKE_CALL_REQ:
				{
					string number = msg.ReadString();
					msg.ReadDword();
					err = m_calls.MakeCall(device, number, msg.ReadString(), out oid);
					rsp.AddDword(err);
					rsp.AddOid(oid);
					break;
				}
				case C.SELVATOR_ANSWER_CALL_REQ:
					err = m_calls.Answer(device, msg.ReadOid(), msg.ReadString());
					break;
				case C.SELVATOR_HOLD_CALL_REQ:
					err = m_calls.Hold(device, msg.ReadOid());
					break;
				case C.SELVATOR_RETRIEVE_CALL_REQ:
					err = m_calls.Retrieve(device, msg.ReadOid());
					break;
				case C.SELVATOR_ALTERNATE_CALL_REQ:
					err = m_calls.Alternate(device, msg.ReadOid(), msg.ReadOid());
					break;
				case C.SELVATOR_DROP_CONNECTION_REQ:
					err = m_calls.Drop(device, msg.ReadOid());
					break;
				case C.SELVATOR_DROP_CONFERENCE_CONNECTION_REQ:
					oid = msg.ReadOid();
					err = m_calls.Drop(msg.ReadString(), oid);
					break;
				case C.SELVATOR_SETUP_TRANSFER_REQ:
				case C.SELVATOR_SETUP_CONFERENCE_REQ:
					err = m_calls.Setup(device, msg.ReadOid(), msg.ReadString(), out oid);
					rsp.AddDword(err);
					rsp.AddOid(oid);
					break;
				case C.SELVATOR_SINGLE_STEP_TRANSFER_REQ:
				case C.SELVATOR_SINGLE_STEP_CONFERENCE_REQ:
					err = m_calls.SingleStep(device, msg.ReadOid(), msg.ReadString(), msg.MsgType == C.SELVATOR_SINGLE_STEP_CONFERENCE_REQ);
					break;
				case C.SELVATOR_COMPLETE_TRANSFER_REQ:
				case C.SELVATOR_COMPLETE_CONFERENCE_REQ:
					err = m_calls.Complete(device, msg.ReadOid(), msg.ReadOid(), msg.MsgType == C.SELVATOR_COMPLETE_CONFERENCE_REQ);
					break;
				case C.SELVATOR_PARK_CALL_REQ:
					err = m_calls.Park(device, msg.ReadOid());
					break;
				case C.SELVATOR_PICKUP_CALL_REQ:
					err = m_calls.Pickup(device, msg.ReadString(), msg.ReadString());
					break;
				case C.SELVATOR_REDIRECT_CALL_REQ:
					oid = msg.ReadOid();
					uint target = msg.ReadDword();
					err = m_calls.Redirect(device, oid, target, msg.ReadString());
					break;
				default:
					err = C.SELVATOR_ERROR_NOT_SUPPORTED;
					break;
			}
			if (rsp.Length == 12)
				rsp.AddDword(err);
			return rsp;
		}
		#endregion

		#region Events
		void ForMonitors(string device, Action<Session, Monitor> action)
		{
			foreach (Session s in m_sessions.Values)
				foreach (Monitor m in s.Monitors)
					if (m.Device == device)
						action(s, m);
		}

		static uint Now(DateTime time)
		{
			return (uint)(time - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		SelvatorAPIMsg PhoneState(uint monitorId, string device, PbxUser user, uint evt)
		{
			SelvatorAPIMsg e = new SelvatorAPIMsg(C.SELVATOR_PHONE_STATE_EVENT, 0, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE);
			e.AddDword(monitorId);
			e.AddString(device);
			e.AddDword(evt);
			e.AddDword(Now(DateTime.UtcNow));
			// in service, do not disturb, messages, forwarding, remote phone, RTP statistics, new, old, suspended
			foreach (uint value in new uint[] { 1, m_calls.DoNotDisturb(user) ? 1u : 0, 0, 0, 0, 0, 0, 0, 0 })
				e.AddDword(value);
			e.AddString(user.Extension);
			return e;
		}

		/// <summary>Sends each monitor of a party the call from its side: its own connection first, then the others.</summary>
		void OnCallChanged(PbxCall call, uint cause)
		{
			foreach (PbxParty self in call.Parties)
			{
				if (self.User == null)
					continue;
				List<PbxParty> parties = call.Parties.FindAll(p => p != self);
				parties.Insert(0, self);
				ForMonitors(self.Device, (s, m) =>
				{
					SelvatorAPIMsg e = new SelvatorAPIMsg(C.SELVATOR_CALL_CONNECTION_EVENT, 0, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE);
					e.AddDword(m.Id);
					e.AddString(self.Device);
					e.AddOid(call.Id);
					e.AddDword(CallSimulator.EventOf(self));
					e.AddDword(cause);
					e.AddDword(Now(DateTime.UtcNow));
					e.AddDword((uint)parties.Count);
					foreach (PbxParty p in parties)
					{
						e.AddDword(Now(p.Since));
						e.AddString(p.Device);
						e.AddString(p.Name);
						e.AddDword(p.DeviceType);
						e.AddDword(p.State);
					}
					e.AddOid(call.Related);
					e.AddString(call.Dialed);
					e.AddString(self.ActivePhone);
					m_events.Add(new KeyValuePair<Session, SelvatorAPIMsg>(s, e));
				});
			}
		}
		#endregion
	}
}
