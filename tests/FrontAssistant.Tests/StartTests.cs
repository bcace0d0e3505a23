// Starts FormMain as FormMain.Main does, on an STA thread of its own, and looks at what the user sees first.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FrontAssistant.Tests
{
	[Collection(CallControlPort.Name)]
	public class StartTests
	{
		private static Form WaitForForm(string typeName, int ms = 20000)
		{
			for (int t = 0; t < ms; t += 100)
			{
				Thread.Sleep(100);
				try
				{
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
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

		[Fact]
		public void MainShowsLoginDialogWithFiveModules()
		{
			Exception error = null;
			MethodInfo main = typeof(FormMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			Thread ui = new Thread(() =>
			{
				Application.ThreadException += (s, e) => error = error ?? e.Exception;
				try { main.Invoke(null, new object[] { new string[0] }); }
				catch (Exception e) { error = error ?? e; }
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();

			FormMain form = null;
			try
			{
				Form login = WaitForForm("dlgLogin");
				Assert.NotNull(login);
				form = Application.OpenForms.OfType<FormMain>().Single();
				ArrayList modules = (ArrayList)typeof(FormMain).GetField("m_Modules", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				Assert.Equal(new[] { "FormModuleAccess", "FormModuleCallControl", "FormModuleDirectory", "FormModulePhones", "FormModuleQuickDial" },
					modules.Cast<object>().Select(m => m.GetType().Name).OrderBy(n => n));

				// the nav buttons' screens open (modal: closed again from here; BeginInvoke drops exceptions, so they are caught)
				foreach (var view in new[] { Tuple.Create(FormMain.VIEW_OPTIONS, "dlgApplicationOptions"), Tuple.Create(FormMain.VIEW_REARRANGE, "dlgRearrangeModules"), Tuple.Create(FormMain.VIEW_EVENTLOG, "dlgEventLog") })
				{
					form.BeginInvoke((MethodInvoker)(() => { try { form.ShowModule(view.Item1); } catch (Exception e) { error = e; } }));
					Form dlg = WaitForForm(view.Item2);
					Assert.True(dlg != null, view.Item2 + " did not open: " + error);
					dlg.Invoke((MethodInvoker)dlg.Close);
				}
				Assert.Null(error);
			}
			finally
			{
				if (form != null)
					form.BeginInvoke((MethodInvoker)(() => Application.Exit()));
				if (!ui.Join(10000))
					ui.Abort();
			}
		}
	}
}
