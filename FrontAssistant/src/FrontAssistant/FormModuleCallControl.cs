/*
 * Implements the call-control panel: it logs a prime phone and optional line appearances into a
 * call server through m_vapi, keeps each reported call as a TCallInfo in m_Calls, and shows those
 * calls in a DataGrid beside a list of actions that depends on the call's state. Init parses the
 * parameter string, connects, authenticates through PortalSDK and starts the monitors, and Uninit
 * logs out and clears everything. Call events are queued by m_vapi_OnCallConnectionEvent and
 * drained on a timer into processCall, which updates the active, ringing and held call ids before
 * UpdateGrid rebuilds the rows. Grid selection drives UpdateCallActions, whose buttons, menu items
 * and F-keys lead to the do* methods that send commands.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

using DorbeNor;

namespace FrontAssistant
	{
	/// <summary>
	/// Summary description for FormModuleCallControl.
	/// </summary>
	public class FormModuleCallControl : FormModule
		{
		/// <summary>
		/// Container that owns the four timers created in InitializeComponent; Dispose releases it,
		/// and the timers with it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The IMAGE_ values are indexes into blWantTo.ImageArray and follow exactly the order in
		/// which AddblWantToButtonImages adds its 19 images, from 0 (make call) to 18 (park).
		/// Reordering one list without the other gives buttons the wrong icons.
		/// </summary>
		public const int IMAGE_MAKECALL = 0;
		public const int IMAGE_PICKUP = 1;
		public const int IMAGE_VOICEMAIL = 2;
		public const int IMAGE_DND = 3;
		public const int IMAGE_FORWARD = 4;
		public const int IMAGE_HOLDCALL = 5;
		public const int IMAGE_DROPCALL = 6;
		public const int IMAGE_ANSWERCALL = 7;
		public const int IMAGE_REDIRECTCALL = 8;
		public const int IMAGE_CONFERENCE = 9;
		public const int IMAGE_CONFERENCE_ADD = 10;
		public const int IMAGE_CONFERENCE_LEAVE = 11;
		public const int IMAGE_CONFERENCE_LIST = 12;
		public const int IMAGE_TRANSFER = 13;
		public const int IMAGE_VIRTUALRING = 14;
		public const int IMAGE_CALLLATER = 15;
		public const int IMAGE_DONOTCALL = 16;
		public const int IMAGE_RESUMECALL = 17;
		public const int IMAGE_PARKCALL = 18;

		/// <summary>
		/// AddCallAction compares the action id it receives against these ACTION_ values to decide
		/// whether the action also gets an entry in the cmCalls context menu; only six of them are
		/// wired there.
		/// </summary>
		public const int ACTION_MAKE_CALL = 0;
		public const int ACTION_PICKUP_CALL = 1;
		public const int ACTION_ANSWER_CALL = 2;
		public const int ACTION_HOLD_CALL = 3;
		public const int ACTION_DROP_CALL = 4;
		public const int ACTION_RESUME_CALL = 5;
		public const int ACTION_PARK_CALL = 6;
		public const int ACTION_LISTEN_VM = 7;
		public const int ACTION_DND_OFF = 8;
		public const int ACTION_DND_ON = 9;
		public const int ACTION_PHONE_FORWARD = 10;
		public const int ACTION_SETUP_TRANSFER = 11;
		public const int ACTION_COMPLETE_TRANSFER = 12;
		public const int ACTION_TRANSFER_TO_ONHOLD = 13;
		public const int ACTION_REDIRECT_VOICEMAIL = 14;
		public const int ACTION_REDIRECT_CALL = 15;
		public const int ACTION_CONF_LEAVE = 16;
		public const int ACTION_ADD_TO_VRING = 17;
		public const int ACTION_SETUP_CONFERENCE = 18;
		public const int ACTION_COMPLETE_CONFERENCE = 19;
		public const int ACTION_CONF_SHOWLIST = 20;

		/// <summary>
		/// Working area of the screen that contains point (0,0), read once at construction and
		/// passed to every new disposition dialog.
		/// </summary>
		private Rectangle		m_rWorkArea = Screen.GetWorkingArea(new System.Drawing.Point(0, 0));
		private bool			m_bIgnoreEvent = false;
		/// <summary>
		/// Set in grdCalls_MouseDown when a left double-click lands on a cell, then read by
		/// grdCalls_MouseUp to decide whether DoCallSelected runs the double-click defaults.
		/// </summary>
		private bool			m_bCallDblClick = false;
		/// <summary>
		/// Grid row currently highlighted, or -1 for none. It is kept so the old row can be
		/// unselected before another one is selected, because the grid's own selection does not
		/// follow the binding position.
		/// </summary>
		private int				m_lastSelectedRow = -1;
		/// <summary>
		/// Oid of the call that the actions apply to; empty means no call. AddCall fills it with
		/// the first call added while it is empty, and DoCallSelected overwrites it from the grid's
		/// current row.
		/// </summary>
		private string			m_oidSelectedCall = "";
		/// <summary>
		/// The active, ringing and held ids are updated by processCall only for events whose device
		/// is the monitored phone. The active id decides whether answering, making a call or
		/// resuming must first hold or alternate with another call.
		/// </summary>
		private string			m_oidActiveCall = "";
		private string			m_oidRingingCall = "";
		private string			m_oidHeldCall = "";
		/// <summary>
		/// Last call that went idle, was transferred or was redirected on the monitored device.
		/// </summary>
		private string			m_oidLastCall = "";
		/// <summary>
		/// Call most recently sent to doParkCall; processCall compares a transferred park call's
		/// related oid with it to tell that the park finished.
		/// </summary>
		private string			m_oidParkCall = "";
		private DorbeNor.SelvatorAPIClient	m_vapi;
		/// <summary>
		/// The logged-in phone. Its Config.dwFeatures gates many actions even when the selected
		/// call is on a line appearance: make call, answer, virtual ring and group pickup all check
		/// the prime monitor.
		/// </summary>
		MonitoredPhoneInfo		m_primeMonitor = new MonitoredPhoneInfo();
		private string			m_strServerA;
		private string			m_strServerB;
		private string			m_strUser = "";
		private string			m_strPassword = "";
		/// <summary>
		/// Extension digit count obtained from PortalSDK, 4 until then. CompareNumbers uses it to
		/// tell a bare extension from a DID, and FormatDIDxExt uses it to cut the extension from
		/// the end of a DID.
		/// </summary>
		private int				m_nExtLength = 4;
		/// <summary>
		/// Count of disposition dialogs shown, -1 when none: processCall increments it for every
		/// call that gets a new dialog, resets it when no call holds one, and passes it to
		/// dlgCallControlDisposition.Init.
		/// </summary>
		private int				m_nCallDisp = -1;
		private CallsColumn		m_csName;
		private CallsColumn		m_csNumber;
		private CallsColumn		m_csState;
		private CallsColumn		m_csDuration;
		private CallsColumn		m_csInfo;
		private CallsColumn		m_csNotes;
		private CallsColumn		m_csOID;
		/// <summary>
		/// True for the whole of Init so QueryUninit refuses to close the module while connecting.
		/// </summary>
		private bool			m_bConnecting = false;
		/// <summary>
		/// True during Uninit so OnCallDispositionClosing lets disposition dialogs really close
		/// instead of hiding them back into the pool.
		/// </summary>
		private bool			m_bClosing = false;
		/// <summary>
		/// m_Calls holds TCallInfo records in arrival order and feeds the grid; m_CampedCalls holds
		/// CallControlCampOnCall records, at most one per monitor id through CampOn;
		/// m_LineAppearances holds the MonitoredPhoneInfo of other lines; m_DispAvail holds hidden
		/// disposition dialogs for reuse and is locked on its SyncRoot.
		/// </summary>
		private ArrayList		m_Calls, m_CampedCalls, m_LineAppearances, m_DispAvail;
		private string			m_strDbAgentA;
		private string			m_strDbAgentB;
		private string			m_strWebServA;
		private string			m_strWebServB;
		/// <summary>
		/// Pair used for temporary status messages: the old text is saved before a message is
		/// shown, and tmRestoreMessage_Tick puts it back only if Status still equals the new text,
		/// so a later status is not overwritten.
		/// </summary>
		private string			m_strOldStatus = "";
		private string			m_strNewStatus = "";
		private bool			m_bCheckOptions = false;
		private bool			m_bDisableOptions = false;
		// PortalSDK
		private FormMain		m_fmMain;
		private System.Windows.Forms.FormWindowState	m_AppState;
		/// <summary>
		/// Start of the current idle period (module visible and no calls); tmIdle_Tick minimizes
		/// the main form once nMinimizeIdleTime minutes have passed since it.
		/// </summary>
		private DateTime		m_dtIdleStart = DateTime.Now;
		/// <summary>
		/// Created once in the constructor, shown modeless each time a park completes without
		/// preserving parked calls, and disposed in Dispose.
		/// </summary>
		private dlgCallControlParkCall m_dlgPark;
		private Label			txtState;
		private Label			txtDND;
		private Panel			panel10;
		private Label			txtConnectedToServer;
		public ButtonList blWantTo;
		private Splitter splitter1;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnNumber;
		private System.Windows.Forms.ColumnHeader columnState;
		private System.Windows.Forms.ColumnHeader columnDuration;
		private System.Windows.Forms.ColumnHeader columnInfo;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnState;
		private System.Windows.Forms.Panel pnDND;
		private System.Windows.Forms.DataGrid grdCalls;
		private System.Windows.Forms.Timer tmDuration;
		private Label txtStatus;
		private Panel pnStatus;
		private Button btDND;
		private Button btPickup;
		private Button btRedial;
		private Panel panel11;
		private Panel pnContent;
		private ContextMenu cmRedial;
		private Button btShowLines;
		private ContextMenu cmLines;
		private Button btEditNotes;
		private Panel pnToolbar;
		private System.Windows.Forms.Timer tmRestoreMessage;
		private Timer tmIdle;
		private ContextMenu cmCalls;
		private bool m_bMinimizeEnabled = true;
		/// <summary>
		/// Oids of calls kept in the grid as parked rows when bPreserveParkedCalls is set. They are
		/// left out of the call counts in QueryUninit and processCall, and leave the list when they
		/// ring back, when their duration passes 5 minutes, when matched by a park transfer, or on
		/// btClearParked.
		/// </summary>
		private ArrayList m_alParkedCalls = new ArrayList();
		private System.Windows.Forms.Timer tmProcessCalls;
		private PortalSDK m_portalSDK;
		private PortalSDKUser m_primeUser = new PortalSDKUser();
		private Button btClearParked;
		/// <summary>
		/// Both handlers are created once in the constructor so every new PortalSDK built by
		/// CreatePortalSDKConnection can subscribe the same delegates.
		/// </summary>
		private PortalSDKExceptionEventHandler m_evSoapException;
		private PortalSDKExceptionEventHandler m_evException;
		/// <summary>
		/// Set when Authenticate fails with the PasswordExpired code; Init resets it to false at
		/// every start.
		/// </summary>
		private bool m_bPasswordExpired = false;

		public  DorbeNor.SelvatorAPIClient	SelvatorAPI	{get{return m_vapi;}}
		/// <summary>
		/// Reflects only the prime monitor; line appearances keep their own bLogged flags.
		/// </summary>
		public bool Logged											{get{return m_primeMonitor.bLogged;}}
		public bool PasswordExpired									{get{return m_bPasswordExpired;}}
		public bool MinimizeEnabled									{get{return m_bMinimizeEnabled;} set{m_bMinimizeEnabled = value;}}
	// PortalSDK
		public int DBAgentExtLength	{get{return m_nExtLength;}}
		public PortalSDK DBAgentConnection {get{return m_portalSDK;}}
		public PortalSDKUser DBAgentPrimeUser {get{return m_primeUser;}}
		/// <summary>
		/// Flipped by tmDuration_Tick on every tick while some held call is blinking, followed by a
		/// grid invalidation each time.
		/// </summary>
		private bool m_bBlinkTime = true;
		public bool BlinkTime {get{return m_bBlinkTime;} set{m_bBlinkTime = value;}}
		public MonitoredPhoneInfo[] MonitoredPhones
			{
			get
				{
				// Builds a new array on each read: the prime monitor at index 0, then the line
				// appearances in list order, so with two line appearances the result has length 3.
				MonitoredPhoneInfo[]	phones = new MonitoredPhoneInfo[1 + m_LineAppearances.Count];

				phones[0] = m_primeMonitor;
				for(int i=0; i<m_LineAppearances.Count; i++)
					phones[i+1] = m_LineAppearances[i] as MonitoredPhoneInfo;

				return phones;
				}
			}

		public string LoginPhone
			{
			get
				{
				string	strPhone;
				// With full DID in use, or when the number's DID part does not end with its
				// extension, the full number is returned as is; otherwise the text from the first
				// 'x' on is cut off, so "5551234x1234" yields "5551234".
				if(Options.Global.UseFullDID || IsNonDIDPhone(m_primeMonitor.strFullPhone))
					strPhone = m_primeMonitor.strFullPhone;
				else
					{
					strPhone = m_primeMonitor.strFullPhone;
					
					int	x = strPhone.ToUpper().IndexOf('X');
					if(x >= 0)
						strPhone = strPhone.Substring(0, x);
					}

				return strPhone;
				}
			}
															
		
		/// <summary>
		/// Rebuilt in full from m_Calls by UpdateGrid. Its table name "Calls" is also the table
		/// style's mapping name, which _InitGrid checks to avoid setting the grid up twice.
		/// </summary>
		private System.Data.DataTable			m_tableCalls = new System.Data.DataTable("Calls");
		public event System.EventHandler		OnReconnect;
		public event CallControlEvent			OnCallSelected;
		public event CallControlEvent			OnCallDblClicked;
		// Queue to process events
		private System.Collections.Queue		m_queueCalls = new Queue();
		/// <summary>
		/// True while tmProcessCalls_Tick is draining the queue, so new events are only enqueued
		/// and the loop already running picks them up.
		/// </summary>
		private bool							m_bProcessingQueue = false;
		////////////////////////////////////////////
		// CALL CONTROL MANAGMENT FUNCTIONS
		////////////////////////////////////////////
	
		public FormModuleCallControl(string strName, TEventLog Log, FormMain fmMain) : base(strName, Log)
			{
			// Any activation, deactivation, resize or visibility change of the main form reaches
			// m_fmMain_CheckWindowState, which reevaluates the idle-minimize state.
			m_fmMain = fmMain;
			m_fmMain.Activated += new EventHandler(m_fmMain_CheckWindowState);
			m_fmMain.Deactivate += new EventHandler(m_fmMain_CheckWindowState);
			m_fmMain.Resize += new EventHandler(m_fmMain_CheckWindowState);
			m_fmMain.VisibleChanged += new EventHandler(m_fmMain_CheckWindowState);
			LogDebug("FormModuleCallControl", "Enter");
			InitializeComponent();

			// Must follow InitializeComponent because it sets the texts of controls created there.
			ml_UpdateControls();

			this.Name				= strName;
			m_vapi					= new DorbeNor.SelvatorAPIClient();

			// Events of m_vapi are marshalled through the Frame's ISynchronizeInvoke, so handlers
			// such as processCall's producer run on the UI thread and may touch controls.
			m_vapi.SynchronizingObject	= (System.ComponentModel.ISynchronizeInvoke)this.Frame;
			m_vapi.ClientApiVersion = "2.8";
			m_vapi.OnConnect			+= new DorbeNor.ConnectionEventHandler(m_vapi_OnConnect);
			m_vapi.OnDisconnect			+= new DorbeNor.ConnectionEventHandler(m_vapi_OnDisconnect);
			m_vapi.OnPhoneStateEvent	+= new DorbeNor.PhoneStateEventHandler(m_vapi_OnPhoneStateEvent);
			m_vapi.OnCallConnectionEvent+= new DorbeNor.CallConnectionsEventHandler(m_vapi_OnCallConnectionEvent);
			m_vapi.OnPickupCall			+= new SelvatorEventHandler(m_vapi_OnPickupCall);
			m_vapi.OnMakeCall			+= new DorbeNor.NewCallEventHandler(m_vapi_OnMakeCall);
			m_vapi.OnAnswerCall			+= new SelvatorEventHandler(m_vapi_OnAnswerCall);
			m_vapi.OnSetupConference	+= new DorbeNor.NewCallEventHandler(m_vapi_OnSetupConference);
			m_vapi.OnSend				+= new DorbeNor.SelvatorEventHandler(m_vapi_OnSend);
			m_vapi.OnReceive			+= new SelvatorEventHandler(m_vapi_OnReceive);
			// Capacities are only initial sizes; the lists grow as needed.
			m_Calls						= new ArrayList(10);
			m_CampedCalls				= new ArrayList(5);
			m_LineAppearances			= new ArrayList(5);
			m_DispAvail					= new ArrayList(5);
			m_dlgPark					= new dlgCallControlParkCall();
			m_evSoapException			= new PortalSDKExceptionEventHandler(m_portalSDK_OnSoapException);
			m_evException				= new PortalSDKExceptionEventHandler(m_portalSDK_OnException);

			// Clears any subscribers; these events are null until other code subscribes, and every
			// raise in this class checks for null first.
			OnCallSelected				= null;
			OnCallDblClicked			= null;

			LogDebug("FormModuleCallControl", "Leave");
			}

		public bool IsCallParked(string oidCall)
			{
			// ArrayList.IndexOf compares strings by value, so any string with the same oid text is
			// found.
			return m_alParkedCalls.IndexOf(oidCall) >= 0;
			}

		protected override void Dispose( bool disposing )
			{
			LogDebug("Enter", true, disposing);
			
			// Managed resources are released only when disposing is true; the park dialog is
			// created in the constructor and so always needs disposal here.
			if(disposing)
				{
				if (components != null)
					components.Dispose();

				if(m_dlgPark != null)
					m_dlgPark.Dispose();
				}

			base.Dispose( disposing );
			LogDebug("Leave");
			}

		private void _InitGrid()
			{
			string strFncName = LogDebug("Enter");

			// _InitGrid can run on every Init; when the first table style already maps to the
			// calls table it returns at once and keeps the existing columns and widths.
			DataGridTableStyle	tsCalls = grdCalls.TableStyles.Count > 0 ? grdCalls.TableStyles[0] : null;
			if(tsCalls != null && tsCalls.MappingName == m_tableCalls.ToString())
				{
				LogDebug(strFncName, "Leave. Already Initialized");
				return;
				}

			// New table style: read-only, sortable, alternate rows shaded, and headers in bold.
			tsCalls							= new DataGridTableStyle();
			tsCalls.MappingName				= m_tableCalls.ToString();
			tsCalls.AllowSorting			= true;
			tsCalls.AlternatingBackColor	= Color.LightGray;
			tsCalls.BackColor				= Color.Silver;
			tsCalls.GridLineColor			= Color.White;
			tsCalls.HeaderBackColor			= Color.FromArgb(236, 233, 216);
			tsCalls.RowHeaderWidth			= 30;
			tsCalls.RowHeadersVisible		= false;
			tsCalls.ColumnHeadersVisible	= true;
			tsCalls.RowHeadersVisible		= true;
			tsCalls.ReadOnly				= true;
			tsCalls.HeaderFont				= new Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			
			// The calls table is given seven columns; the first six are text shown in the grid,
			// the last holds the TCallInfo itself.
			m_tableCalls.Columns.Clear();
			m_tableCalls.Columns.Add("_Name", typeof(System.String));
			m_tableCalls.Columns.Add("_Number", typeof(System.String));
			m_tableCalls.Columns.Add("_State", typeof(System.String));
			m_tableCalls.Columns.Add("_Duration", typeof(System.String));
			m_tableCalls.Columns.Add("_Info", typeof(System.String));
			m_tableCalls.Columns.Add("_Notes", typeof(System.String));
			m_tableCalls.Columns.Add("_OID", typeof(TCallInfo));

			m_csName				= new CallsColumn(this);
			m_csName.MappingName	= "_Name";
			m_csName.HeaderText		= MultiLang.ml.ml_string(186, "Name");
			m_csName.Alignment		= HorizontalAlignment.Left;
			// Each column width comes from the Settings key "ColWidth" plus the mapping name, the
			// same key Uninit writes back, with the listed default when no value is stored.
			m_csName.Width			= Settings.ReadInteger(this.Name, "ColWidth" + m_csName.MappingName, 150);
			tsCalls.GridColumnStyles.Add(m_csName);

			m_csNumber				= new CallsColumn(this);
			m_csNumber.MappingName	= "_Number";
			m_csNumber.HeaderText	= MultiLang.ml.ml_string(315, "Number");
			m_csNumber.Alignment	= HorizontalAlignment.Center;
			m_csNumber.Width		= Settings.ReadInteger(this.Name, "ColWidth" + m_csNumber.MappingName, 100);
			tsCalls.GridColumnStyles.Add(m_csNumber);

			m_csState				= new CallsColumn(this);
			m_csState.MappingName	= "_State";
			m_csState.HeaderText	= MultiLang.ml.ml_string(390, "State");
			m_csState.Alignment		= HorizontalAlignment.Center;
			m_csState.Width			= Settings.ReadInteger(this.Name, "ColWidth" + m_csState.MappingName, 100);
			tsCalls.GridColumnStyles.Add(m_csState);

			m_csDuration				= new CallsColumn(this);
			m_csDuration.MappingName	= "_Duration";
			m_csDuration.HeaderText		= MultiLang.ml.ml_string(317, "Duration");
			m_csDuration.Alignment		= HorizontalAlignment.Center;
			m_csDuration.Width			= Settings.ReadInteger(this.Name, "ColWidth" + m_csDuration.MappingName, 70);
			tsCalls.GridColumnStyles.Add(m_csDuration);

			m_csInfo				= new CallsColumn(this);
			m_csInfo.MappingName	= "_Info";
			m_csInfo.HeaderText		= MultiLang.ml.ml_string(328, "Information");
			m_csInfo.Alignment		= HorizontalAlignment.Left;
			m_csInfo.Width			= Settings.ReadInteger(this.Name, "ColWidth" + m_csInfo.MappingName, 200);
			tsCalls.GridColumnStyles.Add(m_csInfo);

			m_csNotes				= new CallsColumn(this);
			m_csNotes.MappingName	= "_Notes";
			m_csNotes.HeaderText	= MultiLang.ml.ml_string(205, "Notes");
			m_csNotes.Alignment		= HorizontalAlignment.Left;
			m_csNotes.Width			= Settings.ReadInteger(this.Name, "ColWidth" + m_csNotes.MappingName, 400);
			tsCalls.GridColumnStyles.Add(m_csNotes);

			// The _OID column has width 0 so it stays hidden; UpdateGrid and DoCallSelected read
			// the TCallInfo from it to map a row back to its call. The column order matters:
			// tmDuration_Tick redraws style 3 (Duration) and btEditNotes_Click redraws style 5
			// (Notes).
			m_csOID					= new CallsColumn(this);
			m_csOID.MappingName		= "_OID";
			m_csOID.Width			= 0;
			tsCalls.GridColumnStyles.Add(m_csOID);

			grdCalls.RowHeaderWidth = 20;
			grdCalls.TableStyles.Clear();
			grdCalls.TableStyles.Add(tsCalls);
			// Binding the grid to the table is what makes UpdateGrid's row rebuild appear on
			// screen.
			grdCalls.SetDataBinding(m_tableCalls, "");
			grdCalls.CaptionVisible = false;

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Authenticates the prime phone against PortalSDK, applies a password reset when strNewPwd
		/// is non-empty, reads the extension length and, when line appearances are monitored,
		/// rebuilds m_LineAppearances from the records returned. Returns false when authentication
		/// fails or throws; Init then skips monitoring.
		/// </summary>
		private bool CreatePortalSDKConnection(string strNewPwd)
			{
			string	strFncName = LogDebug("Enter");

			// Reset Database layer/extension/monitor start info
			m_strUser				= "";
			m_nExtLength			= 4;
			// The line appearance list is rebuilt from scratch below, and Init starts a monitor on
			// each entry found here.
			m_LineAppearances.Clear();

			m_primeUser.Phone		= m_primeMonitor.strFullPhone;
			m_primeUser.Pwd			= m_primeMonitor.strPassword;
			m_primeUser.NewPwd		= strNewPwd;

			// Any earlier PortalSDK instance, for example from a previous login, is disposed
			// before a new one replaces it.
			if(m_portalSDK != null)
				{
				m_portalSDK.Dispose();
				m_portalSDK = null;
				}
			
			m_portalSDK				= new PortalSDK(m_strDbAgentA, m_strWebServA, m_strDbAgentB, m_strWebServB);
			m_portalSDK.OnSoapException += m_evSoapException;
			m_portalSDK.OnException += m_evException;

			PortalSDKOptions 		options = new PortalSDKOptions(strFncName, null);
			// On failure the last error is compared with the PasswordExpired code so callers can
			// read PasswordExpired and ask for a new password.
			if(!m_portalSDK.Authenticate(ref options, m_primeUser))
				{
				m_bPasswordExpired = options.LastError == PortalExceptionCodes.Code.PasswordExpired.ToString();
				LogDebug(strFncName, "Leave");
				return false;
				}

			// If password was successfully reset
			if(m_primeUser.NewPwd.Length > 0)
				{
				// After a successful reset the new password becomes the current one, and NewPwd is
				// cleared so later calls with m_primeUser do not ask for another reset.
				m_primeUser.Pwd = string.Copy(m_primeUser.NewPwd);
				m_primeUser.NewPwd = "";
				// We need to use the new password on all other calls
				m_primeMonitor.strPassword = string.Copy(m_primeUser.Pwd);
				}

			// Authenticate may return true while the options report an exception; that also counts
			// as failure.
			if(options.ExceptionThrown)
				{
				LogDebug(strFncName, "Leave");
				return false;
				}

			// From here on errors are reported through the status line and not a dialog; the
			// exception handlers read UserError and ShowErrorInfo from these options.
			options.UserError				= "Failed to obtain extension length";
			options.ShowErrorDialog	= false;
			options.ShowErrorInfo		= true;
			// The extension length feeds CompareNumbers and FormatDIDxExt, which are used right
			// below when filtering out the prime line.
			m_nExtLength			= m_portalSDK.GetExtensionLength(ref options, m_primeUser);

			// Get extension LineAppearances
			if(Options.CallControl.bMonitorLineAppearances)
				{
				// Login phone without its extension part (unless full DID is in use or the phone
				// is not a DID), used to give a bare line extension a DID.
				string	strGreetingPhone = LoginPhone;

				options.UserError				= "Failed to get line appearances information";

				LineAppearanceRecord[]	lars;
				// In full-DID mode each line number is normalized to "DIDxExt" form before
				// comparing, so it matches the formatted prime number below.
				if(Options.Global.UseFullDID)
					{
					lars = m_portalSDK.getLineAppearancesFullDID(ref options, m_primeUser);

					if(lars != null && lars.Length > 0)
						{
						for(int i=0; i < lars.Length; i++)
							{
							string	FormatStr = FormatDIDxExt(lars[i].linePhoneNumber);
							lars[i].linePhoneNumber = FormatStr;
							}
						}

					}
				else
					lars = m_portalSDK.GetLineAppearances(ref options, m_primeUser);

				if(lars != null && lars.Length > 0)
					{
					for(int i=0; i < lars.Length; i++)
						{
						// Don't monitor prime
						string	PrimeNum = m_primeMonitor.strFullPhone;
						if(Options.Global.UseFullDID)
							PrimeNum = FormatDIDxExt(PrimeNum);

						// Lines whose number matches the prime phone are skipped, so the prime is
						// never monitored twice.
						if(!CompareNumbers(lars[i].linePhoneNumber, PrimeNum))
							{
							LogDebug(strFncName, "Line button: " + lars[i].linePhoneNumber);
							MonitoredPhoneInfo	monitoredPhone	= new MonitoredPhoneInfo();
							monitoredPhone.strLabel				= lars[i].label;
							if(Options.Global.UseFullDID)
								monitoredPhone.strFullPhone		= lars[i].linePhoneNumber;
							else
								{
								// A line number without a lowercase "x" gets the login DID
								// prefixed: with login phone "5551234" and line "1235" the full
								// phone becomes "5551234x1235".
								string	strModifiedNumber		= lars[i].linePhoneNumber;
								int	x = strGreetingPhone.ToUpper().IndexOf('X');
								string	strNumber = strGreetingPhone;

								if(x >= 0)
									strNumber = strGreetingPhone.Substring(0, x);

								monitoredPhone.strFullPhone		= (strModifiedNumber.Contains("x") ? strModifiedNumber : strNumber + "x" + strModifiedNumber);
								}
							monitoredPhone.strPhone				= lars[i].linePhoneNumber;
							// Greetings are stored per full phone number, under the same key Init
							// and OnOptionsChanged use.
							monitoredPhone.strGreeting			= Settings.ReadString(this.Name, "Greeting-" + monitoredPhone.strFullPhone, "");
							// A password in the record is used as is; without one the line's
							// password comes from the Passwords settings section keyed by its
							// number.
							monitoredPhone.strPassword			= (lars[i].lineUserPassword == null ? Settings.ReadString("Passwords", monitoredPhone.strPhone, "<DEFAULT_LINE_PASSWORD>") : lars[i].lineUserPassword);
							m_LineAppearances.Add(monitoredPhone);
							}
						}
					}
				}

			LogDebug(strFncName, "Leave");
			return true;
			}

		/// <summary>
		/// Designer-generated layout: the calls grid with its toolbar, the action list blWantTo
		/// behind a splitter, and the status bar panels. The timers tick every 700 ms for
		/// durations, 4000 ms for status restore and 20000 ms for idle checks, while tmProcessCalls
		/// keeps the default 100 ms interval.
		/// </summary>
		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModuleCallControl));
      this.pnContent = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel11 = new System.Windows.Forms.Panel();
      this.grdCalls = new System.Windows.Forms.DataGrid();
      this.pnToolbar = new System.Windows.Forms.Panel();
      this.btClearParked = new System.Windows.Forms.Button();
      this.btEditNotes = new System.Windows.Forms.Button();
      this.btShowLines = new System.Windows.Forms.Button();
      this.btRedial = new System.Windows.Forms.Button();
      this.btPickup = new System.Windows.Forms.Button();
      this.btDND = new System.Windows.Forms.Button();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.blWantTo = new FrontAssistant.ButtonList();
      this.cmCalls = new System.Windows.Forms.ContextMenu();
      this.pnStatus = new System.Windows.Forms.Panel();
      this.pnState = new System.Windows.Forms.Panel();
      this.txtState = new System.Windows.Forms.Label();
      this.pnDND = new System.Windows.Forms.Panel();
      this.txtDND = new System.Windows.Forms.Label();
      this.panel10 = new System.Windows.Forms.Panel();
      this.txtStatus = new System.Windows.Forms.Label();
      this.txtConnectedToServer = new System.Windows.Forms.Label();
      this.columnName = new System.Windows.Forms.ColumnHeader();
      this.columnNumber = new System.Windows.Forms.ColumnHeader();
      this.columnState = new System.Windows.Forms.ColumnHeader();
      this.columnDuration = new System.Windows.Forms.ColumnHeader();
      this.columnInfo = new System.Windows.Forms.ColumnHeader();
      this.tmDuration = new System.Windows.Forms.Timer(this.components);
      this.cmRedial = new System.Windows.Forms.ContextMenu();
      this.cmLines = new System.Windows.Forms.ContextMenu();
      this.tmRestoreMessage = new System.Windows.Forms.Timer(this.components);
      this.tmIdle = new System.Windows.Forms.Timer(this.components);
      this.tmProcessCalls = new System.Windows.Forms.Timer(this.components);
      this.ClientArea.SuspendLayout();
      this.pnContent.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel11.SuspendLayout();
      this.grdCalls.BeginInit();
      this.pnToolbar.SuspendLayout();
      this.pnStatus.SuspendLayout();
      this.pnState.SuspendLayout();
      this.pnDND.SuspendLayout();
      this.panel10.SuspendLayout();
      this.SuspendLayout();
      // 
      // Frame
      // 
      resources.ApplyResources(this.Frame, "Frame");
      // 
      // ClientArea
      // 
      this.ClientArea.Controls.Add(this.pnContent);
      this.ClientArea.Controls.Add(this.pnStatus);
      resources.ApplyResources(this.ClientArea, "ClientArea");
      // 
      // pnContent
      // 
      this.pnContent.BackColor = System.Drawing.Color.White;
      this.pnContent.Controls.Add(this.panel1);
      this.pnContent.Controls.Add(this.splitter1);
      this.pnContent.Controls.Add(this.blWantTo);
      resources.ApplyResources(this.pnContent, "pnContent");
      this.pnContent.Name = "pnContent";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panel11);
      this.panel1.Controls.Add(this.pnToolbar);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // panel11
      // 
      this.panel11.Controls.Add(this.grdCalls);
      resources.ApplyResources(this.panel11, "panel11");
      this.panel11.Name = "panel11";
      // 
      // grdCalls
      // 
      this.grdCalls.AllowDrop = true;
      this.grdCalls.AllowNavigation = false;
      this.grdCalls.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
      this.grdCalls.BackColor = System.Drawing.Color.White;
      this.grdCalls.BackgroundColor = System.Drawing.Color.White;
      this.grdCalls.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.grdCalls.CaptionVisible = false;
      this.grdCalls.DataMember = "";
      resources.ApplyResources(this.grdCalls, "grdCalls");
      this.grdCalls.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.grdCalls.Name = "grdCalls";
      this.grdCalls.ReadOnly = true;
      this.grdCalls.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdCalls_MouseUp);
      this.grdCalls.CurrentCellChanged += new System.EventHandler(this.grdCalls_CurrentCellChanged);
      this.grdCalls.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdCalls_MouseDown);
      // 
      // pnToolbar
      // 
      this.pnToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
      this.pnToolbar.Controls.Add(this.btClearParked);
      this.pnToolbar.Controls.Add(this.btEditNotes);
      this.pnToolbar.Controls.Add(this.btShowLines);
      this.pnToolbar.Controls.Add(this.btRedial);
      this.pnToolbar.Controls.Add(this.btPickup);
      this.pnToolbar.Controls.Add(this.btDND);
      resources.ApplyResources(this.pnToolbar, "pnToolbar");
      this.pnToolbar.Name = "pnToolbar";
      // 
      // btClearParked
      // 
      this.btClearParked.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
      resources.ApplyResources(this.btClearParked, "btClearParked");
      this.btClearParked.ForeColor = System.Drawing.Color.White;
      this.btClearParked.Name = "btClearParked";
      this.btClearParked.UseVisualStyleBackColor = false;
      this.btClearParked.Click += new System.EventHandler(this.btClearParked_Click);
      // 
      // btEditNotes
      // 
      this.btEditNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
      resources.ApplyResources(this.btEditNotes, "btEditNotes");
      this.btEditNotes.ForeColor = System.Drawing.Color.White;
      this.btEditNotes.Name = "btEditNotes";
      this.btEditNotes.UseVisualStyleBackColor = false;
      this.btEditNotes.Click += new System.EventHandler(this.btEditNotes_Click);
      // 
      // btShowLines
      // 
      this.btShowLines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
      resources.ApplyResources(this.btShowLines, "btShowLines");
      this.btShowLines.ForeColor = System.Drawing.Color.White;
      this.btShowLines.Name = "btShowLines";
      this.btShowLines.UseVisualStyleBackColor = false;
      this.btShowLines.Click += new System.EventHandler(this.btShowLines_Click);
      // 
      // btRedial
      // 
      this.btRedial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
      resources.ApplyResources(this.btRedial, "btRedial");
      this.btRedial.ForeColor = System.Drawing.Color.White;
      this.btRedial.Name = "btRedial";
      this.btRedial.UseVisualStyleBackColor = false;
      this.btRedial.Click += new System.EventHandler(this.btRedial_Click);
      // 
      // btPickup
      // 
      this.btPickup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
      resources.ApplyResources(this.btPickup, "btPickup");
      this.btPickup.ForeColor = System.Drawing.Color.White;
      this.btPickup.Name = "btPickup";
      this.btPickup.UseVisualStyleBackColor = false;
      this.btPickup.Click += new System.EventHandler(this.btPickup_Click);
      // 
      // btDND
      // 
      this.btDND.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
      resources.ApplyResources(this.btDND, "btDND");
      this.btDND.ForeColor = System.Drawing.Color.White;
      this.btDND.Name = "btDND";
      this.btDND.UseVisualStyleBackColor = false;
      this.btDND.Click += new System.EventHandler(this.btDND_Click);
      // 
      // splitter1
      // 
      this.splitter1.BackColor = System.Drawing.Color.LightGray;
      resources.ApplyResources(this.splitter1, "splitter1");
      this.splitter1.Name = "splitter1";
      this.splitter1.TabStop = false;
      // 
      // blWantTo
      // 
      this.blWantTo.BackColor = System.Drawing.Color.White;
      this.blWantTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.blWantTo.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
      resources.ApplyResources(this.blWantTo, "blWantTo");
      this.blWantTo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.blWantTo.EnableScrollBars = true;
      this.blWantTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
      this.blWantTo.ImageArray = ((System.Collections.ArrayList)(resources.GetObject("blWantTo.ImageArray")));
      this.blWantTo.ImageHeight = 16;
      this.blWantTo.ImageWidth = 16;
      this.blWantTo.Name = "blWantTo";
      this.blWantTo.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(157)))), ((int)(((byte)(0)))));
      this.blWantTo.ShowImage = true;
      this.blWantTo.ShowShadowedText = false;
      this.blWantTo.ShowText = true;
      this.blWantTo.OnButtonClick += new FrontAssistant.ButtonListNotifyEvent(this.blWantTo_OnButtonClick);
      // 
      // pnStatus
      // 
      this.pnStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
      this.pnStatus.Controls.Add(this.pnState);
      this.pnStatus.Controls.Add(this.pnDND);
      this.pnStatus.Controls.Add(this.panel10);
      resources.ApplyResources(this.pnStatus, "pnStatus");
      this.pnStatus.Name = "pnStatus";
      // 
      // pnState
      // 
      this.pnState.BackColor = System.Drawing.SystemColors.Control;
      this.pnState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnState.Controls.Add(this.txtState);
      resources.ApplyResources(this.pnState, "pnState");
      this.pnState.Name = "pnState";
      // 
      // txtState
      // 
      this.txtState.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.txtState, "txtState");
      this.txtState.ForeColor = System.Drawing.Color.Black;
      this.txtState.Name = "txtState";
      // 
      // pnDND
      // 
      this.pnDND.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.pnDND.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnDND.Controls.Add(this.txtDND);
      resources.ApplyResources(this.pnDND, "pnDND");
      this.pnDND.Name = "pnDND";
      // 
      // txtDND
      // 
      this.txtDND.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.txtDND, "txtDND");
      this.txtDND.ForeColor = System.Drawing.Color.Black;
      this.txtDND.Name = "txtDND";
      // 
      // panel10
      // 
      this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel10.Controls.Add(this.txtStatus);
      this.panel10.Controls.Add(this.txtConnectedToServer);
      resources.ApplyResources(this.panel10, "panel10");
      this.panel10.Name = "panel10";
      // 
      // txtStatus
      // 
      this.txtStatus.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.txtStatus, "txtStatus");
      this.txtStatus.ForeColor = System.Drawing.Color.Black;
      this.txtStatus.Name = "txtStatus";
      // 
      // txtConnectedToServer
      // 
      resources.ApplyResources(this.txtConnectedToServer, "txtConnectedToServer");
      this.txtConnectedToServer.ForeColor = System.Drawing.Color.White;
      this.txtConnectedToServer.Name = "txtConnectedToServer";
      // 
      // columnName
      // 
      resources.ApplyResources(this.columnName, "columnName");
      // 
      // columnNumber
      // 
      resources.ApplyResources(this.columnNumber, "columnNumber");
      // 
      // columnState
      // 
      resources.ApplyResources(this.columnState, "columnState");
      // 
      // columnDuration
      // 
      resources.ApplyResources(this.columnDuration, "columnDuration");
      // 
      // columnInfo
      // 
      resources.ApplyResources(this.columnInfo, "columnInfo");
      // 
      // tmDuration
      // 
      this.tmDuration.Interval = 700;
      this.tmDuration.Tick += new System.EventHandler(this.tmDuration_Tick);
      // 
      // tmRestoreMessage
      // 
      this.tmRestoreMessage.Interval = 4000;
      this.tmRestoreMessage.Tick += new System.EventHandler(this.tmRestoreMessage_Tick);
      // 
      // tmIdle
      // 
      this.tmIdle.Interval = 20000;
      this.tmIdle.Tick += new System.EventHandler(this.tmIdle_Tick);
      // 
      // tmProcessCalls
      // 
      this.tmProcessCalls.Tick += new System.EventHandler(this.tmProcessCalls_Tick);
      // 
      // FormModuleCallControl
      // 
      resources.ApplyResources(this, "$this");
      this.KeyPreview = true;
      this.Name = "FormModuleCallControl";
      this.YSize = 260;
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormModuleCallControl_KeyDown);
      this.ClientArea.ResumeLayout(false);
      this.pnContent.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel11.ResumeLayout(false);
      this.grdCalls.EndInit();
      this.pnToolbar.ResumeLayout(false);
      this.pnStatus.ResumeLayout(false);
      this.pnState.ResumeLayout(false);
      this.pnDND.ResumeLayout(false);
      this.panel10.ResumeLayout(false);
      this.ResumeLayout(false);

			}

		/// <summary>
		/// Decides whether two numbers name the same phone. In full-DID mode only exact equality
		/// counts; otherwise each number is split into DID and extension, so with extension length
		/// 4, "5551234x1234" matches "1234" (equal extensions) and "5551234" matches "1234" (the
		/// DID ends with the other's extension).
		/// </summary>
		private bool CompareNumbers(string strA, string strB)
			{

			if(Options.Global.UseFullDID)
				return strA == strB;

			// A number with an 'x' splits around it; a number exactly m_nExtLength long is a bare
			// extension; anything else is a DID without extension.
			int	x = strA.ToUpper().IndexOf('X');
			string	strAExt;
			string	strADID;

			if(x >= 0)
				{
				strADID		= strA.Substring(0, x);
				strAExt		= strA.Substring(x + 1);
				}
			else if(strA.Length == m_nExtLength)
				{
				strADID	= "";
				strAExt	= strA;
				}
			else
				{
				strADID	= strA;
				strAExt	= "";
				}

			int	y = strB.ToUpper().IndexOf('X');
			string	strBExt;
			string	strBDID;

			if(y >= 0)
				{
				strBDID		= strB.Substring(0, y);
				strBExt		= strB.Substring(y + 1);
				}
			else if (strB.Length == m_nExtLength)
				{
				strBDID	= "";
				strBExt	= strB;
				}
			else
				{
				strBDID	= strB;
				strBExt	= "";
				}

			// When both sides have an extension only the extensions are compared, so
			// "5551234x1234" and "5559999x1234" count as the same phone.
			if (strAExt.Length > 0 && strBExt.Length > 0)
				return strAExt == strBExt;

			// Otherwise the numbers match when equal, or when one side's DID ends with the other
			// side's extension.
			return (strA == strB || strADID.Length > 0 && strBExt.Length > 0 && strADID.EndsWith (strBExt) || (strBDID.Length > 0 && strAExt.Length > 0 && strBDID.EndsWith (strAExt)));
			}

		// Module functions
		public override bool Init(string strInitParams)
			{
			// Init connects the module from a semicolon-separated key=value string: it resets
			// state, parses phone, password, server and PortalSDK addresses, opens and connects
			// m_vapi, authenticates, starts the prime monitor and then each line appearance. It
			// returns true only if the prime phone is monitored and base.Init succeeds; line
			// appearance failures only set a status message.
			string	strFncName = LogDebug("Enter", strInitParams);

			// Blocks QueryUninit until the end of Init, where it is reset on every path.
			m_bConnecting			= true;
			m_strServerA			= "";
			m_strServerB			= "";
			m_strDbAgentA			= "";
			m_strDbAgentB			= "";
			m_strWebServA			= "";
			m_strWebServB			= "";
			// Starting window state used by m_fmMain_CheckWindowState to detect changes.
			m_AppState				= m_fmMain.WindowState;
			m_bPasswordExpired		= false;

			// Reset prime monitor information
			m_primeMonitor.strLabel		= MultiLang.ml.ml_string(392, "Prime");
			// Prime phone data is cleared so nothing from a previous login survives when a key is
			// absent from the parameters.
			m_primeMonitor.strFullPhone	= "";
			m_primeMonitor.strPhone		= "";
			m_primeMonitor.strPassword	= "";
			m_primeMonitor.bLogged		= false;

			// Order matters: images must exist before buttons reference them, and _UpdateUI reads
			// TableStyles[0], which _InitGrid creates.
			AddblWantToButtonImages();
			_InitGrid();
			_UpdateUI();

			txtStatus.Text			= "";
			string	strNewPwd		= "";

			// Initialize 
			char[]	semis	= new char[]{';'};
			// Example: "Phone=5551234x1234;Pwd=...;CA_A=host1" sets the full phone, the password
			// and the primary server. Keys are compared case-sensitively and unknown keys are
			// ignored.
			foreach(string strValue in strInitParams.Split(semis))
				{
				char[]	equals	= new char[]{'='};
				string[]	fields	= strValue.Split(equals);
				
				if(string.Compare(fields[0], "Phone") == 0)
					m_primeMonitor.strFullPhone	= fields[1];
				
				else if(string.Compare(fields[0], "Pwd") == 0)
					m_primeMonitor.strPassword	= fields[1];
				
				else if(string.Compare(fields[0], "CA_A") == 0)
					m_strServerA	= fields[1];
				
				else if(string.Compare(fields[0], "CA_B") == 0)
					m_strServerB	= fields[1];
				
				else if(string.Compare(fields[0], "DBA_A") == 0)
					m_strDbAgentA	= fields[1];
				
				else if(string.Compare(fields[0], "DBA_B") == 0)
					m_strDbAgentB	= fields[1];
				
				else if(string.Compare(fields[0], "WebServ_A") == 0)
					m_strWebServA	= fields[1];
				
				else if(string.Compare(fields[0], "WebServ_B") == 0)
					m_strWebServB	= fields[1];
				
				else if(string.Compare(fields[0], "NewPwd") == 0)
					strNewPwd = fields[1];

				}

			int ax=0;
			ax = m_primeMonitor.strFullPhone.ToUpper().IndexOf('X');
			// The extension is what follows the first 'x', so "5551234x1234" gives strPhone
			// "1234"; without an 'x' the full phone is used.
			m_primeMonitor.strPhone = ax < 0 ? m_primeMonitor.strFullPhone : m_primeMonitor.strFullPhone.Substring(ax+1);

			LogDebug(strFncName, "Full phone=" + m_primeMonitor.strFullPhone);
			LogDebug(strFncName, "Extension=" + m_primeMonitor.strPhone);

			m_primeMonitor.strGreeting		= Settings.ReadString(this.Name, "Greeting-" + m_primeMonitor.strFullPhone, "");

			// All feature bits are set until a challenged login in StartMonitor queries the real
			// configuration, so buttons enabled before that see every feature.
			m_primeMonitor.Config.dwFeatures = 0xFFFFFFFF;

			Status	= MultiLang.ml.ml_string(223, "Connecting...");
			LogInfo(Status);

			LogDebug(strFncName, "Calling m_vapi.Open()");
			bool 	bSuccess		= false;
			// Port 0 when unset; the keep-alive setting is read in seconds and converted to
			// milliseconds, so the default 30 becomes 30000.
			m_vapi.Port				= Settings.ReadInteger(this.Name, "Port", 0);
			m_vapi.KeepAlivetimeout	= Settings.ReadInteger(this.Name, "KeepAlive", 30) * 1000;
			if(m_vapi.Open())
				{
				LogDebug(strFncName, "m_vapi.Open() succeded");

				// Servers are registered in A then B order, and only when their address was given.
				m_vapi.ClearServerList();
				if(m_strServerA.Length > 0)
					m_vapi.RegisterServer(m_strServerA);

				if(m_strServerB.Length > 0)
					m_vapi.RegisterServer(m_strServerB);

				m_vapi.ClientName		= "ConsoleAssistant";
				m_vapi.ClientVersion	= Application.ProductVersion;

				LogDebug(strFncName, "Calling m_vapi.Connect()");
				// Socket and other errors from Connect are logged only; bSuccess stays false and
				// the else branch below reports the failure.
				try
					{
					bSuccess			= m_vapi.Connect();
					}
				catch(System.Net.Sockets.SocketException e)
					{
					LogDebug(strFncName, "m_vapi.Connect() failed. Socket Error=" + e.ErrorCode.ToString(), e);
					}
				catch(System.Exception e)
					{
					LogDebug(strFncName, "m_vapi.Connect() failed", e);
					}

				if(bSuccess)
					{
					Status	= MultiLang.ml.ml_string(173, "Connected");
					LogInfo(Status);

					LogDebug(strFncName, "m_vapi.Connect() succeded");

					// The PortalSDK login runs only after the call server connection works, and it
					// also fills the line appearance list used further down.
					bSuccess					= CreatePortalSDKConnection(strNewPwd);

					if(bSuccess)
						{
						// After a password reset Init waits before monitoring, per the comment
						// below.
						if(strNewPwd.Length > 0)
							{
							Status				= MultiLang.ml.ml_string(1123, "Resetting password...");
							// Give some time to the DB Agent to create the subscriber before we monitor the phone
							System.Threading.Thread.Sleep(4000);
							}

						// The prime monitor decides overall success; if it fails the line
						// appearances are not started.
						bSuccess				= StartMonitor(m_primeMonitor);
						}

					if(bSuccess)
						{
						Status					= MultiLang.ml.ml_string(305, "Logged in");
						LogInfo(Status);

						m_strOldStatus			= Status;
						tmRestoreMessage.Enabled= false;
						// These buttons can only be enabled after StartMonitor, because they
						// depend on the prime phone's queried features.
						btDND.Enabled			= HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_GETDND);
						btPickup.Enabled		= HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_GROUP_PICKUP);

						UpdateCallActions();

						// Each line appearance is started separately; failures are only counted,
						// and Init still succeeds.
						int	nFails = 0;
						for(int i=0; i<m_LineAppearances.Count; i++)
							{
							if(!StartMonitor(m_LineAppearances[i] as MonitoredPhoneInfo))
								{
								nFails++;
								}
							}

						// With failures, whatever status the last StartMonitor left stays visible,
						// and the restore timer is armed for 10 seconds.
						if(nFails > 0)
							{
							m_strNewStatus			= Status;
							Status					= m_strNewStatus;
							tmRestoreMessage.Interval= 10000;
							tmRestoreMessage.Enabled	= true;
							}
						}
					}
				else
					{
					LogDebug(strFncName, "m_vapi.Connect() failed. Error=" + GetSelvatorError_English(m_vapi.LastError));

					string	strErr	= MultiLang.ml.ml_string(774, "Unable to connect to a Call Agent server");

					// A version rejection adds the minimum client version reported by m_vapi to
					// the message.
					if(m_vapi.LastError == SelvatorAPIConst.VOISSAPI_VERSION_REJECT)
						strErr		= string.Format(MultiLang.ml.ml_string(394, "{0} - Minimum required version is {1}."), strErr, m_vapi.ClientVersionMinimum);
					Status	= strErr;
					LogError(strErr);
					}
				}
			else
				{
				LogDebug(strFncName, "m_vapi.Open() failed");
				Status	= MultiLang.ml.ml_string(395, "Unable to initialize connectivity");
				LogError(Status);
				}

			m_bConnecting = false;

			// base.Init runs only when the connection and login succeeded.
			if(bSuccess)
				bSuccess = base.Init(strInitParams);

			LogDebug(strFncName, "Leave. Success=" + bSuccess.ToString());
			return bSuccess;
			}

		/// <summary>
		/// Returns false while Init is still connecting, or when non-parked calls remain and the
		/// user answers No to the warning. During a reconnect the warning is skipped; for example 3
		/// calls with 2 parked still asks, while 2 calls with 2 parked does not.
		/// </summary>
		public override bool QueryUninit()
			{
			LogDebug("Enter");

			if(m_bConnecting)
				{
				LogDebug("Leave. m_bConnecting=true");
				return false;
				}
			LogDebug("m_Calls.Count=" + m_Calls.Count.ToString());
			if(!this.IsReconnecting && m_Calls.Count - m_alParkedCalls.Count > 0)
				{
				DialogResult	dRet = MessageAlert.Show(this.Name, "ConfirmActiveCalls", MultiLang.ml.ml_string(397, "There are calls in the list, are you sure you want to close?"), MultiLang.ml.ml_string(272, "Warning"), MessageBoxButtons.YesNo, DialogResult.Yes);
				// Options are reloaded after each keyed MessageAlert in this class, so the call
				// control options are read again after the alert.
				Options.CallControl.Load();

				if(dRet == DialogResult.No)
					{
					LogDebug("Leave. Ret=false");
					return false;
					}

				LogWarning("Closing the app with active calls");
				}

			LogInfo("Closing Call Control");
			LogDebug("Leave. Ret=true");
			return true;
			}

		/// <summary>
		/// Closes the module: saves column widths, logs out the monitors (or, during a reconnect,
		/// only marks them logged out), disconnects and closes m_vapi, disposes PortalSDK and every
		/// disposition dialog, and clears all call state.
		/// </summary>
		public override void Uninit()
			{
			LogDebug("Enter");

			base.Uninit();

			// Set before any dialog is disposed so OnCallDispositionClosing lets them close
			// instead of pooling them.
			m_bClosing						= true;
			tmDuration.Enabled				= false;

			DataGridTableStyle	tableStyle = grdCalls.TableStyles[0];

			// save columns width
			if (tableStyle != null)
			{
				// Widths are written under "ColWidth" plus each mapping name, the keys _InitGrid
				// reads back.
				for(int i = 0; i < tableStyle.GridColumnStyles.Count; i++)
				{
					DataGridColumnStyle   pColumnStyle = tableStyle.GridColumnStyles[i];
					if ( pColumnStyle != null )
					{
						Settings.Write(this.Name, "ColWidth" + pColumnStyle.MappingName, pColumnStyle.Width);
					}
				}
			}

			// PortalSDK
			if(IsReconnecting)
				{
				// Don't logout just stop the monitor
				m_primeMonitor.bLogged = false;
				// While reconnecting no logout request is sent; only the logged flags are cleared.
				for(int i=0; i < m_LineAppearances.Count; i++)
					{
					((MonitoredPhoneInfo)m_LineAppearances[i]).bLogged = false;
					}
				m_bCheckOptions	= m_Calls.Count > 0;
				}
			else if(m_vapi.IsConnected)
				{
				m_bCheckOptions = false;
				LogDebug("m_vapi.IsConnected");
				if(m_primeMonitor.bLogged)
					{
					bool	bSuccess;
					LogDebug("m_bLogged");
					Status					= MultiLang.ml.ml_string(398, "Disconnecting...");
					LogInfo(Status);

					LogDebug("Calling m_vapi.Logout()");
					// LastError is reset first so the NO_CONNECTION check below reads only this
					// logout's error.
					m_vapi.LastError		= SelvatorAPIConst.SELVATOR_SUCCESS;
					// The prime logout waits up to 3000 ms and each line appearance up to 5000 ms;
					// a NO_CONNECTION error counts as logged out, because the server side is
					// already gone.
					bSuccess				= m_vapi.Logout(m_primeMonitor.strPhone, 3000);

					// Check if operation failed because Server was already terminated
					if(!bSuccess)
						bSuccess			= m_vapi.LastError == SelvatorAPIConst.VOISSAPI_NO_CONNECTION;
					
					if(bSuccess)
						{
						LogDebug("m_vapi.Logout() succeded");
						m_primeMonitor.bLogged	= false;
						Status				= MultiLang.ml.ml_string(280, "Logged out");
						LogInfo(Status);
						}
					else
						{
						LogDebug("m_vapi.Logout() failed. Error=" + m_vapi.LastError.ToString());
						Status				= GetSelvatorError_Localized(m_vapi.LastError);
						LogInfo(Status);
						}

					// Line appearances are logged out only inside the prime-logged branch, and
					// each one only if still marked logged.
					for(int i=0; i < m_LineAppearances.Count; i++)
						{
						MonitoredPhoneInfo monitoredPhone = (MonitoredPhoneInfo)m_LineAppearances[i];
						if(monitoredPhone.bLogged)
							{
							LogDebug("Logout " + monitoredPhone.strPhone);
							m_vapi.LastError		= SelvatorAPIConst.SELVATOR_SUCCESS;
							bSuccess				= m_vapi.Logout(monitoredPhone.strPhone, 5000);

							// Check if operation failed because Server was already terminated
							if(!bSuccess)
								bSuccess			= m_vapi.LastError == SelvatorAPIConst.VOISSAPI_NO_CONNECTION;
						
							if(bSuccess)
								monitoredPhone.bLogged = false;
							}
						}
					}

				m_vapi.Disconnect(true);
				}
			else
				{
				// Without a connection nothing can be sent, so every monitor is just marked logged
				// out.
				m_primeMonitor.bLogged = false;
				for(int i=0; i < m_LineAppearances.Count; i++)
					{
					MonitoredPhoneInfo monitoredPhone = m_LineAppearances[i] as MonitoredPhoneInfo;
					if(monitoredPhone != null)
						monitoredPhone.bLogged = false;
					}
				}

			m_vapi.Close();

			// PortalSDK
			if (m_portalSDK != null)
				{
				m_portalSDK.Dispose();
				m_portalSDK = null;
				}

			m_primeUser.ID = "";

			blWantTo.Clear();
			cmCalls.MenuItems.Clear();
			txtState.Text = "";
			txtStatus.Text = "";
			if(m_Calls != null)
				{
				// Dialogs attached to calls are disposed and taken out of the pool, so the pool
				// loop below does not dispose them again.
				foreach(TCallInfo Info in m_Calls)
					{
					if(Info.Data != null)
						{
						LogDebug("Info.Data != null");
						dlgCallControlDisposition dlgDisp	= (dlgCallControlDisposition)Info.Data;
						dlgDisp.Dispose();
						if(m_DispAvail != null)
							m_DispAvail.Remove(dlgDisp);
						}
					}
				}

			if(m_DispAvail != null)
				{
				// Locks the pool as the other users of m_DispAvail do, then disposes and empties
				// it.
				lock(m_DispAvail.SyncRoot)
					{
					foreach(object o in m_DispAvail)
						{
						dlgCallControlDisposition dlg	= o as dlgCallControlDisposition;
						if(dlg != null)
							dlg.Dispose();
						}

					m_DispAvail.Clear();
					}
				}

			// All call ids are reset so the next Init starts with no selected, active, ringing,
			// held or parked call.
			m_oidSelectedCall			= "";
			m_oidActiveCall				= "";
			m_oidHeldCall				= "";
			m_oidLastCall				= "";
			m_oidRingingCall			= "";
			m_oidParkCall				= "";
			m_nCallDisp					= -1;
			m_Calls.Clear();
			m_tableCalls.Clear();

			m_bClosing					= false;

			LogDebug("Leave");
			}

		/// <summary>
		/// Logs one phone in with a challenge: a first LoginSecure without a password returns a
		/// nonce, and a second one sends the password hashed with that nonce. On success it stores
		/// the monitor id and device, then queries config and state. A duplicate monitor is logged
		/// out and the attempt retried, and security errors are retried, for at most 3 attempts.
		/// </summary>
		private bool StartMonitor(MonitoredPhoneInfo monitor)
			{
			string	strFncName			= LogDebug("Enter");
			// The monitor counts as logged out until a login below succeeds, so FindMonitor
			// results and bLogged checks never use a stale login.
			monitor.bLogged = false;

			int		nRetry = 0;
			bool		bRetry = true;
			bool		bSuccess = false;
			SelvatorSecureMonitorStartEvent	monInfo = new SelvatorSecureMonitorStartEvent();

			// Lets pending UI messages run before the blocking login requests.
			Application.DoEvents();

			while(bRetry)
				{
				string	strNonce = "";
				nRetry++;


				// Sending monitor subscriber event request
				LogDebug("Calling m_vapi.LoginSecure(Phone=" + monitor.strFullPhone + " Retry=" + nRetry.ToString() + ") 1");

				m_vapi.LastError = SelvatorAPIConst.SELVATOR_SUCCESS;
				// A first call with an empty password is expected to fail with
				// SELVATOR_AUTHEN_REQUIRED and to return the nonce. If it succeeds instead, the phone
				// counts as monitored without any challenge, and the config and state are not
				// queried.
				if(!m_vapi.LoginSecure(monitor.strFullPhone, ref strNonce, "", 5000))
					{
					LogDebug("m_vapi.LoginSecure(Phone=" + monitor.strFullPhone + ") 1 succeded");
					if(m_vapi.LastError == SelvatorAPIConst.SELVATOR_AUTHEN_REQUIRED)
						{
						LogDebug("m_vapi.LoginSecure(Phone=" + monitor.strFullPhone + ") Authen required. Nonce=" + strNonce);

						// The nonce from the first call is combined with the stored password by
						// MD5EncryptPassword; the plain password is never sent.
						string	strEncryptedPwd	= SelvatorAPIClient.MD5EncryptPassword(monitor.strPassword, strNonce);

						LogDebug("Calling m_vapi.LoginSecure(Phone=" + monitor.strFullPhone + ") 2");
						monInfo.Error		= SelvatorAPIConst.SELVATOR_SUCCESS;
						if(m_vapi.LoginSecure(monitor.strFullPhone, ref strNonce, strEncryptedPwd, monInfo, 5000))
							{
							LogDebug(strFncName, string.Format("Login to device {0} succeded", monitor.strFullPhone));

							// The server-assigned monitor id is what FindMonitor matches events
							// against, and the device name from the server replaces strPhone.
							monitor.bLogged			= true;
							monitor.dwMonitorID		= monInfo.MonitorID;
							monitor.strPhone		= monInfo.Device;
							monitor.eDeviceType	= monInfo.DeviceType;

							LogDebug(strFncName, "Calling m_vapi.QueryPhoneConfig()");
							// Failing to read configuration or state only sets an error status;
							// the login still counts as successful.
							if(!m_vapi.QueryPhoneConfig(monitor.strPhone, monitor.Config, 5000))
								{
								LogDebug(strFncName, string.Format("Failed to get phone {0} configuration. Error={1}", monitor.strPhone, m_vapi.LastError));
								string strErr = string.Format(MultiLang.ml.ml_string(676, "Failed to get phone {0} configuration. Error={1}"), monitor.strPhone, GetSelvatorError_Localized(m_vapi.LastError));

								LogError(strErr);
								Status	= strErr;
								}

							LogDebug(strFncName, "Calling m_vapi.QueryPhoneState()");
							if(!m_vapi.QueryPhoneState(monitor.strPhone, monitor.State, 5000))
								{
								LogDebug(strFncName, string.Format("Failed to get phone {0} state. Error={1}", monitor.strPhone, m_vapi.LastError));
								string strErr = string.Format(MultiLang.ml.ml_string(677, "Failed to get phone {0} state. Error={1}"), monitor.strPhone, GetSelvatorError_Localized(m_vapi.LastError));

								LogError(strErr);
								Status	= strErr;
								}

							bRetry = false;
							bSuccess = true;

							// bRetry is false, so continue ends the loop with success.
							continue;
							}

						// Every failure first stops the loop; only the duplicate-monitor and
						// security-error cases switch retrying back on.
						monitor.bLogged = false;
						bRetry = false;
						bSuccess = false;
						
						switch(monInfo.Error)
							{
							case SelvatorAPIConst.VOISSAPI_RECEIVE_ERROR:
								LogDebug(strFncName, string.Format("Failed to monitor phone {0}. Error=Request timed out", monitor.strFullPhone));
								string strErr = string.Format(MultiLang.ml.ml_string(680, "Failed to monitor phone {0}. Error=Request timed out"), monitor.strFullPhone);

								LogError(strErr);
								Status	= strErr;
								break;
							
							// Another application in the same computer has connection to the same device
							case SelvatorAPIConst.VOISSAPI_DUPLICATE_MONITOR:
								//logout previous connection and retry
								LogDebug(strFncName, "LoginSecure(Phone=" + monitor.strFullPhone + "). SELVATOR_ERROR_DUPLICATE_MONITOR");

								LogDebug(strFncName, "Calling m_vapi.Logout(Phone=" + monitor.strPhone + ")");
								
								// The logout uses only the part after 'x' of the device name.
								string	strPhoneNumber = monitor.strPhone;
								int x = strPhoneNumber.ToUpper().IndexOf('X');
								if(x >= 0)
									strPhoneNumber = strPhoneNumber.Substring(x + 1);

								m_vapi.LastError = SelvatorAPIConst.SELVATOR_SUCCESS;
								bool bSuccess2 = m_vapi.Logout(strPhoneNumber, 5000);

								// Check if operation failed because Server was already terminated
								if(!bSuccess2)
									bSuccess2	= m_vapi.LastError == SelvatorAPIConst.VOISSAPI_NO_CONNECTION;
						
								if(bSuccess2)
									{
									monitor.bLogged = false;
									LogDebug(strFncName, string.Format("{0} Logged out", monitor.strPhone));
									LogInfo(string.Format("{0} Logged out", monitor.strPhone));
									}
								else
									{
									LogDebug(strFncName, string.Format("Unable to logout device {0}. Error={1}", monitor.strPhone, m_vapi.LastError));
									LogError(string.Format(MultiLang.ml.ml_string(679, "Unable to logout device {0}. Error={1}"), monitor.strPhone, Status));
									Status = GetSelvatorError_Localized(m_vapi.LastError);
									}

								// nRetry is incremented at the top of each pass, so attempts 1 and
								// 2 retry and attempt 3 stops: at most three logins in total.
								bRetry = nRetry < 3;
								break;

							case SelvatorAPIConst.VOISSAPI_SECURITY_TIMEOUT:
							case SelvatorAPIConst.VOISSAPI_SECURITY_ERROR:
								LogDebug(strFncName, string.Format("LoginSecure(Phone=" + monitor.strFullPhone + "). Error=" + monInfo.Error.ToString()));
								bRetry = nRetry < 3;
								break;
							
							default:
								LogDebug(strFncName, string.Format("Failed to monitor phone {0}. Error={1}", monitor.strPhone, GetSelvatorError_English(monInfo.Error)));
								string	strErr2 = string.Format(MultiLang.ml.ml_string(686, "Failed to monitor phone {0}. Error={1}"), monitor.strPhone, GetSelvatorError_Localized(monInfo.Error));
								// With bRetry already false, continue leaves the loop with
								// failure; an authentication reject is neither logged as error nor
								// shown in Status, and a wrong phone state is logged but not
								// shown.
								if(monInfo.Error == SelvatorAPIConst.VOISSAPI_AUTHEN_REJECT)
									continue;

								LogError(strErr2);
								if(monInfo.Error == SelvatorAPIConst.VOISSAPI_WRONG_PHONE_STATE)
									continue;
								Status = strErr2;
								break;
							}
						}
					else
						{
						// The first login failed without asking for authentication; only a receive
						// timeout is reported, and any other error fails silently.
						if(m_vapi.LastError == SelvatorAPIConst.VOISSAPI_RECEIVE_ERROR)
							{
							LogDebug(strFncName, string.Format("Failed to monitor phone {0}. Error=Request timed out", monitor.strFullPhone));
							string strErr = string.Format(MultiLang.ml.ml_string(680, "Failed to monitor phone {0}. Error=Request timed out"), monitor.strFullPhone);

							LogError(strErr);
							Status	= strErr;
							}

						bRetry = false;
						bSuccess = false;
						}
					}
				else
					{
					bRetry = false;
					bSuccess = true;
					}
				}

			LogDebug("Leave");
			return bSuccess;
			}

		/// <summary>
		/// Maps a monitor id from an event back to its phone: the prime first, then line
		/// appearances only when monitoring them is enabled. Returns null for unknown ids, and
		/// callers then ignore the event or refuse the action.
		/// </summary>
		private MonitoredPhoneInfo FindMonitor(uint dwMonitorID)
			{
			string	strFncName		= LogDebug("Enter");
			MonitoredPhoneInfo	monitor	= null;

			if(dwMonitorID == m_primeMonitor.dwMonitorID)
				monitor = m_primeMonitor;
			else if(Options.CallControl.bMonitorLineAppearances)
				{
				for(int i=0; i<m_LineAppearances.Count; i++)
					{
					MonitoredPhoneInfo	minfo = m_LineAppearances[i] as MonitoredPhoneInfo;
					if(minfo != null && minfo.dwMonitorID == dwMonitorID)
						{
						monitor = minfo;
						break;
						}
					}
				}

			LogDebug(strFncName, "Leave");
			return monitor;
			}

		/// <summary>
		/// Fills the options dialog with the camped calls and with the logged-in monitors. Each
		/// monitor's greeting is copied to strNewGreeting, which the dialog edits, so a cancelled
		/// dialog leaves strGreeting unchanged.
		/// </summary>
		public override void OnOptionsLoad(dlgApplicationOptions dlg)
			{
			dlg.lbCampedCalls.Items.Clear();
			for(int i = 0; i < m_CampedCalls.Count; i++)
				dlg.lbCampedCalls.Items.Add(m_CampedCalls[i]);

			dlg.lbGreetings.Items.Clear();
			MonitoredPhoneInfo[]	monitors	= this.MonitoredPhones;
			if(monitors == null)
				return;

			for(int i=0; i<monitors.Length; i++)
				{
				if(monitors[i].bLogged)
					{
					monitors[i].strNewGreeting	= monitors[i].strGreeting;
					dlg.lbGreetings.Items.Add(monitors[i]);
					}
				}
			}

		/// <summary>
		/// Applies the options: reapplies sizes and styles, copies each edited greeting back and
		/// saves it under "Greeting-" plus the full phone, then reevaluates the idle timer.
		/// </summary>
		public override void OnOptionsChanged(dlgApplicationOptions dlg)
			{
			_UpdateUI();
			grdCalls.Invalidate();
			
			for(int i=0; i<dlg.lbGreetings.Items.Count; i++)
				{
				MonitoredPhoneInfo	monitor = dlg.lbGreetings.Items[i] as MonitoredPhoneInfo;

				monitor.strGreeting			= monitor.strNewGreeting;
				Settings.Write(this.Name, "Greeting-" + monitor.strFullPhone, monitor.strGreeting);
				}

			CheckIdleState();
			}

		
		////////////////////////////////////////////
		// UTILITY FUNCTIONS
		////////////////////////////////////////////
		private void _UpdateUI()
			{
			// Needs the table style from _InitGrid. PanelSize 0 to 3 sets row height 20, 24, 30 or
			// 36 with grid font 9, 11, 12 or 16.
			DataGridTableStyle	tableStyle	= grdCalls.TableStyles[0];

			float fontSize = 0;
			switch(Options.Global.PanelSize)
				{
				case 0:
					tableStyle.PreferredRowHeight	= 20;
					fontSize = 9;
					break;
				case 1:
					tableStyle.PreferredRowHeight	= 24;
					fontSize = 11;
					break;
				case 2:
					tableStyle.PreferredRowHeight	= 30;
					fontSize = 12;
					break;
				case 3:
					tableStyle.PreferredRowHeight	= 36;
					fontSize = 16;
					break;
				}
			grdCalls.Font = new System.Drawing.Font("Tahoma", fontSize);

			// PanelStyle 0 and 1 show icons only, 2 shows text only, 3 shows both.
			switch(Options.Global.PanelStyle)
				{
				case 0:
				case 1:
					blWantTo.ShowImage			= true;
					blWantTo.ShowText			= false;
					break;
				case 2:
					blWantTo.ShowImage			= false;
					blWantTo.ShowText			= true;
					break;
				case 3:
					blWantTo.ShowImage			= true;
					blWantTo.ShowText			= true;
					break;
				}

			// PanelStyle 1 (icons only) always uses the largest action sizes, 24-pixel images in
			// 36-pixel rows; otherwise the action list follows PanelSize.
			int	nSize		= Options.Global.PanelStyle == 1 ? 3 : Options.Global.PanelSize;
			switch(nSize)
				{
				case 0:
					splitter1.MinExtra			= 28;
					blWantTo.ImageHeight		= 16;
					blWantTo.ImageWidth			= 16;
					blWantTo.ItemHeight			= 22;
					fontSize = 10;
					break;
				case 1:
					splitter1.MinExtra			= 32;
					blWantTo.ImageHeight		= 18;
					blWantTo.ImageWidth			= 18;
					blWantTo.ItemHeight			= 28;
					fontSize = 11;
					break;
				case 2:
					splitter1.MinExtra			= 36;
					blWantTo.ImageHeight		= 22;
					blWantTo.ImageWidth			= 22;
					blWantTo.ItemHeight			= 32;
					fontSize = 12;
					break;
				case 3:
					splitter1.MinExtra			= 38;
					blWantTo.ImageHeight		= 24;
					blWantTo.ImageWidth			= 24;
					blWantTo.ItemHeight			= 36;
					fontSize = 16;
					break;
				}
			blWantTo.Font	= new System.Drawing.Font("Tahoma", fontSize, System.Drawing.FontStyle.Bold);

			// Row and item heights changed, so the module height is checked again.
			CheckSize();
			}

		/// <summary>
		/// True when the number has an "x" and its DID part does not end with the extension:
		/// "5551234x99" gives true, while "5551234x1234" gives false. Numbers without a lowercase
		/// "x" give false.
		/// </summary>
		public bool IsNonDIDPhone(string strNumber)
			{
			if(!strNumber.Contains("x"))
				return false;

			string[]	psNums = strNumber.ToUpper().Split('X');
			return !psNums[0].EndsWith(psNums[1]);
			}

		/// <summary>
		/// Adds the extension to a bare DID: with extension length 4, "5551234" becomes
		/// "5551234x1234". Null or empty input gives "", and input that already contains a
		/// lowercase "x" is returned unchanged.
		/// </summary>
		public string FormatDIDxExt(string did)
			{
			if(did == null || did.Length < 1)
				return "";

			if(did.Contains("x"))
				return did;

			string	strExt = did.Substring(did.Length - this.DBAgentExtLength, this.DBAgentExtLength);
			return did + "x" + strExt;
			}

		/// <summary>
		/// Transfer is allowed only if the current action list, built for the selected call by
		/// UpdateCallActions, has a transfer button.
		/// </summary>
		public bool CanTransfer()
			{
			LogDebug("Enter");
			bool	bRet = blWantTo.FindButton(SelvatorWTConst.VOISSWT_SETUP_TRANSFER);
			
			LogDebug("Leave. Ret=" + bRet.ToString());
			return bRet;
			}

		/// <summary>
		/// Like CanTransfer, this reflects the buttons shown for the selected call's state and the
		/// prime phone's make call feature.
		/// </summary>
		public bool CanMakeCall()
			{
			LogDebug("Enter");

			bool	bRet = blWantTo.FindButton(SelvatorWTConst.VOISSWT_MAKE_CALL);
			LogDebug("Leave. Ret=" + bRet.ToString());

			return bRet;
			}

		/// <summary>
		/// Returns true once the make call dialog has been started, even if the user cancels it.
		/// </summary>
		public bool MakeCall(string strPhone)
			{
			LogDebug("Enter", strPhone);
			if(!CanMakeCall())
				{
				LogDebug("Leave. Ret=false");
				return false;
				}

			doMakeCall(strPhone);

			LogDebug("Leave. Ret=true");
			return true;
			}

		public bool PickupCall(string strPickupNumber)
			{
			return doPickupCall(strPickupNumber);
			}

		public bool Transfer(eCallControlTransfer Kind, bool bShowDlg, string strPhone)
			{
			LogDebug("Enter", strPhone);
			if(!CanTransfer())
				{
				LogDebug("Leave. Ret=false  ! CanTransfer()");
				return false;
				}

			doSetupTransfer(Kind, bShowDlg, strPhone);

			LogDebug("Leave. Ret=true");
			return true;
			}

		/// <summary>
		/// Queues the selected call to be transferred to strPhone once the monitor uMonitorID
		/// becomes available, then holds the call. It fails when the prime phone is out of service,
		/// nothing is selected, the user declines, or the selection changed while the confirmation
		/// dialog was open.
		/// </summary>
		public bool CampOn(string strPhone, uint uMonitorID)
			{
			LogDebug("Enter", strPhone, uMonitorID);
			
			if(!m_primeMonitor.State.bInService && !m_primeMonitor.State.bRemotePhone)
				{
				LogDebug("Leave. Console Assistant phone is out of service");
				return false;
				}

			// The call is taken before the modal dialog so it can be compared with the selection
			// afterwards.
			TCallInfo	ciSelected		= SelectedCall();
			if(ciSelected == null)
				{
				LogDebug("Leave. Ret=false  ciSelected == null");
				return false;
				}

			bool	bConfirm = true;
			LogDebug("Confirm Camp on busy=" + Options.CallControl.bConfirmCampOnBusy.ToString());
			if(Options.CallControl.bConfirmCampOnBusy)
				{
				LogDebug("Showing confirm dialog");

				dlgCallControlCampOn dlg		= new dlgCallControlCampOn();

				dlg.TopMost				= false;
				dlg.ShowInTaskbar		= false;
				dlg.Text				= String.Format(MultiLang.ml.ml_string(400, "Camp-on call from {0}"), Utils.NumberToPhone(ciSelected.CallerNumber));
				dlg.CampOnCall			= null;
				dlg.txtTransferFrom.Text= Utils.NumberToPhone(ciSelected.CallerNumber) + " (" + ciSelected.CallerName + ")";
				dlg.txtTransferTo.Text	= strPhone;
				dlg.ckDontAsk.Checked	= false;
				dlg.txtComments.Text	= String.Format(MultiLang.ml.ml_string(401, "Extension {0} is busy, the call will be transferred when extension {0} becomes available."), strPhone);

				// Checking "don't ask" turns off this confirmation permanently and saves the
				// options.
				bConfirm = dlg.ExecuteModal() == DialogResult.OK;
				if(bConfirm)
					{
					LogDebug("Confirm OK");
					if(dlg.ckDontAsk.Checked)
						{
						Options.CallControl.bConfirmCampOnBusy = false;
						Options.Save();
						}
					}

				dlg.Close();
				dlg.Dispose();
				}

			if(bConfirm)
				{
				// The dialog is modal and events keep arriving, so the selection is read again and
				// must still be the same call.
				TCallInfo	ciLastSelected		= SelectedCall();
				if(ciLastSelected == null)
					{
					LogDebug("Leave. Ret=false  lastselected == null");
					return false;
					}
				if(ciLastSelected != ciSelected)
					{
					LogDebug("Leave. Ret=false ciLastSelected != ciSelected");
					return false;
					}

				CallControlCampOnCall	campCall	= null;

				// Only one camp-on record exists per monitor id; camping another call on the same
				// monitor overwrites its phone and call.
				for(int i = 0; i < m_CampedCalls.Count; i++)
					{
					CallControlCampOnCall tmpCampCall = m_CampedCalls[i] as CallControlCampOnCall;

					if(tmpCampCall.MonitorID == uMonitorID)
						{
						campCall = tmpCampCall;
						break;
						}
					}

				if(campCall == null)
					{
					LogDebug("Camp-on record not found");
					campCall					= new CallControlCampOnCall();
					campCall.MonitorID	= uMonitorID;
					m_CampedCalls.Add(campCall);
					}
				else
					{
					LogDebug("Camp-on record found");
					}
				campCall.Phone					= string.Copy(strPhone);
				campCall.OidCall				= string.Copy(ciLastSelected.OidCall);
				// The hold result is not checked; the camp record stays either way.
				doHoldCall(ciLastSelected);
				
				LogDebug("Leave. Ret=true");
				return true;
				}

			LogDebug("Leave. Ret=false");
			return false;
			}

		/// <summary>
		/// True when a camp-on record for this monitor id exists.
		/// </summary>
		public bool HasCampedCall(uint uMonitorID)
			{
			LogDebug("Enter", uMonitorID);

			for(int i = 0; i < m_CampedCalls.Count; i++)
				{
				CallControlCampOnCall	campCall = m_CampedCalls[i] as CallControlCampOnCall;

				if(campCall.MonitorID == uMonitorID)
					{
					LogDebug("Leave. Ret=true");
					return true;
					}
				}

			LogDebug("Leave. Ret=false");
			return false;
			}

		/// <summary>
		/// Returns the camp record holding this call, or null; the comparison is by oid value.
		/// </summary>
		public CallControlCampOnCall IsCallCamped(string OidCall)
			{
			for(int i = 0; i < m_CampedCalls.Count; i++)
				{
				CallControlCampOnCall	campCall = m_CampedCalls[i] as CallControlCampOnCall;

				if(campCall.OidCall == OidCall)
					{
					return campCall;
					}
				}
			return null;
			}

		/// <summary>
		/// Called when the monitored phone uMonitorID may be available: removes its camp record
		/// and, if the camped call still exists, redirects it to the stored phone, right away or
		/// after a modeless confirmation.
		/// </summary>
		public void CheckCampOn(uint uMonitorID)
			{
			LogDebug("Enter", uMonitorID);

			CallControlCampOnCall		campCall		= null;

			for(int i = 0; i < m_CampedCalls.Count; i++)
				{
				CallControlCampOnCall	tmpCampCall = m_CampedCalls[i] as CallControlCampOnCall;

				if(tmpCampCall.MonitorID == uMonitorID)
					{
					campCall				= tmpCampCall;
					break;
					}
				}

			if(campCall != null)
				{
				LogDebug("campCall != null");
				// The record is removed before any transfer, so each camp-on is handled only once
				// even if the confirmation is ignored.
				m_CampedCalls.Remove(campCall);
				grdCalls.Invalidate();

				TCallInfo	callInfo	= FindCall(campCall.OidCall);
				if(callInfo != null)
					{
					LogDebug("Call found");
					LogDebug("Confirm Camp on Avail=" + Options.CallControl.bConfirmCampOnAvail.ToString());
					if(Options.CallControl.bConfirmCampOnAvail)
						{
						LogDebug("Showing confirm dialog");
						
						dlgCallControlCampOn	dlg			= new dlgCallControlCampOn();
						
						dlg.Text				= String.Format("Camp-on call from {0}", Utils.NumberToPhone(callInfo.CallerNumber));
						dlg.CampOnCall			= campCall;
						dlg.txtTransferFrom.Text= Utils.NumberToPhone(callInfo.CallerNumber) + " (" + callInfo.CallerName + ")";
						dlg.txtTransferTo.Text	= campCall.Phone;
						dlg.ckDontAsk.Checked	= false;
						dlg.txtComments.Text	= String.Format(MultiLang.ml.ml_string(402, "The extension {0} is now available, call can be transferred now."), campCall.Phone);

						// The dialog is modeless, so the transfer runs later from its OnTransfer
						// event, with the dialog as sender.
						dlg.OnTransfer			+= new EventHandler(doCampOnTransfer);

						dlg.ExecuteModeless();
						}
					else
						doCampOnTransfer(campCall, new EventArgs());
					}
				else
					{
					LogDebug("Call not found");
					}
				}
			LogDebug("Leave");
			}

		/// <summary>
		/// Removes a camp record and repaints, since rows may mark camped calls.
		/// </summary>
		public void DeleteCampOnCall(CallControlCampOnCall item)
			{
			LogDebug("Enter");
			m_CampedCalls.Remove(item);
			grdCalls.Invalidate();
			LogDebug("Leave");
			}

		/// <summary>
		/// Linear search of m_Calls for m_oidSelectedCall; null when nothing is selected or the
		/// call is gone.
		/// </summary>
		public TCallInfo SelectedCall()
			{
			LogDebug("Enter");
			foreach(TCallInfo Info in m_Calls)
				{
				if(Info.OidCall == m_oidSelectedCall)
					{
					LogDebug("Leave. Ret=Info");
					return Info;
					}
				}
			LogDebug("Leave. Ret=null");
			return null;
			}

		/// <summary>
		/// Linear search by oid value; null input or an unknown oid gives null.
		/// </summary>
		public TCallInfo FindCall(string oidCall)
			{
			LogDebug("Enter", oidCall);
			if(oidCall != null)
				{
				foreach(TCallInfo Info in m_Calls)
					{
					if(Info.OidCall == oidCall)
						{
						LogDebug("Leave. Ret=Info");
						return Info;
						}
					}
				}

			LogDebug("Leave. Ret=null");
			return null;
			}

		/// <summary>
		/// Returns the existing record for oidCall or creates one, so repeated events for a call
		/// update one record. Only a new record changes size, idle state and the duration timer.
		/// </summary>
		private TCallInfo AddCall(string oidCall)
			{
			LogDebug("Enter", oidCall);

			TCallInfo	Info	= FindCall(oidCall);
			if(Info == null)
				{
				LogDebug("Info == null");
				Info			= new TCallInfo();
				Info.OidCall	= oidCall;
				m_Calls.Add(Info);

				// The first call to arrive becomes the selection when nothing is selected.
				if(m_oidSelectedCall.Length == 0)
					m_oidSelectedCall = oidCall;

				CheckSize();
				CheckIdleState();
				// Any call in the list keeps the duration timer running; DeleteCall stops it when
				// the list is empty.
				tmDuration.Enabled = true;
				}

			LogDebug("Leave. Ret=Info");
			return Info;
			}

		/// <summary>
		/// Removes a call and what hangs on it: clears the selection if it was selected, UnInits
		/// its disposition dialog, removes its first camp-on record, and stops the duration timer
		/// when no calls remain. Unknown oids are ignored.
		/// </summary>
		private void DeleteCall(string oidCall)
			{
			LogDebug("Enter", oidCall);

			TCallInfo	Info	= FindCall(oidCall);
			if(Info != null)
				{
				LogDebug("Info != null");
				if(Info.OidCall == m_oidSelectedCall)
					{
					LogDebug("Info.OidCall == m_oidSelectedCall");
					m_oidSelectedCall = "";
					}
				// UnInit only detaches the dialog from this call; the dialog object itself is
				// neither disposed nor pooled here.
				if(Info.Data != null)
					{
					LogDebug("Info.Data != null");
					(Info.Data as dlgCallControlDisposition).UnInit();				
					}
				m_Calls.Remove(Info);
				LogDebug("Checking if we have camped call");
				for(int i = 0; i < m_CampedCalls.Count; i++)
					{
					CallControlCampOnCall	campCall = m_CampedCalls[i] as CallControlCampOnCall;

					if(campCall.OidCall == Info.OidCall)
						{
						LogDebug("Checking. Found");
						m_CampedCalls.Remove(campCall);
						break;
						}
					}

				CheckSize();
				CheckIdleState();
				if(m_Calls.Count == 0)
					{
					LogDebug("Disabling duration timer");
					tmDuration.Enabled = false;
					}
				}

			LogDebug("Leave");
			}

		private void AddblWantToButtonImages()
			{
			LogDebug("Enter");

			// The image order must match the IMAGE_ constants.
			blWantTo.ImageArray.Clear();

			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".makecall.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".pickup.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".voicemail.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".dnd.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".forward.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".hold.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".dropcall.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".answercall.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".redirectcall.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".conference.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".conferenceadd.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".conferenceleave.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".conferencelist.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".transfer2.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".virtualring.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".calllater.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".donotcall.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".resumecall.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".parkcall.png"));

			LogDebug("Leave");
			}

		/// <summary>
		/// With auto-size on, grows the module height to fit either the action list or the calls,
		/// whichever is taller, and never shrinks it. For example 5 actions at ItemHeight 22 need
		/// 5*22+10 = 120, while 3 calls at row height 20 need 60+36 plus the toolbar height.
		/// </summary>
		private void CheckSize()
			{
			string	strFncName = LogDebug("Enter");

			LogDebug(strFncName, "Options.CallControl.bAutoSize=" + Options.CallControl.bAutoSize.ToString());
			if(Options.CallControl.bAutoSize)
				{
				DataGridTableStyle	tableStyle	= grdCalls.TableStyles[0];

				int	nActions = (blWantTo.Items.Count) * blWantTo.ItemHeight + 10;
				int	nCalls = ((tableStyle.PreferredRowHeight * m_Calls.Count) + 36 + pnToolbar.Height);

				LogDebug(strFncName, "nActions=" + nActions.ToString());
				LogDebug(strFncName, "nCalls=" + nCalls.ToString());
				// The panel height is compared with YSize and applied only when larger.
				int	nSize		= MinSize() + Math.Max(nCalls, nActions) + pnStatus.Height;
				if(YSize < nSize)
					YSize	= nSize;

				LogDebug(strFncName, "YSize=" + YSize.ToString());
				}

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Rebuilds blWantTo and the cmCalls context menu for the selected call's state and its
		/// monitor's features; with no selected call it offers idle actions for the prime phone. If
		/// the selected call's monitor is unknown, the old buttons stay.
		/// </summary>
		private void UpdateCallActions()
			{
			string	strFncName	= LogDebug("Enter");
			TCallInfo ciMonitored	= SelectedCall();
			uint		State;
			MonitoredPhoneInfo	monitor;

			if(ciMonitored != null)
				{
				State			= ciMonitored.CallState;
				monitor			= FindMonitor(ciMonitored.MonitorID);
				}
			else
				{
				// No call selected, ie: no active calls
				State			= SelvatorAPIConst.CS_IDLE;
				monitor			= m_primeMonitor;
				}

			// A call whose line appearance monitor is no longer found keeps the previous button
			// list.
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Unknown monitor");
				return;
				}

			// Buttons and menu are cleared together so both always show the same set of actions.
			blWantTo.BeginUpdate();
			blWantTo.Clear();
			cmCalls.MenuItems.Clear();

			LogDebug(strFncName, "State=" + State.ToString());
			switch(State)
				{
				// Idle or passive: make a call and, with the prime's group pickup feature, pick up
				// a ringing call.
				case SelvatorAPIConst.CS_IDLE:
				case SelvatorAPIConst.CS_PASSIVE:
					// Make a new call
					AddMakeCall(m_primeMonitor);

					// Pickup a call
					if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_GROUP_PICKUP))
						{
						AddCallAction(SelvatorWTConst.VOISSWT_GROUP_PICKUP, MultiLang.ml.ml_string(681, "Pickup a ringing call..."), IMAGE_PICKUP);
						}
					break;
				case SelvatorAPIConst.CS_DIALING:
					// Make a new call
					AddMakeCall(m_primeMonitor);

					// End this call
					AddDropCall(monitor);
					break;
				// Ringing: answer (plus hold, for prime calls only) when CanAnswerCall allows,
				// redirect when the monitor supports it.
				case SelvatorAPIConst.CS_ALERTING:
					if(CanAnswerCall(ciMonitored.OidCall))
						{
						// Answer this call
						AddCallAction(SelvatorWTConst.VOISSWT_ANSWER_CALL, MultiLang.ml.ml_string(408, "Answer the call (F2)"), IMAGE_ANSWERCALL);
						//Hold this call
						if(HasFeature(monitor, SelvatorAPIConst.PCF_HOLD) && monitor == m_primeMonitor)
							AddCallAction(SelvatorWTConst.VOISSWT_HOLD, MultiLang.ml.ml_string(409, "Hold the call (F4)"), IMAGE_HOLDCALL);
						}
					if(HasFeature(monitor, SelvatorAPIConst.PCF_REDIRECT))
						AddCallAction(SelvatorWTConst.VOISSWT_REDIRECT, MultiLang.ml.ml_string(410, "Redirect call to..."), IMAGE_REDIRECTCALL);

					// Make a new call
					AddMakeCall(m_primeMonitor);
					break;

				// Calling out: with a related consult call, complete the transfer or conference;
				// otherwise offer joining with a held call only when the line has a held
				// non-conference call and no held conference.
				case SelvatorAPIConst.CS_ATTEMPTING:
					// Transfer complete and conference complete
					if(ciMonitored.OidRelated.Length > 0)
						{
						// Transfer complete
						if(HasFeature(monitor, SelvatorAPIConst.PCF_XFER_COMPLETE))
							AddCallAction(SelvatorWTConst.VOISSWT_COMPLETE_TRANSFER, MultiLang.ml.ml_string(405, "Complete Transfer"), IMAGE_TRANSFER);

						// Conference complete
						if(HasFeature(monitor, SelvatorAPIConst.PCF_CONF_COMPLETE))
							AddCallAction(SelvatorWTConst.VOISSWT_COMPLETE_CONF, MultiLang.ml.ml_string(406, "Complete Conference"), IMAGE_CONFERENCE);
						}
					else
						{
						// Transfer complete
						if(!HeldCallsThere(ciMonitored.Device, true) && HeldCallsThere(ciMonitored.Device, false))
							{
							if(HasFeature(monitor, SelvatorAPIConst.PCF_XFER_COMPLETE))
								AddCallAction(SelvatorWTConst.VOISSWT_COMPLETE_TRANSFER, MultiLang.ml.ml_string(407, "Transfer Calls Together"), IMAGE_TRANSFER);
							}
						}
					// Drop the call
					AddDropCall(monitor);
					break;

				// Connected conference: hold, add a party, list, leave. Connected plain call:
				// hold, drop, transfer or conference (completing when a related call exists),
				// park, virtual ring and make call, each gated by features.
				case SelvatorAPIConst.CS_CONNECTED:
					if(ciMonitored.IsConference)
						{
						// Hold conference
						if(HasFeature(monitor, SelvatorAPIConst.PCF_HOLD))
							AddCallAction(SelvatorWTConst.VOISSWT_HOLD, MultiLang.ml.ml_string(411, "Hold the conference"), IMAGE_HOLDCALL);

						// Add to conference
						if(HasFeature(monitor, SelvatorAPIConst.PCF_CONF_IMMEDIATE) || HasFeature(monitor, SelvatorAPIConst.PCF_CONF_COMPLETE))
							AddCallAction(SelvatorWTConst.VOISSWT_SETUP_CONF, MultiLang.ml.ml_string(827, "Add to the conference"), IMAGE_CONFERENCE_ADD);

						// show participants
						AddCallAction(SelvatorWTConst.VOISSWT_CONF_SHOWLIST, MultiLang.ml.ml_string(828, "Show participants"), IMAGE_CONFERENCE_LIST);

						// leave conference
						if(HasFeature(monitor, SelvatorAPIConst.PCF_CONF_COMPLETE))
							AddCallAction(SelvatorWTConst.VOISSWT_CONF_LEAVE, MultiLang.ml.ml_string(412, "Leave the conference"), IMAGE_CONFERENCE_LEAVE);
						
						// Make a new call
						AddMakeCall(m_primeMonitor);
						}
					else
						{
						// Hold this call
						if(HasFeature(monitor, SelvatorAPIConst.PCF_HOLD))
							AddCallAction(SelvatorWTConst.VOISSWT_HOLD, MultiLang.ml.ml_string(409, "Hold the call (F4)"), IMAGE_HOLDCALL);

						// Drop the call
						AddDropCall(monitor);

						// Transfer
						if(ciMonitored.OidRelated.Length > 0)
							{
							// Complete transfer
							if(HasFeature(monitor, SelvatorAPIConst.PCF_XFER_COMPLETE) && !ciMonitored.IsPark)
								AddCallAction(SelvatorWTConst.VOISSWT_COMPLETE_TRANSFER, MultiLang.ml.ml_string(405, "Complete Transfer"), IMAGE_TRANSFER);

							// Complete conference
							if(HasFeature(monitor, SelvatorAPIConst.PCF_CONF_COMPLETE))
								AddCallAction(SelvatorWTConst.VOISSWT_COMPLETE_CONF, MultiLang.ml.ml_string(406, "Complete Conference"), IMAGE_CONFERENCE);
							}
						else
							{
							// Transfer, handles blind or supervised transfer
							if(HasFeature(monitor, SelvatorAPIConst.PCF_XFER_IMMEDIATE) || HasFeature(monitor, SelvatorAPIConst.PCF_INIT_SUPVSD_XFER))
								// We do not allow to transfer meetme calls, this is used for supervissor to join a call (privacy guard)
								if(!ciMonitored.IsMeetMe)
									AddCallAction(SelvatorWTConst.VOISSWT_SETUP_TRANSFER, MultiLang.ml.ml_string(413, "Transfer"), IMAGE_TRANSFER);

							// Transfer to on held
							if(HasFeature(monitor, SelvatorAPIConst.PCF_XFER_COMPLETE) && HeldCallsThere(ciMonitored.Device, false))
								AddCallAction(SelvatorWTConst.VOISSWT_TRANSFER_TO_ONHOLD, MultiLang.ml.ml_string(414, "Transfer to held call..."), IMAGE_TRANSFER);

							// Conference
							if(!HeldCallsThere(ciMonitored.Device, true))
								{
								// Two-way conference setup
								if(HasFeature(monitor, SelvatorAPIConst.PCF_CONF_IMMEDIATE) || HasFeature(monitor, SelvatorAPIConst.PCF_INIT_SUPVSD_CONF))
									// We do not allow to conference meetme calls, this is used for supervissor to join a call (privacy guard)
									if(!ciMonitored.IsMeetMe)
										AddCallAction(SelvatorWTConst.VOISSWT_SETUP_CONF, MultiLang.ml.ml_string(415, "Conference"), IMAGE_CONFERENCE);
								}
							}
						//Park Call
						if(HasFeature(monitor, SelvatorAPIConst.PCF_PARK) && !ciMonitored.IsMeetMe && !ciMonitored.IsConference)
							AddCallAction(SelvatorWTConst.VOISSWT_PARK, MultiLang.ml.ml_string(416, "Park the call (F5)"), IMAGE_PARKCALL);
						// Virtual Ring
						if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_REDIRECTTOVRING))
							AddCallAction(SelvatorWTConst.VOISSWT_VRING, MultiLang.ml.ml_string(417, "Add caller to Virtual Ring"), IMAGE_VIRTUALRING);
						// Make a new call
						AddMakeCall(m_primeMonitor);
						}
					break;

				case SelvatorAPIConst.CS_HELD:
				case SelvatorAPIConst.CS_QUEUED:
					// Resuming while no call is active needs the swap feature; with an active call
					// it needs the alternate feature.
					if(m_oidActiveCall.Length == 0 ? HasFeature(monitor, SelvatorAPIConst.PCF_SWAP) : HasFeature(monitor, SelvatorAPIConst.PCF_ALTERNATE))
						AddCallAction(SelvatorWTConst.VOISSWT_RESUME_CALL, MultiLang.ml.ml_string(418, "Resume this call"), IMAGE_RESUMECALL);

					// Make a new call
					AddMakeCall(m_primeMonitor);
					break;

				// Failed or unknown calls can only be dropped.
				case SelvatorAPIConst.CS_FAILED:
				case SelvatorAPIConst.CS_UNKNOWN:
					AddDropCall(monitor);
					break;
				}
			blWantTo.EndUpdate();
			CheckSize();

			LogDebug("Leave");
			}

		/// <summary>
		/// Checks a feature bit on the prime phone; the two-argument form checks any monitor.
		/// </summary>
		private bool HasFeature(uint dwFeature)
			{
			LogDebug("Enter", dwFeature);
			bool	bRet = ((m_primeMonitor.Config.dwFeatures & dwFeature) != 0);
			LogDebug("Leave. Ret=" + bRet.ToString());

			return bRet;
			}

		/// <summary>
		/// A feature is present when its bit in the monitor's Config.dwFeatures is set.
		/// </summary>
		private bool HasFeature(MonitoredPhoneInfo monitor, uint dwFeature)
			{
			LogDebug("Enter", monitor, dwFeature);
			bool	bRet = ((monitor.Config.dwFeatures & dwFeature) != 0);
			LogDebug("Leave. Ret=" + bRet.ToString());

			return bRet;
			}

		private void AddCallAction(int nAction, string sResDefault, int nImage)
			{
			AddCallAction(nAction, sResDefault, nImage, blWantTo);
			}

		/// <summary>
		/// Adds the button, and for the six ACTION_ values below also adds a menu item that runs
		/// the matching handler for the selected call.
		/// </summary>
		private void AddCallAction(int nAction, string sResDefault, int nImage, ButtonList bl)
			{
			string	strFncName = LogDebug("Enter", nAction, sResDefault, nImage, bl);
			bl.AddButton(sResDefault, nAction, nImage);
			switch(nAction)
				{
				case ACTION_MAKE_CALL:
					cmCalls.MenuItems.Add(sResDefault).Click += new EventHandler(miCallsMakeCall_Click);
					break;
				case ACTION_ANSWER_CALL:
					cmCalls.MenuItems.Add(sResDefault).Click += new EventHandler(miCallsAnswerCall_Click);
					break;
				case ACTION_HOLD_CALL:
					cmCalls.MenuItems.Add(sResDefault).Click += new EventHandler(miCallsHoldCall_Click);
					break;
				case ACTION_DROP_CALL:
					cmCalls.MenuItems.Add(sResDefault).Click += new EventHandler(miCallsEndCall_Click);
					break;
				case ACTION_RESUME_CALL:
					cmCalls.MenuItems.Add(sResDefault).Click += new EventHandler(miCallsResumeCall_Click);
					break;
				case ACTION_SETUP_TRANSFER:
					cmCalls.MenuItems.Add(sResDefault).Click += new EventHandler(miCallsSetupTransfer_Click);
					break;
				}
			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Make call depends only on the given monitor's make call bit.
		/// </summary>
		private void AddMakeCall(MonitoredPhoneInfo monitor)
			{
			LogDebug("Enter");

			if(HasFeature(monitor, SelvatorAPIConst.PCF_MAKECALL))
				AddCallAction(SelvatorWTConst.VOISSWT_MAKE_CALL, MultiLang.ml.ml_string(420, "Make a new call..."), IMAGE_MAKECALL);

			LogDebug("Leave");
			}

		/// <summary>
		/// End call depends on the drop bit of the monitor that owns the call.
		/// </summary>
		private void AddDropCall(MonitoredPhoneInfo monitor)
			{
			LogDebug("Enter");

			if(HasFeature(monitor, SelvatorAPIConst.PCF_DROP))
				AddCallAction(SelvatorWTConst.VOISSWT_DROP, MultiLang.ml.ml_string(421, "End this call (F3)"), IMAGE_DROPCALL);

			LogDebug("Leave");
			}





		/// <summary>
		/// Decides whether a ringing call can be answered: the prime phone must be in service or
		/// remote, and the call must exist and be alerting. With no active call, or an active call
		/// still dialing, it needs the answer feature; with an active call on the same line it
		/// needs alternate; with an active call on another line it needs answer.
		/// </summary>
		private bool CanAnswerCall(string oidCall)
			{
			string	strFncName = LogDebug("Enter", oidCall);

			if(!m_primeMonitor.State.bInService && !m_primeMonitor.State.bRemotePhone)
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return false;
				}

			// Check the ringing call state
			TCallInfo	ciRinging	= FindCall(oidCall);
			if(ciRinging == null)
				{
				LogDebug(strFncName, "Leave. Invalid call oid");
				return false;
				}
			if(ciRinging.CallState != SelvatorAPIConst.CS_ALERTING)
				{
				LogDebug(strFncName, "Leave. Invalid call state");
				return false;
				}

			if(m_oidActiveCall.Length == 0)
				{
				if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_ANSWER))
					{
					LogDebug(strFncName, "Leave. Ret=true");
					return true;
					}
				}
			else
				{
				// get active call
				TCallInfo	ciActive = FindCall(m_oidActiveCall);
				if(ciActive != null)
					{
					if(ciActive.CallState == SelvatorAPIConst.CS_DIALING)
						{
						if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_ANSWER))
							{
							LogDebug(strFncName, "Leave. Ret=true");
							return true;
							}
						}
					else if(ciActive.Device == ciRinging.Device)
						{
						if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_ALTERNATE))
							{
							LogDebug(strFncName, "Leave. Ret=true");
							return true;
							}
						}
					else
						{
						if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_ANSWER))
							{
							LogDebug(strFncName, "Leave. Ret=true");
							return true;
							}
						}
					}
				}

			LogDebug("Leave. Ret=false");
			return false;
			}

		/// <summary>
		/// True when the line has a held call of the requested kind: a conference when
		/// bCheckConference is set, a plain call otherwise. Meet-me, park and privacy-guard calls
		/// never count.
		/// </summary>
		private bool HeldCallsThere(string strLine, bool bCheckConference)
			{
			LogDebug("Enter");
			bool	bRet = false;
			foreach(TCallInfo Info in m_Calls)
				{
				if(Info.CallState == SelvatorAPIConst.CS_HELD)
					if(Info.Device == strLine)
						if(!Info.IsMeetMe && !Info.IsPark && !Info.IsPrivacyGuard)
							{
							if(bCheckConference)
								{
								if(Info.IsConference)
									{
									bRet = true;
									break;
									}
								}
							else if(!Info.IsConference)
								{
								bRet = true;
								break;
								}
							}
				}
			LogDebug("Leave. Ret=" + bRet.ToString());
			return bRet;
			}

		/// <summary>
		/// Send and receive handlers only log message metadata for tracing.
		/// </summary>
		private void m_vapi_OnSend(object sender, SelvatorEvent e)
			{
			LogDebug("InvokeID=" + e.InvokeID.ToString() + ";MsgType=" + SelvatorAPIMsg.ToString(e.MsgType) + ";MsgSeq=" + e.MsgSeq.ToString() + ";EventTime=" + e.EventTime.ToString());
			}

		private void m_vapi_OnReceive(object sender, SelvatorEvent e)
			{
			LogDebug("InvokeID=" + e.InvokeID.ToString() + ";MsgType=" + SelvatorAPIMsg.ToString(e.MsgType) + ";MsgSeq=" + e.MsgSeq.ToString() + ";EventTime=" + e.EventTime.ToString() + ";LastError=" + m_vapi.LastError.ToString());
			}

		/// <summary>
		/// Shows which server the client connected to, or that connecting failed.
		/// </summary>
		private void m_vapi_OnConnect(object sender, SelvatorConnectionEvent e)
			{
			LogDebug("Enter", sender, e);
			if(e.IsConnected)
				txtConnectedToServer.Text = MultiLang.ml.ml_string(422, "Connected to ") + m_vapi.ActiveServer;
			else
				txtConnectedToServer.Text = MultiLang.ml.ml_string(423, "Unable to connect");

			LogDebug("Leave");
			}

		/// <summary>
		/// Clears the status and, unless the module is closing or was never logged in, opens the
		/// reconnect dialog; its OnReconnect is passed on to this module's OnReconnect subscribers.
		/// </summary>
		private void m_vapi_OnDisconnect(object sender, SelvatorConnectionEvent e)
			{
			LogDebug("Enter", sender, e);

			txtConnectedToServer.Text		= MultiLang.ml.ml_string(425, "Disconnected");
			Status							= "";
			LogInfo("Idle");

			if(!this.IsClosing && this.Logged)
				{
				dlgCallControlReconnect dlg	= new dlgCallControlReconnect(m_fmMain, ResourceMngr, Frame);
				dlg.OnReconnect				+= new EventHandler(m_vapi_OnReconnect);

				dlg.Show();
				}

			LogDebug("Leave");
			}

		/// <summary>
		/// Forwards the dialog's reconnect request; without subscribers nothing happens.
		/// </summary>
		private void m_vapi_OnReconnect(object sender, EventArgs e)
			{
			if(this.OnReconnect == null)
				return;

			OnReconnect(this, new EventArgs());
			}

		/// <summary>
		/// Writes every field of a call event to the debug log, turning ids, causes, device types
		/// and states into their constant names; unknown values are left out.
		/// </summary>
		private void LogCallConnectionEvent(string methodName, SelvatorCallConnectionEvent e)
			{
			LogDebug(methodName, "     Msg Seq: " + e.MsgSeq.ToString());
			LogDebug(methodName, "  Event Time: " + e.EventTime.ToString() + " ms: " + e.EventTime.Millisecond.ToString());
			LogDebug(methodName, "   MonitorID: " + e.MonitorID.ToString());
			LogDebug(methodName, "      Device: " + e.Device);
			LogDebug(methodName, "Active Phone: " + e.ActivePhone);
			LogDebug(methodName, "    OID call: " + e.OidCall);
			switch(e.EventID)
				{
				case (uint)SelvatorAPIConst.CALL_CONNECTION_LIST:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_LIST");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_INITIATED:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_INITIATED");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_ATTEMPTING:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_ATTEMPTING");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_ALERTING:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_ALERTING");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_ESTABLISHED:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_ESTABLISHED");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_HELD:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_HELD");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_RETRIEVED:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_RETRIEVED");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_IDLED:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_IDLED");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_CONFERENCED:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_CONFERENCED");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_TRANSFERRED:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_TRANSFERRED");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_QUEUED:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_QUEUED");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_REDIRECTED:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_REDIRECTED");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_FAILED:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_FAILED");
					break;
				case (uint)SelvatorAPIConst.CALL_CONNECTION_PASSIVE:
					LogDebug(methodName, "    Event ID: CALL_CONNECTION_PASSIVE");
					break;
				}
			switch(e.EventCause)
				{
				case (uint)SelvatorAPIConst.EC_NONE:
					LogDebug(methodName, " Event cause: EC_NONE");
					break;
				case (uint)SelvatorAPIConst.EC_REMOTE_IDLE:
					LogDebug(methodName, " Event cause: EC_REMOTE_IDLE");
					break;
				case (uint)SelvatorAPIConst.EC_OVERFLOW:
					LogDebug(methodName, " Event cause: EC_OVERFLOW");
					break;
				case (uint)SelvatorAPIConst.EC_NO_ANSWER:
					LogDebug(methodName, " Event cause: EC_NO_ANSWER");
					break;
				case (uint)SelvatorAPIConst.EC_ABANDON:
					LogDebug(methodName, " Event cause: EC_ABANDON");
					break;
				case (uint)SelvatorAPIConst.EC_ABANDON_RINGING:
					LogDebug(methodName, " Event cause: EC_ABANDON_RINGING");
					break;
				case (uint)SelvatorAPIConst.EC_NO_BANDWIDTH:
					LogDebug(methodName, " Event cause: EC_NO_BANDWIDTH");
					break;
				case (uint)SelvatorAPIConst.EC_REDIRECT:
					LogDebug(methodName, " Event cause: EC_REDIRECT");
					break;
				case (uint)SelvatorAPIConst.EC_DO_NOT_DISTURB:
					LogDebug(methodName, " Event cause: EC_DO_NOT_DISTURB");
					break;
				case (uint)SelvatorAPIConst.EC_OUT_OF_SERVICE:
					LogDebug(methodName, " Event cause: EC_OUT_OF_SERVICE");
					break;
				case (uint)SelvatorAPIConst.EC_INVALID_NUMBER:
					LogDebug(methodName, " Event cause: EC_INVALID_NUMBER");
					break;
				case (uint)SelvatorAPIConst.EC_BUSY:
					LogDebug(methodName, " Event cause: EC_BUSY");
					break;
				case (uint)SelvatorAPIConst.EC_CONFERENCE:
					LogDebug(methodName, " Event cause: EC_CONFERENCE");
					break;
				case (uint)SelvatorAPIConst.EC_FORWARDED:
					LogDebug(methodName, " Event cause: EC_FORWARDED");
					break;
				case (uint)SelvatorAPIConst.EC_PARK:
					LogDebug(methodName, " Event cause: EC_PARK");
					break;
				case (uint)SelvatorAPIConst.EC_PICKUP:
					LogDebug(methodName, " Event cause: EC_PICKUP");
					break;
				case (uint)SelvatorAPIConst.EC_URGENT:
					LogDebug(methodName, " Event cause: EC_URGENT");
					break;
				case (uint)SelvatorAPIConst.EC_NOT_ALLOWED:
					LogDebug(methodName, " Event cause: EC_NOT_ALLOWED");
					break;
				case (uint)SelvatorAPIConst.EC_DEFAULT_ROUTE:
					LogDebug(methodName, " Event cause: EC_DEFAULT_ROUTE");
					break;
				case (uint)SelvatorAPIConst.EC_FINDME:
					LogDebug(methodName, " Event cause: EC_FINDME");
					break;
				}
			LogDebug(methodName, " OID related: " + e.OidRelated);
			// Each connection's device, caller name, type and state are logged too.
			SelvatorCallConnection[]	Connections = e.Connections;
			for(int i=0; i<Connections.Length; i++)
				{
				LogDebug(methodName, "      Device: " + Connections[i].strDevice);
				LogDebug(methodName, " Caller Name: " + Connections[i].strCallerName);
				switch(Connections[i].dwDeviceType)
					{
					case (uint)SelvatorAPIConst.DEVICE_TYPE_UNKNOWN:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_UNKNOWN");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_EXTERNAL:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_EXTERNAL");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_INTERNAL:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_INTERNAL");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_PHONE:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_PHONE");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_QUEUE:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_QUEUE");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_AGENT:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_AGENT");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_ROUTE_POINT:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_ROUTE_POINT");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_MEETME_CONF:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_MEETME_CONF");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_PARK:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_PARK");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_PRIVACY_GUARD:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_PRIVACY_GUARD");
						break;
					case (uint)SelvatorAPIConst.DEVICE_TYPE_VOICEMAIL:
						LogDebug(methodName, " Device Type: DEVICE_TYPE_VOICEMAIL");
						break;
				}
				switch(Connections[i].dwState)
					{
					case SelvatorAPIConst.CS_IDLE:
						LogDebug(methodName, "       State: CS_IDLE");
						break;
					case SelvatorAPIConst.CS_DIALING:
						LogDebug(methodName, "       State: CS_DIALING");
						break;
					case SelvatorAPIConst.CS_ALERTING:
						LogDebug(methodName, "       State: CS_ALERTING");
						break;
					case SelvatorAPIConst.CS_ATTEMPTING:
						LogDebug(methodName, "       State: CS_ATTEMPTING");
						break;
					case SelvatorAPIConst.CS_CONNECTED:
						LogDebug(methodName, "       State: CS_CONNECTED");
						break;
					case SelvatorAPIConst.CS_HELD:
						LogDebug(methodName, "       State: CS_HELD");
						break;
					case SelvatorAPIConst.CS_QUEUED:
						LogDebug(methodName, "       State: CS_QUEUED");
						break;
					case SelvatorAPIConst.CS_FAILED:
						LogDebug(methodName, "       State: CS_FAILED");
						break;
					case SelvatorAPIConst.CS_PASSIVE:
						LogDebug(methodName, "       State: CS_PASSIVE");
						break;
					case SelvatorAPIConst.CS_UNKNOWN:
						LogDebug(methodName, "       State: CS_UNKNOWN");
						break;
					}
				}
			}
		
		/// <summary>
		/// Runs on the UI thread (see SynchronizingObject) and only queues the event; the real work
		/// happens in tmProcessCalls_Tick, so a handler reentered through DoEvents cannot nest
		/// inside processCall.
		/// </summary>
		private void m_vapi_OnCallConnectionEvent(object sender, SelvatorCallConnectionEvent e)
			{
			string	strFncName = LogDebug("Enter");
			System.Collections.Queue.Synchronized(m_queueCalls).Enqueue(e);

			//if not processing, start the timer
			if(!m_bProcessingQueue)
				{
				// Disabling before enabling restarts the timer interval, so a burst of events is
				// handled in one tick.
				tmProcessCalls.Enabled = false;
				tmProcessCalls.Enabled = true;
				}
			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Drains the event queue in arrival order, processing one event at a time. Events enqueued
		/// during processing are caught by the same loop, since Count is checked again each pass;
		/// the finally block lets the next event restart the timer.
		/// </summary>
		private void tmProcessCalls_Tick(object sender, System.EventArgs e)
			{
			m_bProcessingQueue = true;

			try
				{
				// The timer is one-shot: it only restarts when a new event arrives while no drain
				// is running.
				tmProcessCalls.Enabled = false;
				Queue	queueCalls			= Queue.Synchronized(m_queueCalls);	//This is thread safe already
				while(queueCalls.Count > 0)
					{
					SelvatorCallConnectionEvent calleve = null;
					try
						{
						calleve = (SelvatorCallConnectionEvent)queueCalls.Dequeue ();
						}
					catch(System.InvalidOperationException)
						{
						calleve = null;
						}
					if(calleve == null) 
						break;

					// DoEvents keeps the UI responsive between events; events queued meanwhile
					// land in the queue and are processed by this loop.
					processCall(calleve);
					
					//let the system pump events too
					Application.DoEvents();
					}
				}
			finally
				{
				m_bProcessingQueue = false;
				}
			}

		/// <summary>
		/// Applies one call event to m_Calls. It finds the monitor, picks the far-end device type
		/// and this phone's state, filters line appearance events, updates caller id, parking,
		/// active/ringing/held ids and durations, handles a pending make-call after a hold, deletes
		/// idle calls, sets the status text, and for a ringing call raises the app, may redirect to
		/// virtual ring or show a disposition dialog, then rebuilds the grid.
		/// </summary>
		private void processCall(SelvatorCallConnectionEvent e)
			{
			DateTime	dtNow = DateTime.Now;
			// One timestamp is used for the whole event, so call start, park time and time delta
			// agree.
			long		ulNow = dtNow.Ticks;
			TCallInfo	CallInfo;
			string		strFncName			= LogDebug("Enter");

			// PortalSDK
			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return;
				}
			// PortalSDK

			MonitoredPhoneInfo	monitor	= FindMonitor(e.MonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Monitor not registeted (" + e.MonitorID + ")");
				return;
				}

			LogCallConnectionEvent(strFncName, e);
			string	strRelatedCallID = e.OidRelated;
			string	strCallerName = "";
			uint		dwDeviceType;
			uint		dwCallState;

			// Get device type, expected types are AGENT, EXTERNAL or INTERNAL
			switch(e.Connections.Length)
				{
				// Device type of the far end: none with 0 connections, the only one with 1, the
				// second with 2. With more, the first from index 1 that is neither PHONE nor
				// UNKNOWN wins (a queue also gives its caller name); failing that, index 1 is
				// used.
				case 0:
					dwDeviceType	= SelvatorAPIConst.DEVICE_TYPE_UNKNOWN;
					break;
				case 1:
					dwDeviceType	= e.Connections[0].dwDeviceType;
					break;
				case 2:
					dwDeviceType	= e.Connections[1].dwDeviceType;
					break;
				default:
					dwDeviceType	= SelvatorAPIConst.DEVICE_TYPE_UNKNOWN;
					for(int i=1; i<e.Connections.Length; i++)
						{
						if((e.Connections[i].dwDeviceType == SelvatorAPIConst.DEVICE_TYPE_PHONE) ||
							(e.Connections[i].dwDeviceType == SelvatorAPIConst.DEVICE_TYPE_UNKNOWN))
							continue;
						dwDeviceType	= e.Connections[i].dwDeviceType;
						switch(dwDeviceType)
							{
							case SelvatorAPIConst.DEVICE_TYPE_QUEUE:
								strCallerName = e.Connections[i].strCallerName;
								break;
							}
						break;
						}
					if(dwDeviceType == SelvatorAPIConst.DEVICE_TYPE_UNKNOWN)
						dwDeviceType	= e.Connections[1].dwDeviceType;

					break;
				}
			LogDebug(strFncName, "dwDeviceType=" + dwDeviceType);

			// Get call state for monitor
			dwCallState				= SelvatorAPIConst.CS_IDLE;
			// The monitor's own state is that of the first connection whose device is its phone;
			// if it is absent the call is treated as idle.
			for(int i=0; i<e.Connections.Length; i++)
				{
				if(monitor.strPhone != e.Connections[i].strDevice)
					continue;

				dwCallState	= e.Connections[i].dwState;
				break;
				}
				
			LogDebug(strFncName, "dwCallState=" + dwCallState);

			// Privacy-guard calls drop their related call id, so they are never offered transfer
			// or conference completion.
			if(dwDeviceType == SelvatorAPIConst.DEVICE_TYPE_PRIVACY_GUARD)
				{
				strRelatedCallID = "";
				}

			// are we monitoring this call appearance (or this phone)
			if(monitor == m_primeMonitor)
				{
				// Every event on the prime phone creates or updates its call.
				CallInfo		= AddCall(e.OidCall);
				}
			else
				{
				// Line appearance events that also involve the prime phone are left to the prime's
				// own monitor, so the same call is not handled twice.
				for(int i=1; i<e.Connections.Length; i++)
					{
					if(e.Connections[i].strDevice == m_primeMonitor.strPhone)
						{
						// Don't process line appearance events for our own phone
						LogDebug(strFncName, "Leave. Ignoring line appearance event");
						return;
						}
					}

				// On a line appearance: idle, ringing and held calls are tracked; dialing and
				// calling only when the prime phone drives them; connected only when the prime
				// phone is the active phone. A call answered by someone else is removed unless the
				// prime once connected to it (CanDelete false).
				switch(dwCallState)
					{
					case SelvatorAPIConst.CS_IDLE:
					case SelvatorAPIConst.CS_ALERTING:
					case SelvatorAPIConst.CS_HELD:
						// We need this call to shows that it's in our line on hold
						CallInfo		= AddCall(e.OidCall);
						break;
					case SelvatorAPIConst.CS_DIALING:
					case SelvatorAPIConst.CS_ATTEMPTING:
						if(e.ActivePhone != m_primeMonitor.strPhone)
							{
							// Don't monitor other people calls
							LogDebug(strFncName, "Leave. Line appearance call state ignored");
							return;
							}
						CallInfo		= AddCall(e.OidCall);
						break;
					case SelvatorAPIConst.CS_CONNECTED:
						// A connected call with no active phone is ignored.
						if(e.ActivePhone.Length <= 0)
							{
							// Do not monitor calls with unknown active phone
							LogDebug(strFncName, "Leave. Unknown ActivePhone");
							return;
							}
						if(e.ActivePhone != m_primeMonitor.strPhone)
							{
							CallInfo		= FindCall(e.OidCall);
							if(CallInfo == null)
								{
								LogDebug(strFncName, "Leave. Line appearance call not found");
								return;
								}

							if(!CallInfo.CanDelete)
								{
								LogDebug(strFncName, "Leave. Ignoring line appearance event");
								return;
								}

							DeleteCall(e.OidCall);
							CallInfo		= null;
							UpdateGrid();
							LogDebug(strFncName, "Leave. Line appearance call removed");
							return;
							}
						CallInfo		= AddCall(e.OidCall);
						// Once the prime phone has connected to this line call, later events where
						// others are active no longer delete it.
						CallInfo.CanDelete	= false;
						break;
					default:
						LogDebug(strFncName, "Leave. Line appearance call state ignored");
						return;
					}
				}

			// Prime line or other CALL_APPEARANCE
			CallInfo.MonitorID			= e.MonitorID;
			// The call is bound to the monitor that reported it and to that monitor's phone, which
			// the action commands use as device.
			CallInfo.Device				= monitor.strPhone;
			CallInfo.ActivePhone			= string.Copy(e.ActivePhone);

			// check if this call came from the park, and if we have made it blink
			if(IsCallParked(CallInfo.OidCall) && e.EventID == SelvatorAPIConst.CALL_CONNECTION_ALERTING)
				{
				// A parked call ringing back restarts its timer, is flagged WasParked, and leaves
				// the parked list.
				CallInfo.CallStart = 0;
				CallInfo.WasParked = true;
				m_alParkedCalls.Remove(CallInfo.OidCall);
				}
			// Connecting clears the flag, so the line label can be shown again.
			if(dwCallState == SelvatorAPIConst.CS_CONNECTED)
				CallInfo.WasParked = false;

			// Parked calls keep the caller text stored in Info by the park logic; other calls show
			// which line they are on.
			if(!IsCallParked(CallInfo.OidCall) && !CallInfo.WasParked)
				CallInfo.Info				= string.Format(MultiLang.ml.ml_string(427, "Line: {0}"), monitor.strLabel);

			// First-seen time, used by F2 to pick the oldest ringing call.
			if(CallInfo.RegisterTime == 0)
				CallInfo.RegisterTime		= e.EventTime.Ticks;

			if(e.EventCause == SelvatorAPIConst.EC_URGENT)
				CallInfo.IsUrgent			= true;

			// For a forwarded ringing call, the first idle connection is the phone it was
			// forwarded from.
			if((e.EventCause == SelvatorAPIConst.EC_FORWARDED) && (e.EventID == SelvatorAPIConst.CALL_CONNECTION_ALERTING))
				for(int i=0; i<e.Connections.Length; i++)
					{
					if(e.Connections[i].dwState == SelvatorAPIConst.CS_IDLE)
						{
						CallInfo.ForwardedName		= e.Connections[i].strCallerName;
						CallInfo.ForwardedNumber	= e.Connections[i].strDevice;
						break;
						}
					}

			CallInfo.DeviceType			= dwDeviceType;

			// Cause code 19 on a calling event marks the call as a park device, which IsPark and
			// the action list then use.
			if ((e.EventCause == 19) && (e.EventID == SelvatorAPIConst.CALL_CONNECTION_ATTEMPTING))
			{
				CallInfo.DeviceType = SelvatorAPIConst.DEVICE_TYPE_PARK;
			}

			if(CallInfo.IsQueue)
				CallInfo.QueueName		= strCallerName;

			// Is this our call (not a line appearance event)
			if(e.Device == monitor.strPhone)
				{
				// The following applies only when the event is about the monitored phone itself,
				// not another party seen on a line appearance.
				LogDebug(strFncName, "e.Device == monitor.strPhone");

				// Any event other than initiated or list re-enables the double-click defaults.
				if((e.EventID != SelvatorAPIConst.CALL_CONNECTION_INITIATED) &&
					(e.EventID != SelvatorAPIConst.CALL_CONNECTION_LIST))
					m_bDisableOptions		= false;

				switch(e.EventID)
					{
					case SelvatorAPIConst.CALL_CONNECTION_LIST:
						if((dwCallState == SelvatorAPIConst.CS_DIALING) || (dwCallState == SelvatorAPIConst.CS_ATTEMPTING) || (dwCallState == SelvatorAPIConst.CS_CONNECTED))
							m_oidActiveCall		= e.OidCall;
						else if(dwCallState == SelvatorAPIConst.CS_ALERTING)
							m_oidRingingCall	= e.OidCall;
						else if(dwCallState == SelvatorAPIConst.CS_HELD)
							m_oidHeldCall		= e.OidCall;

						// The delta is made zero or negative in every case: with now 5 s past the
						// event time it is -5 s, and with now 5 s before it, also -5 s;
						// tmDuration_Tick passes it to Duration for parked calls.
						CallInfo.TimeDelta		= (ulNow - e.EventTime.Ticks);
						if(ulNow > e.EventTime.Ticks)
							CallInfo.TimeDelta	= CallInfo.TimeDelta * -1;

						// For listed calls found at login, the start time comes from the first
						// connection.
						CallInfo.CallStart		= e.Connections[0].dtTime.Ticks;
						break;
					case SelvatorAPIConst.CALL_CONNECTION_INITIATED:
					case SelvatorAPIConst.CALL_CONNECTION_ATTEMPTING:
					case SelvatorAPIConst.CALL_CONNECTION_CONFERENCED:
					case SelvatorAPIConst.CALL_CONNECTION_QUEUED:
					case SelvatorAPIConst.CALL_CONNECTION_FAILED:
						m_oidActiveCall				= e.OidCall;
						break;
					case SelvatorAPIConst.CALL_CONNECTION_ALERTING:
						m_oidRingingCall			= e.OidCall;
						break;
					case SelvatorAPIConst.CALL_CONNECTION_ESTABLISHED:
						// If we don't have a connection already, make this our active call
						if(m_oidActiveCall.Length == 0)
							{
							m_oidActiveCall			= e.OidCall;
							if(m_oidRingingCall == e.OidCall)
								m_oidRingingCall	= "";
							}
						break;
					case SelvatorAPIConst.CALL_CONNECTION_HELD:
						m_oidHeldCall				= e.OidCall;
						if(m_oidActiveCall == e.OidCall)
							m_oidActiveCall			= "";
						break;
					case SelvatorAPIConst.CALL_CONNECTION_RETRIEVED:
						m_oidActiveCall				= e.OidCall;
						if(m_oidHeldCall == e.OidCall)
							m_oidHeldCall			= "";
						break;
					// When a call ends or leaves, its id is cleared from every slot and kept as
					// last call.
					case SelvatorAPIConst.CALL_CONNECTION_IDLED:
					case SelvatorAPIConst.CALL_CONNECTION_TRANSFERRED:
					case SelvatorAPIConst.CALL_CONNECTION_REDIRECTED:
						if(m_oidHeldCall == e.OidCall)
							m_oidHeldCall			= "";
						if(m_oidRingingCall == e.OidCall)
							m_oidRingingCall		= "";
						if(m_oidActiveCall == e.OidCall)
							m_oidActiveCall			= "";

						m_oidLastCall				= e.OidCall;
						break;
					}
				if(strRelatedCallID == new string('0', 24))
					strRelatedCallID				= "";

				// The related call id pairs a consult call with its original for completing a
				// transfer or conference.
				CallInfo.OidRelated					= strRelatedCallID;
				}

			// Handles the end of a park: the call was transferred to a park device.
			if(e.EventID == SelvatorAPIConst.CALL_CONNECTION_TRANSFERRED && CallInfo.IsPark && m_dlgPark != null)
				{
				LogDebug(strFncName, "Call transferred to park component");
				// Without a related id, the parked row whose Info equals the park device's caller
				// name is treated as picked up and removed from the parked list.
				if(CallInfo.OidRelated.Length == 0)
					{
					for(int i = 0; i < m_alParkedCalls.Count; i++)
						{
						string sFind = (string)m_alParkedCalls[i];
						TCallInfo ciFind = FindCall(sFind);
						if(ciFind != null && ciFind.Info == e.Connections[1].strCallerName)
							{
							ciFind.CallStart = 0;
							ciFind.WasParked = false;
							m_alParkedCalls.Remove(sFind);
							break;
							}
						}
					}

				// Only the call this client asked to park, identified by its related id, gets the
				// park dialog or a parked row.
				if(m_oidParkCall == CallInfo.OidRelated)
					{
					LogDebug(strFncName, "m_oidParkCall == CallInfo.OidRelated");

					if(!Options.CallControl.bPreserveParkedCalls)
						{
						// Show dialog for parked call
						try
							{
							// The connection indexes may not exist, so each field falls back to
							// empty.
							m_dlgPark.txtParkTo.Text		= e.Connections[1].strDevice;
							}
						catch(System.Exception)
							{
							m_dlgPark.txtParkTo.Text		= "";
							}
						LogDebug(strFncName, "Parked to " + m_dlgPark.txtParkTo.Text);

						try
							{
							m_dlgPark.txtParkFrom.Text		= e.Connections[2].strCallerName + "    (" + e.Connections[2].strDevice + ")";
							}
						catch(System.Exception)
							{
							m_dlgPark.txtParkFrom.Text		= "";
							}
						LogDebug(strFncName, "Parked from " + m_dlgPark.txtParkFrom.Text);

						m_dlgPark.ExecuteModeless();
						}
					else
						{
						// We preserve parked calls show them as part of the main screen but lock it down (block most features)
						dwCallState						= SelvatorAPIConst.CS_IDLE;
						CallInfo.DeviceType				= SelvatorAPIConst.DEVICE_TYPE_PARK;
						// PortalSDK
						CallInfo.Info					= e.Connections[1].strCallerName;
						// PortalSDK
						CallInfo.Blink				= false;
						CallInfo.CallStart				= ulNow;
						CallInfo.HoldStart				= 0;
						CallInfo.ClearCallerID();

						LogDebug(strFncName, "Adding call " + CallInfo.OidCall + " to parked list");

						if(e.Connections.Length >= 3)
							CallInfo.AddCallerID(e.Connections[2].strCallerName, e.Connections[2].strDevice);

						m_alParkedCalls.Add(string.Copy(CallInfo.OidCall));
						}
					}
				}

			// Connecting: a call that was ringing can bring another module forward, its
			// disposition dialog is detached, and the duration starts unless a start time is
			// already known.
			if(dwCallState == SelvatorAPIConst.CS_CONNECTED)
				{
				if(CallInfo.CallState == SelvatorAPIConst.CS_ALERTING)
					{
					// Call was answered display call disposition
					LogDebug(strFncName, "Call answered");

					if(Options.CallControl.bAnsweredShowPhones)
						{
						LogDebug(strFncName, "Options.CallControl.bAnsweredShowPhones");
						if(m_fmMain != null)
							m_fmMain.ShowModule(3);
						}
					}

				if(CallInfo.Data != null)
					{
					LogDebug("CallInfo.Data != null");
					dlgCallControlDisposition	dlgDisp	= (dlgCallControlDisposition)CallInfo.Data;
					dlgDisp.UnInit();
					}
				CallInfo.Blink				= false;
				// A start time taken from the call list at login is kept.
				if(CallInfo.CallStart == 0)
					CallInfo.CallStart		= ulNow;

				CallInfo.HoldStart				= 0;
				}

			// Hold starts once per hold; blinking stops until tmDuration_Tick sees the hold grow
			// too long again.
			if(dwCallState == SelvatorAPIConst.CS_HELD)
				{
				LogDebug(strFncName, "dwCallState == SelvatorAPIConst.CS_HELD");

				if(CallInfo.HoldStart == 0)
					CallInfo.HoldStart			= DateTime.Now.Ticks;
				CallInfo.Blink					= false;

				// check to see if we have a pending call (or group pickup)
				if(CallInfo.PendingMakeCallNumber.Length > 0)
					{
					// doMakeCall and miRedialNumber_Click store a number here and hold the active
					// call; once the hold is confirmed, the new call is placed on the stored line
					// (prime when empty) and the pending data is cleared in every case.
					string					pLinePhone	= CallInfo.PendingMakeCallLine;
					MonitoredPhoneInfo	lineMonitor	= null;
					if(pLinePhone.Length == 0)
						pLinePhone				= m_primeMonitor.strPhone;

					if(pLinePhone == m_primeMonitor.strPhone)
						{
						lineMonitor					= m_primeMonitor;
						}
					else
						{
						for(int i=0; i<m_LineAppearances.Count; i++)
							{
							MonitoredPhoneInfo	minfo = m_LineAppearances[i] as MonitoredPhoneInfo;
							if(minfo.strPhone == pLinePhone)
								{
								lineMonitor = minfo;
								break;
								}
							}
						}

					if(lineMonitor != null)
						{
						// PortalSDK
						if(!m_primeMonitor.State.bInService)
							{
							LogDebug(strFncName, "Console Assistant phone is out of service");
							}
						else if(!HasFeature(lineMonitor, SelvatorAPIConst.PCF_MAKECALL))
							{
							LogDebug(strFncName, "Make call feature disabled");
							}
						// PortalSDK
						else
							m_vapi.MakeCall(0, lineMonitor.strPhone, CallInfo.PendingMakeCallNumber, CallInfo.PendingMakeCallOptions, m_primeMonitor.strPhone);
						}
					// Cleared whether or not the call was placed, so a hold later on does not dial
					// again.
					CallInfo.PendingMakeCallNumber	= "";
					CallInfo.PendingMakeCallOptions	= 0;
					}
				}
			// The previous state is kept, and the ringing check below compared against the old
			// state before this assignment.
			CallInfo.PrevCallState		= CallInfo.CallState;
			CallInfo.CallState			= dwCallState;

			if(CallInfo.CallState != SelvatorAPIConst.CS_IDLE)
				{
				if(!IsCallParked(e.OidCall))
					{
					// Compute name and number from connections
					CallInfo.ClearCallerID();
					// Caller id is rebuilt from connections 1 and up. Passive ones are skipped, a
					// failed one marks the call failed, and an idle one counts only on a two-party
					// call. With one connection the name shows dialing or invalid number.
					if(e.Connections.Length != 1)
						{
						for(int i=1; i<e.Connections.Length; i++)
							{
							switch(e.Connections[i].dwState)
								{
								case SelvatorAPIConst.CS_PASSIVE:
									break;
								case SelvatorAPIConst.CS_FAILED:
									CallInfo.CallState = SelvatorAPIConst.CS_FAILED;
									CallInfo.AddCallerID("", e.Connections[i].strDevice);
									break;
								// An idle party is shown only on two-connection calls, such as an
								// outgoing call.
								case SelvatorAPIConst.CS_IDLE:
									// Outgoing call:
									// If the only connection we have is the local phone
									if(e.Connections.Length == 2)
										CallInfo.AddCallerID(e.Connections[i].strCallerName, e.Connections[i].strDevice);
									break;
								default:
									CallInfo.AddCallerID(e.Connections[i].strCallerName, e.Connections[i].strDevice);
									break;
								}
							}
						}
					else
						{
						if(dwCallState == SelvatorAPIConst.CS_DIALING)
							CallInfo.CallerName	= MultiLang.ml.ml_string(428, "Dialing...");
						else if(dwCallState == SelvatorAPIConst.CS_FAILED)
							CallInfo.CallerName	= MultiLang.ml.ml_string(429, "Invalid Number");
						else
							CallInfo.CallerName	= "";
						CallInfo.CallerNumber	= "";
						}
					}
				}
			else
				{ // call is idle
				// Idle calls are removed, except parked rows kept while bPreserveParkedCalls is
				// on.
				if(!Options.CallControl.bPreserveParkedCalls)
					{
					DeleteCall(e.OidCall);
					CallInfo	= null;
					}
				else
					{
					if(!IsCallParked(e.OidCall))
						{
						DeleteCall(e.OidCall);
						CallInfo	= null;
						}
					}
				}

			// Passive calls caused by the find-me feature are removed too.
			if(CallInfo != null && CallInfo.CallState == SelvatorAPIConst.CS_PASSIVE && e.EventCause == SelvatorAPIConst.EC_FINDME)
				{
				DeleteCall(e.OidCall);
				CallInfo				= null;
				}

			// The status text follows only non-parked calls; with nothing but parked calls it
			// reads Idle. States not listed keep the previous text.
			if(m_Calls.Count - m_alParkedCalls.Count != 0)
				{
				switch(dwCallState)
					{
					case SelvatorAPIConst.CS_DIALING:
						txtStatus.Text			= MultiLang.ml.ml_string(428, "Dialing...");
						break;
					case SelvatorAPIConst.CS_ALERTING:
						txtStatus.Text			= MultiLang.ml.ml_string(430, "Phone is ringing...");
						break;
					case SelvatorAPIConst.CS_ATTEMPTING:
						txtStatus.Text			= MultiLang.ml.ml_string(431, "Calling number...");
						break;
					case SelvatorAPIConst.CS_CONNECTED:
						txtStatus.Text			= MultiLang.ml.ml_string(434, "Has Active calls");
						break;
					case SelvatorAPIConst.CS_HELD:
						txtStatus.Text			= MultiLang.ml.ml_string(432, "Has held calls");
						break;
					case SelvatorAPIConst.CS_FAILED:
						txtStatus.Text			= MultiLang.ml.ml_string(433, "Failed");
						break;
					default:
						break;
					}
				}
			else
				txtStatus.Text			= MultiLang.ml.ml_string(170, "Idle");

			if(CallInfo != null)
				{
				// A new outgoing call saves its dialed digits to the recent list and becomes the
				// selection.
				if(CallInfo.CallState == SelvatorAPIConst.CS_ATTEMPTING && !CallInfo.IsPark)
					{
					SaveToRecentDialed(e.DialedDigits);

					m_oidSelectedCall	= CallInfo.OidCall;
					}

				if(CallInfo.CallState == SelvatorAPIConst.CS_ALERTING)
					{
					// Ringing bring to front
					LogDebug(strFncName, "Bringing app to front");
					// The app is alerted on every ringing event, with bring-to-front per option.
					Utils.AlertApplication(Options.CallControl.bRingingBringToFront);
					if(m_fmMain != null)
						m_fmMain.ShowModule(1);

					// focus to the grid (Mono's grid fails to enter while it has no rows)
					if(m_tableCalls.Rows.Count > 0)
						grdCalls.Focus();

					//	Now check if this caller is in the Virtual ring list, we should auto-ring these people
					if(CallInfo.CallerNumber.Length > 0 && HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_REDIRECTTOVRING))
						{
						LogCallFlow(string.Format("Searching {0} in Virtual Ring List", CallInfo.CallerNumber));
						// Virtual ring numbers match by suffix: a caller "5551234" matches an
						// entry "1234".
						for(int i=0; i<Options.CallControl.VRingNumbers.Count; i++)
							{
							string	strCaller = Utils.PhoneToNumber(CallInfo.CallerNumber);
							string	strInList = (string)Options.CallControl.VRingNumbers[i];
							if(strCaller != null && strCaller.EndsWith(strInList))
								{
								LogCallFlow(string.Format("Redirecting {0} to Virtual Ring", CallInfo.CallerNumber));
								m_vapi.RedirectCall(0, CallInfo.Device, CallInfo.OidCall, "", 3, 0); // sent to Ring	

								string strToBeSet = string.Format("Call from {0} has been auto-redirected to virtual ring", CallInfo.CallerNumber);
								// The status message is shown only once per caller, and the
								// restore timer brings back the old status after 4 seconds.
								if(Status != strToBeSet)
									{
									m_strOldStatus = Status;
									tmRestoreMessage.Enabled = false;
									Status = strToBeSet;
									LogInfo(strToBeSet);

									m_strNewStatus = strToBeSet;
									tmRestoreMessage.Interval = 4000;
									tmRestoreMessage.Enabled = true;
								}

								LogDebug (strFncName, "Leave. Redirected to VRing");
								// Returns before the disposition dialog and the grid rebuild; the
								// redirect's own events refresh the grid.
								return;
								}
							}
						}

					// Show call disposition
					LogDebug(strFncName, "Options.CallControl.bRingingShowCallDisp=" + Options.CallControl.bRingingShowCallDisp.ToString());
					if(Options.CallControl.bRingingShowCallDisp)
						{
						// With no dialogs in use, numbering starts again.
						int		nDisps = 0;
						for(int i=0; i<m_Calls.Count; i++)
							{
							TCallInfo	tmpInfo = m_Calls[i] as TCallInfo;
							if(tmpInfo != null)
								if(tmpInfo.Data != null)
									nDisps++;
							}
						if(nDisps == 0)
							m_nCallDisp = -1;
						
						//	Make sure that the ringing call that we want to display is actually still there
						if(FindCall(CallInfo.OidCall) != null)
							{
							// Find a call disposition window not being used
							dlgCallControlDisposition	dlgDisp;
							// A call keeps its dialog across events; a new one is taken from the
							// pool, or created when the pool is empty.
							if(CallInfo.Data != null)
								dlgDisp						= (dlgCallControlDisposition)CallInfo.Data;
							else
								{
								m_nCallDisp++;
								lock(m_DispAvail.SyncRoot)
									{
									// Dialogs are created with a Closing handler that hides them
									// into the pool, and their buttons send clicks to
									// blWantTo_OnButtonClick with the "calldisp" tag.
									if(m_DispAvail.Count <= 0)
										{
										dlgDisp					= new dlgCallControlDisposition(CallInfo.OidCall, m_rWorkArea);
										dlgDisp.Closing			+= new System.ComponentModel.CancelEventHandler(OnCallDispositionClosing);
										dlgDisp.blActions.Tag	= "calldisp";
										dlgDisp.blActions.OnButtonClick += new FrontAssistant.ButtonListNotifyEvent(this.blWantTo_OnButtonClick);
										// The dialog shares the main list's image array, so the
										// same IMAGE_ indexes apply.
										dlgDisp.blActions.ImageArray = blWantTo.ImageArray;
										}
									else
										{
										dlgDisp					= m_DispAvail[0] as dlgCallControlDisposition;
										m_DispAvail.Remove(dlgDisp);
										}
									}
								dlgDisp.OidCall				= CallInfo.OidCall;

								dlgDisp.blActions.BeginUpdate();
								dlgDisp.blActions.Clear();
								// The dialog offers the same answer, hold and redirect actions as
								// the ringing case of UpdateCallActions.
								if(CanAnswerCall(CallInfo.OidCall))
									{
									AddCallAction(SelvatorWTConst.VOISSWT_ANSWER_CALL, MultiLang.ml.ml_string(408, "Answer the call (F2)"), IMAGE_ANSWERCALL, dlgDisp.blActions);
									if(HasFeature(monitor, SelvatorAPIConst.PCF_HOLD) && monitor == m_primeMonitor)
										AddCallAction(SelvatorWTConst.VOISSWT_HOLD, MultiLang.ml.ml_string(409, "Hold the call (F4)"), IMAGE_HOLDCALL, dlgDisp.blActions);
									}
								if(HasFeature(monitor, SelvatorAPIConst.PCF_REDIRECT))
									AddCallAction(SelvatorWTConst.VOISSWT_REDIRECT, MultiLang.ml.ml_string(410, "Redirect call to..."), IMAGE_REDIRECTCALL, dlgDisp.blActions);

								dlgDisp.blActions.EnableAllButtons(true);
								dlgDisp.blActions.EndUpdate();

								CallInfo.Data				= dlgDisp;
								}

							// Compute caller id
							string	strCallerID;
							// Caller id text: "Name (Number)" when both exist, the number or
							// "Unknown" without a name, the name alone without a number, then
							// prefixed with Urgent and suffixed with the queue name as they apply.
							if((CallInfo.CallerName.Length > 0) && (CallInfo.CallerNumber.Length > 0))
								strCallerID = CallInfo.CallerName + " (" + CallInfo.CallerNumber + ")";
							else if(CallInfo.CallerName.Length == 0)
								strCallerID = CallInfo.CallerNumber.Length > 0 ? CallInfo.CallerNumber : MultiLang.ml.ml_string(435, "Unknown");
							else
								strCallerID = CallInfo.CallerName;

							if(CallInfo.IsUrgent)
								strCallerID = MultiLang.ml.ml_string(385, "Urgent") + " " + strCallerID;

							if(CallInfo.IsQueue)
								strCallerID	= strCallerID + " (" + CallInfo.QueueName + ")";

							// Parked-back calls show the stored park text; others show the line
							// label.
							if(IsCallParked(CallInfo.OidCall) || CallInfo.WasParked)
								dlgDisp.txtLine.Text	= CallInfo.Info;
							else
								dlgDisp.txtLine.Text	= monitor.strLabel;
							dlgDisp.txtCallerName.Text	= strCallerID;
							dlgDisp.Greeting			= monitor.strGreeting;

							dlgDisp.Init(m_nCallDisp);
							}
						else
							LogDebug(strFncName, MultiLang.ml.ml_string(775, "The ringing call is no longer in the list, do not show call disposition"));
						}
					}
				}
			// Every processed event ends with a full grid rebuild, except the early returns above.
			UpdateGrid();

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Rebuilds the whole table from m_Calls, selects the row of m_oidSelectedCall (or row 0)
		/// and runs DoCallSelected, which rebuilds the actions. Rows are created fresh on every
		/// call.
		/// </summary>
		private void UpdateGrid()
			{
			string	strFncName	= LogDebug("Enter");

			// Resets a row counter on the Info column style before the rows are rebuilt.
			m_csInfo.RowIndex	= 0;

			m_tableCalls.BeginLoadData();
			try
				{
				btEditNotes.Enabled = false;
				// The notes button stays disabled until DoCallSelected finds a selected call.
				m_tableCalls.Clear();
				foreach(TCallInfo Info in m_Calls)
					{
					DataRow	r		= m_tableCalls.NewRow();
					// Conference rows show the participant count; other rows show the caller name
					// with urgent and queue marks.
					if(Info.IsConference)
						{
						string	strName	= "Conference";

						r["_Name"]			= strName;
						r["_Number"]			= String.Format(MultiLang.ml.ml_string(436, "{0} people"), Info.ConferenceCount);
						}
					else
						{
						string	strName	= Info.CallerName;
						string	strNumber= Utils.NumberToPhone(Info.CallerNumber);

						if(Info.IsUrgent)
							strName		= MultiLang.ml.ml_string(437, "Urgent") + " " + strName;

						if(Info.IsQueue)
							strName		= strName + " (" + Info.QueueName + ")";

						r["_Name"]			= strName;
						r["_Number"]			= strNumber;
						}
					string	strInfo		= "";
					string	strLineInfo	= Info.Info;

					// Forwarding info: "Forwarded from" plus the name, the number, or both.
					if(Info.ForwardedName.Length > 0 || Info.ForwardedNumber.Length > 0)
						{
						string		strForwarded		= MultiLang.ml.ml_string(829, "Forwarded from") + " ";
						if(Info.ForwardedName.Length == 0)
							strInfo					= strForwarded + Utils.NumberToPhone(Info.ForwardedNumber);
						else
							{
							strInfo					= strForwarded + Info.ForwardedName;
							if(Info.ForwardedNumber.Length > 0)
								strInfo				= strInfo + " " + Utils.NumberToPhone(Info.ForwardedNumber);
							}
						}

					// Line info and forwarding go on separate lines, for example "Line: Prime"
					// then "Forwarded from ..." below it.
					if(strInfo.Length > 0)
						{
						if(strLineInfo.Length > 0)
							strLineInfo				+= "\r\n";

						strLineInfo					+= strInfo;
						}

					r["_Info"]			= strLineInfo;
					// Fixed text; tmDuration_Tick redraws the Duration column style on every tick.
					r["_Duration"]			= "00:00:00";
					// The call object itself goes into the hidden column for DoCallSelected and
					// the row mapping below.
					r["_OID"]			= Info;

					switch(Info.CallState)
						{
						case SelvatorAPIConst.CS_IDLE:
							r["_State"]		= MultiLang.ml.ml_string(170, "Idle");
							break;
						case SelvatorAPIConst.CS_DIALING:
							r["_State"]		= MultiLang.ml.ml_string(440, "Dial tone");
							break;
						case SelvatorAPIConst.CS_ALERTING:
							r["_State"]		= MultiLang.ml.ml_string(172, "Ringing");
							break;
						case SelvatorAPIConst.CS_ATTEMPTING:
							r["_State"]		= MultiLang.ml.ml_string(438, "Calling");
							break;
						case SelvatorAPIConst.CS_CONNECTED:
							r["_State"]		= MultiLang.ml.ml_string(439, "Active");
							break;
						case SelvatorAPIConst.CS_HELD:
							r["_State"]		= MultiLang.ml.ml_string(441, "On hold");
							break;
						case SelvatorAPIConst.CS_QUEUED:
							r["_State"]		= MultiLang.ml.ml_string(442, "Queued");
							break;
						case SelvatorAPIConst.CS_FAILED:
							r["_State"]		= MultiLang.ml.ml_string(433, "Failed");
							break;
						case SelvatorAPIConst.CS_PASSIVE:
							r["_State"]		= MultiLang.ml.ml_string(443, "Passive");
							break;
						case SelvatorAPIConst.CS_UNKNOWN:
							r["_State"]		= MultiLang.ml.ml_string(435, "Unknown");
							break;
						}
					m_tableCalls.Rows.Add(r);
					}
				}
			finally
				{
				m_tableCalls.EndLoadData();
				// Mono's grid rebuilds its rows only on this reset
				((CurrencyManager)grdCalls.BindingContext[grdCalls.DataSource, grdCalls.DataMember]).Refresh();
				}

			// Finds the selected call's row in the new table.
			m_lastSelectedRow	= -1;
			for(int i=0; i < m_tableCalls.Rows.Count; i++)
				{
				TCallInfo	ci	= (TCallInfo)m_tableCalls.Rows[i]["_OID"];
				if(ci.OidCall == m_oidSelectedCall)
					{
					m_lastSelectedRow	= i;
					break;
					}
				}

			// If the selection vanished, row 0 is chosen; the current cell is set only when the
			// module is visible and expanded.
			if(m_tableCalls.Rows.Count > 0)
				{
				if(m_lastSelectedRow < 0)
					m_lastSelectedRow	= 0;

				if(this.IsVisible && this.IsExpanded)
					grdCalls.CurrentCell= new DataGridCell(m_lastSelectedRow, 0);
				// Mono's grid keeps its current cell over a rebuild while the binding position goes back to 0
				grdCalls.BindingContext[grdCalls.DataSource, grdCalls.DataMember].Position = m_lastSelectedRow;

				grdCalls.Select(m_lastSelectedRow);
				}
			// Updates m_oidSelectedCall from the binding's current row and rebuilds actions; this
			// is never a double-click.
			DoCallSelected(false);

			LogDebug(strFncName, "Leave");
			}

		////////////////////////////////////////////
		// DATABASE FUNCTIONS
		//

		// This function adds a phone number to the list of recent dialed numbers
		private void SaveToRecentDialed(string strNumber)
			{
			// Keeps five numbers under Settings keys "Recent0" to "Recent4", newest first, with no
			// duplicates. For [A,B,C,D,E], saving C gives [C,A,B,D,E]; saving new F gives
			// [F,A,B,C,D] and drops E.
			string	strFncName = LogDebug("Enter", strNumber);
			if(Settings != null)
				{
				string	[]aNumbers = new string[5];
				for( int i=0; i < 5; i++ )
					aNumbers[i] = Settings.ReadString(this.Name, "Recent" + (i).ToString(), "");

				int nRemoveIdx = -1;
				for( int i=0; i < 5; i++ )
					{
					if(aNumbers[i].CompareTo(strNumber) == 0)
						{
						nRemoveIdx	= i;
						break;
						}
					}

				// An existing entry is removed first, closing the gap, so it moves to the front
				// and is not duplicated.
				if(nRemoveIdx >= 0)
					{
					for( int i=nRemoveIdx; i < 4; i++ )
						aNumbers[i] = aNumbers[i+1];
					aNumbers[4]  = "";
					}

				for( int i=4; i >= 1; i-- )
					aNumbers[i]  = aNumbers[i-1];
				aNumbers[0]  = strNumber;

				for( int i=0; i < 5; i++ )
					Settings.Write(this.Name, "Recent" + (i).ToString(), aNumbers[i]);
				}

			LogDebug(strFncName, "Leave");
			}



		////////////////////////////////////////////
		// SELVATOR CALLBACKS
		////////////////////////////////////////////
		private void m_vapi_OnPhoneStateEvent(object sender, SelvatorPhoneState e)
			{
			// Applies a phone state event to its monitor. A deleted prime phone forces a logout, a
			// deleted line appearance is logged out and dropped, a config change queries features
			// again, and for the prime the DND and forwarding labels and the action list are
			// refreshed.
			string	strFncName	= LogDebug("Enter");
			MonitoredPhoneInfo	monitor	= FindMonitor(e.dwMonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Monitor not registeted (" + e.dwMonitorID + ")");
				return;
				}
			// Events for monitors not logged in are ignored.
			if(!monitor.bLogged)
				{
				LogDebug(strFncName, "Leave. Device: " + monitor.strFullPhone + " not logged");
				return;
				}

			// The state is copied first so later checks and the service flags read the new values.
			monitor.State.Assign(e);
			if(monitor.State.dwEvent == SelvatorAPIConst.PHONE_STATE_DELETED)
				{
				LogDebug(strFncName, "PHONE_STATE_DELETED=" + monitor.strPhone);
				// A deleted prime phone ends the session through the main form.
				if(monitor == m_primeMonitor)
					{
					MessageAlert.Show(MultiLang.ml.ml_string(444, "The prime line has been deleted from database,\n\nYou will be automatically logged out from system."), MultiLang.ml.ml_string(272, "Warning"));
					m_fmMain.Logout();
					}
				else
					{
					// The monitor is removed from the list whether or not its logout succeeded.
					m_vapi.LastError		= SelvatorAPIConst.SELVATOR_SUCCESS;

					bool	bSuccess;
					bSuccess				= m_vapi.Logout(monitor.strPhone, 5000);

					// Check if operation failed because Server was already terminated
					if(!bSuccess)
						bSuccess			= m_vapi.LastError == SelvatorAPIConst.VOISSAPI_NO_CONNECTION;
					
					if(bSuccess)
						monitor.bLogged			= false;
					m_LineAppearances.Remove(monitor);
					MessageAlert.Show(string.Format(MultiLang.ml.ml_string(445, "The phone {0} ({1}) has been deleted from database,\n\nYour line appearances list has been updated"), monitor.strFullPhone, monitor.strLabel), MultiLang.ml.ml_string(272, "Warning"));
					}

				LogDebug(strFncName, "Leave");
				return;
				}
			else if(monitor.State.dwEvent == SelvatorAPIConst.PHONE_STATE_CONFIG_CHANGE)
				{
				// A config change reads the feature bits again; failure only sets a status.
				LogDebug(strFncName, "PHONE_STATE_CONFIG_CHANGE=" + monitor.strPhone);
				if(!m_vapi.QueryPhoneConfig(monitor.strPhone, monitor.Config, 5000))
					{
					string	strErrMsg = string.Format(MultiLang.ml.ml_string(676, "Failed to get phone {0} configuration. Error={1}"), monitor.strPhone, GetSelvatorError_Localized(m_vapi.LastError));

					LogDebug(strFncName, string.Format("Failed to get phone {0} configuration. Error={1}", monitor.strPhone, m_vapi.LastError));
					LogError(strErrMsg);
					Status					= strErrMsg;
					}
				}

			// Is this the primary monitor
			if(monitor == m_primeMonitor)
				{
				// DND shows as a red label; otherwise the label takes the panel color again.
				if(e.bDoNotDisturb)
					{
					txtDND.Text					= MultiLang.ml.ml_string(374, "DND");
					txtDND.BackColor			= Color.Red;
					}
				else
					{
					txtDND.Text					= "";
					txtDND.BackColor			= pnDND.BackColor;
					}

				if(e.bForwarding)
					{
					SelvatorCallForwarding		call_forwarding = new SelvatorCallForwarding();

					// Forwarding text needs a separate query; if it fails the label keeps its old
					// text.
					if(m_vapi.GetCallForwarding(m_primeMonitor.strPhone, call_forwarding, 5000 ))
						{
						if(call_forwarding.strForwardAll.Length > 0)
							txtState.Text			= MultiLang.ml.ml_string(446, "Forwarded to ") + call_forwarding.strForwardAll;
						else
							txtState.Text			= MultiLang.ml.ml_string(166, "Forwarded");
						}
					}
				else if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
					txtState.Text				= MultiLang.ml.ml_string(380, "Out of service");
				else
					txtState.Text				= MultiLang.ml.ml_string(447, "In service");

				// New features or service state can change which actions are allowed.
				UpdateCallActions();
				}

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Runs the chosen action. Buttons from the main list act on the selected call; buttons
		/// from a disposition dialog act on that dialog's call and detach the dialog first.
		/// </summary>
		private void blWantTo_OnButtonClick(object sender, ButtonListEventArgs e)
			{
			TCallInfo			CallInfo	= SelectedCall();

			ButtonList	pList				= sender as ButtonList;
			// A disposition dialog is recognized by the "calldisp" tag set in processCall and by
			// its top-level form.
			if((pList != null) && (pList.Tag != null) && (pList.Tag.ToString() == "calldisp") && (pList.TopLevelControl is dlgCallControlDisposition))
				{
				dlgCallControlDisposition dlg = (dlgCallControlDisposition)pList.TopLevelControl;

				CallInfo			= FindCall(dlg.OidCall);
				dlg.UnInit();
				}

			switch(e.ButtonID)
				{
				case SelvatorWTConst.VOISSWT_MAKE_CALL:
					doMakeCall("");
					break;
				case SelvatorWTConst.VOISSWT_GROUP_PICKUP:
					doPickupCall("");
					break;
				case SelvatorWTConst.VOISSWT_ANSWER_CALL:
					doAnswerCall(CallInfo);
					break;
				case SelvatorWTConst.VOISSWT_HOLD:
					doHoldCall(CallInfo);
					break;
				case SelvatorWTConst.VOISSWT_DROP:
					doEndCall();
					break;
				case SelvatorWTConst.VOISSWT_RESUME_CALL:
					// Resume, end, park, transfer and conference act on SelectedCall themselves,
					// not on CallInfo.
					doResumeCall(null);
					break;
				case SelvatorWTConst.VOISSWT_PARK:
					doParkCall();
					break;
				case SelvatorWTConst.VOISSWT_DND_OFF:
					doTurnDndOff();
					break;
				case SelvatorWTConst.VOISSWT_DND_ON:
					doTurnDndOn();
					break;
				case SelvatorWTConst.VOISSWT_SETUP_TRANSFER:
					doSetupTransfer(eCallControlTransfer.IMMEDIATE, true, "");
					break;
				case SelvatorWTConst.VOISSWT_COMPLETE_TRANSFER:
					doCompleteTransfer();
					break;
				case SelvatorWTConst.VOISSWT_TRANSFER_TO_ONHOLD:
					doTransferToHold();
					break;
				case SelvatorWTConst.VOISSWT_REDIRECT:
					doRedirectCall(CallInfo);
					break;
				case SelvatorWTConst.VOISSWT_CONF_LEAVE:
					doConferenceLeave();
					break;
				case SelvatorWTConst.VOISSWT_VRING:
					doAddToVirtualRing();
					break;
				case SelvatorWTConst.VOISSWT_SETUP_CONF:
					doSetupConference("");
					break;
				case SelvatorWTConst.VOISSWT_COMPLETE_CONF:
					doCompleteConference();
					break;
				case SelvatorWTConst.VOISSWT_CONF_SHOWLIST:
					doConferenceShowList();
					break;
				}
			}

		/**************************************************************************
		** Method:-
		** Description:-
		MONITORING CALLS
		If the flags PCF_INIT_SUPVSD_XFER, PCF_INIT_SUPVSD_CONF, and PCF_XFER_COMPLETE are off
		there is no way for the phone to play a call to the device that the user wants to conference
		or transfer to.
		-
		If the PCF_INIT_SUPVSD_XFER flag is on, the logged-in user has the option of transferring
		to the specified device with initiation of a transfer and playing the call to the validated
		device.
		-
		If the PCF_INIT_SUPVSD_CONF flag is on, the logged-in user has the option of conferencing
		with the specified device with initiation of a conference and playing the call to the validated
		device.
		-
		If no conference or transfer is in progress and all the PCF_INIT_SUPVSD_XFER, PCF_INIT_SUPVSD_CONF,
		and PCF_XFER_COMPLETE flags are on, the logged-in user has the option to select a current
		call and conference or transfer with the device that the user types in.
		**************************************************************************/
		private void doSetupConference(string strPhone)
			{
			// Opens the conference dialog for the selected call with recent numbers, then starts
			// the conference if the same call is still selected. The immediate option is enabled
			// only with the immediate feature, and checked when that is the only conference type
			// available.
			string	strFncName	= LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Invalid phone state");
				return;
				}

			TCallInfo	monitored		= SelectedCall();
			if(monitored == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}
			MonitoredPhoneInfo	monitor	= FindMonitor(monitored.MonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Invalid monitor");
				return;
				}

			dlgCallControlConference	dlg				= new dlgCallControlConference();
			dlg.cbPhoneNumber.Items.Clear();
			for(int i=0; i<5; i++)
				{
				string	strNumber = Settings.ReadString(this.Name, "Recent" + (i).ToString(), "");
				if(strNumber.Length > 0)
					dlg.cbPhoneNumber.Items.Add(strNumber);
				}
			dlg.cbPhoneNumber.Text			= strPhone;
			// Immediate conference is possible only with PCF_CONF_IMMEDIATE; with only that
			// feature and no supervised one it is preselected.
			dlg.ckImmediate.Enabled			= HasFeature(monitor, SelvatorAPIConst.PCF_CONF_IMMEDIATE);
			if(!HasFeature(monitor, SelvatorAPIConst.PCF_INIT_SUPVSD_CONF) && HasFeature(monitor, SelvatorAPIConst.PCF_CONF_IMMEDIATE))
				dlg.ckImmediate.Checked		= true;

			if(dlg.ExecuteModal() == DialogResult.OK)
				{
				// After the modal dialog, pending events run first; if the selection changed
				// meanwhile the request is dropped.
				Application.DoEvents();
				if(SelectedCall() == monitored)
					m_vapi.SetupConference(0, monitored.Device, monitored.OidCall, dlg.cbPhoneNumber.Text, 0, dlg.ckImmediate.Checked);
				}

			dlg.Dispose();
			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Lists conference participants as "name TAB number"; choosing one and pressing OK drops
		/// that participant from the conference.
		/// </summary>
		private void doConferenceShowList()
			{
			string	strFncName	= LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Invalid phone state");
				return;
				}

			TCallInfo	ciMonitored		= SelectedCall();
			if(ciMonitored == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}

			dlgCallControlConferenceList	dlg		= new dlgCallControlConferenceList();
			dlg.lbParticipants.Items.Clear();
			for(int i=0; i<ciMonitored.ConferenceCount; i++)
				{
				string	strText = ciMonitored.GetCallerName(i) + "\t" + Utils.NumberToPhone(ciMonitored.GetCallerNumber(i));

				dlg.lbParticipants.Items.Add(strText);
				}

			if(dlg.ExecuteModal() == DialogResult.OK)
				{
				// The selected index maps straight to the participant order used to fill the list.
				string	strPhone = ciMonitored.GetCallerNumber(dlg.lbParticipants.SelectedIndex);
				m_vapi.DropConference(ciMonitored.Device, ciMonitored.OidCall, strPhone, 5000);
				}

			dlg.Dispose();

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Asks for confirmation, then leaves the conference by dropping the own device from it;
		/// the call is read again after the dialog, and nothing happens if it is gone.
		/// </summary>
		private void doConferenceLeave()
			{
			string	strFncName	= LogDebug("Enter");

			TCallInfo	ciSelectedCall = SelectedCall();

			if(ciSelectedCall == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}

			DialogResult	dlgRet = MessageAlert.Show(this.Name, "ConfirmEndCalls", MultiLang.ml.ml_string(449, "Are you sure you want to end selected call?"), MultiLang.ml.ml_string(272, "Warning"), MessageBoxButtons.YesNo, DialogResult.Yes);
			Options.CallControl.Load();

			if(dlgRet == DialogResult.Yes)
				{
				TCallInfo	ciList = SelectedCall();

				// User could abort the Message Alert while on hold
				if(ciList != null)
					{
					LogCallFlow("EndCall: " + ciList.CallerNumber + " (" + ciList.CallerName + ")");
					m_vapi.DropConference(0, ciList.Device, ciList.OidCall, ciList.Device);
					}
				}

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Adds the selected caller's digits to the virtual ring list when non-empty and new, saves
		/// the options, and always shows the information message.
		/// </summary>
		private void doAddToVirtualRing()
			{
			TCallInfo ciList = SelectedCall();
			if(ciList == null)
				return;

			string strCall = Utils.PhoneToNumber(ciList.CallerNumber);
			if(strCall != null && strCall.Length > 0 && Options.CallControl.VRingNumbers.IndexOf(strCall) < 0)
				{
				Options.CallControl.VRingNumbers.Add(strCall);
				Options.Save();
				}
	
			MessageAlert.Show(this.Name, "ConfirmAddedToVRing", MultiLang.ml.ml_string(452, "The phone has been added to the virtual ring list.\nTo remove the phone number from list, go to the Options dialog."), MultiLang.ml.ml_string(328, "Information"), MessageBoxButtons.OK, DialogResult.OK);
			Options.CallControl.Load();
			}

		/// <summary>
		/// Opens the pickup dialog listing the prime and each line appearance that has group
		/// pickup, picks up a ringing call (a group pickup sends no number), and holds the active
		/// call first after the user agrees. Returns false when out of service, when no line
		/// qualifies, or when the user cancels the hold warning.
		/// </summary>
		private bool doPickupCall(string strPickupNumber)
			{
			string	strFncName = LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return false;
				}

			dlgCallControlPickupCall	dlg			= new dlgCallControlPickupCall();
			dlg.edPhoneNumber.Text					= strPickupNumber;
			dlg.cbLine.Items.Clear();
			// The prime is listed first when it supports group pickup, so index 0 is selected by
			// default below.
			if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_GROUP_PICKUP))
				dlg.cbLine.Items.Add(m_primeMonitor);

			for(int i=0; i<m_LineAppearances.Count; i++)
				{
				MonitoredPhoneInfo	monitor = m_LineAppearances[i] as MonitoredPhoneInfo;
				if(HasFeature(monitor, SelvatorAPIConst.PCF_GROUP_PICKUP))
					dlg.cbLine.Items.Add(monitor);
				}
			if(dlg.cbLine.Items.Count == 0)
				{
				LogDebug(strFncName, "Leave. No lines");
				return false;
				}

			dlg.cbLine.SelectedIndex				= 0;

			if(dlg.ExecuteModal() == DialogResult.OK)
				{
				MonitoredPhoneInfo	monitor	= dlg.cbLine.SelectedItem as MonitoredPhoneInfo;

				// We need to put the active call on hold first if we have one
				if(m_oidActiveCall.Length > 0)
					{
					DialogResult	dlgRet	= MessageAlert.Show(this.Name, "ConfirmPickupOnActive", MultiLang.ml.ml_string(454, "There is an active call.\n\nThe call will be placed on hold before we pickup the ringing call."), MultiLang.ml.ml_string(272, "Warning"), MessageBoxButtons.OKCancel, DialogResult.OK);
					Options.CallControl.Load();

					if(dlgRet == DialogResult.OK)
						{
						// Give a chance for other stuff to finish
						Application.DoEvents();

						// The active call may have changed while the warning was open, so it is
						// looked up again and held only if still connected.
						if(m_oidActiveCall.Length > 0)
							{
							TCallInfo	callInfo	= FindCall(m_oidActiveCall);

							if(callInfo != null && callInfo.CallState == SelvatorAPIConst.CS_CONNECTED)
								doHoldCall(callInfo);
							}
						}
					else
						{
						dlg.Dispose();

						LogDebug(strFncName, "Leave. Ret=false  User cancel");
						return false;
						}
					}

				LogDebug(strFncName, "Calling PickupCall()");
				// The pickup request is sent even if the hold fails or is not needed.
				m_vapi.PickupCall(0, monitor.strPhone, dlg.GroupPickup ? "" : dlg.edPhoneNumber.Text, m_primeMonitor.strPhone);
				}

			dlg.Dispose();

			LogDebug(strFncName, "Leave. Ret=true");
			return true;
			}

		/// <summary>
		/// Voicemail-only transfer: the number box and other options are locked.
		/// </summary>
		private void doSetupTransferVoiceMail(bool bShowDlg, string strPhone)
			{
			doSetupTransfer(eCallControlTransfer.VOICEMAILONLY, bShowDlg, strPhone);
			}

		/// <summary>
		/// Transfers the selected call. The dialog's options come from the monitor's features, Kind
		/// can preselect or lock one option, and with bShowDlg false the request is sent right away
		/// using those preset choices and strPhone. Voicemail redirects to the mailbox, intercom
		/// and immediate do a blind transfer, supervised a consult transfer.
		/// </summary>
		private void doSetupTransfer(eCallControlTransfer Kind, bool bShowDlg, string strPhone)
			{
			string	strFncName = LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Invalid phone state");
				return;
				}

			TCallInfo	monitored		= SelectedCall();
			if(monitored == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}
			MonitoredPhoneInfo	monitor	= FindMonitor(monitored.MonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Invalid monitor");
				return;
				}

			dlgCallControlTransfer	dlg				= new dlgCallControlTransfer();
			dlg.cbPhoneNumber.Items.Clear();
			for(int i = 0; i < 5; i++)
				{
				string	strNumber	= Settings.ReadString(this.Name, "Recent" + (i).ToString(), "");
				if(strNumber.Length > 0)
					dlg.cbPhoneNumber.Items.Add(strNumber);
				}
			dlg.cbPhoneNumber.Text				= strPhone;
			// Each transfer kind is enabled by its feature: immediate, supervised, or redirect for
			// voicemail.
			dlg.rbImmediate.Enabled				= HasFeature(monitor, SelvatorAPIConst.PCF_XFER_IMMEDIATE);
			dlg.rbSupervised.Enabled			= HasFeature(monitor, SelvatorAPIConst.PCF_INIT_SUPVSD_XFER);
			dlg.rbVoiceMail.Enabled				= HasFeature(monitor, SelvatorAPIConst.PCF_REDIRECT);

			// When only one of immediate and supervised is available, it is preselected.
			if(!HasFeature(monitor, SelvatorAPIConst.PCF_INIT_SUPVSD_XFER) && HasFeature(monitor, SelvatorAPIConst.PCF_XFER_IMMEDIATE))
				dlg.rbImmediate.Checked = true;

			if(HasFeature(monitor, SelvatorAPIConst.PCF_INIT_SUPVSD_XFER) && !HasFeature(monitor, SelvatorAPIConst.PCF_XFER_IMMEDIATE))
				dlg.rbSupervised.Checked = true;

			// Kind can override the default, but a disabled option is checked only for the two
			// *_ONLY kinds, which also lock the other inputs.
			switch(Kind)
				{
					case eCallControlTransfer.IMMEDIATE:
						if(dlg.rbImmediate.Enabled)
							dlg.rbImmediate.Checked = true;
						break;
					case eCallControlTransfer.IMMEDIATE_ONLY:
						dlg.rbImmediate.Checked = true;
						dlg.rbVoiceMail.Enabled = false;
						dlg.cbPhoneNumber.Enabled = false;
						dlg.rbSupervised.Enabled = false;
						dlg.rbIntercom.Enabled = false;
						break;
					case eCallControlTransfer.SUPERVISED:
						if(dlg.rbSupervised.Enabled)
							dlg.rbSupervised.Checked = true;
						break;
					case eCallControlTransfer.INTERCOM:
						if(dlg.rbIntercom.Enabled)
							dlg.rbIntercom.Checked = true;
						break;
					case eCallControlTransfer.VOICEMAIL:
						if(dlg.rbVoiceMail.Enabled)
							dlg.rbVoiceMail.Checked = true;
						break;
					case eCallControlTransfer.VOICEMAILONLY:
						dlg.rbVoiceMail.Checked = true;
						dlg.cbPhoneNumber.Enabled = false;
						dlg.rbImmediate.Enabled = false;
						dlg.rbSupervised.Enabled = false;
						dlg.rbIntercom.Enabled = false;
						break;
				}

			if(!bShowDlg || dlg.ExecuteModal() == DialogResult.OK)
				{
				Application.DoEvents();
				if(SelectedCall() == monitored)
					{
					string	strTarget		= dlg.cbPhoneNumber.Text;
					uint		dwOptions	= 0;
					bool	bBlindTransfer	= false;
					bool	bSendXfer			= true;

					// Voicemail uses RedirectCall to a mailbox; every other choice uses
					// SetupTransfer with the blind flag.
					if(dlg.rbVoiceMail.Checked)
						bSendXfer			= false;
					else if(dlg.rbIntercom.Checked)
						{
						dwOptions |= SelvatorAPIConst.TVP_INTERCOM;
						bBlindTransfer	= true;
						}
					else if(dlg.rbImmediate.Checked)
						bBlindTransfer		= true;
					else if(dlg.rbSupervised.Checked)
						bBlindTransfer		= false;

					if(bSendXfer)
						m_vapi.SetupTransfer(0, monitored.Device, monitored.OidCall, strTarget, dwOptions, bBlindTransfer);
					else
						m_vapi.RedirectCall(0, monitored.Device, monitored.OidCall, strTarget, SelvatorAPIConst.VOISSWT_CALL_TARGET_MAILBOX, dwOptions);
					}
				}

			dlg.Dispose();

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Joins the selected consult call with its related call into a conference, when the
		/// monitor allows it and both ids exist.
		/// </summary>
		private void doCompleteConference()
			{
			string	strFncName = LogDebug("Enter");

			TCallInfo	ciSelected	= SelectedCall();
			if(ciSelected == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}
			MonitoredPhoneInfo	monitor	= FindMonitor(ciSelected.MonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Invalid monitor");
				return;
				}

			if(!HasFeature(monitor, SelvatorAPIConst.PCF_CONF_COMPLETE))
				{
				LogDebug(strFncName, "Leave. Conference feature disabled");
				return;
				}

			if(ciSelected.OidCall.Length > 0 && ciSelected.OidRelated.Length > 0)
				m_vapi.CompleteConference(0, ciSelected.Device, ciSelected.OidCall, ciSelected.OidRelated);

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Completes a transfer for the selected call: with a related call it joins those two.
		/// Otherwise it counts held calls on the same line: exactly one is joined directly, more
		/// opens the chooser, none does nothing.
		/// </summary>
		private void doCompleteTransfer()
			{
			string	strFncName = LogDebug("Enter");

			TCallInfo	ciSelected	= SelectedCall();
			if(ciSelected == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}
			MonitoredPhoneInfo	monitor	= FindMonitor(ciSelected.MonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Invalid monitor");
				return;
				}

			if(!HasFeature(monitor, SelvatorAPIConst.PCF_XFER_COMPLETE))
				{
				LogDebug(strFncName, "Leave. Transfer feature disabled");
				return;
				}

			if(ciSelected.OidCall.Length > 0)
				{
				if(ciSelected.OidRelated.Length > 0)
					m_vapi.CompleteTransfer(0, ciSelected.Device, ciSelected.OidCall, ciSelected.OidRelated);
				else
					{
					int			n = 0;
					IEnumerator	iEnumerator	= m_Calls.GetEnumerator();
					TCallInfo	ciFinalCall = null;

					while(iEnumerator.MoveNext())
						{
						TCallInfo	ciHeld	= (TCallInfo)iEnumerator.Current;
						if(ciHeld.CallState == SelvatorAPIConst.CS_HELD && ciHeld.Device == ciSelected.Device)
							{
							ciFinalCall		= ciHeld;
							n++;
							}
						}

					if(n == 1)
						{
						m_vapi.CompleteTransfer(0, ciSelected.Device, ciSelected.OidCall, ciFinalCall.OidCall);
						}
					else if(n > 1)
						{
						// Let the user pick the call to transfer with
						doTransferToHold();
						}
					}
				}

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Redirects a camped call to its stored phone. The sender is the confirmation dialog
		/// (whose "don't ask" may turn off future confirmations) or the camp record itself when no
		/// confirmation was shown. Failure sets an error status.
		/// </summary>
		private void doCampOnTransfer(object sender, EventArgs e)
			{
			string	strFncName = LogDebug("Enter");

			CallControlCampOnCall	campCall	= null;

			if(sender is dlgCallControlCampOn)
				{
				dlgCallControlCampOn	dlg	= sender as dlgCallControlCampOn;
				campCall	= dlg.CampOnCall;

				if(dlg.ckDontAsk.Checked)
					{
					Options.CallControl.bConfirmCampOnAvail = false;
					Options.Save();
					}
				}
			else if(sender is CallControlCampOnCall)
				{
				campCall	= sender as CallControlCampOnCall;
				}

			if(campCall == null)
				return;

			TCallInfo	ciTransfer		= FindCall(campCall.OidCall);
			// The call may have ended since camping; then nothing is sent.
			if(ciTransfer != null)
				if(!m_vapi.RedirectCall(ciTransfer.Device, ciTransfer.OidCall, campCall.Phone, SelvatorAPIConst.VOISSWT_CALL_TARGET_LINE, SelvatorAPIConst.TVP_IMMEDIATE, 5000))
					{
					string strErrMsg = String.Format("Failed to transfer camped call to phone {0}. Error={1}", campCall.Phone, GetSelvatorError_Localized (m_vapi.LastError));

					LogDebug(strFncName, String.Format("Failed to transfer camped call to phone {0}. Error={1}", campCall.Phone, m_vapi.LastError));
					LogError(strErrMsg);
					Status					= strErrMsg;
					}

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Lets the user choose one of the held plain calls on the selected call's line and
		/// completes a transfer between the two.
		/// </summary>
		private void doTransferToHold()
			{
			string	strFncName = LogDebug("Enter");

			TCallInfo	monitored		= SelectedCall();
			if(monitored == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}
			MonitoredPhoneInfo	monitor	= FindMonitor(monitored.MonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Invalid monitor");
				return;
				}
			if(!HasFeature(monitor, SelvatorAPIConst.PCF_XFER_COMPLETE))
				{
				LogDebug(strFncName, "Transfer feature disabled");
				return;
				}

			dlgCallControlTransferToHeld	dlg = new dlgCallControlTransferToHeld();
			dlg.txtName.Text				= monitored.CallerName;
			dlg.txtNumber.Text				= Utils.NumberToPhone(monitored.CallerNumber);
			dlg.lbHeldCalls.Items.Clear();

			foreach(TCallInfo	info in m_Calls)
				if(info.CallState == SelvatorAPIConst.CS_HELD && info.Device == monitored.Device)
					if(!info.IsConference)
						dlg.lbHeldCalls.Items.Add(info);

			if(dlg.ExecuteModal() == DialogResult.OK)
				{
				TCallInfo	ciSelected		= (TCallInfo)dlg.lbHeldCalls.SelectedItem;
				if(ciSelected != null)
					m_vapi.CompleteTransfer(0, monitored.Device, monitored.OidCall, ciSelected.OidCall);
				}

			dlg.Dispose();

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Answers a ringing call. With no active call or an active call still dialing, it answers
		/// directly; otherwise it warns, then alternates when the active call is on the same line,
		/// or holds the active call and answers when it is on another line. The ringing call must
		/// still be the same object after the warning.
		/// </summary>
		private void doAnswerCall(TCallInfo ciRinging)
			{
			string	strFncName = LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return;
				}

			if(ciRinging == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}

			if(ciRinging.CallState != SelvatorAPIConst.CS_ALERTING)
				{
				LogDebug(strFncName, "Leave. Invalid call state");
				return;
				}


			bool	bSuccess	= false;
			if(m_oidActiveCall.Length == 0)
				{
				if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_ANSWER))
					{
					m_vapi.AnswerCall(0, ciRinging.Device, ciRinging.OidCall, m_primeMonitor.strPhone);
					bSuccess	= true;
					}
				}
			else
				{
				// get active call
				TCallInfo	ciActive = FindCall(m_oidActiveCall);
				if(ciActive != null)
					{
					if(ciActive.CallState == SelvatorAPIConst.CS_DIALING)
						{
						if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_ANSWER))
							{
							m_vapi.AnswerCall(0, ciRinging.Device, ciRinging.OidCall, m_primeMonitor.strPhone);
							bSuccess	= true;
							}
						}
					else
						{
						string		strOID	= ciRinging.OidCall;
						DialogResult	dlgRet	= MessageAlert.Show(this.Name, "ConfirmAnswerOnActive", MultiLang.ml.ml_string(456, "There is an active call.\n\nThe call will be placed on hold before we answer the ringing call."), MultiLang.ml.ml_string(272, "Warning"), MessageBoxButtons.OKCancel, DialogResult.OK);
						Options.CallControl.Load();

						// The alert is modal, so the ringing call is looked up again and must be
						// the same object to go on.
						if(dlgRet == DialogResult.OK && FindCall(strOID) == ciRinging)
							{
							if(ciActive.Device == ciRinging.Device)
								{
								MonitoredPhoneInfo	activeMonitor	= FindMonitor(ciActive.MonitorID);
								if(activeMonitor != null)
									{
									if(HasFeature(activeMonitor, SelvatorAPIConst.PCF_ALTERNATE))
										{
										m_vapi.AlternateCall(0, ciActive.Device, ciActive.OidCall, ciRinging.OidCall);
										bSuccess	= true;
										}
									else
										{
										LogDebug(strFncName, "Alternate feature disabled");
										}
									}
								}
							else
								{
								// A failed hold cancels the answer.
								if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_ANSWER) && doHoldCall(ciActive))
									{
									m_vapi.AnswerCall(0, ciRinging.Device, ciRinging.OidCall, m_primeMonitor.strPhone);
									bSuccess	= true;
									}
								}
							}
						}
					}
				}

			if(bSuccess)
				LogCallFlow("Answer: " + ciRinging.CallerNumber + " (" + ciRinging.CallerName + ")");
			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Parks the selected call if its monitor has the park feature; m_oidParkCall is recorded
		/// first so processCall can recognize the park when the transfer event comes back.
		/// </summary>
		private void doParkCall()
			{
			string	strFncName = LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return;
				}
			TCallInfo	ciSelected		= SelectedCall();
			if(ciSelected == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}
			MonitoredPhoneInfo	monitor	= FindMonitor(ciSelected.MonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Invalid monitor");
				return;
				}

			if(!HasFeature(monitor, SelvatorAPIConst.PCF_PARK))
				{
				LogDebug(strFncName, "Leave. Park feature disabled");
				return;
				}

			m_oidParkCall						= ciSelected.OidCall;
			m_vapi.ParkCall(0, ciSelected.Device, ciSelected.OidCall);

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// DND commands always target the prime phone; btDND_Click chooses on or off from the
		/// prime's current state.
		/// </summary>
		private void doTurnDndOff()
			{
			string	strFncName = LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug("Leave. Console Assistant phone is out of service");
				return;
				}

			m_vapi.DoNotDisturb(0, m_primeMonitor.strPhone, false);

			LogDebug(strFncName, "Leave");
			}

		private void doTurnDndOn()
			{
			string	strFncName = LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug("Leave. Console Assistant phone is out of service");
				return;
				}

			m_vapi.DoNotDisturb(0, m_primeMonitor.strPhone, true);

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Opens the make call dialog with every line that has the make call feature and the recent
		/// numbers. When a connected active call exists, the number is stored on that call and the
		/// call is held; processCall places the new call when the hold event arrives. Otherwise the
		/// call is placed at once.
		/// </summary>
		private void doMakeCall(string strPhone)
			{
			string	strFncName = LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return;
				}

			dlgCallControlMakeCall	dlg	= new dlgCallControlMakeCall();
			dlg.cbLine.Items.Clear();
			// Lines are added through LoadMakeCallLines so each phone appears only once.
			if(HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_MAKECALL))
				LoadMakeCallLines(dlg, m_primeMonitor);

			for(int i=0; i<m_LineAppearances.Count; i++)
				{
				MonitoredPhoneInfo	monitor = m_LineAppearances[i] as MonitoredPhoneInfo;
				// Full-DID mode is copied onto each monitor, probably for how the dialog shows it,
				// before it is listed.
				monitor.bUseFullDID = Options.Global.UseFullDID;
				if(HasFeature(monitor, SelvatorAPIConst.PCF_MAKECALL))
					LoadMakeCallLines(dlg, monitor);
				}
			if(dlg.cbLine.Items.Count == 0)
				{
				LogDebug(strFncName, "Leave. No lines");
				return;
				}

			dlg.cbLine.SelectedIndex				= 0;
			dlg.cbPhoneNumber.Items.Clear();
			for(int i = 0; i < 5; i++)
				{
				string	strNumber	= Settings.ReadString(this.Name, "Recent" + (i).ToString(), "");
				if(strNumber.Length > 0)
					dlg.cbPhoneNumber.Items.Add(strNumber);
				}

			dlg.cbPhoneNumber.Text					= strPhone;
			if(dlg.ExecuteModal() == DialogResult.OK)
				{
				MonitoredPhoneInfo	monPhone	= dlg.cbLine.SelectedItem as MonitoredPhoneInfo;
				monPhone.bUseFullDID = Options.Global.UseFullDID;
				uint				dwOptions		= 0;

				if(dlg.rbIntercom.Checked)
					dwOptions |= (uint)SelvatorAPIConst.TVP_INTERCOM;
				if(dlg.rbUrgent.Checked)
					dwOptions |= (uint)SelvatorAPIConst.TVP_URGENT;
				if(dlg.rbDontShow.Checked)
					dwOptions |= (uint)SelvatorAPIConst.TVP_DONTSHOW;

				// Only a connected active call delays the new call; otherwise it goes out right
				// away.
				if(m_oidActiveCall.Length > 0)
					{
					TCallInfo	ciActive		= FindCall(m_oidActiveCall);
					if(ciActive != null && ciActive.CallState == SelvatorAPIConst.CS_CONNECTED)
						{
						ciActive.PendingMakeCallLine			= monPhone.strPhone;
						ciActive.PendingMakeCallNumber			= dlg.cbPhoneNumber.Text;
						ciActive.PendingMakeCallOptions			= dwOptions;

						doHoldCall(ciActive);
						}
					else
						{
						m_vapi.MakeCall(0, monPhone.strPhone, dlg.cbPhoneNumber.Text, dwOptions, m_primeMonitor.strPhone);
						}
					}
				else
					{
					m_vapi.MakeCall(0, monPhone.strPhone, dlg.cbPhoneNumber.Text, dwOptions, m_primeMonitor.strPhone);
					}
				}

			dlg.Dispose();

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Adds a line only if no listed line has the same phone; in full-DID mode both numbers are
		/// first turned into "DIDxExt" form.
		/// </summary>
		private void LoadMakeCallLines(dlgCallControlMakeCall dlg,MonitoredPhoneInfo phoneToAdd)
			{
			bool found = false;
			for (int i = 0; i < dlg.cbLine.Items.Count; i++)
				{
				MonitoredPhoneInfo monPhone = dlg.cbLine.Items[i] as MonitoredPhoneInfo;
				if (Options.Global.UseFullDID)
					{
					if (FormatDIDxExt(monPhone.strPhone) == FormatDIDxExt(phoneToAdd.strPhone))
						{
						found = true;
						}
					}
				else if(monPhone.strPhone == phoneToAdd.strPhone)
					{
					found = true;
					}
				}
			if(found)
				return;
			dlg.cbLine.Items.Add(phoneToAdd);
			}

		/// <summary>
		/// Redirects the given call to a number (saved to the recent list), to virtual ring or to
		/// voicemail, after checking that the call still exists after the modal dialog. Voicemail
		/// and virtual ring options are enabled by their features.
		/// </summary>
		private void doRedirectCall(TCallInfo ciSelected)
			{
			string	strFncName	= LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return;
				}
			if(ciSelected == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}
			MonitoredPhoneInfo	monitor	= FindMonitor(ciSelected.MonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Invalid monitor");
				return;
				}

			dlgRedirectCall	dlg			= new dlgRedirectCall();
			dlg.cbPhoneNumber.Items.Clear();
			for(int i = 0; i < 5; i++)
				{
				string	strNumber	= Settings.ReadString(this.Name, "Recent" + (i).ToString(), "");
				if(strNumber.Length > 0)
					dlg.cbPhoneNumber.Items.Add(strNumber);
				}

			dlg.rbRedirectToVMail.Enabled		= HasFeature(monitor, SelvatorAPIConst.PCF_REDIRECTTOVMAIL);
			dlg.rbRedirectToVRing.Enabled		= HasFeature(m_primeMonitor, SelvatorAPIConst.PCF_REDIRECTTOVRING);
			if(dlg.ExecuteModal() == DialogResult.OK)
				{
				Application.DoEvents();
				if(FindCall(ciSelected.OidCall) == ciSelected)
					{
					if(dlg.rbRedirectToNumber.Checked)
						{
						SaveToRecentDialed(dlg.cbPhoneNumber.Text);
						m_vapi.RedirectCall(0, ciSelected.Device, ciSelected.OidCall, dlg.cbPhoneNumber.Text, SelvatorAPIConst.VOISSWT_CALL_TARGET_LINE, 0);
						}
					else if(dlg.rbRedirectToVRing.Checked)
						m_vapi.RedirectCall(0, ciSelected.Device, ciSelected.OidCall, "", SelvatorAPIConst.VOISSWT_CALL_TARGET_SLOT, 0);	// sent to Ring	
					else if(dlg.rbRedirectToVMail.Checked)
						m_vapi.RedirectCall(0, ciSelected.Device, ciSelected.OidCall, "", SelvatorAPIConst.VOISSWT_CALL_TARGET_MAILBOX, 0); // sent to voice mail
					}
				}

			dlg.Dispose();

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Holds a call when the prime is in service or remote and the call's monitor has the hold
		/// feature, waiting up to 5000 ms; returns the result, and false for null or unknown
		/// monitors.
		/// </summary>
		private bool doHoldCall(TCallInfo ciActiveCall)
			{
			string	strFncName	= LogDebug("Enter");

			if(ciActiveCall == null)
				{
				LogDebug(strFncName, "Leave. No call specified");
				return false;
				}

			if((!m_primeMonitor.State.bInService && !m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return false;
				}

			MonitoredPhoneInfo	monitor	= FindMonitor(ciActiveCall.MonitorID);
			if(monitor == null)
				{
				LogDebug(strFncName, "Leave. Invalid monitor");
				return false;
				}

			if(!HasFeature(monitor, SelvatorAPIConst.PCF_HOLD))
				{
				LogDebug(strFncName, "Leave. Hold feature disabled");
				return false;
				}

			bool	bRet = m_vapi.HoldCall(ciActiveCall.Device, ciActiveCall.OidCall, 5000);

			LogDebug(strFncName, "Leave. Ret=" + bRet.ToString());
			return bRet;
			}

		/// <summary>
		/// Resumes a held call (the selected one when null). With no active call it retrieves; with
		/// an active call on the same line it alternates; on another line it holds the active call
		/// and then retrieves. Non-held calls count as already resumed; any failure shows an error
		/// message.
		/// </summary>
		private bool doResumeCall(TCallInfo ciHeldCall)
			{
			string	strFncName = LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return false;
				}
			if(ciHeldCall == null)
				ciHeldCall = SelectedCall();
			if(ciHeldCall == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return false;
				}

			if(ciHeldCall.CallState != SelvatorAPIConst.CS_HELD)
				{
				LogDebug(strFncName, "Leave. Call already resumed");
				return true;
				}

			bool	bRet		= false;
			// A stale active id whose call no longer exists is treated like no active call.
			if(m_oidActiveCall.Length == 0 )
				bRet			= m_vapi.RetrieveCall(ciHeldCall.Device, ciHeldCall.OidCall, m_primeMonitor.strPhone, 5000);
			else
				{
				TCallInfo	ciActive = FindCall(m_oidActiveCall);
				if(ciActive == null)
					bRet		= m_vapi.RetrieveCall(ciHeldCall.Device, ciHeldCall.OidCall, m_primeMonitor.strPhone, 5000);
				else if(ciActive.Device == ciHeldCall.Device)
					{
					// both calls are using the same line, alternate them
					MonitoredPhoneInfo	activeMonitor	= FindMonitor(ciActive.MonitorID);
					if(activeMonitor != null)
						{
						if(HasFeature(activeMonitor, SelvatorAPIConst.PCF_ALTERNATE))
							bRet = m_vapi.AlternateCall(ciActive.Device, ciActive.OidCall, ciHeldCall.OidCall, 5000);
						else
							{
							LogDebug(strFncName, "Alternate feature disabled");
							}
						}
					}
				else
					{
					// different lines, put the active one on hold and then retrieve the held call
					bRet		= doHoldCall(ciActive);
					if(bRet)
						bRet	= m_vapi.RetrieveCall(ciHeldCall.Device, ciHeldCall.OidCall, m_primeMonitor.strPhone, 5000);
					}
				}

			if(!bRet)
				MessageAlert.Show(string.Format(MultiLang.ml.ml_string(776, "Unable to resume the call from {0} ({1})"), ciHeldCall.CallerNumber, ciHeldCall.CallerName), MultiLang.ml.ml_string(271, "Error"));

			LogDebug(strFncName, "Leave. Ret=" + bRet.ToString());
			return bRet;
			}

		/// <summary>
		/// Asks for confirmation and drops the selected call, read again after the dialog.
		/// </summary>
		private void doEndCall()
			{
			string	strFncName = LogDebug("Enter");

			if(SelectedCall() == null)
				{
				LogDebug(strFncName, "Leave. No call selected");
				return;
				}

			DialogResult	dlgRet = MessageAlert.Show(this.Name, "ConfirmEndCalls", MultiLang.ml.ml_string(449, "Are you sure you want to end selected call?"), MultiLang.ml.ml_string(272, "Warning"), MessageBoxButtons.YesNo, DialogResult.Yes);
			Options.CallControl.Load();

			if(dlgRet == DialogResult.Yes)
				{
				TCallInfo	ciList = SelectedCall();

				// User could abort the Message Alert while on hold
				if(ciList != null)
					{
					LogCallFlow("EndCall: " + ciList.CallerNumber + " (" + ciList.CallerName + ")");
					m_vapi.DropCall(0, ciList.Device, ciList.OidCall);
					}
				}

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// A single left click on a cell starts a drag with the text "CALL_CONTROL," as a link; a
		/// double-click does not drag and is passed to MouseUp through m_bCallDblClick.
		/// </summary>
		private void grdCalls_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			DataGrid.HitTestInfo	Hit		= grdCalls.HitTest(e.X, e.Y);
			m_bCallDblClick					= (Hit.Type == DataGrid.HitTestType.Cell && e.Button == MouseButtons.Left && e.Clicks > 1);
			if(!m_bCallDblClick && e.Button == MouseButtons.Left && Hit.Type == DataGrid.HitTestType.Cell)
				{
				grdCalls.DoDragDrop("CALL_CONTROL,", DragDropEffects.Link);
				}
			}

		/// <summary>
		/// A click on a cell selects its row, moves the binding position to it and runs the
		/// selection logic, with double-click defaults when flagged. A click on empty space clears
		/// the selection. A single right click opens the action menu when it has items.
		/// </summary>
		private void grdCalls_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
			{
			System.Windows.Forms.DataGrid.HitTestInfo	Hit	= grdCalls.HitTest(e.X, e.Y);

			if(Hit.Type == DataGrid.HitTestType.Cell)
				{
				if(m_lastSelectedRow > -1)
					{
					grdCalls.UnSelect(m_lastSelectedRow);
					m_lastSelectedRow	= -1;
					}

				if(Hit.Row > -1)
					{
					m_lastSelectedRow	= Hit.Row;
					grdCalls.BindingContext[grdCalls.DataSource, grdCalls.DataMember].Position = Hit.Row;	// see UpdateGrid

					if(this.IsVisible && this.IsExpanded)
						grdCalls.CurrentCell= new DataGridCell(Hit.Row, Hit.Column);

					grdCalls.Select(m_lastSelectedRow);
					}

				DoCallSelected(m_bCallDblClick);
				}
			else if((int)Hit.Type == 0)
				{
				if(m_lastSelectedRow > -1)
					{
					if(m_Calls.Count > 0)
						grdCalls.UnSelect(m_lastSelectedRow);
					m_lastSelectedRow	= -1;
					DoCallSelected(false);
					}
				}

			if(e.Button == MouseButtons.Right && e.Clicks == 1 && cmCalls.MenuItems.Count > 0)
				{
				cmCalls.Show(grdCalls, new Point(e.X, e.Y));
				}
			}

		

		/// <summary>
		/// Keyboard navigation follows the same path: unselect the old row, select the current one,
		/// update the selected call.
		/// </summary>
		private void grdCalls_CurrentCellChanged(object sender, System.EventArgs e)
			{
			if(m_bIgnoreEvent)
				return;

			if(m_lastSelectedRow > -1)
				{
				grdCalls.UnSelect(m_lastSelectedRow);
				m_lastSelectedRow = -1;
				}

			if(grdCalls.CurrentRowIndex >= 0)
				{
				m_lastSelectedRow = grdCalls.CurrentRowIndex;
				grdCalls.Select(m_lastSelectedRow);
				}

			DoCallSelected(false);
			}

		/// <summary>
		/// Reads the TCallInfo of the binding's current row, stores its oid as the selection,
		/// rebuilds the actions and raises OnCallSelected. On a double-click it then runs the
		/// default action configured for the call's state: ringing, connected, held, or
		/// dialing/calling.
		/// </summary>
		private void DoCallSelected(bool bDblClick)
			{
			string				strFncName = LogDebug("Enter");
			BindingManagerBase	bm	= grdCalls.BindingContext[grdCalls.DataSource, grdCalls.DataMember];
			TCallInfo			Info	= null;

			try
				{
				if(bm.Current != null)
					{
					DataRow	r	= ((DataRowView)bm.Current).Row;
					if(r != null)
						Info	= r["_OID"] as TCallInfo;
					}
				}
			catch(IndexOutOfRangeException)
				{
				Info	= null;
				}
			m_oidSelectedCall = (Info == null) ? "" : Info.OidCall;
			btEditNotes.Enabled = m_oidSelectedCall.Length > 0;
			UpdateCallActions();
			if(OnCallSelected != null)
				 OnCallSelected(this, new CallControlEventArgs(Info));

			if(bDblClick && !m_bDisableOptions && Info != null)  // options for dbl clicks
				{
				CallControlEventArgs args;
				// Ringing defaults 1 to 3 press answer, hold or redirect; connected 1 presses
				// transfer, 2 to 5 pass the chosen value to OnCallDblClicked when transfer is
				// allowed, 6 opens notes; held 1 resumes, 2 opens notes; dialing 1 ends the call.
				if(Info.CallState == SelvatorAPIConst.CS_ALERTING && Options.CallControl.nDefaultOnRinging > 0)
					{
					switch(Options.CallControl.nDefaultOnRinging)
						{
						case 1:
							blWantTo.ClickButton(SelvatorWTConst.VOISSWT_ANSWER_CALL);
							break;
						case 2:
							blWantTo.ClickButton(SelvatorWTConst.VOISSWT_HOLD);
							break;
						case 3:
							blWantTo.ClickButton(SelvatorWTConst.VOISSWT_REDIRECT);
							break;
						}
						
					}
				else if(Info.CallState == SelvatorAPIConst.CS_CONNECTED && Options.CallControl.nDefaultOnConnected > 0)
					{
					switch(Options.CallControl.nDefaultOnConnected)
						{
						case 1:
							blWantTo.ClickButton(SelvatorWTConst.VOISSWT_SETUP_TRANSFER);
							break;

						case 2:
						case 3:
						case 4:
						case 5:
							if(blWantTo.FindButton(SelvatorWTConst.VOISSWT_SETUP_TRANSFER) && OnCallDblClicked != null)
								{
								args				= new CallControlEventArgs (Info);
								args.Transfer	= Options.CallControl.nDefaultOnConnected;
								OnCallDblClicked (this, args);
								}
							break;

						case 6:
							{
							if (btEditNotes.Enabled)
								btEditNotes_Click (this, null);
							}
							break;
						}
					}
				else if(Info.CallState == SelvatorAPIConst.CS_HELD && Options.CallControl.nDefaultOnHeld > 0)
					{
					switch(Options.CallControl.nDefaultOnHeld)
						{
							case 1:
							blWantTo.ClickButton(SelvatorWTConst.VOISSWT_RESUME_CALL);
							break;

						case 2:
							{
								if (btEditNotes.Enabled)
									btEditNotes_Click (this, null);
							}
							break;							
						}
					}
				else if((Info.CallState == SelvatorAPIConst.CS_DIALING || Info.CallState == SelvatorAPIConst.CS_ATTEMPTING) && Options.CallControl.nDefaultOnDialing > 0)		
					{
					if(Options.CallControl.nDefaultOnDialing == 1)
						blWantTo.ClickButton(SelvatorWTConst.VOISSWT_DROP);
					}
				}

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Runs every 700 ms: removes parked calls whose duration minutes field passes 5, redraws
		/// the duration column, and marks held calls that pass nAlertHeldMinutes for blinking. The
		/// timer is off while it runs, so ticks never overlap.
		/// </summary>
		private void tmDuration_Tick(object sender, System.EventArgs e)
			{
			this.tmDuration.Enabled = false;
			DataGridTableStyle	tableStyle	= grdCalls.TableStyles[0];

			int	nIdx = 0;
			bool bCleanup = false;
			// The index advances only when nothing was removed, so RemoveAt does not skip the next
			// entry.
			while(nIdx < m_alParkedCalls.Count)
				{
				string strFind = (string)m_alParkedCalls[nIdx];
				TCallInfo ciFind	= FindCall(strFind);
				if(ciFind != null)
					if(ciFind.Duration(ciFind.TimeDelta).Minutes > 5)
						{
						m_alParkedCalls.RemoveAt(nIdx);
						DeleteCall(strFind);
						bCleanup = true;
						continue;
						}
				nIdx++;
				}

			if(bCleanup)
				{
				UpdateGrid();
				}

			// Style 3 is the Duration column in the order _InitGrid adds them.
			CallsColumn	pColumn = (tableStyle != null)  ? (CallsColumn)tableStyle.GridColumnStyles[3] : null;
			if(pColumn != null) pColumn.Redraw();
			
			bool	bBlink		= false;
			if(Options.CallControl.bAlertHeldCalls)
				{
				if(m_Calls != null)
					{
					foreach(TCallInfo Info in m_Calls)
						{
						if(Info.CallState == SelvatorAPIConst.CS_HELD)
							{
							if(Info.Blink)
								bBlink		= true;
							else
								{
								// Total hold seconds from hours, minutes and seconds: 0h 3m 10s
								// gives 190, which passes a 3-minute limit of 180.
								int nTotal	= (Info.Duration(0).Hours * 3600) + (Info.Duration(0).Minutes * 60) + Info.Duration(0).Seconds;
								if(nTotal > (Options.CallControl.nAlertHeldMinutes * 60))
									{
									Info.Blink	= true;
									bBlink		= true;
									}
								}
							}
						}
					}
				}
			else
				{
				// With the held-call alert off, blinking is cleared on every call.
				foreach(TCallInfo Info in m_Calls)
					{
					if(Info.Blink)
						bBlink		= true;
					Info.Blink		= false;
					}
				}
			if(bBlink)
				{
				BlinkTime			= !BlinkTime;
				grdCalls.Invalidate();
				}
			this.tmDuration.Enabled = true;
			}

		/// <summary>
		/// Completion events of pickup, make call, answer and conference set Status to Done or the
		/// localized error.
		/// </summary>
		private void m_vapi_OnPickupCall(object sender, SelvatorEvent e)
			{
			if(e.Error == SelvatorAPIConst.SELVATOR_SUCCESS)
				{
				Status = MultiLang.ml.ml_string(458, "Done");
				}
			else
				Status = GetSelvatorError_Localized(e.Error);
			}

		private void m_vapi_OnMakeCall(object sender, SelvatorNewCallEvent e)
			{
			if(e.Error == SelvatorAPIConst.SELVATOR_SUCCESS)
				{
				Status = MultiLang.ml.ml_string(458, "Done");
				}
			else
				Status = GetSelvatorError_Localized(e.Error);
			}

		private void m_vapi_OnAnswerCall(object sender, SelvatorEvent e)
			{
			if(e.Error == SelvatorAPIConst.SELVATOR_SUCCESS)
				{
				Status = MultiLang.ml.ml_string(458, "Done");
				}
			else
				Status = GetSelvatorError_Localized(e.Error);
			}

		/// <summary>
		/// Closing a disposition dialog is cancelled outside Uninit; the dialog is detached from
		/// its call, hidden and put back into the pool once for reuse.
		/// </summary>
		private void OnCallDispositionClosing(object sender, System.ComponentModel.CancelEventArgs e)
			{
			if(m_bClosing)
				return;

			e.Cancel						= true;
			dlgCallControlDisposition dlgDisp = (dlgCallControlDisposition)sender;
			if(dlgDisp == null)
				return;

			TCallInfo	ciSelected			= FindCall(dlgDisp.OidCall);
			if(ciSelected != null)
				ciSelected.Data				= null;

			dlgDisp.Hide();
			lock(m_DispAvail.SyncRoot)
				{
				if(m_DispAvail.IndexOf(dlgDisp) < 0)
					m_DispAvail.Add(dlgDisp);
				}
			}

		////////////////////////////////////////////
		// USER INTERFACE
		
		
		// Process in parent (FormMain) 
		public void ProcessShortCutKey(KeyEventArgs e)
			{
			FormModuleCallControl_KeyDown(this, e);
			}

		/// <summary>
		/// F2 answers, F3 ends, F4 holds, F5 parks through the action list, so they work only when
		/// that button is shown; F6 opens the redial menu.
		/// </summary>
		private void FormModuleCallControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
			switch(e.KeyCode)
				{
				case Keys.F2:
					// Without an answer button for the selected call, F2 answers the ringing call
					// seen first, the one with the smallest RegisterTime.
					if(blWantTo.FindButton(SelvatorWTConst.VOISSWT_ANSWER_CALL))
						blWantTo.ClickButton(SelvatorWTConst.VOISSWT_ANSWER_CALL);
					else if(m_Calls != null)
						{
						TCallInfo	ciRinging	= null;
						long		ulRegTime	= 0;
						foreach(TCallInfo Info in m_Calls)
								{
								if(Info.CallState == SelvatorAPIConst.CS_ALERTING)
									{
									if(ulRegTime == 0)
										{
										ulRegTime	= Info.RegisterTime;
										ciRinging	= Info;
										}
									else if(new TimeSpan(Info.RegisterTime).CompareTo(new TimeSpan(ulRegTime)) < 0)
										{
										ulRegTime	= Info.RegisterTime;
										ciRinging	= Info;
										}
									}
								}
						if(ciRinging != null)
							if(CanAnswerCall(ciRinging.OidCall))
								doAnswerCall(ciRinging);
						}

					break;
				case Keys.F3:
					blWantTo.ClickButton(SelvatorWTConst.VOISSWT_DROP);
					break;
				case Keys.F4:
					blWantTo.ClickButton(SelvatorWTConst.VOISSWT_HOLD);
					break;
				case Keys.F5:
					blWantTo.ClickButton(SelvatorWTConst.VOISSWT_PARK);
					break;
				case Keys.F6:
					if(!btRedial.Enabled)
						return;

					btRedial.Focus();
					btRedial_Click(btRedial, new EventArgs());
					break;
				}
			}

		/// <summary>
		/// Toggles DND from the prime's last known state.
		/// </summary>
		private void btDND_Click(object sender, System.EventArgs e)
			{
			if(m_primeMonitor.State.bDoNotDisturb)
				doTurnDndOff();
			else
				doTurnDndOn();
			}

		private void btPickup_Click(object sender, System.EventArgs e)
			{
			doPickupCall("");
			}

		/// <summary>
		/// Shows the five recent numbers as a menu under the button; choosing one calls
		/// miRedialNumber_Click.
		/// </summary>
		private void btRedial_Click(object sender, System.EventArgs e)
			{
			string	strFncName	= LogDebug("Enter");
			// PortalSDK
			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return;
				}
			// PortalSDK
			cmRedial.MenuItems.Clear();
			for(int i = 0; i < 5; i++)
				{
				string	strNumber	= Settings.ReadString(this.Name, "Recent" + (i).ToString(), "");
				if(strNumber.Length > 0)
					cmRedial.MenuItems.Add(Utils.NumberToPhone(strNumber)).Click += new EventHandler(miRedialNumber_Click);
				}

			if(cmRedial.MenuItems.Count > 0)
				{
				cmRedial.Show(btRedial, new Point(btRedial.Width / 2, btRedial.Height));
				}

			LogDebug(strFncName, "Leave");
			}

		private void miCallsMakeCall_Click(object sender, System.EventArgs e)
			{
			doMakeCall("");
			}

		private void miCallsEndCall_Click(object sender, System.EventArgs e)
			{
			doEndCall();
			}

		private void miCallsResumeCall_Click(object sender, System.EventArgs e)
			{
			doResumeCall(null);
			}

		private void miCallsAnswerCall_Click(object sender, System.EventArgs e)
			{
			doAnswerCall(SelectedCall());
			}

		private void miCallsHoldCall_Click(object sender, System.EventArgs e)
			{
			doHoldCall(SelectedCall());
			}

		private void miCallsSetupTransfer_Click(object sender, System.EventArgs e)
			{
			doSetupTransfer(eCallControlTransfer.IMMEDIATE, true, "");
			}

		/// <summary>
		/// Dials the chosen recent number from the prime phone; like doMakeCall, a connected active
		/// call is held first and the number is dialed from processCall once the hold event
		/// arrives.
		/// </summary>
		private void miRedialNumber_Click(object sender, System.EventArgs e)
			{
			string	strFncName = LogDebug("Enter");

			if((!m_primeMonitor.State.bInService) && (!m_primeMonitor.State.bRemotePhone))
				{
				LogDebug(strFncName, "Leave. Console Assistant phone is out of service");
				return;
				}
			MenuItem	m	= sender as MenuItem;

			if(this.CanMakeCall())
				{
				// The menu text is formatted for display and turned back into digits here.
				string	strPhone = Utils.PhoneToNumber(m.Text);
				uint		dwOptions	= 0;

				if(m_oidActiveCall.Length > 0)
					{
					TCallInfo	ciActive		= FindCall(m_oidActiveCall);
					if(ciActive != null && ciActive.CallState == SelvatorAPIConst.CS_CONNECTED)
						{
						ciActive.PendingMakeCallLine			= m_primeMonitor.strPhone;
						ciActive.PendingMakeCallNumber			= strPhone;
						ciActive.PendingMakeCallOptions			= dwOptions;

						doHoldCall(ciActive);
						}
					else
						m_vapi.MakeCall(0, m_primeMonitor.strPhone, strPhone, dwOptions, m_primeMonitor.strPhone);
					}
				else
					m_vapi.MakeCall(0, m_primeMonitor.strPhone, strPhone, dwOptions, m_primeMonitor.strPhone);
				}
			else
				{
				LogDebug(strFncName, "Make call not available");
				MessageAlert.Show(MultiLang.ml.ml_string(461, "Make call option is not available"), MultiLang.ml.ml_string(271, "Error"));
				}

			LogDebug(strFncName, "Leave");
			}

		/// <summary>
		/// Lists every logged-in line, prime first, with its label and number as a menu; the items
		/// have no click handlers.
		/// </summary>
		private void btShowLines_Click(object sender, System.EventArgs e)
			{
			cmLines.MenuItems.Clear();

			MonitoredPhoneInfo[]	monitors	= this.MonitoredPhones;
			if(monitors != null)
				{
				for(int i = 0; i < monitors.Length; i++)
					{
					MonitoredPhoneInfo	monitor	= monitors[i];
					if(monitor.bLogged)
						cmLines.MenuItems.Add(string.Format(MultiLang.ml.ml_string(830, "Line {0} {1}"), monitor.strLabel, Utils.NumberToPhone(monitor.strPhone)));
					}
				}

			if(cmLines.MenuItems.Count > 0)
				{
				cmLines.Show(btShowLines, new Point(btShowLines.Width / 2, btShowLines.Height));
				}
			}

		private void m_vapi_OnSetupConference(object sender, SelvatorNewCallEvent e)
			{
			if(e.Error == SelvatorAPIConst.SELVATOR_SUCCESS)
				{
				Status = MultiLang.ml.ml_string(458, "Done");
				}
			else
				Status = GetSelvatorError_Localized(e.Error);
			}

		/// <summary>
		/// Edits notes for the selected call; the call is looked up again by oid after the dialog
		/// so a call that ended meanwhile is not touched, and only the Notes column (style 5) is
		/// redrawn.
		/// </summary>
		private void btEditNotes_Click(object sender, System.EventArgs e)
			{
			string	strFncName	= LogDebug("Enter");

			TCallInfo	ciSelected = SelectedCall();
			if(ciSelected == null)
				{
				LogDebug(strFncName, "Leave. Ret=false  ciSelected == null");
				return;
				}

			dlgCallControlNotes	dlg	= new dlgCallControlNotes();
			dlg.OidCall				= ciSelected.OidCall;
			dlg.txtCallerName.Text	= ciSelected.CallerName;
			dlg.txtCallerNumber.Text= ciSelected.CallerNumber;
			dlg.txtLine.Text		= ciSelected.Info;	//PortalSDK Dialed number
			dlg.edNotes.Text		= ciSelected.Notes;

			if(dlg.ExecuteModal() == DialogResult.OK)
				{
				TCallInfo	ci		= FindCall(dlg.OidCall);
				if(ci != null)
					{
					ci.Notes		= dlg.edNotes.Text;

					DataGridTableStyle	tableStyle	= grdCalls.TableStyles[0];
					CallsColumn	pColumn = (tableStyle != null)  ? (CallsColumn)tableStyle.GridColumnStyles[5] : null;
					if(pColumn != null) pColumn.Redraw();
					}
				}

			dlg.Dispose();

			LogDebug(strFncName, "Leave");
			}

		#region ml_Functions
		/// <summary>
		/// Sets localized texts on the controls; called from the constructor after
		/// InitializeComponent.
		/// </summary>
		private void ml_UpdateControls()
			{
			this.Text				= MultiLang.ml.ml_string(204, "Call Control");
			btDND.Text				= MultiLang.ml.ml_string(209, "Toggle DND");
			btEditNotes.Text		= MultiLang.ml.ml_string(205, "Notes");
			btPickup.Text			= MultiLang.ml.ml_string(208, "Pickup call");
			btRedial.Text			= MultiLang.ml.ml_string(207, "Redial");
			btShowLines.Text		= MultiLang.ml.ml_string(206, "Show lines");
			btClearParked.Text		= MultiLang.ml.ml_string(1129, "Clear parked");
			columnDuration.Text		= MultiLang.ml.ml_string(210, "ColumnHeader");
			columnInfo.Text			= MultiLang.ml.ml_string(210, "ColumnHeader");
			columnName.Text			= MultiLang.ml.ml_string(210, "ColumnHeader");
			columnNumber.Text		= MultiLang.ml.ml_string(210, "ColumnHeader");
			columnState.Text		= MultiLang.ml.ml_string(210, "ColumnHeader");
			}
		#endregion

		/// <summary>
		/// Restores the saved status only if nothing replaced the temporary message.
		/// </summary>
		private void tmRestoreMessage_Tick(object sender, System.EventArgs e)
			{
			tmRestoreMessage.Enabled	= false;
			if(Status == m_strNewStatus)
				Status	= m_strOldStatus;
			}

		/// <summary>
		/// Minimizes the main form after nMinimizeIdleTime minutes from m_dtIdleStart when
		/// auto-minimize is on and allowed; otherwise the timer switches itself off.
		/// </summary>
		private void tmIdle_Tick(object sender, System.EventArgs e)
			{
			if(Options.CallControl.bMinimizeOnIdle && m_bMinimizeEnabled)
				{
				if(DateTime.Now.CompareTo(m_dtIdleStart.AddMinutes(Options.CallControl.nMinimizeIdleTime)) >= 0 && m_fmMain.WindowState != FormWindowState.Minimized)
					m_fmMain.WindowState	= FormWindowState.Minimized;
				}
			else
				{
				tmIdle.Enabled	= false;
				}
			}

		/// <summary>
		/// Maximized counts as Normal, so switching between them does not restart the idle timer;
		/// only real changes reach CheckIdleState.
		/// </summary>
		private void m_fmMain_CheckWindowState(object sender, EventArgs e)
			{
			FormWindowState	fws		= m_fmMain.WindowState;
			if(fws == FormWindowState.Maximized)
				fws					= FormWindowState.Normal;

			if(m_AppState == fws)
				return;

			m_AppState				= fws;
			CheckIdleState();
			}

		/// <summary>
		/// Restarts idle handling: a minimized form with calls alerts the user; a visible form
		/// without calls starts a new idle period; otherwise the timer stays off.
		/// </summary>
		private void CheckIdleState()
			{
			tmIdle.Enabled			= false;
			if(!Options.CallControl.bMinimizeOnIdle)
				return;

			if(m_AppState == FormWindowState.Minimized)
				{
				if(m_Calls.Count > 0)
					Utils.AlertApplication(true);
				}
			else if(m_Calls.Count == 0)
				{
				m_dtIdleStart			= DateTime.Now;
				tmIdle.Enabled			= true;
				}
			}

		/// <summary>
		/// Logs the reason and code of each PortalException in the SOAP fault detail, then, unless
		/// the error is the one to suppress, logs it and shows it per the call's options: UserError
		/// (or the error description) in the status line, and UserError in a dialog.
		/// </summary>
		private void m_portalSDK_OnSoapException(object sender, PortalSDKEventArgs e)
			{
			LogDebug(e.aOptions.MethodName, e.aOptions.DBAgentIP, e.aSoapException);

			XmlDocument domdoc = new XmlDocument();
			// With no resolver, external references in the fault detail are not fetched; an empty
			// detail parses as an empty element.
			domdoc.XmlResolver = null;
			domdoc.LoadXml(e.aSoapException.Detail != null ? e.aSoapException.Detail.OuterXml : "<detail/>");

			XmlNamespaceManager nsmgr = new XmlNamespaceManager(domdoc.NameTable);
			nsmgr.AddNamespace("errorNS","http://www.solrinex.com/definitions");

			XmlNodeList xnl;
			XmlNode		xn;
			string		strReason;
			string		strCode;
			
			// Exception nodes are looked up in the error namespace registered above.
			xnl = domdoc.DocumentElement.SelectNodes("errorNS:PortalException",nsmgr);
			for(int i = 0; i < xnl.Count; i++)
				{
				xn = xnl.Item(i);
				strReason = xn.SelectSingleNode("reason",nsmgr).InnerText;
				strCode = xn.SelectSingleNode("code",nsmgr).InnerText;
				LogDebug(e.aOptions.MethodName, "Reason:" + strReason);
				LogDebug(e.aOptions.MethodName, "Code:" + strCode);
				}

			

			if (e.aOptions.LastError != e.aOptions.SupressError)
				{
				LogError(e.aOptions.LastError + " (" + e.aOptions.DBAgentIP + ")");

				if (e.aOptions.ShowErrorInfo)
					{
					if (e.aOptions.UserError != null)
						Status = e.aOptions.UserError;
					else
						Status = e.aOptions.LastErrorDescription;
					}

				if (e.aOptions.ShowErrorDialog)
					MessageAlert.Show(e.aOptions.UserError, Constants.strEX_GENERIC_CAPTION, MessageBoxIcon.Error);
				}
			}

		/// <summary>
		/// Same reporting as the SOAP handler, but always with UserError as the text.
		/// </summary>
		private void m_portalSDK_OnException(object sender, PortalSDKEventArgs e)
			{
			LogDebug(e.aOptions.MethodName, e.aOptions.DBAgentIP, e.aException);

			if (e.aOptions.LastError != e.aOptions.SupressError)
				{
				LogError(e.aOptions.UserError + " (" + e.aOptions.DBAgentIP + ")");

				if (e.aOptions.ShowErrorInfo)
					Status = e.aOptions.UserError;

				if (e.aOptions.ShowErrorDialog)
					MessageAlert.Show(e.aOptions.UserError, Constants.strEX_GENERIC_CAPTION, MessageBoxIcon.Error);
				}
			}

		/// <summary>
		/// Deletes every parked row, then empties the parked list and rebuilds the grid.
		/// </summary>
		private void btClearParked_Click(object sender, EventArgs e)
			{
			for(int i = 0; i < m_alParkedCalls.Count; i++)
				{
				this.DeleteCall((string)m_alParkedCalls[i]);
				}
			m_alParkedCalls.Clear();
			this.UpdateGrid();
			}
		}
	}
