/*
 * Hosts the main window of the assistant: a header with an image button bar, a scrollable stack of
 * module panels (Call Control, Phones, Directory, VM/Logs, Quick Dial) separated by draggable
 * splitter bars, and a footer status line. Main allows only one running instance, applies the
 * culture and DebugLevel arguments and runs the form. The constructor builds the shared services
 * and the login dialog, and Load creates the modules, reads each one's order, size and visibility
 * from the ini settings and lays them out. Almost every layout change goes through addModules,
 * which rebuilds the stack from a sorted copy of m_Modules, and then through
 * resizeModulesContainer and updateScrollBar, which size pnModules and scroll it by moving its
 * Top. Logging in initializes Call Control first and the other modules only after it succeeds,
 * while closing, logging out and hiding a module first ask each module through QueryUninit before
 * saving its settings and uninitializing it.
 */
using System;
using System.IO;
using System.Globalization;
using System.Timers;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MultiLang;
using FrontResources;
using Utility;
using Version;

namespace FrontAssistant
{
	/// <summary>
	/// Top-level form. It starts minimized and out of the taskbar, and ShowLoginDialog hides it at
	/// startup while the login dialog runs.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// View ids shared by the button bar and ShowModule; there is no 7. VIEW_HELP's value 10 is
		/// also used as a plain count in split_Paint and as the divisor of the scroll bar's
		/// LargeChange, so changing it changes those too. VIEW_CALLCONTROL to VIEW_QUICKDIAL must
		/// stay consecutive because ShowModule picks the module by its offset from
		/// VIEW_CALLCONTROL.
		/// </summary>
		public const int VIEW_LOGIN				= 0;
		public const int VIEW_CALLCONTROL		= 1;
		public const int VIEW_DIRECTORY			= 2;
		public const int VIEW_PHONES			= 3;
		public const int VIEW_ACCESS			= 4;
		public const int VIEW_QUICKDIAL			= 5;
		public const int VIEW_EVENTLOG			= 6;
		public const int VIEW_REARRANGE			= 8;
		public const int VIEW_OPTIONS			= 9;
		public const int VIEW_HELP				= 10;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.PictureBox tab_top1;
		private System.Windows.Forms.PictureBox left_top1;
		private System.Windows.Forms.Panel pnHeader;
		private System.Windows.Forms.Panel pnFooter;
		private System.Windows.Forms.PictureBox pictureBox17;
		private System.Windows.Forms.PictureBox pictureBox16;
		private System.Windows.Forms.Panel pnClient;
		private System.Windows.Forms.Panel pnModules;
		private System.Windows.Forms.PictureBox pictureBox10;
		private ButtonList		btLinks;
		private ScrollBar		sbModules;
		/// <summary>
		/// True between a splitter's MouseDown and MouseUp; split_MouseMove draws the drag outline
		/// only while it is set.
		/// </summary>
		private bool			m_SplitMoving;
		private Panel panel4;
		private Panel sbModulesContainer;
		private Panel btScrollModulesDown;
		private Panel pnScroll;
		private PictureBox pictureBox12;
		private PictureBox pictureBox18;
		private ContextMenu aboutContextMenu;
		private System.Windows.Forms.Label txtStatus;
		/// <summary>
		/// When set, each module status change is also written into the login dialog's status text,
		/// after that text's first line (see OnModuleStatusChanged).
		/// </summary>
		private bool			m_bRedirectStatus;
		public bool RedirectStatus
		{
			get { return m_bRedirectStatus;	}
			set { m_bRedirectStatus = value;}
		}

		private dlgApplicationOptions	m_dlgOptions;

		private bool _requiredUpdate = false;
		public bool RequiredUpdate
		{
			get { return _requiredUpdate;  }
			set 
			{ 
				_requiredUpdate = value;
				// Setting true also replaces the footer status with the update-required message;
				// setting false only clears the flag and leaves the status text as it was.
				if ( !_requiredUpdate ) return;
				txtStatus.Text = ml.ml_string(307,"Application is not running minimum version, update is required.");
			}
		}
        public bool m_bDraggingPhone = true;

		#region Shared Objects
			FormModuleCallControl		fmCallControl			= null;
			FormModulePhones			fmPhones				= null;
			FormModuleDirectory			fmDirectory				= null;
			FormModuleAccess			fmAccess				= null;
			FormModuleQuickDial			fmQuickDial				= null;
			private Panel btScrollModulesUp;
			Bitmap						m_bmpLogo				= null;
			/// <summary>
			/// All modules in creation order (Call Control, Directory, Phones, Access, Quick Dial).
			/// Code that needs display order sorts a clone, so this list itself is only ever
			/// appended to.
			/// </summary>
			ArrayList					m_Modules				= null;
			TResManager					m_ResMngr               = null;
			TEventLog					m_EventLog              = null;
			/// <summary>
			/// Interval 2000 ms, set in InitializeComponent; started by ShowLoginDialog at startup
			/// and stopped by its own first tick.
			/// </summary>
			System.Windows.Forms.Timer tmHide;
            /// <summary>
            /// 300 ms one-shot repaint timer. Callers restart it by setting Enabled to false and
            /// then true, so a burst of moves or resizes produces a single repaint 300 ms after the
            /// last one.
            /// </summary>
            System.Windows.Forms.Timer tmRepaintModules;
            Panel pnButtonsBar;
            Panel panel2;
			FrontResources.TImageManager	m_ImageMgr			= null;
			TApplicationOptions			m_AppOptions            = null;

			dlgLogin					m_dlgLogin				= null;
		#endregion

		#region Misc
			/// <summary>
			/// Parameters of the most recent login attempt, kept so Call Control can be initialized
			/// with them later when it is made visible again.
			/// </summary>
			string						m_strLoginParams		= "";

			// Splitter variables
			int							m_SplitY = 0;
			/// <summary>
			/// Last mouse Y seen by split_MouseMove, used to skip redrawing when the pointer has
			/// not moved vertically; m_SplitY above keeps the Y where the drag started.
			/// </summary>
			int							m_SplitCheck = 0;
			/// <summary>
			/// Current outline of the dragged splitter in pnModules coordinates; its top becomes
			/// the splitter's new position on MouseUp.
			/// </summary>
			RECT						m_SplitRect;

			// Window position
			System.Drawing.Rectangle	m_rWindow;

			/// <summary>
			/// Cleared while OnLogin initializes the modules, so FormMain_Closing cancels any close
			/// request made during that time.
			/// </summary>
			bool						m_bAllowClose			= true;
		#endregion
		/// <summary>
		/// One ToolTip instance, handed to every module in Load.
		/// </summary>
		private ToolTip m_ToolTip = new ToolTip();
		#region Constructor
			/// <summary>
			/// Initializes the form and loads resources.
			/// </summary>
			public FormMain()
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
	      // Sets the localized window title; this runs before m_ResMngr is created further down.
	      ml_UpdateControls();
				// Register for unhandled exceptions
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.CurrentDomain_UnhandledException);
				// Two hooks are needed: ThreadException catches exceptions thrown in Windows Forms
				// event handlers on the UI thread, and UnhandledException sees those from other
				// threads.
				System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(this.Application_ThreadException);

				// Get initial window size
				m_rWindow = new System.Drawing.Rectangle(this.Location, this.Size);

				// Name becomes "Main" instead of the designer's "FormMain", so the image keys
				// below read "Main.login.png" and so on, and this form's log entries appear under
				// "Main".
				this.Name = "Main";
				this.ShowInTaskbar = false;
				this.WindowState = FormWindowState.Minimized;

				// Create objects
				m_ResMngr      = new TResManager("FrontAssistant");
				m_EventLog     = new TEventLog();
				// The version entries are logged once at Debug level under the source
				// "VersionInfo", which is one of the filters offered by ShowEventLog.
				if ((m_EventLog != null) &&  m_EventLog.Active)
				{
					foreach (string key in ((Hashtable) Version.VersionInfo.Instance).Keys)
					{
						m_EventLog.Add(EventLogRecordType.Debug, "VersionInfo", key + "=" + (string) ((Hashtable) Version.VersionInfo.Instance)[key]);
					}
				}
				m_ImageMgr     = new FrontResources.TImageManager("FrontResources");
				m_AppOptions   = new TApplicationOptions();

				// Prepare button list
				btLinks.ImageArray.Clear();
				// The order of these twelve images fixes the image indexes used as the third
				// AddButton argument below; for example, index 10 is options.png and index 11 is
				// help.png.
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".login.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".callcontrol.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".directory.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".phones.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".access.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".quickdial.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".events.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".about.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".sortmodules.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".divider.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".options.png"));
				btLinks.ImageArray.Add(m_ImageMgr.GetImage(this.Name + ".help.png"));

				// Each AddButton gets the caption, the view constant of the button (-1 for the
				// captionless divider) and an image index from the list above. addModules(true)
				// rebuilds this same list, reordering only the five module buttons.
				btLinks.Clear();
				btLinks.AddButton(ml.ml_string(291, "Call control"), VIEW_CALLCONTROL, VIEW_CALLCONTROL);
				btLinks.AddButton(ml.ml_string(203, "Phones"), VIEW_PHONES, VIEW_PHONES);
				btLinks.AddButton(ml.ml_string(211, "Directory"), VIEW_DIRECTORY, VIEW_DIRECTORY);
				btLinks.AddButton(ml.ml_string(292, "VM/Logs"), VIEW_ACCESS, VIEW_ACCESS);
				btLinks.AddButton(ml.ml_string(293, "Quick Dial"), VIEW_QUICKDIAL, VIEW_QUICKDIAL);
				btLinks.AddButton(ml.ml_string(745, "Rearrange Panels"), VIEW_REARRANGE, VIEW_REARRANGE);
				btLinks.AddButton("", -1, VIEW_OPTIONS);
				btLinks.AddButton(ml.ml_string(149, "Login"), VIEW_LOGIN, VIEW_LOGIN);
				btLinks.AddButton(ml.ml_string(294, "Event Logs"), VIEW_EVENTLOG, VIEW_EVENTLOG);
				btLinks.AddButton(ml.ml_string(12, "Options"), VIEW_OPTIONS, VIEW_HELP);
				btLinks.AddButton(ml.ml_string(190, "Help"), VIEW_HELP, VIEW_HELP + 1);

				// Prepare login dialog and Load config
				m_dlgLogin = new dlgLogin(this, ((IniReader.ConfigReader) Settings.IniReader), m_ResMngr, m_EventLog);
				// The login dialog reports back through these two handlers: OnLogin initializes
				// the modules, and OnLogout runs the same checks as closing the window.
				m_dlgLogin.OnLogin  += new LoginEventHandler(this.m_dlgLogin_OnLogin);
				m_dlgLogin.OnLogout += new LogoutEventHandler(this.m_dlgLogin_OnLogout);

				// MessageAlert is configured statically, so later alerts anywhere use the same ini
				// reader and resources.
				MessageAlert.Config = ((IniReader.ConfigReader) Settings.IniReader);
				MessageAlert.ResourceManager = m_ResMngr;

				// Prepare the array that holds modules
				m_Modules = new ArrayList(20);
			}
		#endregion

		#region Exception events
			/// <summary>
			/// Both exception handlers log only when the event log exists and is active. They add
			/// the exception text and the args text, then write the whole log to the .log file
			/// beside the executable.
			/// </summary>
			private void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs e)
			{
				if ((m_EventLog == null) || !m_EventLog.Active)
					return;
				m_EventLog.Add(EventLogRecordType.Error, this.Name, " UnhandledException: " + e.ExceptionObject.ToString());
				m_EventLog.Add(EventLogRecordType.Error, this.Name, " UnhandledException: " + e.ToString());

				m_EventLog.SaveToFile(getLogFile());
			}

			private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
			{
				if ((m_EventLog == null) || !m_EventLog.Active)
					return;
				m_EventLog.Add(EventLogRecordType.Error, this.Name, " Unhandled_ThreadException: " + e.Exception.ToString());
				m_EventLog.Add(EventLogRecordType.Error, this.Name, " Unhandled_ThreadException: " + e.ToString());

				m_EventLog.SaveToFile(getLogFile());
			}
		#endregion
		#region Dispose
				/// <summary>
				/// Releases the logo bitmap and the login dialog, which this form owns outside the
				/// designer's components container.
				/// </summary>
				protected override void Dispose(bool disposing)
				{
					if (disposing)
					{
						if (m_bmpLogo != null)
						{
							m_bmpLogo.Dispose();
						}

						if (m_dlgLogin != null)
						{
							m_dlgLogin.Dispose();
						}

						if (components != null) 
						{
							components.Dispose();
						}
					}
					base.Dispose(disposing);
				}
			#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
            this.pnHeader = new System.Windows.Forms.Panel();
            this.pnButtonsBar = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btLinks = new FrontAssistant.ButtonList();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.tab_top1 = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.left_top1 = new System.Windows.Forms.PictureBox();
            this.pnFooter = new System.Windows.Forms.Panel();
            this.txtStatus = new System.Windows.Forms.Label();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pnClient = new System.Windows.Forms.Panel();
            this.pnScroll = new System.Windows.Forms.Panel();
            this.sbModulesContainer = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.sbModules = new FrontAssistant.ScrollBar();
            this.btScrollModulesDown = new System.Windows.Forms.Panel();
            this.btScrollModulesUp = new System.Windows.Forms.Panel();
            this.pnModules = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.aboutContextMenu = new System.Windows.Forms.ContextMenu();
            this.tmHide = new System.Windows.Forms.Timer(this.components);
            this.tmRepaintModules = new System.Windows.Forms.Timer(this.components);
            this.pnHeader.SuspendLayout();
            this.pnButtonsBar.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnFooter.SuspendLayout();
            this.pnClient.SuspendLayout();
            this.pnScroll.SuspendLayout();
            this.sbModulesContainer.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbModules)).BeginInit();
            this.SuspendLayout();
            // 
            // pnHeader
            // 
            this.pnHeader.AccessibleDescription = resources.GetString("pnHeader.AccessibleDescription");
            this.pnHeader.AccessibleName = resources.GetString("pnHeader.AccessibleName");
            this.pnHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnHeader.Anchor")));
            this.pnHeader.AutoScroll = ((bool)(resources.GetObject("pnHeader.AutoScroll")));
            this.pnHeader.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnHeader.AutoScrollMargin")));
            this.pnHeader.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnHeader.AutoScrollMinSize")));
            this.pnHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnHeader.BackgroundImage")));
            this.pnHeader.Controls.Add(this.pnButtonsBar);
            this.pnHeader.Controls.Add(this.tab_top1);
            this.pnHeader.Controls.Add(this.pbLogo);
            this.pnHeader.Controls.Add(this.pictureBox9);
            this.pnHeader.Controls.Add(this.left_top1);
            this.pnHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnHeader.Dock")));
            this.pnHeader.Enabled = ((bool)(resources.GetObject("pnHeader.Enabled")));
            this.pnHeader.Font = ((System.Drawing.Font)(resources.GetObject("pnHeader.Font")));
            this.pnHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnHeader.ImeMode")));
            this.pnHeader.Location = ((System.Drawing.Point)(resources.GetObject("pnHeader.Location")));
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnHeader.RightToLeft")));
            this.pnHeader.Size = ((System.Drawing.Size)(resources.GetObject("pnHeader.Size")));
            this.pnHeader.TabIndex = ((int)(resources.GetObject("pnHeader.TabIndex")));
            this.pnHeader.Text = resources.GetString("pnHeader.Text");
            this.pnHeader.Visible = ((bool)(resources.GetObject("pnHeader.Visible")));
            // 
            // pnButtonsBar
            // 
            this.pnButtonsBar.AccessibleDescription = resources.GetString("pnButtonsBar.AccessibleDescription");
            this.pnButtonsBar.AccessibleName = resources.GetString("pnButtonsBar.AccessibleName");
            this.pnButtonsBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnButtonsBar.Anchor")));
            this.pnButtonsBar.AutoScroll = ((bool)(resources.GetObject("pnButtonsBar.AutoScroll")));
            this.pnButtonsBar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnButtonsBar.AutoScrollMargin")));
            this.pnButtonsBar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnButtonsBar.AutoScrollMinSize")));
            this.pnButtonsBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnButtonsBar.BackgroundImage")));
            this.pnButtonsBar.Controls.Add(this.panel2);
            this.pnButtonsBar.Controls.Add(this.pictureBox18);
            this.pnButtonsBar.Controls.Add(this.pictureBox12);
            this.pnButtonsBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnButtonsBar.Dock")));
            this.pnButtonsBar.Enabled = ((bool)(resources.GetObject("pnButtonsBar.Enabled")));
            this.pnButtonsBar.Font = ((System.Drawing.Font)(resources.GetObject("pnButtonsBar.Font")));
            this.pnButtonsBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnButtonsBar.ImeMode")));
            this.pnButtonsBar.Location = ((System.Drawing.Point)(resources.GetObject("pnButtonsBar.Location")));
            this.pnButtonsBar.Name = "pnButtonsBar";
            this.pnButtonsBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnButtonsBar.RightToLeft")));
            this.pnButtonsBar.Size = ((System.Drawing.Size)(resources.GetObject("pnButtonsBar.Size")));
            this.pnButtonsBar.TabIndex = ((int)(resources.GetObject("pnButtonsBar.TabIndex")));
            this.pnButtonsBar.Text = resources.GetString("pnButtonsBar.Text");
            this.pnButtonsBar.Visible = ((bool)(resources.GetObject("pnButtonsBar.Visible")));
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = resources.GetString("panel2.AccessibleDescription");
            this.panel2.AccessibleName = resources.GetString("panel2.AccessibleName");
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel2.Anchor")));
            this.panel2.AutoScroll = ((bool)(resources.GetObject("panel2.AutoScroll")));
            this.panel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMargin")));
            this.panel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMinSize")));
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.btLinks);
            this.panel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel2.Dock")));
            this.panel2.Enabled = ((bool)(resources.GetObject("panel2.Enabled")));
            this.panel2.Font = ((System.Drawing.Font)(resources.GetObject("panel2.Font")));
            this.panel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel2.ImeMode")));
            this.panel2.Location = ((System.Drawing.Point)(resources.GetObject("panel2.Location")));
            this.panel2.Name = "panel2";
            this.panel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel2.RightToLeft")));
            this.panel2.Size = ((System.Drawing.Size)(resources.GetObject("panel2.Size")));
            this.panel2.TabIndex = ((int)(resources.GetObject("panel2.TabIndex")));
            this.panel2.Text = resources.GetString("panel2.Text");
            this.panel2.Visible = ((bool)(resources.GetObject("panel2.Visible")));
            // 
            // btLinks
            // 
            this.btLinks.AccessibleDescription = resources.GetString("btLinks.AccessibleDescription");
            this.btLinks.AccessibleName = resources.GetString("btLinks.AccessibleName");
            this.btLinks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btLinks.Anchor")));
            this.btLinks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.btLinks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btLinks.BackgroundImage")));
            this.btLinks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btLinks.ColumnWidth = ((int)(resources.GetObject("btLinks.ColumnWidth")));
            this.btLinks.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(182)))));
            this.btLinks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btLinks.Dock")));
            this.btLinks.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.btLinks.Enabled = ((bool)(resources.GetObject("btLinks.Enabled")));
            this.btLinks.EnableScrollBars = false;
            this.btLinks.Font = ((System.Drawing.Font)(resources.GetObject("btLinks.Font")));
            this.btLinks.ForeColor = System.Drawing.Color.White;
            this.btLinks.HorizontalExtent = ((int)(resources.GetObject("btLinks.HorizontalExtent")));
            this.btLinks.HorizontalScrollbar = ((bool)(resources.GetObject("btLinks.HorizontalScrollbar")));
            this.btLinks.ImageHeight = 24;
            this.btLinks.ImageWidth = 29;
            this.btLinks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btLinks.ImeMode")));
            this.btLinks.IntegralHeight = ((bool)(resources.GetObject("btLinks.IntegralHeight")));
            this.btLinks.ItemHeight = ((int)(resources.GetObject("btLinks.ItemHeight")));
            this.btLinks.Location = ((System.Drawing.Point)(resources.GetObject("btLinks.Location")));
            this.btLinks.MultiColumn = true;
            this.btLinks.Name = "btLinks";
            this.btLinks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btLinks.RightToLeft")));
            this.btLinks.ScrollAlwaysVisible = ((bool)(resources.GetObject("btLinks.ScrollAlwaysVisible")));
            this.btLinks.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(157)))), ((int)(((byte)(0)))));
            this.btLinks.ShowImage = true;
            this.btLinks.ShowShadowedText = true;
            this.btLinks.ShowText = false;
            this.btLinks.Size = ((System.Drawing.Size)(resources.GetObject("btLinks.Size")));
            this.btLinks.TabIndex = ((int)(resources.GetObject("btLinks.TabIndex")));
            this.btLinks.Visible = ((bool)(resources.GetObject("btLinks.Visible")));
            this.btLinks.OnButtonClick += new FrontAssistant.ButtonListNotifyEvent(this.btLinks_OnButtonClick);
            // 
            // pictureBox18
            // 
            this.pictureBox18.AccessibleDescription = resources.GetString("pictureBox18.AccessibleDescription");
            this.pictureBox18.AccessibleName = resources.GetString("pictureBox18.AccessibleName");
            this.pictureBox18.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox18.Anchor")));
            this.pictureBox18.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox18.BackgroundImage")));
            this.pictureBox18.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox18.Dock")));
            this.pictureBox18.Enabled = ((bool)(resources.GetObject("pictureBox18.Enabled")));
            this.pictureBox18.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox18.Font")));
            this.pictureBox18.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox18.Image")));
            this.pictureBox18.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox18.ImeMode")));
            this.pictureBox18.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox18.Location")));
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox18.RightToLeft")));
            this.pictureBox18.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox18.Size")));
            this.pictureBox18.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox18.SizeMode")));
            this.pictureBox18.TabIndex = ((int)(resources.GetObject("pictureBox18.TabIndex")));
            this.pictureBox18.TabStop = false;
            this.pictureBox18.Text = resources.GetString("pictureBox18.Text");
            this.pictureBox18.Visible = ((bool)(resources.GetObject("pictureBox18.Visible")));
            // 
            // pictureBox12
            // 
            this.pictureBox12.AccessibleDescription = resources.GetString("pictureBox12.AccessibleDescription");
            this.pictureBox12.AccessibleName = resources.GetString("pictureBox12.AccessibleName");
            this.pictureBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox12.Anchor")));
            this.pictureBox12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox12.BackgroundImage")));
            this.pictureBox12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox12.Dock")));
            this.pictureBox12.Enabled = ((bool)(resources.GetObject("pictureBox12.Enabled")));
            this.pictureBox12.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox12.Font")));
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox12.ImeMode")));
            this.pictureBox12.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox12.Location")));
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox12.RightToLeft")));
            this.pictureBox12.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox12.Size")));
            this.pictureBox12.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox12.SizeMode")));
            this.pictureBox12.TabIndex = ((int)(resources.GetObject("pictureBox12.TabIndex")));
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Text = resources.GetString("pictureBox12.Text");
            this.pictureBox12.Visible = ((bool)(resources.GetObject("pictureBox12.Visible")));
            // 
            // tab_top1
            // 
            this.tab_top1.AccessibleDescription = resources.GetString("tab_top1.AccessibleDescription");
            this.tab_top1.AccessibleName = resources.GetString("tab_top1.AccessibleName");
            this.tab_top1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_top1.Anchor")));
            this.tab_top1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_top1.BackgroundImage")));
            this.tab_top1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_top1.Dock")));
            this.tab_top1.Enabled = ((bool)(resources.GetObject("tab_top1.Enabled")));
            this.tab_top1.Font = ((System.Drawing.Font)(resources.GetObject("tab_top1.Font")));
            this.tab_top1.Image = ((System.Drawing.Image)(resources.GetObject("tab_top1.Image")));
            this.tab_top1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_top1.ImeMode")));
            this.tab_top1.Location = ((System.Drawing.Point)(resources.GetObject("tab_top1.Location")));
            this.tab_top1.Name = "tab_top1";
            this.tab_top1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_top1.RightToLeft")));
            this.tab_top1.Size = ((System.Drawing.Size)(resources.GetObject("tab_top1.Size")));
            this.tab_top1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("tab_top1.SizeMode")));
            this.tab_top1.TabIndex = ((int)(resources.GetObject("tab_top1.TabIndex")));
            this.tab_top1.TabStop = false;
            this.tab_top1.Text = resources.GetString("tab_top1.Text");
            this.tab_top1.Visible = ((bool)(resources.GetObject("tab_top1.Visible")));
            // 
            // pbLogo
            // 
            this.pbLogo.AccessibleDescription = resources.GetString("pbLogo.AccessibleDescription");
            this.pbLogo.AccessibleName = resources.GetString("pbLogo.AccessibleName");
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbLogo.Anchor")));
            this.pbLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLogo.BackgroundImage")));
            this.pbLogo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbLogo.Dock")));
            this.pbLogo.Enabled = ((bool)(resources.GetObject("pbLogo.Enabled")));
            this.pbLogo.Font = ((System.Drawing.Font)(resources.GetObject("pbLogo.Font")));
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbLogo.ImeMode")));
            this.pbLogo.Location = ((System.Drawing.Point)(resources.GetObject("pbLogo.Location")));
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbLogo.RightToLeft")));
            this.pbLogo.Size = ((System.Drawing.Size)(resources.GetObject("pbLogo.Size")));
            this.pbLogo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbLogo.SizeMode")));
            this.pbLogo.TabIndex = ((int)(resources.GetObject("pbLogo.TabIndex")));
            this.pbLogo.TabStop = false;
            this.pbLogo.Text = resources.GetString("pbLogo.Text");
            this.pbLogo.Visible = ((bool)(resources.GetObject("pbLogo.Visible")));
            this.pbLogo.Paint += new System.Windows.Forms.PaintEventHandler(this.pbLogo_Paint);
            // 
            // pictureBox9
            // 
            this.pictureBox9.AccessibleDescription = resources.GetString("pictureBox9.AccessibleDescription");
            this.pictureBox9.AccessibleName = resources.GetString("pictureBox9.AccessibleName");
            this.pictureBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox9.Anchor")));
            this.pictureBox9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox9.BackgroundImage")));
            this.pictureBox9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox9.Dock")));
            this.pictureBox9.Enabled = ((bool)(resources.GetObject("pictureBox9.Enabled")));
            this.pictureBox9.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox9.Font")));
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox9.ImeMode")));
            this.pictureBox9.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox9.Location")));
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox9.RightToLeft")));
            this.pictureBox9.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox9.Size")));
            this.pictureBox9.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox9.SizeMode")));
            this.pictureBox9.TabIndex = ((int)(resources.GetObject("pictureBox9.TabIndex")));
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Text = resources.GetString("pictureBox9.Text");
            this.pictureBox9.Visible = ((bool)(resources.GetObject("pictureBox9.Visible")));
            // 
            // left_top1
            // 
            this.left_top1.AccessibleDescription = resources.GetString("left_top1.AccessibleDescription");
            this.left_top1.AccessibleName = resources.GetString("left_top1.AccessibleName");
            this.left_top1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("left_top1.Anchor")));
            this.left_top1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("left_top1.BackgroundImage")));
            this.left_top1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("left_top1.Dock")));
            this.left_top1.Enabled = ((bool)(resources.GetObject("left_top1.Enabled")));
            this.left_top1.Font = ((System.Drawing.Font)(resources.GetObject("left_top1.Font")));
            this.left_top1.Image = ((System.Drawing.Image)(resources.GetObject("left_top1.Image")));
            this.left_top1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("left_top1.ImeMode")));
            this.left_top1.Location = ((System.Drawing.Point)(resources.GetObject("left_top1.Location")));
            this.left_top1.Name = "left_top1";
            this.left_top1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("left_top1.RightToLeft")));
            this.left_top1.Size = ((System.Drawing.Size)(resources.GetObject("left_top1.Size")));
            this.left_top1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("left_top1.SizeMode")));
            this.left_top1.TabIndex = ((int)(resources.GetObject("left_top1.TabIndex")));
            this.left_top1.TabStop = false;
            this.left_top1.Text = resources.GetString("left_top1.Text");
            this.left_top1.Visible = ((bool)(resources.GetObject("left_top1.Visible")));
            // 
            // pnFooter
            // 
            this.pnFooter.AccessibleDescription = resources.GetString("pnFooter.AccessibleDescription");
            this.pnFooter.AccessibleName = resources.GetString("pnFooter.AccessibleName");
            this.pnFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnFooter.Anchor")));
            this.pnFooter.AutoScroll = ((bool)(resources.GetObject("pnFooter.AutoScroll")));
            this.pnFooter.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnFooter.AutoScrollMargin")));
            this.pnFooter.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnFooter.AutoScrollMinSize")));
            this.pnFooter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnFooter.BackgroundImage")));
            this.pnFooter.Controls.Add(this.txtStatus);
            this.pnFooter.Controls.Add(this.pictureBox17);
            this.pnFooter.Controls.Add(this.pictureBox16);
            this.pnFooter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnFooter.Dock")));
            this.pnFooter.Enabled = ((bool)(resources.GetObject("pnFooter.Enabled")));
            this.pnFooter.Font = ((System.Drawing.Font)(resources.GetObject("pnFooter.Font")));
            this.pnFooter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnFooter.ImeMode")));
            this.pnFooter.Location = ((System.Drawing.Point)(resources.GetObject("pnFooter.Location")));
            this.pnFooter.Name = "pnFooter";
            this.pnFooter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnFooter.RightToLeft")));
            this.pnFooter.Size = ((System.Drawing.Size)(resources.GetObject("pnFooter.Size")));
            this.pnFooter.TabIndex = ((int)(resources.GetObject("pnFooter.TabIndex")));
            this.pnFooter.Text = resources.GetString("pnFooter.Text");
            this.pnFooter.Visible = ((bool)(resources.GetObject("pnFooter.Visible")));
            // 
            // txtStatus
            // 
            this.txtStatus.AccessibleDescription = resources.GetString("txtStatus.AccessibleDescription");
            this.txtStatus.AccessibleName = resources.GetString("txtStatus.AccessibleName");
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtStatus.Anchor")));
            this.txtStatus.AutoSize = ((bool)(resources.GetObject("txtStatus.AutoSize")));
            this.txtStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtStatus.Dock")));
            this.txtStatus.Enabled = ((bool)(resources.GetObject("txtStatus.Enabled")));
            this.txtStatus.Font = ((System.Drawing.Font)(resources.GetObject("txtStatus.Font")));
            this.txtStatus.ForeColor = System.Drawing.Color.Black;
            this.txtStatus.Image = ((System.Drawing.Image)(resources.GetObject("txtStatus.Image")));
            this.txtStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtStatus.ImageAlign")));
            this.txtStatus.ImageIndex = ((int)(resources.GetObject("txtStatus.ImageIndex")));
            this.txtStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtStatus.ImeMode")));
            this.txtStatus.Location = ((System.Drawing.Point)(resources.GetObject("txtStatus.Location")));
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtStatus.RightToLeft")));
            this.txtStatus.Size = ((System.Drawing.Size)(resources.GetObject("txtStatus.Size")));
            this.txtStatus.TabIndex = ((int)(resources.GetObject("txtStatus.TabIndex")));
            this.txtStatus.Text = resources.GetString("txtStatus.Text");
            this.txtStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtStatus.TextAlign")));
            this.txtStatus.Visible = ((bool)(resources.GetObject("txtStatus.Visible")));
            // 
            // pictureBox17
            // 
            this.pictureBox17.AccessibleDescription = resources.GetString("pictureBox17.AccessibleDescription");
            this.pictureBox17.AccessibleName = resources.GetString("pictureBox17.AccessibleName");
            this.pictureBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox17.Anchor")));
            this.pictureBox17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox17.BackgroundImage")));
            this.pictureBox17.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox17.Dock")));
            this.pictureBox17.Enabled = ((bool)(resources.GetObject("pictureBox17.Enabled")));
            this.pictureBox17.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox17.Font")));
            this.pictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox17.Image")));
            this.pictureBox17.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox17.ImeMode")));
            this.pictureBox17.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox17.Location")));
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox17.RightToLeft")));
            this.pictureBox17.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox17.Size")));
            this.pictureBox17.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox17.SizeMode")));
            this.pictureBox17.TabIndex = ((int)(resources.GetObject("pictureBox17.TabIndex")));
            this.pictureBox17.TabStop = false;
            this.pictureBox17.Text = resources.GetString("pictureBox17.Text");
            this.pictureBox17.Visible = ((bool)(resources.GetObject("pictureBox17.Visible")));
            // 
            // pictureBox16
            // 
            this.pictureBox16.AccessibleDescription = resources.GetString("pictureBox16.AccessibleDescription");
            this.pictureBox16.AccessibleName = resources.GetString("pictureBox16.AccessibleName");
            this.pictureBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox16.Anchor")));
            this.pictureBox16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox16.BackgroundImage")));
            this.pictureBox16.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox16.Dock")));
            this.pictureBox16.Enabled = ((bool)(resources.GetObject("pictureBox16.Enabled")));
            this.pictureBox16.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox16.Font")));
            this.pictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox16.Image")));
            this.pictureBox16.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox16.ImeMode")));
            this.pictureBox16.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox16.Location")));
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox16.RightToLeft")));
            this.pictureBox16.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox16.Size")));
            this.pictureBox16.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox16.SizeMode")));
            this.pictureBox16.TabIndex = ((int)(resources.GetObject("pictureBox16.TabIndex")));
            this.pictureBox16.TabStop = false;
            this.pictureBox16.Text = resources.GetString("pictureBox16.Text");
            this.pictureBox16.Visible = ((bool)(resources.GetObject("pictureBox16.Visible")));
            // 
            // pnClient
            // 
            this.pnClient.AccessibleDescription = resources.GetString("pnClient.AccessibleDescription");
            this.pnClient.AccessibleName = resources.GetString("pnClient.AccessibleName");
            this.pnClient.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnClient.Anchor")));
            this.pnClient.AutoScroll = ((bool)(resources.GetObject("pnClient.AutoScroll")));
            this.pnClient.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnClient.AutoScrollMargin")));
            this.pnClient.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnClient.AutoScrollMinSize")));
            this.pnClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(177)))), ((int)(((byte)(177)))));
            this.pnClient.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnClient.BackgroundImage")));
            this.pnClient.Controls.Add(this.pnScroll);
            this.pnClient.Controls.Add(this.pictureBox10);
            this.pnClient.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnClient.Dock")));
            this.pnClient.Enabled = ((bool)(resources.GetObject("pnClient.Enabled")));
            this.pnClient.Font = ((System.Drawing.Font)(resources.GetObject("pnClient.Font")));
            this.pnClient.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnClient.ImeMode")));
            this.pnClient.Location = ((System.Drawing.Point)(resources.GetObject("pnClient.Location")));
            this.pnClient.Name = "pnClient";
            this.pnClient.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnClient.RightToLeft")));
            this.pnClient.Size = ((System.Drawing.Size)(resources.GetObject("pnClient.Size")));
            this.pnClient.TabIndex = ((int)(resources.GetObject("pnClient.TabIndex")));
            this.pnClient.Text = resources.GetString("pnClient.Text");
            this.pnClient.Visible = ((bool)(resources.GetObject("pnClient.Visible")));
            // 
            // pnScroll
            // 
            this.pnScroll.AccessibleDescription = resources.GetString("pnScroll.AccessibleDescription");
            this.pnScroll.AccessibleName = resources.GetString("pnScroll.AccessibleName");
            this.pnScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnScroll.Anchor")));
            this.pnScroll.AutoScroll = ((bool)(resources.GetObject("pnScroll.AutoScroll")));
            this.pnScroll.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnScroll.AutoScrollMargin")));
            this.pnScroll.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnScroll.AutoScrollMinSize")));
            this.pnScroll.BackColor = System.Drawing.Color.White;
            this.pnScroll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnScroll.BackgroundImage")));
            this.pnScroll.Controls.Add(this.sbModulesContainer);
            this.pnScroll.Controls.Add(this.pnModules);
            this.pnScroll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnScroll.Dock")));
            this.pnScroll.Enabled = ((bool)(resources.GetObject("pnScroll.Enabled")));
            this.pnScroll.Font = ((System.Drawing.Font)(resources.GetObject("pnScroll.Font")));
            this.pnScroll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnScroll.ImeMode")));
            this.pnScroll.Location = ((System.Drawing.Point)(resources.GetObject("pnScroll.Location")));
            this.pnScroll.Name = "pnScroll";
            this.pnScroll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnScroll.RightToLeft")));
            this.pnScroll.Size = ((System.Drawing.Size)(resources.GetObject("pnScroll.Size")));
            this.pnScroll.TabIndex = ((int)(resources.GetObject("pnScroll.TabIndex")));
            this.pnScroll.Text = resources.GetString("pnScroll.Text");
            this.pnScroll.Visible = ((bool)(resources.GetObject("pnScroll.Visible")));
            this.pnScroll.Resize += new System.EventHandler(this.pnScroll_Resize);
            // 
            // sbModulesContainer
            // 
            this.sbModulesContainer.AccessibleDescription = resources.GetString("sbModulesContainer.AccessibleDescription");
            this.sbModulesContainer.AccessibleName = resources.GetString("sbModulesContainer.AccessibleName");
            this.sbModulesContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sbModulesContainer.Anchor")));
            this.sbModulesContainer.AutoScroll = ((bool)(resources.GetObject("sbModulesContainer.AutoScroll")));
            this.sbModulesContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("sbModulesContainer.AutoScrollMargin")));
            this.sbModulesContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("sbModulesContainer.AutoScrollMinSize")));
            this.sbModulesContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sbModulesContainer.BackgroundImage")));
            this.sbModulesContainer.Controls.Add(this.panel4);
            this.sbModulesContainer.Controls.Add(this.btScrollModulesDown);
            this.sbModulesContainer.Controls.Add(this.btScrollModulesUp);
            this.sbModulesContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sbModulesContainer.Dock")));
            this.sbModulesContainer.Enabled = ((bool)(resources.GetObject("sbModulesContainer.Enabled")));
            this.sbModulesContainer.Font = ((System.Drawing.Font)(resources.GetObject("sbModulesContainer.Font")));
            this.sbModulesContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sbModulesContainer.ImeMode")));
            this.sbModulesContainer.Location = ((System.Drawing.Point)(resources.GetObject("sbModulesContainer.Location")));
            this.sbModulesContainer.Name = "sbModulesContainer";
            this.sbModulesContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sbModulesContainer.RightToLeft")));
            this.sbModulesContainer.Size = ((System.Drawing.Size)(resources.GetObject("sbModulesContainer.Size")));
            this.sbModulesContainer.TabIndex = ((int)(resources.GetObject("sbModulesContainer.TabIndex")));
            this.sbModulesContainer.Text = resources.GetString("sbModulesContainer.Text");
            this.sbModulesContainer.Visible = ((bool)(resources.GetObject("sbModulesContainer.Visible")));
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = resources.GetString("panel4.AccessibleDescription");
            this.panel4.AccessibleName = resources.GetString("panel4.AccessibleName");
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel4.Anchor")));
            this.panel4.AutoScroll = ((bool)(resources.GetObject("panel4.AutoScroll")));
            this.panel4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel4.AutoScrollMargin")));
            this.panel4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel4.AutoScrollMinSize")));
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.Controls.Add(this.sbModules);
            this.panel4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel4.Dock")));
            this.panel4.Enabled = ((bool)(resources.GetObject("panel4.Enabled")));
            this.panel4.Font = ((System.Drawing.Font)(resources.GetObject("panel4.Font")));
            this.panel4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel4.ImeMode")));
            this.panel4.Location = ((System.Drawing.Point)(resources.GetObject("panel4.Location")));
            this.panel4.Name = "panel4";
            this.panel4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel4.RightToLeft")));
            this.panel4.Size = ((System.Drawing.Size)(resources.GetObject("panel4.Size")));
            this.panel4.TabIndex = ((int)(resources.GetObject("panel4.TabIndex")));
            this.panel4.Text = resources.GetString("panel4.Text");
            this.panel4.Visible = ((bool)(resources.GetObject("panel4.Visible")));
            // 
            // sbModules
            // 
            this.sbModules.AccessibleDescription = resources.GetString("sbModules.AccessibleDescription");
            this.sbModules.AccessibleName = resources.GetString("sbModules.AccessibleName");
            this.sbModules.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sbModules.Anchor")));
            this.sbModules.AutoScroll = false;
            this.sbModules.AutoSize = false;
            this.sbModules.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.sbModules.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sbModules.BackgroundImage")));
            this.sbModules.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sbModules.Dock")));
            this.sbModules.Enabled = ((bool)(resources.GetObject("sbModules.Enabled")));
            this.sbModules.Font = ((System.Drawing.Font)(resources.GetObject("sbModules.Font")));
            this.sbModules.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sbModules.ImeMode")));
            this.sbModules.LargeChange = 10;
            this.sbModules.Location = ((System.Drawing.Point)(resources.GetObject("sbModules.Location")));
            this.sbModules.Maximum = 100;
            this.sbModules.Name = "sbModules";
            this.sbModules.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("sbModules.Orientation")));
            this.sbModules.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sbModules.RightToLeft")));
            this.sbModules.Size = ((System.Drawing.Size)(resources.GetObject("sbModules.Size")));
            this.sbModules.SliderImage = ((System.Drawing.Bitmap)(resources.GetObject("sbModules.SliderImage")));
            this.sbModules.TabIndex = ((int)(resources.GetObject("sbModules.TabIndex")));
            this.sbModules.Text = resources.GetString("sbModules.Text");
            this.sbModules.Visible = ((bool)(resources.GetObject("sbModules.Visible")));
            this.sbModules.ValueChanged += new System.EventHandler(this.sbModules_ValueChanged);
            // 
            // btScrollModulesDown
            // 
            this.btScrollModulesDown.AccessibleDescription = resources.GetString("btScrollModulesDown.AccessibleDescription");
            this.btScrollModulesDown.AccessibleName = resources.GetString("btScrollModulesDown.AccessibleName");
            this.btScrollModulesDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btScrollModulesDown.Anchor")));
            this.btScrollModulesDown.AutoScroll = ((bool)(resources.GetObject("btScrollModulesDown.AutoScroll")));
            this.btScrollModulesDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btScrollModulesDown.AutoScrollMargin")));
            this.btScrollModulesDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btScrollModulesDown.AutoScrollMinSize")));
            this.btScrollModulesDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btScrollModulesDown.BackgroundImage")));
            this.btScrollModulesDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btScrollModulesDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btScrollModulesDown.Dock")));
            this.btScrollModulesDown.Enabled = ((bool)(resources.GetObject("btScrollModulesDown.Enabled")));
            this.btScrollModulesDown.Font = ((System.Drawing.Font)(resources.GetObject("btScrollModulesDown.Font")));
            this.btScrollModulesDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btScrollModulesDown.ImeMode")));
            this.btScrollModulesDown.Location = ((System.Drawing.Point)(resources.GetObject("btScrollModulesDown.Location")));
            this.btScrollModulesDown.Name = "btScrollModulesDown";
            this.btScrollModulesDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btScrollModulesDown.RightToLeft")));
            this.btScrollModulesDown.Size = ((System.Drawing.Size)(resources.GetObject("btScrollModulesDown.Size")));
            this.btScrollModulesDown.TabIndex = ((int)(resources.GetObject("btScrollModulesDown.TabIndex")));
            this.btScrollModulesDown.Text = resources.GetString("btScrollModulesDown.Text");
            this.btScrollModulesDown.Visible = ((bool)(resources.GetObject("btScrollModulesDown.Visible")));
            this.btScrollModulesDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btScrollModulesDown_MouseDown);
            // 
            // btScrollModulesUp
            // 
            this.btScrollModulesUp.AccessibleDescription = resources.GetString("btScrollModulesUp.AccessibleDescription");
            this.btScrollModulesUp.AccessibleName = resources.GetString("btScrollModulesUp.AccessibleName");
            this.btScrollModulesUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btScrollModulesUp.Anchor")));
            this.btScrollModulesUp.AutoScroll = ((bool)(resources.GetObject("btScrollModulesUp.AutoScroll")));
            this.btScrollModulesUp.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btScrollModulesUp.AutoScrollMargin")));
            this.btScrollModulesUp.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btScrollModulesUp.AutoScrollMinSize")));
            this.btScrollModulesUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btScrollModulesUp.BackgroundImage")));
            this.btScrollModulesUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btScrollModulesUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btScrollModulesUp.Dock")));
            this.btScrollModulesUp.Enabled = ((bool)(resources.GetObject("btScrollModulesUp.Enabled")));
            this.btScrollModulesUp.Font = ((System.Drawing.Font)(resources.GetObject("btScrollModulesUp.Font")));
            this.btScrollModulesUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btScrollModulesUp.ImeMode")));
            this.btScrollModulesUp.Location = ((System.Drawing.Point)(resources.GetObject("btScrollModulesUp.Location")));
            this.btScrollModulesUp.Name = "btScrollModulesUp";
            this.btScrollModulesUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btScrollModulesUp.RightToLeft")));
            this.btScrollModulesUp.Size = ((System.Drawing.Size)(resources.GetObject("btScrollModulesUp.Size")));
            this.btScrollModulesUp.TabIndex = ((int)(resources.GetObject("btScrollModulesUp.TabIndex")));
            this.btScrollModulesUp.Text = resources.GetString("btScrollModulesUp.Text");
            this.btScrollModulesUp.Visible = ((bool)(resources.GetObject("btScrollModulesUp.Visible")));
            this.btScrollModulesUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btScrollModulesUp_MouseDown);
            // 
            // pnModules
            // 
            this.pnModules.AccessibleDescription = resources.GetString("pnModules.AccessibleDescription");
            this.pnModules.AccessibleName = resources.GetString("pnModules.AccessibleName");
            this.pnModules.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModules.Anchor")));
            this.pnModules.AutoScroll = ((bool)(resources.GetObject("pnModules.AutoScroll")));
            this.pnModules.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModules.AutoScrollMargin")));
            this.pnModules.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModules.AutoScrollMinSize")));
            this.pnModules.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.pnModules.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModules.BackgroundImage")));
            this.pnModules.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModules.Dock")));
            this.pnModules.DockPadding.Right = 8;
            this.pnModules.Enabled = ((bool)(resources.GetObject("pnModules.Enabled")));
            this.pnModules.Font = ((System.Drawing.Font)(resources.GetObject("pnModules.Font")));
            this.pnModules.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModules.ImeMode")));
            this.pnModules.Location = ((System.Drawing.Point)(resources.GetObject("pnModules.Location")));
            this.pnModules.Name = "pnModules";
            this.pnModules.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModules.RightToLeft")));
            this.pnModules.Size = ((System.Drawing.Size)(resources.GetObject("pnModules.Size")));
            this.pnModules.TabIndex = ((int)(resources.GetObject("pnModules.TabIndex")));
            this.pnModules.Text = resources.GetString("pnModules.Text");
            this.pnModules.Visible = ((bool)(resources.GetObject("pnModules.Visible")));
            // 
            // pictureBox10
            // 
            this.pictureBox10.AccessibleDescription = resources.GetString("pictureBox10.AccessibleDescription");
            this.pictureBox10.AccessibleName = resources.GetString("pictureBox10.AccessibleName");
            this.pictureBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox10.Anchor")));
            this.pictureBox10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox10.BackgroundImage")));
            this.pictureBox10.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox10.Dock")));
            this.pictureBox10.Enabled = ((bool)(resources.GetObject("pictureBox10.Enabled")));
            this.pictureBox10.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox10.Font")));
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox10.ImeMode")));
            this.pictureBox10.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox10.Location")));
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox10.RightToLeft")));
            this.pictureBox10.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox10.Size")));
            this.pictureBox10.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox10.SizeMode")));
            this.pictureBox10.TabIndex = ((int)(resources.GetObject("pictureBox10.TabIndex")));
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Text = resources.GetString("pictureBox10.Text");
            this.pictureBox10.Visible = ((bool)(resources.GetObject("pictureBox10.Visible")));
            // 
            // aboutContextMenu
            // 
            this.aboutContextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("aboutContextMenu.RightToLeft")));
            // 
            // tmHide
            // 
            this.tmHide.Interval = 2000;
            this.tmHide.Tick += new System.EventHandler(this.tmHide_Tick);
            // 
            // tmRepaintModules
            // 
            this.tmRepaintModules.Interval = 300;
            this.tmRepaintModules.Tick += new System.EventHandler(this.tmRepaintModules_Tick);
            // 
            // FormMain
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.pnClient);
            this.Controls.Add(this.pnFooter);
            this.Controls.Add(this.pnHeader);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.KeyPreview = true;
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FormMain";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.LocationChanged += new System.EventHandler(this.FormMain_LocationChanged);
            this.Closed += new System.EventHandler(this.FormMain_Closed);
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.pnHeader.ResumeLayout(false);
            this.pnButtonsBar.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnFooter.ResumeLayout(false);
            this.pnClient.ResumeLayout(false);
            this.pnScroll.ResumeLayout(false);
            this.sbModulesContainer.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sbModules)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Main method
			/// <summary>
			/// Entry point. It runs on a single-threaded apartment as Windows Forms requires,
			/// refuses to start a second copy, and applies the optional culture and DebugLevel
			/// arguments before the form is built.
			/// </summary>
			[STAThread]
			static void Main(string[] args)
			{

				// Check for running instance
				if (RunningInstance() != null)
				{
					// A resource manager is created before the ml strings below are read; the
					// instance itself is not kept.
					new MultiLang.TResManager("FrontAssistant");
					MessageBox.Show(ml.ml_string(296, "The application is already running!"), ml.ml_string(100, "Console Assistant"));
					Application.Exit();

					return;
				}

				
				// Allow arguments
				string sLangArg = _checkOptionalArg(args, "culture");
				if (sLangArg != null)
				{
					try
					{
						// An unknown culture name makes the CultureInfo constructor throw; the
						// empty catch then leaves the UI culture unchanged.
						Thread.CurrentThread.CurrentUICulture = new CultureInfo(sLangArg);
					}
					catch
					{
					}
				}

				// Check debug level
				string sDebugLevel = _checkOptionalArg(args, "DebugLevel");
				if (sDebugLevel != null)
				{
					// A value that is not an integer, such as DebugLevel=high, becomes 0 through
					// _convertInt.
					DebugStrings.DebugLevel = _convertInt(sDebugLevel, 0);
				}

				// Run the application
				Application.Run(new FormMain());
			}

			#region RunningInstance
			/// <summary>
			/// Returns another process running the same program, or null. Candidates are processes
			/// with the current process name. When /proc/self/cmdline exists, the candidates are
			/// instead processes named after the main module file whose command line contains this
			/// executable's file name; entries that cannot be read are dropped. The loop returns
			/// the first candidate whose Id differs from this one, provided this assembly's
			/// location equals Application.ExecutablePath with '/' read as '\\'. That second test
			/// depends only on this process.
			/// </summary>
			public static System.Diagnostics.Process RunningInstance()
			{
				System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess();
				System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(current.ProcessName);
				// Mono names the other processes after the runtime: those started with this exe are found by their command line
				if (File.Exists("/proc/self/cmdline"))
					processes = Array.FindAll(System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(current.MainModule.FileName)), p => { try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(Path.GetFileName(Application.ExecutablePath)); } catch (Exception) { return false; } });

				//Loop through the running processes in with the same name
				foreach (System.Diagnostics.Process process in processes)
				{
					//Ignore the current process
					if ((process.Id != current.Id) && (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == Application.ExecutablePath.Replace("/", "\\")))
					{
						//Make sure that the process is running from the exe file.
						return process;
					}
				}
			
				//No other process was found
				return null;
			}
			#endregion
		#endregion

		#region Main window events
			/// <summary>
			/// Loads the active modules, subscribes to events and prepares the intrface.
			/// </summary>
			private void FormMain_Load(object sender, System.EventArgs e)
			{
				// Mono raises Load again when the handle is recreated (ShowInTaskbar at login): the modules exist already
				if (m_Modules.Count > 0)
					return;
				// Load logo bitmap
				try
				{
					// Setup in Load runs only once; the Count guard above returns early on any
					// later Load. The logo is read from logo.bmp beside the executable, and a
					// missing or unreadable file leaves m_bmpLogo null, so pbLogo_Paint draws
					// nothing.
					m_bmpLogo = new Bitmap(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "logo.bmp"));
				}
				catch (Exception) 
				{
					m_bmpLogo = null;
				}
				if (m_bmpLogo != null)
				{
					// The colour of pixel (1,1) is treated as background and made transparent
					// everywhere in the bitmap, so that colour must not appear inside the logo
					// itself.
					m_bmpLogo.MakeTransparent(m_bmpLogo.GetPixel(1, 1));
				}

				// context menu for about
				aboutContextMenu = new ContextMenu();
				// This menu replaces the designer's instance and is shown by ShowModule for
				// VIEW_HELP at the click point.
				aboutContextMenu.MenuItems.Clear();
				aboutContextMenu.MenuItems.Add(ml.ml_string(190, "Help"), new System.EventHandler(this._evtMenuOptionsHelpOnClick));
				aboutContextMenu.MenuItems.Add(ml.ml_string(297, "Check for Updates..."), new System.EventHandler(this._evtMenuOptionsCheck4UpdatesOnClick));
				aboutContextMenu.MenuItems.Add(ml.ml_string(298, "About"), new System.EventHandler(this._evtMenuOptionsAboutOnClick));

				// Prepare modules
				this.Name = "Main";
				// Call Control is created first because every other module receives it, or its API
				// object, as a dependency. The Order values 0 to 4 are only defaults, which the
				// ini file can override.
				fmCallControl					= new FormModuleCallControl("CallControl", m_EventLog, this);
				fmCallControl.Buttons			= FormModuleButtons.Expand;
				fmCallControl.IsActive			= true;
				fmCallControl.Text				= ml.ml_string(204, "Call Control");
				fmCallControl.OnReconnect		+= new EventHandler(this.fmCallControl_OnReconnect);
				fmCallControl.Order				= 0;
				m_Modules.Add(fmCallControl);

				// Directory gets the Call Control module; Phones, Access and Quick Dial also
				// receive Directory, so it must exist before them.
				fmDirectory						= new FormModuleDirectory("Directory", m_EventLog, this, fmCallControl);
				fmDirectory.Buttons				= FormModuleButtons.Expand | FormModuleButtons.Options;
				fmDirectory.Text				= ml.ml_string(211, "Directory");
				// Every module after Call Control is given the same API object instead of getting
				// its own.
				fmDirectory.SelvatorAPI			= fmCallControl.SelvatorAPI;
				fmDirectory.Order				= 2;
				m_Modules.Add(fmDirectory);

				fmPhones						= new FormModulePhones("Phones", m_EventLog, fmDirectory, fmCallControl);
				fmPhones.Buttons				= FormModuleButtons.Expand;
				fmPhones.Text					= ml.ml_string(203, "Phones");
				fmPhones.SelvatorAPI				= fmCallControl.SelvatorAPI;
				fmPhones.Order					= 1;
				m_Modules.Add(fmPhones);

				fmAccess						= new FormModuleAccess("Access", m_EventLog, fmDirectory, fmCallControl);
				fmAccess.Buttons				= FormModuleButtons.Expand | FormModuleButtons.Options;
				fmAccess.Text					= ml.ml_string(202, "VM / Logs");
				fmAccess.SelvatorAPI			= fmCallControl.SelvatorAPI;
				fmAccess.Order					= 3;
				m_Modules.Add(fmAccess);

				fmQuickDial						= new FormModuleQuickDial("QuickDial", m_EventLog, fmCallControl, fmDirectory);
				fmQuickDial.Buttons				= FormModuleButtons.Expand | FormModuleButtons.Options;
				fmQuickDial.Text				= ml.ml_string(299, "QuickDial");
				fmQuickDial.SelvatorAPI			= fmCallControl.SelvatorAPI;
				fmQuickDial.Order				= 4;
				m_Modules.Add(fmQuickDial);

				// More init
				int i;
				// Second pass over every module, applying shared services, saved layout and event
				// subscriptions the same way to all five.
				for (i = 0; i < this.m_Modules.Count; i++)
				{
					FormModule fmModule = (FormModule) this.m_Modules[i];
					if (fmModule != null)
					{
						// Init before adding
						fmModule.Height		= 0;
						// Width and height start at 0 before the frame is stacked with
						// DockStyle.Top in pnModules.
						fmModule.Width		= 0;
						fmModule.Frame.Dock	= DockStyle.Top;
						fmModule.ResourceMngr	= m_ResMngr;
						fmModule.ImageMgr		= m_ImageMgr;
						fmModule.Options		= m_AppOptions;
						fmModule.ToolTips		= m_ToolTip;

						// Retrieve config
						fmModule.Settings	= Settings.IniReader;
						// Settings come from an ini section named by fmModule.Name. Each read
						// falls back to the code default, so a fresh configuration gives the
						// built-in Order, visible and expanded modules, and DefaultSize() as the
						// size.
						fmModule.Order		= Settings.IniReader.ReadInteger(fmModule.Name, "Order", fmModule.Order);
						fmModule.IsVisible	= Settings.IniReader.ReadBoolean(fmModule.Name, "Visible", true);
						fmModule.IsExpanded	= Settings.IniReader.ReadBoolean(fmModule.Name, "Expanded", true);
						fmModule.YSize		= Settings.IniReader.ReadInteger(fmModule.Name, "Size", fmModule.DefaultSize());

						// Register for module events
						fmModule.OnModuleExpandedChanged	+= new EventHandler(this.OnModuleExpandedChanged);
						// These five events are how a module asks the main form to relayout, keep
						// a single active module, update the footer or open the options dialog.
						fmModule.OnModuleActiveChanged		+= new EventHandler(this.OnModuleActiveChanged);
						fmModule.OnModuleVisibleChanged		+= new FormModuleChangedEventHandler(this.OnModuleVisibleChanged);
						fmModule.OnModuleStatusChanged		+= new EventHandler(this.OnModuleStatusChanged);
						fmModule.OnModuleShowOptions		+= new EventHandler(this.OnModuleShowOptions);

						// Create splitter
						addSplitter(fmModule);
					}
				}
				// The options object gets a direct reference to each module and the same ini
				// reader before Load reads the application options.
				m_AppOptions.ModuleCallControl	= fmCallControl;
				m_AppOptions.ModuleDirectory	= fmDirectory;
				m_AppOptions.ModulePhones		= fmPhones;
				m_AppOptions.ModuleAccess		= fmAccess;
				m_AppOptions.ModuleQuickDial	= fmQuickDial;
				m_AppOptions.Config			= Settings.IniReader;
				m_AppOptions.Load();

				// Attach logins
				fmDirectory.SetPhoneModule(fmPhones);

				// Make the corresponding changes
				addModules(true);

				// Show login dialog
				ShowLoginDialog(true);
			}
			#endregion
			/// <summary>
			/// Only a REQUIRED status opens the update dialog; any other status is ignored.
			/// </summary>
			private void _OnWebUpdate( WebUpdater updater)
			{
				if (updater.Status != Utility.WebUpdater.WebUpdateStatus.REQUIRED) return;
				this.LaunchFrmUpdateCheck (this, updater);
			}

      /// <summary>
      /// _firstTime limits the debug note in FormMain_Activated to the first activation; _appName
      /// is the title passed to the About dialog.
      /// </summary>
      private bool _firstTime = true;
      private string _appName = "Console Assistant";

			#region Window Activated
			/// <summary>
			/// Every activation moves focus to the module scroll bar and repaints the whole module
			/// stack, children included.
			/// </summary>
			private void FormMain_Activated(object sender, System.EventArgs e)
			{
				sbModules.Focus();
				this.pnModules.Invalidate(true);
				if ( !_firstTime ) return;
				if ((m_EventLog != null) &&  m_EventLog.Active)
				{
					m_EventLog.Add(EventLogRecordType.Debug, this.Name, "FormMain_Activated() _firstTime logic being run...");
				}
				_firstTime = false;
			}
			#endregion
      #region Window Key Pressed
			/// <summary>
			/// F2 to F6 are caught at form level (KeyPreview is on in InitializeComponent), so they
			/// reach Call Control whichever control has focus. Other keys pass through untouched.
			/// </summary>
			private void FormMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				switch (e.KeyCode)
				{
					case System.Windows.Forms.Keys.F2:
					case System.Windows.Forms.Keys.F3:
					case System.Windows.Forms.Keys.F4:
					case System.Windows.Forms.Keys.F5:
					case System.Windows.Forms.Keys.F6:
						if (fmCallControl == null)
							return;
						fmCallControl.ProcessShortCutKey(e);
						return;
				}
			}
			#endregion

		#region Resize
		/// <summary>
		/// Notifies the resize and recalculates the client size.
		/// </summary>
		private void FormMain_Resize(object sender, System.EventArgs e)
		{
			// Only the restored size is recorded, so minimizing or maximizing does not overwrite
			// the geometry that FormMain_Closing saves.
			if (this.WindowState == FormWindowState.Normal)
			{
				m_rWindow.Width		= this.Width;
				m_rWindow.Height	= this.Height;
			}
			// Disabling and then enabling restarts the 300 ms countdown (see
			// tmRepaintModules_Tick).
			tmRepaintModules.Enabled = false;
			tmRepaintModules.Enabled = true;
		}
		#endregion

		#region Update Modules
			/// <summary>
			/// Rebuilds the module stack from scratch. It empties pnModules, sorts a clone of
			/// m_Modules, optionally rebuilds the button bar in that order, re-adds the splitter
			/// and frame of each visible module, then resizes the container and scroll bar.
			/// WM_SETREDRAW turns off painting of pnModules' parent for the whole rebuild and turns
			/// it back on before the final invalidate, so callers see a single repaint. Pass true
			/// only when the order may have changed; otherwise the button list is left alone.
			/// </summary>
			private void addModules(bool bRearrangeButtons)
			{
				// Block drawing
				WinUtils.SendMessage(pnModules.Parent.Handle, WinUtils.WM_SETREDRAW, 0, 0);

				// Delete all modules(and dirt) from the scroll panel
				while (pnModules.Controls.Count > 0)
				{
					// Removing index 0 until the collection is empty takes out every control,
					// including those of modules that are now hidden; the controls are removed but
					// not disposed.
					pnModules.Controls.RemoveAt(0);
				}

				// Prepare the sorted array
				ArrayList mSorted = (ArrayList) m_Modules.Clone();
				// The sort uses the comparison defined by the module class; m_Modules itself keeps
				// creation order.
				mSorted.Sort();

				// Repopulate the menu and the scroll panel 
				if (bRearrangeButtons)
				{
					// Clear the button list
					btLinks.BeginUpdate();
					btLinks.Clear();

					// Loop through all modules
					for (int i = 0; i < mSorted.Count; i++)
					{
						FormModule fmModule = (FormModule) mSorted[i];
						if (fmModule != null)
						{
							// Find and change the name of the corresponding menu item
							if (fmModule is FormModuleCallControl)
							{
								// Only the five module buttons follow the sorted order; the
								// remaining buttons are appended in fixed order after them.
								btLinks.AddButton(ml.ml_string(291, "Call control"), VIEW_CALLCONTROL, VIEW_CALLCONTROL);
							}
							else if (fmModule is FormModulePhones)
							{
								btLinks.AddButton(ml.ml_string(203, "Phones"), VIEW_PHONES, VIEW_PHONES);
							}
							else if (fmModule is FormModuleDirectory)
							{
								btLinks.AddButton(ml.ml_string(211, "Directory"), VIEW_DIRECTORY, VIEW_DIRECTORY);
							}
							else if (fmModule is FormModuleAccess)
							{
								btLinks.AddButton(ml.ml_string(292, "VM/Logs"), VIEW_ACCESS, VIEW_ACCESS);
							}
							else if (fmModule is FormModuleQuickDial)
							{
								btLinks.AddButton(ml.ml_string(293, "Quick Dial"), VIEW_QUICKDIAL, VIEW_QUICKDIAL);
							}
						}
					}

					// Add others to the list
					btLinks.AddButton(ml.ml_string(745, "Rearrange Panels"), VIEW_REARRANGE, VIEW_REARRANGE);
					btLinks.AddButton("", -1, VIEW_OPTIONS);
					btLinks.AddButton(ml.ml_string(149, "Login"), VIEW_LOGIN, VIEW_LOGIN);
					btLinks.AddButton(ml.ml_string(294, "Event Logs"), VIEW_EVENTLOG, VIEW_EVENTLOG);
					btLinks.AddButton(ml.ml_string(12, "Options"), VIEW_OPTIONS, VIEW_HELP);
					btLinks.AddButton(ml.ml_string(190, "Help"), VIEW_HELP, VIEW_HELP + 1);

					btLinks.EndUpdate();
				}

				// Top-docked controls stack in reverse of their order in Controls. Walking the
				// sorted list backwards and adding each splitter before its frame therefore puts
				// the first module at the top, with every frame directly above its own splitter.
				for (int i = mSorted.Count - 1; i >= 0; i--)
				{
					FormModule fmModule = (FormModule) mSorted[i];
					if ((fmModule != null) && fmModule.IsVisible)
					{
						// Tag holds the splitter panel that addSplitter created in Load.
						pnModules.Controls.Add((fmModule.Tag as Panel));
						pnModules.Controls.Add(fmModule.Frame);
					}
				}

				// Invalidate;
				pnModules.Dock = DockStyle.None;
				// Docking is turned off so pnModules can be taller than pnScroll and be scrolled
				// by changing its Top; sbModules_ValueChanged relies on this.
				pnModules.Left = 0;
				pnModules.Top  = 0;
				pnModules.Width = pnScroll.Width;
				// Sets the container height to the sum of its children, which also refreshes the
				// scroll bar range.
				resizeModulesContainer();

				// Restore old redraw state
				WinUtils.SendMessage(pnModules.Parent.Handle, WinUtils.WM_SETREDRAW, 1, 0);

				// Repaint
				pnModules.Parent.Invalidate(true);
			}
		#endregion

		#region Module Splitter
		/// <summary>
		/// Adds splitter bars between the modules. The splitters are located to the module's
		/// Tag property.
		/// </summary>
		/// <param name="module">Module to which to add splitter bar</param>
		private void addSplitter(FormModule module)
		{
			// Create a panel
			Panel pSplit = new Panel();
			// Each splitter is a 7-pixel, top-docked panel. SetActiveModule assumes those 7 pixels
			// when it counts frame height plus splitter for each module.
			pSplit.Cursor			    = System.Windows.Forms.Cursors.HSplit;
			pSplit.Dock					= DockStyle.Top;
			pSplit.Location				= new System.Drawing.Point(0, 0);
			pSplit.Name					= "split" + module.Name;
			pSplit.Size					= new System.Drawing.Size(600, 7);
			pSplit.BackColor			= System.Drawing.Color.FromArgb(197, 218, 249);
			pSplit.TabStop				= false; 
			// A collapsed module's splitter is disabled, so it gets no mouse input and split_Paint
			// skips its line; OnModuleExpandedChanged keeps this in step afterwards.
			pSplit.Enabled				= module.IsExpanded;
			pSplit.BorderStyle			= BorderStyle.None;
			// Splitter and module point at each other through their Tag properties. The split
			// handlers find the module from the splitter, and addModules and
			// OnModuleExpandedChanged find the splitter from the module.
			pSplit.Tag					= module;

			// Subscribe to the panel events
			pSplit.Paint				+= new PaintEventHandler(this.split_Paint);
			pSplit.MouseDown			+= new MouseEventHandler(this.split_MouseDown);
			pSplit.MouseMove			+= new MouseEventHandler(this.split_MouseMove);
			pSplit.MouseUp				+= new MouseEventHandler(this.split_MouseUp);
			module.Tag = pSplit;
		}
		#endregion

		#region Close Module
			/// <summary>
			/// Closing happens in two phases. Every module is flagged IsClosing, then each is asked
			/// through QueryUninit, and the first refusal cancels the close and clears all the
			/// flags again. Only when all modules agree is the window rectangle and state written
			/// to the Main section, and each initialized module saves Order, Size, Expanded and
			/// Visible and is uninitialized. m_dlgLogin_OnLogout runs this same method for logout
			/// without the window closing.
			/// </summary>
			private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
			{
				// Check for modal dialogs
				if (!m_bAllowClose)
				{
					// m_bAllowClose is false only while OnLogin runs, so a close during login is
					// refused outright.
					e.Cancel = true;
					return;
				}

				// Mark all modules as closing
				int i;
				FormModule fmModule;
				for (i = 0; i < this.m_Modules.Count; i++)
				{
					fmModule = (FormModule) this.m_Modules[i];
					if (fmModule != null)
					{
						fmModule.IsClosing = true;
					}
				}
				
				// Post close request for all modules
				e.Cancel = false;
				// Modules are asked in creation order, and the loop stops at the first one that
				// returns false, so later modules are not asked.
				for (i = 0; i < this.m_Modules.Count; i++)
				{
					fmModule = (FormModule) this.m_Modules[i];
					if (fmModule != null && !fmModule.QueryUninit())
					{
						e.Cancel = true;
						break;
					}
				}

				// Reset if canceled
				if (e.Cancel)
				{
					// Clears IsClosing on every module, so a refused close leaves them as they
					// were before.
					for (i = 0; i < this.m_Modules.Count; i++)
					{
						fmModule = (FormModule) this.m_Modules[i];
						if (fmModule != null)
						{
							fmModule.IsClosing = false;
						}
					}
					return;
				}


				// Save window position
				((IniReader.ConfigReader) Settings.IniReader).Write("Main", "X", m_rWindow.Left.ToString());
				((IniReader.ConfigReader) Settings.IniReader).Write("Main", "Y", m_rWindow.Top.ToString());
				((IniReader.ConfigReader) Settings.IniReader).Write("Main", "W", m_rWindow.Width.ToString());
				((IniReader.ConfigReader) Settings.IniReader).Write("Main", "H", m_rWindow.Height.ToString());
				((IniReader.ConfigReader) Settings.IniReader).Write("Main", "State", ((int) this.WindowState).ToString());

				// Uninit all modules
				for (i = this.m_Modules.Count - 1; i >= 0; i--)
				{
					// Uninit runs in reverse creation order, so Call Control, which the other
					// modules were built on, goes last. Modules that were never initialized save
					// nothing.
					fmModule = (FormModule) this.m_Modules[i];
					if (fmModule != null && fmModule.IsInitialized)
					{
						((IniReader.ConfigReader) Settings.IniReader).Write(fmModule.Name, "Order", fmModule.Order);
						((IniReader.ConfigReader) Settings.IniReader).Write(fmModule.Name, "Size", fmModule.YSize);
						((IniReader.ConfigReader) Settings.IniReader).Write(fmModule.Name, "Expanded", fmModule.IsExpanded ? bool.TrueString : bool.FalseString);
						((IniReader.ConfigReader) Settings.IniReader).Write(fmModule.Name, "Visible", fmModule.IsVisible ? bool.TrueString : bool.FalseString);
						fmModule.Uninit();
					}
				}
			}

			#region Form closed actions
				private void FormMain_Closed(object sender, System.EventArgs e)
				{
					// The modules' last call-control notices, posted while they closed, run (and are logged) first: under
					// Mono a notice handled after the main window is destroyed lets the window's destruction overtake the
					// quit message of Application.Exit, which is then dropped and Application.Run never returns.
					Application.DoEvents();
					// After the pending messages run, the log is written to the .log file,
					// disposed and set to null; the exception handlers check for null and stop
					// logging from then on.
					if (m_EventLog != null)
					{
						m_EventLog.SaveToFile(getLogFile());
						m_EventLog.Dispose();
						m_EventLog = null;
					}

					// Close
					Application.Exit();
				}
			#endregion
		#endregion

		#region Paint Logo
			/// <summary>
			/// Paint Logo
			/// </summary>
			private void pbLogo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
				// If we got a logo, proceed
				if (m_bmpLogo == null)
					return;

				// Draw it
				Rectangle rSrc  = new Rectangle(10, 0, 170, 65);
				// DrawImage takes the destination rectangle first, so the whole bitmap (rDest
				// here) is scaled into the 170 by 65 area that starts 10 pixels from the left
				// (rSrc here).
				Rectangle rDest = new Rectangle(0, 0, m_bmpLogo.Width, m_bmpLogo.Height);
				e.Graphics.DrawImage(m_bmpLogo, rSrc, rDest, GraphicsUnit.Pixel);
			}
		#endregion

		#region Module events
			#region OnModuleVisibleChanged
			/// <summary>
			/// Showing a module puts it back into the stack and initializes it if needed. Hiding an
			/// initialized module asks QueryUninit; on consent the module's layout settings are
			/// saved, it is uninitialized and the stack is rebuilt, while on refusal e.Cancel is
			/// set for the module that raised the event.
			/// </summary>
			private void OnModuleVisibleChanged(object sender, FormModuleChangedEventArgs e)
			{
				FormModule fmThis = (FormModule) sender;

				if (fmThis.IsVisible)
				{
					this.sbModules.Focus();
					// addModules(false) re-adds the frame without touching the button bar, and
					// DoEvents lets the new layout paint before Init runs.
					this.addModules(false);
					Application.DoEvents();

					// Init if not already
					if (!fmThis.IsInitialized)
					{
						// Call Control is the only module initialized with the login parameters;
						// every other module gets an empty string.
						if (fmThis == fmCallControl)
						{
							fmThis.Init(m_strLoginParams);
						}
						else
						{
							fmThis.Init("");
						}
					}
				}
				else
				{
					// Uninit it
					if (!fmThis.IsInitialized)
						return;

					// Prepare for uninit
					fmThis.IsClosing = false;

					// Check and post close
					if (fmThis.QueryUninit())
					{
						((IniReader.ConfigReader) Settings.IniReader).Write(fmThis.Name, "Order", fmThis.Order);
						((IniReader.ConfigReader) Settings.IniReader).Write(fmThis.Name, "Size", fmThis.YSize);
						((IniReader.ConfigReader) Settings.IniReader).Write(fmThis.Name, "Expanded", fmThis.IsExpanded ? bool.TrueString : bool.FalseString);
						((IniReader.ConfigReader) Settings.IniReader).Write(fmThis.Name, "Visible", fmThis.IsVisible ? bool.TrueString : bool.FalseString);
						fmThis.Uninit();

						// Update button state
						addModules(false);
					}
					else
					{
						e.Cancel = true;
					}
				}
			}
			#endregion
			#region OnModuleExpandedChanged
			/// <summary>
			/// Expanding enables the module's splitter and collapsing disables it. The container
			/// height and scroll range are then recomputed from the new frame heights.
			/// </summary>
			private void OnModuleExpandedChanged(object sender, EventArgs e)
			{
				FormModule fmModule = (sender as FormModule);
				Panel pnSplit		= (fmModule.Tag as Panel);
				this.sbModules.Focus();

				// Enable panels for dragging
				if (pnSplit != null)
				{
					pnSplit.Enabled = fmModule.IsExpanded;
				}

				resizeModulesContainer();
				this.pnScroll.Invalidate(false);
			}
			#endregion
			#region OnModuleActiveChanged
			/// <summary>
			/// Only an activation is acted on. Every other module is then set inactive, which may
			/// raise this event again for them, and those calls return at the first test.
			/// </summary>
			private void OnModuleActiveChanged(object sender, EventArgs e)
			{
				FormModule fmModule = (sender as FormModule);
				if (!fmModule.IsActive)
					return;
				this.sbModules.Focus();

				// Force only one active module
				for (int i = 0; i < m_Modules.Count; i++)
				{
					FormModule module = (FormModule) m_Modules[i];
					if ((module != null) && (module != fmModule))
					{
						module.IsActive = false;
					}
				}
			}
			#endregion
			#region OnModuleStatusChanged
			/// <summary>
			/// Only a visible module may write the footer status; the last one to report wins.
			/// </summary>
			private void OnModuleStatusChanged(object sender, EventArgs e)
			{
				FormModule fmModule = (sender as FormModule);
				if (!fmModule.IsVisible)
					return;
				this.txtStatus.Text = fmModule.Status;
				Application.DoEvents();

				// Check for login status redirect
				if (this.m_bRedirectStatus)
				{
					// With redirect on, the login dialog keeps its first line and the module
					// status replaces everything after the first newline. For example,
					// "Connecting\nold" becomes "Connecting\nnew", and "Connecting" with no
					// newline becomes "Connecting\nnew".
					string sStatus = m_dlgLogin.Status;
					int p = sStatus.IndexOf("\n");
					m_dlgLogin.Status = (p < 0) ? sStatus + "\n" + fmModule.Status : sStatus.Substring(0, p + 1) + fmModule.Status;
				}
			}
			#endregion
			#region OnModuleShowOptions
			/// <summary>
			/// The options dialog opens on the module that raised the event; the Options button
			/// passes null instead.
			/// </summary>
			private void OnModuleShowOptions(object sender, EventArgs e)
			{
				this.ShowOptionsDialog(sender as FormModule);
			}
			#endregion
		#endregion

		#region Container events
			#region Resize
			/// <summary>
			/// The scroll range depends on pnScroll's height, and the undocked module panel has to
			/// follow pnScroll's width by hand.
			/// </summary>
			private void pnScroll_Resize(object sender, System.EventArgs e)
			{
				updateScrollBar();
				pnModules.Width = pnScroll.Width;
			}
			#endregion
			#region sbModules_ValueChanged
			private void sbModules_ValueChanged(object sender, System.EventArgs e)
			{
				// Block drawing
				WinUtils.SendMessage(pnModules.Parent.Handle, WinUtils.WM_SETREDRAW, 0, 0);
				// Scrolling moves the undocked module panel up by the scroll value; for example, a
				// value of 120 puts its top at -120 inside pnScroll.
				pnModules.Top = this.sbModules.Value * -1;

				// Restore drawing
				WinUtils.SendMessage(pnModules.Parent.Handle, WinUtils.WM_SETREDRAW, 1, 0);
				pnModules.Parent.Invalidate(true);
			}
			#endregion
		#endregion

		#region Split events
			#region Split_Paint
			/// <summary>
			/// Paints a splitter bar. The first block runs only for enabled (expanded) splitters.
			/// The loop below fills rDraw once per shade of a blue run, moving it one pixel right
			/// each time.
			/// </summary>
			private void split_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
				Panel pnSplit		= (Panel)sender;

				// By default, transparent
				Rectangle rDraw;
				rDraw = new System.Drawing.Rectangle();

				// If the splitter is enabled (open), draw the splitter
				if (pnSplit.Enabled)
				{
					System.Drawing.Point ptLocation	= e.ClipRectangle.Location;
					System.Drawing.Size sDimension	= e.ClipRectangle.Size;
					Rectangle rClip					= new Rectangle(ptLocation, sDimension);

					// Draw it
					Rectangle rFill					= new System.Drawing.Rectangle();
					rFill.X							= e.ClipRectangle.Left + 21;
					rDraw.Height					= 1;
					rDraw.Width						-= 20;
					e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(101,101,101)), rDraw);
					rDraw.Y							+= 1;
					rDraw.Height					= 2;
					e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), rDraw);
				}

				// Draw the close/open button
				System.Drawing.Point ptLeft	= e.ClipRectangle.Location;
				System.Drawing.Size sLeft		= new Size(1, pnSplit.Height);
				Rectangle rLeft				= new Rectangle(ptLeft, sLeft);

				// Left bracket
				System.Drawing.Color cLeft = System.Drawing.Color.White;
				// VIEW_HELP serves here only as the count 10, one pass per case of the switch.
				for (int i = 0; i < VIEW_HELP; i++)
				{
					switch (i)
					{
						case 0: cLeft = System.Drawing.Color.FromArgb(30, 66, 101); break;
						case 1: cLeft = System.Drawing.Color.FromArgb(34, 74, 114); break;
						case 2: cLeft = System.Drawing.Color.FromArgb(38, 83, 129); break;
						case 3: cLeft = System.Drawing.Color.FromArgb(44, 96, 148); break;
						case 4: cLeft = System.Drawing.Color.FromArgb(51, 110, 170); break;
						case 5: cLeft = System.Drawing.Color.FromArgb(56, 122, 188); break;
						case 6: cLeft = System.Drawing.Color.FromArgb(54, 118, 182); break;
						case 7: cLeft = System.Drawing.Color.FromArgb(43, 93, 144); break;
						case 8: cLeft = System.Drawing.Color.FromArgb(22, 49, 75); break;
						case 9: cLeft = System.Drawing.Color.FromArgb(8, 17, 26); break;
					}
					e.Graphics.FillRectangle(new System.Drawing.SolidBrush(cLeft), rDraw);
					rDraw.Offset(1, 0);
				}
			}
			#endregion
			#region split_MouseDown
			/// <summary>
			/// Starts a drag. The start Y is kept in both m_SplitY and m_SplitCheck, and the
			/// outline covers the splitter with 23 pixels trimmed at the left and 12 at the right.
			/// DrawFocusRect draws by XOR, so drawing the same rectangle a second time erases it,
			/// and MouseMove relies on that.
			/// </summary>
			private void split_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				Panel pnSplit		= (sender as Panel);
				FormModule fmModule	= (FormModule) pnSplit.Tag;

				// Setup
				m_SplitY			= e.Y;
				m_SplitCheck		= e.Y;
				m_SplitMoving		= true;
				m_SplitRect			= new RECT();
				m_SplitRect.left	= 23;
				m_SplitRect.top		= pnSplit.Top;
				m_SplitRect.right	= pnSplit.Width - 12;
				m_SplitRect.bottom	= pnSplit.Top + pnSplit.Height;

				// Prepare virtual dragging
				IntPtr hdcModule = WinUtils.GetWindowDC(pnModules.Handle);
				DrawVirtualSplitter(hdcModule);
				WinUtils.ReleaseDC(pnModules.Handle, hdcModule);
			}
			#endregion

			#region split_MouseMove

			/// <summary>
			/// Each move first erases the old outline by drawing it again. It then moves the
			/// outline by the distance from the drag start, but only if the frame would not shrink
			/// below MinSize, and draws it at the new place. Example: a frame 150 high with MinSize
			/// 60, a drag started at Y 3 and the pointer now at Y -97 gives 150 - 100 = 50, below
			/// 60, so the outline stays where it was.
			/// </summary>
			private void split_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// Check for moving
				if (!m_SplitMoving || (m_SplitCheck == e.Y))
				{
					return;
				}
				m_SplitCheck = e.Y;

				Panel pnSplit		= (sender as Panel);
				FormModule fmModule	= (pnSplit.Tag as FormModule);

				// Virtual moving
				IntPtr hdcModule = WinUtils.GetWindowDC(pnModules.Handle);
				DrawVirtualSplitter(hdcModule);
				if ((fmModule.Frame.Height + (e.Y - m_SplitY)) >= fmModule.MinSize())
				{
					m_SplitRect.left		= 23;
					m_SplitRect.top			= pnSplit.Top + (e.Y - m_SplitY);
					m_SplitRect.right		= pnSplit.Width - 12;
					m_SplitRect.bottom		= m_SplitRect.top + pnSplit.Height;
				}
				DrawVirtualSplitter(hdcModule);
				WinUtils.ReleaseDC(pnModules.Handle, hdcModule);
				Application.DoEvents();
			}
			#endregion

			#region split_MouseUp
			/// <summary>
			/// Applies the drag by growing the frame by the distance between the outline's top and
			/// the splitter's top; for example, a splitter at 200 and an outline at 260 add 60
			/// pixels. A MouseUp with no drag under way does nothing. The outline is not erased by
			/// XOR here but left to the repaint that follows.
			/// </summary>
			private void split_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
			{
				// Check for still moving
				if (!m_SplitMoving)
				{
					return;
				}
				m_SplitMoving = false;

				Panel pnSplit		= (sender as Panel);
				FormModule fmModule	= (pnSplit.Tag as FormModule);

				// Change just current module's size
				WinUtils.SendMessage(pnModules.Parent.Handle, WinUtils.WM_SETREDRAW, 0, 0);
				fmModule.Frame.Height	= m_SplitRect.top - pnSplit.Top + fmModule.Frame.Height;
				resizeModulesContainer();
				WinUtils.SendMessage(pnModules.Parent.Handle, WinUtils.WM_SETREDRAW, 1, 0);
				pnModules.Parent.Invalidate(true);
			}

			/// <summary>
			/// Fills the outline with 2-pixel-high focus rectangles stepping by 2. For example, a
			/// 7-pixel splitter gives rows at top, top+2, top+4 and top+6, the last reaching one
			/// pixel past the bottom. Two calls with the same m_SplitRect leave the screen as it
			/// was.
			/// </summary>
			private void DrawVirtualSplitter(IntPtr hDC)
			{
				RECT r = new RECT();
				for (int y = m_SplitRect.top; y < m_SplitRect.bottom; y += 2)
				{
					r.left			= m_SplitRect.left;
					r.top			= y;
					r.right			= m_SplitRect.right;
					r.bottom		= r.top + 2;
					WinUtils.DrawFocusRect(hDC, ref r);
				}
			}
			#endregion
		#endregion

		#region Support functions
			#region updateScrollBar
			/// <summary>
			/// The scroll range is the part of pnModules that does not fit in pnScroll; for
			/// example, 900 pixels of modules in a 600-pixel view give Maximum 300 and LargeChange
			/// 300 / 10 = 30. When everything fits, the scroll column is hidden, scrolling is reset
			/// to the top and a delayed repaint is queued.
			/// </summary>
			private void updateScrollBar()
			{
				int nMaxHeight		= pnModules.Height - pnScroll.Height;
				sbModulesContainer.Visible = (nMaxHeight > 0);

				// Allow scrolling?
				if (sbModulesContainer.Visible)
				{
					sbModules.Minimum = 0;
					sbModules.Maximum = nMaxHeight;
					sbModules.LargeChange = nMaxHeight / VIEW_HELP;
					sbModules.RangeChanged();

					// Check if we should scroll back
					if (Math.Abs(pnModules.Top) > sbModules.Maximum)
					{
						// If the content shrank, the panel is pulled back so it does not sit past
						// the new maximum.
						pnModules.Top = sbModules.Maximum * -1;
					}
				}
				else
				{
					// Reset state
					sbModules.Value		= 0;
					pnModules.Top		= 0;

					// If we got some screen dirt
					tmRepaintModules.Enabled = false;
					tmRepaintModules.Enabled = true;
				}
			}
			#endregion
			/// <summary>
			/// Sums the heights of all children of pnModules, frames and splitters alike. Call it
			/// after any change to a frame's height or to the stack's contents.
			/// </summary>
			private void resizeModulesContainer()
			{
				// Resize modules container
				int nHeight = 0;
				for (int i = 0; i < pnModules.Controls.Count; i++)
				{
					nHeight += pnModules.Controls[i].Height;
				}
				pnModules.Height = nHeight;
				updateScrollBar();
			}
			#region btLinks_OnButtonClick
			private void btLinks_OnButtonClick(object sender, ButtonListEventArgs e)
			{
				ShowModule(e.ButtonID, e.ClickedPoint);
			}
			#endregion
			#region SetActiveModule
			/// <summary>
			/// Brings a module into view. Setting it visible, active and expanded raises the module
			/// events above, which relayout the stack, and DoEvents lets that settle. The scroll
			/// value starts at the maximum (the bottom) and subtracts frame height plus the 7-pixel
			/// splitter for each visible module sorted after the target. Example: a maximum of 300
			/// with two visible modules below, 100 and 80 high, gives 300 - 107 - 87 = 106; a
			/// result below the minimum is raised to it.
			/// </summary>
			private void SetActiveModule(FormModule module)
			{
				if (module == null)
					return;

				// Make everything that should be visible,
				module.IsVisible		= true;
				module.IsActive			= true;
				module.IsExpanded		= true;

				// Force a repaint and update scroll
				Application.DoEvents();
				if (sbModulesContainer.Visible)
				{
					// Scroll to the bottom
					int nValue = this.sbModules.Maximum;
					ArrayList mSorted = (ArrayList) m_Modules.Clone();
					mSorted.Sort();
					for (int i = mSorted.Count - 1; i >= 0; i--)
					{
						FormModule fmModule = (FormModule) mSorted[i];
						if ((fmModule != null) && ((object) fmModule == (object) module))
						{
							break;
						}
						if (fmModule.IsVisible)
						{
							nValue -= (fmModule.Frame.Height + 7);
						}
					}
					if (nValue < sbModules.Minimum)
					{
						nValue = sbModules.Minimum;
					}
					this.sbModules.Value = nValue;
				}
			}
			#endregion
		#endregion

		#region Module Actions
			#region ShowModule
		/// <summary>
		/// Activates the items specified in the modules. If the item is already loaded,
		/// scrolls the view to show the item. Otherwise loads and plugin.
		/// </summary>
		/// <param name="nModule">Module to show.</param>
		public void ShowModule(int nModule)
		{
			// Calls without a click point show the help menu at the top-left corner of the button
			// bar.
			ShowModule(nModule, new Point(0,0));
		}

		/// <summary>
		/// Dispatches a view id from the button bar or another caller; ids with no case, such as
		/// -1, do nothing.
		/// </summary>
		public void ShowModule(int nModule, Point clickedPoint)
		{
			// What we got --
			switch (nModule)
			{
				// Unlike the startup call in Load, this does not hide the main window first.
				case VIEW_LOGIN:
					// Invoke login
					ShowLoginDialog(false);
					break;

				case VIEW_CALLCONTROL:
				case VIEW_DIRECTORY:
				case VIEW_PHONES:
				case VIEW_ACCESS:
				case VIEW_QUICKDIAL:
					// Get the correct module
					FormModule module = null;
					// The inner switch is keyed on the offset from VIEW_CALLCONTROL, so case 1 is
					// Directory, case 2 is Phones, case 3 is Access and case 4 is QuickDial.
					switch (nModule - VIEW_CALLCONTROL)
					{
						case 0:	module = this.fmCallControl;	break;
						case 1:	module = this.fmDirectory;		break;
						case 2:	module = this.fmPhones;			break;
						case 3:	module = this.fmAccess;			break;
						case 4:	module = this.fmQuickDial;		break;
					}

					// Activate it
					SetActiveModule(module);
					break;
				case VIEW_EVENTLOG:
					ShowEventLog();
					break;
				case VIEW_HELP:
					// Show the contexty help
					this.aboutContextMenu.Show(this.btLinks, clickedPoint);
					break;
				case VIEW_REARRANGE:
					ShowRearrangeModules();
					break;
				case VIEW_OPTIONS:
					ShowOptionsDialog(null);
					break;
			}
		}
			#endregion
        

		#region Popup events
			#region ShowRearrangeModules
			/// <summary>
			/// Lists the modules in display order in the rearrange dialog. On OK, addModules(true)
			/// sorts again and rebuilds the stack and the button bar, so any new order set on the
			/// module objects shows in both.
			/// </summary>
			private void ShowRearrangeModules()
			{
				dlgRearrangeModules dlgBlt = new dlgRearrangeModules();
				ArrayList mSorted = (ArrayList) m_Modules.Clone();
				mSorted.Sort();
				for (int i = 0; i < mSorted.Count; i++)
				{
					FormModule fmModule = (FormModule) mSorted[i];
					if (fmModule != null)
					{
						dlgBlt.lbModules.Items.Add(fmModule);
					}
				}
				if (dlgBlt.ExecuteModal() == DialogResult.OK)
				{
					// Update buttons and modules
					addModules(true);
				}
				dlgBlt.Dispose ();
			}
			#endregion

			#region ShowEventLog
			/// <summary>
			/// Fills the filter combo with one entry per module (Name as key, Text as caption) plus
			/// entries for Main, dlgLogin and VersionInfo. Main and VersionInfo are the source
			/// names this form uses in its own log calls.
			/// </summary>
			private void ShowEventLog()
			{
				dlgEventLog dlgBlt = new dlgEventLog(m_ResMngr, m_EventLog);
				dlgBlt.cbModules.Items.Clear();
				dlgBlt.cbModules.Sorted = true;
				for (int i = 0; i < m_Modules.Count; i++)
				{
					FormModule fmModule = (FormModule) m_Modules[i];
					if (fmModule != null)
					{
                        dlgBlt.cbModules.Items.Add(new ModuleFiltering { Name = fmModule.Name, DisplayName = fmModule.Text });
					}
				}
                dlgBlt.cbModules.Items.Add(new ModuleFiltering { Name = "Main", DisplayName = "Main" });
                dlgBlt.cbModules.Items.Add(new ModuleFiltering { Name = "dlgLogin", DisplayName = "Login" });
                dlgBlt.cbModules.Items.Add(new ModuleFiltering { Name = "VersionInfo", DisplayName = ml.ml_string(819, "VersionInfo") });
                // Sorting is switched off before All is inserted, so All stays first while the
                // other entries remain alphabetical.
                dlgBlt.cbModules.Sorted = false;
                dlgBlt.cbModules.Items.Insert(0, new ModuleFiltering { Name = "All", DisplayName = ml.ml_string(269, "All") });
				dlgBlt.ExecuteModal ();
				dlgBlt.Dispose ();
			}
			#endregion

			#region ShowLoginDialog
			/// <summary>
			/// At startup the main window is hidden, and tmHide hides it again 2 seconds later. The
			/// dialog is told whether Call Control is already logged in.
			/// </summary>
			public void ShowLoginDialog(bool bStartup)
			{
				// If on startup, prepare to show it
				if (bStartup)
				{
					this.Hide();
					tmHide.Enabled = true;
				}
				m_dlgLogin.Execute(fmCallControl.Logged);
			}
			#endregion

			#region ShowOptions	
			/// <summary>
			/// Minimizing of Call Control is turned off while the dialog is open and back on
			/// afterwards. The dialog is built once and cached together with its module list. Every
			/// call lets each module load its options into it, and only a confirmed dialog (Execute
			/// returning true) makes each module apply the changes.
			/// </summary>
			private void ShowOptionsDialog(FormModule InvokingModule)
			{
				// Show on top
				if (fmCallControl != null)
					fmCallControl.MinimizeEnabled = false;

				// Check if already inited and create it if not
				if (m_dlgOptions == null)
				{
					m_dlgOptions = new dlgApplicationOptions(this.m_AppOptions, m_ImageMgr);
					for (int i = 0; i < m_Modules.Count; i++)
					{
						m_dlgOptions.cbModule.Items.Add((FormModule) m_Modules[i]);
					}
				}

				for (int i = 0; i < m_Modules.Count; i++)
				{
					((FormModule) m_Modules[i]).OnOptionsLoad(m_dlgOptions);
				}

				// Notify all the modules;
				if (m_dlgOptions.Execute(InvokingModule))
				{
					
					for (int i = 0; i < m_Modules.Count; i++)
					{
						((FormModule) m_Modules[i]).OnOptionsChanged(m_dlgOptions);
					}
				}
				if (fmCallControl != null)
					fmCallControl.MinimizeEnabled = true;
			}
			#endregion

			#region Login/Logout handling
			/// <summary>
			/// Handles a login attempt. Call Control is initialized with the login parameters
			/// unless it already is; only then are Directory, Phones, Quick Dial and VM/Logs
			/// initialized, in that order, each step reported through e.Status. Closing is blocked
			/// and the wait cursor shown while Call Control starts. Returns true when Call Control
			/// was already initialized or its Init succeeded.
			/// </summary>
			private bool m_dlgLogin_OnLogin(object sender, LoginEventArgs e)
			{
				// Check for shutdown during login
				m_bAllowClose = false;
				// Kept for OnModuleVisibleChanged, which passes these parameters to Call Control
				// if that module is shown and initialized later.
				m_strLoginParams = e.Parameters;
                this.Cursor = Cursors.WaitCursor;

				bool bLogged = false;

				// Login into all activated (initialized) plugins!
				if ((fmCallControl != null))
				{
					if (fmCallControl.IsInitialized)
					{
						bLogged = true;
					}
					else
					{
						e.Status = ml.ml_string(300, "Initializing Call Control...");
						bLogged = fmCallControl.Init(e.Parameters);
					}
				}

				this.Cursor = Cursors.Default;
				if (bLogged)
				{
					// The other modules are initialized only after Call Control logs in, because
					// they share its SelvatorAPI.
					if ((fmDirectory != null) && !fmDirectory.IsInitialized)
					{
						e.Status = ml.ml_string(301, "Initializing Directory...");
						fmDirectory.Init("");
					}

					if ((fmPhones != null) && !fmPhones.IsInitialized)
					{
						e.Status = ml.ml_string(302, "Initializing Phones...");
						fmPhones.Init("");
					}

					if ((fmQuickDial != null) && !fmQuickDial.IsInitialized)
					{
						e.Status = ml.ml_string(303, "Initializing Quick Dial...");
						fmQuickDial.Init("");
					}

					if ((fmAccess != null) && !fmAccess.IsInitialized)
					{
						e.Status = ml.ml_string(304, "Initializing VM/Logs...");
						fmAccess.Init("");
					}
                }

                // e.Status ends as "Logged in" only on success; on failure it keeps whatever was
                // written last.
                if (bLogged)
                {
                    e.Status = ml.ml_string(305, "Logged in");
                }

				// Check for shutdown during login
				m_bAllowClose = true;
				return bLogged;
			}

		#region Logout
			/// <summary>
			/// Hides the main window, shows the login dialog and then asks that dialog to log out.
			/// </summary>
			public void Logout()
			{
				this.Hide();
				if (this.m_dlgLogin != null)
				{
					this.m_dlgLogin.Execute(fmCallControl.Logged);
					this.m_dlgLogin.Logout();
				}
			}
			#endregion

			#region m_dlgLogin_OnLogout
			/// <summary>
			/// Logout reuses the close checks with a fresh, non-canceled args object. It returns
			/// true only when every module agreed, in which case all modules have already saved
			/// their settings and been uninitialized while the form stays open.
			/// </summary>
			private bool m_dlgLogin_OnLogout(object sender)
			{
				// Request 'Close' everywhere
				System.ComponentModel.CancelEventArgs e = new CancelEventArgs(false);
				this.FormMain_Closing(this, e);
				return (!e.Cancel);
			}
		#endregion
		#endregion
                    #endregion
		#endregion

		#region OnHelpRequest
		#region Help Events
		private void _evtMenuOptionsAboutOnClick( System.Object source, System.EventArgs e )
		{
			// Holding Ctrl while choosing About passes true to the dialog.
			dlgAbout dlg = new dlgAbout( _appName, this.ProductVersion , Control.ModifierKeys == Keys.Control );
			dlg.ShowDialog( this );
		}
		/// <summary>
		/// Opens FrontAssistant.chm from the folder of the running assembly, at its table of
		/// contents.
		/// </summary>
		private void _evtMenuOptionsHelpOnClick( System.Object source, System.EventArgs e )
		{
			Help.ShowHelp( this, getHelpFilePath(), HelpNavigator.TableOfContents);
		}
		/// <summary>
		/// Shows the update dialog for an updater that already reported a required update. If the
		/// dialog says the application must close, the form is closed, which runs the module checks
		/// in FormMain_Closing, and Application.Exit is called. The return value tells the caller
		/// which of these happened.
		/// </summary>
		public bool LaunchFrmUpdateCheck( System.Windows.Forms.IWin32Window owner, WebUpdater updater )
		{
			FrmUpdateCheck dlg = new FrmUpdateCheck( updater, new FrmUpdateCheck.requiredUpdateDetected( _requiredUpdateDetected ),
				new FrmUpdateCheck.successfulUpdateServerConection( _successfulUpdateServerConection ) , Settings.WebUpdaterIp, this.ProductVersion, Settings.WebUpdateSSL );
			dlg.ShowDialog( this );
			bool bCloseApp = dlg.ApplicationMustClose;
			if (bCloseApp)
			{
				this.Close();
                Application.Exit();
			}

			return bCloseApp;
		}

		/// <summary>
		/// Manual update check from the help menu. Unlike LaunchFrmUpdateCheck, it passes the
		/// updater name rather than an updater object and only closes the form when the dialog
		/// requires it.
		/// </summary>
		private void _evtMenuOptionsCheck4UpdatesOnClick( System.Object source, System.EventArgs e )
		{
			FrmUpdateCheck dlg = new FrmUpdateCheck( 
				new FrmUpdateCheck.requiredUpdateDetected( _requiredUpdateDetected ),
				new FrmUpdateCheck.successfulUpdateServerConection( _successfulUpdateServerConection ) ,
				Settings.WebUpdaterIp, Settings.WebUpdaterName , this.ProductVersion, Settings.WebUpdateSSL );
			dlg.ShowDialog( this );
			if ( ! dlg.ApplicationMustClose ) return;

			this.Close( );
		}
		/// <summary>
		/// Callback from the update dialog; the RequiredUpdate setter also puts the update-required
		/// message in the footer.
		/// </summary>
		private void _requiredUpdateDetected()
		{
			this.RequiredUpdate = true;
		}
		/// <summary>
		/// Stores the update server and SSL choice that just connected successfully in Settings,
		/// for later checks.
		/// </summary>
		private void _successfulUpdateServerConection( string updateServerIP, bool bUseSSL )
		{
			Settings.WebUpdaterIp = updateServerIP;
			Settings.WebUpdateSSL = bUseSSL;
		}
		#endregion
		#endregion

        #region Call Control relogin event handler
        /// <summary>
        /// When call control tries to re-login in case of failure, 
        /// it will notify the other modules and this module using the
        /// OnReconnect event and then we must login again to all
        /// modules using the Login() function
        /// </summary>
        private void fmCallControl_OnReconnect(object sender, EventArgs e)
        {
            // Set bool isReconnecting so that no other errors appear after the login
            for (int i = 0; i < this.m_Modules.Count; i++)
            {
                // IsReconnecting is set on every module before the re-login and cleared
                // afterwards, so modules can tell this login from a normal one.
                FormModule fmModule = (FormModule)this.m_Modules[i];
                if (fmModule != null)
                {
                    fmModule.IsReconnecting = true;
                }
            }

            // Login
            this.m_dlgLogin.Execute(fmCallControl.Logged);
            // A new login is attempted only when the logout succeeded.
            if (this.m_dlgLogin.Logout())
            {
                this.m_dlgLogin.Login();
            }

            // reset variable isReconnecting
            for (int i = 0; i < this.m_Modules.Count; i++)
            {
                FormModule fmModule = (FormModule)this.m_Modules[i];
                if (fmModule != null)
                {
                    fmModule.IsReconnecting = false;
                }
            }
        }
        #endregion

        #region Set timer timeout on window open

        /// <summary>
        /// After the timeout has elapsed, hide the main window.
        /// </summary>
        private void tmHide_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops itself and hides the window once.
            tmHide.Enabled = false;
            this.Hide();
        }
        #endregion

		public string getHelpFilePath()
		{
			return System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),"FrontAssistant.chm");
		}
		/// <summary>
		/// The log file sits beside the executable with its extension replaced; for example,
		/// App.exe gives App.log.
		/// </summary>
		public string getLogFile()
		{
			return Path.ChangeExtension(Application.ExecutablePath, "log");
		}

		/// <summary>
		/// Looks up a "name" or "name=value" argument, ignoring case. For name "culture":
		/// "Culture=fr-FR" returns "fr-FR", a bare "culture" returns "", "cultures=x" starts with
		/// the name but has a different key and is skipped, and no match returns null. Only the
		/// first '=' splits, so a value may contain further '=' characters.
		/// </summary>
		private static string _checkOptionalArg(string[] args, string name)
		{
			name = name.ToLower();
			foreach (string arg in args)
			{
				if (arg.ToLower().StartsWith(name))
				{
					string[] pair = arg.Split(new char[] {'='}, 2);
					if (pair[0].ToLower().Equals(name))
						return (pair.Length != 1) ? pair[1] : "";
				}
			}
			return null;
		}
		// Helper function to get the debug level
		private static int _convertInt(string value, int defValue)
		{
			// Any parse failure, including null, empty, non-numeric or out-of-range text, returns
			// defValue.
			try
			{
				return int.Parse(value);
			}
			catch 
			{
				return defValue;
			}
		}

		#region UpdateControls
		/// <summary>
		/// Only the window title is localized here; captions of modules and buttons are localized
		/// where they are created.
		/// </summary>
		private void ml_UpdateControls()
		{
			 this.Text = ml.ml_string(100, "Console Assistant");
		}
		#endregion

		#region ServerIsDown()
		/// <summary>
		/// Hides the main window and, if it is showing, the login dialog as well.
		/// </summary>
		public void ServerIsDown()
		{
			this.Hide();
			if ((this.m_dlgLogin != null) && this.m_dlgLogin.Visible)
			{
				this.m_dlgLogin.Hide();
			}
		}
		#endregion
		#region tmRepaintModules_Tick
		/// <summary>
		/// Stops itself, so each restart of the timer gives exactly one repaint of the module stack
		/// and its children.
		/// </summary>
		private void tmRepaintModules_Tick(object sender, EventArgs e)
		{
			tmRepaintModules.Enabled = false;
			pnModules.Invalidate(true);
		}
		#endregion

		#region FormMain_LocationChanged
		/// <summary>
		/// Records only the restored position, as FormMain_Resize does, for saving in
		/// FormMain_Closing.
		/// </summary>
		private void FormMain_LocationChanged(object sender, EventArgs e)
		{
			if (this.WindowState == FormWindowState.Normal)
			{
				m_rWindow.X		= this.Left;
				m_rWindow.Y		= this.Top;
			}
			tmRepaintModules.Enabled = false;
			tmRepaintModules.Enabled = true;
		}
		#endregion

        /// <summary>
        /// The up arrow activates the nearest visible module above the first active one in display
        /// order. With no active module, or no visible module above it, nothing happens;
        /// SetActiveModule then scrolls the chosen module into view.
        /// </summary>
        private void btScrollModulesUp_MouseDown(object sender, MouseEventArgs e)
        {
            int nModule = -1;

            ArrayList mSorted = (ArrayList)m_Modules.Clone();
            mSorted.Sort();
            for (int i = 0; i < mSorted.Count; i++)
            {
                FormModule fmModule = (FormModule)mSorted[i];
                if ((fmModule != null) && (fmModule.IsActive))
                {
                    nModule = i;
                    break;
                }
            }
            if (nModule < 0)
                return;

            for (int i = nModule - 1; i >= 0; i--)
            {
                FormModule fmModule = (FormModule)mSorted[i];
                if ((fmModule != null) && (fmModule.IsVisible))
                {
                    SetActiveModule(fmModule);
                    return;
                }
            }

        }

        /// <summary>
        /// Works like the up arrow in the other direction: the nearest visible module below the
        /// first active one is activated.
        /// </summary>
        private void btScrollModulesDown_MouseDown(object sender, MouseEventArgs e)
        {
            int nModule = -1;

            ArrayList mSorted = (ArrayList)m_Modules.Clone();
            mSorted.Sort();
            for (int i = 0; i < mSorted.Count; i++)
            {
                FormModule fmModule = (FormModule)mSorted[i];
                if ((fmModule != null) && (fmModule.IsActive))
                {
                    nModule = i;
                    break;
                }
            }
            if (nModule < 0)
                return;

            for (int i = nModule+1; i < mSorted.Count; i++)
            {
                FormModule fmModule = (FormModule)mSorted[i];
                if ((fmModule != null) && (fmModule.IsVisible))
                {
                    SetActiveModule(fmModule);
                    return;
                }
            }
        }
	}
}
