/*
 * Builds and parses binary messages for the Selvator protocol, and keeps a keyed set of wait
 * events. SelvatorAPIMsg is itself a MemoryStream. A BinaryReader and a BinaryWriter wrap that
 * same stream, so the Add methods append at the current position and the Read methods consume from
 * it. A message built for sending starts with a header of sequence, type and an optional invoke
 * id, and the byte-array constructor reads that header back in the same order. All dwords are
 * big-endian, strings are UTF-8 with a length prefix, and OIDs are 12 raw bytes shown as 24 hex
 * characters. SelvatorWaitEvents maps string keys to ResetEvent objects, hands out reset events
 * through Add, and closes them in Remove or Empty.
 */
using System;
using System.IO;
using Message = DorbeNor.SelvatorAPIConst;

namespace DorbeNor {
	/// <summary>
	/// Keyed store of ResetEvent objects built on DictionaryBase, whose protected Dictionary holds
	/// the entries. Get, Add, Empty and Remove lock on the key collection's SyncRoot, while the
	/// indexer, Contains and Delete use the dictionary directly.
	/// </summary>
	internal class SelvatorWaitEvents : System.Collections.DictionaryBase 
	{
		/// <summary>
		/// Reading a missing key yields null rather than throwing, because DictionaryBase keeps its
		/// entries in a Hashtable.
		/// </summary>
		public ResetEvent this[string key] 
		{ 
			get  
			{ 
				return (ResetEvent) Dictionary[key]; 
			} 
			set 
			{ 
				Dictionary[key] = value; 
			} 
		}
		public System.Collections.ICollection Keys
		{ 
			get 
			{ 
				return (Dictionary.Keys); 
			} 
		}
		public System.Collections.ICollection Values
		{ 
			get 
			{ 
				return (Dictionary.Values); 
			} 
		}
		/// <summary>
		/// Returns null when no event is stored under key.
		/// </summary>
		public ResetEvent Get(string key)
		{
			lock (Keys.SyncRoot) {
				return (ResetEvent)Dictionary[key];
			}
		}
		/// <summary>
		/// Hands out the event for key in the non-signalled state. An existing entry is reused and
		/// reset; otherwise a new one is made with false and stored. Two Add calls with the same
		/// key therefore share one object, and the second call clears any signal that was set in
		/// between.
		/// </summary>
		public ResetEvent Add(string key)
		{
			lock (Keys.SyncRoot) {
				ResetEvent ev = (ResetEvent)Dictionary[key];

				if(ev == null)
				{
					ev = new ResetEvent(false);
					Dictionary.Add(key, ev);
				}
				ev.Reset();
				return ev;
			}
		}

		/// <summary>
		/// Closes every stored event, then drops all entries.
		/// </summary>
		public void Empty()
		{
			lock (Keys.SyncRoot) {
				// Closing an event does not change the table, so this enumeration stays valid for
				// the whole loop.
				System.Collections.IEnumerator keys = Dictionary.Keys.GetEnumerator();
				while (keys.MoveNext()) {
					string key = (string)keys.Current;
					ResetEvent ev = (ResetEvent)Dictionary[key];
					if(ev != null) ev.Close();
				}
			}
			// Entries are cleared only after the loop, because removing them while enumerating
			// would invalidate the enumerator.
			Clear();
		}
		public bool Contains(string key)
		{
			return Dictionary.Contains(key);
		}
		/// <summary>
		/// Removes the entry without closing its event, unlike Remove.
		/// </summary>
		public void Delete(string key)
		{
			Dictionary.Remove(key);
		}
		/// <summary>
		/// Finds the first entry whose value is the same reference as ev, removes it and closes the
		/// event. Matching is by reference, not by key, so only one entry goes even if ev is stored
		/// under several keys.
		/// </summary>
		public void Remove(ResetEvent ev)
		{
			lock (Keys.SyncRoot) {
				System.Collections.IEnumerator keys = Dictionary.Keys.GetEnumerator();
				while (keys.MoveNext()) {
					string key = (string)keys.Current;
					ResetEvent _ev = (ResetEvent)Dictionary[key];
					if(ev == _ev) {
						Dictionary.Remove(key);
						if(ev != null) ev.Close();
						// Leaving the loop at once is required, because moving a Hashtable
						// enumerator after the table has changed throws InvalidOperationException.
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Represents A SELVATOR message
	/// </summary>

	public class SelvatorAPIMsg : MemoryStream
	{
		/// <summary>
		/// Reader and writer both wrap this stream, so they share its single Position. Appending
		/// moves the read point as well, and a message must be rewound before it can be read.
		/// </summary>
		private BinaryReader m_Reader;
		private BinaryWriter m_Writer;
		/// <summary>
		/// Header values are kept apart from the stream bytes. Setting them through the properties
		/// does not rewrite bytes already written.
		/// </summary>
		private uint m_dwType;
		private uint m_dwSeq;
		private uint m_dwInvokeID;

		/// <summary>
		/// Short aliases for the connection-control message types taken from SelvatorAPIConst.
		/// </summary>
		public const uint SELVATOR_MSG_BYE = SelvatorAPIConst.SELVATOR_DISCONNECT;
		public const uint SELVATOR_MSG_ACK = SelvatorAPIConst.SELVATOR_ACK;
		public const uint SELVATOR_MSG_KA = SelvatorAPIConst.SELVATOR_PING;
		public const uint SELVATOR_MSG_HELLO = SelvatorAPIConst.SELVATOR_LOGIN_REQ;
		public const uint SELVATOR_MSG_HELLO_REPLY = SelvatorAPIConst.SELVATOR_LOGIN_RSP;
		/// <summary>
		/// Invoke id that makes the constructor write no invoke id (header-only messages).
		/// </summary>
		public const uint SELVATOR_FROM_INTERFACE = System.UInt32.MaxValue;

		/// <summary>
		/// Construct An Empty Selvator Message
		/// </summary>
		public SelvatorAPIMsg() : this(0, 0, 0)
		{
		}

		/// <summary>
		/// Construct A Selvator Message By Type And Seq
		/// </summary>
		/// <example>
		/// <code>
		/// SelvatorAPIMsg msg = new SelvatorAPIMsg(Message.SELVATOR_MAKE_CALL_REQ, 12, 0);
		/// </code>
		/// </example>
		public SelvatorAPIMsg(uint dwMsgType, uint dwMsgSeq, uint dwInvokeID)
		{
			// The header written below is seq, then type, then invoke id, each a big-endian dword.
			// For example, seq 12 with invoke id 0 gives 12 bytes starting 00 00 00 0C.
			m_dwSeq = dwMsgSeq;
			m_dwType = dwMsgType;
			m_dwInvokeID = dwInvokeID;
			m_Reader = new BinaryReader(this);
			m_Writer = new BinaryWriter(this);
			// A zero type writes nothing and leaves an empty stream. The parameterless constructor
			// and Clone rely on this, so no header bytes come before copied content.
			if(m_dwType != 0)
			{
				AddDword(m_dwSeq);
				AddDword(m_dwType);
				// A message whose invoke id equals MaxValue (the value of SELVATOR_FROM_INTERFACE)
				// gets an 8-byte header, while InvokeID still reports MaxValue.
				if(dwInvokeID != System.UInt32.MaxValue) AddDword(dwInvokeID);
			}
		}

		/// <summary>
		/// Creates A SELVATOR Message From A Byte Array
		/// </summary>
		/// <param name="buffer">Byte Array</param>
		/// <param name="length">Number Of Bytes To Use</param>
		public SelvatorAPIMsg(byte[] buffer, int length)
		{
			m_Reader = new BinaryReader(this);
			m_Writer = new BinaryWriter(this);
			// Copies the first length bytes in. The header is then parsed in the same
			// seq-then-type order the sending constructor writes, after which Position sits at the
			// first payload byte for the Read methods.
			m_Writer.Write(buffer, 0, length);
			// The rewind is needed because writing left Position at the end, where ReadDword would
			// run out of bytes and return 0.
			Seek(0, SeekOrigin.Begin);
			m_dwSeq = ReadDword();
			m_dwType = ReadDword();
			// Acknowledgement, ping, disconnect and event types arrive without an invoke id, so
			// only 8 header bytes are consumed and InvokeID is set to 0. Every other type has a
			// third header dword, which is read in the default branch. If the buffer is too short,
			// ReadDword returns 0 for the missing fields.
			switch(m_dwType)
			{
				case Message.SELVATOR_ACK:
				case Message.SELVATOR_PING:
				case Message.SELVATOR_DISCONNECT:
				case Message.SELVATOR_AGENT_EVENT:
				case Message.SELVATOR_CALL_CONNECTION_EVENT:
				case Message.SELVATOR_QUEUE_STATS_EVENT:
				case Message.SELVATOR_PHONE_STATE_EVENT:
				case Message.SELVATOR_MEETME_CONFERENCE_EVENT:
				case Message.SELVATOR_CALL_MEDIA_EVENT:
				case Message.SELVATOR_CLIENT_MONITOR_EVENT:
				case Message.SELVATOR_DATA_INTERFACE_EVENT:
					m_dwInvokeID = 0;
					break;
				default:
					m_dwInvokeID = ReadDword();
					break;
			}
		}

		/// <summary>
		/// Copy Local Selvator Msg
		/// </summary>
		public SelvatorAPIMsg Clone()
		{
			// Saves the current offset so the copy resumes reading or writing at the same point.
			long seek = Seek(0, SeekOrigin.Current);
			// Built with type 0, so the copy starts empty and gets no header of its own.
			SelvatorAPIMsg msg = new SelvatorAPIMsg();
			msg.MsgSeq = this.MsgSeq;
			msg.MsgType = this.MsgType;
			msg.InvokeID = this.InvokeID;
			// WriteTo copies the whole buffer regardless of Position, including this message's
			// header bytes. The header fields are set separately above because the copy never
			// parses its bytes.
			WriteTo(msg);
			msg.Seek(seek, SeekOrigin.Begin);
			return msg;
		}

		/// <summary>
		/// Appends A Dword To The Message 
		/// </summary>
		public void AddDword(uint uValue)
		{
			// Writes the most significant byte first, so 0x01020304 becomes 01 02 03 04; ReadDword
			// reverses this.
			m_Writer.Write((byte)((uValue >> 24) & (uint)0xFF));
			m_Writer.Write((byte)((uValue >> 16) & (uint)0xFF));
			m_Writer.Write((byte)((uValue >> 8) & (uint)0xFF));
			m_Writer.Write((byte)(uValue & (uint)0xFF));
		}

		/// <summary>
		/// Appends A string To The Message
		/// </summary>
		public void AddString(string strValue)
		{
			// The prefix counts UTF-8 bytes, not characters: "é" gives prefix 00 00 00 02 followed
			// by two bytes. An empty string writes only a four-byte zero prefix.
			byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(strValue);
			uint len = (uint)strBytes.Length;
			AddDword(len);
			if(len != 0) {
				// This is the stream's own Write, which appends the bytes right after the prefix
				// at the shared position.
				Write(strBytes, 0, strBytes.Length);
			}
		}

		/// <summary>
		/// Appends A OID To The Message
		/// </summary>
		public void AddOid(string strOid)
		{
			// An OID must be exactly 24 characters; null or any other length is replaced by a
			// fixed 24-character default before parsing. Non-hex characters make Convert.ToByte
			// throw, and this method does not catch that.
			if(strOid == null || strOid.Length != 24) strOid = "000000000000000000000000";
			byte[] data = new byte[12];
			int i = 0, j = 0;
			// Each pair of characters becomes one byte, so "0A1B..." yields 0x0A, 0x1B and so on.
			// Parsing accepts upper or lower case.
			while(j < 24) {
				data[i++] = System.Convert.ToByte(strOid.Substring(j, 2), 16);
				j += 2;
			}
			// Exactly 12 bytes are written with no length prefix, so a reader must know from the
			// message layout that an OID comes next.
			Write(data, 0, 12);
		}

		/// <summary>
		/// Reads A Dword From The Message
		/// </summary>
		public uint ReadDword()
		{
			// Any failure, such as running out of bytes, is logged to the console and returned as
			// 0. A returned 0 cannot be told apart from a real zero, and bytes read before the
			// failure stay consumed.
			try {
				int b1 = m_Reader.ReadByte();
				int b2 = m_Reader.ReadByte();
				int b3 = m_Reader.ReadByte();
				int b4 = m_Reader.ReadByte();
				// Bytes are reassembled most significant first: 00 00 01 02 gives 256 + 2 = 258.
				return (uint)((b1 << 24) + (b2 << 16) + (b3 << 8) + (b4));
			} catch(Exception e) {
				System.Console.WriteLine("ReadDword  Error '{0}'", e);
				return 0;
			}
		}

		/// <summary>
		/// Reads A String From The Message
		/// </summary>
		public string ReadString()
		{
			try {
				// Reads the length prefix written by AddString. A zero length, or a failed read
				// that returns 0, gives an empty string.
				uint len = ReadDword();
				if(len != 0) {
					// Lengths over 4096 also give an empty string. The string bytes are left
					// unread, so Position stays just after the prefix.
					if(len > 4096)
						return "";
					byte[] data = new byte[len];
					Read(data, 0, (int)len);
					return System.Text.Encoding.UTF8.GetString(data);
				}
			} catch(Exception e) {
				System.Console.WriteLine("ReadString Error '{0}'", e);
				return "";
			}
			return "";
		}
		/// <summary>
		/// Reads A Oid From The Message
		/// </summary>
		public string ReadOid()
		{
			try {
				// Reads the 12 bytes written by AddOid and rebuilds the 24-character text form.
				byte[] data = new byte[12];
				Read(data, 0, 12);
				string Oid = "";
				for(int i = 0; i < data.Length; i++) {
					string strByteByTwo = System.Convert.ToString(data[i], 16);
					// Convert.ToString with base 16 drops leading zeros, so 0x0A gives "a";
					// padding to "0a" keeps every byte at two characters.
					if(strByteByTwo.Length < 2 ) strByteByTwo = "0" + strByteByTwo;
					Oid += strByteByTwo;
				}
				// Upper-casing makes the result uppercase hex even if AddOid was given lowercase.
				return Oid.ToUpper();
			} catch(Exception e) {
				System.Console.WriteLine("ReadOid Error '{0}'", e);
				return "";
			}
		}

		/// <overloads>
		/// Creates a string representation of the object.
		/// </overloads>
		/// <summary>
		/// Creates a string representation of the object.
		/// </summary>
		public override string ToString()
		{
			// Names the stored type field, not the type bytes in the stream.
			return ToString(this.m_dwType);
		}
		/// <summary>
		/// Creates a string representation of the object.
		/// </summary>
		/// <param name="dwType">The message type.</param>
		public static string ToString(uint dwType)
		{
			// Maps each known type constant to its name; this is used only for display and logging
			// text.
			switch (dwType)
			{
				case Message.SELVATOR_UNKNOWN_MSG:
					return "SELVATOR_UNKNOWN_MSG";
				case Message.SELVATOR_DISCONNECT:
					return "SELVATOR_DISCONNECT";
				case Message.SELVATOR_ACK:
					return "SELVATOR_ACK";
				case Message.SELVATOR_PING:
					return "SELVATOR_PING";
				case Message.SELVATOR_AGENT_EVENT:
					return "SELVATOR_AGENT_EVENT";
				case Message.SELVATOR_CALL_CONNECTION_EVENT:
					return "SELVATOR_CALL_CONNECTION_EVENT";
				case Message.SELVATOR_QUEUE_STATS_EVENT:
					return "SELVATOR_QUEUE_STATS_EVENT";
				case Message.SELVATOR_PHONE_STATE_EVENT:
					return "SELVATOR_PHONE_STATE_EVENT";
				case Message.SELVATOR_MEETME_CONFERENCE_EVENT:
					return "SELVATOR_MEETME_CONFERENCE_EVENT";
				case Message.SELVATOR_CLIENT_MONITOR_EVENT:
					return "SELVATOR_CLIENT_MONITOR_EVENT";
				case Message.SELVATOR_CALL_MEDIA_EVENT:
					return "SELVATOR_CALL_MEDIA_EVENT";
				case Message.SELVATOR_DATA_INTERFACE_EVENT:
					return "SELVATOR_DATA_INTERFACE_EVENT";
				case Message.SELVATOR_ALTERNATE_CALL_REQ:
					return "SELVATOR_ALTERNATE_CALL_REQ";
				case Message.SELVATOR_ALTERNATE_CALL_RSP:
					return "SELVATOR_ALTERNATE_CALL_RSP";
				case Message.SELVATOR_ANSWER_CALL_REQ:
					return "SELVATOR_ANSWER_CALL_REQ";
				case Message.SELVATOR_ANSWER_CALL_RSP:
					return "SELVATOR_ANSWER_CALL_RSP";
				case Message.SELVATOR_COMPLETE_TRANSFER_REQ:
					return "SELVATOR_COMPLETE_TRANSFER_REQ";
				case Message.SELVATOR_COMPLETE_TRANSFER_RSP:
					return "SELVATOR_COMPLETE_TRANSFER_RSP";
				case Message.SELVATOR_COMPLETE_CONFERENCE_REQ:
					return "SELVATOR_COMPLETE_CONFERENCE_REQ";
				case Message.SELVATOR_COMPLETE_CONFERENCE_RSP:
					return "SELVATOR_COMPLETE_CONFERENCE_RSP";
				case Message.SELVATOR_DIAL_DIGITS_REQ:
					return "SELVATOR_DIAL_DIGITS_REQ";
				case Message.SELVATOR_DIAL_DIGITS_RSP:
					return "SELVATOR_DIAL_DIGITS_RSP";
				case Message.SELVATOR_DROP_CONNECTION_REQ:
					return "SELVATOR_DROP_CONNECTION_REQ";
				case Message.SELVATOR_DROP_CONNECTION_RSP:
					return "SELVATOR_DROP_CONNECTION_RSP";
				case Message.SELVATOR_GET_CALL_DATA_REQ:
					return "SELVATOR_GET_CALL_DATA_REQ";
				case Message.SELVATOR_GET_CALL_DATA_RSP:
					return "SELVATOR_GET_CALL_DATA_RSP";
				case Message.SELVATOR_HOLD_CALL_REQ:
					return "SELVATOR_HOLD_CALL_REQ";
				case Message.SELVATOR_HOLD_CALL_RSP:
					return "SELVATOR_HOLD_CALL_RSP";
				case Message.SELVATOR_LOGIN_REQ:
					return "SELVATOR_LOGIN_REQ";
				case Message.SELVATOR_LOGIN_RSP:
					return "SELVATOR_LOGIN_RSP";
				case Message.SELVATOR_MAKE_CALL_REQ:
					return "SELVATOR_MAKE_CALL_REQ";
				case Message.SELVATOR_MAKE_CALL_RSP:
					return "SELVATOR_MAKE_CALL_RSP";
				case Message.SELVATOR_MONITOR_START_SECURE_REQ:
					return "SELVATOR_MONITOR_START_SECURE_REQ";
				case Message.SELVATOR_MONITOR_START_SECURE_RSP:
					return "SELVATOR_MONITOR_START_SECURE_RSP";
				case Message.SELVATOR_MONITOR_START_REQ:
					return "SELVATOR_MONITOR_START_REQ";
				case Message.SELVATOR_MONITOR_START_RSP:
					return "SELVATOR_MONITOR_START_RSP";
				case Message.SELVATOR_MONITOR_STOP_REQ:
					return "SELVATOR_MONITOR_STOP_REQ";
				case Message.SELVATOR_MONITOR_STOP_RSP:
					return "SELVATOR_MONITOR_STOP_RSP";
				case Message.SELVATOR_SET_MESSAGE_WAITING_REQ:
					return "SELVATOR_SET_MESSAGE_WAITING_REQ";
				case Message.SELVATOR_SET_MESSAGE_WAITING_RSP:
					return "SELVATOR_SET_MESSAGE_WAITING_RSP";
				case Message.SELVATOR_QUERY_SECONDARY_PHONES_REQ:
					return "SELVATOR_QUERY_SECONDARY_PHONES_REQ";
				case Message.SELVATOR_QUERY_SECONDARY_PHONES_RSP:
					return "SELVATOR_QUERY_SECONDARY_PHONES_RSP";
				case Message.SELVATOR_PARK_CALL_REQ:
					return "SELVATOR_PARK_CALL_REQ";
				case Message.SELVATOR_PARK_CALL_RSP:
					return "SELVATOR_PARK_CALL_RSP";
				case Message.SELVATOR_PICKUP_CALL_REQ:
					return "SELVATOR_PICKUP_CALL_REQ";
				case Message.SELVATOR_PICKUP_CALL_RSP:
					return "SELVATOR_PICKUP_CALL_RSP";
				case Message.SELVATOR_QUERY_AGENT_STATE_REQ:
					return "SELVATOR_QUERY_AGENT_STATE_REQ";
				case Message.SELVATOR_QUERY_AGENT_STATE_RSP:
					return "SELVATOR_QUERY_AGENT_STATE_RSP";
				case Message.SELVATOR_QUERY_PHONE_STATE_REQ:
					return "SELVATOR_QUERY_PHONE_STATE_REQ";
				case Message.SELVATOR_QUERY_PHONE_STATE_RSP:
					return "SELVATOR_QUERY_PHONE_STATE_RSP";
				case Message.SELVATOR_QUERY_QUEUE_STATS_REQ:
					return "SELVATOR_QUERY_QUEUE_STATS_REQ";
				case Message.SELVATOR_QUERY_QUEUE_STATS_RSP:
					return "SELVATOR_QUERY_QUEUE_STATS_RSP";
				case Message.SELVATOR_RECONNECT_CALL_REQ:
					return "SELVATOR_RECONNECT_CALL_REQ";
				case Message.SELVATOR_RECONNECT_CALL_RSP:
					return "SELVATOR_RECONNECT_CALL_RSP";
				case Message.SELVATOR_REDIRECT_CALL_REQ:
					return "SELVATOR_REDIRECT_CALL_REQ";
				case Message.SELVATOR_REDIRECT_CALL_RSP:
					return "SELVATOR_REDIRECT_CALL_RSP";
				case Message.SELVATOR_RETRIEVE_CALL_REQ:
					return "SELVATOR_RETRIEVE_CALL_REQ";
				case Message.SELVATOR_RETRIEVE_CALL_RSP:
					return "SELVATOR_RETRIEVE_CALL_RSP";
				case Message.SELVATOR_SET_AGENT_STATE_REQ:
					return "SELVATOR_SET_AGENT_STATE_REQ";
				case Message.SELVATOR_SET_AGENT_STATE_RSP:
					return "SELVATOR_SET_AGENT_STATE_RSP";
				case Message.SELVATOR_SET_CALL_DATA_REQ:
					return "SELVATOR_SET_CALL_DATA_REQ";
				case Message.SELVATOR_SET_CALL_DATA_RSP:
					return "SELVATOR_SET_CALL_DATA_RSP";
				case Message.SELVATOR_SET_CALL_FORWARDING_REQ:
					return "SELVATOR_SET_CALL_FORWARDING_REQ";
				case Message.SELVATOR_SET_CALL_FORWARDING_RSP:
					return "SELVATOR_SET_CALL_FORWARDING_RSP";
				case Message.SELVATOR_SET_DO_NOT_DISTURB_REQ:
					return "SELVATOR_SET_DO_NOT_DISTURB_REQ";
				case Message.SELVATOR_SET_DO_NOT_DISTURB_RSP:
					return "SELVATOR_SET_DO_NOT_DISTURB_RSP";
				case Message.SELVATOR_SETUP_TRANSFER_REQ:
					return "SELVATOR_SETUP_TRANSFER_REQ";
				case Message.SELVATOR_SETUP_TRANSFER_RSP:
					return "SELVATOR_SETUP_TRANSFER_RSP";
				case Message.SELVATOR_SETUP_CONFERENCE_REQ:
					return "SELVATOR_SETUP_CONFERENCE_REQ";
				case Message.SELVATOR_SETUP_CONFERENCE_RSP:
					return "SELVATOR_SETUP_CONFERENCE_RSP";
				case Message.SELVATOR_SINGLE_STEP_TRANSFER_REQ:
					return "SELVATOR_SINGLE_STEP_TRANSFER_REQ";
				case Message.SELVATOR_SINGLE_STEP_TRANSFER_RSP:
					return "SELVATOR_SINGLE_STEP_TRANSFER_RSP";
				case Message.SELVATOR_SINGLE_STEP_CONFERENCE_REQ:
					return "SELVATOR_SINGLE_STEP_CONFERENCE_REQ";
				case Message.SELVATOR_SINGLE_STEP_CONFERENCE_RSP:
					return "SELVATOR_SINGLE_STEP_CONFERENCE_RSP";
				case Message.SELVATOR_SET_REMOTE_MODE_REQ:
					return "SELVATOR_SET_REMOTE_MODE_REQ";
				case Message.SELVATOR_SET_REMOTE_MODE_RSP:
					return "SELVATOR_SET_REMOTE_MODE_RSP";
				case Message.SELVATOR_GET_REMOTE_MODE_REQ:
					return "SELVATOR_GET_REMOTE_MODE_REQ";
				case Message.SELVATOR_GET_REMOTE_MODE_RSP:
					return "SELVATOR_GET_REMOTE_MODE_RSP";
				case Message.SELVATOR_GET_CALL_FORWARDING_REQ:
					return "SELVATOR_GET_CALL_FORWARDING_REQ";
				case Message.SELVATOR_GET_CALL_FORWARDING_RSP:
					return "SELVATOR_GET_CALL_FORWARDING_RSP";
				case Message.SELVATOR_SET_CALLER_NAME_REQ:
					return "SELVATOR_SET_CALLER_NAME_REQ";
				case Message.SELVATOR_SET_CALLER_NAME_RSP:
					return "SELVATOR_SET_CALLER_NAME_RSP";
				case Message.SELVATOR_CONFERENCE_CALL_REQ:
					return "SELVATOR_CONFERENCE_CALL_REQ";
				case Message.SELVATOR_CONFERENCE_CALL_RSP:
					return "SELVATOR_CONFERENCE_CALL_RSP";
				case Message.SELVATOR_DROP_CONFERENCE_CONNECTION_REQ:
					return "SELVATOR_DROP_CONFERENCE_CONNECTION_REQ";
				case Message.SELVATOR_DROP_CONFERENCE_CONNECTION_RSP:
					return "SELVATOR_DROP_CONFERENCE_CONNECTION_RSP";
				case Message.SELVATOR_START_CALL_RECORDING_REQ:
					return "SELVATOR_START_CALL_RECORDING_REQ";
				case Message.SELVATOR_START_CALL_RECORDING_RSP:
					return "SELVATOR_START_CALL_RECORDING_RSP";
				case Message.SELVATOR_STOP_CALL_RECORDING_REQ:
					return "SELVATOR_STOP_CALL_RECORDING_REQ";
				case Message.SELVATOR_STOP_CALL_RECORDING_RSP:
					return "SELVATOR_STOP_CALL_RECORDING_RSP";
				case Message.SELVATOR_SET_RTP_STATISTICS_MODE_REQ:
					return "SELVATOR_SET_RTP_STATISTICS_MODE_REQ";
				case Message.SELVATOR_SET_RTP_STATISTICS_MODE_RSP:
					return "SELVATOR_SET_RTP_STATISTICS_MODE_RSP";
				case Message.SELVATOR_QUERY_RTP_STATISTICS_REQ:
					return "SELVATOR_QUERY_RTP_STATISTICS_REQ";
				case Message.SELVATOR_QUERY_RTP_STATISTICS_RSP:
					return "SELVATOR_QUERY_RTP_STATISTICS_RSP";
				case Message.SELVATOR_QUERY_PHONE_CONFIG_REQ:
					return "SELVATOR_QUERY_PHONE_CONFIG_REQ";
				case Message.SELVATOR_QUERY_PHONE_CONFIG_RSP:
					return "SELVATOR_QUERY_PHONE_CONFIG_RSP";
				case Message.SELVATOR_QUERY_QUEUE_CONFIG_REQ:
					return "SELVATOR_QUERY_QUEUE_CONFIG_REQ";
				case Message.SELVATOR_QUERY_QUEUE_CONFIG_RSP:
					return "SELVATOR_QUERY_QUEUE_CONFIG_RSP";
				case Message.SELVATOR_VOICE_MAIL_REQ:
					return "SELVATOR_VOICE_MAIL_REQ";
				case Message.SELVATOR_VOICE_MAIL_RSP:
					return "SELVATOR_VOICE_MAIL_RSP";
				case Message.SELVATOR_SET_PASSWORD_REQ:
					return "SELVATOR_SET_PASSWORD_REQ";
				case Message.SELVATOR_SET_PASSWORD_RSP:
					return "SELVATOR_SET_PASSWORD_RSP";
				case Message.SELVATOR_MAKE_AUTODIAL_CALL_REQ:
					return "SELVATOR_MAKE_AUTODIAL_CALL_REQ";
				case Message.SELVATOR_MAKE_AUTODIAL_CALL_RSP:
					return "SELVATOR_MAKE_AUTODIAL_CALL_RSP";
				case Message.SELVATOR_PLAY_PROMPT_REQ:
					return "SELVATOR_PLAY_PROMPT_REQ";
				case Message.SELVATOR_PLAY_PROMPT_RSP:
					return "SELVATOR_PLAY_PROMPT_RSP";
				case Message.SELVATOR_COLLECT_DIGITS_REQ:
					return "SELVATOR_COLLECT_DIGITS_REQ";
				case Message.SELVATOR_COLLECT_DIGITS_RSP:
					return "SELVATOR_COLLECT_DIGITS_RSP";
				case Message.SELVATOR_ROUTE_CALL_REQ:
					return "SELVATOR_ROUTE_CALL_REQ";
				case Message.SELVATOR_ROUTE_CALL_RSP:
					return "SELVATOR_ROUTE_CALL_RSP";
				case Message.SELVATOR_AGENT_LOGIN_REQ:
					return "SELVATOR_AGENT_LOGIN_REQ";
				case Message.SELVATOR_AGENT_LOGIN_RSP:
					return "SELVATOR_AGENT_LOGIN_RSP";
				case Message.SELVATOR_QUERY_AGENT_LIST_REQ:
					return "SELVATOR_QUERY_AGENT_LIST_REQ";
				case Message.SELVATOR_QUERY_AGENT_LIST_RSP:
					return "SELVATOR_QUERY_AGENT_LIST_RSP";
				case Message.SELVATOR_GET_EVENT_FILTER_REQ:
					return "SELVATOR_GET_EVENT_FILTER_REQ";
				case Message.SELVATOR_GET_EVENT_FILTER_RSP:
					return "SELVATOR_GET_EVENT_FILTER_RSP";
				case Message.SELVATOR_SET_EVENT_FILTER_REQ:
					return "SELVATOR_SET_EVENT_FILTER_REQ";
				case Message.SELVATOR_SET_EVENT_FILTER_RSP:
					return "SELVATOR_SET_EVENT_FILTER_RSP";
				case Message.SELVATOR_GET_PERSONAL_DIRECTORY_REQ:
					return "SELVATOR_GET_PERSONAL_DIRECTORY_REQ";
				case Message.SELVATOR_GET_PERSONAL_DIRECTORY_RSP:
					return "SELVATOR_GET_PERSONAL_DIRECTORY_RSP";
				case Message.SELVATOR_SET_PERSONAL_DIRECTORY_REQ:
					return "SELVATOR_SET_PERSONAL_DIRECTORY_REQ";
				case Message.SELVATOR_SET_PERSONAL_DIRECTORY_RSP:
					return "SELVATOR_SET_PERSONAL_DIRECTORY_RSP";
				case Message.SELVATOR_GET_GLOBAL_DIRECTORY_REQ:
					return "SELVATOR_GET_GLOBAL_DIRECTORY_REQ";
				case Message.SELVATOR_GET_GLOBAL_DIRECTORY_RSP:
					return "SELVATOR_GET_GLOBAL_DIRECTORY_RSP";
				case Message.SELVATOR_GET_APPLICATION_DATA_REQ:
					return "SELVATOR_GET_APPLICATION_DATA_REQ";
				case Message.SELVATOR_GET_APPLICATION_DATA_RSP:
					return "SELVATOR_GET_APPLICATION_DATA_RSP";
				case Message.SELVATOR_SET_APPLICATION_DATA_REQ:
					return "SELVATOR_SET_APPLICATION_DATA_REQ";
				case Message.SELVATOR_SET_APPLICATION_DATA_RSP:
					return "SELVATOR_SET_APPLICATION_DATA_RSP";
				case Message.SELVATOR_DATA_INTERFACE_REGISTER_REQ:
					return "SELVATOR_DATA_INTERFACE_REGISTER_REQ";
				case Message.SELVATOR_DATA_INTERFACE_REGISTER_RSP:
					return "SELVATOR_DATA_INTERFACE_REGISTER_RSP";
				case Message.SELVATOR_DATA_INTERFACE_UNREGISTER_REQ:
					return "SELVATOR_DATA_INTERFACE_UNREGISTER_REQ";
				case Message.SELVATOR_DATA_INTERFACE_UNREGISTER_RSP:
					return "SELVATOR_DATA_INTERFACE_UNREGISTER_RSP";
				case Message.SELVATOR_DATA_INTERFACE_QUERY_REQ:
					return "SELVATOR_DATA_INTERFACE_QUERY_REQ";
				case Message.SELVATOR_DATA_INTERFACE_QUERY_RSP:
					return "SELVATOR_DATA_INTERFACE_QUERY_RSP";
				case Message.SELVATOR_DATA_INTERFACE_SEND_REQ:
					return "SELVATOR_DATA_INTERFACE_SEND_REQ";
				case Message.SELVATOR_DATA_INTERFACE_SEND_RSP:
					return "SELVATOR_DATA_INTERFACE_SEND_RSP";
				case Message.SELVATOR_FAILURE_RSP:
					return "SELVATOR_FAILURE_RSP";
				case Message.SELVATOR_MEETME_DROP_CALL_RSP:
					return "SELVATOR_MEETME_DROP_CALL_RSP";
				case Message.SELVATOR_MEETME_LOCK_REQ:
					return "SELVATOR_MEETME_LOCK_REQ";
				case Message.SELVATOR_MEETME_LOCK_RSP:
					return "SELVATOR_MEETME_LOCK_RSP";
				case Message.SELVATOR_MEETME_MODIFY_REQ:
					return "SELVATOR_MEETME_MODIFY_REQ";
				case Message.SELVATOR_MEETME_MODIFY_RSP:
					return "SELVATOR_MEETME_MODIFY_RSP";
				case Message.SELVATOR_MEETME_MONITOR_START_REQ:
					return "SELVATOR_MEETME_MONITOR_START_REQ";
				case Message.SELVATOR_MEETME_MONITOR_START_RSP:
					return "SELVATOR_MEETME_MONITOR_START_RSP";
				case Message.SELVATOR_MEETME_MONITOR_STOP_REQ:
					return "SELVATOR_MEETME_MONITOR_STOP_REQ";
				case Message.SELVATOR_MEETME_MONITOR_STOP_RSP:
					return "SELVATOR_MEETME_MONITOR_STOP_RSP";
				case Message.SELVATOR_MEETME_DIALOUT_REQ:
					return "SELVATOR_MEETME_DIALOUT_REQ";
				case Message.SELVATOR_MEETME_DIALOUT_RSP:
					return "SELVATOR_MEETME_DIALOUT_RSP";
				case Message.SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_REQ:
					return "SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_REQ";
				case Message.SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_RSP:
					return "SELVATOR_MEETME_ENABLE_JOIN_LEAVE_TONES_RSP";
				case Message.SELVATOR_MEETME_MUTE_REQ:
					return "SELVATOR_MEETME_MUTE_REQ";
				case Message.SELVATOR_MEETME_MUTE_RSP:
					return "SELVATOR_MEETME_MUTE_RSP";
				case Message.SELVATOR_MEETME_OPERATOR_REQ:
					return "SELVATOR_MEETME_OPERATOR_REQ";
				case Message.SELVATOR_MEETME_OPERATOR_RSP:
					return "SELVATOR_MEETME_OPERATOR_RSP";
				case Message.SELVATOR_MEETME_QUERY_REQ:
					return "SELVATOR_MEETME_QUERY_REQ";
				case Message.SELVATOR_MEETME_QUERY_RSP:
					return "SELVATOR_MEETME_QUERY_RSP";
				case Message.SELVATOR_MEETME_ROLL_CALL_REQ:
					return "SELVATOR_MEETME_ROLL_CALL_REQ";
				case Message.SELVATOR_MEETME_ROLL_CALL_RSP:
					return "SELVATOR_MEETME_ROLL_CALL_RSP";
				case Message.SELVATOR_MEETME_SET_CALL_INFO_REQ:
					return "SELVATOR_MEETME_SET_CALL_INFO_REQ";
				case Message.SELVATOR_MEETME_SET_CALL_INFO_RSP:
					return "SELVATOR_MEETME_SET_CALL_INFO_RSP";
				case Message.SELVATOR_MEETME_HAND_RAISE_ACK_REQ:
					return "SELVATOR_MEETME_HAND_RAISE_ACK_REQ";
				case Message.SELVATOR_MEETME_HAND_RAISE_ACK_RSP:
					return "SELVATOR_MEETME_HAND_RAISE_ACK_RSP";
			}
			// Any value without a case, say N, gives "Unknown (N) SELVATOR message".
			return "Unknown (" + dwType.ToString() + ") SELVATOR message";
		}

		/// <summary>
		/// Message Type
		/// </summary>
		public uint MsgType
		{
			get{
				return m_dwType;
			}
			// Changes only the field; header bytes already in the stream keep their old value.
			set{
				m_dwType = value;
			}
		}

		/// <summary>
		/// Msg Seq
		/// </summary>
		public uint MsgSeq
		{
			get{
				return m_dwSeq;
			}
			// Like MsgType, this setter does not touch the header bytes in the stream.
			set{
				m_dwSeq = value;
			}
		}

		/// <summary>
		/// Invoke ID
		/// </summary>
		public uint InvokeID
		{
			get{
				return m_dwInvokeID;
			}
			// Like MsgType, this setter does not touch the header bytes in the stream.
			set{
				m_dwInvokeID = value;
			}
		}
	}
}
