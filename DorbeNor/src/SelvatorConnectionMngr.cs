/*
 * Runs a request/acknowledge conversation with a server on port 29051 on behalf of an owning
 * SelvatorAPIClient. Connect sends a HELLO to each listed server and fixes the endpoint of the
 * first one that answers with an ACK of sequence 0. After that, Send stamps each message with a
 * rising sequence number and queues it. A background thread (Run), started by the constructor,
 * reads incoming datagrams from that endpoint, acknowledges them and queues them for a dispatch
 * helper. It also drains the send queue, and SendMessage waits for a matching ACK on each send.
 * The Sleep flag keeps Run from reading while Connect reads the socket itself, and Finish aborts
 * the thread, which cleans everything up.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections;
using System.IO;

namespace DorbeNor
{
	// SelvatorConnectionMngr class
	//

	#region SelvatorConnectionMngr

	internal class SelvatorConnectionMngr : IDisposable
	{
		#region Public Methods

		#region Constructor

		//
		// Constructor and destructor
		//
		public SelvatorConnectionMngr(SelvatorAPIClient AOwner, int nPort)
		{
			// call at base client
			m_Owner = AOwner;

			// set port for everything
			m_epSelvator = new IPEndPoint(IPAddress.Any, SELVATOR_PORT);
			// The endpoint starts at IPAddress.Any with the fixed server port. m_nPort is only the
			// local port given to SelvatorSocket.
			m_nPort = nPort;

			m_bActive = false;

			m_RecvQueue = new Queue(10);
			m_SendQueue = new Queue(10);

			m_evReadWrite = new ManualResetEvent(false);
			m_evDispatch = new ManualResetEvent(false);

			m_Thread = new Thread(new ThreadStart(Run));
			m_Thread.IsBackground = true;
			m_thReadWait = null;
			m_thDispatch = null;

			m_evWaitSend = null;
			m_evWaitConnect = null;

			m_dwSentSeq = 0;
			m_dwRecvSeq = 0;

			m_nSendError = 0;
			// Sleep starts true, so Run does not read the socket until Connect clears it.
			m_nSleep = 1;

			// If the socket cannot be created, m_Socket stays null, Valid reports false and the
			// worker thread is never started.
			try
			{
				// inicialize socket
				m_Socket = new SelvatorSocket(m_nPort);
			}
			catch (SocketException e)
			{
				System.Console.WriteLine("SelvatorConnectionMngr::SelvatorConnectionMngr()  SocketException " + e.ToString());
				try
				{
					m_Socket.Close();
					m_Socket = null;
				}
				catch (Exception)
				{
				}
			}
			catch (Exception e)
			{
				System.Console.WriteLine("SelvatorConnectionMngr::SelvatorConnectionMngr()  Exception " + e.ToString());
				try
				{
					m_Socket.Close();
					m_Socket = null;
				}
				catch (Exception)
				{
				}
			}

			// if the socket is valid, star the Thread
			if (m_Socket != null)
			{
				// Run builds the helper threads and sets Active, so Send drops messages until this
				// thread has begun.
				m_Thread.Start();
			}

		} // SelvatorConnectionMngr(SelvatorAPIClient AOwner, int nPort)

		~SelvatorConnectionMngr()
		{
			Dispose(false);

		} // ~SelvatorConnectionMngr()

		#endregion Constructor


		#region Dispose methods

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);

		} // Dispose()

		/// <summary>
		/// The socket and both events are released whether or not disposing is true. The disposed
		/// flag turns later calls into no-ops. This does not stop the worker thread; Finish does
		/// that.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					// do only local stuff
				}

				if (m_Socket != null)
				{
					m_Socket.Close();
					m_Socket = null;
				}

				if (m_evReadWrite != null)
				{
					m_evReadWrite.Close();
					m_evReadWrite = null;
				}

				if (m_evDispatch != null)
				{
					m_evDispatch.Close();
					m_evDispatch = null;
				}
				disposed = true;
			}

		} // Dispose(bool)




		#endregion Dispose methods

		/// <summary>
		/// Zeroes both sequence counters and SendError, then closes and discards every message
		/// still queued in either direction, holding each queue's SyncRoot lock.
		/// </summary>
		public void Reset()
		{
			// inizilize vars
			SendError = false;
			m_dwSentSeq = 0;
			m_dwRecvSeq = 0;

			// clean up submit queue
			lock (m_SendQueue.SyncRoot)
			{
				IEnumerator myEnumerator = m_SendQueue.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					SelvatorAPIMsg msg = (SelvatorAPIMsg)myEnumerator.Current;
					if (msg != null)
					{
						msg.Close();
						msg = null;
					}
				}
				m_SendQueue.Clear();
			}

			// attend all received messages
			lock (m_RecvQueue.SyncRoot)
			{
				IEnumerator myEnumerator = m_RecvQueue.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					SelvatorAPIMsg msg = (SelvatorAPIMsg)myEnumerator.Current;
					if (msg != null)
					{
						msg.Close();
						msg = null;
					}
				}
				m_RecvQueue.Clear();
			}

		} // Reset()

		/// <summary>
		/// Sleep is set so Run leaves the replies to ReadMessage. After Reset the HELLO carries
		/// sequence 0, and the counter moves to 1, so the first Send gets 1. Each server gets up to
		/// four HELLOs with a 2-second read window each, so two unresponsive servers take about 16
		/// seconds. Only an ACK with sequence 0 from a listed address succeeds; it fixes the
		/// endpoint and ActiveServerIndex, clears Sleep and wakes Run.
		/// </summary>
		public bool Connect()
		{
			Sleep = true;
			Reset();

			// test connection
			SelvatorAPIMsg msg = new SelvatorAPIMsg(SelvatorAPIMsg.SELVATOR_MSG_HELLO, m_dwSentSeq, 0);

			// add version of API client
			msg.AddString(m_Owner.ClientApiVersion);

			// if inform client info
			if (m_Owner.ClientName.Length > 0)
			{
				msg.AddString(m_Owner.ClientName);
				msg.AddString(m_Owner.ClientVersion);
			}

			byte[] msgBuff = msg.ToArray();
			m_dwSentSeq++;

			// send messages for all servers
			m_epSelvator.Address = IPAddress.Any;

			lock (m_Owner.Servers.SyncRoot)
			{
				foreach (string strIP in m_Owner.Servers)
				{
					// resend the MSG_HELLO 4 times for each server
					for (int i = 1; i <= 4; i++)
					{
						// send MSG_HELLO
						m_Socket.Send(msgBuff, msgBuff.Length, strIP, SELVATOR_PORT);
						TraceSend(msg, String.Format("{0}:{1}", strIP, SELVATOR_PORT));
						m_Owner.NotifySent(msg);

						// aguarda resposta, 2 segundos para cada tentativa
						DateTime tmS = DateTime.Now;
						DateTime tmE = tmS.AddSeconds(2);
						while (DateTime.Now.CompareTo(tmE) <= 0)
						{
							IPEndPoint ServerIP = new IPEndPoint(IPAddress.Any, 0);
							SelvatorAPIMsg msgRecv = ReadMessage(ref ServerIP);
							if (msgRecv != null)
							{
								// search IP in the target list
								for (int j = 0; j < m_Owner.Servers.Count; j++)
								{
									string strIPTst = (string)m_Owner.Servers[j];
									if (strIPTst.Equals(ServerIP.Address.ToString()))
									{
										// A reply from a listed server that is not an ACK of
										// sequence 0 is closed, and the wait for this attempt goes
										// on.
										if (msgRecv.MsgSeq == 0 && msgRecv.MsgType == SelvatorAPIMsg.SELVATOR_MSG_ACK)
										{
											msgRecv.Close();
											msgRecv = null;
											msg.Close();
											msg = null;

											// this is the active server running API
											m_epSelvator.Address = ServerIP.Address;
											m_epSelvator.Port = ServerIP.Port;

											// remember what server is active
											m_Owner.ActiveServerIndex = j;

											Sleep = false;
											m_evReadWrite.Set();
											return true;
										}
										break;
									}
								}
								msgRecv.Close();
								msgRecv = null;
							}
						}
					}
				}
			}
			msg.Close();
			msg = null;
			Sleep = false;
			return false;
		}

		/// <summary>
		/// The address is parsed before the list is cleared, so a bad IP only logs a trace and
		/// leaves the list and endpoint as they were. The endpoint keeps its current port.
		/// </summary>
		public void SwapServerIp(string newMasterServerIP)
		{
			try
			{
				lock (m_Owner.Servers.SyncRoot)
				{
					// this is the active server running API
					this.m_epSelvator.Address = IPAddress.Parse(newMasterServerIP);

					// remember what server is active
					m_Owner.Servers.Clear();
					m_Owner.Servers.Add(newMasterServerIP);
					m_Owner.ActiveServerIndex = 0;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(String.Format("wrong IP={0} at SelvatorAPI.SwapServerIp, {1}", newMasterServerIP, e.ToString()));
			}
		}


		/// <summary>
		/// ACK messages keep the sequence of the message they acknowledge. Every other message gets
		/// the next outgoing number, which AddDword writes at buffer position 0.
		/// </summary>
		public void Send(SelvatorAPIMsg msg)
		{
			// ignore if not acent
			if (!m_bActive)
				return;
			// atribui o número de sequencia da mensagem
			if (msg.MsgType != SelvatorAPIMsg.SELVATOR_MSG_ACK)
			{
				// set messagens seq
				msg.MsgSeq = m_dwSentSeq;
				m_dwSentSeq++;

				// update message with protocol seq
				msg.Seek(0, SeekOrigin.Begin);
				msg.AddDword(msg.MsgSeq);
			}

			// queue for sending
			Queue Submit = Queue.Synchronized(m_SendQueue);
			// Run dequeues from the same m_SendQueue through its own synchronized wrapper.
			Submit.Enqueue(msg);

			// allow thread execution
			m_evReadWrite.Set();

		} // Send(SelvatorAPIMsg msg)

		/// <summary>
		/// A message that Run has dequeued and is still sending is no longer counted.
		/// </summary>
		public int PendingSendMessages()
		{
			Queue Submit = Queue.Synchronized(m_SendQueue);
			return Submit.Count;

		} // PendingSendMessages()

		/// <summary>
		/// Abort raises ThreadAbortException inside Run, whose handler shuts down the helpers,
		/// closes the socket and resets the queues. Join waits for that to finish.
		/// </summary>
		public void Finish()
		{
			m_Thread.Abort();
			m_Thread.Join();

		} // Finish()




		#endregion Public Methods


		#region Private Methods

		/// <summary>
		/// Used by Connect. Unlike ReadNextMsg, it accepts any sender and reports it through
		/// receivedFrom. It polls for 50 ms and retries on error codes 0, WSAEINTR and
		/// WSAECONNRESET. Other socket errors, no data or an empty datagram return null.
		/// </summary>
		private SelvatorAPIMsg ReadMessage(ref IPEndPoint receivedFrom)
		{
			SelvatorAPIMsg msg = null;

			while (true)
			{
				byte[] msgBuff = null;
				try
				{
					// test readable
					if (m_Socket.Readable(50))
						msgBuff = m_Socket.Receive(ref receivedFrom);
					else
						msgBuff = null;
				}
				catch (SocketException e)
				{
					if (e.ErrorCode == 0 || e.ErrorCode == WSAEINTR || e.ErrorCode == WSAECONNRESET)
						continue;
					else
						return null;
				}

				if (msgBuff == null || msgBuff.Length == 0)
					return null;

				// msg
				msg = new SelvatorAPIMsg(msgBuff, msgBuff.Length);

				TraceReceive(msg, String.Format("{0}", receivedFrom.ToString()));

				// exit while
				break;
			}
			return msg;

		} // ReadMessage(ref IPEndPoint)

		/// <summary>
		/// Apart from HELLO, BYE and ACK, nothing is sent unless the owner is connected. Each of up
		/// to four attempts sends once and then reads for 2 seconds. Take message 5: ACK 4 is a
		/// repeat and is ignored, ACK 5 succeeds, and ACK 7 disconnects. A BYE disconnects without
		/// error, and other messages are handled inline. After four failed attempts, SendError is
		/// set and the owner disconnects with true.
		/// </summary>
		private void SendMessage(SelvatorAPIMsg msg)
		{
			try
			{
				// ignore if not connected, but allow SELVATOR_MSG_HELLO message
				if (!(msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_HELLO
					|| msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_BYE
					|| msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_ACK))
				{
					if (!m_Owner.IsConnected)
						return;
				}

				// posiciona o buffer no inicio
				msg.Seek(0, SeekOrigin.Begin);

				// convert to byte array
				byte[] msgBuff = msg.ToArray();

				// wait ack
				bool bAckOk = false;

				// try to send the message up to 4 times
				for (int i = 1; i <= 4; i++)
				{
					// send the message
					try
					{
						// A send failure is only logged; the attempt still waits out its 2-second
						// window for an ACK.
						m_Socket.Send(msgBuff, msgBuff.Length, m_epSelvator);
						TraceSend(msg, m_epSelvator.ToString());
						m_Owner.NotifySent(msg);
					}
					catch (SocketException e)
					{
						System.Console.WriteLine("SelvatorConnectionMngr::SendMessage()  Error '{0}'", e);
					}

					// message type without ACK
					if (msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_BYE || msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_ACK)
					{
						// BYE and ACK expect no reply, so one send is enough. That is also why
						// ProcessMessage can call this method for an ACK without waiting in a
						// nested loop.
						bAckOk = true;
						break;
					}

					// aguarda resposta, 2 segundos para cada tentativa
					bool bNoResp = false;
					DateTime tmS = DateTime.Now;
					DateTime tmE = tmS.AddSeconds(2);
					while (DateTime.Now.CompareTo(tmE) <= 0)
					{
						// recebeu mensagem
						SelvatorAPIMsg msgRecv = ReadNextMsg();
						if (msgRecv != null)
						{
							try
							{
								// on disconnect
								if (msgRecv.MsgType == SelvatorAPIMsg.SELVATOR_MSG_BYE)
								{
									m_Owner.Disconnect(false);
									return;
								}

								// if ACK
								if (msgRecv.MsgType == SelvatorAPIMsg.SELVATOR_MSG_ACK)
								{
									// ack of previous message, keep waiting
									if (msgRecv.MsgSeq == msg.MsgSeq - 1)
										continue;

									// mensagem difering sequency, close connection
									if (msgRecv.MsgSeq != msg.MsgSeq)
									{
										m_Owner.Disconnect(true);
										return;
									}
									// message acknowledged
									bNoResp = true;
									break;
								}

								// if not ACK process the message
								ProcessMessage(msgRecv);
							}
							finally
							{
								msgRecv.Close();
								msgRecv = null;
							}
						}

						// leave this loop when connection lost
						if (msg.MsgType != SelvatorAPIMsg.SELVATOR_MSG_HELLO && !m_Owner.IsConnected)
							break;
					}
					// if acknowledged
					if (bNoResp)
					{
						bAckOk = true;
						break;
					}
				}

				// write error
				if (!bAckOk)
				{
					SendError = true;
					m_Owner.Disconnect(true);
				}
			}
			catch (Exception e)
			{
				System.Console.WriteLine("SelvatorConnectionMngr::SendMessage()  Exception '{0}'", e);
			}

		} // SendMessage(SelvatorAPIMsg msg)


		/// <summary>
		/// Accepts the expected sequence m_dwRecvSeq or the one before it, which is a resend of a
		/// message already handled. With m_dwRecvSeq 3: sequence 3 is acknowledged and handled, and
		/// the counter goes to 4. Sequence 2 is acknowledged again but ignored. Sequence 5
		/// disconnects. At 0, m_dwRecvSeq - 1 is UInt32 arithmetic and, under the default unchecked
		/// context, wraps to UInt32.MaxValue.
		/// </summary>
		private void ProcessMessage(SelvatorAPIMsg msg)
		{
			// Bye disconnect
			if (msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_BYE)
			{
				m_Owner.Disconnect(false);
				return;
			}

			// message out of sequency, disconnect
			if (msg.MsgSeq != m_dwRecvSeq && msg.MsgSeq != m_dwRecvSeq - 1)
			{
				m_Owner.Disconnect(true);
				return;
			}

			// send ack
			SelvatorAPIMsg ackMsg = new SelvatorAPIMsg(SelvatorAPIMsg.SELVATOR_MSG_ACK, msg.MsgSeq, SelvatorAPIMsg.SELVATOR_FROM_INTERFACE);
			try
			{
				SendMessage(ackMsg);
			}
			finally
			{
				ackMsg.Close();
				ackMsg = null;
			}

			// ignore last message
			if (msg.MsgSeq == m_dwRecvSeq - 1)
				return;

			m_dwRecvSeq++;

			// Keep-alive messages only get acknowledged and advance the receive counter.
			if (msg.MsgType != SelvatorAPIMsg.SELVATOR_MSG_KA)
			{
				// process the request
				if (msg.MsgType == SelvatorAPIMsg.SELVATOR_MSG_HELLO_REPLY)
				{
					// The reply is read in order: error code, API version, server version and,
					// when the API version string compares at or above "2.5", a minimum client
					// version. NotifyConnected fires only for error 0, but WaitConnect is
					// signalled in every case.
					m_Owner.LastError = msg.ReadDword();
					m_Owner.ApiVersion = msg.ReadString();
					m_Owner.ServerVersion = msg.ReadString();
					if (m_Owner.ApiVersion.CompareTo("2.5") >= 0)
						m_Owner.m_strClientVersionMinimum = msg.ReadString();
					if (m_Owner.LastError == 0)
						m_Owner.NotifyConnected();

					// set signal for thread full connect
					if (m_evWaitConnect != null)
						m_evWaitConnect.Set(true);
				}
				else
				{
					// queue for execution
					SelvatorAPIMsg retMsg = msg.Clone();
					Queue Recvd = Queue.Synchronized(m_RecvQueue);
					Recvd.Enqueue(retMsg);
					m_evDispatch.Set();
				}
			}
		}

		/// <summary>
		/// Polls for 50 ms. It returns null on timeout, socket error, an empty datagram or one
		/// shorter than 8 bytes, and for datagrams whose address and port do not both match
		/// m_epSelvator. Those are traced as dropped.
		/// </summary>
		private SelvatorAPIMsg ReadNextMsg()
		{
			// tenta receber os dados
			byte[] msgBuff = null;
			IPEndPoint ServerIP = new IPEndPoint(IPAddress.Any, 0);
			try
			{
				// test readable
				if (m_Socket.Readable(50))
					msgBuff = m_Socket.Receive(ref ServerIP);
				else
					msgBuff = null;
			}
			catch (SocketException e)
			{
				if (e.ErrorCode == WSAEINTR || e.ErrorCode == WSAECONNRESET)
				{
					return null;
				}
			}

			if (msgBuff == null || msgBuff.Length == 0)
				return null;

			if (msgBuff.Length < 8)
				return null;

			// convert to msg
			SelvatorAPIMsg msg = new SelvatorAPIMsg(msgBuff, msgBuff.Length);
			if (msg != null)
			{
				// accept only messages from the active server
				if (m_epSelvator.Address.Equals(ServerIP.Address) && m_epSelvator.Port == ServerIP.Port)
				{
					TraceReceive(msg, String.Format("{0}", ServerIP.ToString()));
					m_Owner.NotifyReceived(msg);
				}
				else
				{
					TraceDroped(msg, String.Format("{0}", ServerIP.ToString()));
					msg = null;
				}
			}

			return msg;
		}


		#endregion Private Methods


		#region Public Properties

		//
		// Properties
		//
		public bool Active
		{
			get { return m_bActive; }
		}

		public bool Valid
		{
			get { return m_Socket != null; }
		}


		//
		// internal properties
		//
		public bool SendError
		{
			get { return m_nSendError.Equals(0) == false; }
			set
			{
				int nVal = value ? 1 : 0;
				if (m_nSendError.Equals(nVal) == true)
					return;

				if (value == true)
					Interlocked.Increment(ref m_nSendError);
				else
					Interlocked.Decrement(ref m_nSendError);
			}
		}
		/// <summary>
		/// While true, Run skips socket reads so that Connect's ReadMessage receives the server
		/// replies.
		/// </summary>
		public bool Sleep
		{
			get { return m_nSleep.Equals(0) == false; }
			set
			{
				// The flag is kept as an int of 0 or 1 and changed with Interlocked. Setting the
				// value it already holds does nothing.
				int nVal = value ? 1 : 0;
				if (m_nSleep.Equals(nVal) == true)
					return;

				if (value == true)
					Interlocked.Increment(ref m_nSleep);
				else
					Interlocked.Decrement(ref m_nSleep);
			}
		}

		/// <summary>
		/// Run signals this after sending when the queue has emptied or a send error is flagged, so
		/// a waiting caller can resume.
		/// </summary>
		public ResetEvent WaitSend
		{
			get { return m_evWaitSend; }
			set { m_evWaitSend = value; }
		}

		public ResetEvent WaitConnect
		{
			get { return m_evWaitConnect; }
			set { m_evWaitConnect = value; }
		}

		#endregion Public Properties





		#region Private Variables
		//
		// Global Variables
		//
		private const int SELVATOR_PORT = 29051;

		private const int WSABASEERR = 10000;
		/// <summary>
		/// Standard Winsock codes: 10004 is an interrupted call and 10054 a connection reset.
		/// </summary>
		private const int WSAEINTR = 10004;
		private const int WSAECONNRESET = 10054;

		SelvatorAPIClient m_Owner;

		/// <summary>
		/// Holds the active server's address and port. Connect and SwapServerIp set it, and
		/// ReadNextMsg filters on it.
		/// </summary>
		IPEndPoint m_epSelvator;
		int m_nPort;

		bool m_bActive;

		SelvatorSocket m_Socket;
		Queue m_RecvQueue;
		Queue m_SendQueue;

		ManualResetEvent m_evReadWrite;
		ManualResetEvent m_evDispatch;

		Thread m_Thread;
		SelvatorReadWaitThread m_thReadWait;
		SelvatorDispatchMessageThread m_thDispatch;

		/// <summary>
		/// m_dwSentSeq is the next outgoing sequence and m_dwRecvSeq the next expected incoming
		/// one; Reset zeroes both.
		/// </summary>
		UInt32 m_dwSentSeq;
		UInt32 m_dwRecvSeq;

		int m_nSendError;
		int m_nSleep;

		ResetEvent m_evWaitSend;
		ResetEvent m_evWaitConnect;

		bool m_bTraceSendReceiveEnabled;
		bool disposed = false;
		#endregion Private Variables

		#region Tracer
		public bool TraceSendReceiveEnable
		{
			get { return m_bTraceSendReceiveEnabled; }
			set
			{
				m_bTraceSendReceiveEnabled = value;
			}
		}

		public void TraceSend(SelvatorAPIMsg msgArg, string toArg)
		{
			if (m_bTraceSendReceiveEnabled)
				Console.WriteLine("*** SelvatorAPI SENDING to {0}, Msg {1}", toArg, SelvatorAPIMsg.ToString(msgArg.MsgType));
		}
		public void TraceReceive(SelvatorAPIMsg msgArg, string fromArg)
		{
			if (m_bTraceSendReceiveEnabled)
				Console.WriteLine("*** SelvatorAPI RECEIVING from {0}, Msg {1}", fromArg, SelvatorAPIMsg.ToString(msgArg.MsgType));
		}

		public void TraceDroped(SelvatorAPIMsg msgArg, string fromArg)
		{
			if (m_bTraceSendReceiveEnabled)
				Console.WriteLine("*** SelvatorAPI DROPPED received from {0}, Msg {1}", fromArg, SelvatorAPIMsg.ToString(msgArg.MsgType));
		}
		#endregion Tracer

		#region Run
		/// <summary>
		/// Sets up the read-wait helper, which shares the endpoint, socket and read/write event,
		/// and the dispatch helper, which consumes m_RecvQueue when m_evDispatch is set. The outer
		/// loop blocks until Send or Connect sets m_evReadWrite. The inner loop reads one message,
		/// unless sleeping, and sends one queued message. It repeats while the socket becomes
		/// readable within 100 ms or messages remain, then resets the event and blocks again.
		/// </summary>
		private void Run()
		{
			if (m_Socket == null)
				return;

			m_thReadWait = new SelvatorReadWaitThread(m_epSelvator, m_Socket, m_evReadWrite);
			m_thDispatch = new SelvatorDispatchMessageThread(m_Owner, m_RecvQueue, m_evDispatch);

			m_bActive = true;

			try
			{
				// IsAlive is always true when the running thread checks itself, so this loop ends
				// only through the abort from Finish.
				while (m_Thread.IsAlive)
				{
					// test if have something to read in the socket
					DateTime CurrTime = DateTime.Now;

					if (m_evReadWrite != null)
						m_evReadWrite.WaitOne();

					while (m_Thread.IsAlive)
					{
						// test non receive messages
						if (!Sleep)
						{
							SelvatorAPIMsg msg = ReadNextMsg();
							if (msg != null)
							{
								ProcessMessage(msg);
								msg.Close();
								msg = null;
							}
						}

						// test if have something to write
						Queue Submit = Queue.Synchronized(m_SendQueue);

						// peek first
						SelvatorAPIMsg msgSend;

						try
						{
							if (Submit.Count == 0)
								msgSend = null;
							else
								msgSend = (SelvatorAPIMsg)Submit.Dequeue();
						}
						catch (InvalidOperationException)
						{
							msgSend = null;
						}

						// check if have request
						if (msgSend != null)
						{
							// process the request
							SendMessage(msgSend);
							msgSend.Close();
							msgSend = null;

							// notify the WaitSend class
							if (Submit.Count == 0 || SendError)
							{
								if (m_evWaitSend != null)
									m_evWaitSend.Set(true);
							}
						}

						// keep working while there is something to read or write
						if (!Sleep)
						{
							if (m_Socket.Readable(100))
								continue;
						}
						if (Submit.Count > 0)
							continue;
						break;
					} // While

					// clear event sync
					m_evReadWrite.Reset();

				} // While

				m_bActive = false;
			}
			catch (ThreadAbortException)
			{
				// The dispatch event is set so that helper wakes before Finish waits on it. The
				// socket is closed before the read-wait helper is finished, and Reset then
				// discards whatever is still queued.
				m_evDispatch.Set();

				m_thDispatch.Finish();
				m_thDispatch = null;

				if (m_Socket != null)
					m_Socket.Close();

				m_thReadWait.Finish();
				m_thReadWait = null;

				Reset();

				m_bActive = false;
			}
		}

		#endregion Run
	} // SelvatorConnectionMngr

	#endregion SelvatorConnectionMngr
}
