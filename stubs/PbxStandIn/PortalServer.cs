// Stand-in for the phone system's portal web services (SOAP 1.1 document/literal over HTTP) and its update check.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace PbxStandIn
{
	public class PortalServer
	{
		/// <summary>A portal error: answered as a SOAP fault whose detail carries this PortalExceptionCodes name.</summary>
		class PortalFault : Exception
		{
			public string Code;
			public PortalFault(string code, string reason) : base(reason) { Code = code; }
		}

		const string ErrorNS = "http://www.solrinex.com/definitions";
		const string Prefix = "/dbagent/jaxrpc/";
		PbxData m_data;
		HttpListener m_listener = new HttpListener();

		public PortalServer(PbxData data, int port)
		{
			m_data = data;
			m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		}

		public void Start()
		{
			m_listener.Start();
			new Thread(() =>
			{
				while (true)
				{
					HttpListenerContext ctx = m_listener.GetContext();
					ThreadPool.QueueUserWorkItem(_ =>
					{
						try { Handle(ctx); }
						catch (Exception e) { Console.WriteLine(e.Message); }
					});
				}
			}) { IsBackground = true }.Start();
		}

		#region HTTP and SOAP
		void Handle(HttpListenerContext ctx)
		{
			string path = ctx.Request.Url.AbsolutePath;
			if (ctx.Request.HttpMethod == "GET" && path == "/update")
			{
				Update(ctx);
				return;
			}
			if (ctx.Request.HttpMethod != "POST" || !path.StartsWith(Prefix))
			{
				Reply(ctx, 404, "text/plain", "not found");
				return;
			}
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(ctx.Request.InputStream);
				XmlElement body = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
				XmlElement op = body.ChildNodes.OfType<XmlElement>().First();
				string result;
				lock (m_data.Sync)
					result = Dispatch(path.Substring(Prefix.Length), op);
				Reply(ctx, 200, "text/xml", Envelope("<" + op.LocalName + "_response xmlns=\"" + op.NamespaceURI + "\">" + result + "</" + op.LocalName + "_response>"));
			}
			catch (Exception e)
			{
				string code = e is PortalFault ? ((PortalFault)e).Code : "DataAccessError";
				Reply(ctx, 500, "text/xml", Envelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring><detail><ns1:PortalException xmlns:ns1=\"" + ErrorNS + "\"><reason>" + SecurityElement.Escape(e.Message) + "</reason><code>" + code + "</code></ns1:PortalException></detail></soap:Fault>"));
			}
		}

		string Dispatch(string service, XmlElement op)
		{
			switch (service)
			{
				case "PortalUtilitiesPort": return Utilities(op);
				case "PortalCompanyDirectoryPort": return CompanyDirectory(op);
				case "PortalSpeedDialPort": return SpeedDial(op);
				case "PortalCallLogPort": return CallLog(op);
				case "PortalVoiceMail2Port": return VoiceMail(op);
			}
			throw new PortalFault("FeatureNotAvailable", "No service " + service);
		}

		static string Envelope(string body)
		{
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";
		}

		static void Reply(HttpListenerContext ctx, int status, string contentType, string body)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			ctx.Response.StatusCode = status;
			ctx.Response.ContentType = contentType + "; charset=utf-8";
			ctx.Response.ContentLength64 = bytes.Length;
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}

		/// <summary>The update check: GET /update?app=name answers "newest=ver" and "minimum=ver" lines.</summary>
		void Update(HttpListenerContext ctx)
		{
			PbxRecord update = m_data.Updates.Find(u => u["app"] == ctx.Request.QueryString["app"]) ?? m_data.Updates.FirstOrDefault();
			if (update == null)
				Reply(ctx, 404, "text/plain", "no update information");
			else
				Reply(ctx, 200, "text/plain", "newest=" + update["newest"] + "\nminimum=" + update["minimum"] + "\n");
		}
		#endregion

		#region Request arguments and results
		static string Arg(XmlElement op, string name)
		{
			return Args(op, name).FirstOrDefault();
		}

		/// <summary>All values of a parameter: an array parameter comes as repeated sibling elements.</summary>
		static List<string> Args(XmlElement op, string name)
		{
			return op.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == name).Select(e => e.InnerText).ToList();
		}

		PbxUser User(XmlElement op)
		{
			return m_data.FindByPhone(Arg(op, "user")) ?? throw new PortalFault("InvalidUser", "Unknown user " + Arg(op, "user"));
		}

		static string Result(object value)
		{
			return value == null ? "" : "<result>" + SecurityElement.Escape(value is bool ? value.ToString().ToLower() : value.ToString()) + "</result>";
		}

		/// <summary>Records as repeated result elements, each field a child element in the service namespace.</summary>
		static string Results(IEnumerable<PbxRecord> records)
		{
			return string.Concat(records.Select(r => "<result>" + string.Concat(r.Select(f => "<" + f.Key + ">" + SecurityElement.Escape(f.Value) + "</" + f.Key + ">")) + "</result>"));
		}

		/// <summary>Orders records by the field named like the sortCriteria member (numbers by value), reversed on request.</summary>
		static List<T> Sorted<T>(List<T> records, XmlElement op) where T : PbxRecord
		{
			string field = Arg(op, "sortCriteria");
			List<T> list = field != null && records.All(r => r.ContainsKey(field))
				? records.OrderBy(r => r[field], Comparer<string>.Create(CompareField)).ToList() : new List<T>(records);
			if (Arg(op, "reverse") == "true")
				list.Reverse();
			return list;
		}

		static int CompareField(string a, string b)
		{
			double x, y;
			if (double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out y))
				return x.CompareTo(y);
			return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
		}
		#endregion

		#region Utilities
		/// <summary>Utilities has no generated binding to take parameter names from, so its arguments are read by position
		/// (repeated siblings make one array argument).</summary>
		string Utilities(XmlElement op)
		{
			List<List<string>> a = new List<List<string>>();
			string last = null;
			foreach (XmlElement e in op.ChildNodes.OfType<XmlElement>())
			{
				if (e.LocalName != last)
					a.Add(new List<string>());
				last = e.LocalName;
				a[a.Count - 1].Add(e.InnerText);
			}
			if (op.LocalName == "getFullNumberForUsers")
			{
				List<string> ext = a.Count > 1 ? a[1] : new List<string>();
				return string.Concat(Enumerable.Range(0, Math.Max(a[0].Count, ext.Count)).Select(i =>
				{
					string e = i < ext.Count ? ext[i] : "";
					PbxUser u = m_data.Users.Find(x => (i < a[0].Count && x.Phone == a[0][i]) || x.Extension == e);
					return Result(u == null ? e : u.Phone);
				}));
			}
			// a phone may also come as number + "x" + extension (the console's VM/Logs phones)
			PbxUser user = m_data.FindByPhone(a[0][0]) ?? m_data.FindByExtension(a[0][0].Substring(a[0][0].IndexOf('x') + 1)) ?? throw new PortalFault("InvalidUser", "Unknown user " + a[0][0]);
			switch (op.LocalName)
			{
				case "authenticate":
				case "authenticateChgPwd":
					if (user.Password != a[1][0])
						throw new PortalFault("InvalidPassword", "Invalid password");
					if (op.LocalName == "authenticateChgPwd")
					{
						user.Password = a[2][0];
						user.PasswordExpired = false;
					}
					if (user.PasswordExpired)
						throw new PortalFault("PasswordExpired", "Password has expired");
					return Result(user.Phone);
				case "getCATimeZone": return Result(m_data.TimeZone);
				case "getExtensionLength": return Result(user.Extension.Length);
				case "getLineAppearances": return Results(user.Lines);
				case "getLineAppearancesFullDID":
					return Results(user.Lines.Select(l =>
					{
						PbxRecord r = new PbxRecord();
						foreach (KeyValuePair<string, string> f in l)
							r[f.Key] = f.Value;
						r["linePhoneNumber"] = m_data.FindByExtension(l["linePhoneNumber"])?.Phone ?? l["linePhoneNumber"];
						return r;
					}));
				case "setApplicationData":
					if (a.Count > 2)
						user.AppData[a[1][0]] = a[2][0];
					else
						user.AppData.Remove(a[1][0]);
					return "";
				case "getApplicationData":
					string data;
					return Result(user.AppData.TryGetValue(a[1][0], out data) ? data : null);
			}
			throw Unknown(op);
		}
		#endregion

		#region CompanyDirectory, SpeedDial, CallLog
		string CompanyDirectory(XmlElement op)
		{
			User(op);
			switch (op.LocalName)
			{
				case "getNumberOfCompanyDirectoryPages":
					int size = int.Parse(Arg(op, "pageSize"));
					return Result((m_data.Directory.Count + size - 1) / size);
				case "getCompanyDirectoryPage":
					int pageSize = int.Parse(Arg(op, "pageSize"));
					return Results(Sorted(m_data.Directory, op).Skip(int.Parse(Arg(op, "pageIndex")) * pageSize).Take(pageSize));
				case "modifyCompanyDirectoryRecord":
					XmlElement record = op.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "record");
					string id = record.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "ID")?.InnerText;
					PbxRecord found = m_data.Directory.Find(r => r["ID"] == id) ?? throw new PortalFault("InvalidRecord", "No directory record " + id);
					foreach (XmlElement e in record.ChildNodes.OfType<XmlElement>())
						found[e.LocalName] = e.InnerText;
					return "";
			}
			throw Unknown(op);
		}

		string SpeedDial(XmlElement op)
		{
			PbxUser user = User(op);
			switch (op.LocalName)
			{
				case "getSpeedDials": return Results(user.SpeedDials);
				case "getSpeedDialRecordByID": return Results(user.SpeedDials.Where(r => r["ID"] == Arg(op, "ID")));
			}
			throw Unknown(op);
		}

		string CallLog(XmlElement op)
		{
			PbxUser user = User(op);
			switch (op.LocalName)
			{
				case "getCallLog": return Results(Sorted(user.CallLog, op));
				case "deleteCallLog":
					List<string> ids = Args(op, "deleteRecords");
					user.CallLog.RemoveAll(r => ids.Contains(r["ID"]));
					return "";
			}
			throw Unknown(op);
		}
		#endregion

		#region VoiceMail2
		string VoiceMail(XmlElement op)
		{
			PbxUser user = User(op);
			List<PbxMailbox> boxes = m_data.Mailboxes.FindAll(b => b.Owner == user.Phone);
			switch (op.LocalName)
			{
				case "hasVoiceMail": return Result(boxes.Count > 0);
				case "getNumberOfVMAccounts": return Result(boxes.Count);
			}
			int account = int.Parse(Arg(op, "vmAccID"));
			if (account < 0 || account >= boxes.Count)
				throw new PortalFault("InvalidID", "No voicemail account " + account);
			PbxMailbox box = boxes[account];
			string folder = Arg(op, "folder") == "VMAILBOX_SAVED" ? "saved" : "inbox";
			List<string> ids = Args(op, "messages");
			switch (op.LocalName)
			{
				case "getVMAccountName": return Result(box.Name);
				case "getVoiceMail": return Results(Sorted(box.Messages.FindAll(m => m.Folder == folder), op));
				case "deleteVoiceMail":
					box.Messages.RemoveAll(m => m.Folder == folder && ids.Contains(m["ID"]));
					return "";
				case "saveVoiceMail":
					box.Messages.FindAll(m => ids.Contains(m["ID"])).ForEach(m => m.Folder = "saved");
					return "";
				case "getVoiceMailMessage":
					PbxVoiceMail played = Message(box, folder, Arg(op, "id"));
					played["seen"] = "true";
					return Result(Convert.ToBase64String(played.Message));
				case "forwardVM2":
					PbxVoiceMail vm = Message(box, folder, Arg(op, "id"));
					List<string> forwarded = new List<string>();
					foreach (string ext in Args(op, "ext"))
					{
						PbxMailbox to = m_data.Mailboxes.Find(b => b.Number == ext);
						if (to == null)
							continue;
						PbxVoiceMail copy = new PbxVoiceMail { Folder = "inbox", Message = vm.Message };
						foreach (KeyValuePair<string, string> f in vm)
							copy[f.Key] = f.Value;
						copy["ID"] = (m_data.Mailboxes.SelectMany(b => b.Messages).Max(m => int.Parse(m["ID"])) + 1).ToString();
						copy["seen"] = "false";
						copy["urgent"] = (Arg(op, "urgent") != "0").ToString().ToLower();
						to.Messages.Add(copy);
						forwarded.Add(ext);
					}
					return string.Concat((forwarded.Count > 0 ? forwarded : new List<string> { "1" }).Select(Result));
				case "changeVMPassword":
					if (Arg(op, "oldPassword") != user.VoiceMailPassword)
						throw new PortalFault("InvalidPassword", "Invalid voicemail password");
					user.VoiceMailPassword = Arg(op, "newPassword");
					return "";
			}
			throw Unknown(op);
		}

		static PbxVoiceMail Message(PbxMailbox box, string folder, string id)
		{
			return box.Messages.Find(m => m.Folder == folder && m["ID"] == id) ?? throw new PortalFault("InvalidID", "No voicemail " + id);
		}
		#endregion

		static Exception Unknown(XmlElement op)
		{
			return new PortalFault("FeatureNotAvailable", "Operation " + op.LocalName + " is not served by this stand-in");
		}
	}
}
