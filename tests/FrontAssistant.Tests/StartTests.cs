// Starts FormMain as FormMain.Main does, on an STA thread of its own, and looks at what the user sees first.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FrontAssistant.Tests
{
	[Collection(CallControlPort.Name)]
	public class StartTests
	{
		[Fact]
		public void MainShowsLoginDialogWithFiveModules()
		{
			using (FormMainRun run = new FormMainRun("culture=xx-bogus", "DebugLevel=3"))
			{
				Assert.NotNull(run.Login);
				FormMain form = run.Form;
				// the invalid culture is ignored, the debug level is taken
				Assert.Equal(CultureInfo.CurrentUICulture.Name, run.OnUi(() => Thread.CurrentThread.CurrentUICulture.Name));
				Assert.Equal(3, DebugStrings.DebugLevel);
				ArrayList modules = (ArrayList)FormMainRun.Field(form, "m_Modules");
				Assert.Equal(new[] { "FormModuleAccess", "FormModuleCallControl", "FormModuleDirectory", "FormModulePhones", "FormModuleQuickDial" },
					modules.Cast<object>().Select(m => m.GetType().Name).OrderBy(n => n));

				// the nav buttons' screens open (modal: closed again from here)
				foreach (var view in new[] { Tuple.Create(FormMain.VIEW_OPTIONS, "dlgApplicationOptions"), Tuple.Create(FormMain.VIEW_REARRANGE, "dlgRearrangeModules"), Tuple.Create(FormMain.VIEW_EVENTLOG, "dlgEventLog") })
				{
					Form dlg = run.Open(() => form.ShowModule(view.Item1), view.Item2);
					dlg.Invoke((MethodInvoker)dlg.Close);
				}
				Assert.Null(run.Error);
			}
		}

		[Fact]
		public void SecondStartSaysAlreadyRunning()
		{
			Func<string, Process> start = args => Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrontAssistant.exe") + "\"" + args) { UseShellExecute = false });
			// the message box is the only visible window titled so (the main window stays hidden until login)
			Func<string> box = () =>
			{
				using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name \"^Console Assistant$\"") { UseShellExecute = false, RedirectStandardOutput = true }))
					return xdotool.StandardOutput.ReadToEnd().Trim();
			};
			using (Process first = start(""))
			{
				try
				{
					// the main window shows for a moment at start-up (longer on a busy machine) until its timer hides it
					Thread.Sleep(5000);
					for (int t = 0; t < 100 && box() != ""; t++)
						Thread.Sleep(100);
					Assert.Equal("", box());
					using (Process second = start(" DebugLevel=1"))
					{
						string shown = "";
						for (int t = 0; t < 100 && shown == ""; t++, Thread.Sleep(100))
							shown = box();
						Assert.NotEqual("", shown);
						Assert.False(first.HasExited);
						second.Kill();
					}
				}
				finally
				{
					// a first instance left running would make every later start in this run say "already running"
					first.Kill();
				}
			}
		}
	}
}
