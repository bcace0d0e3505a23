// The main window's jobs as a user runs them (before login): rearrange panels, options, event log, help, about,
// update check, "don't ask again" confirmations and the crash log.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utility;
using Xunit;

namespace FrontAssistant.Tests
{
	[Collection(CallControlPort.Name)]
	public class MainWindowTests
	{
		private static void Click(Form dlg, string button) =>
			dlg.Invoke((MethodInvoker)(() => ((Button)FormMainRun.Field(dlg, button)).PerformClick()));

		private static string Ini => File.ReadAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "FrontAssistant.ini"));

		[Fact]
		public void RearrangeOptionsEventLogAndExit()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			using (FormMainRun run = new FormMainRun())
			{
				FormMain form = run.Form;
				run.LogIn(pbx);
				ButtonList links = (ButtonList)FormMainRun.Field(form, "btLinks");
				Func<string> firstLinks = () => run.OnUi(() => string.Join(",", links.Items.Cast<object>().Take(2).Select(b => ((FormMainRun.Field(b, "Caption") ?? b).ToString()))));

				// Rearrange Panels: the second panel moved up comes first, in the modules and the nav bar
				string[] links0 = firstLinks().Split(',');
				Form dlg = run.Open(() => form.ShowModule(FormMain.VIEW_REARRANGE), "dlgRearrangeModules");
				string second = dlg.Invoke((Func<string>)(() => { ListBox lb = (ListBox)FormMainRun.Field(dlg, "lbModules"); lb.SelectedIndex = 1; return lb.Items[1].ToString(); })).ToString();
				Click(dlg, "btMoveUp");
				Click(dlg, "btOk");
				Thread.Sleep(500);
				FormModule top = run.OnUi(() => ((ArrayList)FormMainRun.Field(form, "m_Modules")).Cast<FormModule>().Single(m => m.Order == 0));
				Assert.Equal(second, top.ToString());
				Assert.Equal(links0[1] + "," + links0[0], firstLinks());

				// Options (buttons on hidden tab pages are clicked through their handlers): a virtual-ring number and the line greeting (dlgCallControlLineGreeting); OK saves every tab's section to the INI
				dlg = run.Open(() => form.ShowModule(FormMain.VIEW_OPTIONS), "dlgApplicationOptions");
				string ring = "555" + new Random().Next(1000, 9999);
				dlg.Invoke((MethodInvoker)(() => ((TextBox)FormMainRun.Field(dlg, "edVRingNumber")).Text = ring));
				dlg.Invoke((MethodInvoker)(() => FormMainRun.Call(dlg, "btAddVRing_Click", null, EventArgs.Empty)));
				dlg.Invoke((MethodInvoker)(() => ((dlgApplicationOptions)dlg).lbGreetings.SelectedIndex = 0));
				Form greeting = run.Open(() => FormMainRun.Call(dlg, "btEditGreeting_Click", null, EventArgs.Empty), "dlgCallControlLineGreeting");
				greeting.Invoke((MethodInvoker)(() => ((dlgCallControlLineGreeting)greeting).edGreeting.Text = "Hello " + ring));
				Click(greeting, "btOk");
				Thread.Sleep(300);
				Click(dlg, "btOk");
				Thread.Sleep(500);
				// VM/Logs' options have no section name of their own (TApplicationOptions gives it none)
				foreach (string section in new[] { "[CallControl]", "[Directory]", "[Phones]", "[QuickDial]", "EnableVMPlay=" })
					Assert.Contains(section, Ini);
				Assert.Matches("VirtualRing=([0-9;]*;)?" + ring, Ini);
				Assert.Contains("=Hello " + ring, Ini);
				Assert.Contains(ring, run.OnUi(() => ((TApplicationOptions)FormMainRun.Field(form, "m_AppOptions")).CallControl.VRingNumbers.Cast<string>().ToArray()));

				// Event Log: the rows the modules logged, filtered by module and type
				run.OnUi(() => { ((TEventLog)FormMainRun.Field(form, "m_EventLog")).Add(EventLogRecordType.Error, "Phones", "phones test record"); return 0; });
				dlg = run.Open(() => form.ShowModule(FormMain.VIEW_EVENTLOG), "dlgEventLog");
				Func<string[]> rows = () => (string[])dlg.Invoke((Func<string[]>)(() =>
					((System.Data.DataTable)FormMainRun.Field(dlg, "m_table")).Rows.Cast<System.Data.DataRow>().Select(r => r["_Module"] + ":" + r["_Text"]).ToArray()));
				Assert.Contains("Phones:phones test record", rows());
				Assert.Contains(rows(), r => r.StartsWith("VersionInfo:"));
				dlg.Invoke((MethodInvoker)(() => { ComboBox cb = ((dlgEventLog)dlg).cbModules; cb.SelectedIndex = cb.Items.Cast<ModuleFiltering>().ToList().FindIndex(m => m.Name == "Phones"); }));
				Assert.Contains("Phones:phones test record", rows());
				Assert.All(rows(), r => Assert.StartsWith("Phones:", r));
				// and by type: the error record is not among the debug rows
				dlg.Invoke((MethodInvoker)(() => { ComboBox cb = (ComboBox)FormMainRun.Field(dlg, "cbTypes"); cb.SelectedIndex = cb.Items.Cast<EventLogRecordTypeItem>().ToList().FindIndex(t => t.EventLogRecordType == EventLogRecordType.Debug); }));
				Assert.DoesNotContain("Phones:phones test record", rows());
				dlg.Invoke((MethodInvoker)dlg.Close);
				// its modal loop ends before a user can click the main window again
				for (int t = 0; t < 50 && run.OnUi(() => dlg.Modal); t++)
					Thread.Sleep(100);
				Assert.Null(run.Error);

				// exit saves the window and the module order, and ends Main's Application.Run
				form.Invoke((MethodInvoker)form.Close);
				Assert.True(run.Ended(5000), "Application.Run did not return");
				Assert.Matches(@"\[" + top.Name + @"\][^\[]*Order=0", Ini);
				Assert.Matches(@"\[Main\][^\[]*W=\d+", Ini);
			}
		}

		[Fact]
		public void NavigateAndSplitterSizeComesBack()
		{
			int size;
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			{
				using (FormMainRun run = new FormMainRun())
				{
					FormMain form = run.Form;
					run.LogIn(pbx);
					FormModule[] modules = run.OnUi(() => ((ArrayList)FormMainRun.Field(form, "m_Modules")).Cast<FormModule>().OrderBy(m => m.Order).ToArray());
					FormModule last = modules.Last(), first = modules.First(), active = null;
					Func<FormModule> activeModule = () => run.OnUi(() => modules.Single(m => m.IsActive));
					Func<int> scroll = () => run.OnUi(() => ((FrontAssistant.ScrollBar)FormMainRun.Field(form, "sbModules")).Value);
					Func<int> top = () => run.OnUi(() => ((Panel)FormMainRun.Field(form, "pnModules")).Top);

					// nav bar: the last panel becomes active and is scrolled into view
					int view = new[] { typeof(FormModuleCallControl), typeof(FormModuleDirectory), typeof(FormModulePhones), typeof(FormModuleAccess), typeof(FormModuleQuickDial) }.ToList().IndexOf(last.GetType()) + FormMain.VIEW_CALLCONTROL;
					run.OnUi(() => { ((ButtonList)FormMainRun.Field(form, "btLinks")).ClickButton(view); return 0; });
					Assert.Same(last, activeModule());
					Assert.True(scroll() > 0);
					Assert.Equal(-scroll(), top());

					// scroll-up button: the panel above; title click on the first; its second click collapses it
					run.OnUi(() => FormMainRun.Call(form, "btScrollModulesUp_MouseDown", null, null));
					Assert.Same(modules[modules.Length - 2], activeModule());
					run.OnUi(() => FormMainRun.Call(first, "pbModTitle_Click", null, null));
					Assert.Same(first, activeModule());
					run.OnUi(() => FormMainRun.Call(first, "pbModTitle_Click", null, null));
					Assert.False(first.IsExpanded);
					run.OnUi(() => FormMainRun.Call(first, "btExpandCollapse_Click", null, null));
					Assert.True(first.IsExpanded);

					// scrollbar back to the top
					run.OnUi(() => { ((FrontAssistant.ScrollBar)FormMainRun.Field(form, "sbModules")).Value = 0; return 0; });
					Assert.Equal(0, top());

					// splitter dragged 40 px down
					size = run.OnUi(() =>
					{
						Panel split = (Panel)first.Tag;
						int before = first.YSize;
						FormMainRun.Call(form, "split_MouseDown", split, new MouseEventArgs(MouseButtons.Left, 1, 100, 2, 0));
						FormMainRun.Call(form, "split_MouseMove", split, new MouseEventArgs(MouseButtons.Left, 0, 100, 42, 0));
						FormMainRun.Call(form, "split_MouseUp", split, new MouseEventArgs(MouseButtons.Left, 1, 100, 42, 0));
						return first.YSize - before == 40 ? first.YSize : -1;
					});
					Assert.NotEqual(-1, size);
					Assert.Null(run.Error);
					form.Invoke((MethodInvoker)form.Close);
				}
			}
			// the size comes back after a restart
			using (FormMainRun run = new FormMainRun())
				Assert.Contains(size, run.OnUi(() => ((ArrayList)FormMainRun.Field(run.Form, "m_Modules")).Cast<FormModule>().Where(m => m.Order == 0).Select(m => m.YSize).ToArray()));
		}

		[Fact]
		public void HelpAboutAndUpdateCheck()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			using (FormMainRun run = new FormMainRun())
			{
				FormMain form = run.Form;
				Func<int, Action> menu = i => () => ((ContextMenu)FormMainRun.Field(form, "aboutContextMenu")).MenuItems[i].PerformClick();

				// Help opens the help file shipped beside the exe
				run.OnUi(() => { menu(0)(); return 0; });
				Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(form.getHelpFilePath()))));

				// About shows name and version
				Form dlg = run.Open(menu(2), "dlgAbout");
				Assert.Equal("Console Assistant", ((Label)FormMainRun.Field(dlg, "txtAppName")).Text);
				Assert.Contains(form.ProductVersion, ((Label)FormMainRun.Field(dlg, "txtVersion")).Text);
				dlg.Invoke((MethodInvoker)dlg.Close);

				// Check for Updates with no update server set: the server typed in the dialog is asked (the stand-in, newest
				// 2.1.0.0) and kept for the check after login; an unreachable one is reported and not kept
				Settings.WebUpdaterIp = "";
				Settings.WebUpdateSSL = false;
				dlg = run.Open(menu(1), "FrmUpdateCheck");
				Label status = (Label)FormMainRun.Field(dlg, "txtStatus");
				// the check the dialog runs at load (no server) answers first
				for (int t = 0; t < 100 && status.Text.StartsWith("Checking"); t++)
					Thread.Sleep(100);
				foreach (var server in new[] { Tuple.Create("127.0.0.1:" + pbx.Port, "Version 2.1.0.0 is available."), Tuple.Create("127.0.0.1:1", "Unable to connect to the update server 127.0.0.1:1.") })
				{
					dlg.Invoke((MethodInvoker)(() => ((TextBox)FormMainRun.Field(dlg, "edServer")).Text = server.Item1));
					Click(dlg, "btCheck");
					for (int t = 0; t < 100 && status.Text.StartsWith("Checking"); t++)
						Thread.Sleep(100);
					Assert.Equal(server.Item2, status.Text);
					Assert.Equal("127.0.0.1:" + pbx.Port, Settings.WebUpdaterIp);
				}
				dlg.Invoke((MethodInvoker)dlg.Close);
				Settings.WebUpdaterIp = "";
				Assert.Null(run.Error);
			}
		}

		[Fact]
		public void RequiredUpdateFoundAfterLogin()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess(0, d => d.Replace("minimum=\"1.0.0.0\"", "minimum=\"9.0.0.0\"")))
			using (FormMainRun run = new FormMainRun())
			{
				Settings.WebUpdaterIp = "127.0.0.1:" + pbx.Port;
				Settings.WebUpdateSSL = false;
				run.LogIn(pbx);
				Form dlg = run.WaitForForm("FrmUpdateCheck");
				Assert.NotNull(dlg);
				Assert.StartsWith("Application is not running minimum version", ((Label)FormMainRun.Field(dlg, "txtStatus")).Text);
				Click(dlg, "btLater");
				Assert.Equal("Application is not running minimum version, update is required.", run.OnUi(() => ((Label)FormMainRun.Field(run.Form, "txtStatus")).Text));
				Assert.Null(run.Error);
			}
		}

		[Fact]
		public void DontAskAgainAndCrashLog()
		{
			using (FormMainRun run = new FormMainRun())
			{
				FormMain form = run.Form;
				string key = "Ask" + Guid.NewGuid().ToString("N");
				Func<DialogResult> ask = () => MessageAlert.Show("Main", key, form, "Sure?", "Test", MessageBoxButtons.YesNo, DialogResult.No);
				Form dlg = run.Open(() => ask(), "MessageAlert");
				dlg.Invoke((MethodInvoker)(() => ((CheckBox)FormMainRun.Field(dlg, "ckDontAsk")).Checked = true));
				Click(dlg, "btYes");
				Thread.Sleep(500);
				Assert.Contains(key + "=False", Ini);
				Assert.Equal(DialogResult.No, run.OnUi(ask));

				// an exception on the UI thread is written to <exe>.log
				string log = form.getLogFile();
				Form login = run.Login;
				PaintEventHandler crash = null;
				crash = (s, e) => { login.Paint -= crash; throw new InvalidOperationException("crash test " + key); };
				login.Invoke((MethodInvoker)(() => { login.Paint += crash; login.Invalidate(); }));
				for (int t = 0; t < 50 && !(File.Exists(log) && File.ReadAllText(log).Contains("crash test " + key)); t++)
					Thread.Sleep(100);
				Assert.True(File.ReadAllText(log).Contains("crash test " + key), log + " " + run.Error + "\n" + File.ReadAllText(log));
			}
		}
	}
}
