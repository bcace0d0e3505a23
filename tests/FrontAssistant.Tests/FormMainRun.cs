// Runs FormMain.Main as a user starts it (under Xvfb), until disposed. Every run uses one STA thread: Mono's Windows Forms
// reads all X events through one connection, and two UI threads race for them (a scroll then waits forever).
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FrontAssistant.Tests
{
	public sealed class FormMainRun : IDisposable
	{
		private static Control s_ui;
		private static FormMainRun s_current;
		private readonly Form[] m_before = Application.OpenForms.Cast<Form>().ToArray();
		private readonly ManualResetEvent m_ended = new ManualResetEvent(false);

		/// <summary>A control of the UI thread, which runs message loops for good: Main's Application.Run runs inside.</summary>
		private static Control Ui
		{
			get
			{
				lock (typeof(FormMainRun))
				{
					if (s_ui == null)
					{
						Thread ui = new Thread(() =>
						{
							Application.ThreadException += (s, e) => s_current.Error = s_current.Error ?? e.Exception;
							Control sync = new Control();
							IntPtr handle = sync.Handle;
							s_ui = sync;
							while (true)
								Application.Run();	// Application.Exit ends this loop too
						});
						ui.SetApartmentState(ApartmentState.STA);
						ui.IsBackground = true;
						ui.Start();
						while (s_ui == null)
							Thread.Sleep(10);
					}
					return s_ui;
				}
			}
		}

		public FormMainRun(params string[] args)
		{
			MethodInfo main = typeof(FormMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			s_current = this;
			Ui.BeginInvoke((MethodInvoker)(() =>
			{
				try { main.Invoke(null, new object[] { args }); }
				catch (Exception e) { Error = Error ?? e; }
				m_ended.Set();
			}));
			Login = WaitForForm("dlgLogin");
			Form = Application.OpenForms.Cast<Form>().Except(m_before).OfType<FormMain>().SingleOrDefault();
		}

		public Form Login { get; }
		public FormMain Form { get; }
		/// <summary>The first exception the UI thread met (BeginInvoke drops them, so Open catches them here).</summary>
		public Exception Error { get; set; }

		public Form WaitForForm(string typeName, int ms = 20000)
		{
			for (int t = 0; t <= ms; t += 100)
			{
				Thread.Sleep(100);
				try
				{
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible && !m_before.Contains(f));
					if (form != null)
						return form;
				}
				catch (InvalidOperationException)
				{
					// the UI thread changed the list while it was read
				}
			}
			return null;
		}

		/// <summary>Runs a (modal) action on the UI thread and waits for the dialog it opens.</summary>
		public Form Open(Action action, string dialog)
		{
			Form.BeginInvoke((MethodInvoker)(() => { try { action(); } catch (Exception e) { Error = e; } }));
			Form dlg = WaitForForm(dialog);
			if (dlg == null)
				throw new Exception(dialog + " did not open: " + Error);
			return dlg;
		}

		/// <summary>Types a user's phone, password and the stand-in's addresses into the login dialog and presses Login.</summary>
		public void LogIn(PbxStandInProcess pbx, string phone = "5551001", string password = "1234")
		{
			// a user takes longer to type than the start-up timer that hides the main window again
			for (int t = 0; t < 100 && OnUi(() => ((System.Windows.Forms.Timer)Field(Form, "tmHide")).Enabled); t++)
				Thread.Sleep(100);
			dlgLogin login = (dlgLogin)Login;
			login.Invoke((MethodInvoker)(() =>
			{
				login.cbPhoneNum.Text = phone;
				login.edPhonePass.Text = password;
				login.cbServerA.Text = "127.0.0.1";
				login.cbDBAgentA.Text = "127.0.0.1:" + pbx.Port;
				((Button)Field(login, "btLogin")).PerformClick();
			}));
		}

		/// <summary>True once Main has returned (its Application.Run ended), waiting up to ms for it.</summary>
		public bool Ended(int ms) => m_ended.WaitOne(ms);

		public T OnUi<T>(Func<T> f)
		{
			WaitForHandle();
			return (T)Form.Invoke(f);
		}

		/// <summary>Mono recreates the main window's handle at start-up and login: callers wait for it rather than fail.</summary>
		public void WaitForHandle()
		{
			for (int t = 0; !Form.IsHandleCreated && t < 100; t++)
				Thread.Sleep(100);
		}

		public static object Field(object o, string name) =>
			o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

		public static object Call(object o, string name, params object[] args)
		{
			Type t = o.GetType();
			while (t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
				t = t.BaseType;
			return t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		public void Dispose()
		{
			// close the main window as a user does (it logs out and closes the call-control connections)
			Form[] open() => Application.OpenForms.Cast<Form>().Except(m_before).ToArray();
			Ui.BeginInvoke((MethodInvoker)(() => { try { if (Form != null && !Form.IsDisposed) Form.Close(); } catch (Exception) { } }));
			// "There are calls in the list, are you sure you want to close?": Yes
			for (int t = 0; t < 100 && !m_ended.WaitOne(100) && open().Length > 0; t++)
			{
				Form alert = WaitForForm("MessageAlert", 0);
				if (alert != null && t % 10 == 0)
					alert.BeginInvoke((MethodInvoker)(() => ((Button)Field(alert, "btYes")).PerformClick()));
			}
			// forms a failed test left open
			Ui.BeginInvoke((MethodInvoker)(() =>
			{
				foreach (Form f in open())
					f.Dispose();
			})).AsyncWaitHandle.WaitOne(10000);
		}
	}
}
