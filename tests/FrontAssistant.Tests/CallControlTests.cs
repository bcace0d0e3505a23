// Log-in and call-control jobs, run through the console as FormMain joins its modules, against the stand-in.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorbeNor;
using Xunit;

namespace FrontAssistant.Tests
{
	/// <summary>
	/// Every test here starts its own ConsoleSession, which writes shared INI settings and starts a
	/// PbxStandInProcess, so the class joins the CallControlPort collection, whose tests xUnit runs
	/// one after another rather than in parallel.
	/// </summary>
	[Collection(CallControlPort.Name)]
	public class CallControlTests
	{
		/// <summary>A second phone (another client on its own local port) logged in securely, as the README shows.</summary>
		private static SelvatorAPIClient Phone(string ext, string password)
		{
			// Builds a client separate from the console session, so a test can place, drop or
			// refuse calls from another extension; each test that uses it closes it in a finally
			// block.
			SelvatorAPIClient api = new SelvatorAPIClient();
			api.Open();
			api.RegisterServer("127.0.0.1");
			Assert.True(api.Connect());
			// The nonce starts empty and is filled by reference on this first LoginSecure call,
			// which sends an empty hash and whose result is not checked.
			string nonce = "";
			api.LoginSecure(ext, ref nonce, "", 5000);
			// The second call answers with the password hashed against that nonce and passes a
			// SelvatorSecureMonitorStartEvent; the test fails here if the server refuses it.
			Assert.True(api.LoginSecure(ext, ref nonce, SelvatorAPIClient.MD5EncryptPassword(password, nonce), new SelvatorSecureMonitorStartEvent(), 5000));
			return api;
		}

		/// <summary>
		/// Reads the private Button by name through reflection and clicks it, so it must run on the
		/// UI thread; every caller wraps it in s.Invoke.
		/// </summary>
		private static void Click(Form form, string button) => ((Button) ConsoleSession.Field(form, button)).PerformClick();

		[Fact]
		public void WrongPasswordRefusedThenEnterLogsInAndLogoutShowsLogin()
		{
			// A null phone starts the console without typing a login, so the test drives the
			// dialog itself.
			using (ConsoleSession s = new ConsoleSession(null))
			{
				// LogIn returns false because the main window never shows; the dialog's status
				// text must then mention the password.
				Assert.False(s.LogIn("5551001", "9999"));
				Assert.Contains("password", s.Invoke(() => s.Login.Status), StringComparison.OrdinalIgnoreCase);
				s.Invoke(() =>
				{
					s.Login.edPhonePass.Text = "1234";
					// Calls the private KeyPress handler with a carriage return instead of
					// clicking Login, so the keyboard route is what logs in here.
					typeof(dlgLogin).GetMethod("edPhonePass_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s.Login, new object[] { s.Login.edPhonePass, new KeyPressEventArgs('\r') });
				});
				Assert.True(s.WaitForLogin(), s.Invoke(() => s.Login.Status));
				Assert.True(s.Invoke(() => s.Main.Visible && !s.Login.Visible));

				// Showing the login module from the main window and pressing its button logs out;
				// success is read from the status text, which must end with "Logged out", and the
				// main window must be hidden.
				s.Invoke(() => s.Main.ShowModule(FormMain.VIEW_LOGIN));
				s.Invoke(() => Click(s.Login, "btLogin"));
				Assert.True(ConsoleSession.WaitFor(() => s.Invoke(() => s.Login.Status).Trim().EndsWith("Logged out")), s.Invoke(() => s.Login.Status));
				Assert.False(s.Invoke(() => s.Main.Visible));
				// Error holds the first exception the UI thread left unhandled, so null means
				// nothing failed behind the assertions.
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void AutoLoginWithRememberedPassword()
		{
			// The third argument is the remembered password, stored encrypted in the INI before
			// the console starts; with no phone given nothing is typed, so only auto-login can
			// make the main window show within the 20 s wait.
			using (ConsoleSession s = new ConsoleSession(null, null, "1234"))
			{
				Assert.True(ConsoleSession.WaitFor(() => s.Invoke(() => s.Main.Visible && s.CallControl.Logged), 20000), s.Invoke(() => s.Login.Status));
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void ExpiredPasswordIsResetWithNewPassword()
		{
			using (ConsoleSession s = new ConsoleSession(null))
			{
				// Logging in as this account fails and reveals the edNewPassword box; the same
				// btLogin field is then clicked with a new password typed in.
				Assert.False(s.LogIn("5551004", "4567"));
				Assert.True(s.Invoke(() => s.Login.edNewPassword.Visible), s.Invoke(() => s.Login.Status));
				s.Invoke(() =>
				{
					s.Login.edNewPassword.Text = "7654";
					Click(s.Login, "btLogin");
				});
				Assert.True(s.WaitForLogin(), s.Invoke(() => s.Login.Status));
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void IncomingCallPopupAnswered()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				// The default session has already logged in through the constructor; this second
				// client rings the console from extension 1002.
				SelvatorAPIClient phone = Phone("1002", "2345");
				try
				{
					Assert.True(phone.MakeCall("1002", "1001", 0, 5000));
					s.AssertCall("1002", "Ringing");
					// The answer popup must open while the call rings; answering through the
					// action list then turns the row to Active.
					Assert.NotNull(s.WaitForForm("dlgCallControlDisposition"));
					s.Press(SelvatorWTConst.VOISSWT_ANSWER_CALL);
					s.AssertCall("1002", "Active");
				}
				finally
				{
					phone.Close();
				}
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void MakeCallHoldResumeEnd()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				// The number is typed as plain digits but the grid shows it with a hyphen, so the
				// helper waits for the second argument.
				Call(s, "5559999", "555-9999");
				s.Press(SelvatorWTConst.VOISSWT_HOLD);
				s.AssertCall("555-9999", "On hold");
				s.Press(SelvatorWTConst.VOISSWT_RESUME_CALL);
				s.AssertCall("555-9999", "Active");
				s.Press(SelvatorWTConst.VOISSWT_DROP);
				// Dropping a call asks for confirmation in a MessageAlert; the call only ends once
				// Yes is pressed.
				s.Answer("btYes");
				s.AssertNoCalls();
				Assert.Null(s.Error);
			}
		}

		private static string Label(ConsoleSession s, string name) => s.Invoke(() => ((Label) ConsoleSession.Field(s.CallControl, name)).Text);

		[Fact]
		public void DndOnAndOffShowsLabels()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				// Right after login the state label reads "In service".
				Assert.Equal("In service", Label(s, "txtState"));
				s.Press(SelvatorWTConst.VOISSWT_DND_ON);
				// Press only queues the action with BeginInvoke, so the label is polled rather
				// than read once; the message shows its last text and any UI error.
				Assert.True(ConsoleSession.WaitFor(() => Label(s, "txtDND") == "DND"), Label(s, "txtDND") + s.Error);
				s.Press(SelvatorWTConst.VOISSWT_DND_OFF);
				Assert.True(ConsoleSession.WaitFor(() => Label(s, "txtDND") == ""), Label(s, "txtDND") + s.Error);
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void ParkThenPickup()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Call(s, "5559999", "555-9999");
				s.Press(SelvatorWTConst.VOISSWT_PARK);
				// The park dialog shows the slot it will use; the fill delegate reads it before OK
				// is pressed so the same slot can be typed into the pickup dialog.
				string slot = null;
				s.Confirm<dlgCallControlParkCall>(d => slot = d.txtParkTo.Text);
				Assert.StartsWith("7", slot);
				// After parking, no row may stay Active; the pickup then brings a row back to
				// Active.
				Assert.True(ConsoleSession.WaitFor(() => !s.Calls().Any(c => c.Contains("Active"))), string.Join("; ", s.Calls()) + s.Error);
				s.Press(SelvatorWTConst.VOISSWT_GROUP_PICKUP);
				s.Confirm<dlgCallControlPickupCall>(d => d.edPhoneNumber.Text = slot);
				s.AssertCall("Active");
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void TransferImmediateHandsCallOn()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Call(s, "5559999", "555-9999");
				s.Press(SelvatorWTConst.VOISSWT_SETUP_TRANSFER);
				// with no number OK is disabled: pressed, it sends nothing; a number typed enables it
				Form dlg = s.WaitForForm("dlgCallControlTransfer");
				Button ok = (Button) ConsoleSession.Field(dlg, "btOk");
				// Clicking a disabled button does nothing in WinForms, so the value returned is
				// false while the dialog stays open.
				Assert.False(s.Invoke(() => { ok.PerformClick(); return ok.Enabled; }));
				// Gives a wrongly sent transfer one second to take effect before checking that the
				// dialog is still open and the call still Active.
				Thread.Sleep(1000);
				Assert.True(s.Invoke(() => dlg.Visible));
				s.AssertCall("555-9999", "Active");
				// Typing a number must enable OK at once, inside the same UI-thread call; choosing
				// immediate transfer and pressing OK hands the call on, so the grid empties.
				s.Confirm<dlgCallControlTransfer>(d => { d.cbPhoneNumber.Text = "1003"; Assert.True(ok.Enabled); d.rbImmediate.Checked = true; });
				s.AssertNoCalls();
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void ConferenceAddHoldsCallAndCallsParticipant()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Call(s, "5559999", "555-9999");
				// Setting up a conference dials the new party and puts the first call on hold,
				// giving two rows.
				s.Press(SelvatorWTConst.VOISSWT_SETUP_CONF);
				s.Confirm<dlgCallControlConference>(d => d.cbPhoneNumber.Text = "5558888");
				s.AssertCall("555-8888", "Active");
				s.AssertCall("555-9999", "On hold");
				Assert.Null(s.Error);
			}
		}

		/// <summary>A call to 5559999, a conference call to 5558888 added and completed: one conference row.</summary>
		private static void Conference(ConsoleSession s)
		{
			// SequenceEqual requires that exactly one row remains, the merged conference, with an
			// empty number column replaced by "2 people".
			Call(s, "5559999", "555-9999");
			s.Press(SelvatorWTConst.VOISSWT_SETUP_CONF);
			s.Confirm<dlgCallControlConference>(d => d.cbPhoneNumber.Text = "5558888");
			s.AssertCall("555-8888", "Active");
			s.Press(SelvatorWTConst.VOISSWT_COMPLETE_CONF);
			Assert.True(ConsoleSession.WaitFor(() => s.Calls().SequenceEqual(new[] { "Conference|2 people|Active" })), string.Join("; ", s.Calls()) + s.Error);
		}

		[Fact]
		public void ConferenceCompleteThenParticipantRemovedFromList()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Conference(s);
				// The participants list shows each number behind a tab; removing index 1, the
				// second party, leaves the first as an ordinary row with an empty name.
				s.Press(SelvatorWTConst.VOISSWT_CONF_SHOWLIST);
				s.Confirm<dlgCallControlConferenceList>(d =>
				{
					Assert.Equal(new[] { "\t555-9999", "\t555-8888" }, d.lbParticipants.Items.Cast<string>().ToArray());
					d.lbParticipants.SelectedIndex = 1;
				}, "btRemove");
				Assert.True(ConsoleSession.WaitFor(() => s.Calls().SequenceEqual(new[] { "|555-9999|Active" })), string.Join("; ", s.Calls()) + s.Error);
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void ConferenceLeaveEndsOurPart()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Conference(s);
				// Leaving the conference asks for confirmation and then removes the only row.
				s.Press(SelvatorWTConst.VOISSWT_CONF_LEAVE);
				s.Answer("btYes");
				s.AssertNoCalls();
				Assert.Null(s.Error);
			}
		}

		private static void Call(ConsoleSession s, string number, string shown)
		{
			// Press returns at once and Confirm waits up to 20 s for the make-call dialog, so the
			// dialog is filled only after it opens.
			s.Press(SelvatorWTConst.VOISSWT_MAKE_CALL);
			s.Confirm<dlgCallControlMakeCall>(d => d.cbPhoneNumber.Text = number);
			s.AssertCall(shown, "Active");
		}

		/// <summary>Selects the row of the calls grid showing that text as a click on it does after its hit test (binding
		/// position, then the module's selection step; twice runs the double-click default action). The grid shows the
		/// table through its sorted view.</summary>
		private static void Select(ConsoleSession s, string text, int clicks = 1)
		{
			// Reads the private grid and asks its CurrencyManager for the list it binds to; that
			// list is the sorted view, so the index found matches the row on screen, not the row's
			// place in the table.
			DataGrid grid = (DataGrid) ConsoleSession.Field(s.CallControl, "grdCalls");
			int row = -1;
			// Polls until a row's number contains the text, keeping its index in row; if none
			// appears the test fails with the current rows listed.
			Assert.True(ConsoleSession.WaitFor(() => (row = s.Invoke(() => ((CurrencyManager) grid.BindingContext[grid.DataSource, grid.DataMember]).List
				.Cast<System.Data.DataRowView>().ToList().FindIndex(r => r["_Number"].ToString().Contains(text)))) >= 0), text + ": " + string.Join("; ", s.Calls()));
			// BeginInvoke keeps the test thread free while DoCallSelected runs, since a
			// double-click may open a modal dialog that Confirm must then close.
			s.Main.BeginInvoke((MethodInvoker) (() =>
			{
				// The binding position is set first because DoCallSelected works from the current
				// selection; clicks above 1 pass true for the double-click action.
				grid.BindingContext[grid.DataSource, grid.DataMember].Position = row;
				FormMainRun.Call(s.CallControl, "DoCallSelected", clicks > 1);
			}));
		}

		[Fact]
		public void SupervisedTransferCompleted()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Call(s, "5559999", "555-9999");
				s.Press(SelvatorWTConst.VOISSWT_SETUP_TRANSFER);
				// A supervised transfer dials the target while the caller waits on hold;
				// completing it joins them and clears both rows.
				s.Confirm<dlgCallControlTransfer>(d => { d.cbPhoneNumber.Text = "5557777"; d.rbSupervised.Checked = true; });
				s.AssertCall("555-7777", "Active");
				s.AssertCall("555-9999", "On hold");
				s.Press(SelvatorWTConst.VOISSWT_COMPLETE_TRANSFER);
				s.AssertNoCalls();
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void TransferToVoicemail()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Call(s, "5559999", "555-9999");
				s.Press(SelvatorWTConst.VOISSWT_SETUP_TRANSFER);
				// Sending the call to the extension's voicemail ends it for the console at once,
				// with no confirmation.
				s.Confirm<dlgCallControlTransfer>(d => { d.cbPhoneNumber.Text = "1003"; d.rbVoiceMail.Checked = true; });
				s.AssertNoCalls();
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void HeldCallAlternatedThenTransferredToTheOther()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Call(s, "5559999", "555-9999");
				s.Press(SelvatorWTConst.VOISSWT_HOLD);
				s.AssertCall("555-9999", "On hold");
				Call(s, "5558888", "555-8888");
				// With two calls up, the held one must be selected before Resume acts on it;
				// resuming it puts the other call on hold.
				Select(s, "555-9999");
				s.Press(SelvatorWTConst.VOISSWT_RESUME_CALL);
				s.AssertCall("555-9999", "Active");
				s.AssertCall("555-8888", "On hold");
				s.Press(SelvatorWTConst.VOISSWT_TRANSFER_TO_ONHOLD);
				// The transfer-to-held dialog lists the one held call, which is picked and joined
				// to the active call, clearing both rows.
				s.Confirm<dlgCallControlTransferToHeld>(d =>
				{
					Assert.Equal(1, d.lbHeldCalls.Items.Count);
					d.lbHeldCalls.SelectedIndex = 0;
				});
				s.AssertNoCalls();
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void RingingCallRedirectedToNumber()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				SelvatorAPIClient phone = Phone("1002", "2345");
				try
				{
					Assert.True(phone.MakeCall("1002", "1001", 0, 5000));
					s.AssertCall("1002", "Ringing");
					// A ringing call can be redirected before it is answered; sending it to a
					// number removes it from the grid.
					s.Press(SelvatorWTConst.VOISSWT_REDIRECT);
					s.Confirm<dlgRedirectCall>(d => { d.rbRedirectToNumber.Checked = true; d.cbPhoneNumber.Text = "5557777"; });
					s.AssertNoCalls();
				}
				finally
				{
					phone.Close();
				}
				Assert.Null(s.Error);
			}
		}

		/// <summary>
		/// Calls the main form's private KeyDown handler with the key, queued on the UI thread so
		/// any dialog the key opens does not block the test.
		/// </summary>
		private static void Key(ConsoleSession s, Keys key) =>
			s.Main.BeginInvoke((MethodInvoker) (() => FormMainRun.Call(s.Main, "FormMain_KeyDown", s.Main, new KeyEventArgs(key))));

		[Fact]
		public void HotkeysEndRedialFromRecentNumbersAndHold()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Call(s, "5559999", "555-9999");
				// F3 ends the active call after the same Yes confirmation as the Drop action.
				Key(s, Keys.F3);
				s.Answer("btYes");
				s.AssertNoCalls();
				Key(s, Keys.F6);
				MenuItem redial = null;
				// F6 fills the cmRedial menu; its first item must be the number just ended, and
				// clicking it dials that number again.
				Assert.True(ConsoleSession.WaitFor(() => (redial = s.Invoke(() => ((ContextMenu) ConsoleSession.Field(s.CallControl, "cmRedial")).MenuItems.Cast<MenuItem>().FirstOrDefault())) != null));
				Assert.Equal("555-9999", redial.Text);
				s.Invoke(redial.PerformClick);
				s.AssertCall("555-9999", "Active");
				// F4 puts the redialled call on hold.
				Key(s, Keys.F4);
				s.AssertCall("555-9999", "On hold");
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void DoubleClickHeldCallEditsNotesAndRightClickMenuResumes()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Call(s, "5559999", "555-9999");
				s.Press(SelvatorWTConst.VOISSWT_HOLD);
				s.AssertCall("555-9999", "On hold");
				s.Invoke(() => s.CallControl.Options.CallControl.nDefaultOnHeld = 2);	// Options: double-click on a held call edits its notes
				// With the option changed, a double-click on the held row opens the notes dialog;
				// the saved text is then read back from SelectedCall.
				Select(s, "555-9999", 2);
				s.Confirm<dlgCallControlNotes>(d => d.edNotes.Text = "call back at 5");
				Assert.True(ConsoleSession.WaitFor(() => s.Invoke(() => s.CallControl.SelectedCall().Notes) == "call back at 5"));
				// A single click selects the row again, and the calls menu must then offer "Resume
				// this call" for the held call.
				Select(s, "555-9999");
				MenuItem resume = null;
				Assert.True(ConsoleSession.WaitFor(() => (resume = s.Invoke(() => ((ContextMenu) ConsoleSession.Field(s.CallControl, "cmCalls")).MenuItems.Cast<MenuItem>().FirstOrDefault(m => m.Text == "Resume this call"))) != null));
				s.Invoke(resume.PerformClick);
				s.AssertCall("555-9999", "Active");
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void CallCampedOnBusyPhoneIsTransferredWhenItFrees()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				FormModulePhones phones = s.Module<FormModulePhones>("fmPhones");
				ListBox list = (ListBox) ConsoleSession.Field(phones, "pl_PhoneList");
				// Adds extension 1002 to the Phones module the way a directory drop does; the list
				// must then hold exactly that one entry.
				s.Invoke(() => phones.OnAddPhones(phones, new DirectoryAddEntriesEvent(new System.Collections.ArrayList { "1002" })));
				Assert.True(ConsoleSession.WaitFor(() => s.Invoke(() => list.Items.Count) == 1));
				SelvatorAPIClient phone = Phone("1002", "2345");
				try
				{
					SelvatorNewCallEvent busy = new SelvatorNewCallEvent();
					// The other phone starts its own outside call and keeps busy's OidCall, so the
					// line is busy until the test drops that call.
					Assert.True(phone.MakeCall("1002", "5557777", 0, "1002", 5000, busy));
					Call(s, "5559999", "555-9999");
					// Gives the busy state time to reach the console before the camp-on starts.
					Thread.Sleep(500);
					// Sets the selected extension directly instead of clicking the list, then runs
					// the private camp-on action on the UI thread.
					typeof(FormModulePhones).GetField("m_strSelectedPhoneExt", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(phones, "1002");
					s.Main.BeginInvoke((MethodInvoker) (() => FormMainRun.Call(phones, "Do_CampOn")));
					s.Confirm<dlgCallControlCampOn>();
					// Confirming camp-on puts the console's call on hold while the target is busy.
					s.AssertCall("555-9999", "On hold");
					Assert.True(phone.DropCall("1002", busy.OidCall, 5000));
					// Dropping the busy call frees the phone, and a second camp-on dialog opens;
					// confirming it transfers the held call, so the grid empties.
					s.Confirm<dlgCallControlCampOn>();
					s.AssertNoCalls();
				}
				finally
				{
					phone.Close();
				}
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void CallerAddedToVirtualRingIsAutoRedirectedNextTime()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				SelvatorAPIClient phone = Phone("1002", "2345");
				try
				{
					SelvatorNewCallEvent first = new SelvatorNewCallEvent();
					// The first call is kept in first so the other phone can drop it later by its
					// OidCall.
					Assert.True(phone.MakeCall("1002", "1001", 0, "1002", 5000, first));
					s.AssertCall("1002", "Ringing");
					s.Press(SelvatorWTConst.VOISSWT_ANSWER_CALL);
					s.AssertCall("1002", "Active");
					// The virtual-ring action asks for confirmation and adds this caller to the
					// saved virtual-ring numbers.
					s.Press(SelvatorWTConst.VOISSWT_VRING);
					s.Answer("btYes");
					Assert.True(phone.DropCall("1002", first.OidCall, 5000));
					s.AssertNoCalls();
					Assert.True(phone.MakeCall("1002", "1001", 0, 5000));
					// The next call from the same extension never gets a row; only the status text
					// shows that it was auto-redirected.
					Assert.True(ConsoleSession.WaitFor(() => s.Invoke(() => s.CallControl.Status).Contains("auto-redirected to virtual ring")), s.Invoke(() => s.CallControl.Status));
					s.AssertNoCalls();
				}
				finally
				{
					phone.Close();
					// Removes the caller again and saves the options, because they persist and
					// would otherwise redirect this extension in later tests.
					s.Invoke(() => { s.CallControl.Options.CallControl.VRingNumbers.Remove("1002"); s.CallControl.Options.Save(); });
				}
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void ReconnectAfterStandInRestarted()
		{
			Utility.Settings.IniReader.Write("CallControl", "KeepAlive", "1");	// the server counts as lost after 6 s without answer
			try
			{
				using (ConsoleSession s = new ConsoleSession())
				{
					// The port is kept because the INI's DbAgentIP was written with it; the new
					// server is started on the same port so reconnecting finds it.
					int port = s.StandIn.Port;
					s.StandIn.Dispose();
					Form dlg = s.WaitForForm("dlgCallControlReconnect");
					s.StandIn = new PbxStandInProcess(port);
					Assert.NotNull(dlg);
					// While the reconnect dialog is open the connection label reads
					// "Disconnected".
					Assert.Equal("Disconnected", Label(s, "txtConnectedToServer"));
					s.Invoke(() => Click(dlg, "btReconnect"));
					// Reconnecting also logs in again, so the wait covers the label, the login
					// state and the main window, for up to 30 s.
					Assert.True(ConsoleSession.WaitFor(() => Label(s, "txtConnectedToServer").StartsWith("Connected to") && s.Invoke(() => s.CallControl.Logged && s.Main.Visible), 30000),
						Label(s, "txtConnectedToServer") + " / " + s.Invoke(() => s.Login.Status) + s.Error);
					// A new call after reconnecting shows that call control works again.
					Call(s, "5559999", "555-9999");
					Assert.Null(s.Error);
				}
			}
			finally
			{
				// Puts the keep-alive back to 30 in any case, so later sessions read the usual
				// value.
				Utility.Settings.IniReader.Write("CallControl", "KeepAlive", "30");
			}
		}

		[Fact]
		public void PrimeLineDeletedForcesLogOut()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				// the server's phone-state event for the deleted prime line, as DorbeNor raises it
				MonitoredPhoneInfo prime = (MonitoredPhoneInfo) ConsoleSession.Field(s.CallControl, "m_primeMonitor");
				SelvatorPhoneState deleted = new SelvatorPhoneState { dwMonitorID = prime.dwMonitorID, strDevice = prime.strPhone, dwEvent = SelvatorAPIConst.PHONE_STATE_DELETED };
				// Raises the phone-state handler directly on the UI thread; the console then asks
				// for confirmation and returns to the login dialog.
				s.Main.BeginInvoke((MethodInvoker) (() => FormMainRun.Call(s.CallControl, "m_vapi_OnPhoneStateEvent", null, deleted)));
				s.Answer("btYes");
				Assert.True(ConsoleSession.WaitFor(() => s.Invoke(() => s.Login.Visible && !s.Main.Visible && !s.CallControl.Logged)), s.Invoke(() => s.Login.Status));
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void CallToBusyExtensionFails()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				SelvatorAPIClient phone = Phone("1002", "2345");
				try
				{
					// Do-not-disturb on extension 1002 makes it refuse calls; the half second lets
					// that state reach the server before dialling.
					Assert.True(phone.DoNotDisturb(0, "1002", true));
					Thread.Sleep(500);
					s.Press(SelvatorWTConst.VOISSWT_MAKE_CALL);
					s.Confirm<dlgCallControlMakeCall>(d => d.cbPhoneNumber.Text = "1002");
					// The row for the refused call stays in the grid with state Failed instead of
					// disappearing.
					s.AssertCall("1002", "Failed");
				}
				finally
				{
					phone.Close();
				}
				Assert.Null(s.Error);
			}
		}

		/// <summary>The monitored phone's lamp as the Phones list shows it: "call state:image".</summary>
		private static string Lamp(ConsoleSession s, ListBox list, string ext) => s.Invoke(() => list.Items.Cast<object>()
			.Where(i => (string) ConsoleSession.Field(i, "Extension") == ext)
			.Select(i => i.GetType().GetProperty("CallState").GetValue(i) + ":" + ConsoleSession.Field(i, "ImageIndex")).FirstOrDefault());

		[Fact]
		public void PhonesLampsFollowCallsAndPhonesDialTransferAndTakeDroppedCall()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				FormModulePhones phones = s.Module<FormModulePhones>("fmPhones");
				ListBox list = (ListBox) ConsoleSession.Field(phones, "pl_PhoneList");
				s.Invoke(() => phones.OnAddPhones(phones, new DirectoryAddEntriesEvent(new System.Collections.ArrayList { "1002" })));
				// A newly added phone starts with the idle lamp; the list updates asynchronously,
				// so it is polled.
				Assert.True(ConsoleSession.WaitFor(() => Lamp(s, list, "1002") == "Idle:2"), Lamp(s, list, "1002") + s.Error);
				// Kowalski clicked in the list
				s.Invoke(() => FormMainRun.Call(phones, "pl_PhoneList_OnButtonClick", list, new PhoneListEventArgs("1002", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))));

				// Dial... from the phone's menu: the make-call dialog has 1002, which rings; idle when the call ends
				s.Main.BeginInvoke((MethodInvoker) (() => ((MenuItem) ConsoleSession.Field(phones, "mi_Dial")).PerformClick()));
				// The make-call dialog opens already filled with the selected phone's extension,
				// and the test only checks and confirms it.
				s.Confirm<dlgCallControlMakeCall>(d => Assert.Equal("1002", d.cbPhoneNumber.Text));
				// While the call rings, the phone's lamp changes to ringing; dropping it
				// afterwards returns the lamp to idle.
				Assert.True(ConsoleSession.WaitFor(() => Lamp(s, list, "1002") == "Ringing:3"), Lamp(s, list, "1002") + string.Join("; ", s.Calls()));
				s.AssertCall("1002");
				Select(s, "1002");
				s.Press(SelvatorWTConst.VOISSWT_DROP);
				s.Answer("btYes");
				Assert.True(ConsoleSession.WaitFor(() => s.Calls().Length == 0 && Lamp(s, list, "1002") == "Idle:2"), Lamp(s, list, "1002") + string.Join("; ", s.Calls()));

				// the Transfer action hands a call to the selected phone (here to its voicemail)
				Call(s, "5559999", "555-9999");
				// Button index 1 of lbPhoneActions is sent through its click handler, queued so
				// the transfer dialog can open without blocking.
				s.Main.BeginInvoke((MethodInvoker) (() => FormMainRun.Call(phones, "lbPhoneActions_OnButtonClick", ConsoleSession.Field(phones, "lbPhoneActions"), new ButtonListEventArgs(1))));
				// The transfer dialog is filled with the selected phone's extension; choosing
				// voicemail ends the call for the console.
				s.Confirm<dlgCallControlTransfer>(d => { Assert.Equal("1002", d.cbPhoneNumber.Text); d.rbVoiceMail.Checked = true; });
				s.AssertNoCalls();

				// a call dragged from the call list and dropped on Kowalski's phone is transferred to him: it rings
				Call(s, "5558888", "555-8888");
				// The drop is computed on the UI thread because it reads the list's item layout.
				s.Main.BeginInvoke((MethodInvoker) (() =>
				{
					int row = list.Items.Cast<object>().ToList().FindIndex(i => (string) ConsoleSession.Field(i, "Extension") == "1002");
					// The drop point is the centre of the 1002 row, converted to screen
					// coordinates, which is what DragEventArgs carries.
					System.Drawing.Rectangle r = list.GetItemRectangle(row);
					System.Drawing.Point at = list.PointToScreen(new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2));
					DataObject data = new DataObject("CALL_CONTROL,");	// what the call list drags
					FormMainRun.Call(phones, "pl_PhoneList_DragDrop", list, new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.Link, DragDropEffects.Link));
				}));
				// The drop opens the transfer dialog for 1002; an immediate transfer empties the
				// grid and leaves that phone ringing.
				s.Confirm<dlgCallControlTransfer>(d => { Assert.Equal("1002", d.cbPhoneNumber.Text); d.rbImmediate.Checked = true; });
				Assert.True(ConsoleSession.WaitFor(() => s.Calls().Length == 0 && Lamp(s, list, "1002") == "Ringing:3"), Lamp(s, list, "1002") + string.Join("; ", s.Calls()));
				Assert.Null(s.Error);
			}
		}
	}
}
