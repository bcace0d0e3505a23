// Runs FormMain.Main as a user starts it, on an STA thread of its own (under Xvfb), until disposed.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FrontAssistant.Tests
{
	public sealed class FormMainRun : IDisposable
	{
		private readonly Thread m_ui;
		private readonly Form[] m_before = Application.OpenForms.Cast<Form>().ToArray();

		public FormMainRun(params string[] args)
		{
			MethodInfo main = typeof(FormMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			m_ui = new Thread(() =>
			{
				Application.ThreadException += (s, e) => Error = Error ?? e.Exception;
				try { main.Invoke(null, new object[] { args }); }
				catch (Exception e) { Error = Error ?? e; }
			});
			m_ui.SetApartmentState(ApartmentState.STA);
			m_ui.IsBackground = true;
			m_ui.Start();
			Login = WaitForForm("dlgLogin");
			Form = Application.OpenForms.Cast<Form>().Except(m_before).OfType<FormMain>().SingleOrDefault();
		}

		public Form Login { get; }
		public FormMain Form { get; }
		/// <summary>The first exception the UI thread met (BeginInvoke drops them, so Open catches them here).</summary>
		public Exception Error { get; set; }

		public Form WaitForForm(string typeName, int ms = 20000)
		{
			for (int t = 0; t < ms; t += 100)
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

		public T OnUi<T>(Func<T> f)
		{
			// Mono recreates the main window's handle at start-up and login: wait for it rather than fail
			for (int t = 0; !Form.IsHandleCreated && t < 100; t++)
				Thread.Sleep(100);
			return (T)Form.Invoke(f);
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
			if (Form != null && Form.IsHandleCreated)
				Form.BeginInvoke((MethodInvoker)(() =>
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Except(m_before).ToArray())
						f.Dispose();
					Application.Exit();
				}));
			if (!m_ui.Join(10000))
				m_ui.Abort();
		}
	}
}
