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
			// the visible windows of that name (the message box and its OK button are windows of their own)
			Func<string, string[]> windows = name =>
			{
				using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name \"^" + name + "$\"") { UseShellExecute = false, RedirectStandardOutput = true }))
					return xdotool.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			};
			using (Process first = start(""))
			{
				try
				{
					// the first one's main window may still show on a busy machine (its timer hides it): only new windows count
					Thread.Sleep(5000);
					string[] before = windows("Console Assistant").Concat(windows("OK")).ToArray();
					using (Process second = start(" DebugLevel=1"))
					{
						Func<string, bool> shows = name => windows(name).Except(before).Any();
						for (int t = 0; t < 100 && !(shows("Console Assistant") && shows("OK")); t++)
							Thread.Sleep(100);
						Assert.True(shows("Console Assistant") && shows("OK"));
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
