/*
 * Lets a console user keep a tree of monitored phones, sign in to each one, and browse that
 * phone's call log and voice mail folders in two data grids, with playback, delete, save, forward
 * and call-back actions. Phones enter the tree from the directory module's add event, from drag
 * and drop, or from the comma list read back in Init. A double-click or the Sign In menu arms
 * tmValidatePhone, whose tick signs the phone in through TAccessPhone.Login and builds the folder
 * child nodes. Selecting a folder node rebuilds the action buttons and refills m_tableCallog or
 * m_tableVM from m_portalSDK. Grid clicks set the shared m_strSelected* fields that the actions
 * read, and Init must run before any of this, since it creates the player, binds the grids and
 * takes the SDK connection.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Security;
using System.Threading;

using FrontResources;

using FrontSDK;

using DorbeNor;
using SOLTENOConsoleApp.VoiceMail;
using Vocalmodule_AC.CallLogWebRef;

namespace FrontAssistant
{
	/// <summary>
	/// FormModuleAccess manages the end user access to their voice mail
	/// boxes and call logs.
	/// </summary>
	public class FormModuleAccess : FormModule
	{
        // Images for the callog grid
        public const int IMAGE_PLAY = 0;
        /// <summary>
        /// PLAY through FORWARD (0 to 4) are positions in blVMailButtons.ImageArray. They follow
        /// the order in which LoadImageArrays adds the five vm_ images, and Init passes them to
        /// AddButton as image indexes.
        /// </summary>
        public const int IMAGE_PAUSE = 1;
        public const int IMAGE_STOP = 2;
        public const int IMAGE_REWIND = 3;
        public const int IMAGE_FORWARD = 4;

		// Images for the voice mail grid
		public const int IMAGE_REMOVE = 0;
		/// <summary>
		/// REMOVE through VM_FORWARD (0 to 6) are positions in blWantTo.ImageArray, in the order
		/// LoadImageArrays adds its seven images. Reordering those Add calls moves the icon shown
		/// on every button that uses these values.
		/// </summary>
		public const int IMAGE_REFRESH = 1;
		public const int IMAGE_SAVE = 2;
		public const int IMAGE_DIAL = 3;
		public const int IMAGE_DETAILS = 4;
        public const int IMAGE_PASSWORD = 5;
        public const int IMAGE_VM_FORWARD = 6;

        /// <summary>
        /// Button IDs. They are given to AddButton and later used to enable, remove or click the
        /// same button, and blWantTo_OnButtonClick switches on them. Values 1 to 6 belong to the
        /// blWantTo action panel.
        /// </summary>
        public const int ACTION_REMOVE_PHONE    = 1;
        public const int ACTION_REMOVE_MESSAGE  = 2;
		public const int ACTION_REMOVE_CALLOG   = 3;
		public const int ACTION_REFRESH         = 4;
		public const int ACTION_DETAILS         = 5;
		public const int ACTION_CALL            = 6;

        /// <summary>
        /// Values 10 to 14 are the transport buttons of blVMailButtons, dispatched by
        /// blVMailButtons_OnButtonClick. Values 15 to 17 are added to blWantTo by ShowVoiceMail and
        /// dispatched by blWantTo_OnButtonClick, so they must stay distinct from the panel's other
        /// IDs.
        /// </summary>
        public const int ACTION_VM_PLAY     = 10;
        public const int ACTION_VM_PAUSE    = 11;
        public const int ACTION_VM_STOP     = 12;
        public const int ACTION_VM_REWIND   = 13;
        public const int ACTION_VM_FF       = 14;
        public const int ACTION_VM_SAVE     = 15;
        public const int ACTION_VM_CHGPWD   = 16;
        public const int ACTION_VM_FORWARD  = 17;

        /// <summary>
        /// SelvatorSDK object
        /// </summary>
        private DorbeNor.SelvatorAPIClient m_vapi = null;
        public  DorbeNor.SelvatorAPIClient SelvatorAPI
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

		// Data table
        DataTable   m_tableVM = new DataTable("VoiceMail");

        /// <summary>
        /// The table names matter. InitVMGrid and InitCallogGrid set each table style's MappingName
        /// from ToString(), which yields the DataTable's TableName, and the style only applies to a
        /// bound table with that name.
        /// </summary>
        DataTable m_tableCallog = new DataTable("Callog");

		/// <summary>
		/// _ID of the voice mail row that is current in grdVoiceMail, or empty. It builds the
		/// player's message key, lets ShowVoiceMail reselect the same row after a reload, and
		/// decides whether Play is enabled while nothing is playing.
		/// </summary>
		string m_strSelectedVM  = "";
        /// <summary>
        /// _ID of the current call log row. ShowCallog uses it to reselect that row after a reload,
        /// and doRemoveCallog clears it when that record is deleted.
        /// </summary>
        string m_strSelectedLog = "";
        /// <summary>
        /// _Number of the current row in whichever grid set it last, since both grids write it.
        /// Call is only enabled while it is non-empty, and ACTION_CALL dials this value.
        /// </summary>
        string m_strSelectedNumber = "";

        /// <summary>
        /// Bold font applied to an Inbox node that has unseen messages. _UpdateUI replaces the
        /// instance and swaps it on the nodes that still hold the old instance, so it must not be
        /// shared with any other node font.
        /// </summary>
        Font    m_NewFont = new Font("Tahoma", 8, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
        public  Font NewFont
        {
            get { return m_NewFont; }
        }

        private FormModuleDirectory     m_modDirectory;
        private FormModuleCallControl   m_modCallControl;

		/// <summary>
		/// Single audio player, created in Init and closed and disposed in Uninit. It holds at most
		/// one message at a time, identified by the key string that doVM_Play builds;
		/// UpdateVMButtons and QueryUninit treat null as not playing.
		/// </summary>
		private PlayerDll      m_player = null;
		private bool           m_bIsPlaying = false;

        /// <summary>
        /// m_ptToolTip is the last mouse position seen over either grid. MouseMove ignores repeats
        /// of the same point, and tmToolTip_Tick places the tip 16 pixels right of it and 20 pixels
        /// below it.
        /// </summary>
        private ToolTip      m_ToolTip = new ToolTip();
        private Point        m_ptToolTip = new Point(0,0);

        /// <summary>
        /// Kept in a field so that exactly this delegate can be detached and reattached around bulk
        /// tree changes in Uninit and doRemovePhone. That stops AfterSelect from reloading grids
        /// while nodes are cleared or removed.
        /// </summary>
        TreeViewEventHandler m_OnPhoneSelected = null;
        /// <summary>
        /// Set on MouseDown when a left button press with Clicks above 1 hits a grid cell, then
        /// consumed and reset on MouseUp. Both grids share it.
        /// </summary>
        private bool         m_bDblClick = false;

        /// <summary>
        /// Taken from m_modCallControl.DBAgentConnection in Init. Every login, voice mail and call
        /// log request in this form goes through it.
        /// </summary>
        private PortalSDK m_portalSDK;

		// Data columns

		VoiceMailColumn csType, csName, csNumber, csTime, csLength, csID;
		/// <summary>
		/// The select style objects are created once with the form and reused whenever InitVMGrid
		/// or InitCallogGrid runs again. The other column styles are rebuilt on each call, each one
		/// pointing back to this form.
		/// </summary>
		MyBoolColumnStyle csSelect = new MyBoolColumnStyle();

		CallogColumn csLogDirection, csLogName, csLogNumber, csLogTime, csLogLength, csLogInfo, csLogID;
		MyBoolColumnStyle csLogSelect = new MyBoolColumnStyle();

		// Images

		public ImageList VoiceMailImages
		{
			get { return imgVoicemail; }
		}
		public ImageList CallogImages
		{
			get { return imgCallog; }
		}

		// Controls
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel  panel8;
		private ButtonList blWantTo;
		private System.Windows.Forms.Splitter  splitter1;
		private Panel pnStatus1;
		private Panel pnStatus2;
		private Panel pnStatus3;
		private Panel pnPhone;
        private TreeView tvPhones;
        private Panel panel3;
        private Label label1;
        private Panel pnLeft;
        private Panel pnPhones;
        private Panel pnPhonesTree;
        private SelectionDataGrid grdVoiceMail;
		private ImageList imgActions;
        private Splitter splitter2;
        private Panel pnClient;
        private Panel pnVoiceMail;
        private Panel pnGridVM;
        private Panel pnCallog;
        private Panel pnClient2;
        private SelectionDataGrid grdCallog;
        private ButtonList blVMailButtons;
        public  Label txtStatus;
        private System.Windows.Forms.Timer tmValidatePhone;
        private Label txtStatus2;
        private ProgressBar pbProgress;
        private ContextMenu cmPhones;
        private MenuItem miPhoneRemove;
        private MenuItem miPhoneDetails;
        private MenuItem miPhoneValidate;
        private MenuItem menuItem1;
        private System.Windows.Forms.Timer tmToolTip;
        private ImageList imgVoicemail;
        private ImageList imgCallog;
        private System.Windows.Forms.Timer tmRestoreSize;
        private ContextMenu cmAccess;

        // Saved sizes
        private int         m_nWidth1 = 0;
        private int         m_nWidth2 = 0;

		/// <summary>
		/// FormModuleAccess constructor
		/// </summary>
        public FormModuleAccess(string strName, TEventLog Log, FormModuleDirectory modDirectory, FormModuleCallControl modCallControl)
			: base(strName, Log)
		{
			LogDebug("FormModuleAccess", "Enter");

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Runs after InitializeComponent because it writes text into label1 and the menu
            // items, which exist only once the designer code has created them.
            ml_UpdateControls();

			this.Name = strName;
            m_modDirectory    = modDirectory;
            m_modCallControl = modCallControl;

            // The handler is stored before it is attached so that Uninit and doRemovePhone can
            // detach the same instance.
            m_OnPhoneSelected = new TreeViewEventHandler(tvPhones_AfterSelect);
            tvPhones.AfterSelect += m_OnPhoneSelected;

            // Either module may be null here. In that case its event is simply not subscribed.
            if (m_modDirectory != null)
                m_modDirectory.OnAddToAccess += new AddDirectoryEventHandler(OnAddPhones);
            if( m_modCallControl != null )
                m_modCallControl.OnCallSelected += new CallControlEvent(OnCallSelected);

			LogDebug("FormModuleAccess", "Leave");
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			LogDebug("Enter", true, disposing);

			// components owns the image lists and timers that InitializeComponent created with it,
			// so disposing it releases them together.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );

			LogDebug("Leave");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModuleAccess));
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnStatus1 = new System.Windows.Forms.Panel();
            this.txtStatus = new System.Windows.Forms.Label();
            this.pnStatus2 = new System.Windows.Forms.Panel();
            this.txtStatus2 = new System.Windows.Forms.Label();
            this.pnStatus3 = new System.Windows.Forms.Panel();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.pnClient2 = new System.Windows.Forms.Panel();
            this.pnClient = new System.Windows.Forms.Panel();
            this.pnPhone = new System.Windows.Forms.Panel();
            this.pnCallog = new System.Windows.Forms.Panel();
            this.grdCallog = new FrontAssistant.SelectionDataGrid();
            this.pnVoiceMail = new System.Windows.Forms.Panel();
            this.pnGridVM = new System.Windows.Forms.Panel();
            this.grdVoiceMail = new FrontAssistant.SelectionDataGrid();
            this.blVMailButtons = new FrontAssistant.ButtonList();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnLeft = new System.Windows.Forms.Panel();
            this.pnPhones = new System.Windows.Forms.Panel();
            this.pnPhonesTree = new System.Windows.Forms.Panel();
            this.tvPhones = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.blWantTo = new FrontAssistant.ButtonList();
            this.cmPhones = new System.Windows.Forms.ContextMenu();
            this.miPhoneRemove = new System.Windows.Forms.MenuItem();
            this.miPhoneDetails = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.miPhoneValidate = new System.Windows.Forms.MenuItem();
            this.imgActions = new System.Windows.Forms.ImageList(this.components);
            this.imgVoicemail = new System.Windows.Forms.ImageList(this.components);
            this.imgCallog = new System.Windows.Forms.ImageList(this.components);
            this.tmValidatePhone = new System.Windows.Forms.Timer(this.components);
            this.tmToolTip = new System.Windows.Forms.Timer(this.components);
            this.tmRestoreSize = new System.Windows.Forms.Timer(this.components);
            this.cmAccess = new System.Windows.Forms.ContextMenu();
            this.ClientArea.SuspendLayout();
            this.panel8.SuspendLayout();
            this.pnStatus1.SuspendLayout();
            this.pnStatus2.SuspendLayout();
            this.pnStatus3.SuspendLayout();
            this.pnClient2.SuspendLayout();
            this.pnClient.SuspendLayout();
            this.pnCallog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCallog)).BeginInit();
            this.pnVoiceMail.SuspendLayout();
            this.pnGridVM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdVoiceMail)).BeginInit();
            this.pnLeft.SuspendLayout();
            this.pnPhones.SuspendLayout();
            this.pnPhonesTree.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Frame
            // 
            resources.ApplyResources(this.Frame, "Frame");
            // 
            // ClientArea
            // 
            this.ClientArea.Controls.Add(this.pnClient2);
            this.ClientArea.Controls.Add(this.panel8);
            resources.ApplyResources(this.ClientArea, "ClientArea");
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.pnStatus1);
            this.panel8.Controls.Add(this.pnStatus2);
            this.panel8.Controls.Add(this.pnStatus3);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // pnStatus1
            // 
            this.pnStatus1.BackColor = System.Drawing.Color.FromArgb(((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.pnStatus1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnStatus1.Controls.Add(this.txtStatus);
            resources.ApplyResources(this.pnStatus1, "pnStatus1");
            this.pnStatus1.Name = "pnStatus1";
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.ForeColor = System.Drawing.Color.Black;
            this.txtStatus.Name = "txtStatus";
            // 
            // pnStatus2
            // 
            this.pnStatus2.BackColor = System.Drawing.Color.FromArgb(((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.pnStatus2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnStatus2.Controls.Add(this.txtStatus2);
            resources.ApplyResources(this.pnStatus2, "pnStatus2");
            this.pnStatus2.ForeColor = System.Drawing.Color.Black;
            this.pnStatus2.Name = "pnStatus2";
            // 
            // txtStatus2
            // 
            this.txtStatus2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.txtStatus2, "txtStatus2");
            this.txtStatus2.ForeColor = System.Drawing.Color.White;
            this.txtStatus2.Name = "txtStatus2";
            // 
            // pnStatus3
            // 
            this.pnStatus3.BackColor = System.Drawing.Color.FromArgb(((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.pnStatus3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnStatus3.Controls.Add(this.pbProgress);
            resources.ApplyResources(this.pnStatus3, "pnStatus3");
            this.pnStatus3.Name = "pnStatus3";
            // 
            // pbProgress
            // 
            resources.ApplyResources(this.pbProgress, "pbProgress");
            this.pbProgress.Name = "pbProgress";
            // 
            // pnClient2
            // 
            this.pnClient2.Controls.Add(this.pnClient);
            this.pnClient2.Controls.Add(this.splitter2);
            this.pnClient2.Controls.Add(this.pnLeft);
            resources.ApplyResources(this.pnClient2, "pnClient2");
            this.pnClient2.Name = "pnClient2";
            // 
            // pnClient
            // 
            this.pnClient.BackColor = System.Drawing.Color.White;
            this.pnClient.Controls.Add(this.pnPhone);
            this.pnClient.Controls.Add(this.pnCallog);
            this.pnClient.Controls.Add(this.pnVoiceMail);
            resources.ApplyResources(this.pnClient, "pnClient");
            this.pnClient.Name = "pnClient";
            // 
            // pnPhone
            // 
            resources.ApplyResources(this.pnPhone, "pnPhone");
            this.pnPhone.Name = "pnPhone";
            // 
            // pnCallog
            // 
            this.pnCallog.Controls.Add(this.grdCallog);
            resources.ApplyResources(this.pnCallog, "pnCallog");
            this.pnCallog.Name = "pnCallog";
            // 
            // grdCallog
            // 
            this.grdCallog.BackColor = System.Drawing.Color.White;
            this.grdCallog.BackgroundColor = System.Drawing.Color.White;
            this.grdCallog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdCallog.CaptionVisible = false;
            this.grdCallog.DataMember = "";
            resources.ApplyResources(this.grdCallog, "grdCallog");
            this.grdCallog.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdCallog.Name = "grdCallog";
            this.grdCallog.ReadOnly = true;
            this.grdCallog.SelectionBackColor = System.Drawing.Color.FromArgb(((byte)(49)), ((byte)(106)), ((byte)(197)));
            this.grdCallog.SelectionColumn = "";
            this.grdCallog.CurrentCellChanged += new System.EventHandler(this.grdCallog_CurrentCellChanged);
            this.grdCallog.OnSelectionChanged += new System.EventHandler(this.grdCallog_OnSelectionChanged);
            this.grdCallog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdCallog_MouseDown);
            this.grdCallog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdCallog_MouseUp);
            this.grdCallog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdCallog_MouseMove);
            // 
            // pnVoiceMail
            // 
            this.pnVoiceMail.Controls.Add(this.pnGridVM);
            this.pnVoiceMail.Controls.Add(this.blVMailButtons);
            resources.ApplyResources(this.pnVoiceMail, "pnVoiceMail");
            this.pnVoiceMail.Name = "pnVoiceMail";
            // 
            // pnGridVM
            // 
            this.pnGridVM.BackColor = System.Drawing.Color.FromArgb(((byte)(193)), ((byte)(193)), ((byte)(193)));
            this.pnGridVM.Controls.Add(this.grdVoiceMail);
            resources.ApplyResources(this.pnGridVM, "pnGridVM");
            this.pnGridVM.Name = "pnGridVM";
            // 
            // grdVoiceMail
            // 
            this.grdVoiceMail.BackColor = System.Drawing.Color.White;
            this.grdVoiceMail.BackgroundColor = System.Drawing.Color.White;
            this.grdVoiceMail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdVoiceMail.CaptionVisible = false;
            this.grdVoiceMail.DataMember = "";
            resources.ApplyResources(this.grdVoiceMail, "grdVoiceMail");
            this.grdVoiceMail.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdVoiceMail.Name = "grdVoiceMail";
            this.grdVoiceMail.ReadOnly = true;
            this.grdVoiceMail.SelectionBackColor = System.Drawing.Color.FromArgb(((byte)(49)), ((byte)(106)), ((byte)(197)));
            this.grdVoiceMail.SelectionColumn = "";
            this.grdVoiceMail.CurrentCellChanged += new System.EventHandler(this.grdVoiceMail_CurrentCellChanged);
            this.grdVoiceMail.OnSelectionChanged += new System.EventHandler(this.grdVoiceMail_OnSelectionChanged);
            this.grdVoiceMail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdVoiceMail_MouseDown);
            this.grdVoiceMail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdVoiceMail_MouseUp);
            this.grdVoiceMail.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdVoiceMail_MouseMove);
            // 
            // blVMailButtons
            // 
            this.blVMailButtons.BackColor = System.Drawing.Color.FromArgb(((byte)(197)), ((byte)(218)), ((byte)(249)));
            this.blVMailButtons.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.blVMailButtons.DisabledColor = System.Drawing.Color.FromArgb(((byte)(182)), ((byte)(182)), ((byte)(182)));
            resources.ApplyResources(this.blVMailButtons, "blVMailButtons");
            this.blVMailButtons.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.blVMailButtons.EnableScrollBars = false;
            this.blVMailButtons.ForeColor = System.Drawing.Color.FromArgb(((byte)(51)), ((byte)(51)), ((byte)(51)));
            this.blVMailButtons.ImageArray = ((System.Collections.ArrayList)(resources.GetObject("blVMailButtons.ImageArray")));
            this.blVMailButtons.ImageHeight = 16;
            this.blVMailButtons.ImageWidth = 16;
            this.blVMailButtons.MultiColumn = true;
            this.blVMailButtons.Name = "blVMailButtons";
            this.blVMailButtons.SelectedColor = System.Drawing.Color.FromArgb(((byte)(251)), ((byte)(157)), ((byte)(0)));
            this.blVMailButtons.ShowImage = true;
            this.blVMailButtons.ShowShadowedText = true;
            this.blVMailButtons.ShowText = true;
            this.blVMailButtons.OnButtonClick += new FrontAssistant.ButtonListNotifyEvent(this.blVMailButtons_OnButtonClick);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // pnLeft
            // 
            this.pnLeft.BackColor = System.Drawing.Color.White;
            this.pnLeft.Controls.Add(this.pnPhones);
            this.pnLeft.Controls.Add(this.splitter1);
            this.pnLeft.Controls.Add(this.blWantTo);
            resources.ApplyResources(this.pnLeft, "pnLeft");
            this.pnLeft.Name = "pnLeft";
            // 
            // pnPhones
            // 
            this.pnPhones.Controls.Add(this.pnPhonesTree);
            this.pnPhones.Controls.Add(this.panel3);
            resources.ApplyResources(this.pnPhones, "pnPhones");
            this.pnPhones.Name = "pnPhones";
            // 
            // pnPhonesTree
            // 
            this.pnPhonesTree.Controls.Add(this.tvPhones);
            resources.ApplyResources(this.pnPhonesTree, "pnPhonesTree");
            this.pnPhonesTree.Name = "pnPhonesTree";
            // 
            // tvPhones
            // 
            this.tvPhones.AllowDrop = true;
            this.tvPhones.BackColor = System.Drawing.Color.White;
            this.tvPhones.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tvPhones, "tvPhones");
            this.tvPhones.ForeColor = System.Drawing.Color.FromArgb(((byte)(51)), ((byte)(51)), ((byte)(51)));
            this.tvPhones.HideSelection = false;
            this.tvPhones.ItemHeight = 16;
            this.tvPhones.Name = "tvPhones";
            this.tvPhones.Sorted = true;
            this.tvPhones.DragOver += new System.Windows.Forms.DragEventHandler(this.tvPhones_DragOver);
            this.tvPhones.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvPhones_DragEnter);
            this.tvPhones.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvPhones_DragDrop);
            this.tvPhones.DoubleClick += new System.EventHandler(this.tvPhones_DoubleClick);
            this.tvPhones.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvPhones_MouseUp);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((byte)(236)), ((byte)(233)), ((byte)(216)));
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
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
            this.blWantTo.DisabledColor = System.Drawing.Color.FromArgb(((byte)(177)), ((byte)(177)), ((byte)(177)));
            resources.ApplyResources(this.blWantTo, "blWantTo");
            this.blWantTo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.blWantTo.EnableScrollBars = true;
            this.blWantTo.ForeColor = System.Drawing.Color.FromArgb(((byte)(51)), ((byte)(51)), ((byte)(51)));
            this.blWantTo.ImageArray = ((System.Collections.ArrayList)(resources.GetObject("blWantTo.ImageArray")));
            this.blWantTo.ImageHeight = 16;
            this.blWantTo.ImageWidth = 16;
            this.blWantTo.Name = "blWantTo";
            this.blWantTo.SelectedColor = System.Drawing.Color.FromArgb(((byte)(251)), ((byte)(157)), ((byte)(0)));
            this.blWantTo.ShowImage = true;
            this.blWantTo.ShowShadowedText = false;
            this.blWantTo.ShowText = true;
            this.blWantTo.OnButtonClick += new FrontAssistant.ButtonListNotifyEvent(this.blWantTo_OnButtonClick);
            // 
            // cmPhones
            // 
            this.cmPhones.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miPhoneRemove,
            this.miPhoneDetails,
            this.menuItem1,
            this.miPhoneValidate});
            // 
            // miPhoneRemove
            // 
            this.miPhoneRemove.Index = 0;
            resources.ApplyResources(this.miPhoneRemove, "miPhoneRemove");
            this.miPhoneRemove.Click += new System.EventHandler(this.miPhoneRemove_Click);
            // 
            // miPhoneDetails
            // 
            this.miPhoneDetails.Index = 1;
            resources.ApplyResources(this.miPhoneDetails, "miPhoneDetails");
            this.miPhoneDetails.Click += new System.EventHandler(this.miPhoneDetails_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // miPhoneValidate
            // 
            this.miPhoneValidate.Index = 3;
            resources.ApplyResources(this.miPhoneValidate, "miPhoneValidate");
            this.miPhoneValidate.Click += new System.EventHandler(this.miPhoneValidate_Click);
            // 
            // imgActions
            // 
            this.imgActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgActions.ImageStream")));
            this.imgActions.TransparentColor = System.Drawing.Color.Transparent;
            this.imgActions.Images.SetKeyName(0, "");
            this.imgActions.Images.SetKeyName(1, "");
            this.imgActions.Images.SetKeyName(2, "");
            this.imgActions.Images.SetKeyName(3, "");
            this.imgActions.Images.SetKeyName(4, "");
            this.imgActions.Images.SetKeyName(5, "");
            this.imgActions.Images.SetKeyName(6, "");
            this.imgActions.Images.SetKeyName(7, "");
            this.imgActions.Images.SetKeyName(8, "");
            this.imgActions.Images.SetKeyName(9, "");
            // 
            // imgVoicemail
            // 
            this.imgVoicemail.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgVoicemail.ImageStream")));
            this.imgVoicemail.TransparentColor = System.Drawing.Color.Transparent;
            this.imgVoicemail.Images.SetKeyName(0, "");
            this.imgVoicemail.Images.SetKeyName(1, "");
            this.imgVoicemail.Images.SetKeyName(2, "");
            // 
            // imgCallog
            // 
            this.imgCallog.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCallog.ImageStream")));
            this.imgCallog.TransparentColor = System.Drawing.Color.Transparent;
            this.imgCallog.Images.SetKeyName(0, "");
            this.imgCallog.Images.SetKeyName(1, "");
            this.imgCallog.Images.SetKeyName(2, "");
            this.imgCallog.Images.SetKeyName(3, "");
            this.imgCallog.Images.SetKeyName(4, "");
            this.imgCallog.Images.SetKeyName(5, "");
            this.imgCallog.Images.SetKeyName(6, "");
            this.imgCallog.Images.SetKeyName(7, "");
            this.imgCallog.Images.SetKeyName(8, "");
            this.imgCallog.Images.SetKeyName(9, "");
            this.imgCallog.Images.SetKeyName(10, "");
            this.imgCallog.Images.SetKeyName(11, "");
            this.imgCallog.Images.SetKeyName(12, "");
            this.imgCallog.Images.SetKeyName(13, "");
            // 
            // tmValidatePhone
            // 
            this.tmValidatePhone.Interval = 300;
            this.tmValidatePhone.Tick += new System.EventHandler(this.tmValidatePhone_Tick);
            // 
            // tmToolTip
            // 
            this.tmToolTip.Interval = 400;
            this.tmToolTip.Tick += new System.EventHandler(this.tmToolTip_Tick);
            // 
            // tmRestoreSize
            // 
            this.tmRestoreSize.Interval = 3000;
            this.tmRestoreSize.Tick += new System.EventHandler(this.tmRestoreSize_Tick);
            // 
            // FormModuleAccess
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormModuleAccess";
            this.YSize = 286;
            this.OnModuleVisibleChanged += new FrontAssistant.FormModuleChangedEventHandler(this.FormModuleAccess_OnModuleVisibleChanged);
            this.OnModuleActiveChanged += new System.EventHandler(this.FormModuleAccess_OnModuleActiveChanged);
            this.ClientArea.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.pnStatus1.ResumeLayout(false);
            this.pnStatus2.ResumeLayout(false);
            this.pnStatus3.ResumeLayout(false);
            this.pnClient2.ResumeLayout(false);
            this.pnClient.ResumeLayout(false);
            this.pnCallog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCallog)).EndInit();
            this.pnVoiceMail.ResumeLayout(false);
            this.pnGridVM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdVoiceMail)).EndInit();
            this.pnLeft.ResumeLayout(false);
            this.pnPhones.ResumeLayout(false);
            this.pnPhonesTree.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initialization
		/// </summary>
		/// <param name="strInitParams"></param>
		/// <returns></returns>
		public override bool Init(string strInitParams)
		{
			LogDebug("Enter", true, strInitParams);

			// Create audio player
			m_player = new PlayerDll();
			// The player events keep the transport buttons and the status text in step with
			// playback, as it starts, stops or pauses.
			m_player.OnStart        += new EventHandler(m_player_OnStart);
			m_player.OnStop         += new EventHandler(m_player_OnStop);
			m_player.OnPaused       += new EventHandler(m_player_OnPaused);

			// Starts the action panel with Remove Phone and Details present but disabled, because
			// nothing is selected yet.
			DefaultActions();

			// Settings
			if( Settings != null )
            {
                // Panel widths saved per module name, defaulting to 200 and 350. Uninit writes
                // them back.
                blWantTo.Width  = Settings.ReadInteger(this.Name, "blWantTo", 200);
                pnLeft.Width    = Settings.ReadInteger(this.Name, "pnLeft", 350);
            }

			// Must run before the AddButton calls below, because their image arguments are
			// positions in the arrays filled here.
			LoadImageArrays();

			// The transport buttons start disabled. UpdateVMButtons and the player events enable
			// them once a message is current or playing.
			blVMailButtons.Clear();
			blVMailButtons.AddButton(MultiLang.ml.ml_string(309, "Play"),  ACTION_VM_PLAY, IMAGE_PLAY);
			blVMailButtons.AddButton(MultiLang.ml.ml_string(310, "Pause"), ACTION_VM_PAUSE, IMAGE_PAUSE);
			blVMailButtons.AddButton(MultiLang.ml.ml_string(311, "Stop"),  ACTION_VM_STOP, IMAGE_STOP);
			blVMailButtons.AddButton(MultiLang.ml.ml_string(312, "Rewind"), ACTION_VM_REWIND, IMAGE_REWIND);
			blVMailButtons.AddButton(MultiLang.ml.ml_string(313, "Fast forward"), ACTION_VM_FF, IMAGE_FORWARD);
			blVMailButtons.EnableAllButtons(false);
            blVMailButtons.Visible = Options.Access.bEnableVMPlay;

			// Port SDK
			m_portalSDK = m_modCallControl.DBAgentConnection;

			// Init grids
			InitVMGrid();
			// Both grids get their table style here. _UpdateUI below writes TableStyles[0] of each
			// grid, so it has to run after these two calls.
			InitCallogGrid();

			_UpdateUI();

			// Monitored VM list
			MonitoredVmails_Load();

			LogDebug("Leave");

			// Init reports whatever the base class returns once the module's own setup is done.
			return base.Init(strInitParams);
		}

		/// <summary>
		/// LoadImageArrays
		/// </summary>
		private void LoadImageArrays()
		{
			// The order of these Add calls is the contract behind the IMAGE_* values. Images
			// prefixed with this.Name are looked up under the module's own name, the rest under
			// shared names.
			blWantTo.ImageArray.Clear();
			blWantTo.ImageArray.Add(ImageMgr.GetImage("Phones.removephone.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage("Directory.refresh.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".save.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage("Directory.call.png"));
			blWantTo.ImageArray.Add(ImageMgr.GetImage("Phones.details.png"));
            blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".password.png"));
            blWantTo.ImageArray.Add(ImageMgr.GetImage(this.Name + ".iforward_vm.png"));

            blVMailButtons.ImageArray.Clear();
            blVMailButtons.ImageArray.Add(ImageMgr.GetImage(this.Name + ".vm_play.png"));
            blVMailButtons.ImageArray.Add(ImageMgr.GetImage(this.Name + ".vm_pause.png"));
            blVMailButtons.ImageArray.Add(ImageMgr.GetImage(this.Name + ".vm_stop.png"));
            blVMailButtons.ImageArray.Add(ImageMgr.GetImage(this.Name + ".vm_rewind.png"));
            blVMailButtons.ImageArray.Add(ImageMgr.GetImage(this.Name + ".vm_forward.png"));
		}

		/// <summary>
		/// UnInitialization
		/// </summary>
		public override bool QueryUninit()
		{
			// Returns false while the player is still playing, so a caller that asks first can
			// hold off Uninit. With no player it always allows it.
			return
				(m_player == null) ? true :
				(!m_player.IsPlaying());
		}

		public override void Uninit()
		{
			string strDebugID = LogDebug("Enter");

			// Stores the comma list of monitored extensions. This has to happen before tvPhones is
			// cleared below, because GetMonitoredDeviceList reads the tree.
			PortalSDKOptions options = new PortalSDKOptions(strDebugID, "Failed to store monitored Voice Mail list");
			m_modDirectory.DBAgent_WriteField(ref options,
												"ConsoleData_MonitoredVoiceMails",
												GetMonitoredDeviceList());

			// Settings
			if( Settings != null )
            {
                // Saved under the same keys that Init reads.
                Settings.Write(this.Name, "blWantTo", blWantTo.Width);
                Settings.Write(this.Name, "pnLeft", pnLeft.Width);
            }
			if( m_player != null )
			{
				// Close comes before Dispose, and the field is nulled afterwards so
				// UpdateVMButtons and QueryUninit see no player.
				m_player.Close();
				m_player.Dispose();
				m_player = null;
			}

			// The clears are wrapped in load mode so that the bound grids are updated once rather
			// than for each removed row.
			m_tableCallog.BeginLoadData();
			m_tableCallog.Clear();
			m_tableCallog.EndLoadData();

			m_tableVM.BeginLoadData();
			m_tableVM.Clear();
			m_tableVM.EndLoadData();

			// The selection handler is detached while nodes are cleared, so AfterSelect cannot try
			// to load grids for nodes that are being removed.
			tvPhones.AfterSelect -= m_OnPhoneSelected;
			tvPhones.Nodes.Clear();
            tvPhones.AfterSelect += m_OnPhoneSelected;

			pnCallog.Visible = false;
			pnVoiceMail.Visible = false;
			pnPhone.Visible = false;

			// Drops all action buttons and context menu items. Init's DefaultActions builds them
			// again.
			blWantTo.Clear();
            cmAccess.MenuItems.Clear();

			base.Uninit();

			LogDebug(strDebugID, "Leave");
		}

		/// <summary>
		/// Called when options must be loaded
		/// </summary>
		public override void OnOptionsLoad(dlgApplicationOptions dlg)
		{
		}

		/// <summary>
		/// OnOptionsChanged
		/// </summary>
		public override void OnOptionsChanged(dlgApplicationOptions dlg)
		{
			// Update UI
			_UpdateUI();
            // Repaints both grids so that their column styles draw with the new options.
            grdVoiceMail.Invalidate();
            grdCallog.Invalidate();
			blVMailButtons.Visible = Options.Access.bEnableVMPlay;
		}

		/// <summary>
		/// _UpdateUI
		/// </summary>
		private void _UpdateUI()
		{
			// PanelSize 0 to 3 gives row and tree item heights of 20, 24, 30 and 36. Any other
			// value leaves the current heights in place.
			switch (Options.Global.PanelSize)
			{
				case 0:
					grdVoiceMail.TableStyles[0].PreferredRowHeight = 20;
                    grdCallog.TableStyles[0].PreferredRowHeight = 20;
                    tvPhones.ItemHeight = 20;
					break;
				case 1:
                    grdVoiceMail.TableStyles[0].PreferredRowHeight = 24;
                    grdCallog.TableStyles[0].PreferredRowHeight = 24;
                    tvPhones.ItemHeight = 24;
					break;
				case 2:
                    grdVoiceMail.TableStyles[0].PreferredRowHeight = 30;
                    grdCallog.TableStyles[0].PreferredRowHeight = 30;
                    tvPhones.ItemHeight = 30;
					break;
				case 3:
                    grdVoiceMail.TableStyles[0].PreferredRowHeight = 36;
                    grdCallog.TableStyles[0].PreferredRowHeight = 36;
                    tvPhones.ItemHeight = 36;
					break;
			}

            // Grid and tree fonts by PanelSize: 9, 11, 12 and 16 point. fontSize then also sizes
            // the bold font built below.
            float fontSize = 0f;
            switch (Options.Global.PanelSize)
            {
                case 0:
                    fontSize = 9;
                    grdVoiceMail.Font = new Font("Tahoma", fontSize);
                    grdCallog.Font = new Font("Tahoma", fontSize);
                    tvPhones.Font = new Font("Tahoma", fontSize);
                    break;
                case 1:
                    fontSize = 11;
                    grdVoiceMail.Font = new Font("Tahoma", fontSize);
                    grdCallog.Font = new Font("Tahoma", fontSize);
                    tvPhones.Font = new Font("Tahoma", fontSize);
                    break;
                case 2:
                    fontSize = 12;
                    grdVoiceMail.Font = new Font("Tahoma", fontSize);
                    grdCallog.Font = new Font("Tahoma", fontSize);
                    tvPhones.Font = new Font("Tahoma", fontSize);
                    break;
                case 3:
                    fontSize = 16;
                    grdVoiceMail.Font = new Font("Tahoma", fontSize);
                    grdCallog.Font = new Font("Tahoma", fontSize);
                    tvPhones.Font = new Font("Tahoma", fontSize);
                    break;
            }

            // The old instance is kept because _ReplaceNewMessagesFont finds bold Inbox nodes by
            // reference. For example, moving to PanelSize 2 swaps every node that held the
            // previous bold font for a 12 point bold one.
            Font oldFont = m_NewFont;
            m_NewFont = new Font("Tahoma", fontSize, FontStyle.Bold);
            _ReplaceNewMessagesFont(tvPhones.Nodes, oldFont, m_NewFont);

            // PanelStyle 0 and 1 show images only, 2 shows text only, and 3 shows both, on both
            // button lists.
            switch (Options.Global.PanelStyle)
            {
                case 0:
                case 1:
                    blWantTo.ShowImage = true;
                    blWantTo.ShowText = false;
                    blVMailButtons.ShowImage = true;
                    blVMailButtons.ShowText = false;
                    break;
                case 2:
                    blWantTo.ShowImage = false;
                    blWantTo.ShowText = true;
                    blVMailButtons.ShowImage = false;
                    blVMailButtons.ShowText = true;
                    break;
                case 3:
                    blWantTo.ShowImage = true;
                    blWantTo.ShowText = true;
                    blVMailButtons.ShowImage = true;
                    blVMailButtons.ShowText = true;
                    break;
            }

            // PanelStyle 1 always uses the largest button sizes (case 3). Otherwise PanelSize
            // picks them. fontSize is reused here for the buttons, so PanelSize 0 with PanelStyle
            // 1 gives 9 point grids and 16 point bold buttons. MinExtra grows with ItemHeight so
            // the splitter keeps room for the button list.
            switch ((Options.Global.PanelStyle == 1) ? 3 : Options.Global.PanelSize)
            {
                case 0:
                    splitter1.MinExtra = 28;
                    blWantTo.ImageHeight = 16;
                    blWantTo.ImageWidth = 16;
                    blWantTo.ItemHeight = 22;
                    blVMailButtons.ImageHeight = 16;
                    blVMailButtons.ImageWidth = 16;
                    blVMailButtons.ItemHeight = 22;
                    fontSize = 10;
                    break;
                case 1:
                    splitter1.MinExtra = 32;
                    blWantTo.ImageHeight = 18;
                    blWantTo.ImageWidth = 18;
                    blWantTo.ItemHeight = 28;
                    blVMailButtons.ImageHeight = 18;
                    blVMailButtons.ImageWidth = 18;
                    blVMailButtons.ItemHeight = 28;
                    fontSize = 11;
                    break;
                case 2:
                    splitter1.MinExtra = 36;
                    blWantTo.ImageHeight = 22;
                    blWantTo.ImageWidth = 22;
                    blWantTo.ItemHeight = 32;
                    blVMailButtons.ImageHeight = 22;
                    blVMailButtons.ImageWidth = 22;
                    blVMailButtons.ItemHeight = 32;
                    fontSize = 12;
                    break;
                case 3:
                    splitter1.MinExtra = 38;
                    blWantTo.ImageHeight = 24;
                    blWantTo.ImageWidth = 24;
                    blWantTo.ItemHeight = 36;
                    blVMailButtons.ImageHeight = 24;
                    blVMailButtons.ImageWidth = 24;
                    blVMailButtons.ItemHeight = 36;
                    fontSize = 16;
                    break;
            }
			blWantTo.Font = new Font("Tahoma", fontSize, FontStyle.Bold);
			blVMailButtons.Font = new Font("Tahoma", fontSize, FontStyle.Bold);
		}

        /// <summary>
        /// Depth-first walk over the whole tree. Font does not overload ==, so the test matches
        /// only nodes holding exactly the old instance, and nodes with other or null fonts are left
        /// alone.
        /// </summary>
        private void _ReplaceNewMessagesFont(TreeNodeCollection Nodes, Font fntOld, Font fntNew)
        {
            for (int i = 0; i < Nodes.Count; i++)
            {
                if (Nodes[i].NodeFont == fntOld)
                    Nodes[i].NodeFont = fntNew;
                _ReplaceNewMessagesFont(Nodes[i].Nodes, fntOld, fntNew);
            }
        }

		/// <summary>
		/// InitCalllogGrid
		/// </summary>
		private void InitCallogGrid()
		{
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			// Binds this style to m_tableCallog through its table name.
			tableStyle.MappingName = m_tableCallog.ToString();
			tableStyle.AllowSorting = true;
			tableStyle.AlternatingBackColor = Color.FromArgb(236, 242, 253);
			tableStyle.BackColor = Color.White;
			tableStyle.GridLineColor = Color.White;
			tableStyle.SelectionBackColor = Color.FromArgb(49, 106, 197);
			tableStyle.HeaderBackColor = Color.FromArgb(236, 233, 216);
			tableStyle.PreferredRowHeight = 20;

			// Just to have some space for the grid lines
			tableStyle.RowHeaderWidth = 30;

			// We don't want the row headers to be visible
			tableStyle.RowHeadersVisible = false;

			// If the table has column headers, they should only be visible at the top of the columns
			tableStyle.ColumnHeadersVisible = true;

			tableStyle.ReadOnly = true;
			tableStyle.HeaderFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));

			// Column order and types here define what ShowCallog writes. _Select holds the strings
			// "True" or "False" to match the select style below, and _Direction is typed
			// CallLogRecordType so that grdCallog_MouseMove can cast it back.
			m_tableCallog.Columns.Clear();
			m_tableCallog.Columns.Add("_Select",           typeof(string));
			m_tableCallog.Columns.Add("_Direction",     typeof(CallLogRecordType));
			m_tableCallog.Columns.Add("_Name",             typeof(string));
			m_tableCallog.Columns.Add("_Number",         typeof(string));
			m_tableCallog.Columns.Add("_Time",             typeof(string));
			m_tableCallog.Columns.Add("_Length",         typeof(string));
			m_tableCallog.Columns.Add("_Info",             typeof(string));
			m_tableCallog.Columns.Add("_ID",             typeof(string));

			// Handle the selection column
			csLogSelect.MappingName = "_Select";
			csLogSelect.HeaderText = MultiLang.ml.ml_string(255, "Select");
			csLogSelect.Alignment = HorizontalAlignment.Center;
			csLogSelect.ReadOnly = false;
			csLogSelect.Width = 50;
			csLogSelect.AllowNull = false;
			// The check box column reads and writes bool.TrueString and bool.FalseString. That is
			// why the action code compares _Select against true.ToString(). A null counts as
			// false.
			csLogSelect.FalseValue = bool.FalseString;
			csLogSelect.TrueValue  = bool.TrueString;    
			csLogSelect.NullValue  = bool.FalseString;
			// grdCallog.SelectionColumn is then pointed at this mapping, so the grid knows which
			// column marks rows as checked.
			tableStyle.GridColumnStyles.Add(csLogSelect);

			// Selection column string
			grdCallog.SelectionColumn = csLogSelect.MappingName;

			// Image column
			csLogDirection = new CallogColumn(this);
			// The direction column is drawn by CallogColumn, which receives this form. That gives
			// it access to CallogImages.
			csLogDirection.MappingName = "_Direction";
			csLogDirection.HeaderText = MultiLang.ml.ml_string(314, "Direction");
			csLogDirection.Alignment = HorizontalAlignment.Center;
			csLogDirection.Width = 150;
			tableStyle.GridColumnStyles.Add(csLogDirection);

			// Name
			csLogName = new CallogColumn(this);
			csLogName.MappingName = "_Name";
			csLogName.HeaderText = MultiLang.ml.ml_string(186, "Name");
			csLogName.Alignment = HorizontalAlignment.Left;
			csLogName.Width = 200;
			tableStyle.GridColumnStyles.Add(csLogName);

			// Number
			csLogNumber = new CallogColumn(this);
			csLogNumber.MappingName = "_Number";
			csLogNumber.HeaderText = MultiLang.ml.ml_string(315, "Number");
			csLogNumber.Alignment = HorizontalAlignment.Left;
			csLogNumber.Width = 100;
			tableStyle.GridColumnStyles.Add(csLogNumber);

			// Time
			csLogTime = new CallogColumn(this);
			csLogTime.MappingName = "_Time";
			csLogTime.HeaderText = MultiLang.ml.ml_string(316, "Date/Time");
			csLogTime.Alignment = HorizontalAlignment.Right;
			csLogTime.Width = 150;
			tableStyle.GridColumnStyles.Add(csLogTime);

			// Duration
			csLogLength = new CallogColumn(this);
			csLogLength.MappingName = "_Length";
			csLogLength.HeaderText = MultiLang.ml.ml_string(317, "Duration");
			csLogLength.Alignment = HorizontalAlignment.Right;
			csLogLength.Width = 100;
			tableStyle.GridColumnStyles.Add(csLogLength);

            // "Info"
			csLogInfo = new CallogColumn(this);
			csLogInfo.MappingName = "_Info";
			csLogInfo.HeaderText = MultiLang.ml.ml_string(268, "Info");
			csLogInfo.Alignment = HorizontalAlignment.Left;
			csLogInfo.Width = 300;
			tableStyle.GridColumnStyles.Add(csLogInfo);

			// Handle the ID column
			csLogID = new CallogColumn(this);
			csLogID.MappingName = "_ID";
			// Width 0 hides the ID column. The column still exists in the table, so rows keep
			// their _ID for delete and reselect.
			csLogID.Width = 0;
			tableStyle.GridColumnStyles.Add(csLogID);

			// Bind the grid
			grdCallog.TableStyles.Clear();
			// The style is added before SetDataBinding, so the grid shows the styled columns from
			// its first paint.
			grdCallog.TableStyles.Add(tableStyle);
			grdCallog.SetDataBinding(m_tableCallog, "");
			grdCallog.CaptionVisible = false;
		}

		/// <summary>
		/// InitVMGrid
		/// </summary>
		private void InitVMGrid()
		{
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.MappingName = m_tableVM.ToString();
			tableStyle.AllowSorting = true;
			tableStyle.AlternatingBackColor = Color.FromArgb(236, 242, 253);
			tableStyle.BackColor = Color.White;
			tableStyle.GridLineColor = Color.White;
			tableStyle.SelectionBackColor = Color.FromArgb(49, 106, 197);
			tableStyle.HeaderBackColor = Color.FromArgb(236, 233, 216);
			tableStyle.PreferredRowHeight = 20;

			// Just to have some space for the grid lines
			tableStyle.RowHeaderWidth = 30;

			// We don't want the row headers to be visible
			tableStyle.RowHeadersVisible = false;

			// If the table has column headers, they should only be
			// visible at the top of the columns 
			tableStyle.ColumnHeadersVisible = true;

			tableStyle.ReadOnly = true;
			tableStyle.HeaderFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));

			// Same layout as the call log table. The difference is that _Type is a uint of flag
			// bits built in ShowVoiceMail (1 private, 2 seen, 4 urgent), and there is no info
			// column.
			m_tableVM.Columns.Clear();
			m_tableVM.Columns.Add("_Select", typeof(string));
			m_tableVM.Columns.Add("_Type", typeof(uint));
			m_tableVM.Columns.Add("_Name", typeof(string));
			m_tableVM.Columns.Add("_Number", typeof(string));
			m_tableVM.Columns.Add("_Time", typeof(string));
			m_tableVM.Columns.Add("_Length", typeof(string));
			m_tableVM.Columns.Add("_ID", typeof(string));

			// Handle the selection column
			csSelect.MappingName = "_Select";
			csSelect.HeaderText = MultiLang.ml.ml_string(255, "Select");
			csSelect.Alignment = HorizontalAlignment.Center;
			csSelect.ReadOnly = false;
			csSelect.Width = 50;
			// As in the call log grid, the check box column stores "True" or "False" strings and
			// treats null as false.
			csSelect.AllowNull = false;
			csSelect.FalseValue = bool.FalseString;
			csSelect.TrueValue  = bool.TrueString;    
			csSelect.NullValue  = bool.FalseString;
			tableStyle.GridColumnStyles.Add(csSelect);

			// Selection column string
			grdVoiceMail.SelectionColumn = csSelect.MappingName;

			// Image column
			csType = new VoiceMailColumn(this);
			csType.MappingName = "_Type";
			csType.HeaderText = MultiLang.ml.ml_string(266, "Type");
			csType.Alignment = HorizontalAlignment.Left;
			csType.Width = 150;
			tableStyle.GridColumnStyles.Add(csType);

			// Name
			csName = new VoiceMailColumn(this);
			csName.MappingName = "_Name";
			csName.HeaderText = MultiLang.ml.ml_string(186, "Name");
			csName.Alignment = HorizontalAlignment.Left;
			csName.Width = 200;
			tableStyle.GridColumnStyles.Add(csName);

			// Number
			csNumber = new VoiceMailColumn(this);
			csNumber.MappingName = "_Number";
			csNumber.HeaderText = MultiLang.ml.ml_string(315, "Number");
			csNumber.Alignment = HorizontalAlignment.Left;
			csNumber.Width = 100;
			tableStyle.GridColumnStyles.Add(csNumber);

			// Time
			csTime = new VoiceMailColumn(this);
			csTime.MappingName = "_Time";
			csTime.HeaderText = MultiLang.ml.ml_string(318, "Time Received") + " ";
			csTime.Alignment = HorizontalAlignment.Right;
			csTime.Width = 150;
			tableStyle.GridColumnStyles.Add(csTime);

			// Duration
			csLength = new VoiceMailColumn(this);
			csLength.MappingName = "_Length";
			csLength.HeaderText = MultiLang.ml.ml_string(317, "Duration") + " ";
			csLength.Alignment = HorizontalAlignment.Right;
			csLength.Width = 100;
			tableStyle.GridColumnStyles.Add(csLength);

			// Handle the ID column
			csID = new VoiceMailColumn(this);
			csID.MappingName = "_ID";
			// Hidden ID column. It carries the message ID that delete, save, forward and playback
			// send to the server.
			csID.Width = 0;
			tableStyle.GridColumnStyles.Add(csID);

			// Bind the grid
			grdVoiceMail.TableStyles.Clear();
			grdVoiceMail.TableStyles.Add(tableStyle);
			// Binds m_tableVM itself with an empty member, so the rows reach the grid through the
			// table's DefaultView.
			grdVoiceMail.SetDataBinding(m_tableVM, "");
			grdVoiceMail.CaptionVisible = false;
		}

		/// <summary>
		/// MonitoredVmails_Save
		/// </summary>
		private void MonitoredVmails_Save()
		{
			// Get monitored device list
			string strList = GetMonitoredDeviceList();
		}
		/// <summary>
		/// MonitoredVmails_Load
		/// </summary>
		private void MonitoredVmails_Load()
		{
			string strDebugID = LogDebug("Enter");

			PortalSDKOptions options = new PortalSDKOptions(strDebugID, "Unable to load monitored Voice Mails");
			// Load errors are shown in a dialog, except the InvalidID code, which is named as
			// suppressed.
			options.ShowErrorDialog = true;
			options.SupressError = PortalExceptionCodes.Code.InvalidID.ToString();
			string strList = m_modDirectory.DBAgent_ReadField(ref options, "ConsoleData_MonitoredVoiceMails");
			// On a failed read the tree stays empty and nothing further is tried.
			if( options.ExceptionThrown )
			{
				LogDebug(strDebugID, "Leave. Error");
				return;
			}

			if( (strList == null) ||
				(strList.Length == 0) )
			{
				LogDebug(strDebugID, "Leave. Empty list");
				return;
			}

			// Empty entries are dropped, so a stored value such as "101,,205," adds only 101 and
			// 205.
			string []strArray = strList.Split(',');
			ArrayList alDevices = new ArrayList();
			for(int iLoop = 0; iLoop < strArray.Length; ++iLoop)
			{
				if( strArray[iLoop].Length > 0 )
					alDevices.Add(strArray[iLoop]);
			}

			if( alDevices.Count > 0 )
				AddPhonesToList(alDevices);

			LogDebug(strDebugID, "Leave");
		}

		/// <summary>
		/// Joins the Extension of each root node tagged TAccessPhone with commas, for example
		/// "101,205". Account child nodes are never included because only the top level is scanned.
		/// The result is the format that MonitoredVmails_Load splits.
		/// </summary>
		public string GetMonitoredDeviceList()
		{
			string strList = "";

			for(int iLoop = 0; iLoop < tvPhones.Nodes.Count; ++iLoop)
			{
				TreeNode node = tvPhones.Nodes[iLoop];
				if( node.Tag is TAccessPhone )
				{
					string strDirectoryID = ((TAccessPhone)node.Tag).Extension;

					if( strList.Length > 0 )
						strList += ",";

					strList += strDirectoryID;
				}
			}

			return strList;
		}

		/// <summary>
		/// DefaultActions -
		/// Sets the action panel to its default state
		/// </summary>
		private void DefaultActions()
		{
			// Clearing first removes any Refresh, Call, Delete, Save or Forward buttons left over
			// from the previous folder selection.
			blWantTo.Clear();
			blWantTo.AddButton(MultiLang.ml.ml_string(288, "Remove Phone"), ACTION_REMOVE_PHONE, IMAGE_REMOVE);
			blWantTo.AddButton(MultiLang.ml.ml_string(319, "Details"), ACTION_DETAILS, IMAGE_DETAILS);
			blWantTo.EnableAllButtons(false);
		}

		///////////////////////////////////////////////////////////////////
		/// @fn OnAddPhones
		/// @brief Directory wants to add selection to list
		///
		/// @param sender
		/// @param DirectoryAddEntriesEvent ev
		public  void OnAddPhones(object sender, DirectoryAddEntriesEvent ev)
		{
			// Shared entry for the directory module's add event and for drag and drop. Both hand
			// over a list of extension strings.
			AddPhonesToList(ev.alExtensions);
		}

		/// <summary>
		/// AddPhonesToList
		/// </summary>
		/// <param name="alExtensions"></param>
		private void AddPhonesToList(ArrayList alExtensions)
		{
			// Returns before redraw is switched off, so an empty call never needs the restore
			// timer.
			if( (alExtensions == null) || 
				(alExtensions.Count == 0) )
				return;

            try
            {

            // Shrink in case the list gets really long...
            WinUtils.SendMessage(pnClient2.Handle, WinUtils.WM_SETREDRAW, 0, 0);
            // Widths are saved, then shrunk to 185 and 141 while the tree loads.
            // tmRestoreSize_Tick restores them together with redraw.
            m_nWidth1 = pnLeft.Width;
            m_nWidth2 = blWantTo.Width;
            pnLeft.Width = 185;
            blWantTo.Width = 141;

            // Paired with EndUpdate in tmRestoreSize_Tick, not here, so the tree stays frozen
            // until the timer fires.
            tvPhones.BeginUpdate();

			// Iterate through list of ids
            for (int iLoop = 0; iLoop < alExtensions.Count; ++iLoop)
			{
				string strExtension = (string)alExtensions[iLoop];

				// Root phone directory - Look for duplicates
				bool bDupFound = false;
                // Duplicates are found by comparing against the text of each root node, which is
                // the extension exactly as it was added. A duplicate triggers a warning instead of
                // a second node.
                for (int iLoop2 = 0; iLoop2 < tvPhones.Nodes.Count; ++iLoop2)
				{
                    if (tvPhones.Nodes[iLoop2].Text == strExtension)
					{
						bDupFound = true;
						break;
					}
				}
				if( bDupFound )
				{
					MessageAlert.Show(this.Name,
										"ConfirmAddDupPhones",
										string.Format(MultiLang.ml.ml_string(321, "The phone {0} is already in your VM/Logs list"), strExtension),
										MultiLang.ml.ml_string(272, "Warning"),
										MessageBoxButtons.OK,
										DialogResult.OK);
					Options.Load();
				}
				else
				{
					// Add to dialog
					TreeNode node = tvPhones.Nodes.Add(strExtension);

					// Create add panel
					TAccessPhone info = new TAccessPhone();
					info.Extension = strExtension;
					// May be null when the directory has no entry. CheckVMAccounts tries the
					// lookup again when the phone signs in.
					info.DirectoryEntry = m_modDirectory.LookUpDirectoryEntryByExt(info.Extension);

                    // Builds the number used to sign in. With UseFullDID, or when the extension
                    // already contains "x", the extension is used as is. Otherwise the part of
                    // LoginPhone before any "x" is prefixed, so LoginPhone "1000x12" and extension
                    // "34" give "1000x34". Without a call control module the extension is used
                    // alone.
                    if (Options.Global.UseFullDID)
                    {
                        info.Phone = info.Extension;
                    }
                    else
                    {
                        if (m_modCallControl != null)
                        {
                            if (info.Extension.Contains("x"))
                                info.Phone = info.Extension;
                            else
                            {
                                string str = m_modCallControl.LoginPhone;
                                if (str.Contains("x"))
                                    str = str.Split('x')[0];
                                info.Phone = str + "x" + info.Extension;
                            }
                        }
                        else
                            info.Phone = info.Extension;
                    }

					// The tag type is how every other handler tells a phone node from a folder
					// node, so the node only becomes a phone once this is set.
					node.Tag = info;
				}
			}

            // The timer fires 300 ms after the load and restores the widths, redraw and tree
            // updates. The catch below starts it as well, so the tree and panel are restored
            // after an exception too.
            tmRestoreSize.Interval = 300;
            tmRestoreSize.Enabled = true;
            }
            catch (Exception e)
            {
                tmRestoreSize.Interval = 300;
                tmRestoreSize.Enabled = true;
                MessageBox.Show(e.ToString() + " ---- " + e.StackTrace);
            }
		}

		/// <summary>
		/// CheckVMAccounts
		/// </summary>
		/// <param name="apInfo"></param>
		/// <param name="ndParent"></param>
		private void CheckVMAccounts(TAccessPhone apInfo, TreeNode ndParent)
		{
			string strDebugID = LogDebug("Enter");

			// Create new nodes with info incase a phone has multiple voice mail accounts
			try
			{
                // Repeats the directory lookup in case it failed when the phone was added.
                if( apInfo.DirectoryEntry == null )
                    apInfo.DirectoryEntry = m_modDirectory.LookUpDirectoryEntryByExt(apInfo.Extension);

				PortalSDKOptions options = new PortalSDKOptions(strDebugID, "Failed to get number of Voice Mail accounts");
				// The account count decides the children. With 0, only a Call log node is added.
				// With 1, Call log, VM Inbox and VM Saved are added for account 0. A count of 2 or
				// more reaches default.
				int iCount = m_portalSDK.GetNumberOfVMAccounts(ref options, apInfo.User);
                switch (iCount)
                {
                    case 0:
                        // Create new nodes for user
                        ndParent.Nodes.Add(MultiLang.ml.ml_string(823, "Call log")).Tag = new TAccessCallog();
                        break;
                    case 1:
                        // Create new nodes for user
                        ndParent.Nodes.Add(MultiLang.ml.ml_string(823, "Call log")).Tag = new TAccessCallog();
                        ndParent.Nodes.Add(MultiLang.ml.ml_string(368, "VM Inbox")).Tag = new TAccessVoiceMail(false, 0);
                        ndParent.Nodes.Add(MultiLang.ml.ml_string(822, "VM Saved")).Tag = new TAccessVoiceMail(true, 0);
                        break;
                    // With multi-account access on, each account gets its own child node carrying
                    // Inbox and Saved for its index. For example, a count of 3 gives accounts 0, 1
                    // and 2, and the first name is marked with "*". A negative count also lands
                    // here, and the loop then adds nothing. With the option off, the
                    // single-account layout is used.
                    default:
                        // Create new nodes if allow multi voice mail access
                        if (Options.Access.bEnableMultiVM)
                        {
                            // From here on, a failure is reported with the account-name message
                            // instead of the count message.
                            options.UserError = "Failed to get Voice Mail account name";
                            for (int iLoop = 0; iLoop < iCount; iLoop++)
                            {
                                // Read account name
                                string strName = m_portalSDK.GetVMAccountName(ref options, apInfo.User, iLoop);
                                if( iLoop == 0 )
                                    strName += "*";

                                // We have phone for this..
                                TreeNode accountNode = ndParent.Nodes.Add(strName);
					            // Account nodes are tagged TAccessPhone with the parent's User,
					            // Phone and DirectoryEntry and with the account name as Extension.
					            // Folder handlers read node.Parent.Tag as TAccessPhone, so they
					            // work at either depth.
					            TAccessPhone accountInfo = new TAccessPhone();
                                accountInfo.Extension = strName;
                                accountInfo.Phone = apInfo.Phone;
						        accountInfo.User = apInfo.User;
						        accountInfo.DirectoryEntry = apInfo.DirectoryEntry;

					            // Only the first account node gets a Call log child. Call logs are
					            // read per user, not per account.
					            if( iLoop == 0 )
                                    accountNode.Nodes.Add(MultiLang.ml.ml_string(823, "Call log")).Tag = new TAccessCallog();
                                accountNode.Nodes.Add(MultiLang.ml.ml_string(368, "VM Inbox")).Tag = new TAccessVoiceMail(false, iLoop);
                                accountNode.Nodes.Add(MultiLang.ml.ml_string(822, "VM Saved")).Tag = new TAccessVoiceMail(true, iLoop);
                                accountNode.Tag = accountInfo;
                            }
                        }
                        else
                        {
                            // Single account view
                            ndParent.Nodes.Add(MultiLang.ml.ml_string(823, "Call log")).Tag = new TAccessCallog();
                            ndParent.Nodes.Add(MultiLang.ml.ml_string(368, "VM Inbox")).Tag = new TAccessVoiceMail(false, 0);
                            ndParent.Nodes.Add(MultiLang.ml.ml_string(822, "VM Saved")).Tag = new TAccessVoiceMail(true, 0);
                        }
                        break;
                }

			}
			catch(Exception e)
			{
				// Children added before the failure stay in the tree. The failure is only reported
				// in the status bar and the log.
				txtStatus.Text = "Failed to obtain voice mail accounts information";
				LogError(txtStatus.Text);
				LogDebug(strDebugID, "Checking VMail accounts", e);
			}

			LogDebug(strDebugID, "Leave");
		}

		private void OnCallSelected(object sender, CallControlEventArgs e)
		{
			// Reacts to the call control module's selection event, but only while a call log or
			// voice mail folder is selected.
			TreeNode node = tvPhones.SelectedNode;
			if( node == null || 
				(!(node.Tag is TAccessCallog) && !(node.Tag is TAccessVoiceMail)))
				return;

			// Call is enabled only when a current row with a number exists, the call control
			// module can place a call, and exactly one row is checked. The count loop stops at 2
			// because any count above 1 already means disabled.
			bool bMakeCall = (m_strSelectedNumber.Length > 0);
			if (bMakeCall)
                bMakeCall = (m_modCallControl != null) && m_modCallControl.CanMakeCall();

            if (bMakeCall)
            {
                DataView dv;
                if( node.Tag is TAccessCallog )
                    dv = m_tableCallog.DefaultView;
                else
                    dv = m_tableVM.DefaultView;

                int iSelects = 0;
                foreach (DataRow dr in dv.Table.Rows)
                {
                    string sel = dr["_Select"].ToString();
                    if (sel == true.ToString())
                    {
                        iSelects++;
                        if (iSelects > 1)
                            break;
                    }
                }
                bMakeCall = (iSelects == 1);
            }
            blWantTo.EnableButton(ACTION_CALL, bMakeCall);
		}

		#region Event handler/sub-function of single forms

		//////////////////////////////////////////////////////////////////////////
		/// Action events
		/// 

		private void blWantTo_OnButtonClick(object sender, ButtonListEventArgs e)
		{
			// Any action click marks this module active.
			IsActive = true;

			switch(e.ButtonID)
			{
				case ACTION_REMOVE_PHONE:
					doRemovePhone();
					break;
				case ACTION_REMOVE_MESSAGE:
                    if( doRemoveMessages() )
                    {
					    // Setting SelectedNode to null and then back raises AfterSelect again.
					    // That rebuilds the buttons and reloads the grid from the server, so the
					    // deleted or moved rows disappear. Refresh and Save use the same step.
					    TreeNode nd = tvPhones.SelectedNode;
					    tvPhones.SelectedNode = null;
					    tvPhones.SelectedNode = nd;
                    }
					break;
				case ACTION_REMOVE_CALLOG:
                    if( doRemoveCallog() )
                    {
					    TreeNode nd = tvPhones.SelectedNode;
					    tvPhones.SelectedNode = null;
					    tvPhones.SelectedNode = nd;
                    }
					break;
				case ACTION_REFRESH:
				{
					TreeNode nd = tvPhones.SelectedNode;
					tvPhones.SelectedNode = null;
					tvPhones.SelectedNode = nd;
				}
					break;
				case ACTION_DETAILS:
					doShowPhoneDetails();
					break;
				case ACTION_CALL:
                    // Without a call control module the call is skipped. When it reports that it
                    // cannot call right now, the handler returns.
                    if (m_modCallControl == null)
                        break;
                    if (!m_modCallControl.CanMakeCall())
                        return;
                    m_modCallControl.MakeCall(m_strSelectedNumber);
					break;

                //////////////////////////////////////////////////////////////
                // VMail actions
                case ACTION_VM_SAVE:
				{
                    if( doVM_Save() )
                    {
					    TreeNode nd = tvPhones.SelectedNode;
					    tvPhones.SelectedNode = null;
					    tvPhones.SelectedNode = nd;
					}
					break;
				}
                case ACTION_VM_CHGPWD:
					doVM_ChangePassword();
					break;
                case ACTION_VM_FORWARD:
					doVM_Forward();
					break;
			}
		}

		private void doShowPhoneDetails()
		{
			try
			{
				// With no selection, the phone buttons are disabled instead.
				TreeNode nd = tvPhones.SelectedNode;
				if( nd == null )
				{
					blWantTo.EnableButton(ACTION_REMOVE_PHONE, false);
					blWantTo.EnableButton(ACTION_DETAILS, false);
					return;
				}

				// A folder node resolves to its parent phone or account node, so Details works
				// from any depth.
				if( nd.Parent != null )
				{
					if( nd.Parent.Tag is TAccessPhone )
					{
						nd = nd.Parent;
					}
				}

				// The extension of the resolved node is passed to the directory module to show its
				// entry. Any exception is shown in a message box.
				string strDirID = ((TAccessPhone)nd.Tag).Extension;
				m_modDirectory.Do_ShowDirectoryEntry(strDirID);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString() + " ---- " + e.StackTrace);
			}
		}

		private void doRemovePhone()
		{
			TreeNode nd = tvPhones.SelectedNode;
			if( nd == null )
			{
				blWantTo.EnableButton(ACTION_REMOVE_PHONE, false);
				blWantTo.EnableButton(ACTION_DETAILS, false);
				return;
			}

			// Climbs at most one level. cmPhones only opens on phone or account nodes, so removing
			// from an account node removes its parent phone together with all its children.
			if( nd.Parent != null )
			{
				if( nd.Parent.Tag is TAccessPhone )
				{
					nd = nd.Parent;
				}
			}

			DialogResult iResult = MessageAlert.Show(this.Name,
														"ConfirmRemovePhone",
														string.Format(MultiLang.ml.ml_string(322, "Are you sure you want to remove phone {0} from the list?"), nd.Text),
														MultiLang.ml.ml_string(64, "Remove"),
														MessageBoxButtons.YesNo,
														DialogResult.Yes);
			Options.Load();
			if( iResult != DialogResult.Yes )
				return;

			// The selection handler is detached during removal so that AfterSelect cannot load
			// grids for a node that is going away.
			tvPhones.AfterSelect -= m_OnPhoneSelected;
			tvPhones.Nodes.Remove(nd);
			tvPhones.AfterSelect += m_OnPhoneSelected;
			tvPhones.SelectedNode = null;

			// Once the tree is empty, nothing is left that the phone buttons could act on.
			if( tvPhones.Nodes.Count == 0 )
			{
				blWantTo.EnableButton(ACTION_REMOVE_PHONE, false);
				blWantTo.EnableButton(ACTION_DETAILS, false);
			}
		}

        private void UpdateVMButtons()
        {
            // Before Init there is no player and the buttons are left as they are.
            if (m_player == null)
                return;

            // While playing, every control except Play is enabled. Otherwise only Play can be
            // enabled, and only when a message row is current.
            if (m_player.IsPlaying())
            {
                blVMailButtons.EnableButton(ACTION_VM_PLAY, false);
                blVMailButtons.EnableButton(ACTION_VM_PAUSE, true);
                blVMailButtons.EnableButton(ACTION_VM_STOP, true);
                blVMailButtons.EnableButton(ACTION_VM_REWIND, true);
                blVMailButtons.EnableButton(ACTION_VM_FF, true);
            }
            else
            {
                blVMailButtons.EnableButton(ACTION_VM_PLAY, (m_strSelectedVM.Length > 0));
                blVMailButtons.EnableButton(ACTION_VM_PAUSE, false);
                blVMailButtons.EnableButton(ACTION_VM_STOP, false);
                blVMailButtons.EnableButton(ACTION_VM_REWIND, false);
                blVMailButtons.EnableButton(ACTION_VM_FF, false);
            }
        }

		private void doVM_Play()
		{
			// Playback starts from a stopped player, so whatever is playing is stopped first, even
			// if it is the same message.
			string strDebugID = LogDebug("Enter");

			// First of all...Stop if currently playing...
			if( m_player.IsPlaying() == true )
			{
				txtStatus.Text = MultiLang.ml.ml_string(323, "Stopping play back... Please wait");
				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;
				m_player.Stop();
				// Polls every 50 ms for up to 10 seconds. DoEvents keeps the UI responsive during
				// the wait and lets the player's stop event be handled.
				DateTime tNext = DateTime.Now.AddSeconds(10);
				while((DateTime.Now.CompareTo(tNext) <= 0) &&
						m_player.IsPlaying() == true)
				{
					Thread.Sleep(50);
					Application.DoEvents();
				}
				Cursor.Current = Cursors.Default;

				// Nuke if non-responsive...
				if( m_player.IsPlaying() == true )
				{
					m_player.Stop();
					LogDebug(strDebugID, "Leave");
					return;
				}
			}

			// Get selected item - voice mail?
			TreeNode nd = tvPhones.SelectedNode;
			// Only a voice mail folder node has messages to play. Any other selection leaves the
			// buttons unchanged.
			if( (nd == null) || 
				!(nd.Tag is TAccessVoiceMail) )
			{
				LogDebug(strDebugID, "Leave");
				return;
			}
			// All transport buttons stay disabled while the message is fetched and opened.
			blVMailButtons.EnableAllButtons(false);

			// The parent is the phone or account node whose User owns this folder.
			TAccessPhone  TAP = (TAccessPhone)nd.Parent.Tag;
            TAccessVoiceMail TAVM = (TAccessVoiceMail)nd.Tag;

			string strDebug = "User=" + TAP.User;
			// Key that identifies the open media. Inbox, ID "17" and account 0 give
			// ";Folder=Inbox;ID=17;Account=0".
			string strMessageID = (TAVM.Saved == false ? ";Folder=Inbox" :
															";Folder=Saved") +
									";ID=" +
									m_strSelectedVM +
                                    ";Account=" +
                                    TAVM.Account;

			bool bGetMessage = false;
			// When the open media already has this key, as after a pause, it plays again without
			// being fetched. A different key closes the player and fetches the new message.
			if( m_player.IsOpen() == true )
			{
				if( m_player.getMessageID() != strMessageID )
				{
					m_player.Close();

					bGetMessage = true;
				}
			}
			else
			{
				bGetMessage = true;
			}

			if( bGetMessage )
			{
				txtStatus.Text = "Reading VM message...";
				Application.DoEvents();

				PortalSDKOptions options = new PortalSDKOptions(strDebugID, MultiLang.ml.ml_string(324, "Unable to read voice mail message"));
				byte []mediaFile = m_portalSDK.GetVoiceMailMessage(	ref options,
					TAP.User,
					TAVM.Saved ? VoiceMailFolder.VMAILBOX_SAVED : VoiceMailFolder.VMAILBOX_INBOX,
					m_strSelectedVM,
					TAVM.Account);
				// On an SDK error the buttons return to the not-playing state. An empty or null
				// file leaves the player closed, so nothing plays below.
				if( options.ExceptionThrown )
				{
					Application.DoEvents();
					UpdateVMButtons();
				}
				else if (mediaFile != null && mediaFile.Length > 0)
				{
					txtStatus.Text = MultiLang.ml.ml_string(325, "Preparing to play...");
					Application.DoEvents();

					// fixed pins the byte array so that the pointer handed to Open stays valid
					// during the call. Taking mediaFile[0] relies on the Length check above.
					unsafe
					{
						fixed (byte * pData = &mediaFile[0])
						{
							m_player.Open(
								-1,
								strMessageID,
								pData,
								mediaFile.Length);
						}
					}
				}
			}

			// Plays only when the player reports an open message, which covers both a fresh fetch
			// and a resume.
			if( m_player.IsOpen() == true )
			{
				txtStatus.Text = "Now, playing...";
				Application.DoEvents();
				m_player.Play();
				// The buttons follow the player's state here too, as a player that posts no start event leaves them all off.
				UpdateVMButtons();
			}

			LogDebug(strDebugID, "Leave");
		}

		private void doVM_Stop()
		{
			// Are we playing?
			if( m_player.IsPlaying() == true )
			{
				txtStatus.Text = MultiLang.ml.ml_string(323, "Stopping play back... Please wait");
				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;
				m_player.Stop();
				// Same bounded wait as in doVM_Play. If the player is still playing after 10
				// seconds, the buttons are left as they are.
				DateTime tNext = DateTime.Now.AddSeconds(10);
				while((DateTime.Now.CompareTo(tNext) <= 0) &&
						m_player.IsPlaying() == true)
				{
					Thread.Sleep(50);
					Application.DoEvents();
				}
				Cursor.Current = Cursors.Default;

				// Nuke if non-responsive...
				if( m_player.IsPlaying() == true )
				{
					m_player.Stop();
					return;
				}
			}

            // Afterwards the buttons are reset to the not-playing state, as in UpdateVMButtons.
            blVMailButtons.EnableButton(ACTION_VM_PLAY, (m_strSelectedVM.Length > 0));
            blVMailButtons.EnableButton(ACTION_VM_PAUSE, false);
            blVMailButtons.EnableButton(ACTION_VM_STOP, false);
            blVMailButtons.EnableButton(ACTION_VM_REWIND, false);
            blVMailButtons.EnableButton(ACTION_VM_FF, false);
			
			txtStatus.Text = MultiLang.ml.ml_string(326, "Ready");
			Application.DoEvents();
		}

		private void doVM_Pause()
		{
			// The player's OnPaused event then sets the buttons. UpdateVMButtons here covers the
			// current state straight away.
			m_player.Pause();
			UpdateVMButtons();
		}
		private void doVM_Rewind()
		{
			// Rewind and fast forward step by the same amount, 2000, in the player's units.
			m_player.Rewind(2000);
		}
		private void doVM_FastForward()
		{
			m_player.Forward(2000);
		}
		private void doVM_ChangePassword()
		{
			string strDebugID = LogDebug("Enter");

			string strOldPwd = "";
			string strNewPwd = "";

			// Runs only from the Change Password button, which ShowVoiceMail adds for a folder
			// node, so the node's parent carries the user.
			TreeNode ndTAVM = tvPhones.SelectedNode;
			TAccessPhone  TAP   = (TAccessPhone)ndTAVM.Parent.Tag;
            TAccessVoiceMail TAVM = (TAccessVoiceMail)ndTAVM.Tag;

			// Get Old/New passwords
			dlgAccessChangePassword dlg = new dlgAccessChangePassword();
			if (dlg != null)
			{
				// The prompt names the parent node's text, which is the extension or the account
				// name.
				dlg.txtEnterOldPwd.Text = string.Format(MultiLang.ml.ml_string(8, "Enter current Voice Mail password for account:  {0}"), ndTAVM.Parent.Text);
				if( dlg.ExecuteModal() == DialogResult.OK )
				{
					strOldPwd = dlg.edOldPassword.Text;
					strNewPwd = dlg.edNewPassword.Text;
				}
				dlg.Dispose();
			}
			// A cancelled dialog or an empty new password sends nothing. An empty old password is
			// passed through as it is.
			if( strNewPwd.Length == 0 )
			{
				LogDebug(strDebugID, "Leave");
				return;
			}

			PortalSDKOptions options = new PortalSDKOptions(strDebugID, "Unable to change password\nMake sure old and new passwords are correct");
			options.ShowErrorDialog = true;
			// Errors are shown in a dialog, and success is reported only when no exception was
			// flagged.
			m_portalSDK.ChangeVMPassword(ref options, TAP.User, strOldPwd, strNewPwd, TAVM.Account);
			if( !options.ExceptionThrown )
				MessageAlert.Show(MultiLang.ml.ml_string(327, "Password successfully changed"),
									MultiLang.ml.ml_string(328, "Information"));
			LogDebug(strDebugID, "Leave");
		}

		private void doVM_Forward()
		{
			string strDebugID = LogDebug("Enter");
			// The dialog is built with the directory so the user can pick target extensions or an
			// email address.
			dlgAccessVMForward dlg = new dlgAccessVMForward(ResourceMngr, m_modDirectory.Directory);

			if( dlg.ExecuteModal() == DialogResult.OK )
			{
				TreeNode ndTAVM = tvPhones.SelectedNode;
				TAccessPhone  TAP   = (TAccessPhone)ndTAVM.Parent.Tag;
                TAccessVoiceMail TAVM = (TAccessVoiceMail)ndTAVM.Tag;

				txtStatus.Text = MultiLang.ml.ml_string(331, "Forwarding voice mail(s)...");
				LogInfo(txtStatus.Text);
				Application.DoEvents();

				// A first pass counts the checked rows. This count sets the progress bar maximum
				// and the "{0} of {1}" text.
				DataView dv = m_tableVM.DefaultView;
				int iVoiceMails = 0;
				foreach (DataRow dr in dv.Table.Rows)
				{
					string sel = dr["_Select"].ToString();
					if (sel == true.ToString())
					{
						iVoiceMails++;
					}
				}

				Cursor.Current = Cursors.WaitCursor;
				pbProgress.Minimum = 0;
				pbProgress.Maximum = iVoiceMails;
				pbProgress.Value = 0;
				pbProgress.Visible = true;
				txtStatus2.Visible = true;
				Application.DoEvents();

				// One options object is shared by every forward request in the loop.
				PortalSDKOptions options = new PortalSDKOptions(strDebugID, MultiLang.ml.ml_string(335, "Failed to forward Voice mail"));
				int iLoop = 0;
				int iErrors = 0;
				int iMsgError = 0;
                foreach(DataRow dr in dv.Table.Rows)
				{
					string sel = dr["_Select"].ToString();
					if (sel == true.ToString())
					{
						iLoop++;
						pbProgress.Value = iLoop;
						txtStatus2.Text = string.Format(MultiLang.ml.ml_string(332, "{0} of {1}"), iLoop, iVoiceMails);
						Application.DoEvents();

						try
						{
							// _ID is parsed as a base 10 integer, so an ID that is not numeric
							// throws and is counted as an error. An unchecked target type is
							// passed as null, so only the chosen targets are sent.
							string[] strExtensions = m_portalSDK.ForwardVM(ref options,
								TAP.User,
								Convert.ToInt32((string)dr["_ID"], 10),
								TAVM.Saved ? VoiceMailFolder.VMAILBOX_SAVED : VoiceMailFolder.VMAILBOX_INBOX,
								0,
								null,
								dlg.ForwardToExtensions == false ? null : dlg.ForwardExtensions,
								dlg.ForwardToEmail == false ? null : dlg.ForwardEmail,
								TAVM.Account);
							if( options.ExceptionThrown )
							{
								++iErrors;
								continue;
							}

							// A null result, or a first element equal to "1", is counted as a
							// per-message forward problem, separate from request errors. It raises
							// the warning dialog at the end.
							if( (strExtensions == null) ||
								(strExtensions[0] == "1") )
							{
								LogWarning(MultiLang.ml.ml_string(333, "Unable to forward voice mail"));
								++iMsgError;
								continue;
							}
							string strSuccessfullyForwardedExtensions = "";
							// The returned extensions are joined with commas for the log.
							for(int iLoop2 = 0 ; iLoop2 < strExtensions.Length; ++iLoop2)
							{
								if( strSuccessfullyForwardedExtensions.Length > 0 )
									strSuccessfullyForwardedExtensions += ",";
								strSuccessfullyForwardedExtensions += strExtensions[iLoop2];
							}
							
							LogInfo(MultiLang.ml.ml_string(334, "Voice mail forwarded to ") + strSuccessfullyForwardedExtensions);
						}
						catch (Exception e)
						{
							++iErrors;
							LogDebug(strDebugID, "Forward Voicemail", e);
							LogError(MultiLang.ml.ml_string(335, "Failed to forward Voice mail"));
						}
					}
				}

				pbProgress.Visible = false;
				txtStatus2.Visible = false;
				// Only request errors change the final status text. Per-message problems are
				// reported through the warning dialog instead.
				if( iErrors > 0 )
				{
					txtStatus.Text = MultiLang.ml.ml_string(336, "Some Voice mails were unable to be forwarded. Please check Event Log for details");
				}
				else
				{
					txtStatus.Text = MultiLang.ml.ml_string(337, "Voice mail(s) forwarded");
				}
				LogInfo(txtStatus.Text);
				Cursor.Current = Cursors.Default;

				if( iMsgError > 0 )
					MessageAlert.Show(MultiLang.ml.ml_string(338, "There were extensions that voice mails were unable to be forwarded to.\nPlease check Event Log for details"),
										MultiLang.ml.ml_string(272, "Warning"));
			}

			dlg.Dispose();
		}

		private bool doRemoveCallog()
		{
			string strDebugID = LogDebug("Enter");

			DialogResult iResult = MessageAlert.Show(this.Name, 
														"ConfirmLogDelete",
														MultiLang.ml.ml_string(340, "Are you sure you want to delete selected Call Log record(s)?"), 
														MultiLang.ml.ml_string(341, "Delete"),
														MessageBoxButtons.YesNo,
														DialogResult.Yes);
			Options.Load();
			// Only an explicit No cancels, so any other dialog result goes ahead with the delete.
			if( iResult == DialogResult.No )
			{
				LogDebug(strDebugID, "Leave. Ret=false");
				return false;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				DataView dv = m_tableCallog.DefaultView;
				ArrayList alIDs = new ArrayList();
				bool bSelectedWasDeleted = false;

				// Scans the table rows, not the view order, and collects the IDs of every row
				// whose _Select holds "True".
				foreach (DataRow dr in dv.Table.Rows)
				{
					string sel = dr["_Select"].ToString();
					if (sel == true.ToString())
					{
						// When the current record is among those deleted, m_strSelectedLog is
						// cleared so the reload does not try to reselect it.
						string strMessageID = dr["_ID"].ToString();
						alIDs.Add(strMessageID);

						// Is this the selected message?
						if( strMessageID == m_strSelectedLog )
							bSelectedWasDeleted = true;
					}
				}

				if( alIDs.Count > 0)
				{
					// Delete Call logs
					string []strIDs = (string[])alIDs.ToArray(typeof(string));

					TreeNode ndTACL = tvPhones.SelectedNode;
					// The selected node is the Call log folder, and its parent phone or account
					// node supplies the user.
					TAccessPhone  TAP  = (TAccessPhone)ndTACL.Parent.Tag;
					TAccessCallog TACL = (TAccessCallog)ndTACL.Tag;

					PortalSDKOptions options = new PortalSDKOptions(strDebugID, MultiLang.ml.ml_string(344, "Unable to delete Call Log record(s)"));
					// All checked IDs are sent in one request.
					m_portalSDK.DeleteCallogRecord(ref options, TAP.User, strIDs);
					Cursor.Current = Cursors.Default;
					if( options.ExceptionThrown )
					{
						LogDebug(strDebugID, "Leave. Ret=false");
						return false;
					}

					// Nuke?
					if( bSelectedWasDeleted )
						m_strSelectedLog = "";

					txtStatus.Text = MultiLang.ml.ml_string(342, "Call Log record(s) deleted");
					LogInfo(txtStatus.Text);
					LogDebug(strDebugID, "Leave. Ret=true");
					// True tells blWantTo_OnButtonClick to reselect the node, which reloads the
					// grid.
					return true;
				}

				// Nothing was checked. This only gives a warning and returns false, so the grid is
				// not reloaded.
				Cursor.Current = Cursors.Default;
				txtStatus.Text = MultiLang.ml.ml_string(343, "No Call Log record(s) selected");
				LogWarning(txtStatus.Text);
				LogDebug(strDebugID, "Leave. Ret=false");
				return false;
			}
			catch(Exception e)
			{
				// An exception falls through to the shared failure status below.
				LogDebug(strDebugID, "Callog delete/Exception", e);
			}

			Cursor.Current = Cursors.Default;
			txtStatus.Text = MultiLang.ml.ml_string(344, "Unable to delete Call Log record(s)");
			LogError(txtStatus.Text);
			LogDebug(strDebugID, "Leave. Ret=false");
			return false;
		}


		private bool doRemoveMessages()
		{
			string strDebugID = LogDebug("Enter");

			// Same flow as doRemoveCallog, but for voice mail. The folder and the account from the
			// node's tag are sent along with the IDs.
			DialogResult iResult = MessageAlert.Show(this.Name,
														"ConfirmVMDelete",
														MultiLang.ml.ml_string(346, "Are you sure you want to delete selected voice mail(s)?"), 
														MultiLang.ml.ml_string(341, "Delete"),
														MessageBoxButtons.YesNo,
														DialogResult.Yes);
			Options.Load();
			if( iResult == DialogResult.No )
				return false;

			try
			{
				Cursor.Current = Cursors.WaitCursor;

                DataView dv = m_tableVM.DefaultView;
				ArrayList alIDs = new ArrayList();
				bool bSelectedWasDeleted = false;

				foreach (DataRow dr in dv.Table.Rows)
                {
					string sel = dr["_Select"].ToString();
					if (sel == true.ToString())
					{
						string strMessageID = dr["_ID"].ToString();
						alIDs.Add(strMessageID);

						// Is this the selected message?
						if( strMessageID == m_strSelectedVM )
							bSelectedWasDeleted = true;
					}
				}

				// The IDs are sent in one request. Deleting the current message clears
				// m_strSelectedVM, so the reload selects the first remaining row instead.
				if( alIDs.Count > 0 )
				{
					// Delete VMail
					string []strIDs = (string[])alIDs.ToArray(typeof(string));

					TreeNode ndTAVM = tvPhones.SelectedNode;
					TAccessPhone  TAP   = (TAccessPhone)ndTAVM.Parent.Tag;
                    TAccessVoiceMail TAVM = (TAccessVoiceMail)ndTAVM.Tag;

					PortalSDKOptions options = new PortalSDKOptions(strDebugID, MultiLang.ml.ml_string(349, "Unable to delete voice mail(s)"));
					m_portalSDK.DeleteVoiceMail(ref options,
						TAP.User,
						TAVM.Saved ? VoiceMailFolder.VMAILBOX_SAVED : VoiceMailFolder.VMAILBOX_INBOX,
						strIDs,
						TAVM.Account);
					Cursor.Current = Cursors.Default;
					if( options.ExceptionThrown )
					{
						LogDebug(strDebugID, "Leave. Ret=false");
						return false;
					}

					// Nuke?
					if( bSelectedWasDeleted )
						m_strSelectedVM = "";
					txtStatus.Text = MultiLang.ml.ml_string(347, "Voice mail(s) deleted");
					LogInfo(txtStatus.Text);
					LogDebug(strDebugID, "Leave. Ret=true");
					return true;
				}

				Cursor.Current = Cursors.Default;
				txtStatus.Text = MultiLang.ml.ml_string(348, "No voice mail(s) selected");
				LogWarning(txtStatus.Text);
				LogDebug(strDebugID, "Leave. Ret=false");
				return false;
			}
			catch(Exception e)
			{
				LogDebug(strDebugID, "VoiceMail delete/Exception", e);
			}

			Cursor.Current = Cursors.Default;
			txtStatus.Text = MultiLang.ml.ml_string(349, "Unable to delete voice mail(s)");
			LogError(txtStatus.Text);
			LogDebug(strDebugID, "Leave. Ret=false");
			return false;
		}

		private bool doVM_Save()
		{
			string strDebugID = LogDebug("Enter");

			DialogResult iResult = MessageAlert.Show(this.Name,
														"ConfirmVMSave",
														MultiLang.ml.ml_string(351, "Are you sure you want to save selected voice mail(s)?"), 
														MultiLang.ml.ml_string(352, "Move to saved"),
														MessageBoxButtons.YesNo,
														DialogResult.Yes);

			Options.Load();
			// Only an explicit No cancels the move.
			if( iResult == DialogResult.No )
			{
				LogDebug(strDebugID, "Leave");
				return false;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;

                DataView dv = m_tableVM.DefaultView;
				ArrayList alIDs = new ArrayList();
				bool bSelectedWasSaved = false;
				foreach (DataRow dr in dv.Table.Rows)
				{
					string sel = dr["_Select"].ToString();
					if (sel == true.ToString())
					{
						string strMessageID = dr["_ID"].ToString();
						alIDs.Add(strMessageID);

						// Is this the selected message?
						if( strMessageID == m_strSelectedVM )
							bSelectedWasSaved = true;
					}
				}

				if( alIDs.Count > 0 )
				{
					// Save VMail
					string []strIDs = (string[])alIDs.ToArray(typeof(string));

					TreeNode ndTAVM = tvPhones.SelectedNode;
					TAccessPhone  TAP = (TAccessPhone)ndTAVM.Parent.Tag;
                    TAccessVoiceMail TAVM = (TAccessVoiceMail)ndTAVM.Tag;

					PortalSDKOptions options = new PortalSDKOptions(strDebugID, MultiLang.ml.ml_string(354, "Unable to save voice mail(s)"));
					// Moves the checked Inbox messages to the saved folder. Only the IDs and the
					// account are sent, with no folder argument. The Save button is only added
					// while an Inbox node is shown.
					m_portalSDK.SaveVoiceMail(ref options,  TAP.User, strIDs, TAVM.Account);
					Cursor.Current = Cursors.Default;
					if( options.ExceptionThrown )
					{
						LogDebug(strDebugID, "Leave");
						return false;
					}

					// Nuke?
					if( bSelectedWasSaved )
						m_strSelectedVM = "";

					// A true return makes the caller reselect the node, which reloads the Inbox
					// without the moved messages.
					txtStatus.Text = MultiLang.ml.ml_string(353, "Voice mail(s) saved");
					LogDebug(strDebugID, "Leave");
					return true;
				}

				Cursor.Current = Cursors.Default;
				txtStatus.Text = MultiLang.ml.ml_string(348, "No voice mail(s) selected");
				LogDebug(strDebugID, "Leave");
				return false;
			}
			catch(Exception e)
			{
				LogDebug(strDebugID, "Saving VMails", e);
			}

			Cursor.Current = Cursors.Default;
			txtStatus.Text = MultiLang.ml.ml_string(354, "Unable to save voice mail(s)");
			LogError(txtStatus.Text);
			LogDebug(strDebugID, "Leave");
			return false;
		}

		/// <summary>
		/// Phone selection changed
		/// </summary>
		private void tvPhones_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode node = e.Node;

			// Each selection starts from the default Remove Phone and Details buttons. The folder
			// branches below swap them for folder actions.
			DefaultActions();

			if( node == null )
			{
				pnVoiceMail.Visible = false;
				pnCallog.Visible = false;

				return;
			}

			// Phone and account nodes show the phone panel and enable Remove Phone and Details.
			// Signing in is left to a double-click or the menu.
			if( node.Tag is TAccessPhone )
			{
				// Clear everything
				pnCallog.Visible = false;
				pnVoiceMail.Visible = false;

				// Show details
				pnPhone.Visible = true;
				pnPhone.Dock = DockStyle.Fill;

				blWantTo.EnableButton(ACTION_REMOVE_PHONE, true);
				blWantTo.EnableButton(ACTION_DETAILS, true);
			}
			else if( node.Tag is TAccessCallog )
			{
                // A folder node replaces the phone buttons with Refresh. ShowCallog then adds the
                // optional Call and Delete buttons.
                blWantTo.RemoveButton(ACTION_REMOVE_PHONE);
                blWantTo.RemoveButton(ACTION_DETAILS);
                blWantTo.AddButton(MultiLang.ml.ml_string(137, "Refresh"), ACTION_REFRESH, IMAGE_REFRESH);
				blWantTo.EnableButton(ACTION_REFRESH, true);

				// Show callogs
				ShowCallog((TAccessPhone)node.Parent.Tag, (TAccessCallog)node.Tag);
			}
			else if( node.Tag is TAccessVoiceMail )
			{
                // Same swap as for the call log. ShowVoiceMail then adds its optional password,
                // call, delete, save and forward buttons.
                blWantTo.RemoveButton(ACTION_REMOVE_PHONE);
                blWantTo.RemoveButton(ACTION_DETAILS);
                blWantTo.AddButton(MultiLang.ml.ml_string(137, "Refresh"), ACTION_REFRESH, IMAGE_REFRESH);
				blWantTo.EnableButton(ACTION_REFRESH, true);

				// Show Voice Mails
				ShowVoiceMail(node);
			}
		}

		/// <summary>
		/// ValidatePhone
		/// </summary>
		/// <param name="ndPhone"></param>
		private void ValidatePhone(TreeNode ndPhone)
		{
			// Has this phone been validated?
			TAccessPhone info = (TAccessPhone)ndPhone.Tag;
			// Skipped for an untagged node and for a phone that already has a user ID, meaning it
			// is already signed in.
			if( (info == null) ||
				(info.User.ID.Length > 0) )
				return;

			txtStatus.Text = MultiLang.ml.ml_string(355, "Validating user...");

			// Do login...
 			int iLoginResult = info.Login(this, m_portalSDK);

			// Login may show a password dialog first. ERROR_UNKNOWN has no case, so the status
			// text stays at the validating message.
			switch (iLoginResult)
			{
				case TAccessPhone.ERROR_NONE:
					// Check to see if this phone has multiple voice mail accounts...
					txtStatus.Text = MultiLang.ml.ml_string(358, "Checking for multiple VM Accounts...");
					System.Windows.Forms.Application.DoEvents();
					// Build child nodes (ex... Call Logs, Inbox, Saved...)
					CheckVMAccounts(info, ndPhone);
                    // The phone node is expanded so that the folder children just built are
                    // visible.
                    ndPhone.Expand();

					// Reset status
					txtStatus.Text = MultiLang.ml.ml_string(326, "Ready");
					break;
				case TAccessPhone.ERROR_USERCANCEL:
					txtStatus.Text = MultiLang.ml.ml_string(326, "Ready");
					break;
				case TAccessPhone.ERROR_INVALIDPWD:
				case TAccessPhone.ERROR_ACCOUNTLOCKED:
					// A wrong password and a locked account share one alert and differ only in the
					// message text.
					string strMsg = (iLoginResult == TAccessPhone.ERROR_INVALIDPWD) ? MultiLang.ml.ml_string(769, "Unable to authenticate user with given password and phone number. The password is not valid") :
																						MultiLang.ml.ml_string(770, "Unable to authenticate user with given password and phone number. The account is locked");
                    txtStatus.Text = strMsg;
					MessageAlert.Show(this.Name,
										"ConfirmAuthenFailed",
										strMsg,
										MultiLang.ml.ml_string(271, "Error"),
										MessageBoxButtons.OK,
										DialogResult.OK);
					Options.Load();
					break;
			}
		}

		/// <summary>
		/// ShowCallog
		/// </summary>
		/// <param name="apInfo"></param>
		/// <param name="log"></param>
		private void ShowCallog(TAccessPhone apInfo, TAccessCallog log)
		{
			string strDebugID = LogDebug("Enter");

			// Show Callog panel
			pnPhone.Visible = false;
			// Swaps the right-hand panels so that only the call log grid shows and fills the area.
			pnVoiceMail.Visible = false;
			pnCallog.Visible = true;
			pnCallog.Dock = DockStyle.Fill;
            // The context menu is rebuilt on each folder selection. The grid MouseUp handlers set
            // the Enabled of item 0 from the Call button's state.
            cmAccess.MenuItems.Clear();

			txtStatus.Text = MultiLang.ml.ml_string(359, "Retrieving Call Log information.  Please wait...");
			Application.DoEvents();

            // The Call button starts disabled. grdCallog_OnSelectionChanged and OnCallSelected
            // enable it once exactly one row is checked.
            if (Options.Access.bEnableCallback)
            {
                blWantTo.AddButton(MultiLang.ml.ml_string(360, "Call"), ACTION_CALL, IMAGE_DIAL);
                blWantTo.EnableButton(ACTION_CALL, false);

                cmAccess.MenuItems.Add(MultiLang.ml.ml_string(360, "Call")).Click += new EventHandler(miCallBack_Click);
            }
			if( Options.Access.bEnableLogDelete )
            {
                blWantTo.AddButton(MultiLang.ml.ml_string(361, "Delete record(s)"), ACTION_REMOVE_CALLOG, IMAGE_REMOVE);
                blWantTo.EnableButton(ACTION_REMOVE_CALLOG, false);

                cmAccess.MenuItems.Add(MultiLang.ml.ml_string(361, "Delete record(s)")).Click += new EventHandler(miDeleteRecords_Click);
            }

			Cursor.Current = Cursors.WaitCursor;
			PortalSDKOptions options = new PortalSDKOptions(strDebugID, MultiLang.ml.ml_string(362, "Failed to retrieve Call Log information. Check logs for details"));
			// Records are requested sorted by timestamp, with the boolean argument set to true.
			CallLogRecord[] records = m_portalSDK.GetCallogRecords(
				ref options,
				apInfo.User,
				CallLogSortCriteria.TimeStamp,
				true
			);

			// Unbound while loading: Mono's grid would move to a row it has not read yet and then stay stuck on it.
			grdCallog.DataSource = null;
			// Suspend databinding of the grid...
			m_tableCallog.BeginLoadData();

			// Empty the table....
			m_tableCallog.Clear();

			// Read callog list...
			try
			{
				// On an SDK error or a null result the table is simply left empty, and the status
				// still ends at Ready.
				if( !options.ExceptionThrown &&
					records != null )
				{
					// Get the timeZone...
					int nTimezoneOffset = m_portalSDK.GetCATimeZone(ref options, apInfo.User);

					for(int iLoop = 0; iLoop < records.Length; ++iLoop)
					{
						// Build new row
						DataRow datarow = m_tableCallog.NewRow();

						// duration is whole seconds. The cast to int keeps only the integer part.
						TimeSpan nLength = new TimeSpan(0, 0, (int)records[iLoop].duration);

						// Timestamp is backed using UTC. We need to adjust to the local time zone by adding the nTimezoneOffset (in ms).
						// Note the timestamp that we receive is a UTC time stamp.
						DateTime tTime = records[iLoop].timeStamp.Value.ToUniversalTime().AddMilliseconds(nTimezoneOffset);

						// Rows start unchecked, using the same "False" string that the select
						// column treats as false.
						datarow["_Select"]          = false.ToString();
						datarow["_Direction"]     = records[iLoop].direction;
						datarow["_Name"]            = records[iLoop].callerName;
						datarow["_Number"]          = Utils.NumberToPhone(records[iLoop].callerNumber);
						// Date and time use the current culture's short formats.
						datarow["_Time"]            = tTime.ToShortDateString() + " " + tTime.ToShortTimeString();
						// For example, duration 3725 gives "01:02:05". Hours is the hours
						// component only, so 90000 seconds shows as "01:00:00".
						datarow["_Length"]          = string.Format("{0:00}:{1:00}:{2:00}", nLength.Hours, nLength.Minutes, nLength.Seconds);
						datarow["_Info"]          = records[iLoop].billingCode;
						datarow["_ID"]              = records[iLoop].ID;
						
						// Add new row
						m_tableCallog.Rows.Add(datarow);
					}
				}

				txtStatus.Text = MultiLang.ml.ml_string(326, "Ready");
			}
			catch(Exception e)
			{
				LogDebug(strDebugID, "Reading Call log", e);
				string strError = MultiLang.ml.ml_string(362, "Failed to retrieve Call Log information. Check logs for details");
				txtStatus.Text = strError;
				LogError(strError);
			}

			// Load mode ends and the grid is bound again, so it reads the finished table in one
			// go.
			m_tableCallog.EndLoadData();
			grdCallog.SetDataBinding(m_tableCallog, "");
			Cursor.Current = Cursors.WaitCursor;

			// Select and focus previous selected message
			for(int iLoop = 0; iLoop < m_tableCallog.Rows.Count; ++iLoop)
			{
				// Moves the grid back to the row that was current before the reload, if its ID is
				// still present, and refreshes the selected number.
				if( (m_tableCallog.Rows[iLoop]["_ID"] as string) == m_strSelectedLog )
				{
					grdCallog.CurrentRowIndex = iLoop;
					OnCallogSelected(false);
					break;
				}
			}
		}

		/// <summary>
		/// ShowVoiceMail
		/// </summary>
		/// <param name="node"></param>
		private void ShowVoiceMail(TreeNode node)
		{
			string strDebugID = LogDebug("Enter");

			// The parent node supplies the user. The folder tag supplies the Inbox or Saved choice
			// and the account index.
			TAccessPhone       TAP  = (TAccessPhone)node.Parent.Tag;
            TAccessVoiceMail   TAVM = (TAccessVoiceMail)node.Tag;

			// Get current count
			int nNew = 0;

			// Show Voice Mail panel
			txtStatus.Text = MultiLang.ml.ml_string(363, "Retrieving Voice Mail information.  Please wait...");
			LogInfo(txtStatus.Text);
			Application.DoEvents();
			pnPhone.Visible = false;
			pnCallog.Visible = false;
			pnVoiceMail.Visible = true;
			pnVoiceMail.Dock = DockStyle.Fill;
            cmAccess.MenuItems.Clear();

			// Each optional action is added only when its option is on, together with a matching
			// context menu item. Delete, Save and Forward start disabled until rows are checked.
			if( Options.Access.bEnableVMChangePwd )
            {
                blWantTo.AddButton(MultiLang.ml.ml_string(364, "Change Password"), ACTION_VM_CHGPWD, IMAGE_PASSWORD);
                blWantTo.EnableButton(ACTION_VM_CHGPWD, true);
            }
            if (Options.Access.bEnableCallback)
            {
                blWantTo.AddButton(MultiLang.ml.ml_string(360, "Call"), ACTION_CALL, IMAGE_DIAL);
                blWantTo.EnableButton(ACTION_CALL, false);
                cmAccess.MenuItems.Add(MultiLang.ml.ml_string(360, "Call")).Click += new EventHandler(miCallBack_Click);
            }
            if( Options.Access.bEnableVMDelete )
            {
                blWantTo.AddButton(MultiLang.ml.ml_string(365, "Delete message"), ACTION_REMOVE_MESSAGE, IMAGE_REMOVE);
                blWantTo.EnableButton(ACTION_REMOVE_MESSAGE, false);
                cmAccess.MenuItems.Add(MultiLang.ml.ml_string(365, "Delete message")).Click += new EventHandler(miDeleteMessages_Click);
            }
			// Save is offered only in the Inbox, because it moves messages into Saved.
			if( Options.Access.bEnableVMSave )
            {
                if (TAVM.Saved == false)
                {
                    blWantTo.AddButton(MultiLang.ml.ml_string(366, "Save"), ACTION_VM_SAVE, IMAGE_SAVE);
                    blWantTo.EnableButton(ACTION_VM_SAVE, false);
                    cmAccess.MenuItems.Add(MultiLang.ml.ml_string(366, "Save")).Click += new EventHandler(miSaveMessages_Click);
                }
            }
            if (Options.Access.bEnableVMForwarding)
            {
                blWantTo.AddButton(MultiLang.ml.ml_string(40, "Forward"), ACTION_VM_FORWARD, IMAGE_VM_FORWARD);
                blWantTo.EnableButton(ACTION_VM_FORWARD, false);
                cmAccess.MenuItems.Add(MultiLang.ml.ml_string(40, "Forward")).Click += new EventHandler(miForwardMessages_Click);
            }

			Cursor.Current = Cursors.WaitCursor;
			// records stays null when HasVoiceMail reports nothing, and the table is then emptied
			// without a second request.
			VoiceMailRecord[] records = null;

			// Only get records if there are any...
			PortalSDKOptions options = new PortalSDKOptions(strDebugID, "Failed to retrieve Voice Mail information. Check logs for details");
			if( m_portalSDK.HasVoiceMail(ref options, TAP.User))
			{
				records = m_portalSDK.GetVoiceMailRecords(
                    ref options,
					TAP.User,
                    TAVM.Saved ? VoiceMailFolder.VMAILBOX_SAVED : VoiceMailFolder.VMAILBOX_INBOX,
					VoiceMailSortCriteria.TimeStamp,
					true,
                    TAVM.Account
				);
			}

			// Unbound while loading: Mono's grid would move to a row it has not read yet and then stay stuck on it.
			grdVoiceMail.DataSource = null;
			// Suspend databinding of the grid...
			m_tableVM.BeginLoadData();

			// Empty the table....
			m_tableVM.Clear();

			// Read vmail list...
			try
			{
				if( !options.ExceptionThrown && 
					records != null )
				{
					// Get the timeZone...
					int nTimeZoneOffset = m_portalSDK.GetCATimeZone(ref options, TAP.User);

					LogDebug(strDebugID, "if ( records != nul )");
					for (int a = 0; a < records.Length; a++)
					{
							// Build new row
							DataRow datarow = m_tableVM.NewRow();
							TimeSpan nLength = new TimeSpan(0, 0, (int)records[a].duration);

							// Timestamp is backed using UTC. We need to adjust to the local time zone by adding the nTimeZoneOffset (in ms).
							// Note the timestamp that we receive is a UTC time stamp.
							DateTime tTime	 = records[a].timeStamp.Value.ToUniversalTime();
							tTime = tTime.AddMilliseconds(nTimeZoneOffset);

							// Flag bits: 1 private, 2 seen, 4 urgent. A seen urgent message gives
							// 6, which grdVoiceMail_MouseMove shows as "Heard,Urgent".
							uint uType = 0;
							if( records[a].privateMessage ) uType += 1;
							if( records[a].seen ) uType += 2;
							if( records[a].urgent ) uType += 4;

							datarow["_Select"]          = false.ToString();
							datarow["_Type"]            = uType;
							datarow["_Name"]            = records[a].callerName;
							datarow["_Number"]          = Utils.NumberToPhone(records[a].callerNumber);
							datarow["_Time"]            = tTime.ToShortDateString() + " " + tTime.ToShortTimeString();
							// Only minutes and seconds are shown. 3725 seconds gives "02:05"
							// because the hour is not included.
							datarow["_Length"]          = string.Format("{0:00}:{1:00}", nLength.Minutes, nLength.Seconds);
							datarow["_ID"]              = records[a].ID;
							
							// Add new row
							m_tableVM.Rows.Add(datarow);

							// Count new messages if this is for Inbox
							if( TAVM.Saved == false )
							{
								// Unseen messages are counted only for the Inbox. The count drives
								// the node title below.
								if( !records[a].seen )
									++nNew;
							}
					}
				}
				txtStatus.Text = MultiLang.ml.ml_string(326, "Ready");
			}
			catch(Exception e)
			{
				LogDebug(strDebugID, "Reading VoiceMail", e);
				string strError = "Failed to retrieve Voice Mail information. Check logs for details";
				txtStatus.Text = strError;
				LogError(strError);
			}
			m_tableVM.EndLoadData();
			grdVoiceMail.SetDataBinding(m_tableVM, "");
			Cursor.Current = Cursors.WaitCursor;

			// The Inbox title and font follow the unseen count. Three unseen messages give "VM
			// Inbox (3)" with the trailing spaces of the text in bold m_NewFont; zero restores the
			// plain title and the tree's font.
			if( TAVM.Saved == false )
			{
				if( nNew > 0 )
				{
					node.Text = string.Format(MultiLang.ml.ml_string(367, "VM Inbox ({0})       "), nNew);
					node.NodeFont = m_NewFont;
				}
				else
				{
					node.Text = MultiLang.ml.ml_string(368, "VM Inbox");
					node.NodeFont = tvPhones.Font;
				}
			}

			// Select and focus previous selected message
			bool bFound = false;
			// Reselects the previous message by ID. If it is gone, the first row is selected. With
			// an empty table both selection fields are cleared, so Play and Call stay disabled.
			for(int iLoop = 0; iLoop < m_tableVM.Rows.Count; ++iLoop)
			{
				if( (m_tableVM.Rows[iLoop]["_ID"] as string) == m_strSelectedVM )
				{
					bFound = true;
					grdVoiceMail.CurrentRowIndex = iLoop;
					OnVoiceMailSelected(false);
					break;
				}
			}
			if( bFound == false )
			{
				// Select first item...
				if( m_tableVM.Rows.Count > 0 )
				{
					grdVoiceMail.CurrentRowIndex = 0;
					OnVoiceMailSelected(false);
				}
				else
				{
					m_strSelectedVM = "";
					m_strSelectedNumber = "";
				}
			}
			UpdateVMButtons();

			LogDebug(strDebugID, "Leave");
		}

        /// <summary>
        /// The context menu items click the matching action button, so they go through the same
        /// handler and the same checks as the buttons.
        /// </summary>
        public void miCallBack_Click(object sender, EventArgs e)
        {
            blWantTo.ClickButton(ACTION_CALL);
        }
        public void miDeleteMessages_Click(object sender, EventArgs e)
        {
            blWantTo.ClickButton(ACTION_REMOVE_MESSAGE);
        }
        public void miDeleteRecords_Click(object sender, EventArgs e)
        {
            blWantTo.ClickButton(ACTION_REMOVE_CALLOG);
        }
        public void miSaveMessages_Click(object sender, EventArgs e)
        {
            blWantTo.ClickButton(ACTION_VM_SAVE);
        }
        public void miForwardMessages_Click(object sender, EventArgs e)
        {
            blWantTo.ClickButton(ACTION_VM_FORWARD);
        }

		private void OnVoiceMailSelected(bool bDblClick)
		{
			// Both fields are cleared first, so any failure reading the current row leaves nothing
			// selected.
			m_strSelectedVM = "";
			m_strSelectedNumber = "";

			// Reads the current row through the grid's binding manager. Any exception while doing
			// so is treated as no row.
			BindingManagerBase bindingManager = grdVoiceMail.BindingContext[grdVoiceMail.DataSource, grdVoiceMail.DataMember];
			DataRow dataRow = null;
			try
			{
				if (bindingManager.Current != null)
					dataRow = ((DataRowView)(bindingManager.Current)).Row;
			}
			catch(Exception)
			{
				dataRow = null;
			}

			if( dataRow != null )
			{
				// "as string" gives null instead of throwing when the cell does not hold a string.
				m_strSelectedVM = dataRow["_ID"] as string;
				m_strSelectedNumber = dataRow["_Number"] as string;
			}

			UpdateVMButtons();

			if( !bDblClick )
				return;

			// Play?
			switch(Options.Access.nDblClickVM)
			{
				// On a double-click, the option picks the action: 1 call back, 2 play, 3 save, 4
				// delete. Each action also needs its own enable option. Other values do nothing.
				case 1: // Callback
					if( Options.Access.bEnableCallback )
						blWantTo.ClickButton(ACTION_CALL);
					break;
				case 2: // Play
					if( Options.Access.bEnableVMPlay )
						blVMailButtons.ClickButton(ACTION_VM_PLAY);
					break;
				case 3: // Save
					if( Options.Access.bEnableVMSave )
						blWantTo.ClickButton(ACTION_VM_SAVE);
					break;
				case 4: // Delete
					if( Options.Access.bEnableVMDelete )
                        blWantTo.ClickButton(ACTION_REMOVE_MESSAGE);
					break;
			}
		}

		private void OnCallogSelected(bool bDblClick)
		{
			m_strSelectedLog = "";
			m_strSelectedNumber = "";

			// Same lookup as for voice mail, without the exception guard.
			BindingManagerBase bindingManager = grdCallog.BindingContext[grdCallog.DataSource, grdCallog.DataMember];
			if (bindingManager.Current != null)
			{
				DataRow dataRow = ((DataRowView)(bindingManager.Current)).Row;
				if( dataRow != null )
				{
					m_strSelectedLog = dataRow["_ID"] as string;
					m_strSelectedNumber = dataRow["_Number"] as string;
				}
			}

			if( !bDblClick )
				return;

			// Call back?
			if( Options.Access.nDblClickCallog == 1 )
			{
				// The only double-click action on a call log row is call back, and it needs the
				// callback option as well.
				if( Options.Access.bEnableCallback )
					blWantTo.ClickButton(ACTION_CALL);
			}
		}

		/// <summary>
		/// grdVoiceMail_CurrentCellChanged
		/// </summary>
		private void grdVoiceMail_CurrentCellChanged(object sender, EventArgs e)
		{
			// Moving to another cell refreshes the selected ID and number and the transport
			// buttons.
			OnVoiceMailSelected(false);
		}

		/// <summary>
		/// grdVoiceMail_OnSelectionChanged
		/// </summary>
		private void grdVoiceMail_OnSelectionChanged(object sender, EventArgs e)
		{
            // Remove, Save and Forward are enabled when at least one row is checked. Buttons that
            // are not in the list for this folder are still passed to EnableButton.
            DataView dv = m_tableVM.DefaultView;
            bool sel = false;
            foreach (DataRow dr in dv.Table.Rows)
            {
                string str = dr["_Select"].ToString();
                if (str == true.ToString())
                {
                    sel = true;
                    break;
                }
            }
            
            blWantTo.EnableButton(ACTION_REMOVE_MESSAGE, sel);
            blWantTo.EnableButton(ACTION_VM_SAVE, sel);
            blWantTo.EnableButton(ACTION_VM_FORWARD, sel);

            // Same rule as in OnCallSelected: Call needs a current number, a call control module
            // that can call, and exactly one checked row.
            bool bMakeCall = (m_strSelectedNumber.Length > 0);
            if (bMakeCall)
                bMakeCall = (m_modCallControl != null) && m_modCallControl.CanMakeCall();

            if (bMakeCall)
            {
                int iSelects = 0;
                foreach (DataRow dr in dv.Table.Rows)
                {
                    string str = dr["_Select"].ToString();
                    if (str == true.ToString())
                    {
                        iSelects++;
                        if (iSelects > 1)
                            break;
                    }
                }
                bMakeCall = (iSelects == 1);
            }
            blWantTo.EnableButton(ACTION_CALL, bMakeCall);
		}

		/// <summary>
		/// grdCallog_OnSelectionChanged
		/// </summary>
		private void grdCallog_OnSelectionChanged(object sender, EventArgs e)
		{
            // Delete record(s) is enabled when any row is checked. Call follows the same
            // one-checked-row rule as the voice mail grid.
            DataView dv = m_tableCallog.DefaultView;
            bool sel = false;
            foreach (DataRow dr in dv.Table.Rows)
            {
                string str = dr["_Select"].ToString();
                if (str == true.ToString())
                {
                    sel = true;
                    break;
                }
            }

			blWantTo.EnableButton(ACTION_REMOVE_CALLOG, sel);

            bool bMakeCall = (m_strSelectedNumber.Length > 0);
            if (bMakeCall)
                bMakeCall = (m_modCallControl != null) && m_modCallControl.CanMakeCall();

            if (bMakeCall)
            {
                int iSelects = 0;
                foreach (DataRow dr in dv.Table.Rows)
                {
                    string str = dr["_Select"].ToString();
                    if (str == true.ToString())
                    {
                        iSelects++;
                        if (iSelects > 1)
                            break;
                    }
                }
                bMakeCall = (iSelects == 1);
            }
            blWantTo.EnableButton(ACTION_CALL, bMakeCall);
        }

		/// <summary>
		/// grdCallog_CurrentCellChanged
		/// </summary>
		private void grdCallog_CurrentCellChanged(object sender, EventArgs e)
		{
			OnCallogSelected(false);
		}

		/// <summary>
		/// VMail button click handler
		/// </summary>
		private void blVMailButtons_OnButtonClick(object sender, ButtonListEventArgs e)
		{
			// Rewind and fast forward go straight to the player, without changing the buttons.
			switch(e.ButtonID)
			{
				case ACTION_VM_PLAY:
					doVM_Play();
					break;
				case ACTION_VM_PAUSE:
					doVM_Pause();
					break;
				case ACTION_VM_STOP:
					doVM_Stop();
					break;
				case ACTION_VM_REWIND:
					doVM_Rewind();
					break;
				case ACTION_VM_FF:
					doVM_FastForward();
					break;
			}
		}

		/// <summary>
		/// player_OnStart
		/// </summary>
		private void m_player_OnStart(object sender, EventArgs e)
		{
			// While playing, every control except Play is enabled, as in UpdateVMButtons.
			blVMailButtons.EnableButton(ACTION_VM_PLAY, false);
			blVMailButtons.EnableButton(ACTION_VM_PAUSE, true);
			blVMailButtons.EnableButton(ACTION_VM_STOP, true);
			blVMailButtons.EnableButton(ACTION_VM_REWIND, true);
			blVMailButtons.EnableButton(ACTION_VM_FF, true);
			
			txtStatus.Text = MultiLang.ml.ml_string(369, "Playing Voice Mail message...");
			Application.DoEvents();
		}

		/// <summary>
		/// player_OnStop
		/// </summary>
		private void m_player_OnStop(object sender, EventArgs e)
		{
            // Play stays available only when a message row is current.
            blVMailButtons.EnableButton(ACTION_VM_PLAY, (m_strSelectedVM.Length > 0));
            blVMailButtons.EnableButton(ACTION_VM_PAUSE, false);
            blVMailButtons.EnableButton(ACTION_VM_STOP, false);
            blVMailButtons.EnableButton(ACTION_VM_REWIND, false);
            blVMailButtons.EnableButton(ACTION_VM_FF, false);

			// Refresh if this is inbox to get the NEW count refreshed...
			TreeNode node = tvPhones.SelectedNode;
			// Reselecting an Inbox node reloads it, which updates the unseen count in its title
			// after playback.
			if( node != null && 
				node.Tag is TAccessVoiceMail &&
				(node.Tag as TAccessVoiceMail).Saved == false )
			{
				tvPhones.SelectedNode = null;
				tvPhones.SelectedNode= node;
			}

			txtStatus.Text = MultiLang.ml.ml_string(326, "Ready");
			Application.DoEvents();
		}

		/// <summary>
		/// player_OnPaused
		/// </summary>
		private void m_player_OnPaused(object sender, EventArgs e)
		{
            // After a pause only Play is enabled. doVM_Play then finds the same key open and
            // resumes without fetching the message again.
            blVMailButtons.EnableButton(ACTION_VM_PLAY, true);
            blVMailButtons.EnableButton(ACTION_VM_PAUSE, false);
            blVMailButtons.EnableButton(ACTION_VM_STOP, false);
            blVMailButtons.EnableButton(ACTION_VM_REWIND, false);
            blVMailButtons.EnableButton(ACTION_VM_FF, false);
			
			txtStatus.Text = MultiLang.ml.ml_string(1119, "Paused");
			Application.DoEvents();
		}

		private void tmValidatePhone_Tick(object sender, System.EventArgs e)
		{
			// One-shot timer. It is disabled first so that a slow sign-in with dialogs cannot tick
			// again. The node validated is whatever is selected when the timer fires.
			tmValidatePhone.Enabled = false;
			ValidatePhone(tvPhones.SelectedNode);
		}

		#endregion

		#region Event handler/sub-function of "Check Window in tool bar"

		/// <summary>
		/// tvPhones_DragDrop
		/// </summary>
		private void tvPhones_DragDrop(object sender, DragEventArgs e)
		{
			// Drops are ignored unless the option is on. The data must be text.
			if( !Options.Access.bEnableDragDrop )
				return;

			if( e.Data.GetDataPresent(typeof(string)) == false )
				return;

			// Get Data
			string strDD = e.Data.GetData(DataFormats.Text).ToString();
			if( strDD.Length < 1 )
				return;

			// Decode
			string strDirectoryID = "";
			eModule eSrcModule = eModule.UNKNOWN;
			// Decodes the dragged text into a source module and a directory ID. Only drags that
			// come from the directory module are accepted.
			Utils.MouseData_Decode(strDD,
									ref eSrcModule,
									ref strDirectoryID);
			if( eSrcModule != eModule.DIRECTORY )
				return;

			// Lookup extension
			TDirectoryEntry dirEntry = m_modDirectory.LookUpDirectoryEntryByExt(strDirectoryID);
			// The drop is ignored when the ID has no directory entry. Otherwise the entry's
			// extension goes through the same path as the directory's add event.
			if( dirEntry == null )
				return;

			// Add to list
			OnAddPhones(this, new DirectoryAddEntriesEvent(dirEntry.strExtension));
		}

		/// <summary>
		/// tvPhones_DragEnter
		/// </summary>
		private void tvPhones_DragEnter(object sender, DragEventArgs e)
		{
			if( !Options.Access.bEnableDragDrop )
				return;

			// The drag shows as a copy only while text data is offered.
			bool bAccepted = e.Data.GetDataPresent(typeof(string));
			e.Effect = bAccepted ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// tvPhones_DragOver
		/// </summary>
		private void tvPhones_DragOver(object sender, DragEventArgs e)
		{
			if( !Options.Access.bEnableDragDrop )
				return;

			// Re-evaluated on every move, with the same rule as DragEnter.
			bool bAccepted = e.Data.GetDataPresent(typeof(string));
			e.Effect = bAccepted ? DragDropEffects.Copy : DragDropEffects.None;
		}

		private void grdVoiceMail_MouseDown(object sender, MouseEventArgs e)
		{
            // Only a press on a cell counts. A double-click on a header or empty area resets the
            // flag instead.
            if (grdVoiceMail.HitTest(e.X, e.Y).Type == DataGrid.HitTestType.Cell)
            {
				m_bDblClick = (e.Button == MouseButtons.Left) && (e.Clicks > 1);
            }
            else
            {
                m_bDblClick = false;
            }
		}

		private void grdVoiceMail_MouseUp(object sender, MouseEventArgs e)
		{
			// The double-click action runs on the button release, and the flag is then reset for
			// the next click.
			if( m_bDblClick )
				OnVoiceMailSelected(true);
            m_bDblClick = false;

            // A single right click opens the folder's context menu at the pointer, but only if the
            // folder has items.
            if( e.Button == MouseButtons.Right && e.Clicks == 1 && cmAccess.MenuItems.Count > 0)
            {
                cmAccess.MenuItems[0].Enabled = blWantTo.IsButtonEnabled(ACTION_CALL);
				cmAccess.Show(grdVoiceMail, new System.Drawing.Point(e.X, e.Y));
            }
		}

		private void grdCallog_MouseDown(object sender, MouseEventArgs e)
		{
            // Same cell-only double-click rule as the voice mail grid.
            if (grdCallog.HitTest(e.X, e.Y).Type == DataGrid.HitTestType.Cell)
            {
				m_bDblClick = (e.Button == MouseButtons.Left) && (e.Clicks > 1);
            }
            else
            {
                m_bDblClick = false;
            }
        }

		private void grdCallog_MouseUp(object sender, MouseEventArgs e)
		{
			// Same release handling as the voice mail grid, with a single right click opening the
			// same context menu.
			if( m_bDblClick )
				OnCallogSelected(true);
            m_bDblClick = false;

            if( e.Button == MouseButtons.Right && e.Clicks == 1 && cmAccess.MenuItems.Count > 0 )
            {
                cmAccess.MenuItems[0].Enabled = blWantTo.IsButtonEnabled(ACTION_CALL);
                cmAccess.Show(grdCallog, new System.Drawing.Point(e.X, e.Y));
            }
		}

        private void tmToolTip_Tick(object sender, EventArgs e)
        {
            // Two-phase timer. The first tick shows the tip, then re-arms the timer for 3000. The
            // next tick finds the tip visible and hides it.
            tmToolTip.Enabled = false;
            if (m_ToolTip.Visible == true)
            {
                m_ToolTip.Hide();
                return;
            }

            // The tip is shown over the grid stored in its Tag, offset from the last mouse point.
            m_ToolTip.ShowToolTip((Control)m_ToolTip.Tag,
                                    new Point(m_ptToolTip.X + 16, m_ptToolTip.Y + 20),
                                    m_ToolTip.Text);

            // Hide again after a while
            tmToolTip.Interval = 3000;
            tmToolTip.Enabled = true;
        }

		private void grdCallog_MouseMove(object sender, MouseEventArgs e)
		{
			// Repeated events at the same point are ignored, so the pending tip is not restarted.
			if( m_ptToolTip.X == e.X &&
				m_ptToolTip.Y == e.Y )
				return;
			m_ptToolTip.X = e.X;
			m_ptToolTip.Y = e.Y;

			// Any real move cancels a pending tip and hides a shown one before the new position is
			// tested.
			tmToolTip.Enabled = false;
			m_ToolTip.Hide();

			DataGrid.HitTestInfo hti = grdCallog.HitTest(e.X, e.Y);
			if( hti.Type != DataGrid.HitTestType.Cell )
				return;

			DataGridTableStyle ts = grdCallog.TableStyles[0];
        	if (ts != null)
			{
                // hti.Row is used as an index into the DataTable's DefaultView, the list the grid
                // is bound through.
                DataView dv = ((DataTable)grdCallog.DataSource).DefaultView;
    	        int iRowNum = hti.Row;

				// Finds the style of the hovered column. Only the Direction column has a tip.
				for(int iStyles = 0; iStyles < ts.GridColumnStyles.Count; ++iStyles)
				{
					if( iStyles == hti.Column )
					{
						string strMapping = ts.GridColumnStyles[iStyles].MappingName;
						if( strMapping == csLogDirection.MappingName )
						{
							// The stored value is cast back to CallLogRecordType, which is the
							// column's type. A type with no case gets no tip.
							CallLogRecordType eType = (CallLogRecordType)dv[iRowNum][csLogDirection.MappingName];
							string strTip = "";
							switch(eType)
							{
								case CallLogRecordType.In:			            strTip = MultiLang.ml.ml_string(778, "Incoming"); break;
								case CallLogRecordType.Out:			            strTip = MultiLang.ml.ml_string(771, "Outgoing"); break;

								case CallLogRecordType.VoiceMail:	            strTip = MultiLang.ml.ml_string(387, "Voice Mail"); break;

								case CallLogRecordType.Missed:		            strTip = MultiLang.ml.ml_string(379, "Missed"); break;
								case CallLogRecordType.Urgent:		            strTip = MultiLang.ml.ml_string(385, "Urgent"); break;
								case CallLogRecordType.DND:			            strTip = MultiLang.ml.ml_string(374, "DND"); break;
								case CallLogRecordType.Forwarded:	            strTip = MultiLang.ml.ml_string(166, "Forwarded"); break;
								case CallLogRecordType.CallBlock:	            strTip = MultiLang.ml.ml_string(373, "Call Block"); break;
								case CallLogRecordType.FindMe:		            strTip = MultiLang.ml.ml_string(376, "Find me"); break;
								case CallLogRecordType.VirtualRing: 	        strTip = MultiLang.ml.ml_string(386, "Virtual Ring"); break;
								case CallLogRecordType.ForwardAll:  	        strTip = MultiLang.ml.ml_string(377, "Forward All"); break;
								case CallLogRecordType.SelectiveCallFwd:	    strTip = MultiLang.ml.ml_string(384, "Selective Call Forwarding"); break;
								case CallLogRecordType.BusyMissed:	            strTip = MultiLang.ml.ml_string(371, "Busy/Missed"); break;
								case CallLogRecordType.BusyVoiceMail:	        strTip = MultiLang.ml.ml_string(372, "Busy/Voice Mail"); break;
								case CallLogRecordType.BusyForward:	            strTip = MultiLang.ml.ml_string(370, "Busy/Forward"); break;
								case CallLogRecordType.OOS:			            strTip = MultiLang.ml.ml_string(380, "Out of service"); break;
								case CallLogRecordType.OOSForward:	            strTip = MultiLang.ml.ml_string(381, "OOS/Forward"); break;
								case CallLogRecordType.OOSVoiceMail:	        strTip = MultiLang.ml.ml_string(382, "OOS/Voice Mail"); break;
								case CallLogRecordType.DNDVoiceMail:	        strTip = MultiLang.ml.ml_string(375, "DND/Voice Mail"); break;

								default:
									break;
							}

							// A non-empty tip arms the timer at 400, and the tip appears on its
							// tick unless the mouse moves first.
							if( strTip.Length > 0 )
							{
								m_ToolTip.Tag = grdCallog;
								m_ToolTip.Text = strTip;
        						tmToolTip.Interval = 400;
        						tmToolTip.Enabled = true;
							}

							break;
						}
					}
				}
			}
        }

		private void grdVoiceMail_MouseMove(object sender, MouseEventArgs e)
		{
			// Same hover logic as the call log grid, applied to the Type column.
			if( m_ptToolTip.X == e.X &&
				m_ptToolTip.Y == e.Y )
				return;
			m_ptToolTip.X = e.X;
			m_ptToolTip.Y = e.Y;

			tmToolTip.Enabled = false;
			m_ToolTip.Hide();

			DataGrid.HitTestInfo hti = grdVoiceMail.HitTest(e.X, e.Y);
			if( hti.Type != DataGrid.HitTestType.Cell )
				return;

			DataGridTableStyle ts = grdVoiceMail.TableStyles[0];
        	if (ts != null)
			{
                DataView dv = ((DataTable)grdVoiceMail.DataSource).DefaultView;
    	        int iRowNum = hti.Row;

				for(int iStyles = 0; iStyles < ts.GridColumnStyles.Count; ++iStyles)
				{
					if( iStyles == hti.Column )
					{
						string strMapping = ts.GridColumnStyles[iStyles].MappingName;
						if( strMapping == csType.MappingName )
						{
							// The flag bits are joined with commas in a fixed order. A value of 5
							// gives "Private,Urgent" and 0 gives no tip.
							uint uType = (uint)dv[iRowNum][csType.MappingName];

							string strTip = "";
							if( (uType & 1) != 0 )
							{
								if( strTip.Length > 0 ) strTip += ",";
								string strStatus = MultiLang.ml.ml_string(388, "Private");
								strTip += strStatus;
							}
							if( (uType & 2) != 0 )
							{
								if( strTip.Length > 0 ) strTip += ",";
								string strStatus = MultiLang.ml.ml_string(772, "Heard");
								strTip += strStatus;
							}
							if( (uType & 4) != 0 )
							{
								if( strTip.Length > 0 ) strTip += ",";
								string strStatus = MultiLang.ml.ml_string(385, "Urgent");
								strTip += strStatus;
							}

							if( strTip.Length > 0 )
							{
								m_ToolTip.Tag = grdVoiceMail;
								m_ToolTip.Text = strTip;
        						tmToolTip.Interval = 400;
        						tmToolTip.Enabled = true;
							}

							break;
						}
					}
				}
			}
        }

		private void FormModuleAccess_OnModuleActiveChanged(object sender, EventArgs e)
		{
			// Pending and shown tips are dropped whenever the module's active or visible state
			// changes.
			tmToolTip.Enabled = false;
			m_ToolTip.Hide();
		}

		private void FormModuleAccess_OnModuleVisibleChanged(object sender, FormModuleChangedEventArgs e)
		{
			tmToolTip.Enabled = false;
			m_ToolTip.Hide();
		}

		private void ml_UpdateControls()
		{
			// Sets the module title, the tree header and the phone menu texts.
			this.Text = MultiLang.ml.ml_string(202, "VM / Logs");
			label1.Text           = MultiLang.ml.ml_string(203, "Phones");
			miPhoneDetails.Text   = MultiLang.ml.ml_string(319, "Details");
			miPhoneRemove.Text    = MultiLang.ml.ml_string(288, "Remove Phone");
			miPhoneValidate.Text  = MultiLang.ml.ml_string(800, "Sign In");
		}

		#endregion

        private void tmRestoreSize_Tick(object sender, EventArgs e)
        {
            // One-shot timer. It undoes everything AddPhonesToList suspended: the saved widths,
            // the tree's BeginUpdate, and redraw on pnClient2.
            tmRestoreSize.Enabled = false;

            pnLeft.Width = m_nWidth1;
            blWantTo.Width = m_nWidth2;
            tvPhones.EndUpdate();

            // Redraw is turned back on, and then the panel and all its children are invalidated,
            // because nothing was painted while redraw was off.
            WinUtils.SendMessage(pnClient2.Handle, WinUtils.WM_SETREDRAW, 1, 0);
            pnClient2.Invalidate(true);
        }

        private void tvPhones_DoubleClick(object sender, EventArgs e)
        {
            TreeNode node = tvPhones.SelectedNode;
            if (node == null)   return;
            // Only root phone nodes sign in this way. Account nodes have a parent and are skipped.
            if (!(node.Tag is TAccessPhone) || node.Parent != null)
                return;

			// Turning the timer off and on restarts its interval. Repeated triggers within that
			// interval therefore lead to one tick.
			tmValidatePhone.Enabled = false;
			tmValidatePhone.Enabled = true;
        }

        private void miPhoneRemove_Click(object sender, EventArgs e)
        {
            doRemovePhone();
        }

        private void miPhoneDetails_Click(object sender, EventArgs e)
        {
            doShowPhoneDetails();
        }

        private void miPhoneValidate_Click(object sender, EventArgs e)
        {
            TreeNode node = tvPhones.SelectedNode;
            // Same root-phone rule and timer restart as the double-click.
            if (!(node.Tag is TAccessPhone) || node.Parent != null)
                return;

			tmValidatePhone.Enabled = false;
			tmValidatePhone.Enabled = true;
        }

        private void tvPhones_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.Clicks != 1)
                return;

            // A right click first selects the node under the pointer. That raises AfterSelect,
            // which can load a folder's grid, and it gives null over empty space.
            tvPhones.SelectedNode = tvPhones.GetNodeAt(e.X, e.Y);
            TreeNode node = tvPhones.SelectedNode;
            // The phone menu opens only on phone and account nodes. An account node is resolved to
            // its parent phone.
            if (node != null && node.Tag is TAccessPhone)
            {
                if (node.Parent != null && node.Parent.Tag is TAccessPhone)
                    node = node.Parent;
                TAccessPhone TAP = (TAccessPhone)node.Tag;
                // Sign In is enabled only while the phone has no user ID, meaning it is not signed
                // in yet.
                miPhoneValidate.Enabled = (TAP != null && TAP.User.ID.Length == 0);

                // The menu appears 15 pixels to the right of the pointer.
                cmPhones.Show(tvPhones, new System.Drawing.Point(e.X+15, e.Y));
                
            }
        }

		/// <summary>
		/// Tag of phone and account nodes. It holds the extension, the directory entry and the
		/// PortalSDKUser that every SDK call for this phone uses.
		/// </summary>
		internal class TAccessPhone
		{
			/// <summary>
			/// Result codes of Login. ValidatePhone switches on them.
			/// </summary>
			public const int ERROR_NONE			 = 0;
			public const int ERROR_USERCANCEL	 = 1;
			public const int ERROR_INVALIDPWD	 = 2;
			public const int ERROR_ACCOUNTLOCKED = 3;
			public const int ERROR_UNKNOWN		 = -1;

			public string Extension
			{
				get { return m_strExtension; }
				set { m_strExtension = value; }
			}
			/// <summary>
			/// Phone and Password read and write the stored user object, so the values set here are
			/// the ones Authenticate receives.
			/// </summary>
			public string Phone
			{
				get { return m_user.Phone; }
				set { m_user.Phone = value; }
			}
			public string Password
			{
				get { return m_user.Pwd; }
				set { m_user.Pwd = value; }
			}

			public PortalSDKUser User
			{
				get { return m_user; }
				set { m_user = value; }
			}

            TDirectoryEntry m_dirEntry;
            public TDirectoryEntry DirectoryEntry
            {
                get { return m_dirEntry; }
                set { m_dirEntry = value; }
            }

			private string m_strExtension = "";

			// Track login status...
			private PortalSDKUser m_user  = new PortalSDKUser();

			/// <summary>
			/// Signs in only when the user has no ID yet. An already signed-in phone returns
			/// ERROR_NONE straight away.
			/// </summary>
			public int Login(FormModuleAccess owner, PortalSDK sdk)
			{
				string strDebugID = owner.LogDebug("Enter");

				if( m_user.ID.Length == 0 )
				{
					// Get password
					if( m_user.Pwd.Length == 0 )
					{
						// The password is asked for only when none is stored. Cancel aborts the
						// sign-in; any other non-OK result goes on with the empty password.
						dlgAccessPassword passwordDlg = new dlgAccessPassword();
						DialogResult ret = passwordDlg.Execute(m_strExtension);
						if( ret == DialogResult.OK )
						{
							m_user.Pwd = passwordDlg.edPassword.Text;
						}
						passwordDlg.Dispose();

						if( ret == DialogResult.Cancel )
						{
							owner.LogDebug(strDebugID, "Leave");
							return ERROR_USERCANCEL;
						}
					}

					// Authenticate
					PortalSDKOptions options = new PortalSDKOptions(strDebugID, null);
					// A passed check returns ERROR_NONE. A failure is classified by comparing
					// LastError with the names of the known exception codes.
					bool bAuthenticated = sdk.Authenticate(ref options, m_user);
					if( bAuthenticated )
					{
						owner.LogDebug(strDebugID, "Leave");
						return ERROR_NONE;
					}

					owner.LogDebug(strDebugID, "Leave");
					// After a wrong password or a locked account, the password and ID are cleared
					// so that the next attempt prompts again. Other failures keep the password and
					// return ERROR_UNKNOWN.
					if( options.LastError == PortalExceptionCodes.Code.InvalidPassword.ToString() )
					{
						// Clear user ID in case we failed on authentication
						m_user.Pwd = "";
						m_user.ID  = "";

						// Incorrect password
						return ERROR_INVALIDPWD;
					}

					if( options.LastError == PortalExceptionCodes.Code.AccountLocked.ToString() )
					{
						// Clear user ID in case we failed on authentication
						m_user.Pwd = "";
						m_user.ID  = "";

						// Account locked
						return ERROR_ACCOUNTLOCKED;
					}

					// Unknown error
					return ERROR_UNKNOWN;
				}

				// Already authenticated
				owner.LogDebug(strDebugID, "Leave");
				return ERROR_NONE;
			}
		}

		/// <summary>
		/// Marker tag for a call log folder node. It carries no data, and handlers only test for
		/// its type.
		/// </summary>
		internal class TAccessCallog
		{
			public TAccessCallog()
			{
			}
		}

		/// <summary>
		/// Tag of a voice mail folder node. Saved picks the Saved or Inbox folder, and Account is
		/// the index from CheckVMAccounts that every voice mail request passes on.
		/// </summary>
		internal class TAccessVoiceMail
		{
            private bool m_bSaved = false;
            public bool Saved
            {
                get { return m_bSaved; }
                set { m_bSaved = value; }
            }

            private int m_nAccount  = 0;
            public int Account
            {
                get { return m_nAccount; }
                set { m_nAccount = value; }
            }

			public TAccessVoiceMail(bool bSaved, int nAccount)
			{
				m_bSaved = bSaved;
                m_nAccount = nAccount;
			}
		}
	}
}
