/*
 * Shows the company directory in a sortable grid whose columns the user can configure, and lets
 * the user view, edit or dial an entry, or pass the extensions of checked rows to other modules
 * through events. Init builds the table and grid styles and loads per-user column visibility,
 * order and width, then starts a DownloadThread. Its page callback files each record into one of
 * two hash tables, by extension or, when the extension is empty, by ID. Its OK status turns those
 * tables into DataTable rows and rebinds the grid. RedrawGridColumns rebuilds the grid's column
 * styles from m_ColumnOrder and the visibility menu items, and fills leftover width with blank
 * columns. A search bar steps through matching rows one per click, and Uninit saves settings and
 * empties the directory when the module is closing.
 */
using System;
using System.IO;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using DorbeNor;
using Front;

 
 namespace FrontAssistant
{
	/// <summary>
	/// Overrides FormModule's Init, QueryUninit, Uninit, OnOptionsLoad and OnOptionsChanged. Apart
	/// from those, the code here is driven by control events and by the download thread's status
	/// and page callbacks.
	/// </summary>
	public class FormModuleDirectory : FormModule
	{
		/// <summary>
		/// One monitored extension with voice-mail, phone and VIP flags. Output writes the
		/// comma-separated, semicolon-terminated record that Upgrade_OldConAssData splits when it
		/// reads the old ConsoleData field.
		/// </summary>
		public class MonitoredDevice
		{
			/// <summary>
			/// Short form: the device starts with all three flags false.
			/// </summary>
			public MonitoredDevice( string Ext )
			{
				Extension = Ext;
				bMonitoredByVmail = false;
				bMonitoredByPhones = false;
				bIsVIP = false;
			}
			public MonitoredDevice( string Ext, bool bVmail, bool bPhone, bool bVP )
			{
				Extension = Ext;
				bMonitoredByVmail = bVmail;
				bMonitoredByPhones = bPhone;
				bIsVIP = bVP;
			}
			/// <summary>
			/// Each flag is written as T or F, in the order voice mail, phones, VIP, e.g. new
			/// MonitoredDevice( "201", true, false, true ).Output() gives "201,T,F,T;".
			/// </summary>
			public string Output()
			{
				return
					Extension + "," +
					( bMonitoredByVmail ? "T" : "F" ) + "," +
					( bMonitoredByPhones ? "T" : "F" ) + "," +
					( bIsVIP ? "T" : "F" ) + ";";
			}
			public string Extension;
			public bool bMonitoredByVmail;
			public bool bMonitoredByPhones;
			public bool bIsVIP;
		}

		#region Member Data
		private System.Windows.Forms.Panel panel8;
		/// <summary>
		/// Only stored and handed out by the SelvatorAPI property; the constructor sets it to null
		/// and nothing else in this class reads it.
		/// </summary>
		private SelvatorAPIClient m_vapi;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panelDirectorySelect;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Read from the DEBUG section by LoadUserSettings and returned by Debugging().
		/// </summary>
		private bool m_bDebugging;
		private ButtonList lbDirectoryActions;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Its SelectionColumn, IsSelected, SelectAllRows and OnColumnOrderChanged members support
		/// the check-box column and the drag-to-reorder columns used below.
		/// </summary>
		private SelectionDataGrid_DragColumn m_gridDirectory;
		private System.Windows.Forms.Panel panelSearch;
		/// <summary>
		/// Supplies the login phone, the extension length, the portal connection and the prime user
		/// at Init, and places the calls made by Do_Dial.
		/// </summary>
		private FormModuleCallControl m_modCallControl;
		private System.Windows.Forms.Button bnFindClear;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bnFind;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboxFindIn;
		private System.Windows.Forms.TextBox textFind;
		/// <summary>
		/// Set through SetPhoneModule; AddToPhonesMulti asks it whether an extension is already
		/// monitored, so it has to be assigned before that runs.
		/// </summary>
		private FormModulePhones m_modPhones;
		private System.Windows.Forms.ProgressBar pbDownload;
		/// <summary>
		/// Downloads the directory in pages; its OnStatusChanged and OnReadingPage events fill the
		/// hash tables and the table below.
		/// </summary>
		private DownloadThread m_thDownload;
		private System.Windows.Forms.Panel pnDownload1;
		private System.Windows.Forms.Panel pnDownload2;
		private System.Windows.Forms.Panel pnDownload3;
		private System.Windows.Forms.Label txtDownload;
		/// <summary>
		/// The call-control login number. With UseFullDID it may carry an "x" and the extension,
		/// and AddToPhonesMulti uses it to refuse monitoring of this console's own phone.
		/// </summary>
		private string m_strConAssPhone;
		private System.Windows.Forms.Label txtDownloadStatus;
		/// <summary>
		/// True until the first successful download. While true it stops Do_ShowSearchBar from
		/// saving and stops size changes from redrawing, and it marks the first load-complete event
		/// as the initial one. Uninit sets it back to true.
		/// </summary>
		private bool m_bBooting = true;
		/// <summary>
		/// Starts true and is cleared on every grid mouse-up, so DragOver leaves the drop effect
		/// unset until then. MouseDown sets it again when a column edge is hit.
		/// </summary>
		private bool m_bResizingColumn = true;
		/// <summary>
		/// Number of trailing digits that form an extension. It is used to cut the extension off
		/// the end of a full number.
		/// </summary>
		private int m_intExtensionLength;
		/// <summary>
		/// Set when the left button goes down on a column header and cleared by the matching
		/// mouse-up. While it is set, MouseMove does not start a drag of the row's extension.
		/// </summary>
		private bool m_bDragDropColumnInAction;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mi_Show_MultiSelect;
		private System.Windows.Forms.ContextMenu conMenu_Grid_Cells_MultiSelect;
		private System.Windows.Forms.MenuItem mi_Multi_SelectAll;
		private System.Windows.Forms.MenuItem mi_Multi_ClearAll;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Button bnCloseSearchBar;
		private PortalSDK m_portalSDK;
		/// <summary>
		/// Connection and user passed to every portal call in this class and to the download
		/// thread.
		/// </summary>
		private PortalSDKUser m_primeUser;
		/// <summary>
		/// Display names listed in the Search In box after "all fields".
		/// GetColumnIndex_FromDisplayName turns the chosen name back into a table column index.
		/// </summary>
		private string[] m_aVisibleColumnNames = { Constants.strCELLULAR, Constants.strCOMPANY, Constants.strEXTENSION, Constants.strFAX, Constants.strFIRST_NAME, Constants.strHOME, Constants.strLAST_NAME, Constants.strOFFICE, Constants.strPAGER, Constants.strTITLE };

		// Events
		public AddDirectoryEventHandler OnAddToPhones;
		/// <summary>
		/// OnAddToPhones and OnAddToAccess carry a DirectoryAddEntriesEvent that holds the list of
		/// extension strings. AddToPhones and AddToAccess raise them only when a handler is
		/// attached.
		/// </summary>
		public AddDirectoryEventHandler OnAddToAccess;
		/// <summary>
		/// Raised after each successful download. Its m_bInitialLoadEvent is true only for the
		/// first success after boot.
		/// </summary>
		public DirectoryLoadEventHandler OnDirectoryLoadComplete;

		// Colors
		public readonly Color color_LIGHT_BLUE = Color.FromArgb( 197, 218, 249 );
		public readonly Color color_HIGHLIGHT_ORANGE = Color.FromArgb( 253, 213, 84 );
		/// <summary>
		/// Used as the grid header back color; the other two colors are used for the search bar
		/// close button border and match the light blue set on panelSearch.
		/// </summary>
		public readonly Color color_MS_Tan = Color.FromArgb( 236, 233, 216 );

		// Directory data
		private Hashtable m_htDirectoryExt = new Hashtable();
		/// <summary>
		/// The extension table keys entries that have an extension; this ID table keys only entries
		/// whose extension is empty. GetSelectedDirectoryEntry picks the table by the same test.
		/// </summary>
		private Hashtable m_htDirectoryID = new Hashtable();
		/// <summary>
		/// The table name "Directory" is also the MappingName of the table style ts, so the style
		/// matches this table once it is bound.
		/// </summary>
		private DataTable m_tableDirectory = new DataTable( "Directory" );
		/// <summary>
		/// Row indexes of the table already returned by the current search. Each Find press skips
		/// them, and ResetSearch empties the list.
		/// </summary>
		private ArrayList m_alSearchHits = new ArrayList();
		/// <summary>
		/// Indexed by data column (0 cellular through 9 title, the order of Init_DirectoryTable).
		/// Each value is that column's display position, and -1 means it has not been set.
		/// </summary>
		private int[] m_ColumnOrder = new int[ 10 ];
		/// <summary>
		/// Width given to every data column when no saved width exists and on Reset Column Order.
		/// </summary>
		private int m_nDefaultColumnWidth = 80;

		// Grid styles
		private DataGridTableStyle ts = new DataGridTableStyle();
		/// <summary>
		/// The check-box column. It maps to the string column "MultiSelect", which holds "True" or
		/// "False", and is drawn first when shown.
		/// </summary>
		private MyBoolColumnStyle csMultiSelect = new MyBoolColumnStyle();
		private NoEditColumnStyle csCellular = new NoEditColumnStyle();
		private NoEditColumnStyle csCompany = new NoEditColumnStyle();
		private NoEditColumnStyle csExtension = new NoEditColumnStyle();
		private NoEditColumnStyle csFax = new NoEditColumnStyle();
		private NoEditColumnStyle csFirstName = new NoEditColumnStyle();
		private NoEditColumnStyle csHome = new NoEditColumnStyle();
		private NoEditColumnStyle csID = new NoEditColumnStyle();
		private NoEditColumnStyle csLastName = new NoEditColumnStyle();
		private NoEditColumnStyle csOffice = new NoEditColumnStyle();
		private NoEditColumnStyle csPager = new NoEditColumnStyle();
		private NoEditColumnStyle csTitle = new NoEditColumnStyle();
		private NoEditColumnStyle csUserOid = new NoEditColumnStyle();
		private NoEditColumnStyle csVoiceMail = new NoEditColumnStyle();
		/// <summary>
		/// Blank filler columns that RedrawGridColumns appends so the columns reach the grid's
		/// right edge; only csEmpty2's width is changed to fit.
		/// </summary>
		private NoEditColumnStyle csEmpty = new NoEditColumnStyle();
		private NoEditColumnStyle csEmpty2 = new NoEditColumnStyle();

		// Action button captions
		private string STR_ADD_TO_PHONE = MultiLang.ml.ml_string( 218, "Add To Phones" );
		/// <summary>
		/// Captions are looked up once, when the instance is created; ml_UpdateControls sets the
		/// rest of the localized texts.
		/// </summary>
		private string STR_EDIT_DIRECTORY_ENTRY = MultiLang.ml.ml_string( 220, "Edit Directory Entry" );
		private string STR_REFRESH_DIRECTORY = MultiLang.ml.ml_string( 464, "Refresh Directory" );
		private string STR_SHOW_SORT = MultiLang.ml.ml_string( 747, "Show Search Bar" );
		private string STR_HIDE_SORT = MultiLang.ml.ml_string( 777, "Hide Search Bar" );

		/// <summary>
		/// A plain get/set over m_vapi, with no side effects.
		/// </summary>
		public SelvatorAPIClient SelvatorAPI
		{
			get
			{
				return m_vapi;
			}
			set
			{
				m_vapi = value;
			}
		}
		/// <summary>
		/// Returns the live table itself, so any change a caller makes shows in the grid.
		/// </summary>
		public DataTable Directory { get { return m_tableDirectory; } }
		#endregion // Member Data

		#region Menus
		/// <summary>
		/// The header menu toggles column visibility and resets the order; the cell menu acts on
		/// the checked rows.
		/// </summary>
		private System.Windows.Forms.ContextMenu conMenu_Grid_ColumnHeaders;
		private System.Windows.Forms.ContextMenu conMenu_Grid_Cells;

		private System.Windows.Forms.MenuItem mi_Show_FirstName;
		private System.Windows.Forms.MenuItem mi_Show_LastName;
		private System.Windows.Forms.MenuItem mi_Show_Office;
		private System.Windows.Forms.MenuItem mi_Show_Cellular;
		private System.Windows.Forms.MenuItem mi_Show_Title;
		private System.Windows.Forms.MenuItem mi_Show_Company;
		private System.Windows.Forms.MenuItem mi_Show_Fax;
		private System.Windows.Forms.MenuItem mi_Show_Home;
		private System.Windows.Forms.MenuItem mi_Show_Pager;

		/// <summary>
		/// Enabled by UpdateActionButtons only while at least one checked row has an extension.
		/// </summary>
		private System.Windows.Forms.MenuItem mi_MonitorPhone;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mi_Show_Extension;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mi_Show_All;
		private System.Windows.Forms.MenuItem mi_Hide_All;
		private System.Windows.Forms.MenuItem mi_AddToAccess;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem mi_Details;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mi_Reset_ColumnOrder;
		/// <summary>
		/// Its check mark mirrors panelSearch.Visible and is kept in step by Do_ShowSearchBar.
		/// </summary>
		private System.Windows.Forms.MenuItem mi_ShowSearchBar;
		#endregion // Menus


		#region Constructor and Destructor
		/// <summary>
		/// Builds the controls and hooks the download and column-order events. Nothing is loaded
		/// here; Init does that.
		/// </summary>
		public FormModuleDirectory( string strName, TEventLog Log, Control owner, FormModuleCallControl modCallControl ) : base( strName, Log )
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the localized texts replace those applied from
			// the resources.
			ml_UpdateControls();

			// Constructor
			Name = strName;
			m_vapi = null;
			m_modCallControl = modCallControl;
			// The owner control is only passed on to the thread. Status and page events come back
			// through the two handlers hooked below.
			m_thDownload = new DownloadThread( owner );
			m_thDownload.OnStatusChanged += new EventHandler( m_thDownload_OnStatusChanged );
			m_thDownload.OnReadingPage += new DownloadReadingEventHandler( m_thDownload_OnReadingPage );
			// Fires when the user drags a column to a new place, and SaveNewCoumnOrder records the
			// new positions.
			m_gridDirectory.OnColumnOrderChanged += new EventHandler( m_gridDirectory_OnColumnOrderChanged );

			// Events
			OnAddToPhones = null;
			OnAddToAccess = null;
			OnDirectoryLoadComplete = null;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
					components.Dispose();
			}

			base.Dispose ( disposing );
		}
		#endregion // Constructor and Destructor


		#region Control
		/// <summary>
		/// The module may close only while the download thread is idle, finished or drained.
		/// Connecting, downloading or reading keeps it open.
		/// </summary>
		public override bool QueryUninit()
		{
			switch ( m_thDownload.Status )
			{
				case DownloadThread.C_STATUS_WAITING_TO_RUN:
				case DownloadThread.C_STATUS_OK:
				case DownloadThread.C_STATUS_DRAINED:
					return true;

				default:
					return false;
			}
		}

		public override void Uninit()
		{
			// Returns without doing anything unless the module is really closing, so monitored
			// phones and settings are saved only on a real close.
			if ( IsClosing == false )
				return;

			// Save all monitored phones off to persistant memory
			Options.Phones.Save();
			SaveUserSettings();

			// Clear out Directory

			m_tableDirectory.Clear();
			// Empties both lookup tables along with the DataTable. Lookups then return null until
			// the next download completes.
			m_htDirectoryID.Clear();
			m_htDirectoryExt.Clear();
			EnableActionButtons( false );
			m_gridDirectory.Enabled = false;
			// Setting booting again makes the next successful download report itself as the
			// initial load.
			m_bBooting = true;

			base.Uninit();
		}
		#endregion // Control

		#region Implementation
		#region Form Stuff

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormModuleDirectory ) );
			this.conMenu_Grid_ColumnHeaders = new System.Windows.Forms.ContextMenu();
			this.mi_Show_MultiSelect = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mi_Show_Extension = new System.Windows.Forms.MenuItem();
			this.mi_Show_Cellular = new System.Windows.Forms.MenuItem();
			this.mi_Show_Company = new System.Windows.Forms.MenuItem();
			this.mi_Show_Fax = new System.Windows.Forms.MenuItem();
			this.mi_Show_FirstName = new System.Windows.Forms.MenuItem();
			this.mi_Show_Home = new System.Windows.Forms.MenuItem();
			this.mi_Show_LastName = new System.Windows.Forms.MenuItem();
			this.mi_Show_Office = new System.Windows.Forms.MenuItem();
			this.mi_Show_Pager = new System.Windows.Forms.MenuItem();
			this.mi_Show_Title = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mi_Show_All = new System.Windows.Forms.MenuItem();
			this.mi_Hide_All = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mi_Reset_ColumnOrder = new System.Windows.Forms.MenuItem();
			this.conMenu_Grid_Cells = new System.Windows.Forms.ContextMenu();
			this.mi_MonitorPhone = new System.Windows.Forms.MenuItem();
			this.mi_AddToAccess = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mi_Details = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mi_ShowSearchBar = new System.Windows.Forms.MenuItem();
			this.panel8 = new System.Windows.Forms.Panel();
			this.pnDownload1 = new System.Windows.Forms.Panel();
			this.txtDownload = new System.Windows.Forms.Label();
			this.pnDownload2 = new System.Windows.Forms.Panel();
			this.txtDownloadStatus = new System.Windows.Forms.Label();
			this.pnDownload3 = new System.Windows.Forms.Panel();
			this.pbDownload = new System.Windows.Forms.ProgressBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_gridDirectory = new SelectionDataGrid_DragColumn();
			this.panelSearch = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.bnCloseSearchBar = new System.Windows.Forms.Button();
			this.bnFindClear = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.bnFind = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cboxFindIn = new System.Windows.Forms.ComboBox();
			this.textFind = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelDirectorySelect = new System.Windows.Forms.Panel();
			this.lbDirectoryActions = new FrontAssistant.ButtonList();
			this.conMenu_Grid_Cells_MultiSelect = new System.Windows.Forms.ContextMenu();
			this.mi_Multi_SelectAll = new System.Windows.Forms.MenuItem();
			this.mi_Multi_ClearAll = new System.Windows.Forms.MenuItem();
			this.ClientArea.SuspendLayout();
			this.panel8.SuspendLayout();
			this.pnDownload1.SuspendLayout();
			this.pnDownload2.SuspendLayout();
			this.pnDownload3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_gridDirectory)).BeginInit();
			this.panelSearch.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panelDirectorySelect.SuspendLayout();
			this.SuspendLayout();
			//
			// Frame
			//
			resources.ApplyResources( this.Frame, "Frame" );
			//
			// ClientArea
			//
			this.ClientArea.Controls.Add( this.panel2 );
			this.ClientArea.Controls.Add( this.panel8 );
			resources.ApplyResources( this.ClientArea, "ClientArea" );
			//
			// conMenu_Grid_ColumnHeaders
			//
			this.conMenu_Grid_ColumnHeaders.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
																										  this.mi_Show_MultiSelect,
																										  this.menuItem4,
																										  this.mi_Show_Extension,
																										  this.mi_Show_Cellular,
																										  this.mi_Show_Company,
																										  this.mi_Show_Fax,
																										  this.mi_Show_FirstName,
																										  this.mi_Show_Home,
																										  this.mi_Show_LastName,
																										  this.mi_Show_Office,
																										  this.mi_Show_Pager,
																										  this.mi_Show_Title,
																										  this.menuItem2,
																										  this.mi_Show_All,
																										  this.mi_Hide_All,
																										  this.menuItem5,
																										  this.mi_Reset_ColumnOrder} );
			//
			// mi_Show_MultiSelect
			//
			this.mi_Show_MultiSelect.Index = 0;
			resources.ApplyResources( this.mi_Show_MultiSelect, "mi_Show_MultiSelect" );
			this.mi_Show_MultiSelect.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// menuItem4
			//
			this.menuItem4.Index = 1;
			resources.ApplyResources( this.menuItem4, "menuItem4" );
			//
			// mi_Show_Extension
			//
			this.mi_Show_Extension.Checked = true;
			resources.ApplyResources( this.mi_Show_Extension, "mi_Show_Extension" );
			this.mi_Show_Extension.Index = 2;
			this.mi_Show_Extension.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Show_Cellular
			//
			this.mi_Show_Cellular.Index = 3;
			resources.ApplyResources( this.mi_Show_Cellular, "mi_Show_Cellular" );
			this.mi_Show_Cellular.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Show_Company
			//
			this.mi_Show_Company.Index = 4;
			resources.ApplyResources( this.mi_Show_Company, "mi_Show_Company" );
			this.mi_Show_Company.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Show_Fax
			//
			this.mi_Show_Fax.Index = 5;
			resources.ApplyResources( this.mi_Show_Fax, "mi_Show_Fax" );
			this.mi_Show_Fax.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Show_FirstName
			//
			this.mi_Show_FirstName.Index = 6;
			resources.ApplyResources( this.mi_Show_FirstName, "mi_Show_FirstName" );
			this.mi_Show_FirstName.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Show_Home
			//
			this.mi_Show_Home.Index = 7;
			resources.ApplyResources( this.mi_Show_Home, "mi_Show_Home" );
			this.mi_Show_Home.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Show_LastName
			//
			this.mi_Show_LastName.Index = 8;
			resources.ApplyResources( this.mi_Show_LastName, "mi_Show_LastName" );
			this.mi_Show_LastName.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Show_Office
			//
			this.mi_Show_Office.Index = 9;
			resources.ApplyResources( this.mi_Show_Office, "mi_Show_Office" );
			this.mi_Show_Office.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Show_Pager
			//
			this.mi_Show_Pager.Index = 10;
			resources.ApplyResources( this.mi_Show_Pager, "mi_Show_Pager" );
			this.mi_Show_Pager.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Show_Title
			//
			this.mi_Show_Title.Index = 11;
			resources.ApplyResources( this.mi_Show_Title, "mi_Show_Title" );
			this.mi_Show_Title.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// menuItem2
			//
			this.menuItem2.Index = 12;
			resources.ApplyResources( this.menuItem2, "menuItem2" );
			//
			// mi_Show_All
			//
			this.mi_Show_All.Index = 13;
			resources.ApplyResources( this.mi_Show_All, "mi_Show_All" );
			this.mi_Show_All.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// mi_Hide_All
			//
			this.mi_Hide_All.Index = 14;
			resources.ApplyResources( this.mi_Hide_All, "mi_Hide_All" );
			this.mi_Hide_All.Click += new System.EventHandler( this.mi_Show_LastName_Click );
			//
			// menuItem5
			//
			this.menuItem5.Index = 15;
			resources.ApplyResources( this.menuItem5, "menuItem5" );
			//
			// mi_Reset_ColumnOrder
			//
			this.mi_Reset_ColumnOrder.Index = 16;
			resources.ApplyResources( this.mi_Reset_ColumnOrder, "mi_Reset_ColumnOrder" );
			this.mi_Reset_ColumnOrder.Click += new System.EventHandler( this.mi_Reset_ColumnOrder_Click );
			//
			// conMenu_Grid_Cells
			//
			this.conMenu_Grid_Cells.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
																								 this.mi_MonitorPhone,
																								 this.mi_AddToAccess,
																								 this.menuItem1,
																								 this.mi_Details,
																								 this.menuItem3,
																								 this.mi_ShowSearchBar} );
			//
			// mi_MonitorPhone
			//
			this.mi_MonitorPhone.Index = 0;
			resources.ApplyResources( this.mi_MonitorPhone, "mi_MonitorPhone" );
			this.mi_MonitorPhone.Click += new System.EventHandler( this.mi_MonitorPhone_Click );
			//
			// mi_AddToAccess
			//
			this.mi_AddToAccess.Index = 1;
			resources.ApplyResources( this.mi_AddToAccess, "mi_AddToAccess" );
			this.mi_AddToAccess.Click += new System.EventHandler( this.mi_AddToAccess_Click );
			//
			// menuItem1
			//
			this.menuItem1.Index = 2;
			resources.ApplyResources( this.menuItem1, "menuItem1" );
			//
			// mi_Details
			//
			this.mi_Details.Index = 3;
			resources.ApplyResources( this.mi_Details, "mi_Details" );
			this.mi_Details.Click += new System.EventHandler( this.mi_Details_Click );
			//
			// menuItem3
			//
			this.menuItem3.Index = 4;
			resources.ApplyResources( this.menuItem3, "menuItem3" );
			//
			// mi_ShowSearchBar
			//
			this.mi_ShowSearchBar.Index = 5;
			resources.ApplyResources( this.mi_ShowSearchBar, "mi_ShowSearchBar" );
			this.mi_ShowSearchBar.Click += new System.EventHandler( this.mi_ShowSearchBar_Click );
			//
			// panel8
			//
			this.panel8.BackColor = System.Drawing.Color.White;
			this.panel8.Controls.Add( this.pnDownload1 );
			this.panel8.Controls.Add( this.pnDownload2 );
			this.panel8.Controls.Add( this.pnDownload3 );
			resources.ApplyResources( this.panel8, "panel8" );
			this.panel8.Name = "panel8";
			//
			// pnDownload1
			//
			this.pnDownload1.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 236 ) ), ( (System.Byte)( 233 ) ), ( (System.Byte)( 216 ) ) );
			this.pnDownload1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnDownload1.Controls.Add( this.txtDownload );
			resources.ApplyResources( this.pnDownload1, "pnDownload1" );
			this.pnDownload1.Name = "pnDownload1";
			//
			// txtDownload
			//
			this.txtDownload.BackColor = System.Drawing.Color.Transparent;
			this.txtDownload.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources( this.txtDownload, "txtDownload" );
			this.txtDownload.ForeColor = System.Drawing.Color.Black;
			this.txtDownload.Name = "txtDownload";
			//
			// pnDownload2
			//
			this.pnDownload2.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 236 ) ), ( (System.Byte)( 233 ) ), ( (System.Byte)( 216 ) ) );
			this.pnDownload2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnDownload2.Controls.Add( this.txtDownloadStatus );
			resources.ApplyResources( this.pnDownload2, "pnDownload2" );
			this.pnDownload2.Name = "pnDownload2";
			//
			// txtDownloadStatus
			//
			this.txtDownloadStatus.BackColor = System.Drawing.Color.Transparent;
			this.txtDownloadStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources( this.txtDownloadStatus, "txtDownloadStatus" );
			this.txtDownloadStatus.ForeColor = System.Drawing.Color.Black;
			this.txtDownloadStatus.Name = "txtDownloadStatus";
			//
			// pnDownload3
			//
			this.pnDownload3.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 236 ) ), ( (System.Byte)( 233 ) ), ( (System.Byte)( 216 ) ) );
			this.pnDownload3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnDownload3.Controls.Add( this.pbDownload );
			resources.ApplyResources( this.pnDownload3, "pnDownload3" );
			this.pnDownload3.Name = "pnDownload3";
			//
			// pbDownload
			//
			resources.ApplyResources( this.pbDownload, "pbDownload" );
			this.pbDownload.Name = "pbDownload";
			//
			// panel2
			//
			this.panel2.Controls.Add( this.panel1 );
			this.panel2.Controls.Add( this.splitter1 );
			this.panel2.Controls.Add( this.panelDirectorySelect );
			resources.ApplyResources( this.panel2, "panel2" );
			this.panel2.Name = "panel2";
			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 177 ) ), ( (System.Byte)( 177 ) ), ( (System.Byte)( 177 ) ) );
			this.panel1.Controls.Add( this.m_gridDirectory );
			this.panel1.Controls.Add( this.panelSearch );
			resources.ApplyResources( this.panel1, "panel1" );
			this.panel1.Name = "panel1";
			//
			// m_gridDirectory
			//
			this.m_gridDirectory.AllowDrop = true;
			this.m_gridDirectory.AllowNavigation = false;
			this.m_gridDirectory.AlternatingBackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 236 ) ), ( (System.Byte)( 242 ) ), ( (System.Byte)( 253 ) ) );
			this.m_gridDirectory.BackColor = System.Drawing.Color.White;
			this.m_gridDirectory.BackgroundColor = System.Drawing.Color.White;
			this.m_gridDirectory.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_gridDirectory.CaptionBackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 236 ) ), ( (System.Byte)( 233 ) ), ( (System.Byte)( 216 ) ) );
			this.m_gridDirectory.CaptionVisible = false;
			this.m_gridDirectory.DataMember = "";
			resources.ApplyResources( this.m_gridDirectory, "m_gridDirectory" );
			this.m_gridDirectory.GridLineColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.m_gridDirectory.HeaderBackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 236 ) ), ( (System.Byte)( 233 ) ), ( (System.Byte)( 216 ) ) );
			this.m_gridDirectory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_gridDirectory.Name = "m_gridDirectory";
			this.m_gridDirectory.ParentRowsBackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 236 ) ), ( (System.Byte)( 233 ) ), ( (System.Byte)( 216 ) ) );
			this.m_gridDirectory.ParentRowsVisible = false;
			this.m_gridDirectory.ReadOnly = true;
			this.m_gridDirectory.RowHeadersVisible = false;
			this.m_gridDirectory.RowHeaderWidth = 20;
			this.m_gridDirectory.SelectionBackColor = System.Drawing.SystemColors.ControlDark;
			this.m_gridDirectory.SelectionColumn = "";
			this.m_gridDirectory.SelectionForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.m_gridDirectory.ShowColumnHeaderWhileDragging = true;
			this.m_gridDirectory.ShowColumnWhileDragging = true;
			this.m_gridDirectory.DragEnter += new System.Windows.Forms.DragEventHandler( this.m_gridDirectory_DragEnter );
			this.m_gridDirectory.SizeChanged += new System.EventHandler( this.m_gridDirectory_SizeChanged );
			this.m_gridDirectory.DragOver += new System.Windows.Forms.DragEventHandler( this.m_gridDirectory_DragOver );
			this.m_gridDirectory.MouseUp += new System.Windows.Forms.MouseEventHandler( this.m_gridDirectory_MouseUp );
			this.m_gridDirectory.MouseMove += new System.Windows.Forms.MouseEventHandler( this.m_gridDirectory_MouseMove );
			this.m_gridDirectory.MouseDown += new System.Windows.Forms.MouseEventHandler( this.m_gridDirectory_MouseDown );
			//
			// panelSearch
			//
			this.panelSearch.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 197 ) ), ( (System.Byte)( 218 ) ), ( (System.Byte)( 249 ) ) );
			this.panelSearch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSearch.Controls.Add( this.panel10 );
			this.panelSearch.Controls.Add( this.bnFindClear );
			this.panelSearch.Controls.Add( this.label2 );
			this.panelSearch.Controls.Add( this.bnFind );
			this.panelSearch.Controls.Add( this.label1 );
			this.panelSearch.Controls.Add( this.cboxFindIn );
			this.panelSearch.Controls.Add( this.textFind );
			resources.ApplyResources( this.panelSearch, "panelSearch" );
			this.panelSearch.Name = "panelSearch";
			//
			// panel10
			//
			this.panel10.Controls.Add( this.bnCloseSearchBar );
			resources.ApplyResources( this.panel10, "panel10" );
			this.panel10.Name = "panel10";
			//
			// bnCloseSearchBar
			//
			resources.ApplyResources( this.bnCloseSearchBar, "bnCloseSearchBar" );
			this.bnCloseSearchBar.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 83 ) ), ( (System.Byte)( 118 ) ), ( (System.Byte)( 162 ) ) );
			this.bnCloseSearchBar.Name = "bnCloseSearchBar";
			this.bnCloseSearchBar.Paint += new System.Windows.Forms.PaintEventHandler( this.bnCloseSearchBar_Paint );
			this.bnCloseSearchBar.Click += new System.EventHandler( this.bnCloseSearchBar_Click );
			//
			// bnFindClear
			//
			this.bnFindClear.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 83 ) ), ( (System.Byte)( 118 ) ), ( (System.Byte)( 162 ) ) );
			resources.ApplyResources( this.bnFindClear, "bnFindClear" );
			this.bnFindClear.ForeColor = System.Drawing.SystemColors.Window;
			this.bnFindClear.Name = "bnFindClear";
			this.bnFindClear.UseVisualStyleBackColor = false;
			this.bnFindClear.Click += new System.EventHandler( this.bnFindClear_Click );
			//
			// label2
			//
			this.label2.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources( this.label2, "label2" );
			this.label2.Name = "label2";
			//
			// bnFind
			//
			this.bnFind.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 83 ) ), ( (System.Byte)( 118 ) ), ( (System.Byte)( 162 ) ) );
			resources.ApplyResources( this.bnFind, "bnFind" );
			this.bnFind.ForeColor = System.Drawing.SystemColors.Window;
			this.bnFind.Name = "bnFind";
			this.bnFind.UseVisualStyleBackColor = false;
			this.bnFind.Click += new System.EventHandler( this.bnFind_Click );
			//
			// label1
			//
			this.label1.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources( this.label1, "label1" );
			this.label1.Name = "label1";
			//
			// cboxFindIn
			//
			this.cboxFindIn.BackColor = System.Drawing.Color.White;
			this.cboxFindIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources( this.cboxFindIn, "cboxFindIn" );
			this.cboxFindIn.Name = "cboxFindIn";
			this.cboxFindIn.SelectedIndexChanged += new System.EventHandler( this.cboxFindIn_SelectedIndexChanged );
			//
			// textFind
			//
			this.textFind.BackColor = System.Drawing.Color.White;
			resources.ApplyResources( this.textFind, "textFind" );
			this.textFind.Name = "textFind";
			this.textFind.TextChanged += new System.EventHandler( this.textFind_TextChanged );
			this.textFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.textFind_KeyPress );
			//
			// splitter1
			//
			this.splitter1.BackColor = System.Drawing.Color.LightGray;
			resources.ApplyResources( this.splitter1, "splitter1" );
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			//
			// panelDirectorySelect
			//
			this.panelDirectorySelect.BackColor = System.Drawing.Color.White;
			this.panelDirectorySelect.Controls.Add( this.lbDirectoryActions );
			resources.ApplyResources( this.panelDirectorySelect, "panelDirectorySelect" );
			this.panelDirectorySelect.Name = "panelDirectorySelect";
			//
			// lbDirectoryActions
			//
			this.lbDirectoryActions.BackColor = System.Drawing.Color.White;
			this.lbDirectoryActions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbDirectoryActions.DisabledColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 182 ) ), ( (System.Byte)( 182 ) ), ( (System.Byte)( 182 ) ) );
			resources.ApplyResources( this.lbDirectoryActions, "lbDirectoryActions" );
			this.lbDirectoryActions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lbDirectoryActions.EnableScrollBars = true;
			this.lbDirectoryActions.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 51 ) ), ( (System.Byte)( 51 ) ), ( (System.Byte)( 51 ) ) );
			this.lbDirectoryActions.ImageArray = null;
			this.lbDirectoryActions.ImageHeight = 16;
			this.lbDirectoryActions.ImageWidth = 16;
			this.lbDirectoryActions.Name = "lbDirectoryActions";
			this.lbDirectoryActions.SelectedColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 251 ) ), ( (System.Byte)( 157 ) ), ( (System.Byte)( 0 ) ) );
			this.lbDirectoryActions.ShowImage = true;
			this.lbDirectoryActions.ShowShadowedText = false;
			this.lbDirectoryActions.ShowText = true;
			this.lbDirectoryActions.OnButtonClick += new FrontAssistant.ButtonListNotifyEvent( this.lbDirectoryActions_OnButtonClick );
			//
			// conMenu_Grid_Cells_MultiSelect
			//
			this.conMenu_Grid_Cells_MultiSelect.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
																											this.mi_Multi_SelectAll,
																											this.mi_Multi_ClearAll} );
			//
			// mi_Multi_SelectAll
			//
			this.mi_Multi_SelectAll.Index = 0;
			resources.ApplyResources( this.mi_Multi_SelectAll, "mi_Multi_SelectAll" );
			this.mi_Multi_SelectAll.Click += new System.EventHandler( this.mi_Multi_SelectAll_Click );
			//
			// mi_Multi_ClearAll
			//
			this.mi_Multi_ClearAll.Index = 1;
			resources.ApplyResources( this.mi_Multi_ClearAll, "mi_Multi_ClearAll" );
			this.mi_Multi_ClearAll.Click += new System.EventHandler( this.mi_Multi_SelectAll_Click );
			//
			// FormModuleDirectory
			//
			resources.ApplyResources( this, "$this" );
			this.Name = "FormModuleDirectory";
			this.YSize = 362;
			this.ClientArea.ResumeLayout( false );
			this.panel8.ResumeLayout( false );
			this.pnDownload1.ResumeLayout( false );
			this.pnDownload2.ResumeLayout( false );
			this.pnDownload3.ResumeLayout( false );
			this.panel2.ResumeLayout( false );
			this.panel1.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.m_gridDirectory ) ).EndInit();
			this.panelSearch.ResumeLayout( false );
			this.panelSearch.PerformLayout();
			this.panel10.ResumeLayout( false );
			this.panelDirectorySelect.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		/// <summary>
		/// Sets up members, applies panel size and style, loads saved settings and starts the
		/// download. It returns false on the first step that fails, and only then skips base.Init.
		/// </summary>
		public override bool Init( string strInitParams )
		{
			LogDebug( "Enter", true, strInitParams );

			// Clean the array!
			for ( int i = 0; i < m_ColumnOrder.Length; i++ )
			{
				m_ColumnOrder[ i ] = -1;
			}
			// The -1 fill stays in place when Settings is null, because LoadUserSettings returns
			// early. In that case no data column matches a display position in RedrawGridColumns.
			if ( Init_InitializeMembers() == false )
				return false;

			// Runs before LoadUserSettings, and after Init_InitializeMembers has bound the styles,
			// so the row height and fonts are already set when the grid is first drawn.
			_UpdateUI();			// Update the UI WRT to custom settings
			// The directory download starts only after settings load, so the column layout is
			// known when the OK status redraws the grid.
			if ( LoadUserSettings()  == false
				|| LoadCompanyDirectory() == false )
				return false;

			return base.Init( strInitParams );
		}

		/// <summary>
		/// Called at startup to initialize the module
		/// </summary>
		private bool Init_InitializeMembers()
		{
			try
			{
				// The combo offers "all fields" first, followed by the ten display names, and
				// selects "all fields" by default.
				cboxFindIn.Items.Clear();
				cboxFindIn.Items.Add( Constants.strALL_FIELDS );
				cboxFindIn.Items.AddRange( m_aVisibleColumnNames );
				cboxFindIn.SelectedItem = Constants.strALL_FIELDS;

				// The image list is cleared before refilling, so a second Init does not add
				// duplicate images; the five images match the five action buttons by index.
				if ( lbDirectoryActions.ImageArray == null )
					lbDirectoryActions.ImageArray = new ArrayList();
				lbDirectoryActions.ImageArray.Clear();
				lbDirectoryActions.ImageArray.Add( ImageMgr.GetImage( this.Name + ".addtophones.png" ) );
				lbDirectoryActions.ImageArray.Add( ImageMgr.GetImage( this.Name + ".addtoaccess.png" ) );
				lbDirectoryActions.ImageArray.Add( ImageMgr.GetImage( this.Name + ".edit.png" ) );
				lbDirectoryActions.ImageArray.Add( ImageMgr.GetImage( this.Name + ".refresh.png" ) );
				lbDirectoryActions.ImageArray.Add( ImageMgr.GetImage( this.Name + ".search.png" ) );

				// Only three captions are added here. EnableButton is still called with indexes 0
				// to 4, and the rest of the class uses 0 phones, 1 access, 2 edit, 3 refresh and 4
				// search.
				lbDirectoryActions.AddButton( STR_ADD_TO_PHONE, 0, 0 );
				lbDirectoryActions.AddButton( STR_EDIT_DIRECTORY_ENTRY, 2, 2 );
				lbDirectoryActions.AddButton( STR_REFRESH_DIRECTORY, 3, 3 );
				lbDirectoryActions.EnableButton( 0, true );
				lbDirectoryActions.EnableButton( 1, true );
				lbDirectoryActions.EnableButton( 2, true );
				lbDirectoryActions.EnableButton( 3, true );
				lbDirectoryActions.EnableButton( 4, true );

				// Read from call control at this point. A failure, such as no Database Agent
				// connection, lands in the catch below and makes Init fail.
				m_strConAssPhone = m_modCallControl.LoginPhone;
				m_intExtensionLength = m_modCallControl.DBAgentExtLength;

				// Save the DB Agent session variables in the easiest to access object
				m_portalSDK = m_modCallControl.DBAgentConnection;
				m_primeUser = m_modCallControl.DBAgentPrimeUser;

				// Massage the login number
				if ( Options.Global.UseFullDID )
				{
					// Adds an extension suffix only when the number has no "x" and is longer than
					// the extension. With extension length 4, "5551234567" becomes
					// "5551234567x4567", while "4567" and "555x4567" are left as they are.
					if ( !m_strConAssPhone.Contains( "x" )
						&& ( m_strConAssPhone.Length > m_intExtensionLength ) )
					{
						// Tack on an "x" followed by the extension to the phone number
						m_strConAssPhone = m_strConAssPhone + "x" + m_strConAssPhone.Substring( m_strConAssPhone.Length - m_intExtensionLength, m_intExtensionLength );
					}
				}
				// The table columns have to exist before Init_DirectoryGrid sets the style's
				// MappingName from the table.
				Init_DirectoryTable();
				Init_DirectoryGrid();
			}
			catch ( Exception ex )
			{
				// Any exception while reading call control or building the table and grid is
				// reported as a Database Agent connection failure.
				LogError( "Directory::Init_InitializeMembers()", MultiLang.ml.ml_string( 466, "Unable to connect to the Database Agent. Please ensure the DBAgent IP Address is valid or contact your System Administrator. Exiting." ), MultiLang.ml.ml_string( 467, "Error Initializing Directory members." ), ex );
				return false;
			}
			return true;
		}


		/// <summary>
		/// Initializes the directory table
		/// </summary>
		private void Init_DirectoryTable()
		{
			// Clearing first lets Init run again without adding duplicate columns. Every column is
			// a string column, including MultiSelect.
			m_tableDirectory.Columns.Clear();
			m_tableDirectory.Columns.Add( "cellular" );
			m_tableDirectory.Columns.Add( "company" );
			m_tableDirectory.Columns.Add( "extension" );
			m_tableDirectory.Columns.Add( "fax" );
			m_tableDirectory.Columns.Add( "firstName" );
			m_tableDirectory.Columns.Add( "home" );
			m_tableDirectory.Columns.Add( "lastName" );
			m_tableDirectory.Columns.Add( "office" );
			m_tableDirectory.Columns.Add( "pager" );
			m_tableDirectory.Columns.Add( "title" );
			// Position matters: the search skips these by number (10 ID, 12 userOID, 13
			// voiceMail), and GetColumnIndex returns the same numbers.
			m_tableDirectory.Columns.Add( "ID" );
			m_tableDirectory.Columns.Add( "MultiSelect" );
			m_tableDirectory.Columns.Add( "userOID" );
			m_tableDirectory.Columns.Add( "voiceMail" );
			m_tableDirectory.Columns.Add( "Empty" );
			m_tableDirectory.Columns.Add( "Embpt2" );
		}

		/// <summary>
		/// Initializes the directory grid
		/// </summary>
		private void Init_DirectoryGrid()
		{
			// DataTable.ToString returns the table name, "Directory", so the style matches the
			// table bound in RedrawGridColumns. Column styles are set up here but added to ts only
			// in RedrawGridColumns.
			ts.MappingName = m_tableDirectory.ToString();
			ts.AllowSorting = true;
			ts.AlternatingBackColor = Color.FromArgb( 236, 242, 253 );
			ts.BackColor = Color.White;
			ts.GridLineColor = Color.White;
			ts.SelectionBackColor = Color.FromArgb( 49, 106, 197 );
			ts.HeaderBackColor = color_MS_Tan;
			ts.RowHeadersVisible = false;
			ts.ReadOnly = false;			// This will allow the Multi Select to work
			ts.HeaderFont = new Font( "Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0 );

			//**********************************************************/
			// MultiSelect
			//**********************************************************/
			csMultiSelect.MappingName = "MultiSelect";
			// Blank header and a narrow width, because the column holds only a check box.
			csMultiSelect.HeaderText = "";
			csMultiSelect.Alignment = HorizontalAlignment.Center;
			csMultiSelect.ReadOnly = false;		// This will allow the Multi Select to work
			csMultiSelect.Width = 30;

			// Bool type
			csMultiSelect.AllowNull = false;
			// The bound column is a string, so the check box stores bool.TrueString or
			// bool.FalseString, and a null value reads as unchecked.
			csMultiSelect.FalseValue = bool.FalseString;
			csMultiSelect.TrueValue = bool.TrueString;
			csMultiSelect.NullValue = bool.FalseString;
			// Tells the grid which column holds the row check marks that IsSelected and
			// SelectAllRows work on.
			m_gridDirectory.SelectionColumn = csMultiSelect.MappingName;

			/**** OTHER ****/
			//**********************************************************/
			// cellular
			csCellular.MappingName = "cellular";
			csCellular.HeaderText = Constants.strCELLULAR;
			csCellular.Alignment = HorizontalAlignment.Center;
			csCellular.ReadOnly = true;
			//**********************************************************/
			// company
			csCompany.MappingName = "company";
			csCompany.HeaderText = Constants.strCOMPANY;
			csCompany.Alignment = HorizontalAlignment.Center;
			csCompany.ReadOnly = true;
			//**********************************************************/
			// extension
			csExtension.MappingName = "extension";
			csExtension.HeaderText = Constants.strEXTENSION;
			csExtension.Alignment = HorizontalAlignment.Center;
			csExtension.ReadOnly = true;
			//**********************************************************/
			// fax
			csFax.MappingName = "fax";
			csFax.HeaderText = Constants.strFAX;
			csFax.Alignment = HorizontalAlignment.Center;
			csFax.ReadOnly = true;
			//**********************************************************/
			// firstName
			csFirstName.MappingName = "firstName";
			csFirstName.HeaderText = Constants.strFIRST_NAME;
			csFirstName.Alignment = HorizontalAlignment.Center;
			csFirstName.ReadOnly = true;
			//**********************************************************/
			// home
			csHome.MappingName = "home";
			csHome.HeaderText = Constants.strHOME;
			csHome.Alignment = HorizontalAlignment.Center;
			csHome.ReadOnly = true;
			//**********************************************************/
			// ID
			csID.MappingName = "ID";
			csID.HeaderText = Constants.strID;
			csID.Alignment = HorizontalAlignment.Center;
			csID.ReadOnly = true;
			//**********************************************************/
			// lastName
			csLastName.MappingName = "lastName";
			csLastName.HeaderText = Constants.strLAST_NAME;
			csLastName.Alignment = HorizontalAlignment.Center;
			csLastName.ReadOnly = true;
			//**********************************************************/
			// office
			csOffice.MappingName = "office";
			csOffice.HeaderText = Constants.strOFFICE;
			csOffice.Alignment = HorizontalAlignment.Center;
			csOffice.ReadOnly = true;
			//**********************************************************/
			// pager
			csPager.MappingName = "pager";
			csPager.HeaderText = Constants.strPAGER;
			csPager.Alignment = HorizontalAlignment.Center;
			csPager.ReadOnly = true;
			//**********************************************************/
			// title
			csTitle.MappingName = "title";
			csTitle.HeaderText = Constants.strTITLE;
			csTitle.Alignment = HorizontalAlignment.Center;
			csTitle.ReadOnly = true;
			//**********************************************************/
			// userOid
			csUserOid.MappingName = "userOID";
			csUserOid.HeaderText = Constants.strUSER_OID;
			csUserOid.Alignment = HorizontalAlignment.Center;
			csUserOid.ReadOnly = true;
			//**********************************************************/
			// voiceMail
			csVoiceMail.MappingName = "voiceMail";
			csVoiceMail.HeaderText = Constants.strVOICE_MAIL;
			csVoiceMail.Alignment = HorizontalAlignment.Center;
			csVoiceMail.ReadOnly = true;
			//**********************************************************/
			// Empty
			csEmpty.MappingName = "Empty";
			// The two filler columns have no header and are read-only. The DataTable rows hold ""
			// in them.
			csEmpty.HeaderText = "";
			csEmpty.ReadOnly = true;
			//**********************************************************/
			// Empty portion 2
			csEmpty2.MappingName = "Embpt2";
			csEmpty2.HeaderText = "";
			csEmpty2.ReadOnly = true;

			LogDebug( "Leave" );
		}

		/// <summary>
		/// This will upgrad the monitored Phones and VMs data structures from the old style to the new one
		/// </summary>
		/// <returns></returns>
		private bool Upgrade_OldConAssData()
		{
			// Converts the old one-field record list into the two new fields, then blanks the old
			// field so the conversion does not run twice. InvalidID is suppressed because a user
			// with no saved field is a normal case.
			string strDebugID = LogDebug( "Enter" );
			PortalSDKOptions Options = new PortalSDKOptions( strDebugID, "Failed to upgrade old Console Assistant data" );
			Options.ShowErrorDialog = true;
			Options.SupressError = PortalExceptionCodes.Code.InvalidID.ToString();

			// DBAgent_ReadField clears the exception flag for InvalidID, so a missing field comes
			// back as "" and is taken as no data.
			string strPhonesExt = DBAgent_ReadField( ref Options, "ConsoleData" );
			if ( Options.ExceptionThrown )
			{
				LogDebug( strDebugID, "Leave. Error" );
				return false;
			}
			// Null or empty means nothing to convert. The method reports success without writing
			// anything.
			if ( strPhonesExt == null
				|| strPhonesExt.Length == 0 )
			{
				LogDebug( strDebugID, "Leave (No saved data)" );
				return true;
			}
			// Old format was:
			// "extension1,en_bMonitorByVmail,en_bMonitorByPhones,en_bVIP;extension2,en_bMonitorByVmail,en_bMonitorByPhones,en_bVIP;etc..."
			// New format is split into two fields:
			// MonitoredPhones: "extension1,en_bVIP;extension2,en_bVIP;etc..."
			// MonitoredVoiceMails: "extension1,extension2,etc..."
			string[] aPhonesExt = strPhonesExt.Split( new char[] { ';' } );

			ArrayList alMonitoredPhones = new ArrayList();
			string strMonitoredVoiceMailsList = "";
			string strMonitoredPhonesList = "";


			// Example: "201,T,F,F;202,F,T,T;" splits into "201,T,F,F", "202,F,T,T" and "". That
			// gives a voice-mail list of "201," and a phone list of "202,T;". The empty last piece
			// has fewer than four fields and ends the loop.
			for ( int i = 0; i < aPhonesExt.Length; i++ )
			{
				string strDevice = aPhonesExt[ i ];
				string[] aInfo = strDevice.Split( new char[] { ',' } );
				// A piece with fewer than four fields ends the whole loop, so entries after a
				// short piece are not converted.
				if ( aInfo.Length < 4 )
					break;

				if ( aInfo[ 0 ].Length >= 1 )
				{
					string strExtension = aInfo[ 0 ];
					bool bVmail = ( aInfo[ 1 ] == "T" ) ? true : false;
					bool bPhone = ( aInfo[ 2 ] == "T" ) ? true : false;
					bool bVI = ( aInfo[ 3 ] == "T" ) ? true : false;
					if ( bVmail == true )
						strMonitoredVoiceMailsList += strExtension + ",";
					if ( bPhone == true )
					{
						strMonitoredPhonesList +=
							strExtension + "," + ( ( bVI ) ? "T" : "F" ) + ";";
					}
				}
			}

			// The flag is reset before the writes. Each write then runs only if every earlier
			// write left it clear, and the old field is blanked only after both new fields are
			// stored.
			Options.ExceptionThrown = false;
			if ( !Options.ExceptionThrown )
			{
				DBAgent_WriteField( ref Options, "ConsoleData_MonitoredPhones", strMonitoredPhonesList );
			}
			if ( !Options.ExceptionThrown )
			{
				DBAgent_WriteField( ref Options, "ConsoleData_MonitoredVoiceMails", strMonitoredVoiceMailsList );
			}
			if ( !Options.ExceptionThrown )
			{
				// This gets called regardless of the saved data, we don't want to parse it next time if it's blank 
				DBAgent_WriteField( ref Options, "ConsoleData", "" );
			}
			if ( Options.ExceptionThrown )
			{
				LogDebug( strDebugID, "Leave. Ret=false" );
				return false;
			}

			LogDebug( strDebugID, "Leave. Ret=true" );
			return true;
		}

		/// <summary>
		/// This sets one of the name/Value pair fields' values in the database
		/// </summary>
		/// <param name="strFieldName">Name of the parameter</param>
		/// <param name="strValue">Value of the parameter</param>
		/// <returns>true on success. Failure when the database access encounters an error</returns>
		public bool DBAgent_WriteField( ref PortalSDKOptions skOptions, string strFieldName, string strValue )
		{
			// A null or empty name, or a null value, is logged and reported as success without any
			// write. An empty string value is written.
			string strDebugID = LogDebug( "Enter", true, strFieldName, strValue );
			if ( strFieldName == null
				|| strFieldName.Length < 1
				|| strValue == null )
			{
				LogInfo( "Attempted to write null data to the DB:  NAME: " + strFieldName + "  VALUE: " + strValue );
				LogDebug( strDebugID, "Leave" );
				return true;
			}

			//** WRITE DB **
			m_portalSDK.SetApplicationData( ref skOptions, m_primeUser, strFieldName, strValue );

			if ( skOptions.ExceptionThrown )
			{
				LogDebug( strDebugID, "Leave. Ret=false" );
				return false;
			}

			LogInfo( "Wrote data to DB:  NAME: " + strFieldName + "  VALUE: " + strValue );
			LogDebug( strDebugID, "Leave. Ret=true" );
			return true;
		}

		/// <summary>
		/// This reads one of the name/Value pair fields' values in the database
		/// </summary>
		/// <param name="strFieldName">Name of the name/value pair record</param>
		/// <returns>null on failure, the record's value on success</returns>
		public string DBAgent_ReadField( ref PortalSDKOptions skOptions, string strFieldName )
		{
			// Returns null for an empty name, "" when the portal reports an error, and the stored
			// value otherwise. The caller's options carry the error state back.
			string strDebugID = LogDebug( "Enter. Reading DB Field: ", true, strFieldName );
			if ( strFieldName == null
				|| strFieldName.Length < 1 )
			{
				LogDebug( strDebugID, "Leave. Field name empty or not found." );
				return null;
			}

			//** READ DB **
			string strResult = m_portalSDK.GetApplicationData( ref skOptions, m_primeUser, strFieldName );
			if ( skOptions.ExceptionThrown )
			{
				// InvalidID means the field does not exist yet. The flag is cleared so callers
				// treat it as an empty value rather than a failure.
				if ( skOptions.LastError == PortalExceptionCodes.Code.InvalidID.ToString() )
					skOptions.ExceptionThrown = false;

				LogDebug( strDebugID, "Leave. Portal Error." + skOptions.LastError );
				return "";
			}

			LogInfo( "Read data from the DB:  NAME: " + strFieldName + "  VALUE: " + strResult );

			LogDebug( strDebugID, "Leave" );
			return strResult;
		}

		/// <summary>
		/// Launches the downloader thread. Thread will terminate automatically and access the interface when it is complete.
		/// </summary>
		private bool LoadCompanyDirectory()
		{
			// Only starts the thread; the table is filled later by its page and status events. It
			// is called again by the Refresh button, whose DOWNLOADING status clears the old data.
			try
			{
				// Setup the access to the required data
				m_thDownload.DBAgentConnection = m_portalSDK;
				m_thDownload.DBAgentPrimeUser = m_primeUser;

				// Start the thread
				m_thDownload.Start();
			}
			catch ( Exception e )
			{
				LogError( "Directory::LoadCompanyDirectory()", MultiLang.ml.ml_string( 471, "Unable to load the Company Directory" ), Constants.strEX_GENERIC_CAPTION, e );
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the phones module used to check for already monitored extensions
		/// </summary>
		/// <param name="modPhones"></param>
		public void SetPhoneModule( FormModulePhones modPhones )
		{
			// Must run before any Add To Phones action, which asks this module about existing
			// monitors.
			m_modPhones = modPhones;
		}

		/// <summary>
		/// This function is called immediately after showing the control. It should load the current user's saved configuration
		/// for this object.
		/// </summary>
		private bool LoadUserSettings()
		{
			try
			{
				LogDebug( "Enter" );
				// With no settings object the defaults stay: every menu item as designed, column
				// order all -1, and widths as set in the constructor.
				if ( Settings == null )
					return true;

				// Read settings
				m_bDebugging = Settings.ReadBoolean( "DEBUG", "Debugging", false );

				// Load Columns
				mi_Show_Cellular.Checked = Settings.ReadBoolean( Name, "Column_Visible_Cellular", true );
				// Each data column is visible by default. Multi-select visibility is neither read
				// nor written, so it keeps its designer state.
				mi_Show_Company.Checked = Settings.ReadBoolean( Name, "Column_Visible_Company", true );
				mi_Show_Extension.Checked = Settings.ReadBoolean( Name, "Column_Visible_Extension", true );
				mi_Show_Fax.Checked = Settings.ReadBoolean( Name, "Column_Visible_Fax", true );
				mi_Show_FirstName.Checked = Settings.ReadBoolean( Name, "Column_Visible_FirstName", true );
				mi_Show_Home.Checked = Settings.ReadBoolean( Name, "Column_Visible_Home", true );
				mi_Show_LastName.Checked = Settings.ReadBoolean( Name, "Column_Visible_LastName", true );
				mi_Show_Office.Checked = Settings.ReadBoolean( Name, "Column_Visible_Office", true );
				mi_Show_Pager.Checked = Settings.ReadBoolean( Name, "Column_Visible_Pager", true );
				mi_Show_Title.Checked = Settings.ReadBoolean( Name, "Column_Visible_Title", true );

				// Load the COLUMN ORDER
				// 0 - Cellular
				m_ColumnOrder[ 0 ] = Settings.ReadInteger( this.Name, "Column_Order_Cellular", -1/*default*/ );
				// 1 - Company
				m_ColumnOrder[ 1 ] = Settings.ReadInteger( this.Name, "Column_Order_Company", -1/*default*/ );
				// 2 - Extension
				m_ColumnOrder[ 2 ] = Settings.ReadInteger( this.Name, "Column_Order_Extension", -1/*default*/ );
				// 3 - Fax
				m_ColumnOrder[ 3 ] = Settings.ReadInteger( this.Name, "Column_Order_Fax", -1/*default*/ );
				// 4 First Name
				m_ColumnOrder[ 4 ] = Settings.ReadInteger( this.Name, "Column_Order_FirstName", -1/*default*/ );
				// 5 Home
				m_ColumnOrder[ 5 ] = Settings.ReadInteger( this.Name, "Column_Order_Home", -1/*default*/ );
				// 6 Last Name
				m_ColumnOrder[ 6 ] = Settings.ReadInteger( this.Name, "Column_Order_LastName", -1/*default*/ );
				// 7 Office
				m_ColumnOrder[ 7 ] = Settings.ReadInteger( this.Name, "Column_Order_Office", -1/*default*/ );
				// 8 Pager
				m_ColumnOrder[ 8 ] = Settings.ReadInteger( this.Name, "Column_Order_Pager", -1/*default*/ );
				// 9 Title
				m_ColumnOrder[ 9 ] = Settings.ReadInteger( this.Name, "Column_Order_Title", -1/*default*/ );

				// Validate column order, this will insure that there are no dups.
				ValidateColumnOrder();

				// Load the COLUMN WIDTH
				csCellular.Width = Settings.ReadInteger( this.Name, "Column_Width_Cellular", m_nDefaultColumnWidth );
				// A saved order that is missing or repeated has been replaced by 0..9 at this
				// point. Widths fall back to 80 pixels.
				csCompany.Width = Settings.ReadInteger( this.Name, "Column_Width_Company", m_nDefaultColumnWidth );
				csExtension.Width = Settings.ReadInteger( this.Name, "Column_Width_Extension", m_nDefaultColumnWidth );
				csFax.Width = Settings.ReadInteger( this.Name, "Column_Width_Fax", m_nDefaultColumnWidth );
				csFirstName.Width = Settings.ReadInteger( this.Name, "Column_Width_FirstName", m_nDefaultColumnWidth );
				csHome.Width = Settings.ReadInteger( this.Name, "Column_Width_Home", m_nDefaultColumnWidth );
				csLastName.Width = Settings.ReadInteger( this.Name, "Column_Width_LastName", m_nDefaultColumnWidth );
				// The check-box column defaults to 40 pixels rather than the general column width.
				csMultiSelect.Width = Settings.ReadInteger( this.Name, "Column_Width_MultiSelect", 40 );
				csOffice.Width = Settings.ReadInteger( this.Name, "Column_Width_Office", m_nDefaultColumnWidth );
				csPager.Width = Settings.ReadInteger( this.Name, "Column_Width_Pager", m_nDefaultColumnWidth );
				csTitle.Width = Settings.ReadInteger( this.Name, "Column_Width_Title", m_nDefaultColumnWidth );
				// m_bBooting is still true during Init, so this call does not save settings
				// straight back.
				Do_ShowSearchBar( Settings.ReadBoolean( this.Name, "SearchBarVisible", false ) );

				LogDebug( "Leave" );
			}
			catch ( Exception e )
			{
				LogError( "Directory::LoadUserSettings()", MultiLang.ml.ml_string( 472, "Unable to Load User Settings from FrontAssistant.ini" ), Constants.strEX_GENERIC_CAPTION, e );
				return false;
			}
			return true;
		}

		/// <summary>
		/// This function is called to force the current configuration to be saved into the current user's settings.
		/// </summary>
		private void SaveUserSettings()
		{
			try
			{
				// Visibility is saved as "True"/"False" text, which ReadBoolean reads back. The
				// search bar state is not written here.
				LogDebug( "Enter" );
				// Don't save settings if we aren't static!
				if ( Settings == null )
					return;

				// Save Columns
				Settings.Write( this.Name, "Column_Visible_Cellular", mi_Show_Cellular.Checked.ToString() );
				Settings.Write( this.Name, "Column_Visible_Company", mi_Show_Company.Checked.ToString() );
				Settings.Write( this.Name, "Column_Visible_Extension", mi_Show_Extension.Checked.ToString() );
				Settings.Write( this.Name, "Column_Visible_Fax", mi_Show_Fax.Checked.ToString() );
				Settings.Write( this.Name, "Column_Visible_FirstName", mi_Show_FirstName.Checked.ToString() );
				Settings.Write( this.Name, "Column_Visible_Home", mi_Show_Home.Checked.ToString() );
				Settings.Write( this.Name, "Column_Visible_LastName", mi_Show_LastName.Checked.ToString() );
				Settings.Write( this.Name, "Column_Visible_Office", mi_Show_Office.Checked.ToString() );
				Settings.Write( this.Name, "Column_Visible_Pager", mi_Show_Pager.Checked.ToString() );
				Settings.Write( this.Name, "Column_Visible_Title", mi_Show_Title.Checked.ToString() );

				// Save the COLUMN ORDER
				// 0 - Cellular
				Settings.Write( this.Name, "Column_Order_Cellular", m_ColumnOrder[ 0 ] );
				// 1 - Company
				Settings.Write( this.Name, "Column_Order_Company", m_ColumnOrder[ 1 ] );
				// 2 - Extension
				Settings.Write( this.Name, "Column_Order_Extension", m_ColumnOrder[ 2 ] );
				// 3 - Fax
				Settings.Write( this.Name, "Column_Order_Fax", m_ColumnOrder[ 3 ] );
				// 4 First Name
				Settings.Write( this.Name, "Column_Order_FirstName", m_ColumnOrder[ 4 ] );
				// 5 Home
				Settings.Write( this.Name, "Column_Order_Home", m_ColumnOrder[ 5 ] );
				// 6 Last Name
				Settings.Write( this.Name, "Column_Order_LastName", m_ColumnOrder[ 6 ] );
				// 7 Office
				Settings.Write( this.Name, "Column_Order_Office", m_ColumnOrder[ 7 ] );
				// 8 Pager
				Settings.Write( this.Name, "Column_Order_Pager", m_ColumnOrder[ 8 ] );
				// 9 Title
				Settings.Write( this.Name, "Column_Order_Title", m_ColumnOrder[ 9 ] );

				// Save the COLUMN WIDTH
				Settings.Write( this.Name, "Column_Width_Cellular", csCellular.Width.ToString() );
				// The widths saved are the style widths. Columns resized by the user are therefore
				// kept, and csEmpty2's fitted width is not saved.
				Settings.Write( this.Name, "Column_Width_Company", csCompany.Width.ToString() );
				Settings.Write( this.Name, "Column_Width_Extension", csExtension.Width.ToString() );
				Settings.Write( this.Name, "Column_Width_Fax", csFax.Width.ToString() );
				Settings.Write( this.Name, "Column_Width_FirstName", csFirstName.Width.ToString() );
				Settings.Write( this.Name, "Column_Width_Home", csHome.Width.ToString() );
				Settings.Write( this.Name, "Column_Width_LastName", csLastName.Width.ToString() );
				Settings.Write( this.Name, "Column_Width_MultiSelect", csMultiSelect.Width.ToString() );
				Settings.Write( this.Name, "Column_Width_Office", csOffice.Width.ToString() );
				Settings.Write( this.Name, "Column_Width_Pager", csPager.Width.ToString() );
				Settings.Write( this.Name, "Column_Width_Title", csTitle.Width.ToString() );

				// Don't ever save the grid's height

				// Cascade the save into up the inheritance tree.
				Options.Directory.Save();

				// Options.Directory.Save() above also runs on every settings save, so any change
				// in the directory options is stored at the same moment.
				LogDebug( "Leave" );
			}
			catch ( Exception e )
			{
				LogError( "Directory::SaveUserSettings()", MultiLang.ml.ml_string( 473, "Unable to save User Settings to FrontAssistant.ini" ), Constants.strEX_GENERIC_CAPTION, e );
			}
		}

		/// <summary>
		/// Ensures that the column order settings are valid
		/// </summary>
		private void ValidateColumnOrder()
		{
			try
			{
				LogDebug( "Enter" );
				// The order is rejected if any entry is -1 or if any two entries are equal. It is
				// then replaced with identity order 0..9.
				bool bSomethingWrong = false;
				// Check for any of the columns to not set up correctly
				for ( int i = 0; i < m_ColumnOrder.Length; i++ )
				{
					if ( m_ColumnOrder[ i ] == -1 )
						bSomethingWrong = true;
				}
				// Check for the same column order  (like 3,3,1,2,3,4,5,6,7,9)
				for ( int i = 0; i < m_ColumnOrder.Length; i++ )
				{
					for ( int j = 0; j < m_ColumnOrder.Length; j++ )
					{
						if ( j != i )
						{
							// Example: 3,3,1,2,3,4,5,6,7,9 has 3 three times, so the whole array
							// becomes 0,1,...,9. Values that are all different but above 9 pass
							// this check.
							if ( m_ColumnOrder[ i ] == m_ColumnOrder[ j ] )
								bSomethingWrong = true;
						}
					}
				}

				// Something didn't check out fine, slap default columns in
				if ( bSomethingWrong )
				{
					// Clean the array!
					for ( int i = 0; i < m_ColumnOrder.Length; i++ )
						m_ColumnOrder[ i ] = i;
				}
				// A rejected order is not saved here; it is written on the next SaveUserSettings.
				LogDebug( "Leave" );
			}
			catch ( Exception e )
			{
				LogError( "Directory::ValidateColumnOrder", MultiLang.ml.ml_string( 474, "Grid Column order could not be validated." ), Constants.strEX_GENERIC_CAPTION, e );
			}
		}

		/// <summary>
		/// Redraws the array, sorted by ColumnOrder array
		/// </summary>
		private void RedrawGridColumns()
		{
			try
			{
				// Skipped while closing or hidden. Callers such as the size-change handler can
				// therefore call it at any time.
				if ( IsClosing ||
					IsVisible == false )
					return;

				// Clean up bindings and columns first..
				m_gridDirectory.TableStyles.Clear();
				// The styles are removed from the grid first, and then the columns from the style,
				// so ts can be rebuilt and added back at the end.
				ts.GridColumnStyles.Clear();
				int nTotalWidth = 0;

				// MUST BE VISIBLE
				if ( mi_Show_MultiSelect.Checked )
				{
					// When shown, the check-box column is added before any data column, which is
					// why IsMultiSeletColumn tests for column 0.
					ts.GridColumnStyles.Add( csMultiSelect );
					nTotalWidth += csMultiSelect.Width;
				}

				// For each display position, the inner loop finds the data column whose order
				// value equals it. Example: order {2,0,1,3,...} puts company first, then
				// extension, then cellular. Hidden columns still use up their position number but
				// add no style.
				for ( int intIndex = 0; intIndex < 10/*colcount*/; intIndex++ )
				{
					// Walk the column order up to # of columns
					for ( int i = 0; i < 10/*colcount*/; i++ )
					{
						// Check to see if its the order we want
						if ( m_ColumnOrder[ i ] == intIndex )
						{
							switch ( i )
							{
								case 0:
									if ( mi_Show_Cellular.Checked == true )
									{
										ts.GridColumnStyles.Add( csCellular );
										nTotalWidth += csCellular.Width;
									}
									break;
								case 1:
									if ( mi_Show_Company.Checked == true )
									{
										ts.GridColumnStyles.Add( csCompany );
										nTotalWidth += csCompany.Width;
									}
									break;
								case 2:
									if ( mi_Show_Extension.Checked == true )
									{
										ts.GridColumnStyles.Add( csExtension );
										nTotalWidth += csExtension.Width;
									}
									break;
								case 3:
									if ( mi_Show_Fax.Checked == true )
									{
										ts.GridColumnStyles.Add( csFax );
										nTotalWidth += csFax.Width;
									}
									break;
								case 4:
									if ( mi_Show_FirstName.Checked == true )
									{
										ts.GridColumnStyles.Add( csFirstName );
										nTotalWidth += csFirstName.Width;
									}
									break;
								case 5:
									if ( mi_Show_Home.Checked == true )
									{
										ts.GridColumnStyles.Add( csHome );
										nTotalWidth += csHome.Width;
									}
									break;
								case 6:
									if ( mi_Show_LastName.Checked == true )
									{
										ts.GridColumnStyles.Add( csLastName );
										nTotalWidth += csLastName.Width;
									}
									break;
								case 7:
									if ( mi_Show_Office.Checked == true )
									{
										ts.GridColumnStyles.Add( csOffice );
										nTotalWidth += csOffice.Width;
									}
									break;
								case 8:
									if ( mi_Show_Pager.Checked == true )
									{
										ts.GridColumnStyles.Add( csPager );
										nTotalWidth += csPager.Width;
									}
									break;
								case 9:
									if ( mi_Show_Title.Checked == true )
									{
										ts.GridColumnStyles.Add( csTitle );
										nTotalWidth += csTitle.Width;
									}
									break;
							}
							// Stops the search for this position once its column is found. If two
							// columns shared a position, the lower-indexed one would win.
							break;
						}
					}
				}
				// Make the "Empty" column merge up to the edge of the grid...
				int nEmptyWidth = m_gridDirectory.Width - m_gridDirectory.RowHeaderWidth - nTotalWidth;
				// Example: a 900-pixel grid with RowHeaderWidth 20 and 800 pixels of columns
				// leaves 80. If csEmpty is 75 wide it is added and 5 remain, and csEmpty2 is then
				// set to 5. Zero or negative leftover adds no filler at all.
				while ( nEmptyWidth > 0 )
				{
					// It will fit in the space allocated.. (once: a grid refuses a second column with the same
					// mapping name, so the rest of the space goes to the last column)
					if ( nEmptyWidth >= csEmpty.Width && !ts.GridColumnStyles.Contains( csEmpty ) )
					{
						// Fake out a new column ("Empty")
						ts.GridColumnStyles.Add( csEmpty );
						// Keep track of how "empty" we are..
						nTotalWidth += csEmpty.Width;
						// The leftover width is recomputed from the totals after csEmpty is added.
						// If it falls to zero or less the loop ends without adding csEmpty2.
						nEmptyWidth = m_gridDirectory.Width - m_gridDirectory.RowHeaderWidth - nTotalWidth;
					}
					else
					{ // It wont fit into the left over space, or is already there..
						// Clamp the leftover space to the edge of the grid
						csEmpty2.Width = nEmptyWidth;
						// Add the last column
						ts.GridColumnStyles.Add( csEmpty2 );
						// keep track of the diff off the grid edge
						nTotalWidth += (int)nEmptyWidth;
						// Break out of the loop
						break;
					}
				}
				// Re-adding the style and rebinding the table makes the grid draw the new column
				// list. This step also rebinds the grid after the download unbinds it.
				m_gridDirectory.TableStyles.Add( ts );
				// Finally, tell the grid that our data model has changed (essentially).
				m_gridDirectory.SetDataBinding( m_tableDirectory, "" );
			}
			catch ( Exception ex )
			{
				string strMethodName = "Directory::RedrawGridColumns()";
				string strErrorMessage = MultiLang.ml.ml_string( 475, "Redrawing of Directory Grid Failed." );
				LogError( strMethodName, strErrorMessage, Constants.strEX_GENERIC_CAPTION, ex );
			}
		}
		#region Events
		/// <summary>
		/// The grid reorders its own column styles. Reading them back is enough to record the
		/// user's new layout.
		/// </summary>
		private void m_gridDirectory_OnColumnOrderChanged( object sender, EventArgs e )
		{
			// This isn't exactly what we want, but its the only way to get the column reordering effect wrt to the ColumnOrder array.
			// If we want to capture a reorder move to a case statement similar to RedrawGridColumns()'s
			SaveNewCoumnOrder();
		}
		private void SaveNewCoumnOrder()
		{
			for ( int i = 0; i < 10/*colcount*/; i++ )
			{
				// Walk the column order up to # of columns
				DataGridTableStyle dgt = m_gridDirectory.TableStyles[ 0 ];
				// Records the index of each named column in ts as its new position. That index
				// counts the check-box column when it is shown, and the filler columns match no
				// case.
				switch ( ts.GridColumnStyles[ i ].MappingName )
				{
					case "cellular":
						m_ColumnOrder[ 0 ] = i;
						break;
					case "company":
						m_ColumnOrder[ 1 ] = i;
						break;
					case "extension":
						m_ColumnOrder[ 2 ] = i;
						break;
					case "fax":
						m_ColumnOrder[ 3 ] = i;
						break;
					case "firstName":
						m_ColumnOrder[ 4 ] = i;
						break;
					case "home":
						m_ColumnOrder[ 5 ] = i;
						break;
					case "lastName":
						m_ColumnOrder[ 6 ] = i;
						break;
					case "office":
						m_ColumnOrder[ 7 ] = i;
						break;
					case "pager":
						m_ColumnOrder[ 8 ] = i;
						break;
					case "title":
						m_ColumnOrder[ 9 ] = i;
						break;
				}
			}
		}
		#endregion // Events

		/// <summary>
		/// Refreshes UI on all controls using our options structure
		/// </summary>
		private void _UpdateUI()
		{
			// PanelSize 0 to 3 selects the grid row height and font size. Example: 2 gives
			// 30-pixel rows and 12-point Tahoma.
			float fontSize = 0;
			// Set row height
			switch ( Options.Global.PanelSize )
			{
				case 0:
					ts.PreferredRowHeight = 20;
					fontSize = 9;
					break;

				case 1:
					ts.PreferredRowHeight = 24;
					fontSize = 11f;
					break;

				case 2:
					ts.PreferredRowHeight = 30;
					fontSize = 12;
					break;

				case 3:
					ts.PreferredRowHeight = 36;
					fontSize = 16;
					break;
			}
			// The grid font is replaced on each call, including every time the options change.
			m_gridDirectory.Font = new Font( "Tahoma", fontSize );

			// Set style
			switch ( Options.Global.PanelStyle )
			{
				// PanelStyle 0 and 1 show icons only, 2 shows text only, and 3 shows both.
				case 0:
				case 1:
					lbDirectoryActions.ShowImage = true;
					lbDirectoryActions.ShowText = false;
					break;

				case 2:
					lbDirectoryActions.ShowImage = false;
					lbDirectoryActions.ShowText = true;
					break;

				case 3:
					lbDirectoryActions.ShowImage = true;
					lbDirectoryActions.ShowText = true;
					break;
			}

			// Set splitter size
			int nSplitterSize = ( Options.Global.PanelStyle == 1 /* Small Icons */ ) ?
				3 : Options.Global.PanelSize;
			// Style 1 forces size 3 for the action list. Example: style 1 with PanelSize 0 gives
			// splitter MinSize 38, 24-pixel images, 36-pixel items and 16-point text, while the
			// grid keeps PanelSize 0's 9-point font.
			switch ( nSplitterSize )
			{
				case 0:
					splitter1.MinSize = 28;
					lbDirectoryActions.ImageHeight = 16;
					lbDirectoryActions.ImageWidth = 16;
					lbDirectoryActions.ItemHeight = 22;
					fontSize = 10f;
					break;

				case 1:
					splitter1.MinSize = 32;
					lbDirectoryActions.ImageHeight = 18;
					lbDirectoryActions.ImageWidth = 18;
					lbDirectoryActions.ItemHeight = 28;
					fontSize = 11f;
					break;

				case 2:
					splitter1.MinSize = 36;
					lbDirectoryActions.ImageHeight = 22;
					lbDirectoryActions.ImageWidth = 22;
					lbDirectoryActions.ItemHeight = 32;
					fontSize = 12f;
					break;

				case 3:
					splitter1.MinSize = 38;
					lbDirectoryActions.ImageHeight = 24;
					lbDirectoryActions.ImageWidth = 24;
					lbDirectoryActions.ItemHeight = 36;
					fontSize = 16f;
					break;
			}
			// fontSize here is the value from the second switch, because the grid font was already
			// set above.
			lbDirectoryActions.Font = new Font( "Tahoma", fontSize, FontStyle.Bold );
		}
		#endregion //Implementation
		#region StandardFormModuleInterface
		/// <summary>
		/// This provides us with a pointer to our current options structure, we can store stuff in it, and provide
		/// UI updates to all our controls here.
		/// </summary>
		/// <param name="dlg"></param>
		public override void OnOptionsLoad( dlgApplicationOptions dlg )
		{
			// dialog has been setup, and added to dialog, we are called here so that we
			// can add any custom pages by dlg.AddPage();
		}

		/// <summary>
		/// Reapplies sizes and styles and the search bar state from the options, then repaints the
		/// grid.
		/// </summary>
		public override void OnOptionsChanged( dlgApplicationOptions dlg )
		{
			// use this function to read and reconfigure any options.

			// Triggers
			_UpdateUI();

			// Redraw the search bar
			Do_ShowSearchBar( Options.Directory.bShowSearchBar );

			m_gridDirectory.Invalidate();
		}
		#endregion // StandardFormModuleInterface

		public int GetExtensionLength()
		{
			return m_intExtensionLength;
		}

		/// <summary>
		/// Hashtable gives null for an unknown key, so an unknown ID yields null. Only entries with
		/// no extension are filed here.
		/// </summary>
		public TDirectoryEntry LookUpDirectoryEntryByID( string strID )
		{
			return (TDirectoryEntry) m_htDirectoryID[ strID ];
		}

		/// <summary>
		/// With UseFullDID the keys are the full numbers written in the OK status handler, not the
		/// plain extensions.
		/// </summary>
		public TDirectoryEntry LookUpDirectoryEntryByExt( string strExt )
		{
			return (TDirectoryEntry) m_htDirectoryExt[ strExt ];
		}

		#region Control Events
		/// <summary>
		/// Button 3 reloads the directory. Button 4 (search) has no case here, so clicking it does
		/// nothing in this handler.
		/// </summary>
		private void lbDirectoryActions_OnButtonClick( object sender, ButtonListEventArgs e )
		{
			switch ( e.ButtonID )
			{
				case 0:
					AddToPhonesMulti();
					break;

				case 1:
					AddToAccessMulti();
					break;

				case 2:
					Do_ShowDirectoryEntry( true );
					break;

				case 3:
					LoadCompanyDirectory();
					break;
			}
			return;
		}
		#endregion // Control Events

		#region Implementation
		/// <summary>
		/// Booting is checked after the display changes, so Init's call shows or hides the bar
		/// without writing settings.
		/// </summary>
		private void Do_ShowSearchBar( bool bShow )
		{
			this.panelSearch.Visible = bShow;
			mi_ShowSearchBar.Checked = bShow;
			if ( m_bBooting ) return;
			SaveUserSettings();
		}
		/// <summary>
		/// Returns the currently selected entry
		/// </summary>
		private TDirectoryEntry GetSelectedDirectoryEntry()
		{
			try
			{
				LogDebug( "Enter" );
				// Reads the row under the grid's current position through its binding context.
				// This is the highlighted row, not the check-box selection.
				DataRow row = ( ( DataRowView ) m_gridDirectory.BindingContext[ m_gridDirectory.DataSource, m_gridDirectory.DataMember ].Current ).Row;
				string ID = ( string ) row[ "ID" ];
				string Ext = ( string ) row[ "extension" ];
				TDirectoryEntry d = new TDirectoryEntry();
				// Rows with an extension are looked up by extension, and rows without one by ID,
				// matching how the download filed them. A row found in neither table yields null.
				d = Ext.Length == 0 ? LookUpDirectoryEntryByID( ID ) :
					LookUpDirectoryEntryByExt( Ext );

				LogDebug( "Leave" );
				return d;
			}
			catch ( Exception ex )
			{
				LogError( "Directory::GetSelectedDirectoryEntry()", MultiLang.ml.ml_string( 476, "Unable to get the currently selected Directory Entry." ), Constants.strEX_GENERIC_CAPTION, ex );
			}
			return null;
		}

		/// <summary>
		/// Returns the currently highlighted entry
		/// </summary>
		/// <returns></returns>
		private string GetSelectedExtension()
		{
			try
			{
				LogDebug( "Enter" );
				// Returns the raw extension text of the current row, or "" if the grid has no
				// usable binding.
				DataRow row = ( ( DataRowView ) m_gridDirectory.BindingContext[ m_gridDirectory.DataSource, m_gridDirectory.DataMember ].Current ).Row;
				string strExtension = (string)row[ "extension" ];
				LogDebug( "Leave" );
				return strExtension;
			}
			catch ( Exception ex )
			{
				LogError( "Directory::GetSelectedExtension()", MultiLang.ml.ml_string( 477, "Unable to get the currently selected Directory Entry's extension." ), Constants.strEX_GENERIC_CAPTION, ex );
			}
			return "";
		}

		/// <summary>
		/// Returns the currently multiselected entries
		/// </summary>
		/// <returns></returns>
		private ArrayList GetSelectedExtensions()
		{
			try
			{
				// Walks the table's default view, so index i matches the grid's row order even
				// after a column sort.
				DataView dv = ( ( DataTable ) m_gridDirectory.DataSource ).DefaultView;
				ArrayList alList = new ArrayList();
				// Walk the rows!
				for ( int i = 0; i < dv.Count; i++ )
				{
					string Ext;
					Ext = dv[ i ][ "extension" ].ToString();
					// Rows that are checked but have no extension are dropped, so the result lists
					// only entries that can be monitored.
					if ( ( Ext.Length > 0 ) &&
						m_gridDirectory.IsSelected( i ) )
						alList.Add( Ext );
				}
				return alList;
			}
			catch ( Exception ex )
			{
				LogError( "Directory::GetSelectedExtensions()", MultiLang.ml.ml_string( 478, "Unable to get the list of currently selected Directory Entry's extensions." ), Constants.strEX_GENERIC_CAPTION, ex );
			}
			return null;
		}

		/// <summary>
		///	Tell phones module to monitor all entries multiselected by the user
		/// </summary>
		private void AddToPhonesMulti()
		{
			try
			{
				LogDebug( "Enter" );
				// A null list means reading the grid failed and the error was already logged, so
				// no event is raised.
				ArrayList aMultiselected = GetSelectedExtensions();
				if ( aMultiselected == null )
					return;

				ArrayList MoniDev = new ArrayList();
				string str = "";
				string strExt;
				for ( int i = 0; i < aMultiselected.Count; i++ )
				{
					strExt = aMultiselected[ i ].ToString();
					if ( strExt.Length > 0 )
					{
						// EndsWith compares against the end of the login number. For
						// "5551234567x4567", extension "4567" is refused and shown in a warning,
						// and any extension already monitored by the phones module is also
						// refused.
						if ( m_strConAssPhone.EndsWith( strExt ) )
							ShowDlg_CantMonitorConsolePhone();
						else if ( m_modPhones.IsAlreadyMonitored( strExt ) )
							ShowDlg_DuplicatePhoneMonitor( strExt );
						else
						{
							str = str + strExt + ", ";
							MoniDev.Add( strExt );
						}
					}
				}
				// Example: "201, 202, " trims to "201, 202,", and Substring drops the last comma
				// to log "201, 202".
				string strTemp = str.Trim();
				if( strTemp.Length > 0 )
				{
					LogInfo( "Attempting to monitor the following phones: " + strTemp.Substring( 0, strTemp.Length - 1 ) );
					AddToPhones( MoniDev );
				}
				// Clearing also disables the phone, access and edit buttons until the user checks
				// rows again.
				SelectAllGridRows( false );
				LogDebug( "Leave" );
			}
			catch ( Exception e )
			{
				LogError( "Directory::AddToPhonesMulti()", MultiLang.ml.ml_string( 479, "Add To Phones operation failed." ), Constants.strEX_GENERIC_CAPTION, e );
				return;
			}
		}

		/// <summary>
		/// Adds just this entry to the phone list
		/// </summary>
		private void AddToPhones( ArrayList alMoniDev )
		{
			try
			{
				string strDebugID = LogDebug( "Enter", true, alMoniDev );
				// An empty list raises no event, so handlers never receive an empty request.
				if ( alMoniDev.Count == 0 )
					return;

				// Setup the event to notify the client that we want to monitor this extension.
				DirectoryAddEntriesEvent e = new DirectoryAddEntriesEvent( alMoniDev );

				// Send out the event if we have receivers.
				if ( OnAddToPhones != null )
					OnAddToPhones( this, e );

				LogDebug( "Leave" );
			}
			catch ( Exception e )
			{
				LogError( "Directory::AddToPhones()", MultiLang.ml.ml_string(480, "Failed to add specific extension to Phones Module" ), Constants.strEX_GENERIC_CAPTION, e );
			}
		}

		/// <summary>
		///	Tell voicemail module to monitor all entries selected by the user
		/// </summary>
		private void AddToAccessMulti()
		{
			// Unlike the phones path, every checked extension is passed on, with no console-phone
			// or duplicate check.
			try
			{
				LogDebug( "Enter" );
				string str = "";
				// First put all the valid extensions together into an array..
				ArrayList aMultiselected = GetSelectedExtensions();
				if ( aMultiselected == null )
					return;

				ArrayList MoniDev = new ArrayList();
				string strExt;
				for ( int i = 0; i < aMultiselected.Count; i++ )
				{
					strExt = aMultiselected[ i ].ToString();
					if ( strExt.Length > 0 )
					{
						str = str + strExt + ", ";
						MoniDev.Add( strExt );
					}
				}
				string strTemp = str.Trim();
				if ( strTemp.Length > 0 )
					LogInfo( "Attempting to monitor the following Voice Mail accounts: " + strTemp.Substring( 0, strTemp.Length - 1 ) );
				// Runs even when nothing was collected; AddToAccess then returns early on the
				// empty list.
				AddToAccess( MoniDev );
				SelectAllGridRows( false );

				LogDebug( "Leave" );
			}
			catch ( Exception e )
			{
				LogError( "Directory::AddToAccessMulti()", MultiLang.ml.ml_string( 481, "Add To Access operation failed." ), Constants.strEX_GENERIC_CAPTION, e );
				return;
			}
		}

		/// <summary>
		/// Adds just this entry to the voicemail list
		/// </summary>
		/// <param name="alMoniDev"></param>
		private void AddToAccess( ArrayList alMoniDev )
		{
			try
			{
				string strDebugID = LogDebug( "Enter", true, alMoniDev );
				if ( alMoniDev.Count == 0 )
					return;

				// Setup the event to notify the client that we want to monitor this extension.
				DirectoryAddEntriesEvent e = new DirectoryAddEntriesEvent( alMoniDev );

				// Send out the event if we have receivers.
				if ( OnAddToAccess != null )
					OnAddToAccess( this, e );

				LogDebug( "Leave" );
			}
			catch ( Exception e )
			{
				LogError( "Directory::AddToAccess()", MultiLang.ml.ml_string( 482, "Unable to add specific extension to Access module" ), Constants.strEX_GENERIC_CAPTION, e );
			}
		}

		/// <summary>
		/// Selects or unselects all grid rows
		/// </summary>
		/// <param name="bSelect"></param>
		private void SelectAllGridRows( bool bSelect )
		{
			// Only clearing touches the buttons; selecting every row leaves their state unchanged
			// until the next UpdateActionButtons.
			m_gridDirectory.SelectAllRows( bSelect );
			if ( bSelect == false )
				EnableButtons_ValidExtension( bSelect );
		}

		/// <summary>
		/// Shows a warning unless the user has turned it off. When MessageAlert reports bClicked,
		/// the warning is switched off and the options are saved.
		/// </summary>
		public void ShowDlg_CantMonitorConsolePhone()
		{
			// Check to see if we should be informing the user
			if ( Options.Directory.bWarnOnConAssMonitorAttempt == false )
				return;

			string strCantMonitorConsolePhone = MultiLang.ml.ml_string( 483, "You are not allowed to monitor the Console Assistant phone." );
			string strMonitorNotAllowed = MultiLang.ml.ml_string( 484, "Monitor Not Allowed" );

			// Warn the user!!!
			bool bClicked = false;
			// bClicked is filled in by MessageAlert through the ref parameter; only a true value
			// changes the option below.
			MessageAlert.Show( strCantMonitorConsolePhone, strMonitorNotAllowed, ref bClicked );
			// Check to see if they disabled our messages
			if ( Options.Directory.bWarnOnConAssMonitorAttempt )
			{
				if ( bClicked )
				{
					Options.Directory.bWarnOnConAssMonitorAttempt = false;
					Options.Directory.Save();
				}
			}
		}

		public void ShowDlg_DuplicatePhoneMonitor( string strExt )
		{
			// Check to see if we should be informing the user
			if ( Options.Directory.bWarnOnDuplicatePhoneMonitor == false )
				return;

			string strAlreadyMonitoringExt = MultiLang.ml.ml_string( 485, "You are already monitoring extension " ) + strExt;
			string strMonitorNotAllowed = MultiLang.ml.ml_string( 484, "Monitor Not Allowed" );

			// Warn the user!!!
			bool bClicked = false;
			MessageAlert.Show( strAlreadyMonitoringExt, strMonitorNotAllowed, ref bClicked );
			// Check to see if they disabled our messages
			if ( Options.Directory.bWarnOnDuplicatePhoneMonitor )
			{
				if ( bClicked )
				{
					Options.Directory.bWarnOnDuplicatePhoneMonitor = false;
					Options.Directory.Save();
				}
			}
		}

		/// <summary>
		/// The error is logged in every case, even when the warning dialog has been turned off.
		/// </summary>
		private void ShowDlg_DuplicateExtension( string strMessage, string strCaption, string strMethodName, Exception ex )
		{
			// Check to see if we should be informing the user
			if ( Options.Directory.bWarnOnDuplicateExtension )
			{
				// Warn the user!!!
				bool bClicked = false;
				MessageAlert.Show( strMessage, strCaption, ref bClicked );
				// Check to see if they disabled our messages
				if ( Options.Directory.bWarnOnDuplicateExtension )
				{
					if ( bClicked )
					{
						Options.Directory.bWarnOnDuplicateExtension = false;
						Options.Directory.Save();
					}
				}
			}

			// Report the error in our logs.
			LogError( strMethodName, strMessage, strCaption, ex, false );
		}

		/// <summary>
		/// Copies only the five phone fields an edit can change onto the table row with the same
		/// ID, then redraws. The hash table entries are left as they are.
		/// </summary>
		private void UpdateTableDirectory( TDirectoryEntry entry )
		{
			try
			{
				string strDebugID = LogDebug( "Enter", true, entry );
				foreach ( DataRow r in m_tableDirectory.DefaultView.Table.Rows )
				{
					// IDs are compared as strings. The first matching row is updated and the loop
					// stops.
					if ( ( string ) r[ "ID" ] == entry.strID )
					{
						r[ "cellular" ] = entry.strCellular;
						r[ "fax" ] = entry.strFax;
						r[ "home" ] = entry.strHome;
						r[ "pager" ] = entry.strPager;
						r[ "office" ] = entry.strOffice;

						LogInfo( "Updated the directory entry for: " + entry.strFirstName + " " + entry.strLastName
							+ "(extension: " + entry.strExtension + ") with the following values - Cellular: "
							+ entry.strCellular + ", Fax: " + entry.strFax + ", Home: " + entry.strHome
							+ ", Pager: " + entry.strPager + ", Office: " + entry.strOffice );
						// This will force a grid redraw
						RedrawGridColumns();
						break;
					}
				}
				LogDebug( "Leave" );
			}
			catch ( Exception e )
			{
				LogError( "Directory::UpdateTableDirectory()", MultiLang.ml.ml_string( 486, "Editing of Directory Entry Failed." ), Constants.strEX_GENERIC_CAPTION, e );
			}
		}
		#region Grid events
		/// <summary>
		/// While a column edge is being dragged, the drop effect is left unset so the resize is not
		/// treated as a drag-and-drop.
		/// </summary>
		private void m_gridDirectory_DragOver( object sender, DragEventArgs e )
		{
			// Ignore drag dropping if we are resizing
			if ( m_bResizingColumn )
				return;
			e.Effect = DragDropEffects.Copy;
		}
		private void m_gridDirectory_DragEnter( object sender, DragEventArgs e )
		{
			e.Effect = DragDropEffects.Copy;
		}
		private void m_gridDirectory_MouseDown( object sender, MouseEventArgs e )
		{
			try
			{
				LogDebug( "Enter" );
				// Forwards the grid's mouse event to the module's own handlers first.
				this.OnMouseDown( e );
				if ( e.Button == MouseButtons.Left )
				{
					// Figure out which cell 
					DataGrid.HitTestInfo hti = m_gridDirectory.HitTest( e.X, e.Y );
					// Records which kind of drag is starting so MouseMove and MouseUp can tell
					// column moves and resizes from row drags. A left double-click on a data row
					// runs the configured default action.
					if ( hti.Type == DataGrid.HitTestType.ColumnHeader )
						m_bDragDropColumnInAction = true;
					else if ( hti.Type == DataGrid.HitTestType.ColumnResize )
						m_bResizingColumn = true;
					// Get out the extension
					else if ( ( hti.Type == DataGrid.HitTestType.Cell ) && ( e.Clicks == 2 ) && ( hti.Row > -1 ) )
					{
						// No entry under the cursor means there is nothing to act on; the
						// double-click is ignored.
						if ( GetSelectedDirectoryEntry() == null )
							return;
						Do_DefaultDblClickAction();
					}
				}
				else if ( e.Button == MouseButtons.Right )
				{
					// fake out by just unchecking all
					m_gridDirectory.SelectAllRows( false );
				}

				LogDebug( "Leave" );
			}
			catch ( Exception ex )
			{
				LogError( "Directory::m_gridDirectory_MouseDown()", MultiLang.ml.ml_string( 487, "Error on Directory Mouse Down." ), Constants.strEX_GENERIC_CAPTION, ex );
			}
		}
		private void m_gridDirectory_MouseUp( object sender, MouseEventArgs e )
		{
			try
			{
				LogDebug( "Enter" );
				this.OnMouseUp( e );
				// Any mouse-up ends a column resize.
				m_bResizingColumn = false;
				DataGrid.HitTestInfo hti = m_gridDirectory.HitTest( e.X, e.Y );
				// Nothing to do
				if ( hti.Type == DataGrid.HitTestType.None )
					return;
				else if ( ( hti.Type == DataGrid.HitTestType.ColumnHeader )
					&& ( e.Button == MouseButtons.Left )
					&& ( m_bDragDropColumnInAction ) )
					m_bDragDropColumnInAction = false;
				else
				{
					// The selected row has changed
					UpdateActionButtons();
					// show right click menu
					if ( e.Button == MouseButtons.Right )
					{
						// A right-click shows the column menu over headers and the action menu
						// over cells; clicks elsewhere show no menu.
						Point pt = new Point( e.X, e.Y );
						if ( hti.Type == DataGrid.HitTestType.ColumnHeader )
							conMenu_Grid_ColumnHeaders.Show( m_gridDirectory, pt );
						else if ( hti.Type == DataGrid.HitTestType.Cell )
							conMenu_Grid_Cells.Show( m_gridDirectory, pt );
					}
					LogDebug( "Leave" );
				}
			}
			catch ( Exception ex )
			{
				LogError( "Directory::m_gridDirectory_MouseUp()", MultiLang.ml.ml_string( 488, "Error on Directory Mouse Up." ), Constants.strEX_GENERIC_CAPTION, ex );
			}
		}

		private void UpdateActionButtons()
		{
			ArrayList alMultiSelect = GetSelectedExtensions();
			if ( alMultiSelect == null )
				return;
			// Enable multiselect noise here
			bool bEnableforMultiSelect;
			// Example: three checked rows, one with an empty extension, give a count of 2. Phones
			// and access are then enabled and edit is disabled, since edit needs exactly one.
			bEnableforMultiSelect = ( alMultiSelect.Count > 0 ) ? true : false;

			EnableButton_Phones( ( bEnableforMultiSelect ) );
			EnableButton_Access( ( bEnableforMultiSelect ) );
			EnableButton_EditEntry( ( alMultiSelect.Count == 1 ) );
			EnableButton_Refresh( true );
			EnableButton_Search( true );

			mi_AddToAccess.Enabled = bEnableforMultiSelect;
			mi_MonitorPhone.Enabled = bEnableforMultiSelect;
		}

		private void m_gridDirectory_MouseMove( object sender, MouseEventArgs e )
		{
			try
			{
				// A row drag starts only with the left button held over a data cell, outside the
				// check-box column, and with no column drag under way.
				this.OnMouseMove( e );
				// Figure out which cell 
				DataGrid.HitTestInfo hti = m_gridDirectory.HitTest( e.X, e.Y );
				// If we are performing a column operation, ignore
				if ( ( m_bDragDropColumnInAction == false )
					&& ( e.Button == MouseButtons.Left )
					&& !IsMultiSeletColumn( hti )
					&& ( hti.Type == DataGrid.HitTestType.Cell ) )
				{
					// Entries with no extension cannot be dropped anywhere, so no drag starts.
					TDirectoryEntry entry = GetSelectedDirectoryEntry();
					if ( entry == null || entry.strExtension.Length == 0 )
						return;

					// The drag data is the extension, encoded together with the DIRECTORY module
					// tag so a drop target can tell where it came from.
					m_gridDirectory.DoDragDrop( Utils.MouseData_Encode( eModule.DIRECTORY, entry.strExtension),
												DragDropEffects.Copy );
				}
			}
			catch ( Exception ex )
			{
				LogError( "Directory::m_gridDirectory_MouseMove()", MultiLang.ml.ml_string( 489, "Error on Directory Mouse Move" ), Constants.strEX_GENERIC_CAPTION, ex );
			}
		}

		private bool IsMultiSeletColumn( DataGrid.HitTestInfo hti )
		{
			// Column 0 is the check-box column only while it is shown, because RedrawGridColumns
			// places it first.
			return ( ( hti.Type == DataGrid.HitTestType.Cell )
				&& ( mi_Show_MultiSelect.Checked ) 
				&& ( hti.Column == 0 ) );
		}
		#endregion //Grid events

		/// <summary>
		/// Gets the column index
		/// </summary>
		/// <param name="strMappingName"></param>
		/// <returns></returns>
		private int GetColumnIndex( String strMappingName )
		{
			// Returns table column positions as set by Init_DirectoryTable; the filler columns and
			// unknown names give -1.
			if ( strMappingName == "cellular" ) return 0;
			if ( strMappingName == "company" ) return 1;
			if ( strMappingName == "extension" ) return 2;
			if ( strMappingName == "fax" ) return 3;
			if ( strMappingName == "firstName" ) return 4;
			if ( strMappingName == "home" ) return 5;
			if ( strMappingName == "lastName" ) return 6;
			if ( strMappingName == "office" ) return 7;
			if ( strMappingName == "pager" ) return 8;
			if ( strMappingName == "title" ) return 9;
			if ( strMappingName == "ID" ) return 10;
			if ( strMappingName == "MultiSelect" ) return 11;
			if ( strMappingName == "userOID" ) return 12;
			if ( strMappingName == "voiceMail" ) return 13;
			return -1;
		}


		/// <summary>
		/// Maps a Search In display name to the table column index 0 to 9, or -1 if the name is not
		/// a data column.
		/// </summary>
		private int GetColumnIndex_FromDisplayName( String strDisplayName )
		{
			if ( strDisplayName == Constants.strCELLULAR ) return 0;
			if ( strDisplayName == Constants.strCOMPANY ) return 1;
			if ( strDisplayName == Constants.strEXTENSION ) return 2;
			if ( strDisplayName == Constants.strFAX ) return 3;
			if ( strDisplayName == Constants.strFIRST_NAME ) return 4;
			if ( strDisplayName == Constants.strHOME ) return 5;
			if ( strDisplayName == Constants.strLAST_NAME ) return 6;
			if ( strDisplayName == Constants.strOFFICE ) return 7;
			if ( strDisplayName == Constants.strPAGER ) return 8;
			if ( strDisplayName == Constants.strTITLE ) return 9;
			return -1;
		}
		#region MenuItemHandler
		private void mi_MonitorPhone_Click( object sender, EventArgs e )
		{
			AddToPhonesMulti();
		}

		private void mi_AddToAccess_Click( object sender, EventArgs e )
		{
			AddToAccessMulti();
		}

		/// <summary>
		/// Shared by every item in the header menu except Reset Column Order. Show All and Hide All
		/// set all items, and any other item flips its own check.
		/// </summary>
		private void mi_Show_LastName_Click( object sender, EventArgs e )
		{
			// Do check/uncheck stuff, and fall through to save settings
			if ( sender == mi_Show_All )
				CheckAllMenuItems( true );
			else if ( sender == mi_Hide_All )
				CheckAllMenuItems( false );
			else
				( ( MenuItem ) sender ).Checked = !( ( MenuItem ) sender ).Checked;

			// Save cols
			SaveUserSettings();
			// Redraw and resave column order
			RedrawGridColumns();
		}

		/// <summary>
		/// Stores the new state in Options.Directory as well as showing or hiding the bar.
		/// OnOptionsChanged later restores the bar from that option.
		/// </summary>
		private void mi_ShowSearchBar_Click( object sender, EventArgs e )
		{
			mi_ShowSearchBar.Checked = !mi_ShowSearchBar.Checked;
			Options.Directory.bShowSearchBar = mi_ShowSearchBar.Checked;
			Options.Directory.Save();
			Do_ShowSearchBar( mi_ShowSearchBar.Checked );
		}

		private void mi_Details_Click( object sender, EventArgs e )
		{
			// Show directory entry details
			Do_ShowDirectoryEntry( false );
		}

		/// <summary>
		/// Shared by Select All and Clear All. It writes the check-box column text directly on
		/// every table row.
		/// </summary>
		private void mi_Multi_SelectAll_Click( object sender, EventArgs e )
		{
			// Select All or none
			if ( sender == mi_Multi_SelectAll )
				CheckAllGridRows( true );
			else
				CheckAllGridRows( false );
		}

		/// <summary>
		/// Restores order 0..9 and gives every listed column, the check-box column included,
		/// m_nDefaultColumnWidth. The change is saved on the next SaveUserSettings.
		/// </summary>
		private void mi_Reset_ColumnOrder_Click( object sender, EventArgs e )
		{
			// Order wise, reset!
			for ( int intIndex = 0; intIndex < 10/*colcount*/; intIndex++ )
				m_ColumnOrder[ intIndex ] = intIndex;

			// Size wise, reset!
			// All columns
			csCellular.Width = m_nDefaultColumnWidth;
			csCompany.Width = m_nDefaultColumnWidth;
			csExtension.Width = m_nDefaultColumnWidth;
			csFax.Width = m_nDefaultColumnWidth;
			csFirstName.Width = m_nDefaultColumnWidth;
			csHome.Width = m_nDefaultColumnWidth;
			csLastName.Width = m_nDefaultColumnWidth;
			csMultiSelect.Width = m_nDefaultColumnWidth;
			csOffice.Width = m_nDefaultColumnWidth;
			csPager.Width = m_nDefaultColumnWidth;
			csTitle.Width = m_nDefaultColumnWidth;
			// Redraws at once so the grid shows the reset layout.
			RedrawGridColumns();
		}
		#endregion // MenuItemHandler

		#region Utility
		/// <summary>
		/// Checks or unchecks all the menu items
		/// </summary>
		/// <param name="bEnable"></param>
		private void CheckAllMenuItems( bool bEnable )
		{
			mi_Show_Cellular.Checked = bEnable;
			mi_Show_Company.Checked = bEnable;
			// Hide All still leaves the extension column visible. The check-box column is not
			// touched by either choice.
			mi_Show_Extension.Checked = true;		// Extension should always be true
			mi_Show_Fax.Checked = bEnable;
			mi_Show_FirstName.Checked = bEnable;
			mi_Show_Home.Checked = bEnable;
			mi_Show_LastName.Checked = bEnable;
			mi_Show_Office.Checked = bEnable;
			mi_Show_Pager.Checked = bEnable;
			mi_Show_Title.Checked = bEnable;
			mi_Show_Company.Checked = bEnable;
		}

		/// <summary>
		/// Checks/unchecks all the grid rows
		/// </summary>
		/// <param name="bCheck"></param>
		private void CheckAllGridRows( bool bCheck )
		{
			try
			{
				string strDebugID = LogDebug( "Enter", true, bCheck );
				string strCheckedState;
				// The column is a string column, so "True"/"False" text is written to match the
				// check-box style's TrueValue and FalseValue.
				strCheckedState = ( ( bCheck ) ? bool.TrueString : bool.FalseString );
				foreach ( DataRow r in m_tableDirectory.DefaultView.Table.Rows )
					r[ "MultiSelect" ] = strCheckedState;
				LogDebug( "Leave" );
			}
			catch ( Exception e )
			{
				LogError( "Directory::CheckAllGridRows()", MultiLang.ml.ml_string( 491, "Couldn't check/uncheck the grid columns." ), Constants.strEX_GENERIC_CAPTION, e );
			}
		}
		#endregion //Utility

		#region Search
		/// <summary>
		/// Go find ... something
		/// </summary>
		private void bnFind_Click( object sender, EventArgs e )
		{
			try
			{
				string strDebugID = LogDebug( "Enter" );
				// An empty box does nothing. Text is trimmed and lower-cased, so the search is a
				// case-insensitive substring match.
				if ( textFind.Text.Length == 0 )
					return;

				// Clears the check marks first, so the row found is the only one highlighted.
				m_gridDirectory.SelectAllRows( false );
				string strFindIn = cboxFindIn.Text.Trim();
				string strSearch = textFind.Text.Trim();
				string strSearchlc = strSearch.ToLower();
				LogDebug( strDebugID, "Searching for Directory Entry: " + strSearch );

				bool bFoundMatch = false;
				// Rows are scanned in table order, not the grid's sorted order. The first row that
				// matches and is not yet in m_alSearchHits wins.
				for ( int intRow = 0; intRow < m_tableDirectory.Rows.Count; intRow++ )
				{
					if ( strFindIn == Constants.strID ||
						strFindIn == Constants.strUSER_OID ||
						strFindIn == Constants.strVOICE_MAIL )
						continue;

					if ( strFindIn == Constants.strALL_FIELDS )
					{
						for ( int intCol = 0; intCol < m_tableDirectory.Columns.Count; intCol++ )
						{
							// "All fields" skips ID, userOID and voiceMail by position. The other
							// columns are searched, including the check-box and filler columns.
							if ( intCol == 12/*userOID*/ || intCol == 13 /*voiceMail*/ || intCol == 10/*ID*/ )
								continue;
							LookForMatch( intRow, intCol, strSearchlc, ref bFoundMatch );
						}
					}
					else
					{
						// An unknown display name gives -1 and is skipped, so that row cannot
						// match.
						int nCol = GetColumnIndex_FromDisplayName( strFindIn );
						if ( nCol != -1 )
							LookForMatch( intRow, nCol, strSearchlc, ref bFoundMatch );
					}
					// Force the grid to select the correct row
					if ( bFoundMatch == true )
					{
						DataRow row = m_tableDirectory.Rows[ intRow ];
						// We must walk the grid to find this one, because for some reason, the
						// sorting did not transfer to the DataRow we are passed in (the real DataTable)
						DataView dvs = ( ( DataTable ) m_gridDirectory.DataSource ).DefaultView;
						// The table row is then found in the grid's default view, whose index is
						// what Select and CurrentRowIndex expect when the grid is sorted.
						for ( int intGrid = 0; intGrid < dvs.Count; intGrid++ )
						{
							if ( dvs[ intGrid ].Row == row )
							{
								m_gridDirectory.Select( intGrid );
								m_gridDirectory.CurrentRowIndex = intGrid;
								break;
							}
						}

						// Only one new hit is returned per click. Example: if rows 4 and 9 match,
						// the first click selects row 4 and the second selects row 9.
						break;
					}
				}

				if ( bFoundMatch == false )
				{
					LogDebug( "Couldn't find: " + strSearch );
					MessageAlert.Show( MultiLang.ml.ml_string( 492, "Could not find:" ) + "  " + strSearch, MultiLang.ml.ml_string( 493, "String not found." ) );
					// When no unseen row is left, the history is cleared, so the next click starts
					// again from the first match.
					ResetSearch();
				}
				else
				{
					LogDebug( "Found Search string: " + strSearch );
					// The button reads "Next" while hits remain, and ResetSearch sets it back to
					// "Find".
					bnFind.Text = MultiLang.ml.ml_string( 494, "Next" );
					bFoundMatch = false;
				}

				textFind.Focus();
				textFind.SelectAll();

				LogDebug( "Leave" );
			}
			catch ( Exception ex )
			{
				LogError( "Directory::bnFind_Click()", MultiLang.ml.ml_string( 495, "Directory Search encountered an unexpected Error." ), Constants.strEX_GENERIC_CAPTION, ex );
			}
		}

		private void textFind_KeyPress( object sender, KeyPressEventArgs e )
		{
			// Enter in the text box runs the same search as clicking the button.
			if ( e.KeyChar == '\r' )
				bnFind_Click( sender, null );
		}

		private void cboxFindIn_SelectedIndexChanged( object sender, EventArgs e )
		{
			ResetSearch();
		}

		/// <summary>
		/// Called on any change of the search term or field and on Clear, so a new search never
		/// skips rows found by the previous one.
		/// </summary>
		private void ResetSearch()
		{
			bnFind.Text = MultiLang.ml.ml_string( 496, "Find" );
			this.m_alSearchHits.Clear();
		}

		private void bnFindClear_Click( object sender, EventArgs e )
		{
			textFind.Text = "";
			ResetSearch();
		}

		private void textFind_TextChanged( object sender, EventArgs e )
		{
			ResetSearch();
		}

		private void LookForMatch( int row, int col, string strSearchStringLC, ref bool bFoundMatch )
		{
			try
			{
				bool bAlreadyInList = false;
				// Both the cell value and the term are lower-cased, and the cell is also trimmed.
				string strColumnValueLC = m_tableDirectory.Rows[ row ][ col ].ToString().Trim().ToLower();
				if ( strColumnValueLC.IndexOf( strSearchStringLC, 0 ) > -1 )
				{
					// First, we have to see if there is already a match in our history
					if ( m_alSearchHits.Count > 0 )
					{
						// A row already found is not reported again, even if a different column
						// matches this time.
						for ( int i = 0; i < m_alSearchHits.Count; i++ )
							if ( ( int ) m_alSearchHits[ i ] == row )
								bAlreadyInList = true;
					}
					// So if we found a row AND we haven't already done this match
					if ( bAlreadyInList == false )
					{
						// Add it to the list
						m_alSearchHits.Add( row );
						bFoundMatch = true;
					}
				}
			}
			catch ( Exception ex )
			{
				LogError( "Directory::LookForMatch()", MultiLang.ml.ml_string( 497, "Look for string match returned an unknown error." ), Constants.strEX_GENERIC_CAPTION, ex );
			}
		}
		#endregion // Search

		#region Call Control Stuff
		/// <summary>
		/// Calls an extension
		/// </summary>
		/// <param name="strExt"></param>
		private void Do_Dial( string strExt )
		{
			// Check/Clear the device...
			if ( !m_modCallControl.CanMakeCall() )
				return;

			// Reached only when call control says a call can be made; otherwise the dial request
			// is dropped without a message.
			string strDebugID = LogDebug( "Enter", true, strExt );
			LogInfo( "Dialing: " + strExt );
			m_modCallControl.MakeCall( strExt );
			LogDebug( "Leave" );
		}
		#endregion // Call Control Stuff

		#region Directory Entry Stuff
		public void Do_ShowDirectoryEntry( string strExtension )
		{
			if ( Options.Global.UseFullDID )
			{
				// The same suffix rule as the login number. With extension length 4, "5551234567"
				// becomes "5551234567x4567" before the lookup.
				if ( !strExtension.Contains( "x" ) )
				{
					string strCallerExt = strExtension.Substring( strExtension.Length - m_modCallControl.DBAgentExtLength,
						m_modCallControl.DBAgentExtLength );
					strExtension = strExtension + "x" + strCallerExt;
				}
			}
			// Opens in view mode. A number with no matching entry gives null and shows nothing.
			Do_ShowDirectoryEntry( LookUpDirectoryEntryByExt( strExtension ), false );
		}

		/// <summary>
		/// Acts on the highlighted row rather than the checked rows.
		/// </summary>
		private void Do_ShowDirectoryEntry( bool bEditMode )
		{
			Do_ShowDirectoryEntry( GetSelectedDirectoryEntry(), bEditMode );
		}
		private void Do_ShowDirectoryEntry( TDirectoryEntry entry, bool bEditMode )
		{
			string strDebugID = LogDebug( "Enter" );
			// A null entry means no selection or no match, and no dialog opens.
			if ( entry == null )
			{
				LogDebug( strDebugID, "Leave" );
				return;
			}
			dlgEditDirectoryEntry dlg = new dlgEditDirectoryEntry( entry );
			dlg.EnableEditMode( bEditMode );
			DialogResult dr = dlg.ExecuteModal();
			// Nothing is saved unless the dialog ends in edit mode, whatever result it returns.
			if ( dlg.EditMode == false )
			{
				LogDebug( strDebugID, "Leave" );
				return;
			}

			// The portal record is written first and then the table row, so the grid shows what
			// was sent to the database.
			if ( dr == DialogResult.OK )
			{
				entry = dlg.GetEntry;
				SaveModifiedDirectoryEntry( entry );
				UpdateTableDirectory( entry );
			}

			LogDebug( strDebugID, "Leave" );
		}

		private void SaveModifiedDirectoryEntry( TDirectoryEntry entry )
		{
			string strDebugID = LogDebug( "Enter", true, entry );
			PortalSDKOptions skOptions = new PortalSDKOptions( strDebugID, MultiLang.ml.ml_string( 499, "Could not write to the database. Save failed." ) );
			skOptions.ShowErrorDialog = true;

			// Finds the record by walking the directory in pages of 10, sorted by extension, and
			// comparing IDs.
			int nPageCount = m_portalSDK.GetNumberOfCompanyDirectoryPages( ref skOptions, m_primeUser, 10 );
			for ( int p = 0; p < nPageCount; p++ )
			{
				// Each page is a separate portal call. An error on any page stops the scan and
				// leaves the record unchanged.
				CompanyDirectoryRecord[] page = m_portalSDK.GetCompanyDirectoryPage( ref skOptions, m_primeUser, CompanyDirectorySortCriteria.Extension,
					false, 10 /*page size*/, p /*page number*/ );
				// Bomb even in the loop when we get the first one.
				if ( skOptions.ExceptionThrown )
					break;

				for ( int i = 0; i < page.Length; i++ )
				{
					if ( page[ i ].ID == entry.strID )
					{
						CompanyDirectoryRecord dirRecord = page[ i ];
						dirRecord.cellular = entry.strCellular;
						dirRecord.fax = entry.strFax;
						dirRecord.home = entry.strHome;
						dirRecord.pager = entry.strPager;
						dirRecord.office = entry.strOffice;
						m_portalSDK.ModifyCompanyDirectoryRecord( ref skOptions, m_primeUser, dirRecord );
						// Ends the scan of this page only. The outer loop keeps fetching pages
						// until nPageCount is reached or an error is flagged.
						break;
					}
				}
			}

			LogDebug( strDebugID, "Leave" );
		}
		#endregion // Directory Entry Stuff

		#region Action When Double Clicked Stuff
		/// <summary>
		/// Decides what should happen to the grid when the user double clicks
		/// </summary>
		private void Do_DefaultDblClickAction()
		{
			// Uses the highlighted row. The action is chosen by two Options.Directory settings,
			// one for entries with no extension and one for entries with one.
			TDirectoryEntry entry = GetSelectedDirectoryEntry();
			// Nothing to Go on.
			if ( entry == null )
				return;

			if ( entry.strExtension.Length == 0 )
			{
				// Grab from a noEXT directory array
				int nAct = Options.Directory.nDefaultDBLClick_NoExt ;

				// For entries with no extension, setting 1 opens the editor and any other value
				// opens the view.
				if ( nAct == 1 )
					Do_ShowDirectoryEntry( true );
				else
					Do_ShowDirectoryEntry( false );
			}
			else
			{
				// Grab from the extentionDir array
				int nAct = Options.Directory.nDefaultDBLClick_ValidExt;

				// For entries with an extension: 0 view, 1 edit, 3 add checked rows to phones, 4
				// add checked rows to access, and any other value (2, say) dials the extension.
				if ( nAct == 0 )
					Do_ShowDirectoryEntry( false );
				else if ( nAct == 1 )
					Do_ShowDirectoryEntry( true );
				else if ( nAct == 3 )
					AddToPhonesMulti();
				else if ( nAct == 4 )
					AddToAccessMulti();
				else
					Do_Dial( entry.strExtension );
			}
		}
		#endregion // Action While Double Clicked Stuff


		private void m_gridDirectory_SizeChanged( object sender, EventArgs e )
		{
			// Skipped during boot and at zero width, when there is no layout to fit and the
			// columns are not loaded yet.
			if ( m_bBooting || m_gridDirectory.Width == 0 )
				return;
			// Overrides user column sizing because we want everything the same size when the grid resizes
			RedrawGridColumns();
		}

		#region Status stuff
		/// <summary>
		/// Enable/Disables the action buttons
		/// </summary>
		/// <param name="bEnable"></param>
		private void EnableActionButtons( bool bEnable )
		{
			// Button 3 (refresh) follows the same state as the three row actions; search (4) is
			// left as it is.
			EnableButtons_ValidExtension( bEnable );
			lbDirectoryActions.EnableButton( 3, bEnable );
		}

		/// <summary>
		/// Buttons 0, 1 and 2 are phones, access and edit, which all need a selected row with an
		/// extension.
		/// </summary>
		private void EnableButtons_ValidExtension( bool bEnable )
		{
			lbDirectoryActions.EnableButton( 0, bEnable );
			lbDirectoryActions.EnableButton( 1, bEnable );
			lbDirectoryActions.EnableButton( 2, bEnable );
		}

		private void EnableButton_Phones( bool bEnable )
		{
			lbDirectoryActions.EnableButton( 0, bEnable );
		}

		private void EnableButton_Access( bool bEnable )
		{
			lbDirectoryActions.EnableButton( 1, bEnable );
		}

		private void EnableButton_EditEntry( bool bEnable )
		{
			lbDirectoryActions.EnableButton( 2, bEnable );
		}

		private void EnableButton_Refresh( bool bEnable )
		{
			lbDirectoryActions.EnableButton( 3, bEnable );
		}

		private void EnableButton_Search( bool bEnable )
		{
			lbDirectoryActions.EnableButton( 4, bEnable );
		}
		#endregion // Status stuff

		/// <summary>
		/// Writes new values to the downloading banner
		/// </summary>
		/// <param name="strMessage"></param>
		private void PrintStatus( string strMessage )
		{
			// Shows the message in the banner label, which is made visible even if it was hidden.
			txtDownload.Text = strMessage;
			txtDownload.Visible = true;
		}

		/// <summary>
		/// Returns debug status
		/// </summary>
		/// <returns></returns>
		private bool Debugging()
		{
			return m_bDebugging;
		}

		/// <summary>
		/// This event is called whenever the dowload thread changes its state. (namely reading, completed or aborted)
		/// </summary>
		private void m_thDownload_OnStatusChanged( object sender, EventArgs e )
		{
			try
			{
				// Each status sets the banner, progress bar and buttons for that stage. OK turns
				// the hash tables into table rows and rebinds the grid.
				int nStat = m_thDownload.Status;
				switch ( nStat )
				{
					case DownloadThread.C_STATUS_DOWNLOADING:
					{
						// Buttons and grid are disabled until OK or DRAINED turns them back on.
						this.Cursor = Cursors.WaitCursor;

						// Disable the action buttons until we are done reading.
						EnableActionButtons( false );
						m_gridDirectory.Enabled = false;

						string strDBPath = MultiLang.ml.ml_string( 500, "Downloading Directory, please wait..." );
						PrintStatus( strDBPath );
						LogDebug( strDBPath );

						// Reset the dictionary progress bar.
						pbDownload.Minimum = 0;
						// A fixed 0..100 range is used until READING sets the maximum to the page
						// count.
						pbDownload.Maximum = 100;
						pbDownload.Value = 0;
						pbDownload.Visible = true;

						// Clear the datatable and prepare it for data loading.
						// Mono: a bound grid loses step with the rows loaded below, so it is bound again once they are in
						m_gridDirectory.SetDataBinding( null, "" );
						m_tableDirectory.Clear();
						// Stays in load mode until OK or DRAINED calls EndLoadData.
						m_tableDirectory.BeginLoadData();

						// Empty id lookup
						m_htDirectoryID.Clear();
						m_htDirectoryExt.Clear();
						// Lets the banner and progress bar repaint before the thread reports its
						// next step.
						Application.DoEvents();
					}
					break;

					// The thread is actively attempting to contact the source.
					case DownloadThread.C_STATUS_CONNECTING:
						txtDownloadStatus.Text = MultiLang.ml.ml_string( 223, "Connecting..." );
						txtDownloadStatus.Visible = true;
						Application.DoEvents();
						break;

					// Thread is reading data from the source data provider.
					case DownloadThread.C_STATUS_READING:
						txtDownloadStatus.Text = MultiLang.ml.ml_string( 501, "Reading..." );
						pbDownload.Minimum = 0;
						// Each page handler sets the bar to its page number, so the bar ends full
						// at the last page.
						pbDownload.Maximum = m_thDownload.PageCount;
						pbDownload.Value = 0;
						Application.DoEvents();
						break;

					// The read/download operation has completed. Data should now be available to the module for manipulation.
					case DownloadThread.C_STATUS_OK:
					{
						string strDBPath = MultiLang.ml.ml_string( 502, "Ready" );
						PrintStatus( strDBPath );
						txtDownloadStatus.Text = strDBPath;
						// The status line is hidden again and the banner itself reads Ready.
						txtDownloadStatus.Visible = false;
						pbDownload.Visible = false;

						// Setup the data table with the data we have downloaded

						// Process the directory entries with extensions first
						foreach ( string aKey in m_htDirectoryExt.Keys )
						{
							// Hashtable order is not download order, so rows are added in no fixed
							// order; the grid sort puts them in order. Every row starts unchecked.
							TDirectoryEntry entry = (TDirectoryEntry) m_htDirectoryExt[ aKey ];
							DataRow dr = m_tableDirectory.NewRow();
							dr[ "ID" ] = entry.strID;
							dr[ "cellular" ] = entry.strCellular;
							dr[ "company" ] = entry.strCompany;
							dr[ "extension" ] = entry.strExtension;
							dr[ "fax" ] = entry.strFax;
							dr[ "firstName" ] = entry.strFirstName;
							dr[ "lastName" ] = entry.strLastName;
							dr[ "home" ] = entry.strHome;
							dr[ "office" ] = entry.strOffice;
							dr[ "pager" ] = entry.strPager;
							dr[ "title" ] = entry.strTitle;
							dr[ "userOID" ] = entry.strUserOid;
							dr[ "voiceMail" ] = entry.strVoiceMail;
							dr[ "Empty" ] = "";
							dr[ "Embpt2" ] = "";
							dr[ "MultiSelect" ] = bool.FalseString;
							m_tableDirectory.Rows.Add( dr );
						}

						// Entries without an extension are added after those that have one.
						foreach ( string aKey in m_htDirectoryID.Keys )
						{
							TDirectoryEntry entry = (TDirectoryEntry) m_htDirectoryID[ aKey ];
							DataRow dr = m_tableDirectory.NewRow();
							dr[ "ID" ] = entry.strID;
							dr[ "cellular" ] = entry.strCellular;
							dr[ "company" ] = entry.strCompany;
							dr[ "extension" ] = entry.strExtension;
							dr[ "fax" ] = entry.strFax;
							dr[ "firstName" ] = entry.strFirstName;
							dr[ "lastName" ] = entry.strLastName;
							dr[ "home" ] = entry.strHome;
							dr[ "office" ] = entry.strOffice;
							dr[ "pager" ] = entry.strPager;
							dr[ "title" ] = entry.strTitle;
							dr[ "userOID" ] = entry.strUserOid;
							dr[ "voiceMail" ] = entry.strVoiceMail;
							dr[ "Empty" ] = "";
							dr[ "Embpt2" ] = "";
							dr[ "MultiSelect" ] = bool.FalseString;
							m_tableDirectory.Rows.Add( dr );
						}
						
						// If we need to override it, do it here..
						if ( Options.Global.UseFullDID )
						{
							// Get all of the userOIDs
							String[] aUserOIDs = new string[ m_tableDirectory.Rows.Count ];
							// Both arrays follow table row order, so index i is the same row in
							// each and in the result.
							String[] aExtensions = new string[ m_tableDirectory.Rows.Count ];
							for ( int i = 0; i < m_tableDirectory.Rows.Count; i++ )
							{
								aUserOIDs[ i ] = m_tableDirectory.Rows[ i ][ "userOID" ].ToString();
								aExtensions[ i ] = m_tableDirectory.Rows[ i ][ "extension" ].ToString();
							}
							PortalSDKOptions skOptions = new PortalSDKOptions();

							// Both arrays are built row by row from the table, so saFullNumbers is
							// read by the same row index; a shorter result array than the row
							// count would throw here and abort the rest of this status handler.
							// A failed lookup (null) keeps the plain extensions.
							string[] saFullNumbers = m_portalSDK.GetFullNumbersForUsers( ref skOptions, m_primeUser, aUserOIDs, aExtensions ) ?? aExtensions;
							// Redo directory table extensions
							m_htDirectoryExt.Clear();
							// Both lookup tables are rebuilt from the table rows, so their keys
							// become the full numbers. A row whose plain extension was empty goes
							// back to the ID table only if its full number is empty too.
							m_htDirectoryID.Clear();
							for ( int i = 0; i < m_tableDirectory.Rows.Count; i++ )
							{
								// Directory Grid Update..
								m_tableDirectory.Rows[ i ][ "extension" ] = saFullNumbers[ i ].ToString();

								// Directory Structure update
								TDirectoryEntry newEntry = new TDirectoryEntry();
								// A new entry object is built from the row, so earlier references
								// to old entries no longer match what these tables hold.
								newEntry.strID = m_tableDirectory.Rows[ i ][ "ID" ].ToString();
								newEntry.strCellular = m_tableDirectory.Rows[ i ][ "cellular" ].ToString();
								newEntry.strCompany = m_tableDirectory.Rows[ i ][ "company" ].ToString();
								newEntry.strExtension = m_tableDirectory.Rows[ i ][ "extension" ].ToString();
								newEntry.strFax = m_tableDirectory.Rows[ i ][ "fax" ].ToString();
								newEntry.strFirstName = m_tableDirectory.Rows[ i ][ "firstName" ].ToString();
								newEntry.strLastName = m_tableDirectory.Rows[ i ][ "lastName" ].ToString();
								newEntry.strHome = m_tableDirectory.Rows[ i ][ "home" ].ToString();
								newEntry.strOffice = m_tableDirectory.Rows[ i ][ "office" ].ToString();
								newEntry.strPager = m_tableDirectory.Rows[ i ][ "pager" ].ToString();
								newEntry.strTitle = m_tableDirectory.Rows[ i ][ "title" ].ToString();
								newEntry.strUserOid = m_tableDirectory.Rows[ i ][ "userOID" ].ToString();
								newEntry.strVoiceMail = m_tableDirectory.Rows[ i ][ "voiceMail" ].ToString();

								// A duplicate full number keeps the first entry and shows the
								// duplicate-extension warning, the same as during the page
								// download.
								if ( newEntry.strExtension.Length != 0 )
								{
									try
									{
										m_htDirectoryExt.Add( newEntry.strExtension, newEntry );
									}
									catch ( ArgumentException ex )
									{
										string strMethodName = "Directory::m_thDownload_OnReadingPage";
										ShowDlg_DuplicateExtension(
											MultiLang.ml.ml_string( 779, "A duplicate extension error was detected for: " ) +
											newEntry.strExtension + "\n\n" +
											MultiLang.ml.ml_string( 781, "The entry displayed for this extension could be corrupted. Please contact your system administrator to remove the invalid entry from your database." ),
											MultiLang.ml.ml_string( 782, "Duplicate Extension Error" ),
											strMethodName, ex );
									}
								}
								else
								{
									try
									{
										m_htDirectoryID.Add( newEntry.strID, newEntry );
									}
									catch ( ArgumentException ex )
									{
										LogError( "Directory::m_thDownload_OnReadingPage", MultiLang.ml.ml_string( 783, "A duplicate Directory Entry ID was supplied by the DBAgent (ID: " ) + newEntry.strID + ")\n\n" + MultiLang.ml.ml_string( 784, "Please contact your system administrator." ), MultiLang.ml.ml_string( 785, "Duplicate ID Error" ), ex );
									}
								}
							}
						}

						Application.DoEvents();

						// Closes the BeginLoadData started in the DOWNLOADING case.
						m_tableDirectory.EndLoadData();

						// Only refresh and search are enabled here; phone, access and edit wait
						// for UpdateActionButtons to see checked rows.
						m_gridDirectory.Enabled = true;
						EnableButton_Refresh( true );
						EnableButton_Search( true );

						RedrawGridColumns();
						this.Cursor = Cursors.Default;

						// m_bBooting is still true on the first success, so the event is marked
						// initial before booting is cleared below.
						SendDownloadComplete();

						// After booting, we don't need Refresh to be disabled under any sane circumstance
						if ( m_bBooting )
							m_bBooting = false;
					}
					break;

					// A condition occurred that aborted the thread. Directory will not be available to module.
					case DownloadThread.C_STATUS_DRAINED:
					{
						// The download failed. Whatever rows are present, possibly none, are
						// shown, and the grid and buttons are enabled again so the user can retry
						// with Refresh.
						string strReadError = MultiLang.ml.ml_string( 503, "Unable to download directory" );
						PrintStatus( strReadError );
						LogDebug( strReadError );
						txtDownloadStatus.Text = MultiLang.ml.ml_string( 271, "Error" ); ;

						// Closes load mode even though no rows were added from the hash tables.
						m_tableDirectory.EndLoadData();

						m_gridDirectory.Enabled = true;
						// Unlike OK, this enables the row-action buttons too, and it selects the
						// first row.
						EnableActionButtons( true );

						RedrawGridColumns();

						// First one should be fine to contact.
						m_gridDirectory.Select( 0 );
						this.Cursor = Cursors.Default;
					}
					break;
				}
			}
			catch ( Exception ex )
			{
				LogError( "Directory::m_thDownload_OnStatusChanged", MultiLang.ml.ml_string( 504, "An Error occurred when attempting to download the Corporate Directory." ), Constants.strEX_GENERIC_CAPTION, ex );
			}
		}

		/// <summary>
		/// Called by the download thread as it progresses. Updates progress bar.
		/// </summary>
		private void m_thDownload_OnReadingPage( object sender, int nPage, CompanyDirectoryRecord[] cdPageRecords )
		{
			try
			{
				// Each record is filed by extension, or by ID when the extension is empty. A
				// duplicate key makes Hashtable.Add throw ArgumentException, and the first entry
				// is kept.
				for ( int i = 0; i < cdPageRecords.Length; i++ )
				{
					CompanyDirectoryRecord cdPageRecord = cdPageRecords[ i ];
					// Setup the directory object
					TDirectoryEntry entry = new TDirectoryEntry();
					entry.strID = cdPageRecord.ID;
					entry.strCellular = cdPageRecord.cellular;
					entry.strCompany = cdPageRecord.company;
					entry.strExtension = cdPageRecord.extension;
					entry.strFax = cdPageRecord.fax;
					entry.strFirstName = cdPageRecord.firstName;
					entry.strLastName = cdPageRecord.lastName;
					entry.strHome = cdPageRecord.home;
					entry.strOffice = cdPageRecord.office;
					entry.strPager = cdPageRecord.pager;
					entry.strTitle = cdPageRecord.title;
					entry.strUserOid = cdPageRecord.userOID;
					entry.strVoiceMail = cdPageRecord.voiceMail;

					// An empty extension sends the entry to the ID table, which
					// GetSelectedDirectoryEntry searches for rows with no extension.
					if ( entry.strExtension.Length != 0 )
					{
						try
						{
							// Enter our entry into the hashtable for lookup by extension
							m_htDirectoryExt.Add( entry.strExtension, entry );
						}
						catch ( ArgumentException ex )
						{
							string strMethodName = "Directory::m_thDownload_OnReadingPage";
							ShowDlg_DuplicateExtension( MultiLang.ml.ml_string( 779, "A duplicate extension error was detected for Extension: " ) + entry.strExtension + "\n\n" + MultiLang.ml.ml_string( 781, "The entry displayed for this extension could be corrupted. Please contact your system administrator to remove the invalid entry from your database." ),
								MultiLang.ml.ml_string( 782, "Duplicate Extension Error" ),
								strMethodName, ex );
						}
					}
					else
					{
						try
						{
							// A duplicate ID is only logged, without the warning dialog that a
							// duplicate extension gets.
							m_htDirectoryID.Add( entry.strID, entry );
						}
						catch ( ArgumentException ex )
						{
							LogError( "Directory::m_thDownload_OnReadingPage", MultiLang.ml.ml_string( 783, "A duplicate Directory Entry ID was supplied by the DBAgent (ID: " ) + entry.strID + ")\n\n" + MultiLang.ml.ml_string( 784, "Please contact your system administrator." ), MultiLang.ml.ml_string( 785, "Duplicate ID Error" ), ex );
						}
					}
				}
			}
			catch ( Exception e )
			{
				LogError( "Directory::m_thDownload_OnReadingPage", MultiLang.ml.ml_string( 786, "An error occurred when attempting to Read the Corporate Directory. Extension:" ), Constants.strEX_GENERIC_CAPTION, e );
			}

			// Runs even when filing the page failed, so the bar keeps moving. The maximum was set
			// to PageCount in the READING status.
			pbDownload.Value = nPage;
			Application.DoEvents();
		}

		/// <summary>
		/// Sends a signal that the only time the DB is read is in the intial run could be true
		/// </summary>
		private void SendDownloadComplete()
		{
			// With no subscriber the event is skipped. Callers still clear m_bBooting afterwards.
			if ( OnDirectoryLoadComplete == null )
				return;

			// m_bInitialLoadEvent is set to true only while booting; it is left unset on any later
			// refresh.
			DirectoryLoadEvent devArgs = new DirectoryLoadEvent();
			// IF this is the first SUCCESS, we send true, otherwise, its false
			if ( m_bBooting )
				devArgs.m_bInitialLoadEvent = true;

			// Inform the client.
			OnDirectoryLoadComplete( this, devArgs );
		}

		#endregion
		#region Multilanguage Controls Update
		/// <summary>
		/// Update all UI elements using multi-language support
		/// </summary>
		private void ml_UpdateControls()
		{
			// bnFind
			bnFind.Text = MultiLang.ml.ml_string( 226, "Find Now" );

			// bnFindClear
			bnFindClear.Text = MultiLang.ml.ml_string( 224, "Clear" );

			// label1
			label1.Text = MultiLang.ml.ml_string( 227, "Search For:" );

			// label2
			label2.Text = MultiLang.ml.ml_string( 225, "Search In:" );

			// mi_AddToAccess
			mi_AddToAccess.Text = MultiLang.ml.ml_string( 219, "Add to VM/Logs" );

			// mi_Details
			mi_Details.Text = MultiLang.ml.ml_string( 801, "Details/Edit Entry..." );

			// mi_Hide_All
			mi_Hide_All.Text = MultiLang.ml.ml_string( 216, "Hide All" );

			// mi_MonitorPhone
			mi_MonitorPhone.Text = MultiLang.ml.ml_string( 218, "Add To Phones" );

			// mi_Multi_ClearAll
			mi_Multi_ClearAll.Text = MultiLang.ml.ml_string( 229, "Clear All" );

			// mi_Multi_SelectAll
			mi_Multi_SelectAll.Text = MultiLang.ml.ml_string( 228, "Select All" );

			// mi_Reset_ColumnOrder
			mi_Reset_ColumnOrder.Text = MultiLang.ml.ml_string( 217, "Reset Column Order" );

			// mi_Show_All
			mi_Show_All.Text = MultiLang.ml.ml_string( 215, "ShowAll" );

			// mi_Show_Cellular
			mi_Show_Cellular.Text = MultiLang.ml.ml_string( 127, "Cellular" );

			// mi_Show_Company
			mi_Show_Company.Text = MultiLang.ml.ml_string( 128, "Company" );

			// mi_Show_Extension
			mi_Show_Extension.Text = MultiLang.ml.ml_string( 134, "Extension" );

			// mi_Show_Fax
			mi_Show_Fax.Text = MultiLang.ml.ml_string( 126, "Fax" );

			// mi_Show_FirstName
			mi_Show_FirstName.Text = MultiLang.ml.ml_string( 133, "First Name" );

			// mi_Show_Home
			mi_Show_Home.Text = MultiLang.ml.ml_string( 125, "Home" );

			// mi_Show_LastName
			mi_Show_LastName.Text = MultiLang.ml.ml_string( 131, "Last Name" );

			// mi_Show_MultiSelect
			mi_Show_MultiSelect.Text = MultiLang.ml.ml_string( 213, "Multi Select" );

			// mi_Show_Office
			mi_Show_Office.Text = MultiLang.ml.ml_string( 132, "Office" );

			// mi_Show_Pager
			mi_Show_Pager.Text = MultiLang.ml.ml_string( 130, "Pager" );

			// mi_Show_Title
			mi_Show_Title.Text = MultiLang.ml.ml_string( 129, "Title" );

			// mi_ShowSearchBar
			mi_ShowSearchBar.Text = MultiLang.ml.ml_string( 747, "Show Search Bar" );

			// txtDownload
			txtDownload.Text = MultiLang.ml.ml_string( 222, "Downloading directory, please wait..." );

			// txtDownloadStatus
			txtDownloadStatus.Text = MultiLang.ml.ml_string( 223, "Connecting..." );

			// title of the module
			Text = MultiLang.ml.ml_string( 211, "Directory" );
		}
		#endregion // Multilanguage Controls Update

		/// <summary>
		/// Draws a one-pixel light blue frame twice, the second offset up and left by one. For a
		/// 16x16 clip, the first frame's right and bottom edges fall at 16, outside the button, and
		/// the second's at 15, so every edge ends up visible.
		/// </summary>
		private void bnCloseSearchBar_Paint( object sender, PaintEventArgs e )
		{
			// Blue Border
			Pen bluePen = new Pen( new SolidBrush(
				this.color_LIGHT_BLUE ),
				1 );

			Rectangle r = new Rectangle(
				e.ClipRectangle.X,
				e.ClipRectangle.Y,
				e.ClipRectangle.Width,
				e.ClipRectangle.Height );
			e.Graphics.DrawRectangle(
				bluePen,
				r );

			// Offset moves the rectangle without resizing it, so its left and top fall one pixel
			// outside the clip while its right and bottom land inside.
			r.Offset( -1, -1 );
			e.Graphics.DrawRectangle(
				bluePen,
				r );
		}

		private void bnCloseSearchBar_Click( object sender, EventArgs e )
		{
			// Only the panel and its check mark change. Options.Directory.bShowSearchBar keeps its
			// old value.
			Do_ShowSearchBar( false );
		}
	}
}
