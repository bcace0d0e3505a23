// Stand-in for the phone system's calls between the extensions of the data file: a call is an id and its parties.
// A known extension rings until answered; any other number is an outside party that answers at once.
// Every change is reported through Changed (the call and the event cause); parties that went idle leave the call after it.
using System;
using System.Collections.Generic;
using C = DorbeNor.SelvatorAPIConst;

namespace PbxStandIn
{
	public class PbxParty
	{
		/// <summary>User is null for outside numbers, busy legs, voicemail, virtual ring and park slots (no events go there).</summary>
		public PbxUser User;
		public string Device, Name, ActivePhone;
		/// <summary>DEVICE_TYPE_*, CS_* and, when an action gives one, its CALL_CONNECTION_* event (else the state's).</summary>
		public uint DeviceType, State, Event;
		public DateTime Since = DateTime.UtcNow;

		public PbxParty Clone() { return (PbxParty)MemberwiseClone(); }
	}

	public class PbxCall
	{
		public string Id, Related = "", Dialed = "";
		public List<PbxParty> Parties = new List<PbxParty>();
	}

	public class CallSimulator
	{
		static readonly uint[] s_stateEvents = { C.CALL_CONNECTION_IDLED, C.CALL_CONNECTION_INITIATED, C.CALL_CONNECTION_ALERTING,
			C.CALL_CONNECTION_ATTEMPTING, C.CALL_CONNECTION_ESTABLISHED, C.CALL_CONNECTION_HELD, C.CALL_CONNECTION_QUEUED, C.CALL_CONNECTION_FAILED };
		PbxData m_data;
		uint m_nextCall, m_nextPark;
		List<PbxCall> m_calls = new List<PbxCall>();
		HashSet<string> m_dnd = new HashSet<string>();
		/// <summary>Raised after each change of a call with the event cause (EC_*).</summary>
		public Action<PbxCall, uint> Changed;

		public CallSimulator(PbxData data)
		{
			m_data = data;
			m_nextCall = (uint)Environment.TickCount;
		}

		/// <summary>A device is an extension, a user's phone, or number + "x" + extension.</summary>
		public PbxUser Resolve(string device)
		{
			int x = device.ToUpper().IndexOf('X');
			string number = device.Substring(x + 1);
			return m_data.FindByExtension(number) ?? m_data.FindByPhone(number);
		}

		public bool DoNotDisturb(PbxUser user) { return m_dnd.Contains(user.Extension); }

		public void SetDoNotDisturb(PbxUser user, bool on)
		{
			if (on)
				m_dnd.Add(user.Extension);
			else
				m_dnd.Remove(user.Extension);
		}

		public static uint EventOf(PbxParty party)
		{
			return party.Event != 0 ? party.Event : s_stateEvents[party.State];
		}

		#region Actions (each returns a SELVATOR_ERROR_*)
		public uint MakeCall(string device, string number, string reqPhone, out string oid, string related = "")
		{
			oid = "";
			PbxUser user = Resolve(device);
			if (user == null)
				return C.SELVATOR_ERROR_INVALID_DEVICE;
			if (number.Length == 0)
				return C.SELVATOR_ERROR_INVALID_NUMBER;
			PbxCall call = new PbxCall { Id = (++m_nextCall).ToString("X24"), Dialed = number, Related = related };
			PbxParty me = Party(user, C.CS_DIALING);
			me.ActivePhone = Extension(reqPhone);
			call.Parties.Add(me);
			m_calls.Add(call);
			oid = call.Id;
			Notify(call, C.EC_NONE);
			PbxParty target;
			uint cause = Target(number, out target);
			call.Parties.Add(target);
			me.State = cause != C.EC_NONE ? C.CS_FAILED : C.CS_ATTEMPTING;
			Ring(call, target, cause);
			return 0;
		}

		public uint Answer(string device, string oid, string reqPhone)
		{
			PbxCall call;
			PbxParty me;
			uint err = Find(device, oid, C.CS_ALERTING, out call, out me);
			if (err == 0)
			{
				me.ActivePhone = Extension(reqPhone);
				Connect(call, me, C.EC_NONE);
			}
			return err;
		}

		public uint Hold(string device, string oid)
		{
			return Switch(device, oid, C.CS_CONNECTED, C.CS_HELD, C.CALL_CONNECTION_HELD);
		}

		public uint Retrieve(string device, string oid)
		{
			return Switch(device, oid, C.CS_HELD, C.CS_CONNECTED, C.CALL_CONNECTION_RETRIEVED);
		}

		public uint Alternate(string device, string activeOid, string otherOid)
		{
			PbxCall call;
			PbxParty me;
			uint err = Find(device, otherOid, C.CS_HELD, out call, out me);
			if (err == 0)
				err = Hold(device, activeOid);
			return err != 0 ? err : Retrieve(device, otherOid);
		}

		/// <summary>The party leaves the call; a call left with fewer than two parties clears.</summary>
		public uint Drop(string device, string oid)
		{
			PbxCall call;
			PbxParty me;
			uint err = Find(device, oid, C.CS_UNKNOWN, out call, out me);
			if (err == 0)
				Leave(call, me, 0, C.EC_NONE);
			return err;
		}

		/// <summary>Holds the call and places a consultation call to number; the two calls are related.</summary>
		public uint Setup(string device, string oid, string number, out string newOid)
		{
			newOid = "";
			PbxCall call;
			PbxParty me;
			uint err = Find(device, oid, C.CS_UNKNOWN, out call, out me);
			if (err == 0 && me.State == C.CS_CONNECTED)
				err = Hold(device, oid);
			if (err == 0)
				err = MakeCall(device, number, device, out newOid, oid);
			if (err == 0)
				call.Related = newOid;
			return err;
		}

		/// <summary>The other parties of the consultation call join the held call; device leaves it (transfer) or rejoins it (conference).</summary>
		public uint Complete(string device, string activeOid, string heldOid, bool conference)
		{
			PbxCall held, active;
			PbxParty me, meActive;
			uint err = Find(device, heldOid, C.CS_UNKNOWN, out held, out me);
			if (err != 0 || (err = Find(device, activeOid, C.CS_UNKNOWN, out active, out meActive)) != 0)
				return err;
			if (held == active)
				return C.SELVATOR_ERROR_INVALID_CALL;
			foreach (PbxParty p in active.Parties)
			{
				if (p != meActive)
					held.Parties.Add(p.Clone());
				p.State = C.CS_IDLE;
			}
			if (!conference)
				meActive.Event = C.CALL_CONNECTION_TRANSFERRED;
			Notify(active, C.EC_NONE);
			held.Related = "";
			if (!conference)
				Leave(held, me, C.CALL_CONNECTION_TRANSFERRED, C.EC_NONE);
			else
				Conference(held, me);
			return 0;
		}

		/// <summary>Transfers the call to number (device leaves) or adds number to it (conference).</summary>
		public uint SingleStep(string device, string oid, string number, bool conference)
		{
			PbxCall call;
			PbxParty me, target;
			uint err = Find(device, oid, C.CS_UNKNOWN, out call, out me);
			if (err != 0)
				return err;
			if (Target(number, out target) != C.EC_NONE)
				return C.SELVATOR_ERROR_RESOURCE_BUSY;
			call.Parties.Add(target);
			if (conference)
				Conference(call, me);
			else
			{
				foreach (PbxParty p in call.Parties)
					if (p != me && p != target && p.State == C.CS_CONNECTED)
						p.State = C.CS_ATTEMPTING;
				Leave(call, me, C.CALL_CONNECTION_TRANSFERRED, C.EC_NONE);
			}
			if (target.User == null)
				Connect(call, target, C.EC_NONE);
			return 0;
		}

		/// <summary>The call goes to a park slot (7xx) that Pickup can take it back from.</summary>
		public uint Park(string device, string oid)
		{
			PbxCall call;
			PbxParty me;
			uint err = Find(device, oid, C.CS_UNKNOWN, out call, out me);
			if (err != 0)
				return err;
			call.Parties.Insert(0, new PbxParty { Device = (700 + ++m_nextPark % 100).ToString(), Name = me.Name, DeviceType = C.DEVICE_TYPE_PARK, State = C.CS_CONNECTED });
			call.Related = call.Id;
			Leave(call, me, C.CALL_CONNECTION_TRANSFERRED, C.EC_PARK);
			call.Related = "";
			return 0;
		}

		/// <summary>Answers at device a call ringing at fromDevice (any ringing extension when empty) or parked there.</summary>
		public uint Pickup(string device, string fromDevice, string reqPhone)
		{
			PbxUser user = Resolve(device);
			if (user == null)
				return C.SELVATOR_ERROR_INVALID_DEVICE;
			string from = Extension(fromDevice);
			foreach (PbxCall call in m_calls)
			{
				PbxParty p = call.Parties.Find(x => x.User != user && (from.Length == 0 ? x.User != null && x.State == C.CS_ALERTING
					: x.Device == from && (x.State == C.CS_ALERTING || x.DeviceType == C.DEVICE_TYPE_PARK)));
				if (p == null)
					continue;
				PbxParty me = Party(user, C.CS_CONNECTED);
				me.ActivePhone = Extension(reqPhone);
				call.Parties.Add(me);
				foreach (PbxParty o in call.Parties)
					if (o.State == C.CS_ATTEMPTING)
						o.State = C.CS_CONNECTED;
				Leave(call, p, 0, C.EC_PICKUP);
				return 0;
			}
			return C.SELVATOR_ERROR_NO_CALL_TO_PICKUP;
		}

		/// <summary>Sends the call on to a number, a mailbox (number or device's own) or virtual ring; device leaves it.</summary>
		public uint Redirect(string device, string oid, uint target, string number)
		{
			PbxCall call;
			PbxParty me, to;
			uint err = Find(device, oid, C.CS_UNKNOWN, out call, out me);
			if (err != 0)
				return err;
			if (target == C.REDIRECT_TO_NUMBER)
			{
				if (Target(number, out to) != C.EC_NONE)
					return C.SELVATOR_ERROR_RESOURCE_BUSY;
			}
			else if (target == C.REDIRECT_TO_VOICEMAIL)
				to = new PbxParty { Device = number.Length > 0 ? Extension(number) : me.Device, Name = "Voice mail", DeviceType = C.DEVICE_TYPE_VOICEMAIL, State = C.CS_ALERTING };
			else if (target == C.REDIRECT_TO_VIRTUAL_RING)
				to = new PbxParty { Device = me.Device, Name = "Virtual ring", DeviceType = C.DEVICE_TYPE_ROUTE_POINT, State = C.CS_ALERTING };
			else
				return C.SELVATOR_ERROR_INVALID_PARAMETER;
			call.Parties.Add(to);
			Leave(call, me, C.CALL_CONNECTION_REDIRECTED, C.EC_REDIRECT);
			if (to.User == null && to.DeviceType != C.DEVICE_TYPE_ROUTE_POINT)
				Connect(call, to, C.EC_NONE);
			return 0;
		}
		#endregion

		#region Call model
		string Extension(string device)
		{
			PbxUser user = Resolve(device);
			return user != null ? user.Extension : device;
		}

		PbxParty Party(PbxUser user, uint state)
		{
			return new PbxParty { User = user, Device = user.Extension, ActivePhone = user.Extension, Name = user.FirstName + " " + user.LastName, DeviceType = C.DEVICE_TYPE_INTERNAL, State = state };
		}

		/// <summary>The party number adds to a call: ringing, or failed with EC_BUSY / EC_DO_NOT_DISTURB (returned) when that extension is busy.</summary>
		uint Target(string number, out PbxParty party)
		{
			PbxUser user = Resolve(number);
			if (user == null)
			{
				party = new PbxParty { Device = number, Name = "", DeviceType = C.DEVICE_TYPE_EXTERNAL, State = C.CS_ALERTING };
				return C.EC_NONE;
			}
			party = Party(user, C.CS_ALERTING);
			uint cause = DoNotDisturb(user) ? C.EC_DO_NOT_DISTURB : m_calls.Exists(c => c.Parties.Exists(p => p.User == user)) ? C.EC_BUSY : C.EC_NONE;
			if (cause != C.EC_NONE)
			{
				party.User = null;
				party.State = C.CS_FAILED;
			}
			return cause;
		}

		/// <summary>Reports a new ringing (or failed) leg; an outside party then answers at once.</summary>
		void Ring(PbxCall call, PbxParty target, uint cause)
		{
			Notify(call, cause);
			if (target.User == null && target.State == C.CS_ALERTING)
				Connect(call, target, C.EC_NONE);
		}

		void Connect(PbxCall call, PbxParty party, uint cause)
		{
			party.State = C.CS_CONNECTED;
			foreach (PbxParty p in call.Parties)
				if (p.State == C.CS_ATTEMPTING)
					p.State = C.CS_CONNECTED;
			Notify(call, cause);
		}

		void Conference(PbxCall call, PbxParty me)
		{
			me.State = C.CS_CONNECTED;
			foreach (PbxParty p in call.Parties)
				p.Event = p.State == C.CS_CONNECTED ? C.CALL_CONNECTION_CONFERENCED : 0;
			Notify(call, C.EC_CONFERENCE);
		}

		/// <summary>The party goes idle; when fewer than two parties stay, the whole call clears.</summary>
		void Leave(PbxCall call, PbxParty party, uint evt, uint cause)
		{
			party.State = C.CS_IDLE;
			party.Event = evt;
			if (call.Parties.FindAll(p => p.State != C.CS_IDLE).Count < 2)
				call.Parties.ForEach(p => p.State = C.CS_IDLE);
			Notify(call, cause);
		}

		uint Switch(string device, string oid, uint from, uint to, uint evt)
		{
			PbxCall call;
			PbxParty me;
			uint err = Find(device, oid, from, out call, out me);
			if (err == 0)
			{
				me.State = to;
				me.Event = evt;
				Notify(call, C.EC_NONE);
			}
			return err;
		}

		/// <summary>Finds the call and device's party in it, which must be in state (unless CS_UNKNOWN).</summary>
		uint Find(string device, string oid, uint state, out PbxCall call, out PbxParty me)
		{
			string ext = Extension(device);
			call = m_calls.Find(c => c.Id == oid);
			me = call == null ? null : call.Parties.Find(p => p.Device == ext && p.User != null) ?? call.Parties.Find(p => p.Device == ext);	// outside parties for conference drops
			if (call == null)
				return C.SELVATOR_ERROR_INVALID_CALL;
			if (me == null)
				return C.SELVATOR_ERROR_INVALID_DEVICE;
			return state == C.CS_UNKNOWN || me.State == state ? 0 : C.SELVATOR_ERROR_INVALID_STATE;
		}

		void Notify(PbxCall call, uint cause)
		{
			Changed(call, cause);
			call.Parties.RemoveAll(p => p.State == C.CS_IDLE);
			call.Parties.ForEach(p => p.Event = 0);
			if (call.Parties.Count == 0)
				m_calls.Remove(call);
		}
		#endregion
	}
}
