// Directory, Phones and Quick Dial as a user runs them, logged in to the stand-in.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FrontAssistant.Tests
{
	[Collection(CallControlPort.Name)]
	public class DirectoryPhonesQuickDialTests
	{
		private static T Module<T>(FormMainRun run) => run.OnUi(() => ((ArrayList)FormMainRun.Field(run.Form, "m_Modules")).OfType<T>().Single());

		private static object Call(object o, string method, params object[] args) =>
			o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);

		private static void Until(Func<bool> done, int ms = 30000, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
		{
			for (int t = 0; t < ms && !done(); t += 100)
				Thread.Sleep(100);
			Assert.True(done(), "line " + line);
		}


		private static void Click(Form dlg, string button) => dlg.Invoke((MethodInvoker)(() => ((Button)FormMainRun.Field(dlg, button)).PerformClick()));

		private static string Texts(Control c) => (string)c.Invoke((Func<string>)(() => c.Text + "|" + string.Join("|", c.Controls.Cast<Control>().Select(Texts))));

		[Fact]
		public void DirectoryLoadSearchColumnsEditDialAndAdd()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			using (FormMainRun run = new FormMainRun())
			{
				run.LogIn(pbx);
				Until(() => run.Form.Visible);
				FormModuleDirectory dir = Module<FormModuleDirectory>(run);
				DataTable table = (DataTable)FormMainRun.Field(dir, "m_tableDirectory");
				DataGrid grid = (DataGrid)FormMainRun.Field(dir, "m_gridDirectory");
				Func<string[]> rows = () => run.OnUi(() => table.Rows.Cast<DataRow>().Select(r => r["lastName"] + ":" + r["extension"] + ":" + r["office"] + ":" + r["cellular"]).OrderBy(s => s).ToArray());
				Until(() => rows().Length == 6);
				Assert.Contains("Berg:1001:5551001:5559021", rows());

				// a main window wider than its designer size: no error box, the rows stay bound and the filler columns
				// reach the grid's edge
				Rectangle bounds = run.OnUi(() => run.Form.Bounds);
				FormWindowState state = run.OnUi(() => run.Form.WindowState);
				run.OnUi(() => { run.Form.WindowState = FormWindowState.Normal; run.Form.Width = 1900; return 0; });
				Until(() => run.OnUi(() => grid.Width > 1500 && grid.TableStyles.Count > 0 &&
					grid.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Sum(c => c.Width) >= grid.Width - grid.RowHeaderWidth), 10000);
				Assert.Null(run.WaitForForm("MessageAlert", 1000));
				Assert.Same(table, run.OnUi(() => grid.DataSource));
				run.OnUi(() => { run.Form.Bounds = bounds; run.Form.WindowState = state; return 0; });

				// Refresh reloads the same rows
				run.OnUi(() => Call(dir, "lbDirectoryActions_OnButtonClick", (object)dir, new ButtonListEventArgs(3)));
				Thread.Sleep(2000);
				Until(() => rows().Length == 6 && run.OnUi(() => grid.DataSource == table));	// bound again once reloaded

				// full-number mode when the full-number lookup fails: the reload still ends, with the plain extensions
				object master = FormMainRun.Field(FormMainRun.Field(dir, "m_portalSDK"), "master");
				System.Web.Services.Protocols.SoapHttpClientProtocol utilities = (System.Web.Services.Protocols.SoapHttpClientProtocol)master.GetType().GetProperty("ServiceUtilities").GetValue(master);
				string url = utilities.Url;
				run.OnUi(() => { dir.Options.Global.UseFullDID = true; utilities.Url = pbx.BaseUrl + "/jaxrpc/NoSuchPort"; return 0; });
				run.OnUi(() => Call(dir, "lbDirectoryActions_OnButtonClick", (object)dir, new ButtonListEventArgs(3)));
				Thread.Sleep(2000);
				Until(() => rows().Length == 6 && run.OnUi(() => grid.Enabled && dir.Cursor == Cursors.Default));
				Assert.Contains("Berg:1001:5551001:5559021", rows());
				run.OnUi(() => { dir.Options.Global.UseFullDID = false; utilities.Url = url; return 0; });

				// Find, Next, Clear in the search bar (the menu's "show search bar" when the INI keeps it hidden)
				if (!run.OnUi(() => ((Control)FormMainRun.Field(dir, "panelSearch")).Visible))
					run.OnUi(() => { ((MenuItem)FormMainRun.Field(dir, "mi_ShowSearchBar")).PerformClick(); return 0; });
				TextBox find = (TextBox)FormMainRun.Field(dir, "textFind");
				Button bnFind = (Button)FormMainRun.Field(dir, "bnFind");
				// the selected row is read in the same UI call as the click: a late resize of the grid binds it again (row 0)
				Func<string> findSelects = () => run.OnUi(() => { bnFind.PerformClick(); return ((DataRowView)grid.BindingContext[grid.DataSource, grid.DataMember].Current)["lastName"].ToString(); });
				run.OnUi(() => find.Text = "northwind");
				string first = findSelects();
				Assert.Equal("Next", run.OnUi(() => bnFind.Text));
				Assert.NotEqual(first, findSelects());
				run.OnUi(() => { ((Button)FormMainRun.Field(dir, "bnFindClear")).PerformClick(); return 0; });
				Assert.Equal("", find.Text);
				Assert.Equal("Find", run.OnUi(() => bnFind.Text));
				// a search without a match says so
				run.OnUi(() => find.Text = "zzz");
				Form alert = run.Open(bnFind.PerformClick, "MessageAlert");
				Assert.Contains("Could not find:  zzz", Texts(alert));
				alert.Invoke((MethodInvoker)alert.Close);

				// hide the Fax column, show all again, reset the order
				MenuItem fax = (MenuItem)FormMainRun.Field(dir, "mi_Show_Fax");
				Func<string[]> columns = () => run.OnUi(() => grid.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName).ToArray());
				run.OnUi(() => { fax.PerformClick(); return 0; });
				Assert.DoesNotContain("fax", columns());
				run.OnUi(() => { ((MenuItem)FormMainRun.Field(dir, "mi_Show_All")).PerformClick(); return 0; });
				Assert.Contains("fax", columns());

				// select Kowalski, edit the cellular number: it reaches the stand-in and comes back on refresh
				Action<string> select = name => run.OnUi(() => { DataView v = ((DataTable)grid.DataSource).DefaultView; grid.CurrentRowIndex = Enumerable.Range(0, v.Count).First(i => v[i]["lastName"].ToString() == name); return 0; });
				select("Kowalski");
				Form edit = run.Open(() => Call(dir, "lbDirectoryActions_OnButtonClick", dir, new ButtonListEventArgs(2)), "dlgEditDirectoryEntry");
				edit.Invoke((MethodInvoker)(() => { ((TextBox)FormMainRun.Field(edit, "edCellular")).Text = "5559999"; ((Button)FormMainRun.Field(edit, "btOk")).PerformClick(); }));
				Until(() => rows().Contains("Kowalski:1002:5551002:5559999"));
				run.OnUi(() => Call(dir, "lbDirectoryActions_OnButtonClick", dir, new ButtonListEventArgs(3)));
				Thread.Sleep(2000);
				Until(() => rows().Contains("Kowalski:1002:5551002:5559999"));

				// dial Lopez: Call Control's make-call dialog opens with her number, and OK places the call
				Form dial = run.Open(() => Call(dir, "Do_Dial", "1003"), "dlgCallControlMakeCall");
				Assert.Contains("|1003|", Texts(dial));
				Click(dial, "btOk");
				DataTable calls = (DataTable)FormMainRun.Field(Module<FormModuleCallControl>(run), "m_tableCalls");
				Until(() => run.OnUi(() => calls.Rows.Cast<DataRow>().Any(r => r["_Number"].ToString().Contains("1003"))));

				// add Kowalski to Phones and to VM/Logs
				select("Kowalski");
				run.OnUi(() => Call(dir, "lbDirectoryActions_OnButtonClick", dir, new ButtonListEventArgs(0)));
				ListBox phones = (ListBox)FormMainRun.Field(Module<FormModulePhones>(run), "pl_PhoneList");
				Until(() => run.OnUi(() => phones.Items.Cast<object>().Select(i => FormMainRun.Field(i, "Extension")).SequenceEqual(new[] { "1002" })));
				select("Lopez");
				run.OnUi(() => { ((MenuItem)FormMainRun.Field(dir, "mi_AddToAccess")).PerformClick(); return 0; });
				TreeView vm = (TreeView)FormMainRun.Field(Module<FormModuleAccess>(run), "tvPhones");
				Until(() => run.OnUi(() => vm.Nodes.Count) == 1);
				Assert.Null(run.Error);
			}
		}

		/// <summary>The user's application data as the stand-in holds it (getApplicationData over HTTP).</summary>
		private static string AppData(PbxStandInProcess pbx, string name)
		{
			using (WebClient web = new WebClient())
			{
				web.Headers["Content-Type"] = "text/xml";
				string xml = web.UploadString(pbx.BaseUrl + "/jaxrpc/PortalUtilitiesPort", "<Envelope><Body><getApplicationData><a>5551001</a><b>" + name + "</b></getApplicationData></Body></Envelope>");
				return System.Xml.Linq.XDocument.Parse(xml).Descendants("result").FirstOrDefault()?.Value ?? "";
			}
		}

		private static string[] Phones(FormMainRun run, ListBox list) =>
			run.OnUi(() => list.Items.Cast<object>().Select(i => FormMainRun.Field(i, "Extension") + ":" + i.GetType().GetProperty("LoginState").GetValue(i)).ToArray());

		[Fact]
		public void PhonesMonitorPersistAndLimit()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			{
				string[] monitored = { "1002:Successfull", "1003:Successfull" };
				using (FormMainRun run = new FormMainRun())
				{
					run.LogIn(pbx);
					Until(() => run.Form.Visible);
					FormModulePhones phones = Module<FormModulePhones>(run);
					ListBox list = (ListBox)FormMainRun.Field(phones, "pl_PhoneList");
					// added phones log in with the console's monitoring secret
					run.OnUi(() => Call(phones, "OnAddPhones", phones, new DirectoryAddEntriesEvent(new ArrayList { "1002", "1003" })));
					Until(() => Phones(run, list).SequenceEqual(monitored));

					// Kowalski clicked: details, then marked VIP (saved as 1002,T)
					typeof(FormModulePhones).GetField("m_strSelectedPhoneExt", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(phones, "1002");
					Form details = run.Open(() => Call(phones, "Do_ShowPhoneDetails"), "dlgEditDirectoryEntry");
					Assert.Contains("Kowalski", Texts(details));
					details.Invoke((MethodInvoker)details.Close);
					run.OnUi(() => { ((MenuItem)FormMainRun.Field(phones, "mi_MarkVIP")).PerformClick(); return 0; });
					Assert.Contains("1002,T", AppData(pbx, "ConsoleData_MonitoredPhones"));

					// more than 300 phones: the limit message, then the first ones are added
					ArrayList many = new ArrayList(new[] { "1004" }.Concat(Enumerable.Range(2000, 299).Select(n => n.ToString())).ToArray());
					Form alert = run.Open(() => Call(phones, "OnAddPhones", phones, new DirectoryAddEntriesEvent(many)), "MessageAlert");
					Assert.Contains("You can not monitor more than the maximum of 300 phones. Since you are already monitoring 2 phones, only the first 298", Texts(alert));
					alert.Invoke((MethodInvoker)alert.Close);
					Until(() => run.OnUi(() => list.Items.Count) == 3);
					Until(() => AppData(pbx, "ConsoleData_MonitoredPhones").Contains(";1004,"));
					Assert.Null(run.Error);
				}
				// a fresh login monitors the saved phones again; remove all is saved too
				using (FormMainRun run = new FormMainRun())
				{
					run.LogIn(pbx);
					Until(() => run.Form.Visible);
					FormModulePhones phones = Module<FormModulePhones>(run);
					ListBox list = (ListBox)FormMainRun.Field(phones, "pl_PhoneList");
					Until(() => Phones(run, list).Take(2).SequenceEqual(monitored) && list.Items.Count == 3);
					phones.Options.Phones.bWarnOnRemoveAllPhones = false;
					run.OnUi(() => Call(phones, "Do_RemoveAllPhones"));
					Assert.Empty(Phones(run, list));
					Assert.Null(run.Error);
				}
				Assert.Equal("", AppData(pbx, "ConsoleData_MonitoredPhones"));
			}
		}

		[Fact]
		public void QuickDialLoadDialAddEditRemove()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			using (FormMainRun run = new FormMainRun())
			{
				run.LogIn(pbx);
				Until(() => run.Form.Visible);
				FormModuleQuickDial qd = Module<FormModuleQuickDial>(run);
				Func<string, string[]> rows = t => run.OnUi(() => ((DataTable)FormMainRun.Field(qd, t)).Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => r[0] + ":" + r[1]).ToArray());
				Until(() => rows("m_tableSD").Contains("Front Desk Taxi:5550199") && rows("m_tableSD").Length == 3);

				// add, then edit the quick dial: both saved in the application data
				Func<Action, string, string, int> entry = (action, name, number) =>
				{
					Form dlg = run.Open(action, "dlgQuickDial_AddEntry");
					dlg.Invoke((MethodInvoker)(() => { ((TextBox)FormMainRun.Field(dlg, "edDescription")).Text = name; ((TextBox)FormMainRun.Field(dlg, "edNumber")).Text = number; }));
					Click(dlg, "btOk");
					return 0;
				};
				entry(() => Call(qd, "Do_Add"), "Taxi", "5550100");
				Until(() => rows("m_tableQD").SequenceEqual(new[] { "Taxi:5550100" }));
				Assert.Contains("5550100", AppData(pbx, "ConsoleData_QuickDails"));
				entry(() => Call(qd, "Do_Edit"), "Taxi 2", "5550101");
				Until(() => rows("m_tableQD").SequenceEqual(new[] { "Taxi 2:5550101" }));
				Assert.Contains("5550101", AppData(pbx, "ConsoleData_QuickDails"));
				// a comma in the description would split the saved name,number pair: the number stays the number
				entry(() => Call(qd, "Do_Edit"), "Taxi, 2", "5550101");
				Until(() => AppData(pbx, "ConsoleData_QuickDails") == "Taxi  2,5550101;");

				// dial from either grid: the make-call dialog opens with the number
				FieldInfo active = typeof(FormModuleQuickDial).GetField("m_eActiveGrid", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (var grid in new[] { Tuple.Create("SPEED_DIAL", "5550199"), Tuple.Create("QUICK_DIAL", "5550101") })
				{
					active.SetValue(qd, Enum.Parse(active.FieldType, grid.Item1));
					Form dial = run.Open(() => Call(qd, "Do_Dial"), "dlgCallControlMakeCall");
					Assert.Contains("|" + grid.Item2 + "|", Texts(dial));
					dial.Invoke((MethodInvoker)dial.Close);
				}

				// remove all: saved empty
				qd.Options.QuickDial.bWarnOnRemoveAll = false;
				run.OnUi(() => Call(qd, "Do_RemoveAll"));
				Assert.Empty(rows("m_tableQD"));
				Assert.Equal("", AppData(pbx, "ConsoleData_QuickDails"));
				Assert.Null(run.Error);
			}
		}
	}
}
