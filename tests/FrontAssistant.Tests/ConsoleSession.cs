// Runs the console as a user does: the stand-in, FormMain.Main on an STA thread, the login dialog filled in and Login
// pressed. Tests using it belong to the CallControlPort collection.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FrontAssistant.Tests
{
	public sealed class ConsoleSession : IDisposable
	{
		private readonly FormMainRun m_run;

		/// <summary>Starts the stand-in and the console; logs the user in unless phone is null. The remembered password
		/// (auto-login when not empty) and the stand-in's DB agent are stored in the INI first.</summary>
		public ConsoleSession(string phone = "5551001", string password = "1234", string rememberedPassword = "")
		{
			StandIn = new PbxStandInProcess();
			Utility.Settings.IniReader.Write("Login", "PhonePwd", Utils.EncryptText(rememberedPassword));
			Utility.Settings.IniReader.Write("Login", "DbAgentIP", "127.0.0.1:" + StandIn.Port);
			// what an earlier login of the first user left (auto-login reads it)
			Utility.Settings.IniReader.Write("Login", "PhoneNum", "5551001");
			Utility.Settings.IniReader.Write("Login", "CallAgent_IP1", "127.0.0.1");
			Utility.Settings.IniReader.Write("Login", "CallAgent_IP2", "");
			Utility.Settings.WebUpdaterIp = "";	// no update server: no update check after login
			m_run = new FormMainRun();
			try
			{
				Login = (dlgLogin) m_run.Login;
				Main = m_run.Form;
				// a user takes longer to type than the start-up timer that hides the main window again
				WaitFor(() => Invoke(() => !((System.Windows.Forms.Timer) Field(Main, "tmHide")).Enabled));
				if (phone != null && !LogIn(phone, password))
					throw new InvalidOperationException("login failed: " + Invoke(() => Login.Status) + " " + Error);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		/// <summary>The stand-in; a test may stop it and start another on its port.</summary>
		public PbxStandInProcess StandIn { get; set; }
		public FormMain Main { get; }
		public dlgLogin Login { get; }
		/// <summary>The first exception the UI thread did not handle.</summary>
		public Exception Error => m_run.Error;

		public FormModuleCallControl CallControl => Module<FormModuleCallControl>("fmCallControl");
		public T Module<T>(string field) => (T) Field(Main, field);

		/// <summary>A private field of a form or control (the grids, buttons and labels the user sees).</summary>
		public static object Field(object owner, string name) => FormMainRun.Field(owner, name);

		/// <summary>Types the phone, password and agents into the login dialog and presses Login; true once the main
		/// window shows.</summary>
		public bool LogIn(string phone, string password)
		{
			Main.BeginInvoke((MethodInvoker) (() =>
			{
				Login.cbPhoneNum.Text = phone;
				Login.edPhonePass.Text = password;
				Login.cbServerA.Text = "127.0.0.1";
				Login.cbDBAgentA.Text = "127.0.0.1:" + StandIn.Port;
				((Button) Field(Login, "btLogin")).PerformClick();
			}));
			return WaitForLogin();
		}

		/// <summary>Waits until the login dialog is done (its button enabled again, or waiting for a new password);
		/// true when the main window shows, logged in.</summary>
		public bool WaitForLogin(int ms = 30000)
		{
			Button button = (Button) Field(Login, "btLogin");
			Thread.Sleep(300);
			WaitFor(() => Invoke(() => button.Enabled || button.Name == "btReset"), ms);
			return Invoke(() => Main.Visible && !Login.Visible && CallControl.Logged);
		}

		/// <summary>Presses a call-control action (SelvatorWTConst.VOISSWT_*) in the "I want to" list; dialogs it opens
		/// stay open (the call returns at once).</summary>
		public void Press(int action) =>
			Main.BeginInvoke((MethodInvoker) (() => typeof(FormModuleCallControl).GetMethod("blWantTo_OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(CallControl, new object[] { Field(CallControl, "blWantTo"), new ButtonListEventArgs(action) })));

		/// <summary>Waits for the dialog, lets the test fill it on the UI thread, then presses its OK button.</summary>
		public void Confirm<TDialog>(Action<TDialog> fill = null, string button = "btOk") where TDialog : Form
		{
			TDialog dlg = (TDialog) WaitForForm(typeof(TDialog).Name);
			if (dlg == null)
				throw new InvalidOperationException(typeof(TDialog).Name + " did not open " + Error);
			Invoke(() =>
			{
				fill?.Invoke(dlg);
				((Button) Field(dlg, button)).PerformClick();
			});
		}

		/// <summary>The calls grid as the user sees it: "name|number|state" per row.</summary>
		public string[] Calls() => Invoke(() => ((System.Data.DataTable) Field(CallControl, "m_tableCalls")).Rows.Cast<System.Data.DataRow>()
			.Select(r => r["_Name"] + "|" + r["_Number"] + "|" + r["_State"]).ToArray());

		/// <summary>Waits until some row of the calls grid contains each text; fails the test, listing the rows, if none did.</summary>
		public void AssertCall(params string[] texts) =>
			Xunit.Assert.True(WaitFor(() => Calls().Any(c => texts.All(c.Contains))), string.Join("; ", Calls()) + Error);

		/// <summary>Waits until the calls grid is empty; fails the test, listing the rows, if it never was.</summary>
		public void AssertNoCalls() => Xunit.Assert.True(WaitFor(() => Calls().Length == 0), string.Join("; ", Calls()) + Error);

		/// <summary>Presses a button (btYes, btNo...) of the confirmation box (MessageAlert) when it opens.</summary>
		public void Answer(string button) => Confirm<MessageAlert>(null, button);

		/// <summary>Runs on the UI thread; fails after 15 s rather than hang when the UI thread died or is stuck.</summary>
		public T Invoke<T>(Func<T> f)
		{
			m_run.WaitForHandle();
			IAsyncResult r = Main.BeginInvoke(f);
			if (!r.AsyncWaitHandle.WaitOne(15000))
				throw new TimeoutException("the UI thread does not answer " + Error);
			return (T) Main.EndInvoke(r);
		}

		public void Invoke(Action a) => Invoke(() => { a(); return 0; });

		/// <summary>Polls the condition every 100 ms; false if it never held.</summary>
		public static bool WaitFor(Func<bool> condition, int ms = 10000)
		{
			for (int t = 0; t < ms; t += 100)
			{
				if (condition())
					return true;
				Thread.Sleep(100);
			}
			return condition();
		}

		/// <summary>Waits for a visible form of that type (modal dialogs included) opened by this session; null if none.</summary>
		public Form WaitForForm(string typeName, int ms = 20000) => m_run.WaitForForm(typeName, ms);

		public void Dispose()
		{
			m_run.Dispose();
			StandIn.Dispose();
		}
	}
}
