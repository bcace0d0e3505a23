// Stand-in for the phone system's data (users, company directory, speed dials, call logs, voicemail boxes,
// application data, line appearances, update check): loaded from the data file, changed in memory only.
using System;
using System.Collections.Generic;
using System.Xml;

namespace PbxStandIn
{
	/// <summary>A record as the portal returns it: field name to text, in file order; names match case-insensitively.</summary>
	public class PbxRecord : Dictionary<string, string>
	{
		public PbxRecord() : base(StringComparer.OrdinalIgnoreCase) { }
	}

	/// <summary>A voicemail: its record fields plus the folder (inbox/saved) and the message bytes (WAV).</summary>
	public class PbxVoiceMail : PbxRecord
	{
		public string Folder;
		public byte[] Message;
	}

	public class PbxMailbox
	{
		public string Number, Owner, Name;
		public List<PbxVoiceMail> Messages = new List<PbxVoiceMail>();
	}

	public class PbxUser
	{
		/// <summary>Phone is the user's full number and the user ID the portal's authenticate returns.</summary>
		public string Phone, Extension, FirstName, LastName, Password, VoiceMailPassword;
		public bool PasswordExpired;
		public List<PbxRecord> SpeedDials = new List<PbxRecord>();
		public List<PbxRecord> CallLog = new List<PbxRecord>();
		public List<PbxRecord> Lines = new List<PbxRecord>();
		public Dictionary<string, string> AppData = new Dictionary<string, string>();
	}

	public class PbxData
	{
		/// <summary>Lock this while reading or changing anything below.</summary>
		public readonly object Sync = new object();
		public int TimeZone;
		/// <summary>The console's monitoring secret: a secure monitor start may digest it instead of the user's password.</summary>
		public string MonitorSecret;
		public List<PbxUser> Users = new List<PbxUser>();
		public List<PbxMailbox> Mailboxes = new List<PbxMailbox>();
		public List<PbxRecord> Directory = new List<PbxRecord>();
		public List<PbxRecord> Updates = new List<PbxRecord>();

		public PbxUser FindByPhone(string phone)
		{
			lock (Sync)
				return Users.Find(u => u.Phone == phone);
		}

		public PbxUser FindByExtension(string extension)
		{
			lock (Sync)
				return Users.Find(u => u.Extension == extension);
		}

		public static PbxData Load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			PbxData data = new PbxData();
			data.TimeZone = int.Parse(doc.DocumentElement.GetAttribute("timeZone"));
			data.MonitorSecret = doc.DocumentElement.GetAttribute("monitorSecret");
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("user"))
			{
				PbxUser user = new PbxUser {
					Phone = e.GetAttribute("phone"), Extension = e.GetAttribute("extension"),
					FirstName = e.GetAttribute("firstName"), LastName = e.GetAttribute("lastName"),
					Password = e.GetAttribute("password"), VoiceMailPassword = e.GetAttribute("vmPassword"),
					PasswordExpired = e.GetAttribute("passwordExpired") == "true" };
				foreach (XmlElement r in e.SelectNodes("speedDial"))
					user.SpeedDials.Add(Record(r, new PbxRecord()));
				foreach (XmlElement r in e.SelectNodes("call"))
					user.CallLog.Add(Record(r, new PbxRecord()));
				foreach (XmlElement r in e.SelectNodes("line"))
					user.Lines.Add(Record(r, new PbxRecord()));
				foreach (XmlElement r in e.SelectNodes("appData"))
					user.AppData[r.GetAttribute("name")] = r.InnerText;
				data.Users.Add(user);
			}
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("mailbox"))
			{
				PbxMailbox box = new PbxMailbox { Number = e.GetAttribute("number"), Owner = e.GetAttribute("owner"), Name = e.GetAttribute("name") };
				foreach (XmlElement r in e.SelectNodes("voiceMail"))
				{
					PbxVoiceMail vm = Record(r, new PbxVoiceMail { Message = Convert.FromBase64String(r.InnerText) });
					vm.Folder = vm["folder"];
					vm.Remove("folder");
					box.Messages.Add(vm);
				}
				data.Mailboxes.Add(box);
			}
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("directory/record"))
				data.Directory.Add(Record(e, new PbxRecord()));
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("update"))
				data.Updates.Add(Record(e, new PbxRecord()));
			return data;
		}

		static T Record<T>(XmlElement e, T record) where T : PbxRecord
		{
			foreach (XmlAttribute a in e.Attributes)
				record[a.Name] = a.Value;
			return record;
		}
	}
}
