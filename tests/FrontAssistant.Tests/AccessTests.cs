// The VM/Logs module's jobs as a user runs them, logged in to the stand-in: mailboxes, call log and voicemail.
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Vocalmodule_AC.CallLogWebRef;
using Xunit;

namespace FrontAssistant.Tests
{
	[Collection(CallControlPort.Name)]
	public class AccessTests
	{
		private static T Module<T>(FormMainRun run) => run.OnUi(() => ((ArrayList)FormMainRun.Field(run.Form, "m_Modules")).OfType<T>().Single());

		private static void Call(object o, string method, params object[] args) =>
			o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

		/// <summary>Logs in, shows VM/Logs and adds the extensions with the Directory's "Add to VM/Logs".</summary>
		private static FormModuleAccess Start(FormMainRun run, PbxStandInProcess pbx, params string[] extensions)
		{
			run.LogIn(pbx);
			Thread.Sleep(3000);
			FormModuleDirectory directory = Module<FormModuleDirectory>(run);
			FormModuleAccess access = Module<FormModuleAccess>(run);
			// the phones panel is dragged narrower so the grids get room in the narrow window
			run.OnUi(() => { run.Form.ShowModule(FormMain.VIEW_ACCESS); ((Control)FormMainRun.Field(access, "pnLeft")).Width = 120; Call(directory, "AddToAccess", new ArrayList(extensions)); return 0; });
			Thread.Sleep(500);
			return access;
		}

		private static TreeView Tree(FormModuleAccess access) => (TreeView)FormMainRun.Field(access, "tvPhones");

		/// <summary>Waits until the phones tree shows these phones.</summary>
		private static void TreeShows(FormMainRun run, FormModuleAccess access, params string[] phones) =>
			Assert.True(ConsoleSession.WaitFor(() => Texts(run, Tree(access).Nodes).SequenceEqual(phones)), string.Join(",", Texts(run, Tree(access).Nodes)));

		private static string[] Texts(FormMainRun run, TreeNodeCollection nodes) => run.OnUi(() => nodes.Cast<TreeNode>().Select(n => n.Text.Trim()).ToArray());

		/// <summary>Selects a node by its path of indexes, which shows its call log or voicemail.</summary>
		private static void Select(FormMainRun run, FormModuleAccess access, params int[] path)
		{
			run.OnUi(() => { TreeNodeCollection nodes = Tree(access).Nodes; TreeNode n = null; foreach (int i in path) { n = nodes[i]; nodes = n.Nodes; } Tree(access).SelectedNode = n; return 0; });
			Thread.Sleep(300);
		}

		/// <summary>"Sign In" on a phone: types the password into dlgAccessPassword; returns the status line.</summary>
		private static string SignIn(FormMainRun run, FormModuleAccess access, int phone, string password)
		{
			Form dlg = run.Open(() => { Tree(access).SelectedNode = Tree(access).Nodes[phone]; ((MenuItem)FormMainRun.Field(access, "miPhoneValidate")).PerformClick(); }, "dlgAccessPassword");
			dlg.Invoke((MethodInvoker)(() => { ((dlgAccessPassword)dlg).edPassword.Text = password; ((Button)FormMainRun.Field(dlg, "btOk")).PerformClick(); }));
			Thread.Sleep(1000);
			return run.OnUi(() => access.txtStatus.Text);
		}

		/// <summary>Ticks the grid's rows (as clicking them does) and presses an action button; answers Yes if it asks.</summary>
		private static void Act(FormMainRun run, FormModuleAccess access, string grid, int action, params int[] rows)
		{
			foreach (int r in rows)
				Tick(run, access, grid, r);
			Form ask = run.Open(() => ((ButtonList)FormMainRun.Field(access, "blWantTo")).ClickButton(action), "MessageAlert");
			Click(ask, "btYes");
			Thread.Sleep(500);
		}

		/// <summary>Clicks a row's Select box.</summary>
		private static void Tick(FormMainRun run, FormModuleAccess access, string grid, int row) => run.OnUi(() =>
		{
			DataGrid g = (DataGrid)FormMainRun.Field(access, grid);
			System.Drawing.Rectangle cell = g.GetCellBounds(row, 0);
			Call(g, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
			return 0;
		});

		private static void Click(Form dlg, string button) =>
			dlg.Invoke((MethodInvoker)(() => ((Button)FormMainRun.Field(dlg, button)).PerformClick()));

		/// <summary>The grid's rows as "name;number;time" (or with the direction first for the call log).</summary>
		private static string[] Rows(FormMainRun run, FormModuleAccess access, string table, params string[] columns) =>
			run.OnUi(() => ((DataTable)FormMainRun.Field(access, table)).DefaultView.Cast<DataRowView>().Select(r => string.Join(";", columns.Select(c => r[c]))).ToArray());

		[Fact]
		public void MailboxesAddUnlockDetailsRemove()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			{
				using (FormMainRun run = new FormMainRun())
				{
					FormModuleAccess access = Start(run, pbx, "1001");
					// dragging a Directory row onto the phones adds it too
					run.OnUi(() => { Call(access, "tvPhones_DragDrop", Tree(access), new DragEventArgs(new DataObject(Utils.MouseData_Encode(eModule.DIRECTORY, "1002")), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)); return 0; });
					TreeShows(run, access, "1001", "1002");

					// a wrong password is refused; the right one shows the mailboxes with their call log and folders
					Assert.Contains("password is not valid", SignIn(run, access, 1, "0000"));
					Click(run.WaitForForm("MessageAlert"), "btYes");
					Assert.Empty(Texts(run, Tree(access).Nodes[1].Nodes));
					Assert.Equal("Ready", SignIn(run, access, 0, "1234"));
					Assert.Equal(new[] { "Anna Berg*", "Reception" }, Texts(run, Tree(access).Nodes[0].Nodes));
					Assert.Equal(new[] { "Call log", "VM Inbox", "VM Saved" }, Texts(run, Tree(access).Nodes[0].Nodes[0].Nodes));

					// Details shows the phone's directory entry
					Select(run, access, 0);
					Form details = run.Open(() => ((ButtonList)FormMainRun.Field(access, "blWantTo")).ClickButton(FormModuleAccess.ACTION_DETAILS), "dlgEditDirectoryEntry");
					details.Invoke((MethodInvoker)details.Close);
					Assert.Null(run.Error);
					run.Form.Invoke((MethodInvoker)run.Form.Close);
				}
				// the list is kept on the server: the next login shows it; Remove takes a phone off
				using (FormMainRun run = new FormMainRun())
				{
					FormModuleAccess access = Start(run, pbx);
					TreeShows(run, access, "1001", "1002");
					Select(run, access, 1);
					Act(run, access, "grdVoiceMail", FormModuleAccess.ACTION_REMOVE_PHONE);
					TreeShows(run, access, "1001");
					Assert.Null(run.Error);
				}
			}
		}

		[Fact]
		public void CallLogListDeleteCallBack()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			using (FormMainRun run = new FormMainRun())
			{
				FormModuleAccess access = Start(run, pbx, "1001");
				SignIn(run, access, 0, "1234");
				Select(run, access, 0, 0, 0);
				// newest first, times in the server's zone (UTC+1 in the stand-in's data)
				Assert.Equal(new[] { "Olivia Grant;12/12/2026 14:30", "Laura Chen;12/11/2026 11:17", "David Kowalski;12/11/2026 10:05", "Peter Novak;12/11/2026 09:42" },
					Rows(run, access, "m_tableCallog", "_Name", "_Time"));
				Assert.Equal(new[] { CallLogRecordType.VoiceMail, CallLogRecordType.Missed, CallLogRecordType.Out, CallLogRecordType.In },
					Rows(run, access, "m_tableCallog", "_Direction").Select(d => (CallLogRecordType)int.Parse(d)).ToArray());
				Assert.True(run.OnUi(() => access.CallogImages.Images.Count) > 3);

				Act(run, access, "grdCallog", FormModuleAccess.ACTION_REMOVE_CALLOG, 1);
				Assert.DoesNotContain(Rows(run, access, "m_tableCallog", "_Name"), n => n == "Laura Chen");
				Assert.Equal(3, Rows(run, access, "m_tableCallog", "_Name").Length);

				// Call back: the make-call dialog comes up with the caller's number
				Tick(run, access, "grdCallog", 1);
				Form make = run.Open(() => ((ButtonList)FormMainRun.Field(access, "blWantTo")).ClickButton(FormModuleAccess.ACTION_CALL), "dlgCallControlMakeCall");
				Assert.Equal("1002", make.Invoke((Func<string>)(() => ((dlgCallControlMakeCall)make).cbPhoneNumber.Text)));
				make.Invoke((MethodInvoker)(() => ((FormPopup)make).Cancel()));

				Assert.Null(run.Error);
			}
		}

		[Fact]
		public void VoicemailListPlayDeleteSaveForwardPassword()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			using (FormMainRun run = new FormMainRun())
			{
				FormModuleAccess access = Start(run, pbx, "1001", "1002");
				SignIn(run, access, 0, "1234");
				SignIn(run, access, 1, "2345");
				Select(run, access, 0, 0, 1);
				Assert.Equal(new[] { "Peter Novak;102", "Olivia Grant;101" }, Rows(run, access, "m_tableVM", "_Name", "_ID"));
				Assert.Equal("VM Inbox (1)", Texts(run, Tree(access).Nodes[0].Nodes[0].Nodes)[1]);

				// play / pause / rewind / fast-forward / stop on the voicemail player
				PlayerDll player = (PlayerDll)FormMainRun.Field(access, "m_player");
				Assert.True(player.Handle >= 0);
				ButtonList vmButtons = (ButtonList)FormMainRun.Field(access, "blVMailButtons");
				Func<int, bool> press = b => run.OnUi(() => { vmButtons.ClickButton(b); return player.IsPlaying(); });
				Assert.True(press(FormModuleAccess.ACTION_VM_PLAY));
				Assert.False(press(FormModuleAccess.ACTION_VM_PAUSE));
				Assert.True(press(FormModuleAccess.ACTION_VM_PLAY));
				Assert.True(press(FormModuleAccess.ACTION_VM_REWIND));
				Assert.True(press(FormModuleAccess.ACTION_VM_FF));
				Assert.False(press(FormModuleAccess.ACTION_VM_STOP));

				// the first message is selected when a folder opens: delete it, then save the next: the inbox is empty and Saved holds it
				Act(run, access, "grdVoiceMail", FormModuleAccess.ACTION_REMOVE_MESSAGE);
				Assert.Equal(new[] { "Olivia Grant;101" }, Rows(run, access, "m_tableVM", "_Name", "_ID"));
				Act(run, access, "grdVoiceMail", FormModuleAccess.ACTION_VM_SAVE);
				Assert.Empty(Rows(run, access, "m_tableVM", "_ID"));
				Select(run, access, 0, 0, 2);
				Assert.Contains("Olivia Grant", Rows(run, access, "m_tableVM", "_Name"));

				// forward it to extension 1002: it arrives in David's inbox
				Form fwd = run.Open(() => ((ButtonList)FormMainRun.Field(access, "blWantTo")).ClickButton(FormModuleAccess.ACTION_VM_FORWARD), "dlgAccessVMForward");
				fwd.Invoke((MethodInvoker)(() => ((TextBox)FormMainRun.Field(fwd, "edExtensions")).Text = "1002"));
				Click(fwd, "btOk");
				Thread.Sleep(500);
				Select(run, access, 1, 1);
				Assert.Contains("Olivia Grant", Rows(run, access, "m_tableVM", "_Name"));

				// change the voicemail password: a wrong old one is refused, the right one accepted
				Func<string, string, string> change = (old, nw) =>
				{
					Form dlg = run.Open(() => ((ButtonList)FormMainRun.Field(access, "blWantTo")).ClickButton(FormModuleAccess.ACTION_VM_CHGPWD), "dlgAccessChangePassword");
					dlg.Invoke((MethodInvoker)(() => { ((dlgAccessChangePassword)dlg).edOldPassword.Text = old; ((dlgAccessChangePassword)dlg).edNewPassword.Text = nw; ((TextBox)FormMainRun.Field(dlg, "edConfirmPassword")).Text = nw; }));
					Click(dlg, "btOk");
					Form answer = run.WaitForForm("MessageAlert", 5000);
					string text = answer.Invoke((Func<string>)(() => ((Label)FormMainRun.Field(answer, "txtMessage")).Text)).ToString();
					answer.Invoke((MethodInvoker)answer.Close);
					return text;
				};
				Assert.Contains("Unable to change password", change("9999", "4321"));
				Assert.Equal("Password successfully changed", change("1002", "4321"));
				Assert.Null(run.Error);
			}
		}
	}
}
