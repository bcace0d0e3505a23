/*
 * Edits the application's settings in a modal dialog with several pages and writes the edited
 * values back only when the user confirms. The constructor sets a localized caption on each
 * control and loads ten LED images for the phone legend. Execute selects the main tab that matches
 * the calling module and fills each settings group from the shared TApplicationOptions instance.
 * It then shows the dialog and, on OK, copies the control states back group by group before one
 * Save call persists them. Each main tab pairs an owner-drawn list of page names with a nested
 * TabControl, so picking a row switches the visible page. Combo selections are stored as plain
 * indexes, so the order in which each populate method adds items defines the saved values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using FrontResources;


namespace FrontAssistant
{
	/// <summary>
	/// Options dialog built on FormPopup and bound, through its constructor, to one settings object
	/// and one image manager. Camped-call deletions and greeting edits act on their objects at once
	/// rather than waiting for OK.
	/// </summary>
	public class dlgApplicationOptions : FormPopup
	{
		/// <summary>
		/// Settings object that the _Populate methods read and the _Save methods write. It also
		/// supplies ModuleCallControl, which is used to look up and delete camped calls.
		/// </summary>
		private TApplicationOptions m_AppOptions;

		/// <summary>
		/// Container that owns the image list and the blink timer, because both are constructed
		/// with it; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// LED images loaded in the constructor and indexed 0 to 9 in load order: gray, blue,
		/// black, yellow, red, white, dark green, unknown, VIP, voice-mail-only. _PopulatePhones
		/// and the blink timer read them by fixed index, so the load order must not change.
		/// </summary>
		private System.Collections.ArrayList m_alBLF = new ArrayList();
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btAddVRing;
		private System.Windows.Forms.Button btCampDelete;
		private System.Windows.Forms.Button btRemoveVRing;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label txtDefaultCallDblClick;
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.ListBox lbVirtualRing;
		public System.Windows.Forms.ComboBox cbCallDblClickRinging;
		public System.Windows.Forms.ComboBox cbCallDblClickActive;
		public System.Windows.Forms.ComboBox cbCallDblClickHeld;
		private System.Windows.Forms.TextBox edVRingNumber;
		public System.Windows.Forms.ListBox lbCampedCalls;
		private System.Windows.Forms.CheckBox ckMonitorLineAppearances;
		private System.Windows.Forms.CheckBox ckAutoSize;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edAlertHeldMinutes;
		private System.Windows.Forms.CheckBox ckAlertHeldCall;
		private System.Windows.Forms.CheckBox ckOnRingShowCallDisp;
		private System.Windows.Forms.CheckBox ckOnAnsweredShowPhones;
		private System.Windows.Forms.CheckBox ckOnRingBringToFront;
		private System.Windows.Forms.CheckBox ckConfirmPickupOnActive;
		private System.Windows.Forms.CheckBox ckConfirmAddedToVRing;
		private System.Windows.Forms.CheckBox ckConfirmCampCallsAvail;
		private System.Windows.Forms.CheckBox ckConfirmCampCallsBusy;
		private System.Windows.Forms.CheckBox ckConfirmEndCalls;
		private System.Windows.Forms.CheckBox ckConfirmActiveCallsOnExit;
		/// <summary>
		/// Image source passed to the constructor; the dialog reads the LED images from it there.
		/// </summary>
		private TImageManager m_ImageMgr;
		private System.Windows.Forms.Button btEditGreeting;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel pnVirtualRing;
		private System.Windows.Forms.Panel pnGreetings;
		private System.Windows.Forms.Panel pnCampedCalls;
		private System.Windows.Forms.Panel pnDblClick;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel panel3;
		public System.Windows.Forms.ListBox lbGreetings;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.ComboBox cbCallDblClickDialing;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox ckConfirmAnswerOnActive;
		private System.Windows.Forms.TabControl tcCallControl;
		private System.Windows.Forms.TabControl tcMain;
		private System.Windows.Forms.TabPage tpCallControl;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.ComboBox cbModule;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.CheckBox ckEnableVMForward;
		private System.Windows.Forms.CheckBox ckEnableVMChangePwd;
		private System.Windows.Forms.CheckBox ckEnableLogDelete;
		private System.Windows.Forms.CheckBox ckEnableCallback;
		private System.Windows.Forms.CheckBox ckEnableMultiVM;
		private System.Windows.Forms.CheckBox ckEnableVMSave;
		private System.Windows.Forms.CheckBox ckEnableVMDelete;
		private System.Windows.Forms.CheckBox ckEnableVMPlay;
		private System.Windows.Forms.CheckBox ckEnableDragDrop;
		private System.Windows.Forms.CheckBox ckConfirmAddDupPhones;
		private System.Windows.Forms.CheckBox ckConfirmLogDelete;
		private System.Windows.Forms.CheckBox ckConfirmAuthenFailed;
		private System.Windows.Forms.CheckBox ckConfirmRemovePhone;
		private System.Windows.Forms.CheckBox ckConfirmVMDelete;
		private System.Windows.Forms.CheckBox ckConfirmVMSave;
		public System.Windows.Forms.ComboBox cbDblClickCallog;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.ComboBox cbDblClickVM;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabPage tpDirectory;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox combo_ActionsForEntryWithValidExt;
		private System.Windows.Forms.ComboBox combo_ActionsForEntryWithNoExt;
		private System.Windows.Forms.CheckBox checkWarnOnDuplicateExtension;
		private System.Windows.Forms.CheckBox checkWarnOnDuplicatePhoneMonitor;
		private System.Windows.Forms.CheckBox checkWarnOnConAssMonitorAttempt;
		private System.Windows.Forms.TabPage tpAccess;
		private System.Windows.Forms.TabPage tpPhones;
		private System.Windows.Forms.TabPage tpQuickDial;
		private System.Windows.Forms.ComboBox combo_ActionsForQuickDial;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.CheckBox check_WarnOnRemoveAllQuickDials;
		/// <summary>
		/// Blinks the legend's ringing LED every 500 ms. It is enabled only while the Phones tab is
		/// selected, as set by tcMain_SelectedIndexChanged and the tick handler itself.
		/// </summary>
		private System.Windows.Forms.Timer tmBLFBlink;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TabPage tpGlobal;
		private System.Windows.Forms.ListBox lbPagesCC;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.ListBox lbPagesVM;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.TabControl tcVMLogs;
		private System.Windows.Forms.TabPage tpCCPage1;
		private System.Windows.Forms.TabPage tpCCPage2;
		private System.Windows.Forms.TabPage tpVMPage1;
		private System.Windows.Forms.TabPage tpVMPage2;
		private System.Windows.Forms.TabPage tpVMPage3;
		private System.Windows.Forms.TabPage tpCCPage3;
		private System.Windows.Forms.TabPage tpCCPage4;
		private System.Windows.Forms.TabPage tpCCPage5;
		private System.Windows.Forms.TabPage tpCCPage6;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.ListBox lbPagesDir;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.TabControl tcDirectory;
		private System.Windows.Forms.TabPage tpDirPage1;
		private System.Windows.Forms.TabPage tpDirPage2;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.TabControl tcAll;
		private System.Windows.Forms.TabPage tpAppPage1;
		private System.Windows.Forms.CheckBox check_WarnOnRemoveAllPhones;
		private System.Windows.Forms.CheckBox check_WarnOnShowOnlyVIPSandNoVIPS;
		private System.Windows.Forms.CheckBox check_WarnOnExceedingMaxPhones;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel pPhoneStates;
		private System.Windows.Forms.PictureBox pbInvalid2;
		private System.Windows.Forms.PictureBox pbOOS2;
		private System.Windows.Forms.PictureBox pbDND2;
		private System.Windows.Forms.PictureBox pbInservice2;
		private System.Windows.Forms.PictureBox pbForwarded2;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Panel pCallStates;
		private System.Windows.Forms.PictureBox pbIdle;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.PictureBox pbOOS;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label labelDialing;
		private System.Windows.Forms.Label labelRinging;
		private System.Windows.Forms.Label labelConnected;
		private System.Windows.Forms.Label labelHold;
		private System.Windows.Forms.Label labelUnknown;
		private System.Windows.Forms.PictureBox pbUnknown;
		private System.Windows.Forms.PictureBox pbHold;
		private System.Windows.Forms.PictureBox pbConnected;
		private System.Windows.Forms.PictureBox pbAlerting;
		private System.Windows.Forms.PictureBox pbDialing;
		private System.Windows.Forms.ComboBox combo_ActionsForOosPhones;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.ComboBox combo_ActionsForInServicePhones;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.TabControl tcPhones;
		private System.Windows.Forms.ListBox lbPagesPhones;
		private System.Windows.Forms.ListBox lbPagesAll;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.ListBox lbPagesQD;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.TabControl tcQuickDial;
		private System.Windows.Forms.TabPage tpQuickPage1;
		private System.Windows.Forms.TabPage tpQuickPage2;
		private System.Windows.Forms.ComboBox cbPanelStyle;
		private System.Windows.Forms.ComboBox cbPanelSize;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox edMinimizeIdleTime;
		private System.Windows.Forms.CheckBox ckMinimizeOnIdle;
		private System.Windows.Forms.CheckBox check_PhonesShowTransferDlg;
		private System.Windows.Forms.Panel p_Phones_Legend;
		private System.Windows.Forms.Panel p_Phones_PhoneEntrySize;
		private System.Windows.Forms.Panel p_Phones_DisplayOptions;
		private System.Windows.Forms.Label label_30;
		private System.Windows.Forms.Label label_31;
		private System.Windows.Forms.Label label_32;
		private System.Windows.Forms.CheckBox ck_Phones_ShowLastNamesFirst;
		private System.Windows.Forms.CheckBox ck_Phones_HideNames;
		private System.Windows.Forms.CheckBox ck_Phones_HideOOSPhones;
		private System.Windows.Forms.CheckBox ck_Phones_HideInvalidPhones;
		private System.Windows.Forms.CheckBox ck_Phones_ListVIPsFirst;
		private System.Windows.Forms.CheckBox ck_Phones_ListVIPsOnly;
		private System.Windows.Forms.CheckBox ck_Phones_ShowSortBar;
		private System.Windows.Forms.CheckBox ck_Phones_ShowLegend;
		private System.Windows.Forms.RadioButton rb_Phones_Global;
		private System.Windows.Forms.RadioButton rb_Phones_ExtraLarge;
		private System.Windows.Forms.RadioButton rb_Phones_Large;
		private System.Windows.Forms.RadioButton rb_Phones_Medium;
		private System.Windows.Forms.RadioButton rb_Phones_Small;
		private System.Windows.Forms.TabPage tpPhones_DisplayOptions;
		private System.Windows.Forms.TabPage tpPhones_Confirm;
		private System.Windows.Forms.TabPage tpPhones_Actions;
		private System.Windows.Forms.TabPage tpPhones_Legend;
		private System.Windows.Forms.Label labelVMailOnly;
		private System.Windows.Forms.PictureBox pbVMailOnly;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.CheckBox ck_Directory_ShowSearchBar;
		private System.Windows.Forms.CheckBox ckPreserveParkedCalls;
		private System.Windows.Forms.CheckBox ckCCShowTransferDlg;
		private System.Windows.Forms.CheckBox checkBoxUseFullDID;

		/// <summary>
		/// Takes the settings object to edit and the image manager; neither is copied, so edits
		/// land on the caller's instances.
		/// </summary>
		public dlgApplicationOptions(TApplicationOptions Options, TImageManager ImageMgr)
		{
			m_AppOptions = Options;
			m_ImageMgr = ImageMgr;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent because it sets captions on controls that must
			// already exist. It also sets the page titles that the _Populate methods later copy
			// into the page lists.
			ml_UpdateControls();

			// The list is cleared and then filled with exactly ten entries; their positions fix
			// the indexes used by _PopulatePhones and tmBLFBlink_Tick.
			m_alBLF.Clear();
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.ledgray.png"));
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.ledblue.png"));
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.ledblack.png"));
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.ledyellow.png"));
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.ledred.png"));
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.ledwhite.png"));
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.leddarkgreen.png"));
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.ledunknown1.png"));
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.ledvip.png"));
			m_alBLF.Add(m_ImageMgr.GetImage("Phones.ledVMailOnly.png"));


			// Global becomes item 0 of cbModule, the position that cbModule_SelectedIndexChanged
			// treats as the Global tab.
			cbModule.Items.Add(MultiLang.ml.ml_string(807, "Global"));
		}

		/// <summary>
		/// Returns true only when the dialog closes with OK, after every group is written back and
		/// saved. Any other result skips all _Save methods, so m_AppOptions keeps its values.
		/// </summary>
		public bool Execute(FormModule InvokingModule)
		{
			// If null, select global tab
			int SelTab = -1;
			// A null module selects item 0, the Global entry added in the constructor.
			if(InvokingModule==null)
			{
				SelTab = 0;
			}
			else
			{
				// Otherwise, find phone and select it
				for(int i=0; i<cbModule.Items.Count; ++i)
				{
					// Matching compares object references; if no entry is the invoking module,
					// SelTab stays -1.
					if(cbModule.Items[i]==InvokingModule)
					{
						SelTab = i;
						break;
					}
				}
			}

			// With SelTab at -1 the combo shows no selection, and the handler below finds no
			// module type, so tcMain keeps its current tab.
			cbModule.SelectedIndex = SelTab;
			// Invoked directly so that the main tab follows the selection whether or not the
			// assignment above raised SelectedIndexChanged.
			cbModule_SelectedIndexChanged(this, null);

			// Each call loads one settings group into its controls, before ExecuteModal so the
			// user sees the stored values. _PopulatePhones also depends on m_alBLF, which the
			// constructor filled.
			_PopulateGlobal();
			_PopulateCallControl();
			_PopulateAccess();
			_PopulatePhones();
			_PopulateQuickDial();
			_PopulateDirectory();

			// Initial keyboard focus goes to the module chooser.
			ActiveControl = cbModule;

			// Cancel, whose button carries DialogResult.Cancel, returns here without copying any
			// control back. Camped calls deleted and greetings edited during the dialog have
			// already changed their objects.
			if(ExecuteModal()!=DialogResult.OK)
			{
				return false;
			}


			// Saving mirrors the populate order. Every group is copied from its controls before
			// the single m_AppOptions.Save call persists them together.
			_SaveGlobal();
			_SaveCallControl();
			_SaveAccess();
			_SavePhones();
			_SaveQuickDial();
			_SaveDirectory();

			m_AppOptions.Save();

			return true;
		}

		/// <summary>
		/// Fills the Global tab's page list and its two combos, then ends the booting phase.
		/// </summary>
		private void _PopulateGlobal()
		{
			// Populate list box
			lbPagesAll.Items.Clear();

			// tcAll has one page, so the list gets that title plus three _ filler rows, four rows
			// in all; lbPages_DrawItem draws the fillers as blank separator rows.
			for(int i=0; i<tcAll.TabCount; ++i)
			{
				lbPagesAll.Items.Add(tcAll.TabPages[i].Text);
			}
			for (int i = 1; i <= (3); ++i)
			{
				lbPagesAll.Items.Add("_");
			}


			// Row 0 is the only real page. lbPagesAll has no selection handler, so the selection
			// only affects drawing.
			lbPagesAll.SelectedIndex = 0;


			string Small = MultiLang.ml.ml_string(726, "Small");
			string Medium = MultiLang.ml.ml_string(725, "Medium");
			string Large = MultiLang.ml.ml_string(724, "Large");
			string XLarge = MultiLang.ml.ml_string(723, "Extra Large");

			// Item order defines the stored PanelSize: 0 Small, 1 Medium, 2 Large, 3 Extra Large.
			// The stored value must lie between -1 and 3, because ComboBox.SelectedIndex throws
			// for any index outside its items.
			cbPanelSize.Items.Clear();
			cbPanelSize.Items.Add(Small);
			cbPanelSize.Items.Add(Medium);
			cbPanelSize.Items.Add(Large);
			cbPanelSize.Items.Add(XLarge);

			cbPanelSize.SelectedIndex = m_AppOptions.Global.PanelSize;



			// Populate panel style combo box
			string BtnOnly = MultiLang.ml.ml_string(808, "Icon Only");
			string BtnOnlyWide = MultiLang.ml.ml_string(809, "Icon Only (Large Icon)");
			string BtnTextOnly = MultiLang.ml.ml_string(810, "Text Only");
			string BtnBtnText = MultiLang.ml.ml_string(811, "Icon and Text");

			// Item order defines the stored PanelStyle: 0 Icon Only, 1 Icon Only with a large
			// icon, 2 Text Only, 3 Icon and Text.
			cbPanelStyle.Items.Clear();
			cbPanelStyle.Items.Add(BtnOnly);
			cbPanelStyle.Items.Add(BtnOnlyWide);
			cbPanelStyle.Items.Add(BtnTextOnly);
			cbPanelStyle.Items.Add(BtnBtnText);

			cbPanelStyle.SelectedIndex = m_AppOptions.Global.PanelStyle;


			this.checkBoxUseFullDID.Checked = m_AppOptions.Global.UseFullDID;

			// m_bBooting starts true and turns false here, after Execute has already synced the
			// module selection.
			m_bBooting = false;
		}

		#region Populate and Save Functions
		/// <summary>
		/// Loads the call control group: check boxes, the two minute fields, the virtual ring
		/// numbers and the four double-click action combos.
		/// </summary>
		private void _PopulateCallControl()
		{
			// Populate list box
			lbPagesCC.Items.Clear();
			
			// No _ fillers are added here: tcCallControl has six pages, which already fills the
			// six rows that the other lists pad up to.
			for(int i=0; i<tcCallControl.TabCount; ++i)
			{
				lbPagesCC.Items.Add(tcCallControl.TabPages[i].Text);
			}
			lbPagesCC.SelectedIndex = 0;


			ckCCShowTransferDlg.Checked = m_AppOptions.CallControl.bShowTransferDlg;
			
			ckConfirmActiveCallsOnExit.Checked	= m_AppOptions.CallControl.bConfirmActiveCalls;
			ckConfirmEndCalls.Checked			= m_AppOptions.CallControl.bConfirmEndCalls;
			ckConfirmCampCallsBusy.Checked		= m_AppOptions.CallControl.bConfirmCampOnBusy;
			ckConfirmCampCallsAvail.Checked		= m_AppOptions.CallControl.bConfirmCampOnAvail;
			ckConfirmAddedToVRing.Checked = m_AppOptions.CallControl.bConfirmAddedToVRing;
			ckConfirmPickupOnActive.Checked = m_AppOptions.CallControl.bConfirmPickupOnActive;
			ckConfirmAnswerOnActive.Checked = m_AppOptions.CallControl.bConfirmAnswerOnActive;

			ckAutoSize.Checked			= m_AppOptions.CallControl.bAutoSize;
			ckMinimizeOnIdle.Checked	= m_AppOptions.CallControl.bMinimizeOnIdle;
			ckOnRingBringToFront.Checked = m_AppOptions.CallControl.bRingingBringToFront;
			ckOnAnsweredShowPhones.Checked	= m_AppOptions.CallControl.bAnsweredShowPhones;
			ckOnRingShowCallDisp.Checked = m_AppOptions.CallControl.bRingingShowCallDisp;
			ckMonitorLineAppearances.Checked = m_AppOptions.CallControl.bMonitorLineAppearances;
			ckAlertHeldCall.Checked = m_AppOptions.CallControl.bAlertHeldCalls;
			ckPreserveParkedCalls.Checked = m_AppOptions.CallControl.bPreserveParkedCalls;
			// Minute values are shown as integer text; _SaveCallControl parses them back and falls
			// back to 0 on bad input.
			edAlertHeldMinutes.Text = m_AppOptions.CallControl.nAlertHeldMinutes.ToString();
			edMinimizeIdleTime.Text = m_AppOptions.CallControl.nMinimizeIdleTime.ToString();

			// The list box holds its own copy of the entries. Adds and removes in the dialog leave
			// VRingNumbers unchanged until _SaveCallControl rewrites it on OK.
			lbVirtualRing.Items.Clear();
			for(int i=0; i<m_AppOptions.CallControl.VRingNumbers.Count; ++i)
			{
				lbVirtualRing.Items.Add(m_AppOptions.CallControl.VRingNumbers[i]);
			}



			// Captions are looked up once and shared across the combos. The position of each item,
			// not its text, is what gets stored.
			string strNone = MultiLang.ml.ml_string(805, "None");
			string strAnswer = MultiLang.ml.ml_string(812, "Answer");
			string strHold = MultiLang.ml.ml_string(174, "Hold");
			string strRedirect = MultiLang.ml.ml_string(813, "Redirect");
			string strXferToAny = MultiLang.ml.ml_string(814, "Transfer to Any");
			string strXferToImmed = MultiLang.ml.ml_string(815, "Transfer to Selected Phone (Immediate)");
			string strXferToSuper = MultiLang.ml.ml_string(1120, "Transfer to Selected Phone (Supervised)");
			string strXferToInter = MultiLang.ml.ml_string(1121, "Transfer to Selected Phone (Intercom)");
			string strXferToVM = MultiLang.ml.ml_string(1122, "Transfer to Selected Phone (Voice Mail)");
			string strEditCallNotes = MultiLang.ml.ml_string(816, "Edit Call Notes");
			string strResume = MultiLang.ml.ml_string(817, "Resume");
			string strEndCall = MultiLang.ml.ml_string(818, "End Call");
			

			// Ringing actions: 0 None, 1 Answer, 2 Hold, 3 Redirect; nDefaultOnRinging must be
			// between -1 and 3.
			cbCallDblClickRinging.Items.Clear();
			cbCallDblClickRinging.Items.Add(strNone);
			cbCallDblClickRinging.Items.Add(strAnswer);
			cbCallDblClickRinging.Items.Add(strHold);
			cbCallDblClickRinging.Items.Add(strRedirect);
			cbCallDblClickRinging.SelectedIndex = m_AppOptions.CallControl.nDefaultOnRinging;

			// Connected actions: 0 None, 1 Transfer to Any, 2 to 5 transfer to the selected phone
			// (immediate, supervised, intercom, voice mail), and 6 Edit Call Notes.
			cbCallDblClickActive.Items.Clear();
			cbCallDblClickActive.Items.Add(strNone);
			cbCallDblClickActive.Items.Add(strXferToAny);
			cbCallDblClickActive.Items.Add(strXferToImmed);
			cbCallDblClickActive.Items.Add(strXferToSuper);
			cbCallDblClickActive.Items.Add(strXferToInter);
			cbCallDblClickActive.Items.Add(strXferToVM);
			cbCallDblClickActive.Items.Add(strEditCallNotes);
			cbCallDblClickActive.SelectedIndex = m_AppOptions.CallControl.nDefaultOnConnected;

			// Held actions: 0 None, 1 Resume, 2 Edit Call Notes.
			cbCallDblClickHeld.Items.Clear();
			cbCallDblClickHeld.Items.Add(strNone);
			cbCallDblClickHeld.Items.Add(strResume);
			cbCallDblClickHeld.Items.Add(strEditCallNotes);
			cbCallDblClickHeld.SelectedIndex = m_AppOptions.CallControl.nDefaultOnHeld;

			// Dialing actions: 0 None, 1 End Call.
			cbCallDblClickDialing.Items.Clear();
			cbCallDblClickDialing.Items.Add(strNone);
			cbCallDblClickDialing.Items.Add(strEndCall);
			cbCallDblClickDialing.SelectedIndex = m_AppOptions.CallControl.nDefaultOnDialing;
		}

		/// <summary>
		/// Loads the phones group: page list, display options, entry size, confirmations,
		/// double-click actions and the LED images of the colour legend.
		/// </summary>
		private void _PopulatePhones()
		{
			// Populate list box
			lbPagesPhones.Items.Clear();
			for(int i=0; i<tcPhones.TabCount; ++i)
			{
				lbPagesPhones.Items.Add(tcPhones.TabPages[i].Text);
			}
			// tcPhones has four pages, so 6 - 4 = 2 filler rows pad the list to six. With six or
			// more pages the loop would not run at all.
			for(int i=1; i<=(6-tcPhones.TabCount); ++i)
			{
				lbPagesPhones.Items.Add("_");
			}
			lbPagesPhones.SelectedIndex = 0;

			ck_Phones_ShowSortBar.Checked = m_AppOptions.Phones.bShowSortBar;
			ck_Phones_ShowLegend.Checked = m_AppOptions.Phones.bShowLegend;

			// Maps the stored size to a radio button: -1 is Use Global Size, and 0 to 3 run from
			// Small to Extra Large. Any other value matches no case and leaves whichever button is
			// already checked; the designer checks rb_Phones_Global.
			switch(m_AppOptions.Phones.nPhoneButtonSize)
			{
			case -1:
				rb_Phones_Global.Checked = true;
				break;
			case 0:
				rb_Phones_Small.Checked = true;
				break;
			case 1:
				rb_Phones_Medium.Checked = true;
				break;
			case 2:
				rb_Phones_Large.Checked = true;
				break;
			case 3:
				rb_Phones_ExtraLarge.Checked = true;
				break;
			}

			ck_Phones_HideInvalidPhones.Checked = m_AppOptions.Phones.bHideInvalidPhones;
			ck_Phones_HideOOSPhones.Checked = m_AppOptions.Phones.bHideOOSPhones;
			ck_Phones_ListVIPsFirst.Checked = m_AppOptions.Phones.bListVIPsFirst;
			ck_Phones_ListVIPsOnly.Checked = m_AppOptions.Phones.bListVIPsOnly;
			ck_Phones_ShowLastNamesFirst.Checked = m_AppOptions.Phones.bShowLastNamesFirst;
			ck_Phones_HideNames.Checked = m_AppOptions.Phones.bHideNames;

			check_WarnOnExceedingMaxPhones.Checked = m_AppOptions.Phones.bWarnOnExceedingMaxPhones;
			check_WarnOnShowOnlyVIPSandNoVIPS.Checked = m_AppOptions.Phones.bWarnOnShowOnlyVIPs;
			check_WarnOnRemoveAllPhones.Checked = m_AppOptions.Phones.bWarnOnRemoveAllPhones;

			check_PhonesShowTransferDlg.Checked = m_AppOptions.Phones.bShowTransferDlg;


			// "Default double-click action for an out of service phone"		(732)
			// "Default double-click action for an in service phone"		(733)
			string strShowDetails =		MultiLang.ml.ml_string(283, "Show Details");
			string strRemovePhone =		MultiLang.ml.ml_string(288, "Remove Phone");
			string strDialUser =		MultiLang.ml.ml_string(285, "Dial User");
			string strImmedTransfer =   MultiLang.ml.ml_string(110, "Immediate Transfer");
			string strSupTransfer =		MultiLang.ml.ml_string(44, "Supervised Transfer");
			string strIntercomTransfer= MultiLang.ml.ml_string(798, "Intercom Transfer");
			string strVMTransfer =		MultiLang.ml.ml_string(799, "Voice Mail Transfer");
			// Out-of-service phones offer only 0 Show Details and 1 Remove Phone, so
			// nDefaultDBLClick_OOS must be between -1 and 1.
			combo_ActionsForOosPhones.Items.Clear();
			combo_ActionsForOosPhones.Items.Add(strShowDetails);
			combo_ActionsForOosPhones.Items.Add(strRemovePhone);
			combo_ActionsForOosPhones.SelectedIndex = m_AppOptions.Phones.nDefaultDBLClick_OOS;

			// In-service phones: 0 Show Details, 1 Remove Phone, 2 Dial User, 3 Immediate, 4
			// Supervised, 5 Intercom, 6 Voice Mail Transfer. The first two entries match the
			// out-of-service list, so indexes 0 and 1 mean the same action in both settings.
			combo_ActionsForInServicePhones.Items.Clear();
			combo_ActionsForInServicePhones.Items.Add(strShowDetails);
			combo_ActionsForInServicePhones.Items.Add(strRemovePhone);
			combo_ActionsForInServicePhones.Items.Add(strDialUser);
			combo_ActionsForInServicePhones.Items.Add(strImmedTransfer);
			combo_ActionsForInServicePhones.Items.Add(strSupTransfer);
			combo_ActionsForInServicePhones.Items.Add(strIntercomTransfer);
			combo_ActionsForInServicePhones.Items.Add(strVMTransfer);
			combo_ActionsForInServicePhones.SelectedIndex = m_AppOptions.Phones.nDefaultDBLClick_InService;



			// Legend samples use m_alBLF by fixed index. Invalid uses 7, the unknown LED; ringing
			// and dialing use 3, yellow; hold uses 1, blue. Connected uses 6, dark green; idle
			// uses 2, black; voice-mail-only uses 9. The blink timer later swaps pbAlerting's
			// image.
			pbUnknown.Image		= (Image) m_alBLF[7];
			pbAlerting.Image	= (Image) m_alBLF[3];
			pbDialing.Image		= (Image) m_alBLF[3];
			pbHold.Image		= (Image) m_alBLF[1];
			pbConnected.Image	= (Image) m_alBLF[6];
			pbIdle.Image		= (Image) m_alBLF[2];
			pbVMailOnly.Image = (Image)m_alBLF[9];

			// The out-of-service LED is a grayscaled copy of the gray image at index 0, made on
			// each populate call. Both OOS picture boxes share this one bitmap.
			Image imGray = Utils.CreateGrayscaledBitmap((Image) m_alBLF[0]);
			pbOOS.Image = imGray;
			pbOOS2.Image = imGray;

			// The do-not-disturb, in-service and forwarded samples all use the black LED at index
			// 2. Their picture boxes differ only by the red, light blue and orange backgrounds set
			// in InitializeComponent.
			pbDND2.Image		= (Image) m_alBLF[2];
			pbInservice2.Image	= (Image) m_alBLF[2];
			pbForwarded2.Image  = (Image) m_alBLF[2];
			pbInvalid2.Image	= (Image) m_alBLF[7];
		}

		/// <summary>
		/// Loads the voice mail and call log group: page list, permission and confirmation check
		/// boxes, and the two double-click combos.
		/// </summary>
		private void _PopulateAccess()
		{
			// Populate list box
			lbPagesVM.Items.Clear();
			for(int i=0; i<tcVMLogs.TabCount; ++i)
			{
				lbPagesVM.Items.Add(tcVMLogs.TabPages[i].Text);
			}
			// tcVMLogs has three pages, so 6 - 3 = 3 filler rows follow the real ones.
			for(int i=1; i<=(6-tcVMLogs.TabCount); ++i)
			{
				lbPagesVM.Items.Add("_");
			}
			lbPagesVM.SelectedIndex = 0;

			string strNone = MultiLang.ml.ml_string(805, "None");
			string strCallback = MultiLang.ml.ml_string(806, "Call Back");
			string strPlay = MultiLang.ml.ml_string(309, "Play");
			string strSave = MultiLang.ml.ml_string(366, "Save");
			string strDelete = MultiLang.ml.ml_string(341, "Delete");



			// Voice mail actions: 0 None, 1 Call Back, 2 Play, 3 Save, 4 Delete.
			cbDblClickVM.Items.Clear();
			cbDblClickVM.Items.Add(strNone);
			cbDblClickVM.Items.Add(strCallback);
			cbDblClickVM.Items.Add(strPlay);
			cbDblClickVM.Items.Add(strSave);
			cbDblClickVM.Items.Add(strDelete);

			// Call log actions reuse the first two captions, 0 None and 1 Call Back, so index 1
			// means Call Back in both settings.
			cbDblClickCallog.Items.Clear();
			cbDblClickCallog.Items.Add(strNone);
			cbDblClickCallog.Items.Add(strCallback);


			ckEnableDragDrop.Checked = m_AppOptions.Access.bEnableDragDrop;
			ckEnableVMPlay.Checked = m_AppOptions.Access.bEnableVMPlay;
			ckEnableVMDelete.Checked = m_AppOptions.Access.bEnableVMDelete;
			ckEnableVMSave.Checked = m_AppOptions.Access.bEnableVMSave;
			ckEnableVMChangePwd.Checked = m_AppOptions.Access.bEnableVMChangePwd;
			ckEnableVMForward.Checked = m_AppOptions.Access.bEnableVMForwarding;
			ckEnableLogDelete.Checked = m_AppOptions.Access.bEnableLogDelete;
			ckEnableCallback.Checked = m_AppOptions.Access.bEnableCallback;
			ckEnableMultiVM.Checked = m_AppOptions.Access.bEnableMultiVM;
			ckConfirmVMSave.Checked = m_AppOptions.Access.bConfirmVMSave;
			ckConfirmVMDelete.Checked = m_AppOptions.Access.bConfirmVMDelete;
			ckConfirmRemovePhone.Checked = m_AppOptions.Access.bConfirmRemovePhone;
			ckConfirmAuthenFailed.Checked = m_AppOptions.Access.bConfirmAuthFailed;
			ckConfirmLogDelete.Checked = m_AppOptions.Access.bConfirmLogDelete;
			ckConfirmAddDupPhones.Checked = m_AppOptions.Access.bConfirmAddDupPhones;

			// The selections are applied only after both combos are filled, because SelectedIndex
			// can only point at existing items.
			cbDblClickVM.SelectedIndex = m_AppOptions.Access.nDblClickVM;
			cbDblClickCallog.SelectedIndex = m_AppOptions.Access.nDblClickCallog;
		}

		/// <summary>
		/// Loads the Quick Dial group: page list, one confirmation and the double-click action.
		/// </summary>
		private void _PopulateQuickDial()
		{
			// Populate list box
			lbPagesQD.Items.Clear();
			for(int i=0; i<tcQuickDial.TabCount; ++i)
			{
				lbPagesQD.Items.Add(tcQuickDial.TabPages[i].Text);
			}
			// Two pages plus 6 - 2 = 4 filler rows.
			for(int i=1; i<=(6-tcQuickDial.TabCount); ++i)
			{
				lbPagesQD.Items.Add("_");
			}
			lbPagesQD.SelectedIndex = 0;

			check_WarnOnRemoveAllQuickDials.Checked = m_AppOptions.QuickDial.bWarnOnRemoveAll;

			string strDial = MultiLang.ml.ml_string(245, "Dial");
			string strEdit = MultiLang.ml.ml_string(85, "Edit");
			string strRemove = MultiLang.ml.ml_string(64, "Remove");
			// Quick Dial actions: 0 Dial, 1 Edit, 2 Remove. There is no None entry, so a stored -1
			// shows an empty selection.
			combo_ActionsForQuickDial.Items.Clear();
			combo_ActionsForQuickDial.Items.Add(strDial);
			combo_ActionsForQuickDial.Items.Add(strEdit);
			combo_ActionsForQuickDial.Items.Add(strRemove);
			combo_ActionsForQuickDial.SelectedIndex = m_AppOptions.QuickDial.nDefaultDBLClick;
		}

		/// <summary>
		/// Loads the directory group: page list, search bar and warning check boxes, and the two
		/// double-click combos.
		/// </summary>
		private void _PopulateDirectory()
		{
			// Populate list box
			lbPagesDir.Items.Clear();
			for(int i=0; i<tcDirectory.TabCount; ++i)
			{
				lbPagesDir.Items.Add(tcDirectory.TabPages[i].Text);
			}
			// Two pages plus 6 - 2 = 4 filler rows.
			for(int i=1; i<=(6-tcDirectory.TabCount); ++i)
			{
				lbPagesDir.Items.Add("_");
			}
			lbPagesDir.SelectedIndex = 0;

			checkWarnOnConAssMonitorAttempt.Checked = m_AppOptions.Directory.bWarnOnConAssMonitorAttempt;
			checkWarnOnDuplicatePhoneMonitor.Checked = m_AppOptions.Directory.bWarnOnDuplicatePhoneMonitor;
			checkWarnOnDuplicateExtension.Checked = m_AppOptions.Directory.bWarnOnDuplicateExtension;

			ck_Directory_ShowSearchBar.Checked = m_AppOptions.Directory.bShowSearchBar;


			string strShowOnly	= MultiLang.ml.ml_string(283, "Show Details"	);
			string strModify	= MultiLang.ml.ml_string(284, "Modify Entry"	);
			string strDial		= MultiLang.ml.ml_string(285, "Dial User"		);
			string strAddMon	= MultiLang.ml.ml_string(286, "Add to Phones (Monitor)"	);
			string strAddVM		= MultiLang.ml.ml_string(287, "Add to VoiceMail (Monitor)"	);
			// Entries without an extension get only 0 Show Details and 1 Modify Entry. Entries
			// with a valid extension add 2 Dial User, 3 Add to Phones and 4 Add to VoiceMail, so
			// the shared indexes stay aligned.
			combo_ActionsForEntryWithNoExt.Items.Clear();
			combo_ActionsForEntryWithNoExt.Items.Add(strShowOnly);
			combo_ActionsForEntryWithNoExt.Items.Add(strModify);
			combo_ActionsForEntryWithNoExt.SelectedIndex = m_AppOptions.Directory.nDefaultDBLClick_NoExt;

			combo_ActionsForEntryWithValidExt.Items.Clear();
			combo_ActionsForEntryWithValidExt.Items.Add(strShowOnly);
			combo_ActionsForEntryWithValidExt.Items.Add(strModify);
			combo_ActionsForEntryWithValidExt.Items.Add(strDial);
			combo_ActionsForEntryWithValidExt.Items.Add(strAddMon);
			combo_ActionsForEntryWithValidExt.Items.Add(strAddVM);
			combo_ActionsForEntryWithValidExt.SelectedIndex = m_AppOptions.Directory.nDefaultDBLClick_ValidExt;
		}
		#endregion

		#region Save Functions
		/// <summary>
		/// SelectedIndex is stored unchanged, so -1 is saved when no item is selected.
		/// </summary>
		private void _SaveGlobal()
		{
			m_AppOptions.Global.PanelSize = cbPanelSize.SelectedIndex;
			m_AppOptions.Global.PanelStyle = cbPanelStyle.SelectedIndex;
			m_AppOptions.Global.UseFullDID = this.checkBoxUseFullDID.Checked;
		}

		/// <summary>
		/// Copies the call control controls back into m_AppOptions.CallControl; the two minute
		/// fields are parsed first, each with its own fallback.
		/// </summary>
		private void _SaveCallControl()
		{
			try
			{
				// The text is parsed as a double and truncated toward zero, so 2.9 stores 2 and
				// -1.5 stores -1. Empty or non-numeric text throws, and the catch stores 0.
				// Parsing uses the current culture's number format.
				m_AppOptions.CallControl.nAlertHeldMinutes = (int) Convert.ToDouble(edAlertHeldMinutes.Text);
			}
			catch(System.Exception)
			{
				m_AppOptions.CallControl.nAlertHeldMinutes = 0;
			}
			try
			{
				// Same rule for the idle time: 10 stores 10, abc stores 0.
				m_AppOptions.CallControl.nMinimizeIdleTime = (int) Convert.ToDouble(edMinimizeIdleTime.Text);
			}
			catch(System.Exception)
			{
				m_AppOptions.CallControl.nMinimizeIdleTime = 0;
			}


			m_AppOptions.CallControl.bShowTransferDlg = ckCCShowTransferDlg.Checked;

			m_AppOptions.CallControl.bConfirmActiveCalls = ckConfirmActiveCallsOnExit.Checked;
			m_AppOptions.CallControl.bConfirmEndCalls = ckConfirmEndCalls.Checked;
			m_AppOptions.CallControl.bConfirmCampOnBusy = ckConfirmCampCallsBusy.Checked;
			m_AppOptions.CallControl.bConfirmCampOnAvail = ckConfirmCampCallsAvail.Checked;
			m_AppOptions.CallControl.bConfirmAddedToVRing = ckConfirmAddedToVRing.Checked;
			m_AppOptions.CallControl.bConfirmPickupOnActive	= ckConfirmPickupOnActive.Checked;
			m_AppOptions.CallControl.bConfirmAnswerOnActive	= ckConfirmAnswerOnActive.Checked;

			m_AppOptions.CallControl.bMonitorLineAppearances = ckMonitorLineAppearances.Checked;

			m_AppOptions.CallControl.bAutoSize = ckAutoSize.Checked;
			m_AppOptions.CallControl.bMinimizeOnIdle = ckMinimizeOnIdle.Checked;
			m_AppOptions.CallControl.bRingingBringToFront = ckOnRingBringToFront.Checked;
			m_AppOptions.CallControl.bAnsweredShowPhones = ckOnAnsweredShowPhones.Checked;
			m_AppOptions.CallControl.bRingingShowCallDisp = ckOnRingShowCallDisp.Checked;

			m_AppOptions.CallControl.bAlertHeldCalls = ckAlertHeldCall.Checked;
			m_AppOptions.CallControl.bPreserveParkedCalls = ckPreserveParkedCalls.Checked;

			// Combo indexes are saved directly and keep the item order defined in
			// _PopulateCallControl.
			m_AppOptions.CallControl.nDefaultOnRinging = cbCallDblClickRinging.SelectedIndex;
			m_AppOptions.CallControl.nDefaultOnConnected = cbCallDblClickActive.SelectedIndex;
			m_AppOptions.CallControl.nDefaultOnHeld = cbCallDblClickHeld.SelectedIndex;
			m_AppOptions.CallControl.nDefaultOnDialing = cbCallDblClickDialing.SelectedIndex;

			// The stored collection is replaced as a whole by the list box contents, so every add
			// and remove made in the dialog takes effect at once. The list order becomes the
			// stored order.
			m_AppOptions.CallControl.VRingNumbers.Clear();
			for(int i=0; i<lbVirtualRing.Items.Count; ++i)
			{
				m_AppOptions.CallControl.VRingNumbers.Add(lbVirtualRing.Items[i]);
			}
		}

		/// <summary>
		/// Each check box writes back the same field it was loaded from in _PopulateAccess.
		/// </summary>
		private void _SaveAccess()
		{
			m_AppOptions.Access.bEnableDragDrop = ckEnableDragDrop.Checked;
			m_AppOptions.Access.bEnableVMPlay = ckEnableVMPlay.Checked;
			m_AppOptions.Access.bEnableVMDelete = ckEnableVMDelete.Checked;
			m_AppOptions.Access.bEnableVMSave = ckEnableVMSave.Checked;
			m_AppOptions.Access.bEnableVMChangePwd = ckEnableVMChangePwd.Checked;
			m_AppOptions.Access.bEnableVMForwarding = ckEnableVMForward.Checked;
			m_AppOptions.Access.bEnableLogDelete = ckEnableLogDelete.Checked;
			m_AppOptions.Access.bEnableCallback = ckEnableCallback.Checked;
			m_AppOptions.Access.bEnableMultiVM = ckEnableMultiVM.Checked;
			m_AppOptions.Access.bConfirmVMSave = ckConfirmVMSave.Checked;
			m_AppOptions.Access.bConfirmVMDelete = ckConfirmVMDelete.Checked;
			m_AppOptions.Access.bConfirmRemovePhone = ckConfirmRemovePhone.Checked;
			m_AppOptions.Access.bConfirmAuthFailed = ckConfirmAuthenFailed.Checked;
			m_AppOptions.Access.bConfirmLogDelete = ckConfirmLogDelete.Checked;
			m_AppOptions.Access.bConfirmAddDupPhones = ckConfirmAddDupPhones.Checked;

			// Indexes follow the combo orders built in _PopulateAccess.
			m_AppOptions.Access.nDblClickVM = cbDblClickVM.SelectedIndex;
			m_AppOptions.Access.nDblClickCallog = cbDblClickCallog.SelectedIndex;
		}

		/// <summary>
		/// Writes the phones group back; the radio buttons are folded into one size number.
		/// </summary>
		private void _SavePhones()
		{
			// Monitor Phones
			m_AppOptions.Phones.bWarnOnExceedingMaxPhones = check_WarnOnExceedingMaxPhones.Checked;
			m_AppOptions.Phones.bWarnOnShowOnlyVIPs = check_WarnOnShowOnlyVIPSandNoVIPS.Checked;
			m_AppOptions.Phones.bWarnOnRemoveAllPhones = check_WarnOnRemoveAllPhones.Checked;

			m_AppOptions.Phones.bShowTransferDlg = check_PhonesShowTransferDlg.Checked;
			m_AppOptions.Phones.nDefaultDBLClick_OOS = combo_ActionsForOosPhones.SelectedIndex;
			m_AppOptions.Phones.nDefaultDBLClick_InService = combo_ActionsForInServicePhones.SelectedIndex;

			m_AppOptions.Phones.bHideInvalidPhones = ck_Phones_HideInvalidPhones.Checked;
			m_AppOptions.Phones.bHideOOSPhones = ck_Phones_HideOOSPhones.Checked;
			m_AppOptions.Phones.bListVIPsFirst = ck_Phones_ListVIPsFirst.Checked;
			m_AppOptions.Phones.bListVIPsOnly = ck_Phones_ListVIPsOnly.Checked;
			m_AppOptions.Phones.bShowLastNamesFirst = ck_Phones_ShowLastNamesFirst.Checked;
			m_AppOptions.Phones.bHideNames = ck_Phones_HideNames.Checked;

			m_AppOptions.Phones.bShowSortBar = ck_Phones_ShowSortBar.Checked;
			m_AppOptions.Phones.bShowLegend  = ck_Phones_ShowLegend.Checked;

			// Radio buttons that share p_Phones_PhoneEntrySize are mutually exclusive, so at most
			// one branch applies. Small to Extra Large save 0 to 3 and Use Global Size saves -1,
			// the reverse of the switch in _PopulatePhones. If no button is checked, the stored
			// size stays unchanged.
			if(rb_Phones_Small.Checked)
			{
				m_AppOptions.Phones.nPhoneButtonSize = 0;
			}
			else if(rb_Phones_Medium.Checked)
			{
				m_AppOptions.Phones.nPhoneButtonSize = 1;
			}
			else if(rb_Phones_Large.Checked)
			{
				m_AppOptions.Phones.nPhoneButtonSize = 2;
			}
			else if(rb_Phones_ExtraLarge.Checked)
			{
				m_AppOptions.Phones.nPhoneButtonSize = 3;
			}
			else if(rb_Phones_Global.Checked)
			{
				m_AppOptions.Phones.nPhoneButtonSize = -1;
			}
		}

		/// <summary>
		/// The Quick Dial index follows the Dial, Edit, Remove order from _PopulateQuickDial.
		/// </summary>
		private void _SaveQuickDial()
		{
			m_AppOptions.QuickDial.bWarnOnRemoveAll = check_WarnOnRemoveAllQuickDials.Checked;
			m_AppOptions.QuickDial.nDefaultDBLClick = combo_ActionsForQuickDial.SelectedIndex;
		}

		/// <summary>
		/// The directory indexes follow the combo orders built in _PopulateDirectory.
		/// </summary>
		private void _SaveDirectory()
		{
			m_AppOptions.Directory.bShowSearchBar = ck_Directory_ShowSearchBar.Checked;

			m_AppOptions.Directory.bWarnOnConAssMonitorAttempt = checkWarnOnConAssMonitorAttempt.Checked;
			m_AppOptions.Directory.bWarnOnDuplicatePhoneMonitor = checkWarnOnDuplicatePhoneMonitor.Checked;
			m_AppOptions.Directory.bWarnOnDuplicateExtension = checkWarnOnDuplicateExtension.Checked;

			m_AppOptions.Directory.nDefaultDBLClick_NoExt = combo_ActionsForEntryWithNoExt.SelectedIndex;
			m_AppOptions.Directory.nDefaultDBLClick_ValidExt = combo_ActionsForEntryWithValidExt.SelectedIndex;
		}

		#endregion

		/// <summary>
		/// The image list and blink timer were both created with components, so disposing the
		/// container here releases them before the base form is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgApplicationOptions));
            this.btCampDelete = new System.Windows.Forms.Button();
            this.lbCampedCalls = new System.Windows.Forms.ListBox();
            this.edVRingNumber = new System.Windows.Forms.TextBox();
            this.btAddVRing = new System.Windows.Forms.Button();
            this.btRemoveVRing = new System.Windows.Forms.Button();
            this.lbVirtualRing = new System.Windows.Forms.ListBox();
            this.cbCallDblClickHeld = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbCallDblClickActive = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCallDblClickRinging = new System.Windows.Forms.ComboBox();
            this.txtDefaultCallDblClick = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.ckMonitorLineAppearances = new System.Windows.Forms.CheckBox();
            this.ckAutoSize = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.edAlertHeldMinutes = new System.Windows.Forms.TextBox();
            this.ckAlertHeldCall = new System.Windows.Forms.CheckBox();
            this.ckOnRingShowCallDisp = new System.Windows.Forms.CheckBox();
            this.ckOnAnsweredShowPhones = new System.Windows.Forms.CheckBox();
            this.ckOnRingBringToFront = new System.Windows.Forms.CheckBox();
            this.ckConfirmPickupOnActive = new System.Windows.Forms.CheckBox();
            this.ckConfirmAddedToVRing = new System.Windows.Forms.CheckBox();
            this.ckConfirmCampCallsAvail = new System.Windows.Forms.CheckBox();
            this.ckConfirmCampCallsBusy = new System.Windows.Forms.CheckBox();
            this.ckConfirmEndCalls = new System.Windows.Forms.CheckBox();
            this.ckConfirmActiveCallsOnExit = new System.Windows.Forms.CheckBox();
            this.btEditGreeting = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ckConfirmAnswerOnActive = new System.Windows.Forms.CheckBox();
            this.pnCampedCalls = new System.Windows.Forms.Panel();
            this.pnDblClick = new System.Windows.Forms.Panel();
            this.ckCCShowTransferDlg = new System.Windows.Forms.CheckBox();
            this.cbCallDblClickDialing = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pnVirtualRing = new System.Windows.Forms.Panel();
            this.pnGreetings = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lbGreetings = new System.Windows.Forms.ListBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbPagesCC = new System.Windows.Forms.ListBox();
            this.tcCallControl = new System.Windows.Forms.TabControl();
            this.tpCCPage1 = new System.Windows.Forms.TabPage();
            this.ckPreserveParkedCalls = new System.Windows.Forms.CheckBox();
            this.edMinimizeIdleTime = new System.Windows.Forms.TextBox();
            this.ckMinimizeOnIdle = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tpCCPage2 = new System.Windows.Forms.TabPage();
            this.label30 = new System.Windows.Forms.Label();
            this.tpCCPage3 = new System.Windows.Forms.TabPage();
            this.tpCCPage4 = new System.Windows.Forms.TabPage();
            this.tpCCPage5 = new System.Windows.Forms.TabPage();
            this.tpCCPage6 = new System.Windows.Forms.TabPage();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpCallControl = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tpPhones = new System.Windows.Forms.TabPage();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lbPagesPhones = new System.Windows.Forms.ListBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.tcPhones = new System.Windows.Forms.TabControl();
            this.tpPhones_DisplayOptions = new System.Windows.Forms.TabPage();
            this.p_Phones_DisplayOptions = new System.Windows.Forms.Panel();
            this.ck_Phones_ShowLastNamesFirst = new System.Windows.Forms.CheckBox();
            this.ck_Phones_HideNames = new System.Windows.Forms.CheckBox();
            this.ck_Phones_HideOOSPhones = new System.Windows.Forms.CheckBox();
            this.ck_Phones_HideInvalidPhones = new System.Windows.Forms.CheckBox();
            this.ck_Phones_ListVIPsFirst = new System.Windows.Forms.CheckBox();
            this.ck_Phones_ListVIPsOnly = new System.Windows.Forms.CheckBox();
            this.label_32 = new System.Windows.Forms.Label();
            this.p_Phones_PhoneEntrySize = new System.Windows.Forms.Panel();
            this.rb_Phones_Global = new System.Windows.Forms.RadioButton();
            this.rb_Phones_ExtraLarge = new System.Windows.Forms.RadioButton();
            this.rb_Phones_Large = new System.Windows.Forms.RadioButton();
            this.rb_Phones_Medium = new System.Windows.Forms.RadioButton();
            this.rb_Phones_Small = new System.Windows.Forms.RadioButton();
            this.label_31 = new System.Windows.Forms.Label();
            this.p_Phones_Legend = new System.Windows.Forms.Panel();
            this.ck_Phones_ShowSortBar = new System.Windows.Forms.CheckBox();
            this.ck_Phones_ShowLegend = new System.Windows.Forms.CheckBox();
            this.label_30 = new System.Windows.Forms.Label();
            this.tpPhones_Actions = new System.Windows.Forms.TabPage();
            this.check_PhonesShowTransferDlg = new System.Windows.Forms.CheckBox();
            this.combo_ActionsForOosPhones = new System.Windows.Forms.ComboBox();
            this.combo_ActionsForInServicePhones = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tpPhones_Confirm = new System.Windows.Forms.TabPage();
            this.check_WarnOnShowOnlyVIPSandNoVIPS = new System.Windows.Forms.CheckBox();
            this.check_WarnOnRemoveAllPhones = new System.Windows.Forms.CheckBox();
            this.check_WarnOnExceedingMaxPhones = new System.Windows.Forms.CheckBox();
            this.tpPhones_Legend = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pPhoneStates = new System.Windows.Forms.Panel();
            this.pbInvalid2 = new System.Windows.Forms.PictureBox();
            this.pbOOS2 = new System.Windows.Forms.PictureBox();
            this.pbDND2 = new System.Windows.Forms.PictureBox();
            this.pbInservice2 = new System.Windows.Forms.PictureBox();
            this.pbForwarded2 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pCallStates = new System.Windows.Forms.Panel();
            this.labelVMailOnly = new System.Windows.Forms.Label();
            this.pbVMailOnly = new System.Windows.Forms.PictureBox();
            this.pbIdle = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pbOOS = new System.Windows.Forms.PictureBox();
            this.label23 = new System.Windows.Forms.Label();
            this.labelDialing = new System.Windows.Forms.Label();
            this.labelRinging = new System.Windows.Forms.Label();
            this.labelConnected = new System.Windows.Forms.Label();
            this.labelHold = new System.Windows.Forms.Label();
            this.labelUnknown = new System.Windows.Forms.Label();
            this.pbUnknown = new System.Windows.Forms.PictureBox();
            this.pbHold = new System.Windows.Forms.PictureBox();
            this.pbConnected = new System.Windows.Forms.PictureBox();
            this.pbAlerting = new System.Windows.Forms.PictureBox();
            this.pbDialing = new System.Windows.Forms.PictureBox();
            this.tpAccess = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lbPagesVM = new System.Windows.Forms.ListBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tcVMLogs = new System.Windows.Forms.TabControl();
            this.tpVMPage1 = new System.Windows.Forms.TabPage();
            this.ckEnableVMPlay = new System.Windows.Forms.CheckBox();
            this.ckEnableDragDrop = new System.Windows.Forms.CheckBox();
            this.ckEnableVMForward = new System.Windows.Forms.CheckBox();
            this.ckEnableVMChangePwd = new System.Windows.Forms.CheckBox();
            this.ckEnableLogDelete = new System.Windows.Forms.CheckBox();
            this.ckEnableCallback = new System.Windows.Forms.CheckBox();
            this.ckEnableMultiVM = new System.Windows.Forms.CheckBox();
            this.ckEnableVMSave = new System.Windows.Forms.CheckBox();
            this.ckEnableVMDelete = new System.Windows.Forms.CheckBox();
            this.tpVMPage2 = new System.Windows.Forms.TabPage();
            this.ckConfirmAddDupPhones = new System.Windows.Forms.CheckBox();
            this.ckConfirmLogDelete = new System.Windows.Forms.CheckBox();
            this.ckConfirmAuthenFailed = new System.Windows.Forms.CheckBox();
            this.ckConfirmRemovePhone = new System.Windows.Forms.CheckBox();
            this.ckConfirmVMDelete = new System.Windows.Forms.CheckBox();
            this.ckConfirmVMSave = new System.Windows.Forms.CheckBox();
            this.tpVMPage3 = new System.Windows.Forms.TabPage();
            this.cbDblClickCallog = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbDblClickVM = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tpDirectory = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbPagesDir = new System.Windows.Forms.ListBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tcDirectory = new System.Windows.Forms.TabControl();
            this.tpDirPage1 = new System.Windows.Forms.TabPage();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.ck_Directory_ShowSearchBar = new System.Windows.Forms.CheckBox();
            this.checkWarnOnDuplicateExtension = new System.Windows.Forms.CheckBox();
            this.checkWarnOnDuplicatePhoneMonitor = new System.Windows.Forms.CheckBox();
            this.checkWarnOnConAssMonitorAttempt = new System.Windows.Forms.CheckBox();
            this.tpDirPage2 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.combo_ActionsForEntryWithValidExt = new System.Windows.Forms.ComboBox();
            this.combo_ActionsForEntryWithNoExt = new System.Windows.Forms.ComboBox();
            this.tpQuickDial = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lbPagesQD = new System.Windows.Forms.ListBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.tcQuickDial = new System.Windows.Forms.TabControl();
            this.tpQuickPage1 = new System.Windows.Forms.TabPage();
            this.check_WarnOnRemoveAllQuickDials = new System.Windows.Forms.CheckBox();
            this.tpQuickPage2 = new System.Windows.Forms.TabPage();
            this.combo_ActionsForQuickDial = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tpGlobal = new System.Windows.Forms.TabPage();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lbPagesAll = new System.Windows.Forms.ListBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tcAll = new System.Windows.Forms.TabControl();
            this.tpAppPage1 = new System.Windows.Forms.TabPage();
            this.checkBoxUseFullDID = new System.Windows.Forms.CheckBox();
            this.cbPanelStyle = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cbPanelSize = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbModule = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tmBLFBlink = new System.Windows.Forms.Timer(this.components);
            this.ClientArea.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnCampedCalls.SuspendLayout();
            this.pnDblClick.SuspendLayout();
            this.pnVirtualRing.SuspendLayout();
            this.pnGreetings.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tcCallControl.SuspendLayout();
            this.tpCCPage1.SuspendLayout();
            this.tpCCPage2.SuspendLayout();
            this.tpCCPage3.SuspendLayout();
            this.tpCCPage4.SuspendLayout();
            this.tpCCPage5.SuspendLayout();
            this.tpCCPage6.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpCallControl.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tpPhones.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.tcPhones.SuspendLayout();
            this.tpPhones_DisplayOptions.SuspendLayout();
            this.p_Phones_DisplayOptions.SuspendLayout();
            this.p_Phones_PhoneEntrySize.SuspendLayout();
            this.p_Phones_Legend.SuspendLayout();
            this.tpPhones_Actions.SuspendLayout();
            this.tpPhones_Confirm.SuspendLayout();
            this.tpPhones_Legend.SuspendLayout();
            this.pPhoneStates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInvalid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOOS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDND2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInservice2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbForwarded2)).BeginInit();
            this.pCallStates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVMailOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIdle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUnknown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlerting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDialing)).BeginInit();
            this.tpAccess.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tcVMLogs.SuspendLayout();
            this.tpVMPage1.SuspendLayout();
            this.tpVMPage2.SuspendLayout();
            this.tpVMPage3.SuspendLayout();
            this.tpDirectory.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tcDirectory.SuspendLayout();
            this.tpDirPage1.SuspendLayout();
            this.tpDirPage2.SuspendLayout();
            this.tpQuickDial.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tcQuickDial.SuspendLayout();
            this.tpQuickPage1.SuspendLayout();
            this.tpQuickPage2.SuspendLayout();
            this.tpGlobal.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tcAll.SuspendLayout();
            this.tpAppPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClientArea
            // 
            this.ClientArea.Controls.Add(this.panel4);
            this.ClientArea.Controls.Add(this.panel2);
            resources.ApplyResources(this.ClientArea, "ClientArea");
            // 
            // btCampDelete
            // 
            this.btCampDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            resources.ApplyResources(this.btCampDelete, "btCampDelete");
            this.btCampDelete.ForeColor = System.Drawing.Color.White;
            this.btCampDelete.Name = "btCampDelete";
            this.btCampDelete.UseVisualStyleBackColor = false;
            this.btCampDelete.Click += new System.EventHandler(this.btCampDelete_Click);
            // 
            // lbCampedCalls
            // 
            this.lbCampedCalls.BackColor = System.Drawing.Color.White;
            this.lbCampedCalls.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.lbCampedCalls, "lbCampedCalls");
            this.lbCampedCalls.Name = "lbCampedCalls";
            this.lbCampedCalls.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbCampedCalls_DrawItem);
            this.lbCampedCalls.SelectedIndexChanged += new System.EventHandler(this.lbCampedCalls_SelectedIndexChanged);
            // 
            // edVRingNumber
            // 
            this.edVRingNumber.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.edVRingNumber, "edVRingNumber");
            this.edVRingNumber.Name = "edVRingNumber";
            this.edVRingNumber.TextChanged += new System.EventHandler(this.edVRingNumber_TextChanged);
            this.edVRingNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edVRingNumber_KeyPress);
            // 
            // btAddVRing
            // 
            this.btAddVRing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            resources.ApplyResources(this.btAddVRing, "btAddVRing");
            this.btAddVRing.ForeColor = System.Drawing.Color.White;
            this.btAddVRing.Name = "btAddVRing";
            this.btAddVRing.UseVisualStyleBackColor = false;
            this.btAddVRing.Click += new System.EventHandler(this.btAddVRing_Click);
            // 
            // btRemoveVRing
            // 
            this.btRemoveVRing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            resources.ApplyResources(this.btRemoveVRing, "btRemoveVRing");
            this.btRemoveVRing.ForeColor = System.Drawing.Color.White;
            this.btRemoveVRing.Name = "btRemoveVRing";
            this.btRemoveVRing.UseVisualStyleBackColor = false;
            this.btRemoveVRing.Click += new System.EventHandler(this.btRemoveVRing_Click);
            // 
            // lbVirtualRing
            // 
            this.lbVirtualRing.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lbVirtualRing, "lbVirtualRing");
            this.lbVirtualRing.Name = "lbVirtualRing";
            this.lbVirtualRing.SelectedIndexChanged += new System.EventHandler(this.lbVirtualRing_SelectedIndexChanged);
            // 
            // cbCallDblClickHeld
            // 
            this.cbCallDblClickHeld.BackColor = System.Drawing.Color.White;
            this.cbCallDblClickHeld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCallDblClickHeld, "cbCallDblClickHeld");
            this.cbCallDblClickHeld.Name = "cbCallDblClickHeld";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // cbCallDblClickActive
            // 
            this.cbCallDblClickActive.BackColor = System.Drawing.Color.White;
            this.cbCallDblClickActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCallDblClickActive, "cbCallDblClickActive");
            this.cbCallDblClickActive.Name = "cbCallDblClickActive";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // cbCallDblClickRinging
            // 
            this.cbCallDblClickRinging.BackColor = System.Drawing.Color.White;
            this.cbCallDblClickRinging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCallDblClickRinging, "cbCallDblClickRinging");
            this.cbCallDblClickRinging.Name = "cbCallDblClickRinging";
            // 
            // txtDefaultCallDblClick
            // 
            resources.ApplyResources(this.txtDefaultCallDblClick, "txtDefaultCallDblClick");
            this.txtDefaultCallDblClick.ForeColor = System.Drawing.Color.Black;
            this.txtDefaultCallDblClick.Name = "txtDefaultCallDblClick";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.panel2.Controls.Add(this.btCancel);
            this.panel2.Controls.Add(this.btOk);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.ForeColor = System.Drawing.Color.White;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOk
            // 
            this.btOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.ForeColor = System.Drawing.Color.White;
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = false;
            // 
            // ckMonitorLineAppearances
            // 
            this.ckMonitorLineAppearances.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ckMonitorLineAppearances, "ckMonitorLineAppearances");
            this.ckMonitorLineAppearances.ForeColor = System.Drawing.Color.Black;
            this.ckMonitorLineAppearances.Name = "ckMonitorLineAppearances";
            this.ckMonitorLineAppearances.UseVisualStyleBackColor = false;
            // 
            // ckAutoSize
            // 
            this.ckAutoSize.BackColor = System.Drawing.Color.Transparent;
            this.ckAutoSize.Checked = true;
            this.ckAutoSize.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ckAutoSize, "ckAutoSize");
            this.ckAutoSize.ForeColor = System.Drawing.Color.Black;
            this.ckAutoSize.Name = "ckAutoSize";
            this.ckAutoSize.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // edAlertHeldMinutes
            // 
            resources.ApplyResources(this.edAlertHeldMinutes, "edAlertHeldMinutes");
            this.edAlertHeldMinutes.Name = "edAlertHeldMinutes";
            // 
            // ckAlertHeldCall
            // 
            this.ckAlertHeldCall.BackColor = System.Drawing.Color.Transparent;
            this.ckAlertHeldCall.Checked = true;
            this.ckAlertHeldCall.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ckAlertHeldCall, "ckAlertHeldCall");
            this.ckAlertHeldCall.ForeColor = System.Drawing.Color.Black;
            this.ckAlertHeldCall.Name = "ckAlertHeldCall";
            this.ckAlertHeldCall.UseVisualStyleBackColor = false;
            // 
            // ckOnRingShowCallDisp
            // 
            this.ckOnRingShowCallDisp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ckOnRingShowCallDisp, "ckOnRingShowCallDisp");
            this.ckOnRingShowCallDisp.ForeColor = System.Drawing.Color.Black;
            this.ckOnRingShowCallDisp.Name = "ckOnRingShowCallDisp";
            this.ckOnRingShowCallDisp.UseVisualStyleBackColor = false;
            // 
            // ckOnAnsweredShowPhones
            // 
            this.ckOnAnsweredShowPhones.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ckOnAnsweredShowPhones, "ckOnAnsweredShowPhones");
            this.ckOnAnsweredShowPhones.ForeColor = System.Drawing.Color.Black;
            this.ckOnAnsweredShowPhones.Name = "ckOnAnsweredShowPhones";
            this.ckOnAnsweredShowPhones.UseVisualStyleBackColor = false;
            // 
            // ckOnRingBringToFront
            // 
            this.ckOnRingBringToFront.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ckOnRingBringToFront, "ckOnRingBringToFront");
            this.ckOnRingBringToFront.ForeColor = System.Drawing.Color.Black;
            this.ckOnRingBringToFront.Name = "ckOnRingBringToFront";
            this.ckOnRingBringToFront.UseVisualStyleBackColor = false;
            // 
            // ckConfirmPickupOnActive
            // 
            resources.ApplyResources(this.ckConfirmPickupOnActive, "ckConfirmPickupOnActive");
            this.ckConfirmPickupOnActive.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmPickupOnActive.Name = "ckConfirmPickupOnActive";
            // 
            // ckConfirmAddedToVRing
            // 
            resources.ApplyResources(this.ckConfirmAddedToVRing, "ckConfirmAddedToVRing");
            this.ckConfirmAddedToVRing.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmAddedToVRing.Name = "ckConfirmAddedToVRing";
            // 
            // ckConfirmCampCallsAvail
            // 
            resources.ApplyResources(this.ckConfirmCampCallsAvail, "ckConfirmCampCallsAvail");
            this.ckConfirmCampCallsAvail.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmCampCallsAvail.Name = "ckConfirmCampCallsAvail";
            // 
            // ckConfirmCampCallsBusy
            // 
            resources.ApplyResources(this.ckConfirmCampCallsBusy, "ckConfirmCampCallsBusy");
            this.ckConfirmCampCallsBusy.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmCampCallsBusy.Name = "ckConfirmCampCallsBusy";
            // 
            // ckConfirmEndCalls
            // 
            resources.ApplyResources(this.ckConfirmEndCalls, "ckConfirmEndCalls");
            this.ckConfirmEndCalls.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmEndCalls.Name = "ckConfirmEndCalls";
            // 
            // ckConfirmActiveCallsOnExit
            // 
            resources.ApplyResources(this.ckConfirmActiveCallsOnExit, "ckConfirmActiveCallsOnExit");
            this.ckConfirmActiveCallsOnExit.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmActiveCallsOnExit.Name = "ckConfirmActiveCallsOnExit";
            // 
            // btEditGreeting
            // 
            this.btEditGreeting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
            resources.ApplyResources(this.btEditGreeting, "btEditGreeting");
            this.btEditGreeting.ForeColor = System.Drawing.Color.White;
            this.btEditGreeting.Name = "btEditGreeting";
            this.btEditGreeting.UseVisualStyleBackColor = false;
            this.btEditGreeting.Click += new System.EventHandler(this.btEditGreeting_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // ckConfirmAnswerOnActive
            // 
            resources.ApplyResources(this.ckConfirmAnswerOnActive, "ckConfirmAnswerOnActive");
            this.ckConfirmAnswerOnActive.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmAnswerOnActive.Name = "ckConfirmAnswerOnActive";
            // 
            // pnCampedCalls
            // 
            this.pnCampedCalls.BackColor = System.Drawing.Color.White;
            this.pnCampedCalls.Controls.Add(this.btCampDelete);
            this.pnCampedCalls.Controls.Add(this.lbCampedCalls);
            this.pnCampedCalls.Controls.Add(this.label6);
            resources.ApplyResources(this.pnCampedCalls, "pnCampedCalls");
            this.pnCampedCalls.Name = "pnCampedCalls";
            // 
            // pnDblClick
            // 
            this.pnDblClick.BackColor = System.Drawing.Color.White;
            this.pnDblClick.Controls.Add(this.ckCCShowTransferDlg);
            this.pnDblClick.Controls.Add(this.cbCallDblClickDialing);
            this.pnDblClick.Controls.Add(this.label9);
            this.pnDblClick.Controls.Add(this.cbCallDblClickHeld);
            this.pnDblClick.Controls.Add(this.label2);
            this.pnDblClick.Controls.Add(this.cbCallDblClickRinging);
            this.pnDblClick.Controls.Add(this.txtDefaultCallDblClick);
            this.pnDblClick.Controls.Add(this.label3);
            this.pnDblClick.Controls.Add(this.cbCallDblClickActive);
            resources.ApplyResources(this.pnDblClick, "pnDblClick");
            this.pnDblClick.Name = "pnDblClick";
            // 
            // ckCCShowTransferDlg
            // 
            resources.ApplyResources(this.ckCCShowTransferDlg, "ckCCShowTransferDlg");
            this.ckCCShowTransferDlg.Name = "ckCCShowTransferDlg";
            // 
            // cbCallDblClickDialing
            // 
            this.cbCallDblClickDialing.BackColor = System.Drawing.Color.White;
            this.cbCallDblClickDialing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCallDblClickDialing, "cbCallDblClickDialing");
            this.cbCallDblClickDialing.Name = "cbCallDblClickDialing";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // pnVirtualRing
            // 
            this.pnVirtualRing.BackColor = System.Drawing.Color.White;
            this.pnVirtualRing.Controls.Add(this.btAddVRing);
            this.pnVirtualRing.Controls.Add(this.lbVirtualRing);
            this.pnVirtualRing.Controls.Add(this.edVRingNumber);
            this.pnVirtualRing.Controls.Add(this.btRemoveVRing);
            this.pnVirtualRing.Controls.Add(this.label5);
            resources.ApplyResources(this.pnVirtualRing, "pnVirtualRing");
            this.pnVirtualRing.Name = "pnVirtualRing";
            // 
            // pnGreetings
            // 
            this.pnGreetings.BackColor = System.Drawing.Color.White;
            this.pnGreetings.Controls.Add(this.label8);
            this.pnGreetings.Controls.Add(this.lbGreetings);
            this.pnGreetings.Controls.Add(this.btEditGreeting);
            this.pnGreetings.Controls.Add(this.label7);
            resources.ApplyResources(this.pnGreetings, "pnGreetings");
            this.pnGreetings.Name = "pnGreetings";
            // 
            // checkBoxUseFullDID
            // 
            resources.ApplyResources(this.checkBoxUseFullDID, "checkBoxUseFullDID");
            this.checkBoxUseFullDID.Name = "checkBoxUseFullDID";
            this.checkBoxUseFullDID.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // lbGreetings
            // 
            this.lbGreetings.BackColor = System.Drawing.Color.White;
            this.lbGreetings.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.lbGreetings, "lbGreetings");
            this.lbGreetings.Name = "lbGreetings";
            this.lbGreetings.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbGreetings_DrawItem);
            this.lbGreetings.SelectedIndexChanged += new System.EventHandler(this.lbGreetings_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightGray;
            this.panel3.Controls.Add(this.lbPagesCC);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lbPagesCC
            // 
            this.lbPagesCC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.lbPagesCC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lbPagesCC, "lbPagesCC");
            this.lbPagesCC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbPagesCC.ForeColor = System.Drawing.Color.Black;
            this.lbPagesCC.MultiColumn = true;
            this.lbPagesCC.Name = "lbPagesCC";
            this.lbPagesCC.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbPages_DrawItem);
            this.lbPagesCC.SelectedIndexChanged += new System.EventHandler(this.lbPagesCC_SelectedIndexChanged);
            // 
            // tcCallControl
            // 
            this.tcCallControl.Controls.Add(this.tpCCPage1);
            this.tcCallControl.Controls.Add(this.tpCCPage2);
            this.tcCallControl.Controls.Add(this.tpCCPage3);
            this.tcCallControl.Controls.Add(this.tpCCPage4);
            this.tcCallControl.Controls.Add(this.tpCCPage5);
            this.tcCallControl.Controls.Add(this.tpCCPage6);
            resources.ApplyResources(this.tcCallControl, "tcCallControl");
            this.tcCallControl.Name = "tcCallControl";
            this.tcCallControl.SelectedIndex = 0;
            // 
            // tpCCPage1
            // 
            this.tpCCPage1.BackColor = System.Drawing.Color.White;
            this.tpCCPage1.Controls.Add(this.ckPreserveParkedCalls);
            this.tpCCPage1.Controls.Add(this.edMinimizeIdleTime);
            this.tpCCPage1.Controls.Add(this.ckMinimizeOnIdle);
            this.tpCCPage1.Controls.Add(this.label29);
            this.tpCCPage1.Controls.Add(this.edAlertHeldMinutes);
            this.tpCCPage1.Controls.Add(this.ckAlertHeldCall);
            this.tpCCPage1.Controls.Add(this.ckOnRingShowCallDisp);
            this.tpCCPage1.Controls.Add(this.ckOnAnsweredShowPhones);
            this.tpCCPage1.Controls.Add(this.ckMonitorLineAppearances);
            this.tpCCPage1.Controls.Add(this.ckAutoSize);
            this.tpCCPage1.Controls.Add(this.ckOnRingBringToFront);
            this.tpCCPage1.Controls.Add(this.label1);
            resources.ApplyResources(this.tpCCPage1, "tpCCPage1");
            this.tpCCPage1.Name = "tpCCPage1";
            // 
            // ckPreserveParkedCalls
            // 
            this.ckPreserveParkedCalls.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ckPreserveParkedCalls, "ckPreserveParkedCalls");
            this.ckPreserveParkedCalls.ForeColor = System.Drawing.Color.Black;
            this.ckPreserveParkedCalls.Name = "ckPreserveParkedCalls";
            this.ckPreserveParkedCalls.UseVisualStyleBackColor = false;
            // 
            // edMinimizeIdleTime
            // 
            resources.ApplyResources(this.edMinimizeIdleTime, "edMinimizeIdleTime");
            this.edMinimizeIdleTime.Name = "edMinimizeIdleTime";
            // 
            // ckMinimizeOnIdle
            // 
            this.ckMinimizeOnIdle.BackColor = System.Drawing.Color.Transparent;
            this.ckMinimizeOnIdle.Checked = true;
            this.ckMinimizeOnIdle.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ckMinimizeOnIdle, "ckMinimizeOnIdle");
            this.ckMinimizeOnIdle.ForeColor = System.Drawing.Color.Black;
            this.ckMinimizeOnIdle.Name = "ckMinimizeOnIdle";
            this.ckMinimizeOnIdle.UseVisualStyleBackColor = false;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label29, "label29");
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Name = "label29";
            // 
            // tpCCPage2
            // 
            this.tpCCPage2.BackColor = System.Drawing.Color.White;
            this.tpCCPage2.Controls.Add(this.label30);
            this.tpCCPage2.Controls.Add(this.ckConfirmCampCallsAvail);
            this.tpCCPage2.Controls.Add(this.ckConfirmAnswerOnActive);
            this.tpCCPage2.Controls.Add(this.ckConfirmAddedToVRing);
            this.tpCCPage2.Controls.Add(this.ckConfirmCampCallsBusy);
            this.tpCCPage2.Controls.Add(this.ckConfirmActiveCallsOnExit);
            this.tpCCPage2.Controls.Add(this.ckConfirmPickupOnActive);
            this.tpCCPage2.Controls.Add(this.ckConfirmEndCalls);
            resources.ApplyResources(this.tpCCPage2, "tpCCPage2");
            this.tpCCPage2.Name = "tpCCPage2";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // tpCCPage3
            // 
            this.tpCCPage3.Controls.Add(this.pnGreetings);
            resources.ApplyResources(this.tpCCPage3, "tpCCPage3");
            this.tpCCPage3.Name = "tpCCPage3";
            // 
            // tpCCPage4
            // 
            this.tpCCPage4.Controls.Add(this.pnVirtualRing);
            resources.ApplyResources(this.tpCCPage4, "tpCCPage4");
            this.tpCCPage4.Name = "tpCCPage4";
            // 
            // tpCCPage5
            // 
            this.tpCCPage5.Controls.Add(this.pnCampedCalls);
            resources.ApplyResources(this.tpCCPage5, "tpCCPage5");
            this.tpCCPage5.Name = "tpCCPage5";
            // 
            // tpCCPage6
            // 
            this.tpCCPage6.Controls.Add(this.pnDblClick);
            resources.ApplyResources(this.tpCCPage6, "tpCCPage6");
            this.tpCCPage6.Name = "tpCCPage6";
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpCallControl);
            this.tcMain.Controls.Add(this.tpPhones);
            this.tcMain.Controls.Add(this.tpAccess);
            this.tcMain.Controls.Add(this.tpDirectory);
            this.tcMain.Controls.Add(this.tpQuickDial);
            this.tcMain.Controls.Add(this.tpGlobal);
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            // 
            // tpCallControl
            // 
            this.tpCallControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.tpCallControl.Controls.Add(this.panel3);
            this.tpCallControl.Controls.Add(this.panel5);
            resources.ApplyResources(this.tpCallControl, "tpCallControl");
            this.tpCallControl.Name = "tpCallControl";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.tcCallControl);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // tpPhones
            // 
            this.tpPhones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.tpPhones.Controls.Add(this.panel13);
            this.tpPhones.Controls.Add(this.panel14);
            resources.ApplyResources(this.tpPhones, "tpPhones");
            this.tpPhones.Name = "tpPhones";
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.DarkGray;
            this.panel13.Controls.Add(this.lbPagesPhones);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // lbPagesPhones
            // 
            this.lbPagesPhones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.lbPagesPhones.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lbPagesPhones, "lbPagesPhones");
            this.lbPagesPhones.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbPagesPhones.ForeColor = System.Drawing.Color.White;
            this.lbPagesPhones.MultiColumn = true;
            this.lbPagesPhones.Name = "lbPagesPhones";
            this.lbPagesPhones.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbPages_DrawItem);
            this.lbPagesPhones.SelectedIndexChanged += new System.EventHandler(this.lbPagesPhones_SelectedIndexChanged);
            // 
            // panel14
            // 
            this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel14.Controls.Add(this.tcPhones);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // tcPhones
            // 
            this.tcPhones.Controls.Add(this.tpPhones_DisplayOptions);
            this.tcPhones.Controls.Add(this.tpPhones_Actions);
            this.tcPhones.Controls.Add(this.tpPhones_Confirm);
            this.tcPhones.Controls.Add(this.tpPhones_Legend);
            resources.ApplyResources(this.tcPhones, "tcPhones");
            this.tcPhones.Name = "tcPhones";
            this.tcPhones.SelectedIndex = 0;
            // 
            // tpPhones_DisplayOptions
            // 
            this.tpPhones_DisplayOptions.BackColor = System.Drawing.Color.White;
            this.tpPhones_DisplayOptions.Controls.Add(this.p_Phones_DisplayOptions);
            this.tpPhones_DisplayOptions.Controls.Add(this.p_Phones_PhoneEntrySize);
            this.tpPhones_DisplayOptions.Controls.Add(this.p_Phones_Legend);
            resources.ApplyResources(this.tpPhones_DisplayOptions, "tpPhones_DisplayOptions");
            this.tpPhones_DisplayOptions.Name = "tpPhones_DisplayOptions";
            // 
            // p_Phones_DisplayOptions
            // 
            this.p_Phones_DisplayOptions.Controls.Add(this.ck_Phones_ShowLastNamesFirst);
            this.p_Phones_DisplayOptions.Controls.Add(this.ck_Phones_HideNames);
            this.p_Phones_DisplayOptions.Controls.Add(this.ck_Phones_HideOOSPhones);
            this.p_Phones_DisplayOptions.Controls.Add(this.ck_Phones_HideInvalidPhones);
            this.p_Phones_DisplayOptions.Controls.Add(this.ck_Phones_ListVIPsFirst);
            this.p_Phones_DisplayOptions.Controls.Add(this.ck_Phones_ListVIPsOnly);
            this.p_Phones_DisplayOptions.Controls.Add(this.label_32);
            resources.ApplyResources(this.p_Phones_DisplayOptions, "p_Phones_DisplayOptions");
            this.p_Phones_DisplayOptions.Name = "p_Phones_DisplayOptions";
            // 
            // ck_Phones_ShowLastNamesFirst
            // 
            resources.ApplyResources(this.ck_Phones_ShowLastNamesFirst, "ck_Phones_ShowLastNamesFirst");
            this.ck_Phones_ShowLastNamesFirst.Name = "ck_Phones_ShowLastNamesFirst";
            // 
            // ck_Phones_HideNames
            // 
            resources.ApplyResources(this.ck_Phones_HideNames, "ck_Phones_HideNames");
            this.ck_Phones_HideNames.Name = "ck_Phones_HideNames";
            // 
            // ck_Phones_HideOOSPhones
            // 
            resources.ApplyResources(this.ck_Phones_HideOOSPhones, "ck_Phones_HideOOSPhones");
            this.ck_Phones_HideOOSPhones.Name = "ck_Phones_HideOOSPhones";
            // 
            // ck_Phones_HideInvalidPhones
            // 
            resources.ApplyResources(this.ck_Phones_HideInvalidPhones, "ck_Phones_HideInvalidPhones");
            this.ck_Phones_HideInvalidPhones.Name = "ck_Phones_HideInvalidPhones";
            // 
            // ck_Phones_ListVIPsFirst
            // 
            resources.ApplyResources(this.ck_Phones_ListVIPsFirst, "ck_Phones_ListVIPsFirst");
            this.ck_Phones_ListVIPsFirst.Name = "ck_Phones_ListVIPsFirst";
            // 
            // ck_Phones_ListVIPsOnly
            // 
            resources.ApplyResources(this.ck_Phones_ListVIPsOnly, "ck_Phones_ListVIPsOnly");
            this.ck_Phones_ListVIPsOnly.Name = "ck_Phones_ListVIPsOnly";
            // 
            // label_32
            // 
            resources.ApplyResources(this.label_32, "label_32");
            this.label_32.Name = "label_32";
            // 
            // p_Phones_PhoneEntrySize
            // 
            this.p_Phones_PhoneEntrySize.Controls.Add(this.rb_Phones_Global);
            this.p_Phones_PhoneEntrySize.Controls.Add(this.rb_Phones_ExtraLarge);
            this.p_Phones_PhoneEntrySize.Controls.Add(this.rb_Phones_Large);
            this.p_Phones_PhoneEntrySize.Controls.Add(this.rb_Phones_Medium);
            this.p_Phones_PhoneEntrySize.Controls.Add(this.rb_Phones_Small);
            this.p_Phones_PhoneEntrySize.Controls.Add(this.label_31);
            resources.ApplyResources(this.p_Phones_PhoneEntrySize, "p_Phones_PhoneEntrySize");
            this.p_Phones_PhoneEntrySize.Name = "p_Phones_PhoneEntrySize";
            // 
            // rb_Phones_Global
            // 
            this.rb_Phones_Global.Checked = true;
            resources.ApplyResources(this.rb_Phones_Global, "rb_Phones_Global");
            this.rb_Phones_Global.Name = "rb_Phones_Global";
            this.rb_Phones_Global.TabStop = true;
            // 
            // rb_Phones_ExtraLarge
            // 
            resources.ApplyResources(this.rb_Phones_ExtraLarge, "rb_Phones_ExtraLarge");
            this.rb_Phones_ExtraLarge.Name = "rb_Phones_ExtraLarge";
            // 
            // rb_Phones_Large
            // 
            resources.ApplyResources(this.rb_Phones_Large, "rb_Phones_Large");
            this.rb_Phones_Large.Name = "rb_Phones_Large";
            // 
            // rb_Phones_Medium
            // 
            resources.ApplyResources(this.rb_Phones_Medium, "rb_Phones_Medium");
            this.rb_Phones_Medium.Name = "rb_Phones_Medium";
            // 
            // rb_Phones_Small
            // 
            resources.ApplyResources(this.rb_Phones_Small, "rb_Phones_Small");
            this.rb_Phones_Small.Name = "rb_Phones_Small";
            // 
            // label_31
            // 
            resources.ApplyResources(this.label_31, "label_31");
            this.label_31.Name = "label_31";
            // 
            // p_Phones_Legend
            // 
            this.p_Phones_Legend.Controls.Add(this.ck_Phones_ShowSortBar);
            this.p_Phones_Legend.Controls.Add(this.ck_Phones_ShowLegend);
            this.p_Phones_Legend.Controls.Add(this.label_30);
            resources.ApplyResources(this.p_Phones_Legend, "p_Phones_Legend");
            this.p_Phones_Legend.Name = "p_Phones_Legend";
            // 
            // ck_Phones_ShowSortBar
            // 
            this.ck_Phones_ShowSortBar.Checked = true;
            this.ck_Phones_ShowSortBar.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ck_Phones_ShowSortBar, "ck_Phones_ShowSortBar");
            this.ck_Phones_ShowSortBar.Name = "ck_Phones_ShowSortBar";
            // 
            // ck_Phones_ShowLegend
            // 
            this.ck_Phones_ShowLegend.Checked = true;
            this.ck_Phones_ShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ck_Phones_ShowLegend, "ck_Phones_ShowLegend");
            this.ck_Phones_ShowLegend.Name = "ck_Phones_ShowLegend";
            // 
            // label_30
            // 
            resources.ApplyResources(this.label_30, "label_30");
            this.label_30.Name = "label_30";
            // 
            // tpPhones_Actions
            // 
            this.tpPhones_Actions.BackColor = System.Drawing.Color.White;
            this.tpPhones_Actions.Controls.Add(this.check_PhonesShowTransferDlg);
            this.tpPhones_Actions.Controls.Add(this.combo_ActionsForOosPhones);
            this.tpPhones_Actions.Controls.Add(this.combo_ActionsForInServicePhones);
            this.tpPhones_Actions.Controls.Add(this.label24);
            this.tpPhones_Actions.Controls.Add(this.label25);
            resources.ApplyResources(this.tpPhones_Actions, "tpPhones_Actions");
            this.tpPhones_Actions.Name = "tpPhones_Actions";
            // 
            // check_PhonesShowTransferDlg
            // 
            resources.ApplyResources(this.check_PhonesShowTransferDlg, "check_PhonesShowTransferDlg");
            this.check_PhonesShowTransferDlg.Name = "check_PhonesShowTransferDlg";
            // 
            // combo_ActionsForOosPhones
            // 
            this.combo_ActionsForOosPhones.BackColor = System.Drawing.Color.White;
            this.combo_ActionsForOosPhones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo_ActionsForOosPhones, "combo_ActionsForOosPhones");
            this.combo_ActionsForOosPhones.Name = "combo_ActionsForOosPhones";
            // 
            // combo_ActionsForInServicePhones
            // 
            this.combo_ActionsForInServicePhones.BackColor = System.Drawing.Color.White;
            this.combo_ActionsForInServicePhones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo_ActionsForInServicePhones, "combo_ActionsForInServicePhones");
            this.combo_ActionsForInServicePhones.Name = "combo_ActionsForInServicePhones";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Name = "label24";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label25, "label25");
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Name = "label25";
            // 
            // tpPhones_Confirm
            // 
            this.tpPhones_Confirm.BackColor = System.Drawing.Color.White;
            this.tpPhones_Confirm.Controls.Add(this.check_WarnOnShowOnlyVIPSandNoVIPS);
            this.tpPhones_Confirm.Controls.Add(this.check_WarnOnRemoveAllPhones);
            this.tpPhones_Confirm.Controls.Add(this.check_WarnOnExceedingMaxPhones);
            resources.ApplyResources(this.tpPhones_Confirm, "tpPhones_Confirm");
            this.tpPhones_Confirm.Name = "tpPhones_Confirm";
            // 
            // check_WarnOnShowOnlyVIPSandNoVIPS
            // 
            resources.ApplyResources(this.check_WarnOnShowOnlyVIPSandNoVIPS, "check_WarnOnShowOnlyVIPSandNoVIPS");
            this.check_WarnOnShowOnlyVIPSandNoVIPS.ForeColor = System.Drawing.Color.Black;
            this.check_WarnOnShowOnlyVIPSandNoVIPS.Name = "check_WarnOnShowOnlyVIPSandNoVIPS";
            // 
            // check_WarnOnRemoveAllPhones
            // 
            resources.ApplyResources(this.check_WarnOnRemoveAllPhones, "check_WarnOnRemoveAllPhones");
            this.check_WarnOnRemoveAllPhones.ForeColor = System.Drawing.Color.Black;
            this.check_WarnOnRemoveAllPhones.Name = "check_WarnOnRemoveAllPhones";
            // 
            // check_WarnOnExceedingMaxPhones
            // 
            resources.ApplyResources(this.check_WarnOnExceedingMaxPhones, "check_WarnOnExceedingMaxPhones");
            this.check_WarnOnExceedingMaxPhones.ForeColor = System.Drawing.Color.Black;
            this.check_WarnOnExceedingMaxPhones.Name = "check_WarnOnExceedingMaxPhones";
            // 
            // tpPhones_Legend
            // 
            this.tpPhones_Legend.BackColor = System.Drawing.Color.White;
            this.tpPhones_Legend.Controls.Add(this.label16);
            this.tpPhones_Legend.Controls.Add(this.label15);
            this.tpPhones_Legend.Controls.Add(this.pPhoneStates);
            this.tpPhones_Legend.Controls.Add(this.pCallStates);
            resources.ApplyResources(this.tpPhones_Legend, "tpPhones_Legend");
            this.tpPhones_Legend.Name = "tpPhones_Legend";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            // 
            // pPhoneStates
            // 
            this.pPhoneStates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.pPhoneStates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pPhoneStates.Controls.Add(this.pbInvalid2);
            this.pPhoneStates.Controls.Add(this.pbOOS2);
            this.pPhoneStates.Controls.Add(this.pbDND2);
            this.pPhoneStates.Controls.Add(this.pbInservice2);
            this.pPhoneStates.Controls.Add(this.pbForwarded2);
            this.pPhoneStates.Controls.Add(this.label17);
            this.pPhoneStates.Controls.Add(this.label18);
            this.pPhoneStates.Controls.Add(this.label19);
            this.pPhoneStates.Controls.Add(this.label20);
            this.pPhoneStates.Controls.Add(this.label21);
            resources.ApplyResources(this.pPhoneStates, "pPhoneStates");
            this.pPhoneStates.Name = "pPhoneStates";
            // 
            // pbInvalid2
            // 
            this.pbInvalid2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pbInvalid2, "pbInvalid2");
            this.pbInvalid2.Name = "pbInvalid2";
            this.pbInvalid2.TabStop = false;
            // 
            // pbOOS2
            // 
            this.pbOOS2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pbOOS2, "pbOOS2");
            this.pbOOS2.Name = "pbOOS2";
            this.pbOOS2.TabStop = false;
            // 
            // pbDND2
            // 
            this.pbDND2.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.pbDND2, "pbDND2");
            this.pbDND2.Name = "pbDND2";
            this.pbDND2.TabStop = false;
            // 
            // pbInservice2
            // 
            this.pbInservice2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.pbInservice2, "pbInservice2");
            this.pbInservice2.Name = "pbInservice2";
            this.pbInservice2.TabStop = false;
            // 
            // pbForwarded2
            // 
            this.pbForwarded2.BackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.pbForwarded2, "pbForwarded2");
            this.pbForwarded2.Name = "pbForwarded2";
            this.pbForwarded2.TabStop = false;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.Gray;
            this.label17.Name = "label17";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Red;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Orange;
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.White;
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // pCallStates
            // 
            this.pCallStates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.pCallStates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pCallStates.Controls.Add(this.labelVMailOnly);
            this.pCallStates.Controls.Add(this.pbVMailOnly);
            this.pCallStates.Controls.Add(this.pbIdle);
            this.pCallStates.Controls.Add(this.label22);
            this.pCallStates.Controls.Add(this.pbOOS);
            this.pCallStates.Controls.Add(this.label23);
            this.pCallStates.Controls.Add(this.labelDialing);
            this.pCallStates.Controls.Add(this.labelRinging);
            this.pCallStates.Controls.Add(this.labelConnected);
            this.pCallStates.Controls.Add(this.labelHold);
            this.pCallStates.Controls.Add(this.labelUnknown);
            this.pCallStates.Controls.Add(this.pbUnknown);
            this.pCallStates.Controls.Add(this.pbHold);
            this.pCallStates.Controls.Add(this.pbConnected);
            this.pCallStates.Controls.Add(this.pbAlerting);
            this.pCallStates.Controls.Add(this.pbDialing);
            resources.ApplyResources(this.pCallStates, "pCallStates");
            this.pCallStates.Name = "pCallStates";
            // 
            // labelVMailOnly
            // 
            this.labelVMailOnly.BackColor = System.Drawing.Color.Transparent;
            this.labelVMailOnly.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelVMailOnly, "labelVMailOnly");
            this.labelVMailOnly.Name = "labelVMailOnly";
            // 
            // pbVMailOnly
            // 
            this.pbVMailOnly.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbVMailOnly, "pbVMailOnly");
            this.pbVMailOnly.Name = "pbVMailOnly";
            this.pbVMailOnly.TabStop = false;
            // 
            // pbIdle
            // 
            this.pbIdle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbIdle, "pbIdle");
            this.pbIdle.Name = "pbIdle";
            this.pbIdle.TabStop = false;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // pbOOS
            // 
            this.pbOOS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbOOS, "pbOOS");
            this.pbOOS.Name = "pbOOS";
            this.pbOOS.TabStop = false;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // labelDialing
            // 
            this.labelDialing.BackColor = System.Drawing.Color.Transparent;
            this.labelDialing.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelDialing, "labelDialing");
            this.labelDialing.Name = "labelDialing";
            // 
            // labelRinging
            // 
            this.labelRinging.BackColor = System.Drawing.Color.Transparent;
            this.labelRinging.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelRinging, "labelRinging");
            this.labelRinging.Name = "labelRinging";
            // 
            // labelConnected
            // 
            this.labelConnected.BackColor = System.Drawing.Color.Transparent;
            this.labelConnected.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelConnected, "labelConnected");
            this.labelConnected.Name = "labelConnected";
            // 
            // labelHold
            // 
            this.labelHold.BackColor = System.Drawing.Color.Transparent;
            this.labelHold.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelHold, "labelHold");
            this.labelHold.Name = "labelHold";
            // 
            // labelUnknown
            // 
            this.labelUnknown.BackColor = System.Drawing.Color.Transparent;
            this.labelUnknown.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelUnknown, "labelUnknown");
            this.labelUnknown.Name = "labelUnknown";
            // 
            // pbUnknown
            // 
            this.pbUnknown.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbUnknown, "pbUnknown");
            this.pbUnknown.Name = "pbUnknown";
            this.pbUnknown.TabStop = false;
            // 
            // pbHold
            // 
            this.pbHold.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbHold, "pbHold");
            this.pbHold.Name = "pbHold";
            this.pbHold.TabStop = false;
            // 
            // pbConnected
            // 
            this.pbConnected.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbConnected, "pbConnected");
            this.pbConnected.Name = "pbConnected";
            this.pbConnected.TabStop = false;
            // 
            // pbAlerting
            // 
            this.pbAlerting.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbAlerting, "pbAlerting");
            this.pbAlerting.Name = "pbAlerting";
            this.pbAlerting.TabStop = false;
            // 
            // pbDialing
            // 
            this.pbDialing.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbDialing, "pbDialing");
            this.pbDialing.Name = "pbDialing";
            this.pbDialing.TabStop = false;
            // 
            // tpAccess
            // 
            resources.ApplyResources(this.tpAccess, "tpAccess");
            this.tpAccess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.tpAccess.Controls.Add(this.panel8);
            this.tpAccess.Controls.Add(this.panel9);
            this.tpAccess.Name = "tpAccess";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.DarkGray;
            this.panel8.Controls.Add(this.lbPagesVM);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // lbPagesVM
            // 
            this.lbPagesVM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.lbPagesVM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lbPagesVM, "lbPagesVM");
            this.lbPagesVM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbPagesVM.ForeColor = System.Drawing.Color.White;
            this.lbPagesVM.MultiColumn = true;
            this.lbPagesVM.Name = "lbPagesVM";
            this.lbPagesVM.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbPages_DrawItem);
            this.lbPagesVM.SelectedIndexChanged += new System.EventHandler(this.lbPagesVM_SelectedIndexChanged);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.tcVMLogs);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // tcVMLogs
            // 
            this.tcVMLogs.Controls.Add(this.tpVMPage1);
            this.tcVMLogs.Controls.Add(this.tpVMPage2);
            this.tcVMLogs.Controls.Add(this.tpVMPage3);
            resources.ApplyResources(this.tcVMLogs, "tcVMLogs");
            this.tcVMLogs.Name = "tcVMLogs";
            this.tcVMLogs.SelectedIndex = 0;
            // 
            // tpVMPage1
            // 
            this.tpVMPage1.BackColor = System.Drawing.Color.White;
            this.tpVMPage1.Controls.Add(this.ckEnableVMPlay);
            this.tpVMPage1.Controls.Add(this.ckEnableDragDrop);
            this.tpVMPage1.Controls.Add(this.ckEnableVMForward);
            this.tpVMPage1.Controls.Add(this.ckEnableVMChangePwd);
            this.tpVMPage1.Controls.Add(this.ckEnableLogDelete);
            this.tpVMPage1.Controls.Add(this.ckEnableCallback);
            this.tpVMPage1.Controls.Add(this.ckEnableMultiVM);
            this.tpVMPage1.Controls.Add(this.ckEnableVMSave);
            this.tpVMPage1.Controls.Add(this.ckEnableVMDelete);
            resources.ApplyResources(this.tpVMPage1, "tpVMPage1");
            this.tpVMPage1.Name = "tpVMPage1";
            // 
            // ckEnableVMPlay
            // 
            resources.ApplyResources(this.ckEnableVMPlay, "ckEnableVMPlay");
            this.ckEnableVMPlay.ForeColor = System.Drawing.Color.Black;
            this.ckEnableVMPlay.Name = "ckEnableVMPlay";
            // 
            // ckEnableDragDrop
            // 
            resources.ApplyResources(this.ckEnableDragDrop, "ckEnableDragDrop");
            this.ckEnableDragDrop.ForeColor = System.Drawing.Color.Black;
            this.ckEnableDragDrop.Name = "ckEnableDragDrop";
            // 
            // ckEnableVMForward
            // 
            resources.ApplyResources(this.ckEnableVMForward, "ckEnableVMForward");
            this.ckEnableVMForward.ForeColor = System.Drawing.Color.Black;
            this.ckEnableVMForward.Name = "ckEnableVMForward";
            // 
            // ckEnableVMChangePwd
            // 
            resources.ApplyResources(this.ckEnableVMChangePwd, "ckEnableVMChangePwd");
            this.ckEnableVMChangePwd.ForeColor = System.Drawing.Color.Black;
            this.ckEnableVMChangePwd.Name = "ckEnableVMChangePwd";
            // 
            // ckEnableLogDelete
            // 
            resources.ApplyResources(this.ckEnableLogDelete, "ckEnableLogDelete");
            this.ckEnableLogDelete.ForeColor = System.Drawing.Color.Black;
            this.ckEnableLogDelete.Name = "ckEnableLogDelete";
            // 
            // ckEnableCallback
            // 
            resources.ApplyResources(this.ckEnableCallback, "ckEnableCallback");
            this.ckEnableCallback.ForeColor = System.Drawing.Color.Black;
            this.ckEnableCallback.Name = "ckEnableCallback";
            // 
            // ckEnableMultiVM
            // 
            resources.ApplyResources(this.ckEnableMultiVM, "ckEnableMultiVM");
            this.ckEnableMultiVM.ForeColor = System.Drawing.Color.Black;
            this.ckEnableMultiVM.Name = "ckEnableMultiVM";
            // 
            // ckEnableVMSave
            // 
            resources.ApplyResources(this.ckEnableVMSave, "ckEnableVMSave");
            this.ckEnableVMSave.ForeColor = System.Drawing.Color.Black;
            this.ckEnableVMSave.Name = "ckEnableVMSave";
            // 
            // ckEnableVMDelete
            // 
            resources.ApplyResources(this.ckEnableVMDelete, "ckEnableVMDelete");
            this.ckEnableVMDelete.ForeColor = System.Drawing.Color.Black;
            this.ckEnableVMDelete.Name = "ckEnableVMDelete";
            // 
            // tpVMPage2
            // 
            this.tpVMPage2.BackColor = System.Drawing.Color.White;
            this.tpVMPage2.Controls.Add(this.ckConfirmAddDupPhones);
            this.tpVMPage2.Controls.Add(this.ckConfirmLogDelete);
            this.tpVMPage2.Controls.Add(this.ckConfirmAuthenFailed);
            this.tpVMPage2.Controls.Add(this.ckConfirmRemovePhone);
            this.tpVMPage2.Controls.Add(this.ckConfirmVMDelete);
            this.tpVMPage2.Controls.Add(this.ckConfirmVMSave);
            resources.ApplyResources(this.tpVMPage2, "tpVMPage2");
            this.tpVMPage2.Name = "tpVMPage2";
            // 
            // ckConfirmAddDupPhones
            // 
            resources.ApplyResources(this.ckConfirmAddDupPhones, "ckConfirmAddDupPhones");
            this.ckConfirmAddDupPhones.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmAddDupPhones.Name = "ckConfirmAddDupPhones";
            // 
            // ckConfirmLogDelete
            // 
            resources.ApplyResources(this.ckConfirmLogDelete, "ckConfirmLogDelete");
            this.ckConfirmLogDelete.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmLogDelete.Name = "ckConfirmLogDelete";
            // 
            // ckConfirmAuthenFailed
            // 
            resources.ApplyResources(this.ckConfirmAuthenFailed, "ckConfirmAuthenFailed");
            this.ckConfirmAuthenFailed.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmAuthenFailed.Name = "ckConfirmAuthenFailed";
            // 
            // ckConfirmRemovePhone
            // 
            resources.ApplyResources(this.ckConfirmRemovePhone, "ckConfirmRemovePhone");
            this.ckConfirmRemovePhone.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmRemovePhone.Name = "ckConfirmRemovePhone";
            // 
            // ckConfirmVMDelete
            // 
            resources.ApplyResources(this.ckConfirmVMDelete, "ckConfirmVMDelete");
            this.ckConfirmVMDelete.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmVMDelete.Name = "ckConfirmVMDelete";
            // 
            // ckConfirmVMSave
            // 
            resources.ApplyResources(this.ckConfirmVMSave, "ckConfirmVMSave");
            this.ckConfirmVMSave.ForeColor = System.Drawing.Color.Black;
            this.ckConfirmVMSave.Name = "ckConfirmVMSave";
            // 
            // tpVMPage3
            // 
            this.tpVMPage3.BackColor = System.Drawing.Color.White;
            this.tpVMPage3.Controls.Add(this.cbDblClickCallog);
            this.tpVMPage3.Controls.Add(this.label11);
            this.tpVMPage3.Controls.Add(this.cbDblClickVM);
            this.tpVMPage3.Controls.Add(this.label12);
            resources.ApplyResources(this.tpVMPage3, "tpVMPage3");
            this.tpVMPage3.Name = "tpVMPage3";
            // 
            // cbDblClickCallog
            // 
            this.cbDblClickCallog.BackColor = System.Drawing.Color.White;
            this.cbDblClickCallog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDblClickCallog, "cbDblClickCallog");
            this.cbDblClickCallog.Name = "cbDblClickCallog";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // cbDblClickVM
            // 
            this.cbDblClickVM.BackColor = System.Drawing.Color.White;
            this.cbDblClickVM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDblClickVM, "cbDblClickVM");
            this.cbDblClickVM.Name = "cbDblClickVM";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // tpDirectory
            // 
            this.tpDirectory.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tpDirectory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.tpDirectory.Controls.Add(this.panel6);
            this.tpDirectory.Controls.Add(this.panel10);
            resources.ApplyResources(this.tpDirectory, "tpDirectory");
            this.tpDirectory.Name = "tpDirectory";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DarkGray;
            this.panel6.Controls.Add(this.lbPagesDir);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // lbPagesDir
            // 
            this.lbPagesDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.lbPagesDir.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lbPagesDir, "lbPagesDir");
            this.lbPagesDir.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbPagesDir.ForeColor = System.Drawing.Color.White;
            this.lbPagesDir.MultiColumn = true;
            this.lbPagesDir.Name = "lbPagesDir";
            this.lbPagesDir.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbPages_DrawItem);
            this.lbPagesDir.SelectedIndexChanged += new System.EventHandler(this.lbPagesDir_SelectedIndexChanged);
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.tcDirectory);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // tcDirectory
            // 
            this.tcDirectory.Controls.Add(this.tpDirPage1);
            this.tcDirectory.Controls.Add(this.tpDirPage2);
            resources.ApplyResources(this.tcDirectory, "tcDirectory");
            this.tcDirectory.Name = "tcDirectory";
            this.tcDirectory.SelectedIndex = 0;
            // 
            // tpDirPage1
            // 
            this.tpDirPage1.BackColor = System.Drawing.Color.White;
            this.tpDirPage1.Controls.Add(this.label32);
            this.tpDirPage1.Controls.Add(this.label31);
            this.tpDirPage1.Controls.Add(this.ck_Directory_ShowSearchBar);
            this.tpDirPage1.Controls.Add(this.checkWarnOnDuplicateExtension);
            this.tpDirPage1.Controls.Add(this.checkWarnOnDuplicatePhoneMonitor);
            this.tpDirPage1.Controls.Add(this.checkWarnOnConAssMonitorAttempt);
            resources.ApplyResources(this.tpDirPage1, "tpDirPage1");
            this.tpDirPage1.Name = "tpDirPage1";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // ck_Directory_ShowSearchBar
            // 
            resources.ApplyResources(this.ck_Directory_ShowSearchBar, "ck_Directory_ShowSearchBar");
            this.ck_Directory_ShowSearchBar.ForeColor = System.Drawing.Color.Black;
            this.ck_Directory_ShowSearchBar.Name = "ck_Directory_ShowSearchBar";
            // 
            // checkWarnOnDuplicateExtension
            // 
            resources.ApplyResources(this.checkWarnOnDuplicateExtension, "checkWarnOnDuplicateExtension");
            this.checkWarnOnDuplicateExtension.ForeColor = System.Drawing.Color.Black;
            this.checkWarnOnDuplicateExtension.Name = "checkWarnOnDuplicateExtension";
            // 
            // checkWarnOnDuplicatePhoneMonitor
            // 
            resources.ApplyResources(this.checkWarnOnDuplicatePhoneMonitor, "checkWarnOnDuplicatePhoneMonitor");
            this.checkWarnOnDuplicatePhoneMonitor.ForeColor = System.Drawing.Color.Black;
            this.checkWarnOnDuplicatePhoneMonitor.Name = "checkWarnOnDuplicatePhoneMonitor";
            // 
            // checkWarnOnConAssMonitorAttempt
            // 
            resources.ApplyResources(this.checkWarnOnConAssMonitorAttempt, "checkWarnOnConAssMonitorAttempt");
            this.checkWarnOnConAssMonitorAttempt.ForeColor = System.Drawing.Color.Black;
            this.checkWarnOnConAssMonitorAttempt.Name = "checkWarnOnConAssMonitorAttempt";
            // 
            // tpDirPage2
            // 
            this.tpDirPage2.BackColor = System.Drawing.Color.White;
            this.tpDirPage2.Controls.Add(this.label13);
            this.tpDirPage2.Controls.Add(this.label14);
            this.tpDirPage2.Controls.Add(this.combo_ActionsForEntryWithValidExt);
            this.tpDirPage2.Controls.Add(this.combo_ActionsForEntryWithNoExt);
            resources.ApplyResources(this.tpDirPage2, "tpDirPage2");
            this.tpDirPage2.Name = "tpDirPage2";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // combo_ActionsForEntryWithValidExt
            // 
            this.combo_ActionsForEntryWithValidExt.BackColor = System.Drawing.Color.White;
            this.combo_ActionsForEntryWithValidExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo_ActionsForEntryWithValidExt, "combo_ActionsForEntryWithValidExt");
            this.combo_ActionsForEntryWithValidExt.Name = "combo_ActionsForEntryWithValidExt";
            // 
            // combo_ActionsForEntryWithNoExt
            // 
            this.combo_ActionsForEntryWithNoExt.BackColor = System.Drawing.Color.White;
            this.combo_ActionsForEntryWithNoExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo_ActionsForEntryWithNoExt, "combo_ActionsForEntryWithNoExt");
            this.combo_ActionsForEntryWithNoExt.Name = "combo_ActionsForEntryWithNoExt";
            // 
            // tpQuickDial
            // 
            this.tpQuickDial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.tpQuickDial.Controls.Add(this.panel7);
            this.tpQuickDial.Controls.Add(this.panel15);
            resources.ApplyResources(this.tpQuickDial, "tpQuickDial");
            this.tpQuickDial.Name = "tpQuickDial";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.DarkGray;
            this.panel7.Controls.Add(this.lbPagesQD);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // lbPagesQD
            // 
            this.lbPagesQD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.lbPagesQD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lbPagesQD, "lbPagesQD");
            this.lbPagesQD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbPagesQD.ForeColor = System.Drawing.Color.White;
            this.lbPagesQD.MultiColumn = true;
            this.lbPagesQD.Name = "lbPagesQD";
            this.lbPagesQD.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbPages_DrawItem);
            this.lbPagesQD.SelectedIndexChanged += new System.EventHandler(this.lbPagesQD_SelectedIndexChanged);
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.tcQuickDial);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // tcQuickDial
            // 
            this.tcQuickDial.Controls.Add(this.tpQuickPage1);
            this.tcQuickDial.Controls.Add(this.tpQuickPage2);
            resources.ApplyResources(this.tcQuickDial, "tcQuickDial");
            this.tcQuickDial.Name = "tcQuickDial";
            this.tcQuickDial.SelectedIndex = 0;
            // 
            // tpQuickPage1
            // 
            this.tpQuickPage1.BackColor = System.Drawing.Color.White;
            this.tpQuickPage1.Controls.Add(this.check_WarnOnRemoveAllQuickDials);
            resources.ApplyResources(this.tpQuickPage1, "tpQuickPage1");
            this.tpQuickPage1.Name = "tpQuickPage1";
            // 
            // check_WarnOnRemoveAllQuickDials
            // 
            resources.ApplyResources(this.check_WarnOnRemoveAllQuickDials, "check_WarnOnRemoveAllQuickDials");
            this.check_WarnOnRemoveAllQuickDials.ForeColor = System.Drawing.Color.Black;
            this.check_WarnOnRemoveAllQuickDials.Name = "check_WarnOnRemoveAllQuickDials";
            // 
            // tpQuickPage2
            // 
            this.tpQuickPage2.BackColor = System.Drawing.Color.White;
            this.tpQuickPage2.Controls.Add(this.combo_ActionsForQuickDial);
            this.tpQuickPage2.Controls.Add(this.label26);
            resources.ApplyResources(this.tpQuickPage2, "tpQuickPage2");
            this.tpQuickPage2.Name = "tpQuickPage2";
            // 
            // combo_ActionsForQuickDial
            // 
            this.combo_ActionsForQuickDial.BackColor = System.Drawing.Color.White;
            this.combo_ActionsForQuickDial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.combo_ActionsForQuickDial, "combo_ActionsForQuickDial");
            this.combo_ActionsForQuickDial.Name = "combo_ActionsForQuickDial";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Name = "label26";
            // 
            // tpGlobal
            // 
            this.tpGlobal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.tpGlobal.Controls.Add(this.panel11);
            this.tpGlobal.Controls.Add(this.panel12);
            resources.ApplyResources(this.tpGlobal, "tpGlobal");
            this.tpGlobal.Name = "tpGlobal";
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.DarkGray;
            this.panel11.Controls.Add(this.lbPagesAll);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // lbPagesAll
            // 
            this.lbPagesAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.lbPagesAll.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lbPagesAll, "lbPagesAll");
            this.lbPagesAll.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbPagesAll.ForeColor = System.Drawing.Color.White;
            this.lbPagesAll.MultiColumn = true;
            this.lbPagesAll.Name = "lbPagesAll";
            this.lbPagesAll.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbPages_DrawItem);
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.tcAll);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // tcAll
            // 
            this.tcAll.Controls.Add(this.tpAppPage1);
            resources.ApplyResources(this.tcAll, "tcAll");
            this.tcAll.Name = "tcAll";
            this.tcAll.SelectedIndex = 0;
            // 
            // tpAppPage1
            // 
            this.tpAppPage1.BackColor = System.Drawing.Color.White;
            this.tpAppPage1.Controls.Add(this.checkBoxUseFullDID);
            this.tpAppPage1.Controls.Add(this.cbPanelStyle);
            this.tpAppPage1.Controls.Add(this.label28);
            this.tpAppPage1.Controls.Add(this.cbPanelSize);
            this.tpAppPage1.Controls.Add(this.label27);
            resources.ApplyResources(this.tpAppPage1, "tpAppPage1");
            this.tpAppPage1.Name = "tpAppPage1";
            // 
            // cbPanelStyle
            // 
            this.cbPanelStyle.BackColor = System.Drawing.Color.White;
            this.cbPanelStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPanelStyle, "cbPanelStyle");
            this.cbPanelStyle.Name = "cbPanelStyle";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Name = "label28";
            // 
            // cbPanelSize
            // 
            this.cbPanelSize.BackColor = System.Drawing.Color.White;
            this.cbPanelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPanelSize, "cbPanelSize");
            this.cbPanelSize.Name = "cbPanelSize";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Name = "label27";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.panel1.Controls.Add(this.cbModule);
            this.panel1.Controls.Add(this.label10);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cbModule
            // 
            this.cbModule.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbModule, "cbModule");
            this.cbModule.Name = "cbModule";
            this.cbModule.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbModule_DrawItem);
            this.cbModule.SelectedIndexChanged += new System.EventHandler(this.cbModule_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Controls.Add(this.tcMain);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // tmBLFBlink
            // 
            this.tmBLFBlink.Interval = 500;
            this.tmBLFBlink.Tick += new System.EventHandler(this.tmBLFBlink_Tick);
            // 
            // dlgApplicationOptions
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "dlgApplicationOptions";
            this.ClientArea.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnCampedCalls.ResumeLayout(false);
            this.pnDblClick.ResumeLayout(false);
            this.pnVirtualRing.ResumeLayout(false);
            this.pnVirtualRing.PerformLayout();
            this.pnGreetings.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tcCallControl.ResumeLayout(false);
            this.tpCCPage1.ResumeLayout(false);
            this.tpCCPage1.PerformLayout();
            this.tpCCPage2.ResumeLayout(false);
            this.tpCCPage3.ResumeLayout(false);
            this.tpCCPage4.ResumeLayout(false);
            this.tpCCPage5.ResumeLayout(false);
            this.tpCCPage6.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpCallControl.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tpPhones.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.tcPhones.ResumeLayout(false);
            this.tpPhones_DisplayOptions.ResumeLayout(false);
            this.p_Phones_DisplayOptions.ResumeLayout(false);
            this.p_Phones_PhoneEntrySize.ResumeLayout(false);
            this.p_Phones_Legend.ResumeLayout(false);
            this.tpPhones_Actions.ResumeLayout(false);
            this.tpPhones_Confirm.ResumeLayout(false);
            this.tpPhones_Legend.ResumeLayout(false);
            this.pPhoneStates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbInvalid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOOS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDND2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInservice2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbForwarded2)).EndInit();
            this.pCallStates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbVMailOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIdle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUnknown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlerting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDialing)).EndInit();
            this.tpAccess.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tcVMLogs.ResumeLayout(false);
            this.tpVMPage1.ResumeLayout(false);
            this.tpVMPage2.ResumeLayout(false);
            this.tpVMPage3.ResumeLayout(false);
            this.tpDirectory.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.tcDirectory.ResumeLayout(false);
            this.tpDirPage1.ResumeLayout(false);
            this.tpDirPage2.ResumeLayout(false);
            this.tpQuickDial.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tcQuickDial.ResumeLayout(false);
            this.tpQuickPage1.ResumeLayout(false);
            this.tpQuickPage2.ResumeLayout(false);
            this.tpGlobal.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.tcAll.ResumeLayout(false);
            this.tpAppPage1.ResumeLayout(false);
            this.tpAppPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		
		//
		// Virtual Ring event handlers
		//
		private void btAddVRing_Click(object sender, System.EventArgs e)
		{
			// The typed text is converted by Utils.PhoneToNumber before the duplicate check.
			// Duplicates are judged on the converted string; a match is not added again and the
			// selection stays where it was.
			string strNumber = Utils.PhoneToNumber(edVRingNumber.Text);
			if(lbVirtualRing.Items.IndexOf(strNumber) < 0)
			{
				// ListBox.Items.Add returns the new row's index, which is selected at once so
				// lbVirtualRing_SelectedIndexChanged enables Remove.
				lbVirtualRing.SelectedIndex = lbVirtualRing.Items.Add(strNumber);
			}
			// The input is cleared whether or not the number was added. Clearing also raises
			// edVRingNumber_TextChanged, which leaves Add disabled.
			edVRingNumber.Text = "";
			btAddVRing.Enabled = false;
		}

		private void edVRingNumber_TextChanged(object sender, System.EventArgs e)
		{
			// Whitespace-only text keeps Add disabled; for example, two spaces trim to length 0.
			btAddVRing.Enabled = (edVRingNumber.Text.Trim().Length > 0);
		}

		private void lbVirtualRing_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Remove is usable only when the list has rows and one of them is selected.
			btRemoveVRing.Enabled = ((lbVirtualRing.Items.Count > 0) && (lbVirtualRing.SelectedIndex >= 0));
		}

		private void btRemoveVRing_Click(object sender, System.EventArgs e)
		{
			// A click can arrive with no selection; -1 returns without changing anything.
			int nSel = lbVirtualRing.SelectedIndex;
			if(nSel < 0)
			{
				return;
			}
			lbVirtualRing.Items.RemoveAt(nSel);
			// Remove stays disabled until the user selects another row, which re-enables it
			// through lbVirtualRing_SelectedIndexChanged.
			btRemoveVRing.Enabled = false;
		}

		#region Camped Call event handlers
		private void lbCampedCalls_DrawItem(object sender, DrawItemEventArgs e)
		{
			// The default background is painted first, so an empty list is still cleared before
			// the early return.
			e.DrawBackground();

			if(lbCampedCalls.Items.Count == 0)
			{
				return;
			}

			// Items are CallControlCampOnCall records, and the live call is looked up by OidCall
			// on every draw. If ModuleCallControl returns no call, only the To column is drawn.
			CallControlCampOnCall conf = lbCampedCalls.Items[e.Index] as CallControlCampOnCall;
			TCallInfo Info = m_AppOptions.ModuleCallControl.FindCall(conf.OidCall);

			// Draw background
			SolidBrush BackBrush = 
				((e.State & DrawItemState.Selected) != DrawItemState.Selected) ? 
				new SolidBrush(lbCampedCalls.BackColor) : 
				new SolidBrush(Color.FromArgb(49, 106, 197));
			// Selected rows get a fixed blue, RGB 49, 106, 197, with white text; other rows use
			// the list box and form colours.
			e.Graphics.FillRectangle(BackBrush, e.Bounds);

			// Draw "To" and "From" strings
			StringFormat Format = new StringFormat(StringFormatFlags.NoWrap);
			// The From column is a fixed 200 px from the row's left edge; the To column starts 210
			// px in and takes the rest. A 300 px row leaves 90 px for To, and NoWrap keeps both
			// texts on one line.
			Rectangle TextRect = new Rectangle(e.Bounds.Left, e.Bounds.Top, 200, e.Bounds.Height);
			SolidBrush Brush = 
				((e.State & DrawItemState.Selected) != DrawItemState.Selected) ? 
				new SolidBrush(this.ForeColor) : 
				new SolidBrush(Color.White);

			if(Info != null)
			{
				// The From text joins the caller number, formatted by Utils.NumberToPhone, with
				// the caller name in parentheses.
				e.Graphics.DrawString(MultiLang.ml.ml_string(683, "From") + " " + Utils.NumberToPhone(Info.CallerNumber) + " (" + Info.CallerName + ")", e.Font, Brush, TextRect, Format);
			}

			Rectangle ToRect = TextRect;
			ToRect.X = e.Bounds.Left + 210;
			ToRect.Width = e.Bounds.Width - 210;
			e.Graphics.DrawString(MultiLang.ml.ml_string(673, "To") + " " + conf.Phone, e.Font, Brush, ToRect, Format);
		}

		private void btCampDelete_Click(object sender, System.EventArgs e)
		{
			// An empty list or a missing selection exits before any item is read.
			if((lbCampedCalls.Items.Count == 0) || (lbCampedCalls.SelectedIndex < 0))
			{
				return;
			}
			CallControlCampOnCall conf = lbCampedCalls.Items[lbCampedCalls.SelectedIndex] as CallControlCampOnCall;
			if(conf != null)
			{
				// The deletion goes to ModuleCallControl immediately, not on OK, so Cancel does
				// not undo it; the row is then removed from the list by reference.
				m_AppOptions.ModuleCallControl.DeleteCampOnCall(conf);
				lbCampedCalls.Items.Remove(conf);
			}

			// Recomputed after the removal, since the list may now be empty or have no selection.
			btCampDelete.Enabled = ((lbCampedCalls.Items.Count > 0) && (lbCampedCalls.SelectedIndex >= 0));
		}

		private void lbCampedCalls_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same enable rule as after a deletion: rows must exist and one must be selected.
			btCampDelete.Enabled = ((lbCampedCalls.Items.Count > 0) && (lbCampedCalls.SelectedIndex >= 0));
		}
		#endregion 


		/// <summary>
		/// Row index equals page index because the rows were added in TabPages order. Focus then
		/// returns to the list box.
		/// </summary>
		private void lbPagesCC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			tcCallControl.SelectedIndex = lbPagesCC.SelectedIndex;
			lbPagesCC.Focus();
		}

		private void lbPagesVM_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The filler rows come after the three real pages, so row and page indexes line up for
			// every real page.
			tcVMLogs.SelectedIndex = lbPagesVM.SelectedIndex;
			lbPagesVM.Focus();
		}

		private void lbPagesDir_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping for the two directory pages.
			tcDirectory.SelectedIndex = lbPagesDir.SelectedIndex;
			lbPagesDir.Focus();
		}

		private void lbPagesPhones_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping for the four phones pages.
			tcPhones.SelectedIndex = lbPagesPhones.SelectedIndex;
			lbPagesPhones.Focus();
		}

		private void lbPagesQD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same mapping for the two Quick Dial pages.
			tcQuickDial.SelectedIndex = lbPagesQD.SelectedIndex;
			lbPagesQD.Focus();
		}


		private void lbPages_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Shared DrawItem handler for all six page lists; the sender tells which list is being
			// drawn.
			ListBox lbPages = sender as ListBox;
			e.DrawBackground();
			// Index -1 arrives for an empty list; then only the default background is painted.
			if((lbPages.Items.Count==0) || (e.Index<0))
			{
				return;
			}
			string strText = lbPages.Items[e.Index] as string;
			// Filler rows get the list's background and a thin gray line along their bottom edge
			// instead of a button image.
			if(strText == "_")
			{
				SolidBrush BackBrush = new SolidBrush(lbPages.BackColor);
				e.Graphics.FillRectangle(BackBrush, e.Bounds);

				e.Graphics.DrawLine(
					new Pen(Color.FromArgb(102, 102, 102), 0.5f), 
					new Point(e.Bounds.Left, e.Bounds.Bottom-1), 
					new Point(e.Bounds.Right, e.Bounds.Bottom-1));
				return;
			}


			// imageList holds two three-part sets: images 0 to 2 for the selected row and 3 to 5
			// for the others. The offset picks the set.
			int nImageOffset = ((e.State & DrawItemState.Selected) == 0) ? 3 : 0;

			// Draw left part
			imageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, 0 + nImageOffset);
			// Middle tiles fill the width left after one image width for each end cap, rounded up
			// so no gap remains. With 11 px images and a 100 px row: 100 - 22 = 78, and 78 / 11 =
			// 7 remainder 1, so 8 tiles are drawn.
			int nMiddleWidth = e.Bounds.Width - imageList.ImageSize.Width*2;

			int nLoop = nMiddleWidth/imageList.ImageSize.Width;
			// Tiling starts 11 px from the left. In that example the 8 tiles span x = 11 to 99,
			// and the right cap drawn at Right - 11 covers the overlap.
			int nWidth = 11;
			if((nMiddleWidth % imageList.ImageSize.Width) != 0)
			{
				nLoop++;
			}

			// Draw middle part
			for(int x=0; x<nLoop; ++x)
			{
				imageList.Draw(e.Graphics, e.Bounds.Left + nWidth, e.Bounds.Top, 1 + nImageOffset);
				nWidth += imageList.ImageSize.Width;
			}

			// Draw right part
			imageList.Draw(e.Graphics, e.Bounds.Right - 11, e.Bounds.Top, 2 + nImageOffset);

			// Draw text
			StringFormat Format = new StringFormat(StringFormatFlags.NoWrap);
			// The text is centred in the space between the caps and drawn 3 px below the top. For
			// a 100 px row the box is 78 px wide from Left + 11, so a 40 px label shifts (78 - 40)
			// / 2 = 19 px right.
			Size _Size = e.Graphics.MeasureString(strText, e.Font, new Point(0,0), Format).ToSize();
			Rectangle rect = new Rectangle(e.Bounds.Left + 11, e.Bounds.Top + 3, e.Bounds.Width - 22, e.Bounds.Height);
			rect.X += (rect.Width - _Size.Width) / 2;
			SolidBrush TextBrush = new SolidBrush(Color.Black);
			e.Graphics.DrawString(strText, e.Font, TextBrush, rect, Format);
		}


		private void lbGreetings_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Edit is usable only when a greeting row is selected.
			btEditGreeting.Enabled = ((lbGreetings.Items.Count > 0) && (lbGreetings.SelectedIndex >= 0));
		}

		private void lbGreetings_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();

			if(lbGreetings.Items.Count == 0)
			{
				return;
			}

			// Items are MonitoredPhoneInfo objects. The line label is drawn in a 200 px column and
			// the pending greeting from 210 px onward, the same layout as the camped-call list.
			MonitoredPhoneInfo Info = lbGreetings.Items[e.Index] as MonitoredPhoneInfo;

			// Draw background
			SolidBrush BackBrush = 
				((e.State & DrawItemState.Selected) != DrawItemState.Selected) ? 
				new SolidBrush(lbGreetings.BackColor) : 
				new SolidBrush(Color.FromArgb(49, 106, 197));
			e.Graphics.FillRectangle(BackBrush, e.Bounds);

			// Draw line label and greeting strings
			StringFormat Format = new StringFormat(StringFormatFlags.NoWrap);
			Rectangle TextRect = new Rectangle(e.Bounds.Left, e.Bounds.Top, 200, e.Bounds.Height);
			SolidBrush Brush = 
				((e.State & DrawItemState.Selected) != DrawItemState.Selected) ? 
				new SolidBrush(this.ForeColor) : 
				new SolidBrush(Color.White);

			// An item that is not a MonitoredPhoneInfo keeps the row colour just filled and draws
			// no text.
			if(Info == null)
				return;
			e.Graphics.DrawString(MultiLang.ml.ml_string(674, "Line") + " " + Info.strLabel, e.Font, Brush, TextRect, Format);

			Rectangle GreetingRect = TextRect;
			GreetingRect.X = e.Bounds.Left + 210;
			GreetingRect.Width = e.Bounds.Width - 210;
			e.Graphics.DrawString(Info.strNewGreeting, e.Font, Brush, GreetingRect, Format);
		}

		private void btEditGreeting_Click(object sender, System.EventArgs e)
		{
			if(lbGreetings.Items.Count == 0)
			{
				return;
			}

			int nSel = lbGreetings.SelectedIndex;
			if(nSel < 0)
			{
				return;
			}

			// The greeting is edited in a dlgCallControlLineGreeting prefilled with the line label
			// and the current greeting.
			MonitoredPhoneInfo Info = lbGreetings.Items[nSel] as MonitoredPhoneInfo;
			dlgCallControlLineGreeting Dlg = new dlgCallControlLineGreeting();
			Dlg.txtLine.Text = Info.strLabel;
			Dlg.edGreeting.Text = Info.strNewGreeting;
			if(Dlg.ExecuteModal() == DialogResult.OK)
			{
				// OK writes the text straight into the MonitoredPhoneInfo object, so the change
				// exists whatever this dialog's own result turns out to be. Invalidate repaints
				// the list to show it.
				Info.strNewGreeting = Dlg.edGreeting.Text;
				lbGreetings.Invalidate();
			}
			// The child dialog is disposed whether or not it returned OK.
			Dlg.Dispose();
		}

		private void ml_UpdateControls()
		{
			// Each caption is set by string id with a default text passed alongside; the
			// constructor is the only caller.
			this.Text = MultiLang.ml.ml_string(12, "Options" );

			btAddVRing.Text = MultiLang.ml.ml_string(65, "Add" );
			btCampDelete.Text = MultiLang.ml.ml_string(64, "Remove" );
			btCancel.Text = MultiLang.ml.ml_string(13, "Cancel" );
			btEditGreeting.Text = MultiLang.ml.ml_string(85, "Edit" );
			btOk.Text = MultiLang.ml.ml_string(2, "OK" );
			btRemoveVRing.Text = MultiLang.ml.ml_string(64, "Remove" );
			check_PhonesShowTransferDlg.Text = MultiLang.ml.ml_string(731, "Show Transfer confirmation dialog" );
			check_WarnOnExceedingMaxPhones.Text = MultiLang.ml.ml_string(736, "When exceeding the max number of monitored phones" );
			check_WarnOnRemoveAllPhones.Text = MultiLang.ml.ml_string(735, "When removing all monitored phones" );
			check_WarnOnRemoveAllQuickDials.Text = MultiLang.ml.ml_string(738, "When attempting to remove all Custom Quick Dials" );
			check_WarnOnShowOnlyVIPSandNoVIPS.Text = MultiLang.ml.ml_string(734, "When trying to show VIPs only, and no phones are marked as VIP" );
			checkWarnOnConAssMonitorAttempt.Text = MultiLang.ml.ml_string(710, "When attempting to monitor the Console Assistant phone" );
			checkWarnOnDuplicateExtension.Text = MultiLang.ml.ml_string(708, "When a duplicate directory extension is downloaded from the DBAgent" );
			checkWarnOnDuplicatePhoneMonitor.Text = MultiLang.ml.ml_string(709, "When attempting to monitor a duplicate phone" );
			ck_Directory_ShowSearchBar.Text = MultiLang.ml.ml_string(747, "Show Search Bar" );
			ckPreserveParkedCalls.Text = MultiLang.ml.ml_string(1128, "Show parked calls in call history (auto clear if no ring back is detected)" );
			ck_Phones_HideInvalidPhones.Text = MultiLang.ml.ml_string(718, "Hide Invalid Phones" );
			ck_Phones_HideNames.Text = MultiLang.ml.ml_string(716, "Hide Names" );
			ck_Phones_HideOOSPhones.Text = MultiLang.ml.ml_string(717, "Hide Out of Service (OOS) Phones" );
			ck_Phones_ListVIPsFirst.Text = MultiLang.ml.ml_string(719, "List VIPs First" );
			ck_Phones_ListVIPsOnly.Text = MultiLang.ml.ml_string(720, "List VIPs Only" );
			ck_Phones_ShowLastNamesFirst.Text = MultiLang.ml.ml_string(715, "Show Last Names First" );
			ck_Phones_ShowLegend.Text = MultiLang.ml.ml_string(729, "Show Color Legend"  );
			ck_Phones_ShowSortBar.Text = MultiLang.ml.ml_string(728, "Show Sort Bar" );
			ckAlertHeldCall.Text = MultiLang.ml.ml_string(694, "When a call is on hold for more than" );
			ckAutoSize.Text = MultiLang.ml.ml_string(692, "Auto size the panel according to the number of calls in the calls list." );
			ckConfirmActiveCallsOnExit.Text = MultiLang.ml.ml_string(697, "Closing the application" );
			ckConfirmAddDupPhones.Text = MultiLang.ml.ml_string(26, "When adding duplicated phones from Directory folder" );
			ckConfirmAddedToVRing.Text = MultiLang.ml.ml_string(80, "After adding caller number to the virtual ring list" );
			ckConfirmAnswerOnActive.Text = MultiLang.ml.ml_string(699, "Answering a new call" );
			ckConfirmAuthenFailed.Text = MultiLang.ml.ml_string(28, "When password authentification has failed" );
			ckConfirmCampCallsAvail.Text = MultiLang.ml.ml_string(81, "Camp-on calls (when extension is available)" );
			ckConfirmCampCallsBusy.Text = MultiLang.ml.ml_string(82, "Camp-on calls (when extension is busy)" );
			ckConfirmEndCalls.Text = MultiLang.ml.ml_string(83, "When ending calls" );
			ckConfirmLogDelete.Text = MultiLang.ml.ml_string(27, "When deleting call log records" );
			ckConfirmPickupOnActive.Text = MultiLang.ml.ml_string(696, "Picking up a new call" );
			ckConfirmRemovePhone.Text = MultiLang.ml.ml_string(29, "When removing phones from list" );
			ckConfirmVMDelete.Text = MultiLang.ml.ml_string(30, "When deleting voice mails" );
			ckConfirmVMSave.Text = MultiLang.ml.ml_string(31, "When saving voice mails" );
			ckEnableCallback.Text = MultiLang.ml.ml_string(19, "Allow call back" );
			ckEnableDragDrop.Text = MultiLang.ml.ml_string(24, "Enable drag and drop from Directory folder" );
			ckEnableLogDelete.Text = MultiLang.ml.ml_string(18, "Allow call log deletion" );
			ckEnableMultiVM.Text = MultiLang.ml.ml_string(20, "Browse for multiple voice mail accounts" );
			ckEnableVMChangePwd.Text = MultiLang.ml.ml_string(17, "Allow voice mail password change" );
			ckEnableVMDelete.Text = MultiLang.ml.ml_string(22, "Allow voice mail deletion" );
			ckEnableVMForward.Text = MultiLang.ml.ml_string(16, "Allow voice mail forwarding" );
			ckEnableVMPlay.Text = MultiLang.ml.ml_string(23, "Allow voice mail playback" );
			ckEnableVMSave.Text = MultiLang.ml.ml_string(21, "Allow voice mail saving" );
			ckMinimizeOnIdle.Text = MultiLang.ml.ml_string(702, "Minimize application when idle for more than" );
			ckMonitorLineAppearances.Text = MultiLang.ml.ml_string(70, "Monitor incoming calls from line appearances (requires restart)" );
			ckOnAnsweredShowPhones.Text = MultiLang.ml.ml_string(695, "When a call is answered, show the Phones panel." );
			ckOnRingBringToFront.Text = MultiLang.ml.ml_string(77, "When phone is ringing, bring application to front" );
			ckOnRingShowCallDisp.Text = MultiLang.ml.ml_string(75, "When phone is ringing, show Call Disposition dialog" );
			ckCCShowTransferDlg.Text = MultiLang.ml.ml_string(731, "Show Transfer confirmation dialog" );
			// Both minute boxes receive initial text here, which _PopulateCallControl replaces
			// with the stored values.
			edAlertHeldMinutes.Lines[0] = MultiLang.ml.ml_string(73, "3" );
			edAlertHeldMinutes.Text = MultiLang.ml.ml_string(73, "3" );
			edMinimizeIdleTime.Lines[0] = MultiLang.ml.ml_string(73, "3" );
			edMinimizeIdleTime.Text = MultiLang.ml.ml_string(73, "3" );
			label_30.Text = MultiLang.ml.ml_string(730, "Legend/Sort Bar" );
			label_31.Text = MultiLang.ml.ml_string(727, "Phone Entry Size" );
			label_32.Text = MultiLang.ml.ml_string(721, "Display Options" );
			label1.Text = MultiLang.ml.ml_string(693, "minutes, show the call blinking." );
			label10.Text = MultiLang.ml.ml_string(743, "Folder:" );
			label11.Text = MultiLang.ml.ml_string(33, "Default action when double clicking a call log record" );
			label12.Text = MultiLang.ml.ml_string(713, "Default action when double clicking a voice mail message:" );
			label13.Text = MultiLang.ml.ml_string(711, "Default action when double clicking an entry that has no extension:" );
			label14.Text = MultiLang.ml.ml_string(712, "Default action when double clicking an entry with valid extension:" );
			label15.Text = MultiLang.ml.ml_string(162, "Phone States" );
			label16.Text = MultiLang.ml.ml_string(163, "Call States" );
			label17.Text = MultiLang.ml.ml_string(164, "Invalid Phone" );
			label18.Text = MultiLang.ml.ml_string(165, "Do Not Disturb" );
			label19.Text = MultiLang.ml.ml_string(166, "Forwarded" );
			label2.Text = MultiLang.ml.ml_string(690, "Default double-click action for an active (connected) call:" );
			label20.Text = MultiLang.ml.ml_string(167, "Out of Service" );
			label21.Text = MultiLang.ml.ml_string(168, "In Service" );
			label22.Text = MultiLang.ml.ml_string(169, "Out Of Service" );
			label23.Text = MultiLang.ml.ml_string(170, "Idle" );
			label24.Text = MultiLang.ml.ml_string(732, "Default double-click action for an out of service phone" );
			label25.Text = MultiLang.ml.ml_string(733, "Default double-click action for an in service phone" );
			label26.Text = MultiLang.ml.ml_string(739, "Default action when double clicking a Quick Dial entry:" );
			label27.Text = MultiLang.ml.ml_string(742, "Panel size:" );
			label28.Text = MultiLang.ml.ml_string(741, "Panel style:" );
			label29.Text = MultiLang.ml.ml_string(703, "minutes (Auto-restore when activity is detected)" );
			label3.Text = MultiLang.ml.ml_string(689, "Default double-click action for a call on hold:" );
			label30.Text = MultiLang.ml.ml_string(704, "When there are active calls, warn before:" );
			label31.Text = MultiLang.ml.ml_string(15, "Preferences" );
			label32.Text = MultiLang.ml.ml_string(820, "Confirmations" );
			label5.Text = MultiLang.ml.ml_string(698, "Redirect the following numbers to Virtual Ring:" );
			label6.Text = MultiLang.ml.ml_string(87, "Calls currently camped:" );
			label7.Text = MultiLang.ml.ml_string(88, "Line Appearance Greetings:" );
			label8.Text = MultiLang.ml.ml_string(91, "Specify the welcome message you want to associate for each line you are monitoring. The message will be shown for incoming calls from these lines in the call disposition dialog." );
			label9.Text = MultiLang.ml.ml_string(700, "Default double-click action when dialing a call:" );
			labelConnected.Text = MultiLang.ml.ml_string(173, "Connected" );
			labelDialing.Text = MultiLang.ml.ml_string(171, "Dialing" );
			labelHold.Text = MultiLang.ml.ml_string(174, "Hold" );
			labelRinging.Text = MultiLang.ml.ml_string(172, "Ringing" );
			labelUnknown.Text = MultiLang.ml.ml_string(164, "Invalid Phone" );
			labelVMailOnly.Text = MultiLang.ml.ml_string(737, "Voice Mail Only User" );
			rb_Phones_ExtraLarge.Text = MultiLang.ml.ml_string(723, "Extra Large" );
			rb_Phones_Global.Text = MultiLang.ml.ml_string(722, "Use Global Size" );
			rb_Phones_Large.Text = MultiLang.ml.ml_string(724, "Large" );
			rb_Phones_Medium.Text = MultiLang.ml.ml_string(725, "Medium" );
			rb_Phones_Small.Text = MultiLang.ml.ml_string(726, "Small" );
			// Tab page titles set here are what the _Populate methods copy into the page lists, so
			// this must run before Execute.
			tpAccess.Text = MultiLang.ml.ml_string(202, "VM / Logs" );
			tpAppPage1.Text = MultiLang.ml.ml_string(740, "Global preferences" );
			tpCallControl.Text = MultiLang.ml.ml_string(204, "Call Control" );
			tpCCPage1.Text = MultiLang.ml.ml_string(701, "Call Options" );
			tpCCPage2.Text = MultiLang.ml.ml_string(25, "Confirm" );
			tpCCPage3.Text = MultiLang.ml.ml_string(705, "Greetings" );
			tpCCPage4.Text = MultiLang.ml.ml_string(386, "Virtual Ring" );
			tpCCPage5.Text = MultiLang.ml.ml_string(706, "Camped Calls" );
			tpCCPage6.Text = MultiLang.ml.ml_string(707, "Actions" );
			tpDirectory.Text = MultiLang.ml.ml_string(211, "Directory" );
			tpDirPage1.Text = MultiLang.ml.ml_string(25, "Confirm" );
			tpDirPage2.Text = MultiLang.ml.ml_string(707, "Actions" );
			tpGlobal.Text = MultiLang.ml.ml_string(269, "All" );
			tpPhones.Text = MultiLang.ml.ml_string(203, "Phones" );
			tpPhones_Actions.Text = MultiLang.ml.ml_string(707, "Actions" );
			tpPhones_Confirm.Text = MultiLang.ml.ml_string(25, "Confirm" );
			tpPhones_DisplayOptions.Text = MultiLang.ml.ml_string(714, "Display" );
			tpPhones_Legend.Text = MultiLang.ml.ml_string(161, "Color Legend" );
			tpQuickDial.Text = MultiLang.ml.ml_string(299, "QuickDial" );
			tpQuickPage1.Text = MultiLang.ml.ml_string(25, "Confirm" );
			tpQuickPage2.Text = MultiLang.ml.ml_string(707, "Actions" );
			tpVMPage1.Text = MultiLang.ml.ml_string(15, "Preferences" );
			tpVMPage2.Text = MultiLang.ml.ml_string(25, "Confirm" );
			tpVMPage3.Text = MultiLang.ml.ml_string(707, "Actions" );
			txtDefaultCallDblClick.Text = MultiLang.ml.ml_string(691, "Default double-click action for a ringing call:" );
		}

		private void cbModule_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();

			if((cbModule.Items.Count==0) || (e.Index<0))
			{
				return;
			}

			
			// Items are either FormModule objects, drawn by their Text, or the plain Global
			// string; any other item gives null text.
			string strText = (cbModule.Items[e.Index] is FormModule) ? (cbModule.Items[e.Index] as FormModule).Text : cbModule.Items[e.Index] as string;




			// Draw background
			SolidBrush BackBrush = 
				((e.State & DrawItemState.Selected) != DrawItemState.Selected) ? 
				new SolidBrush(cbModule.BackColor) : 
				new SolidBrush(Color.FromArgb(49, 106, 197));
			// Highlight colours match the owner-drawn list boxes: fixed blue with white text when
			// selected.
			e.Graphics.FillRectangle(BackBrush, e.Bounds);



			StringFormat Format = new StringFormat(StringFormatFlags.NoWrap);
			Rectangle rect = new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
			SolidBrush TextBrush = 
				((e.State & DrawItemState.Selected) != DrawItemState.Selected) ? 
				new SolidBrush(this.ForeColor) : 
				new SolidBrush(Color.White);
			e.Graphics.DrawString(strText, e.Font, TextBrush, rect, Format);

		}

		private void cbModule_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 is the Global entry added in the constructor.
			if(cbModule.SelectedIndex == 0)
			{
				// "Global"
				tcMain.SelectedTab = tpGlobal;
			}
			else
			{
				// Other entries are mapped to a main tab by module type. A null or unrecognised
				// item leaves tcMain on its current tab.
				FormModule Module = cbModule.SelectedItem as FormModule;
				if(Module is FormModuleCallControl)
				{
					tcMain.SelectedTab = tpCallControl;
				}
				else if(Module is FormModuleAccess)
				{
					tcMain.SelectedTab = tpAccess;
				}
				else if(Module is FormModuleDirectory)
				{
					tcMain.SelectedTab = tpDirectory;
				}
				else if(Module is FormModulePhones)
				{
					tcMain.SelectedTab = tpPhones;
				}
				else if(Module is FormModuleQuickDial)
				{
					tcMain.SelectedTab = tpQuickDial;
				}
			}

			// Focus returns to the chooser after the tab switch.
			cbModule.Focus();
		}

		/// <summary>
		/// Any change of tcMain, including one made by cbModule_SelectedIndexChanged, starts or
		/// stops the blink timer here.
		/// </summary>
		private void tcMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// If switching away from the phones tab, stop blinking
			tmBLFBlink.Enabled = (tcMain.SelectedTab==tpPhones);
		}

		/// <summary>
		/// Current blink phase: true shows the yellow LED (index 3), false shows the black one
		/// (index 2).
		/// </summary>
		Boolean m_bBlinkSolid = true;

		private void tmBLFBlink_Tick(object sender, System.EventArgs e)
		{
			// The timer is paused while the image is swapped, then re-enabled only if the Phones
			// tab is still selected.
			tmBLFBlink.Enabled = false;

			// Toggle
			m_bBlinkSolid = !m_bBlinkSolid;
			// Swapping between indexes 3 and 2 every 500 ms gives the ringing sample a one-second
			// blink cycle.
			pbAlerting.Image = (m_bBlinkSolid) ? (Image) m_alBLF[3] : (Image) m_alBLF[2];

			tmBLFBlink.Enabled = (tcMain.SelectedTab==tpPhones);
		}

		/// <summary>
		/// True from construction until the end of _PopulateGlobal.
		/// </summary>
		private bool m_bBooting = true;

		private void edVRingNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Accepts digits, Enter, Backspace (character 8) and the characters (, ) and -.
			// Setting Handled to true suppresses every other typed key, so letters and spaces
			// never reach the box.
			if( ((e.KeyChar >= '0') && 
				(e.KeyChar <= '9')) || 
				(e.KeyChar=='\r') || 
				(e.KeyChar==8) ||
				(e.KeyChar=='(') ||
				(e.KeyChar==')') ||
				(e.KeyChar=='-')
			  )
			{
				e.Handled = false;
			}
			else
			{
				e.Handled=true;
			}
		}

	} // End of class dlgApplicationOptions
}
