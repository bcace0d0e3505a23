/*
 * Tests the call-control client against a fake UDP server on the loopback call-control port, and
 * checks message encoding byte by byte. FakeSelvatorPeer's background thread receives datagrams,
 * remembers the endpoint that sent the login request, ACKs requests and adds each message to
 * Received for the test to wait on. Tests shape replies through Reply or push server messages with
 * Send. Because the peer binds a fixed port, the client tests share one non-parallel collection
 * and dispose the peer so the next test can bind it. Server sequence numbers start at 0 with the
 * login reply, and the gap test skips one of them.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DorbeNor;
using Xunit;

namespace FrontAssistant.Tests
{
	/// <summary>
	/// Every test that binds the call-control port 29051 belongs to this collection, so they never run together.
	/// </summary>
	[CollectionDefinition(CallControlPort.Name, DisableParallelization = true)]
	public class CallControlPort
	{
		/// <summary>
		/// The CollectionDefinition and every Collection attribute use this one constant, so their
		/// names always match.
		/// </summary>
		public const string Name = "CallControlPort";
	}

	/// <summary>
	/// A minimal call-control server on 127.0.0.1:29051: answers HELLO with ACK then HELLO_REPLY, ACKs every
	/// request and lets the test build the response; records what the client sends.
	/// </summary>
	internal class FakeSelvatorPeer : IDisposable
	{
		/// <summary>
		/// Bound as the peer is built and held until Dispose closes it, so only one peer can hold
		/// the port at a time.
		/// </summary>
		private UdpClient			m_udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, SelvatorAPIConst.SELVATOR_SERVER_PORT));
		/// <summary>
		/// Null until a login request arrives; Run drops every other message from any other
		/// endpoint.
		/// </summary>
		private IPEndPoint			m_epClient;
		private Thread				m_thread;
		/// <summary>
		/// Volatile so that Run's loop sees the flag Dispose sets from the test thread.
		/// </summary>
		private volatile bool		m_bStop;

		/// <summary>The server's next sequence number (HELLO_REPLY takes 0).</summary>
		public uint NextSeq;
		/// <summary>
		/// Filled from the login request body, read in this order, for the connect test to compare
		/// with what the client set.
		/// </summary>
		public string HelloApiVersion, HelloClientName;
		/// <summary>Fills the response body (request type + 1, same invoke id) of a request.</summary>
		public Action<SelvatorAPIMsg, SelvatorAPIMsg> Reply;
		public BlockingCollection<SelvatorAPIMsg> Received = new BlockingCollection<SelvatorAPIMsg>();

		public FakeSelvatorPeer()
		{
			m_thread = new Thread(Run);
			m_thread.IsBackground = true;
			m_thread.Start();
		}

		public void Send(uint dwType, uint dwInvokeID, Action<SelvatorAPIMsg> fnBody)
		{
			// Send runs on both the test thread and Run's thread; the lock keeps each number taken
			// from NextSeq and its datagram in the same order.
			lock(this)
			{
				SelvatorAPIMsg msg = new SelvatorAPIMsg(dwType, NextSeq++, dwInvokeID);
				if(fnBody != null)
					fnBody(msg);
				SendMsg(msg);
			}
		}

		private void SendMsg(SelvatorAPIMsg msg)
		{
			byte[] buf = msg.ToArray();
			m_udp.Send(buf, buf.Length, m_epClient);
		}

		/// <summary>Waits for a message of the given type (and sequence, unless null) from the client.</summary>
		public SelvatorAPIMsg Expect(uint dwType, uint? dwSeq, int nWait)
		{
			SelvatorAPIMsg msg;
			// Each pass recomputes the remaining wait, clamped at 0. For example, with nWait 2000
			// and a non-matching message at 500 ms, the next wait is about 1500 ms. Messages that
			// don't match are taken and dropped.
			DateTime tmEnd = DateTime.Now.AddMilliseconds(nWait);
			while(Received.TryTake(out msg, Math.Max(0, (int)(tmEnd - DateTime.Now).TotalMilliseconds)))
			{
				if(msg.MsgType == dwType && (dwSeq == null || msg.MsgSeq == dwSeq))
					return msg;
			}
			return null;
		}

		private void Run()
		{
			while(!m_bStop)
			{
				IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
				byte[] buf;
				try
				{
					// A poll of 100000 µs (100 ms) lets the loop recheck m_bStop rather than block
					// in Receive, so Dispose's Join returns soon.
					if(!m_udp.Client.Poll(100000, SelectMode.SelectRead))
						continue;
					buf = m_udp.Receive(ref ep);
				}
				catch(Exception)
				{
					// Receive errors, including those after the socket is closed, only lead back
					// to the stop check.
					continue;
				}
				SelvatorAPIMsg msg = new SelvatorAPIMsg(buf, buf.Length);
				// a client of an earlier test may still send to this port: only the one that said HELLO is answered
				if(msg.MsgType != SelvatorAPIConst.SELVATOR_LOGIN_REQ && !ep.Equals(m_epClient))
					continue;
				switch(msg.MsgType)
				{
				// ACK and DISCONNECT get no answer but still reach Received, which Expect uses to
				// see the client's ACKs.
				case SelvatorAPIConst.SELVATOR_ACK:
				case SelvatorAPIConst.SELVATOR_DISCONNECT:
					break;
				case SelvatorAPIConst.SELVATOR_LOGIN_REQ:
					m_epClient = ep;
					HelloApiVersion = msg.ReadString();
					HelloClientName = msg.ReadString();
					// Reset so that the login reply takes sequence 0 and the next server message
					// takes 1.
					NextSeq = 0;
					// An ACK echoes the sequence number of the message it acknowledges.
					SendMsg(new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_ACK, msg.MsgSeq, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE));
					// Login reply body: status 0, then the strings the connect test expects as
					// ApiVersion, ServerVersion and ClientVersionMinimum.
					Send(SelvatorAPIConst.SELVATOR_LOGIN_RSP, msg.InvokeID, m => { m.AddDword(0); m.AddString("3.0"); m.AddString("9.1"); m.AddString("1.0"); });
					break;
				case SelvatorAPIConst.SELVATOR_PING:
					SendMsg(new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_ACK, msg.MsgSeq, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE));
					break;
				default:
					// A response's type is the request type + 1 with the same invoke id. Reply
					// gets the request with the header already read, so its first read returns the
					// first body field.
					SendMsg(new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_ACK, msg.MsgSeq, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE));
					if(Reply != null)
						Send(msg.MsgType + 1, msg.InvokeID, m => Reply(msg, m));
					break;
				}
				Received.Add(msg);
			}
		}

		public void Dispose()
		{
			m_bStop = true;
			m_thread.Join(2000);
			m_udp.Close();
		}
	}

	[Collection(CallControlPort.Name)]
	public class DorbeNorClientTests
	{
		/// <summary>Opens and connects a client the way FormModuleCallControl does.</summary>
		private static SelvatorAPIClient ConnectClient()
		{
			SelvatorAPIClient vapi = new SelvatorAPIClient();
			vapi.ClientApiVersion = "2.8";
			Assert.True(vapi.Open());
			vapi.ClearServerList();
			vapi.RegisterServer("127.0.0.1");
			vapi.ClientName = "ConsoleAssistant";
			vapi.ClientVersion = "1.0";
			Assert.True(vapi.Connect());
			return vapi;
		}

		[Fact]
		public void ConnectsWithHelloAckAndReply()
		{
			using(FakeSelvatorPeer peer = new FakeSelvatorPeer())
			{
				SelvatorAPIClient vapi = ConnectClient();
				try
				{
					Assert.True(vapi.IsConnected);
					Assert.Equal("127.0.0.1", vapi.ActiveServer);
					Assert.Equal("3.0", vapi.ApiVersion);
					Assert.Equal("9.1", vapi.ServerVersion);
					Assert.Equal("1.0", vapi.ClientVersionMinimum);
					Assert.Equal("2.8", peer.HelloApiVersion);
					Assert.Equal("ConsoleAssistant", peer.HelloClientName);
					// The client acknowledges the login reply, whose sequence number is 0.
					Assert.NotNull(peer.Expect(SelvatorAPIConst.SELVATOR_ACK, 0, 2000));
				}
				finally
				{
					vapi.Close();
				}
			}
		}

		[Fact]
		public void QueryPhoneConfigReturnsReplyFields()
		{
			using(FakeSelvatorPeer peer = new FakeSelvatorPeer())
			{
				string strAskedDevice = null;
				peer.Reply = (req, rsp) =>
				{
					strAskedDevice = req.ReadString();
					rsp.AddDword(0);
					rsp.AddString("IP-Phone");
					rsp.AddDword(4);
					rsp.AddDword(3);
					rsp.AddDword(SelvatorAPIConst.PCF_HOLD | SelvatorAPIConst.PCF_PARK);
					rsp.AddDword(0);
					rsp.AddDword(60);
					rsp.AddDword(1);
					rsp.AddString("202");
					rsp.AddString("Reception");
					rsp.AddDword(SelvatorAPIConst.DEVICE_TYPE_MAIN_LINE);
					// The password goes out Base64-encoded, and the test expects the decoded
					// "1234" in strPhonePassword.
					rsp.AddString(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("1234")));
					rsp.AddString("201");
				};
				SelvatorAPIClient vapi = ConnectClient();
				try
				{
					SelvatorPhoneConfig config = new SelvatorPhoneConfig();
					Assert.True(vapi.QueryPhoneConfig("201", config, 3000));
					Assert.Equal("201", strAskedDevice);
					Assert.Equal("IP-Phone", config.strPhoneType);
					Assert.Equal(4u, config.dwMaxCalls);
					Assert.Equal(3u, config.dwConfLimit);
					Assert.Equal(SelvatorAPIConst.PCF_HOLD | SelvatorAPIConst.PCF_PARK, config.dwFeatures);
					Assert.Equal(60u, config.dwTimeZone);
					Assert.Equal("Reception", config.lineAppearances[0].UserName);
					Assert.Equal("1234", config.strPhonePassword);
					Assert.Equal("201", config.strPhone);
				}
				finally
				{
					vapi.Close();
				}
			}
		}

		[Fact]
		public void ConferenceGuestsEventListsEachGuest()
		{
			using(FakeSelvatorPeer peer = new FakeSelvatorPeer())
			{
				SelvatorAPIClient vapi = ConnectClient();
				try
				{
					BlockingCollection<SelvatorMeetmeCallConnectionEvent> events = new BlockingCollection<SelvatorMeetmeCallConnectionEvent>();
					vapi.OnMeetmeCallConnectionEvent += (sender, e) => events.Add(e);
					// conference 7, guest added: three guests in two events, from index 0 two guests, from index 2 the last
					foreach(string[] guests in new[] { new[] { "1002", "1003" }, new[] { "1004" } })
						peer.Send(SelvatorAPIConst.SELVATOR_MEETME_CONFERENCE_EVENT, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE, m =>
						{
							// First event: start index 0, two guests, last dword 1. Second event:
							// start index 2, one guest, last dword 0. The test takes one raised
							// event holding all three guests, so the client joins the two parts.
							m.AddDword(7); m.AddOid("0123456789ABCDEF01234567"); m.AddDword(1); m.AddDword(0);
							m.AddDword(3); m.AddDword(guests.Length == 1 ? 2u : 0u); m.AddDword((uint)guests.Length); m.AddDword(guests.Length == 1 ? 0u : 1u);
							foreach(string strGuest in guests)
							{
								// A 20-character hex prefix plus a 4-digit number gives a
								// 24-character OID, the same length as the conference's own.
								m.AddOid("0123456789ABCDEF0123" + strGuest); m.AddDword(0); m.AddString(strGuest); m.AddString("Guest " + strGuest); m.AddDword(1);
							}
						});
					SelvatorMeetmeCallConnectionEvent ev;
					Assert.True(events.TryTake(out ev, 3000));
					Assert.Equal(new[] { "1002", "1003", "1004" }, Array.ConvertAll(ev.Connections, c => c.strCallerID));
				}
				finally
				{
					vapi.Close();
				}
			}
		}

		[Fact]
		public void SecondaryPhonesReplyReachesItsHandler()
		{
			using(FakeSelvatorPeer peer = new FakeSelvatorPeer())
			{
				peer.Reply = (req, rsp) => { rsp.AddDword(0); rsp.AddDword(2); rsp.AddString("1002"); rsp.AddString("1003"); };
				SelvatorAPIClient vapi = ConnectClient();
				try
				{
					BlockingCollection<SelvatorSecondaryPhonesQuery> replies = new BlockingCollection<SelvatorSecondaryPhonesQuery>();
					vapi.OnQuerySecondaryPhones += (sender, e) => replies.Add(e);
					Assert.True(vapi.QuerySecondaryPhones(5u, "1001"));
					SelvatorSecondaryPhonesQuery reply;
					Assert.True(replies.TryTake(out reply, 3000));
					Assert.Equal(new[] { "1002", "1003" }, reply.Phones);
				}
				finally
				{
					vapi.Close();
				}
			}
		}

		[Fact]
		public void GapInServerSequenceDisconnects()
		{
			using(FakeSelvatorPeer peer = new FakeSelvatorPeer())
			{
				SelvatorAPIClient vapi = ConnectClient();
				try
				{
					// The login reply took sequence 0, so this ping carries 1 and the client's ACK
					// echoes 1.
					peer.Send(SelvatorAPIConst.SELVATOR_PING, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE, null);
					Assert.NotNull(peer.Expect(SelvatorAPIConst.SELVATOR_ACK, 1, 2000));
					Assert.True(vapi.IsConnected);

					// Skipping a number means the next ping carries 3 where the client expects 2.
					// The loop below waits up to 30 × 100 ms for the client to drop the
					// connection.
					peer.NextSeq++;
					peer.Send(SelvatorAPIConst.SELVATOR_PING, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE, null);
					for(int n = 0; n < 30 && vapi.IsConnected; n++)
						Thread.Sleep(100);
					Assert.False(vapi.IsConnected);
				}
				finally
				{
					vapi.Close();
				}
			}
		}
	}

	public class SelvatorAPIMsgTests
	{
		[Fact]
		public void WritesAndReadsDwordsStringsAndOids()
		{
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_MAKE_CALL_REQ, 7, 42);
			msg.AddDword(0xFF000001);
			msg.AddString("Zoë");
			msg.AddOid("0123456789abcdef01234567");
			byte[] buf = msg.ToArray();
			// The header is big-endian: sequence 7, type, then invoke id 42. The string's length
			// prefix 4 counts UTF-8 bytes ("ë" is C3 AB), not its 3 characters. The 24 hex digits
			// of the OID pack into 12 bytes and read back in upper case.
			Assert.Equal(new byte[] { 0, 0, 0, 7, 0, 0, 1, 0x12, 0, 0, 0, 42, 0xFF, 0, 0, 1, 0, 0, 0, 4, (byte)'Z', (byte)'o', 0xC3, 0xAB,
				0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF, 0x01, 0x23, 0x45, 0x67 }, buf);

			SelvatorAPIMsg read = new SelvatorAPIMsg(buf, buf.Length);
			Assert.Equal(7u, read.MsgSeq);
			Assert.Equal(SelvatorAPIConst.SELVATOR_MAKE_CALL_REQ, read.MsgType);
			Assert.Equal(42u, read.InvokeID);
			Assert.Equal(0xFF000001u, read.ReadDword());
			Assert.Equal("Zoë", read.ReadString());
			Assert.Equal("0123456789ABCDEF01234567", read.ReadOid());

			// Events carry no invoke id: an 8-byte header.
			SelvatorAPIMsg ev = new SelvatorAPIMsg(SelvatorAPIConst.SELVATOR_PHONE_STATE_EVENT, 3, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE);
			ev.AddDword(5);
			buf = ev.ToArray();
			// 8 header bytes plus one 4-byte dword; an invoke id of SELVATOR_FROM_INTERFACE is
			// left out and reads back as 0.
			Assert.Equal(12, buf.Length);
			read = new SelvatorAPIMsg(buf, buf.Length);
			Assert.Equal(0u, read.InvokeID);
			Assert.Equal(5u, read.ReadDword());
		}
	}
}
