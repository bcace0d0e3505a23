// FrontAssistant's own code as the program runs it: settings kept across runs, the event log file, portal errors,
// and the portal calls against the phone-system stand-in.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Console_Assistant.Controllers;
using Utility;
using Xunit;

namespace FrontAssistant.Tests
{
	// Shares FrontAssistant.ini beside the test host with StartTests.
	[Collection(CallControlPort.Name)]
	public class FrontAssistantTests
	{
		[Fact]
		public void SettingsWrittenAtCloseAreReadAtNextStart()
		{
			// Settings keeps its file beside the running executable (here the test host): leave it as it was.
			string ini = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "FrontAssistant.ini");
			string[] before = File.Exists(ini) ? File.ReadAllLines(ini) : null;
			try
			{
				int x = new Random().Next(1, 10000);
				// As FormMain does on closing: window position and each module's layout.
				IniReader.ConfigReader config = (IniReader.ConfigReader) Settings.IniReader;
				config.Write("Main", "X", x.ToString());
				config.Write("Main", "State", ((int) FormWindowState.Maximized).ToString());
				config.Write("Phones", "Order", x + 1);
				config.Write("Phones", "Visible", bool.FalseString);
				Settings.WebUpdaterIp = "127.0.0." + x % 250;
				Settings.WebUpdateSSL = true;

				// The next run reads the same file as the login dialog and FormMain do.
				IniReader next = new IniReader(ini);
				Assert.Equal(x, next.ReadInteger("Main", "X", 0));
				Assert.Equal(FormWindowState.Maximized, (FormWindowState) next.ReadInteger("Main", "State", 2));
				Assert.Equal(x + 1, next.ReadInteger("Phones", "Order", 0));
				Assert.False(next.ReadBoolean("Phones", "Visible", true));
				Assert.Equal("127.0.0." + x % 250, next.ReadString("Settings", "WebUpdaterIp", ""));
				Assert.True(next.ReadBoolean("Settings", "WebUpdateSSL", false));
			}
			finally
			{
				if (before == null)
					File.Delete(ini);
				else
					File.WriteAllLines(ini, before);
				// the program's reader and caches still hold this test's values (an off-screen window, a hidden Phones
				// module, an update server): the next session's write would save them again
				BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
				typeof(Settings).GetField("m_Settings", own).SetValue(Settings.Instance, new IniReader(ini));
				typeof(Settings).GetField("_webUpdaterIp", own).SetValue(Settings.Instance, null);
				typeof(Settings).GetField("_bSSLInit", own).SetValue(Settings.Instance, false);
			}
		}

		[Fact]
		public void EventLogSavedToFileLoadsBack()
		{
			string file = Path.GetTempFileName();
			File.Delete(file);
			try
			{
				TEventLog log = new TEventLog();
				DateTime time = new DateTime(2026, 12, 11, 8, 42, 10);
				log.LogError(time, "Dial", "failed");
				log.LogDebug(time.AddSeconds(1), "Login", "ok");
				log.SaveToFile(file);
				log.SaveToFile(file);

				TEventLog loaded = new TEventLog();
				loaded.LoadFromFile(file);
				string[] records = loaded.Records.Cast<EventLogRecord>()
					.Select(r => r.Type + " " + loaded.GetModuleName(r.ModuleID) + " " + r.TimeStamp.ToString("s") + " " + r.Text).ToArray();
				// Each save appends its header and records.
				string[] once = { "Error Dial 2026-12-11T08:42:10 Dial() failed", "Debug Login 2026-12-11T08:42:11 Login() ok" };
				Assert.Equal(once.Concat(once), records);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void LastErrorDescriptionNamesTheCodeOrUnknown()
		{
			PortalSDKOptions options = new PortalSDKOptions("Login", null);
			options.LastError = PortalExceptionCodes.Code.AccountLocked.ToString();
			Assert.Equal("Account Locked", options.LastErrorDescription);
			options.LastError = "NoSuchCode";
			Assert.Equal("Unknown", options.LastErrorDescription);
		}
	}

	[Collection(CallControlPort.Name)]
	public class FrontAssistantPortalTests
	{
		[Fact]
		public void SpeedDialGivesTheUsersFirstSlot()
		{
			// Mono's web services put in the ASP.NET config system at their first client, which outside the default
			// AppDomain (as under the test host) no longer reads this test's app.config: put a client one back.
			new PortalSpeedDialBinding().Dispose();
			typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null,
				Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
			using (new PbxStandInProcess(new Uri(ConfigurationManager.AppSettings["PortalSpeedDialUrl"]).Port))
			{
				Assert.Equal("5550199", new getService().getSpeedDial("5551001"));
				// a phone with no speed dials: no record, an empty number
				Assert.Equal("", new getService().getSpeedDial("5551004"));
			}
		}

		/// <summary>Signs in as FormModuleCallControl does; its fault handler shows LastErrorDescription as the status.</summary>
		private static bool Authenticate(PbxStandInProcess pbx, PortalSDKUser user, out PortalSDKOptions options, out string status)
		{
			using (PortalSDK sdk = new PortalSDK("127.0.0.1:" + pbx.Port, pbx.BaseUrl, "", ""))
			{
				string shown = null;
				sdk.OnSoapException += (s, e) => shown = e.aOptions.LastErrorDescription;
				options = new PortalSDKOptions("CreatePortalSDKConnection", null);
				bool ok = sdk.Authenticate(ref options, user);
				status = shown;
				return ok;
			}
		}

		[Fact]
		public void WrongPasswordFailsLoginWithInvalidPassword()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			{
				PortalSDKUser user = new PortalSDKUser { Phone = "5551001", Pwd = "9999" };
				Assert.False(Authenticate(pbx, user, out PortalSDKOptions options, out string status));
				Assert.Equal("Invalid Password", status);
				Assert.Equal("", user.ID);
			}
		}

		[Fact]
		public void ExpiredPasswordIsReportedThenResetWithTheNewOne()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			{
				PortalSDKUser user = new PortalSDKUser { Phone = "5551004", Pwd = "4567" };
				Assert.False(Authenticate(pbx, user, out PortalSDKOptions options, out string status));
				Assert.Equal(PortalExceptionCodes.Code.PasswordExpired.ToString(), options.LastError);
				// dlgLogin switches to reset mode on this text.
				Assert.Contains("Password Expired", status);

				user.NewPwd = "7654";
				Assert.True(Authenticate(pbx, user, out options, out status));
				Assert.Equal("5551004", user.ID);
			}
		}
	}
}
