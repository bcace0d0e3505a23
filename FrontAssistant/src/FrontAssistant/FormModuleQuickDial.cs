/*
 * Shows two read-only grids side by side: the logged-in phone's speed dials, fetched through a
 * portal SDK for the prime user, and a custom quick dial list that the user can edit, stored as
 * one delimited text field through the directory module. Init builds the table columns and grid
 * styles, applies saved widths, then loads both lists. A phone button-info event from the API
 * client reloads the speed dials. Mouse handlers record which grid was clicked in m_eActiveGrid,
 * and the action buttons and context menus send Dial, Add, Edit, Remove and Remove All to handlers
 * that read that grid's current row and selection. Adding, editing, removing and removing all
 * serialize the whole quick dial table as "name,number;" pairs and write it back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FrontResources;
using DorbeNor;

namespace FrontAssistant
{
	/// <summary>
	/// Module window that hosts both dial lists. It depends on the call control module for placing
	/// calls and for the SDK connection and user, and on the directory module for reading and
	/// writing the stored quick dial field.
	/// </summary>
	public class FormModuleQuickDial : FormModule
	{
		//------------------------------------------------------------
		// CONST
		//------------------------------------------------------------

		private const int MAX_QUICKDIAL_ENTRIES = 200;

		/// <summary>
		/// Column names for the two tables. The column styles map to these names, and
		/// GetSpeedDialEntry reads rows by them. GetCustomQuickDialList and Do_Edit read quick dial
		/// rows by position 0 and 1 instead, so the name-then-number order set in Init_DataTables
		/// must stay.
		/// </summary>
		private const string COL_QD_NAME = "QDName";
		private const string COL_QD_NUMBER = "QDNumber";
		private const string COL_SD_NAME = "SDName";
		private const string COL_SD_NUMBER = "SDNumber";

		//------------------------------------------------------------
		// ENUM
		//------------------------------------------------------------

		private enum Grid
		{
			/// <summary>
			/// NONE means no grid has been clicked since the last load, removal or remove-all;
			/// GetSpeedDialEntry then returns null and UpdateButtonActions disables Dial, Edit and
			/// Remove.
			/// </summary>
			NONE,
			SPEED_DIAL,
			QUICK_DIAL
		}

		/// <summary>
		/// Plain name and number pair. It holds speed dial records and parsed quick dial tuples
		/// during loading, and carries the row chosen by GetSpeedDialEntry to the dial code.
		/// </summary>
		private class SpeedDialEntry
		{
			public string Name;
			public string Number;
			public SpeedDialEntry(string strName, string strNumber)
			{
				Name = strName;
				Number = strNumber;
			}
		}

		//------------------------------------------------------------
		// CONST
		//------------------------------------------------------------
		private readonly Color color_MS_TAN = Color.FromArgb(236, 233, 216);
		
	    //------------------------------------------------------------
	    // MEMBERS
	    //------------------------------------------------------------
		private FormModuleQuickDial.Grid m_eActiveGrid = FormModuleQuickDial.Grid.NONE;

		/// <summary>
		/// The table names matter: ToString returns them, and Init_Grids uses that value as each
		/// style's MappingName. m_tableQD is not readonly because Do_Remove replaces it with a new
		/// table.
		/// </summary>
		private DataTable m_tableSD = new DataTable("SpeedDials");
		private DataTable m_tableQD = new DataTable("QuickDials");

		/// <summary>
		/// Both are copied from the call control module in Init_InitializeMembers and are used only
		/// by LoadSpeedDials; they stay null until Init has run.
		/// </summary>
		private PortalSDK m_portalSDK;
		private PortalSDKUser m_primeUser;

		/// <summary>
		/// One style per grid. Init_Grids puts each at index 0 of its grid's TableStyles, which is
		/// where _UpdateUI reads it to set row heights.
		/// </summary>
		private DataGridTableStyle m_tsSD = new DataGridTableStyle();
		private DataGridTableStyle m_tsQD = new DataGridTableStyle();

		/// <summary>
		/// Only the name column widths are saved and restored. The number column widths are always
		/// derived from the grid width minus the name width by Redraw_Grid_SD and Redraw_Grid_QD.
		/// </summary>
		private NoEditColumnStyle cs_SD_Name = new NoEditColumnStyle();
		private NoEditColumnStyle cs_SD_Number = new NoEditColumnStyle();

		private NoEditColumnStyle cs_QD_Name = new NoEditColumnStyle();
		private NoEditColumnStyle cs_QD_Number = new NoEditColumnStyle();

		/// <summary>
		/// Holds the subscribed delegate; Add_VAPI_Hooks uses it being non-null to avoid adding the
		/// handler a second time.
		/// </summary>
		private DorbeNor.PhoneStateEventHandler m_evPhoneStateEventHandler;

		/// <summary>
		/// Must be set through SelvatorAPI before Init; if it is still null when Init runs, no
		/// phone-state handler is attached and speed dials load only at Init.
		/// </summary>
		private DorbeNor.SelvatorAPIClient m_vapi;

		public DorbeNor.SelvatorAPIClient SelvatorAPI
		{
			set
			{
				m_vapi = value;
			}
			
			get
			{
				return m_vapi;
			}
		}
		//------------------------------------------------------------
		// MEMBERS UI

		private FormModuleCallControl m_modCallControl;
		/// <summary>
		/// m_modCallControl above provides CanMakeCall, MakeCall, the login phone and the SDK
		/// connection; this module provides DBAgent_ReadField and DBAgent_WriteField for the stored
		/// quick dial string.
		/// </summary>
		private FormModuleDirectory m_modDirectory;

		private System.Windows.Forms.Panel panelStatus;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panelStatus1;
		private System.Windows.Forms.Panel panelStatus3;
		private System.Windows.Forms.Panel panelStatus2;
		private System.Windows.Forms.TextBox textStatus1;
		private System.Windows.Forms.TextBox textStatus2;
		private System.Windows.Forms.TextBox textStatus3;
		/// <summary>
		/// Action button list on the left panel. Its buttons are created in Init_InitializeMembers
		/// with IDs 0 to 3, and OnButtonClick routes those IDs to the Do_ handlers.
		/// </summary>
		private ButtonList lbQuickDialActions;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.TextBox textBox16;

		private System.Windows.Forms.Button button8;

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		/// <summary>
		/// Grids that support multi-row selection through IsSelected and SelectAllRows; both are
		/// bound to the tables in Init_Grids and are set read-only.
		/// </summary>
		private SelectionDataGrid grid_SD;
		private SelectionDataGrid grid_QD;

		/// <summary>
		/// The speed dial menu offers only Dial; the quick dial menu has its items enabled or
		/// disabled in grid_QD_MouseUp just before it is shown.
		/// </summary>
		private System.Windows.Forms.ContextMenu conMenuSD;
		private System.Windows.Forms.ContextMenu conMenuQD;

		private System.Windows.Forms.MenuItem menuItem_SD_Dial;

		private System.Windows.Forms.MenuItem menuItem_QD_Dial;
		private System.Windows.Forms.MenuItem menuItem_QD_Add;
		private System.Windows.Forms.MenuItem menuItem_QD_Edit;
		private System.Windows.Forms.MenuItem menuItem_QD_Delete;
	    private System.Windows.Forms.MenuItem menuItem1;
	    private System.Windows.Forms.MenuItem menuItem_QD_RemoveAll;
	    private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Panel panelQuickDial;
		private System.Windows.Forms.Panel panelSpeedDials;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//------------------------------------------------------------
		// CTOR,DTOR
		//------------------------------------------------------------
		public FormModuleQuickDial(string strName, TEventLog Log, FormModuleCallControl modCallControl, FormModuleDirectory modDirectory)
			: base(strName, Log)
		{
			// The string returned by LogDebug is not kept here; the constructor only logs its
			// entry and exit.
			LogDebug("FormModuleQuickDial", "Enter");	
			
			InitializeComponent();
			// ml_UpdateControls sets the text of labels and menu items, so it must come after
			// InitializeComponent has created them.
			ml_UpdateControls();

			// InitializeComponent sets Name to the class name, so this assignment has to come
			// after it. The settings section used for widths and the ini migration is this Name.
			this.Name = strName;
			m_modCallControl = modCallControl;
			m_modDirectory = modDirectory;	

			LogDebug("FormModuleQuickDial", "Leave");			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base class is
			// always given the chance to clean up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormModuleQuickDial));
			this.panelStatus = new System.Windows.Forms.Panel();
			this.panelStatus2 = new System.Windows.Forms.Panel();
			this.textStatus2 = new System.Windows.Forms.TextBox();
			this.panelStatus3 = new System.Windows.Forms.Panel();
			this.textStatus3 = new System.Windows.Forms.TextBox();
			this.panelStatus1 = new System.Windows.Forms.Panel();
			this.textStatus1 = new System.Windows.Forms.TextBox();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelQuickDial = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.grid_QD = new SelectionDataGrid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.panelSpeedDials = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.grid_SD = new SelectionDataGrid();
			this.panel11 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.lbQuickDialActions = new ButtonList();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.button8 = new System.Windows.Forms.Button();
			this.conMenuSD = new System.Windows.Forms.ContextMenu();
			this.menuItem_SD_Dial = new System.Windows.Forms.MenuItem();
			this.conMenuQD = new System.Windows.Forms.ContextMenu();
			this.menuItem_QD_Dial = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem_QD_Add = new System.Windows.Forms.MenuItem();
			this.menuItem_QD_Edit = new System.Windows.Forms.MenuItem();
			this.menuItem_QD_Delete = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem_QD_RemoveAll = new System.Windows.Forms.MenuItem();
			this.ClientArea.SuspendLayout();
			this.panelStatus.SuspendLayout();
			this.panelStatus2.SuspendLayout();
			this.panelStatus3.SuspendLayout();
			this.panelStatus1.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelQuickDial.SuspendLayout();
			this.panel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_QD)).BeginInit();
			this.panel2.SuspendLayout();
			this.panelSpeedDials.SuspendLayout();
			this.panel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_SD)).BeginInit();
			this.panel11.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// Frame
			// 
			this.Frame.Name = "Frame";
			this.Frame.Size = ((System.Drawing.Size)(resources.GetObject("Frame.Size")));
			// 
			// ClientArea
			// 
			this.ClientArea.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(177)), ((System.Byte)(177)), ((System.Byte)(177)));
			this.ClientArea.Controls.Add(this.panelTop);
			this.ClientArea.Controls.Add(this.panelStatus);
			this.ClientArea.DockPadding.Bottom = 12;
			this.ClientArea.DockPadding.Right = 16;
			this.ClientArea.Name = "ClientArea";
			this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
			// 
			// panelStatus
			// 
			this.panelStatus.AccessibleDescription = resources.GetString("panelStatus.AccessibleDescription");
			this.panelStatus.AccessibleName = resources.GetString("panelStatus.AccessibleName");
			this.panelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelStatus.Anchor")));
			this.panelStatus.AutoScroll = ((bool)(resources.GetObject("panelStatus.AutoScroll")));
			this.panelStatus.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelStatus.AutoScrollMargin")));
			this.panelStatus.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelStatus.AutoScrollMinSize")));
			this.panelStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStatus.BackgroundImage")));
			this.panelStatus.Controls.Add(this.panelStatus2);
			this.panelStatus.Controls.Add(this.panelStatus3);
			this.panelStatus.Controls.Add(this.panelStatus1);
			this.panelStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelStatus.Dock")));
			this.panelStatus.Enabled = ((bool)(resources.GetObject("panelStatus.Enabled")));
			this.panelStatus.Font = ((System.Drawing.Font)(resources.GetObject("panelStatus.Font")));
			this.panelStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelStatus.ImeMode")));
			this.panelStatus.Location = ((System.Drawing.Point)(resources.GetObject("panelStatus.Location")));
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelStatus.RightToLeft")));
			this.panelStatus.Size = ((System.Drawing.Size)(resources.GetObject("panelStatus.Size")));
			this.panelStatus.TabIndex = ((int)(resources.GetObject("panelStatus.TabIndex")));
			this.panelStatus.Text = resources.GetString("panelStatus.Text");
			this.panelStatus.Visible = ((bool)(resources.GetObject("panelStatus.Visible")));
			// 
			// panelStatus2
			// 
			this.panelStatus2.AccessibleDescription = resources.GetString("panelStatus2.AccessibleDescription");
			this.panelStatus2.AccessibleName = resources.GetString("panelStatus2.AccessibleName");
			this.panelStatus2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelStatus2.Anchor")));
			this.panelStatus2.AutoScroll = ((bool)(resources.GetObject("panelStatus2.AutoScroll")));
			this.panelStatus2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelStatus2.AutoScrollMargin")));
			this.panelStatus2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelStatus2.AutoScrollMinSize")));
			this.panelStatus2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.panelStatus2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStatus2.BackgroundImage")));
			this.panelStatus2.Controls.Add(this.textStatus2);
			this.panelStatus2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelStatus2.Dock")));
			this.panelStatus2.Enabled = ((bool)(resources.GetObject("panelStatus2.Enabled")));
			this.panelStatus2.Font = ((System.Drawing.Font)(resources.GetObject("panelStatus2.Font")));
			this.panelStatus2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelStatus2.ImeMode")));
			this.panelStatus2.Location = ((System.Drawing.Point)(resources.GetObject("panelStatus2.Location")));
			this.panelStatus2.Name = "panelStatus2";
			this.panelStatus2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelStatus2.RightToLeft")));
			this.panelStatus2.Size = ((System.Drawing.Size)(resources.GetObject("panelStatus2.Size")));
			this.panelStatus2.TabIndex = ((int)(resources.GetObject("panelStatus2.TabIndex")));
			this.panelStatus2.Text = resources.GetString("panelStatus2.Text");
			this.panelStatus2.Visible = ((bool)(resources.GetObject("panelStatus2.Visible")));
			// 
			// textStatus2
			// 
			this.textStatus2.AccessibleDescription = resources.GetString("textStatus2.AccessibleDescription");
			this.textStatus2.AccessibleName = resources.GetString("textStatus2.AccessibleName");
			this.textStatus2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textStatus2.Anchor")));
			this.textStatus2.AutoSize = ((bool)(resources.GetObject("textStatus2.AutoSize")));
			this.textStatus2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.textStatus2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textStatus2.BackgroundImage")));
			this.textStatus2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textStatus2.Dock")));
			this.textStatus2.Enabled = ((bool)(resources.GetObject("textStatus2.Enabled")));
			this.textStatus2.Font = ((System.Drawing.Font)(resources.GetObject("textStatus2.Font")));
			this.textStatus2.ForeColor = System.Drawing.Color.Black;
			this.textStatus2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textStatus2.ImeMode")));
			this.textStatus2.Location = ((System.Drawing.Point)(resources.GetObject("textStatus2.Location")));
			this.textStatus2.MaxLength = ((int)(resources.GetObject("textStatus2.MaxLength")));
			this.textStatus2.Multiline = ((bool)(resources.GetObject("textStatus2.Multiline")));
			this.textStatus2.Name = "textStatus2";
			this.textStatus2.PasswordChar = ((char)(resources.GetObject("textStatus2.PasswordChar")));
			this.textStatus2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textStatus2.RightToLeft")));
			this.textStatus2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textStatus2.ScrollBars")));
			this.textStatus2.Size = ((System.Drawing.Size)(resources.GetObject("textStatus2.Size")));
			this.textStatus2.TabIndex = ((int)(resources.GetObject("textStatus2.TabIndex")));
			this.textStatus2.Text = resources.GetString("textStatus2.Text");
			this.textStatus2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textStatus2.TextAlign")));
			this.textStatus2.Visible = ((bool)(resources.GetObject("textStatus2.Visible")));
			this.textStatus2.WordWrap = ((bool)(resources.GetObject("textStatus2.WordWrap")));
			// 
			// panelStatus3
			// 
			this.panelStatus3.AccessibleDescription = resources.GetString("panelStatus3.AccessibleDescription");
			this.panelStatus3.AccessibleName = resources.GetString("panelStatus3.AccessibleName");
			this.panelStatus3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelStatus3.Anchor")));
			this.panelStatus3.AutoScroll = ((bool)(resources.GetObject("panelStatus3.AutoScroll")));
			this.panelStatus3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelStatus3.AutoScrollMargin")));
			this.panelStatus3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelStatus3.AutoScrollMinSize")));
			this.panelStatus3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.panelStatus3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStatus3.BackgroundImage")));
			this.panelStatus3.Controls.Add(this.textStatus3);
			this.panelStatus3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelStatus3.Dock")));
			this.panelStatus3.Enabled = ((bool)(resources.GetObject("panelStatus3.Enabled")));
			this.panelStatus3.Font = ((System.Drawing.Font)(resources.GetObject("panelStatus3.Font")));
			this.panelStatus3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelStatus3.ImeMode")));
			this.panelStatus3.Location = ((System.Drawing.Point)(resources.GetObject("panelStatus3.Location")));
			this.panelStatus3.Name = "panelStatus3";
			this.panelStatus3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelStatus3.RightToLeft")));
			this.panelStatus3.Size = ((System.Drawing.Size)(resources.GetObject("panelStatus3.Size")));
			this.panelStatus3.TabIndex = ((int)(resources.GetObject("panelStatus3.TabIndex")));
			this.panelStatus3.Text = resources.GetString("panelStatus3.Text");
			this.panelStatus3.Visible = ((bool)(resources.GetObject("panelStatus3.Visible")));
			// 
			// textStatus3
			// 
			this.textStatus3.AccessibleDescription = resources.GetString("textStatus3.AccessibleDescription");
			this.textStatus3.AccessibleName = resources.GetString("textStatus3.AccessibleName");
			this.textStatus3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textStatus3.Anchor")));
			this.textStatus3.AutoSize = ((bool)(resources.GetObject("textStatus3.AutoSize")));
			this.textStatus3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.textStatus3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textStatus3.BackgroundImage")));
			this.textStatus3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textStatus3.Dock")));
			this.textStatus3.Enabled = ((bool)(resources.GetObject("textStatus3.Enabled")));
			this.textStatus3.Font = ((System.Drawing.Font)(resources.GetObject("textStatus3.Font")));
			this.textStatus3.ForeColor = System.Drawing.Color.Black;
			this.textStatus3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textStatus3.ImeMode")));
			this.textStatus3.Location = ((System.Drawing.Point)(resources.GetObject("textStatus3.Location")));
			this.textStatus3.MaxLength = ((int)(resources.GetObject("textStatus3.MaxLength")));
			this.textStatus3.Multiline = ((bool)(resources.GetObject("textStatus3.Multiline")));
			this.textStatus3.Name = "textStatus3";
			this.textStatus3.PasswordChar = ((char)(resources.GetObject("textStatus3.PasswordChar")));
			this.textStatus3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textStatus3.RightToLeft")));
			this.textStatus3.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textStatus3.ScrollBars")));
			this.textStatus3.Size = ((System.Drawing.Size)(resources.GetObject("textStatus3.Size")));
			this.textStatus3.TabIndex = ((int)(resources.GetObject("textStatus3.TabIndex")));
			this.textStatus3.Text = resources.GetString("textStatus3.Text");
			this.textStatus3.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textStatus3.TextAlign")));
			this.textStatus3.Visible = ((bool)(resources.GetObject("textStatus3.Visible")));
			this.textStatus3.WordWrap = ((bool)(resources.GetObject("textStatus3.WordWrap")));
			// 
			// panelStatus1
			// 
			this.panelStatus1.AccessibleDescription = resources.GetString("panelStatus1.AccessibleDescription");
			this.panelStatus1.AccessibleName = resources.GetString("panelStatus1.AccessibleName");
			this.panelStatus1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelStatus1.Anchor")));
			this.panelStatus1.AutoScroll = ((bool)(resources.GetObject("panelStatus1.AutoScroll")));
			this.panelStatus1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelStatus1.AutoScrollMargin")));
			this.panelStatus1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelStatus1.AutoScrollMinSize")));
			this.panelStatus1.BackColor = System.Drawing.Color.LightGray;
			this.panelStatus1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStatus1.BackgroundImage")));
			this.panelStatus1.Controls.Add(this.textStatus1);
			this.panelStatus1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelStatus1.Dock")));
			this.panelStatus1.Enabled = ((bool)(resources.GetObject("panelStatus1.Enabled")));
			this.panelStatus1.Font = ((System.Drawing.Font)(resources.GetObject("panelStatus1.Font")));
			this.panelStatus1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelStatus1.ImeMode")));
			this.panelStatus1.Location = ((System.Drawing.Point)(resources.GetObject("panelStatus1.Location")));
			this.panelStatus1.Name = "panelStatus1";
			this.panelStatus1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelStatus1.RightToLeft")));
			this.panelStatus1.Size = ((System.Drawing.Size)(resources.GetObject("panelStatus1.Size")));
			this.panelStatus1.TabIndex = ((int)(resources.GetObject("panelStatus1.TabIndex")));
			this.panelStatus1.Text = resources.GetString("panelStatus1.Text");
			this.panelStatus1.Visible = ((bool)(resources.GetObject("panelStatus1.Visible")));
			// 
			// textStatus1
			// 
			this.textStatus1.AccessibleDescription = resources.GetString("textStatus1.AccessibleDescription");
			this.textStatus1.AccessibleName = resources.GetString("textStatus1.AccessibleName");
			this.textStatus1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textStatus1.Anchor")));
			this.textStatus1.AutoSize = ((bool)(resources.GetObject("textStatus1.AutoSize")));
			this.textStatus1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.textStatus1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textStatus1.BackgroundImage")));
			this.textStatus1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textStatus1.Dock")));
			this.textStatus1.Enabled = ((bool)(resources.GetObject("textStatus1.Enabled")));
			this.textStatus1.Font = ((System.Drawing.Font)(resources.GetObject("textStatus1.Font")));
			this.textStatus1.ForeColor = System.Drawing.Color.Black;
			this.textStatus1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textStatus1.ImeMode")));
			this.textStatus1.Location = ((System.Drawing.Point)(resources.GetObject("textStatus1.Location")));
			this.textStatus1.MaxLength = ((int)(resources.GetObject("textStatus1.MaxLength")));
			this.textStatus1.Multiline = ((bool)(resources.GetObject("textStatus1.Multiline")));
			this.textStatus1.Name = "textStatus1";
			this.textStatus1.PasswordChar = ((char)(resources.GetObject("textStatus1.PasswordChar")));
			this.textStatus1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textStatus1.RightToLeft")));
			this.textStatus1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textStatus1.ScrollBars")));
			this.textStatus1.Size = ((System.Drawing.Size)(resources.GetObject("textStatus1.Size")));
			this.textStatus1.TabIndex = ((int)(resources.GetObject("textStatus1.TabIndex")));
			this.textStatus1.Text = resources.GetString("textStatus1.Text");
			this.textStatus1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textStatus1.TextAlign")));
			this.textStatus1.Visible = ((bool)(resources.GetObject("textStatus1.Visible")));
			this.textStatus1.WordWrap = ((bool)(resources.GetObject("textStatus1.WordWrap")));
			// 
			// panelTop
			// 
			this.panelTop.AccessibleDescription = resources.GetString("panelTop.AccessibleDescription");
			this.panelTop.AccessibleName = resources.GetString("panelTop.AccessibleName");
			this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTop.Anchor")));
			this.panelTop.AutoScroll = ((bool)(resources.GetObject("panelTop.AutoScroll")));
			this.panelTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTop.AutoScrollMargin")));
			this.panelTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTop.AutoScrollMinSize")));
			this.panelTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTop.BackgroundImage")));
			this.panelTop.Controls.Add(this.panelRight);
			this.panelTop.Controls.Add(this.splitter1);
			this.panelTop.Controls.Add(this.panelLeft);
			this.panelTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTop.Dock")));
			this.panelTop.Enabled = ((bool)(resources.GetObject("panelTop.Enabled")));
			this.panelTop.Font = ((System.Drawing.Font)(resources.GetObject("panelTop.Font")));
			this.panelTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTop.ImeMode")));
			this.panelTop.Location = ((System.Drawing.Point)(resources.GetObject("panelTop.Location")));
			this.panelTop.Name = "panelTop";
			this.panelTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTop.RightToLeft")));
			this.panelTop.Size = ((System.Drawing.Size)(resources.GetObject("panelTop.Size")));
			this.panelTop.TabIndex = ((int)(resources.GetObject("panelTop.TabIndex")));
			this.panelTop.Text = resources.GetString("panelTop.Text");
			this.panelTop.Visible = ((bool)(resources.GetObject("panelTop.Visible")));
			// 
			// panelRight
			// 
			this.panelRight.AccessibleDescription = resources.GetString("panelRight.AccessibleDescription");
			this.panelRight.AccessibleName = resources.GetString("panelRight.AccessibleName");
			this.panelRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelRight.Anchor")));
			this.panelRight.AutoScroll = ((bool)(resources.GetObject("panelRight.AutoScroll")));
			this.panelRight.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelRight.AutoScrollMargin")));
			this.panelRight.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelRight.AutoScrollMinSize")));
			this.panelRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelRight.BackgroundImage")));
			this.panelRight.Controls.Add(this.panelQuickDial);
			this.panelRight.Controls.Add(this.splitter3);
			this.panelRight.Controls.Add(this.panelSpeedDials);
			this.panelRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelRight.Dock")));
			this.panelRight.Enabled = ((bool)(resources.GetObject("panelRight.Enabled")));
			this.panelRight.Font = ((System.Drawing.Font)(resources.GetObject("panelRight.Font")));
			this.panelRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelRight.ImeMode")));
			this.panelRight.Location = ((System.Drawing.Point)(resources.GetObject("panelRight.Location")));
			this.panelRight.Name = "panelRight";
			this.panelRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelRight.RightToLeft")));
			this.panelRight.Size = ((System.Drawing.Size)(resources.GetObject("panelRight.Size")));
			this.panelRight.TabIndex = ((int)(resources.GetObject("panelRight.TabIndex")));
			this.panelRight.Text = resources.GetString("panelRight.Text");
			this.panelRight.Visible = ((bool)(resources.GetObject("panelRight.Visible")));
			// 
			// panelQuickDial
			// 
			this.panelQuickDial.AccessibleDescription = resources.GetString("panelQuickDial.AccessibleDescription");
			this.panelQuickDial.AccessibleName = resources.GetString("panelQuickDial.AccessibleName");
			this.panelQuickDial.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelQuickDial.Anchor")));
			this.panelQuickDial.AutoScroll = ((bool)(resources.GetObject("panelQuickDial.AutoScroll")));
			this.panelQuickDial.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelQuickDial.AutoScrollMargin")));
			this.panelQuickDial.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelQuickDial.AutoScrollMinSize")));
			this.panelQuickDial.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelQuickDial.BackgroundImage")));
			this.panelQuickDial.Controls.Add(this.panel10);
			this.panelQuickDial.Controls.Add(this.panel2);
			this.panelQuickDial.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelQuickDial.Dock")));
			this.panelQuickDial.Enabled = ((bool)(resources.GetObject("panelQuickDial.Enabled")));
			this.panelQuickDial.Font = ((System.Drawing.Font)(resources.GetObject("panelQuickDial.Font")));
			this.panelQuickDial.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelQuickDial.ImeMode")));
			this.panelQuickDial.Location = ((System.Drawing.Point)(resources.GetObject("panelQuickDial.Location")));
			this.panelQuickDial.Name = "panelQuickDial";
			this.panelQuickDial.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelQuickDial.RightToLeft")));
			this.panelQuickDial.Size = ((System.Drawing.Size)(resources.GetObject("panelQuickDial.Size")));
			this.panelQuickDial.TabIndex = ((int)(resources.GetObject("panelQuickDial.TabIndex")));
			this.panelQuickDial.Text = resources.GetString("panelQuickDial.Text");
			this.panelQuickDial.Visible = ((bool)(resources.GetObject("panelQuickDial.Visible")));
			// 
			// panel10
			// 
			this.panel10.AccessibleDescription = resources.GetString("panel10.AccessibleDescription");
			this.panel10.AccessibleName = resources.GetString("panel10.AccessibleName");
			this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel10.Anchor")));
			this.panel10.AutoScroll = ((bool)(resources.GetObject("panel10.AutoScroll")));
			this.panel10.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel10.AutoScrollMargin")));
			this.panel10.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel10.AutoScrollMinSize")));
			this.panel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel10.BackgroundImage")));
			this.panel10.Controls.Add(this.grid_QD);
			this.panel10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel10.Dock")));
			this.panel10.Enabled = ((bool)(resources.GetObject("panel10.Enabled")));
			this.panel10.Font = ((System.Drawing.Font)(resources.GetObject("panel10.Font")));
			this.panel10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel10.ImeMode")));
			this.panel10.Location = ((System.Drawing.Point)(resources.GetObject("panel10.Location")));
			this.panel10.Name = "panel10";
			this.panel10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel10.RightToLeft")));
			this.panel10.Size = ((System.Drawing.Size)(resources.GetObject("panel10.Size")));
			this.panel10.TabIndex = ((int)(resources.GetObject("panel10.TabIndex")));
			this.panel10.Text = resources.GetString("panel10.Text");
			this.panel10.Visible = ((bool)(resources.GetObject("panel10.Visible")));
			// 
			// grid_QD
			// 
			this.grid_QD.AccessibleDescription = resources.GetString("grid_QD.AccessibleDescription");
			this.grid_QD.AccessibleName = resources.GetString("grid_QD.AccessibleName");
			this.grid_QD.AllowNavigation = false;
			this.grid_QD.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(200)), ((System.Byte)(200)));
			this.grid_QD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid_QD.Anchor")));
			this.grid_QD.BackColor = System.Drawing.Color.White;
			this.grid_QD.BackgroundColor = System.Drawing.Color.White;
			this.grid_QD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid_QD.BackgroundImage")));
			this.grid_QD.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grid_QD.CaptionBackColor = System.Drawing.Color.LightGray;
			this.grid_QD.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_QD.CaptionFont")));
			this.grid_QD.CaptionText = resources.GetString("grid_QD.CaptionText");
			this.grid_QD.CaptionVisible = false;
			this.grid_QD.DataMember = "";
			this.grid_QD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid_QD.Dock")));
			this.grid_QD.Enabled = ((bool)(resources.GetObject("grid_QD.Enabled")));
			this.grid_QD.Font = ((System.Drawing.Font)(resources.GetObject("grid_QD.Font")));
			this.grid_QD.GridLineColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.grid_QD.HeaderBackColor = System.Drawing.Color.LightGray;
			this.grid_QD.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grid_QD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid_QD.ImeMode")));
			this.grid_QD.Location = ((System.Drawing.Point)(resources.GetObject("grid_QD.Location")));
			this.grid_QD.Name = "grid_QD";
			this.grid_QD.ParentRowsBackColor = System.Drawing.Color.LightGray;
			this.grid_QD.ReadOnly = true;
			this.grid_QD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid_QD.RightToLeft")));
			this.grid_QD.SelectionBackColor = System.Drawing.SystemColors.ControlDark;
			this.grid_QD.SelectionColumn = "";
			this.grid_QD.SelectionForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.grid_QD.Size = ((System.Drawing.Size)(resources.GetObject("grid_QD.Size")));
			this.grid_QD.TabIndex = ((int)(resources.GetObject("grid_QD.TabIndex")));
			this.grid_QD.Visible = ((bool)(resources.GetObject("grid_QD.Visible")));
			this.grid_QD.Resize += new System.EventHandler(this.grid_QD_Resize);
			this.grid_QD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_QD_MouseDown);
			this.grid_QD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_QD_MouseUp);
			this.grid_QD.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grid_QD_MouseMove);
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
			this.panel2.Controls.Add(this.label3);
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
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// splitter3
			// 
			this.splitter3.AccessibleDescription = resources.GetString("splitter3.AccessibleDescription");
			this.splitter3.AccessibleName = resources.GetString("splitter3.AccessibleName");
			this.splitter3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter3.Anchor")));
			this.splitter3.BackColor = System.Drawing.Color.LightGray;
			this.splitter3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter3.BackgroundImage")));
			this.splitter3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter3.Dock")));
			this.splitter3.Enabled = ((bool)(resources.GetObject("splitter3.Enabled")));
			this.splitter3.Font = ((System.Drawing.Font)(resources.GetObject("splitter3.Font")));
			this.splitter3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter3.ImeMode")));
			this.splitter3.Location = ((System.Drawing.Point)(resources.GetObject("splitter3.Location")));
			this.splitter3.MinExtra = ((int)(resources.GetObject("splitter3.MinExtra")));
			this.splitter3.MinSize = ((int)(resources.GetObject("splitter3.MinSize")));
			this.splitter3.Name = "splitter3";
			this.splitter3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter3.RightToLeft")));
			this.splitter3.Size = ((System.Drawing.Size)(resources.GetObject("splitter3.Size")));
			this.splitter3.TabIndex = ((int)(resources.GetObject("splitter3.TabIndex")));
			this.splitter3.TabStop = false;
			this.splitter3.Visible = ((bool)(resources.GetObject("splitter3.Visible")));
			this.splitter3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter3_SplitterMoved);
			// 
			// panelSpeedDials
			// 
			this.panelSpeedDials.AccessibleDescription = resources.GetString("panelSpeedDials.AccessibleDescription");
			this.panelSpeedDials.AccessibleName = resources.GetString("panelSpeedDials.AccessibleName");
			this.panelSpeedDials.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelSpeedDials.Anchor")));
			this.panelSpeedDials.AutoScroll = ((bool)(resources.GetObject("panelSpeedDials.AutoScroll")));
			this.panelSpeedDials.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelSpeedDials.AutoScrollMargin")));
			this.panelSpeedDials.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelSpeedDials.AutoScrollMinSize")));
			this.panelSpeedDials.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSpeedDials.BackgroundImage")));
			this.panelSpeedDials.Controls.Add(this.panel12);
			this.panelSpeedDials.Controls.Add(this.panel11);
			this.panelSpeedDials.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelSpeedDials.Dock")));
			this.panelSpeedDials.Enabled = ((bool)(resources.GetObject("panelSpeedDials.Enabled")));
			this.panelSpeedDials.Font = ((System.Drawing.Font)(resources.GetObject("panelSpeedDials.Font")));
			this.panelSpeedDials.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelSpeedDials.ImeMode")));
			this.panelSpeedDials.Location = ((System.Drawing.Point)(resources.GetObject("panelSpeedDials.Location")));
			this.panelSpeedDials.Name = "panelSpeedDials";
			this.panelSpeedDials.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelSpeedDials.RightToLeft")));
			this.panelSpeedDials.Size = ((System.Drawing.Size)(resources.GetObject("panelSpeedDials.Size")));
			this.panelSpeedDials.TabIndex = ((int)(resources.GetObject("panelSpeedDials.TabIndex")));
			this.panelSpeedDials.Text = resources.GetString("panelSpeedDials.Text");
			this.panelSpeedDials.Visible = ((bool)(resources.GetObject("panelSpeedDials.Visible")));
			// 
			// panel12
			// 
			this.panel12.AccessibleDescription = resources.GetString("panel12.AccessibleDescription");
			this.panel12.AccessibleName = resources.GetString("panel12.AccessibleName");
			this.panel12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel12.Anchor")));
			this.panel12.AutoScroll = ((bool)(resources.GetObject("panel12.AutoScroll")));
			this.panel12.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel12.AutoScrollMargin")));
			this.panel12.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel12.AutoScrollMinSize")));
			this.panel12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel12.BackgroundImage")));
			this.panel12.Controls.Add(this.grid_SD);
			this.panel12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel12.Dock")));
			this.panel12.Enabled = ((bool)(resources.GetObject("panel12.Enabled")));
			this.panel12.Font = ((System.Drawing.Font)(resources.GetObject("panel12.Font")));
			this.panel12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel12.ImeMode")));
			this.panel12.Location = ((System.Drawing.Point)(resources.GetObject("panel12.Location")));
			this.panel12.Name = "panel12";
			this.panel12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel12.RightToLeft")));
			this.panel12.Size = ((System.Drawing.Size)(resources.GetObject("panel12.Size")));
			this.panel12.TabIndex = ((int)(resources.GetObject("panel12.TabIndex")));
			this.panel12.Text = resources.GetString("panel12.Text");
			this.panel12.Visible = ((bool)(resources.GetObject("panel12.Visible")));
			// 
			// grid_SD
			// 
			this.grid_SD.AccessibleDescription = resources.GetString("grid_SD.AccessibleDescription");
			this.grid_SD.AccessibleName = resources.GetString("grid_SD.AccessibleName");
			this.grid_SD.AllowNavigation = false;
			this.grid_SD.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(200)), ((System.Byte)(200)));
			this.grid_SD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid_SD.Anchor")));
			this.grid_SD.BackColor = System.Drawing.Color.White;
			this.grid_SD.BackgroundColor = System.Drawing.Color.White;
			this.grid_SD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid_SD.BackgroundImage")));
			this.grid_SD.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grid_SD.CaptionBackColor = System.Drawing.Color.LightGray;
			this.grid_SD.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_SD.CaptionFont")));
			this.grid_SD.CaptionText = resources.GetString("grid_SD.CaptionText");
			this.grid_SD.CaptionVisible = false;
			this.grid_SD.DataMember = "";
			this.grid_SD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid_SD.Dock")));
			this.grid_SD.Enabled = ((bool)(resources.GetObject("grid_SD.Enabled")));
			this.grid_SD.Font = ((System.Drawing.Font)(resources.GetObject("grid_SD.Font")));
			this.grid_SD.GridLineColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.grid_SD.HeaderBackColor = System.Drawing.Color.LightGray;
			this.grid_SD.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grid_SD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid_SD.ImeMode")));
			this.grid_SD.Location = ((System.Drawing.Point)(resources.GetObject("grid_SD.Location")));
			this.grid_SD.Name = "grid_SD";
			this.grid_SD.ParentRowsBackColor = System.Drawing.Color.LightGray;
			this.grid_SD.ReadOnly = true;
			this.grid_SD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid_SD.RightToLeft")));
			this.grid_SD.SelectionBackColor = System.Drawing.SystemColors.ControlDark;
			this.grid_SD.SelectionColumn = "";
			this.grid_SD.SelectionForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.grid_SD.Size = ((System.Drawing.Size)(resources.GetObject("grid_SD.Size")));
			this.grid_SD.TabIndex = ((int)(resources.GetObject("grid_SD.TabIndex")));
			this.grid_SD.Visible = ((bool)(resources.GetObject("grid_SD.Visible")));
			this.grid_SD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_SD_MouseDown);
			this.grid_SD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_SD_MouseUp);
			this.grid_SD.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grid_SD_MouseMove);
			// 
			// panel11
			// 
			this.panel11.AccessibleDescription = resources.GetString("panel11.AccessibleDescription");
			this.panel11.AccessibleName = resources.GetString("panel11.AccessibleName");
			this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel11.Anchor")));
			this.panel11.AutoScroll = ((bool)(resources.GetObject("panel11.AutoScroll")));
			this.panel11.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel11.AutoScrollMargin")));
			this.panel11.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel11.AutoScrollMinSize")));
			this.panel11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel11.BackgroundImage")));
			this.panel11.Controls.Add(this.label1);
			this.panel11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel11.Dock")));
			this.panel11.Enabled = ((bool)(resources.GetObject("panel11.Enabled")));
			this.panel11.Font = ((System.Drawing.Font)(resources.GetObject("panel11.Font")));
			this.panel11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel11.ImeMode")));
			this.panel11.Location = ((System.Drawing.Point)(resources.GetObject("panel11.Location")));
			this.panel11.Name = "panel11";
			this.panel11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel11.RightToLeft")));
			this.panel11.Size = ((System.Drawing.Size)(resources.GetObject("panel11.Size")));
			this.panel11.TabIndex = ((int)(resources.GetObject("panel11.TabIndex")));
			this.panel11.Text = resources.GetString("panel11.Text");
			this.panel11.Visible = ((bool)(resources.GetObject("panel11.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackColor = System.Drawing.Color.LightGray;
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// panelLeft
			// 
			this.panelLeft.AccessibleDescription = resources.GetString("panelLeft.AccessibleDescription");
			this.panelLeft.AccessibleName = resources.GetString("panelLeft.AccessibleName");
			this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelLeft.Anchor")));
			this.panelLeft.AutoScroll = ((bool)(resources.GetObject("panelLeft.AutoScroll")));
			this.panelLeft.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelLeft.AutoScrollMargin")));
			this.panelLeft.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelLeft.AutoScrollMinSize")));
			this.panelLeft.BackColor = System.Drawing.Color.White;
			this.panelLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLeft.BackgroundImage")));
			this.panelLeft.Controls.Add(this.lbQuickDialActions);
			this.panelLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelLeft.Dock")));
			this.panelLeft.Enabled = ((bool)(resources.GetObject("panelLeft.Enabled")));
			this.panelLeft.Font = ((System.Drawing.Font)(resources.GetObject("panelLeft.Font")));
			this.panelLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelLeft.ImeMode")));
			this.panelLeft.Location = ((System.Drawing.Point)(resources.GetObject("panelLeft.Location")));
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelLeft.RightToLeft")));
			this.panelLeft.Size = ((System.Drawing.Size)(resources.GetObject("panelLeft.Size")));
			this.panelLeft.TabIndex = ((int)(resources.GetObject("panelLeft.TabIndex")));
			this.panelLeft.Text = resources.GetString("panelLeft.Text");
			this.panelLeft.Visible = ((bool)(resources.GetObject("panelLeft.Visible")));
			// 
			// lbQuickDialActions
			// 
			this.lbQuickDialActions.AccessibleDescription = resources.GetString("lbQuickDialActions.AccessibleDescription");
			this.lbQuickDialActions.AccessibleName = resources.GetString("lbQuickDialActions.AccessibleName");
			this.lbQuickDialActions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbQuickDialActions.Anchor")));
			this.lbQuickDialActions.BackColor = System.Drawing.Color.White;
			this.lbQuickDialActions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbQuickDialActions.BackgroundImage")));
			this.lbQuickDialActions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbQuickDialActions.ColumnWidth = ((int)(resources.GetObject("lbQuickDialActions.ColumnWidth")));
			this.lbQuickDialActions.DisabledColor = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(182)), ((System.Byte)(182)));
			this.lbQuickDialActions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbQuickDialActions.Dock")));
			this.lbQuickDialActions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lbQuickDialActions.Enabled = ((bool)(resources.GetObject("lbQuickDialActions.Enabled")));
			this.lbQuickDialActions.EnableScrollBars = true;
			this.lbQuickDialActions.Font = ((System.Drawing.Font)(resources.GetObject("lbQuickDialActions.Font")));
			this.lbQuickDialActions.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(51)), ((System.Byte)(51)));
			this.lbQuickDialActions.HorizontalExtent = ((int)(resources.GetObject("lbQuickDialActions.HorizontalExtent")));
			this.lbQuickDialActions.HorizontalScrollbar = ((bool)(resources.GetObject("lbQuickDialActions.HorizontalScrollbar")));
			this.lbQuickDialActions.ImageHeight = 16;
			this.lbQuickDialActions.ImageWidth = 16;
			this.lbQuickDialActions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbQuickDialActions.ImeMode")));
			this.lbQuickDialActions.IntegralHeight = ((bool)(resources.GetObject("lbQuickDialActions.IntegralHeight")));
			this.lbQuickDialActions.ItemHeight = ((int)(resources.GetObject("lbQuickDialActions.ItemHeight")));
			this.lbQuickDialActions.Location = ((System.Drawing.Point)(resources.GetObject("lbQuickDialActions.Location")));
			this.lbQuickDialActions.Name = "lbQuickDialActions";
			this.lbQuickDialActions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbQuickDialActions.RightToLeft")));
			this.lbQuickDialActions.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbQuickDialActions.ScrollAlwaysVisible")));
			this.lbQuickDialActions.SelectedColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(157)), ((System.Byte)(0)));
			this.lbQuickDialActions.ShowImage = true;
			this.lbQuickDialActions.ShowShadowedText = false;
			this.lbQuickDialActions.ShowText = true;
			this.lbQuickDialActions.Size = ((System.Drawing.Size)(resources.GetObject("lbQuickDialActions.Size")));
			this.lbQuickDialActions.TabIndex = ((int)(resources.GetObject("lbQuickDialActions.TabIndex")));
			this.lbQuickDialActions.Visible = ((bool)(resources.GetObject("lbQuickDialActions.Visible")));
			this.lbQuickDialActions.OnButtonClick += new ButtonListNotifyEvent(this.lbQuickDialActions_OnButtonClick);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// textBox16
			// 
			this.textBox16.AccessibleDescription = resources.GetString("textBox16.AccessibleDescription");
			this.textBox16.AccessibleName = resources.GetString("textBox16.AccessibleName");
			this.textBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox16.Anchor")));
			this.textBox16.AutoSize = ((bool)(resources.GetObject("textBox16.AutoSize")));
			this.textBox16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox16.BackgroundImage")));
			this.textBox16.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox16.Dock")));
			this.textBox16.Enabled = ((bool)(resources.GetObject("textBox16.Enabled")));
			this.textBox16.Font = ((System.Drawing.Font)(resources.GetObject("textBox16.Font")));
			this.textBox16.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox16.ImeMode")));
			this.textBox16.Location = ((System.Drawing.Point)(resources.GetObject("textBox16.Location")));
			this.textBox16.MaxLength = ((int)(resources.GetObject("textBox16.MaxLength")));
			this.textBox16.Multiline = ((bool)(resources.GetObject("textBox16.Multiline")));
			this.textBox16.Name = "textBox16";
			this.textBox16.PasswordChar = ((char)(resources.GetObject("textBox16.PasswordChar")));
			this.textBox16.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox16.RightToLeft")));
			this.textBox16.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox16.ScrollBars")));
			this.textBox16.Size = ((System.Drawing.Size)(resources.GetObject("textBox16.Size")));
			this.textBox16.TabIndex = ((int)(resources.GetObject("textBox16.TabIndex")));
			this.textBox16.Text = resources.GetString("textBox16.Text");
			this.textBox16.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox16.TextAlign")));
			this.textBox16.Visible = ((bool)(resources.GetObject("textBox16.Visible")));
			this.textBox16.WordWrap = ((bool)(resources.GetObject("textBox16.WordWrap")));
			// 
			// button8
			// 
			this.button8.AccessibleDescription = resources.GetString("button8.AccessibleDescription");
			this.button8.AccessibleName = resources.GetString("button8.AccessibleName");
			this.button8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button8.Anchor")));
			this.button8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button8.BackgroundImage")));
			this.button8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button8.Dock")));
			this.button8.Enabled = ((bool)(resources.GetObject("button8.Enabled")));
			this.button8.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button8.FlatStyle")));
			this.button8.Font = ((System.Drawing.Font)(resources.GetObject("button8.Font")));
			this.button8.Image = ((System.Drawing.Image)(resources.GetObject("button8.Image")));
			this.button8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button8.ImageAlign")));
			this.button8.ImageIndex = ((int)(resources.GetObject("button8.ImageIndex")));
			this.button8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button8.ImeMode")));
			this.button8.Location = ((System.Drawing.Point)(resources.GetObject("button8.Location")));
			this.button8.Name = "button8";
			this.button8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button8.RightToLeft")));
			this.button8.Size = ((System.Drawing.Size)(resources.GetObject("button8.Size")));
			this.button8.TabIndex = ((int)(resources.GetObject("button8.TabIndex")));
			this.button8.Text = resources.GetString("button8.Text");
			this.button8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button8.TextAlign")));
			this.button8.Visible = ((bool)(resources.GetObject("button8.Visible")));
			// 
			// conMenuSD
			// 
			this.conMenuSD.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem_SD_Dial});
			this.conMenuSD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("conMenuSD.RightToLeft")));
			// 
			// menuItem_SD_Dial
			// 
			this.menuItem_SD_Dial.Enabled = ((bool)(resources.GetObject("menuItem_SD_Dial.Enabled")));
			this.menuItem_SD_Dial.Index = 0;
			this.menuItem_SD_Dial.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem_SD_Dial.Shortcut")));
			this.menuItem_SD_Dial.ShowShortcut = ((bool)(resources.GetObject("menuItem_SD_Dial.ShowShortcut")));
			this.menuItem_SD_Dial.Text = resources.GetString("menuItem_SD_Dial.Text");
			this.menuItem_SD_Dial.Visible = ((bool)(resources.GetObject("menuItem_SD_Dial.Visible")));
			this.menuItem_SD_Dial.Click += new System.EventHandler(this.menuItem_SD_Dial_Click);
			// 
			// conMenuQD
			// 
			this.conMenuQD.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem_QD_Dial,
																					  this.menuItem1,
																					  this.menuItem_QD_Add,
																					  this.menuItem_QD_Edit,
																					  this.menuItem_QD_Delete,
																					  this.menuItem2,
																					  this.menuItem_QD_RemoveAll});
			this.conMenuQD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("conMenuQD.RightToLeft")));
			// 
			// menuItem_QD_Dial
			// 
			this.menuItem_QD_Dial.Enabled = ((bool)(resources.GetObject("menuItem_QD_Dial.Enabled")));
			this.menuItem_QD_Dial.Index = 0;
			this.menuItem_QD_Dial.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem_QD_Dial.Shortcut")));
			this.menuItem_QD_Dial.ShowShortcut = ((bool)(resources.GetObject("menuItem_QD_Dial.ShowShortcut")));
			this.menuItem_QD_Dial.Text = resources.GetString("menuItem_QD_Dial.Text");
			this.menuItem_QD_Dial.Visible = ((bool)(resources.GetObject("menuItem_QD_Dial.Visible")));
			this.menuItem_QD_Dial.Click += new System.EventHandler(this.menuItem_QD_Dial_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 1;
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// menuItem_QD_Add
			// 
			this.menuItem_QD_Add.Enabled = ((bool)(resources.GetObject("menuItem_QD_Add.Enabled")));
			this.menuItem_QD_Add.Index = 2;
			this.menuItem_QD_Add.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem_QD_Add.Shortcut")));
			this.menuItem_QD_Add.ShowShortcut = ((bool)(resources.GetObject("menuItem_QD_Add.ShowShortcut")));
			this.menuItem_QD_Add.Text = resources.GetString("menuItem_QD_Add.Text");
			this.menuItem_QD_Add.Visible = ((bool)(resources.GetObject("menuItem_QD_Add.Visible")));
			this.menuItem_QD_Add.Click += new System.EventHandler(this.menuItem_QD_Add_Click);
			// 
			// menuItem_QD_Edit
			// 
			this.menuItem_QD_Edit.Enabled = ((bool)(resources.GetObject("menuItem_QD_Edit.Enabled")));
			this.menuItem_QD_Edit.Index = 3;
			this.menuItem_QD_Edit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem_QD_Edit.Shortcut")));
			this.menuItem_QD_Edit.ShowShortcut = ((bool)(resources.GetObject("menuItem_QD_Edit.ShowShortcut")));
			this.menuItem_QD_Edit.Text = resources.GetString("menuItem_QD_Edit.Text");
			this.menuItem_QD_Edit.Visible = ((bool)(resources.GetObject("menuItem_QD_Edit.Visible")));
			this.menuItem_QD_Edit.Click += new System.EventHandler(this.menuItem_QD_Edit_Click);
			// 
			// menuItem_QD_Delete
			// 
			this.menuItem_QD_Delete.Enabled = ((bool)(resources.GetObject("menuItem_QD_Delete.Enabled")));
			this.menuItem_QD_Delete.Index = 4;
			this.menuItem_QD_Delete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem_QD_Delete.Shortcut")));
			this.menuItem_QD_Delete.ShowShortcut = ((bool)(resources.GetObject("menuItem_QD_Delete.ShowShortcut")));
			this.menuItem_QD_Delete.Text = resources.GetString("menuItem_QD_Delete.Text");
			this.menuItem_QD_Delete.Visible = ((bool)(resources.GetObject("menuItem_QD_Delete.Visible")));
			this.menuItem_QD_Delete.Click += new System.EventHandler(this.menuItem_QD_Delete_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
			this.menuItem2.Index = 5;
			this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
			this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
			this.menuItem2.Text = resources.GetString("menuItem2.Text");
			this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
			// 
			// menuItem_QD_RemoveAll
			// 
			this.menuItem_QD_RemoveAll.Enabled = ((bool)(resources.GetObject("menuItem_QD_RemoveAll.Enabled")));
			this.menuItem_QD_RemoveAll.Index = 6;
			this.menuItem_QD_RemoveAll.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem_QD_RemoveAll.Shortcut")));
			this.menuItem_QD_RemoveAll.ShowShortcut = ((bool)(resources.GetObject("menuItem_QD_RemoveAll.ShowShortcut")));
			this.menuItem_QD_RemoveAll.Text = resources.GetString("menuItem_QD_RemoveAll.Text");
			this.menuItem_QD_RemoveAll.Visible = ((bool)(resources.GetObject("menuItem_QD_RemoveAll.Visible")));
			this.menuItem_QD_RemoveAll.Click += new System.EventHandler(this.menuItem_QD_DeleteAll_Click);
			// 
			// FormModuleQuickDial
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormModuleQuickDial";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.YSize = 282;
			this.ClientArea.ResumeLayout(false);
			this.panelStatus.ResumeLayout(false);
			this.panelStatus2.ResumeLayout(false);
			this.panelStatus3.ResumeLayout(false);
			this.panelStatus1.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelQuickDial.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_QD)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panelSpeedDials.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_SD)).EndInit();
			this.panel11.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//------------------------------------------------------------
		//------------------------------------------------------------		
		public override bool Init(string strInitParams)
		{			
			// Order matters here. Init_Grids must run before _UpdateUI, which reads TableStyles[0]
			// of each grid. Init_LoadUserSettings runs after Init_Grids so the saved column widths
			// replace the defaults computed there. Init_InitializeMembers must come before
			// LoadSpeedDials, which uses m_portalSDK and m_primeUser.
			Add_VAPI_Hooks();
		
            // Columns must exist before Init_Grids binds the tables to the grids and maps the
            // column styles onto them.
            Init_DataTables();
			Init_Grids();
			Init_InitializeMembers();
			_UpdateUI();
			Init_LoadUserSettings();
			
			// A failed speed dial or quick dial load aborts Init and skips base.Init.
			if(!LoadSpeedDials())
			{
				return false;
			}
			if (!LoadQuickDials())
			{
				return false;
			}
			// Runs after both loads. m_eActiveGrid is still NONE at first Init, so only Add can
			// end up enabled, and only while the quick dial table holds fewer than 200 rows.
			UpdateButtonActions();
			// base.Init is reached only after both lists have loaded.
			return base.Init (strInitParams);
		}
		//------------------------------------------------------------
		/// <summary>Give a chance to the module to cancel the uninit process.</summary>
		/// <returns>true if the uninit may take place, or false if it may not.</returns>
		//------------------------------------------------------------
		public override bool QueryUninit()
		{
            // Settings are saved before the grids are cleared. When not closing, nothing is
            // touched and uninit is still allowed.
            if (IsClosing == true)
            {
                SaveUserSettings();
                ClearGrids();
            }
            
            return true;
		}

        /// <summary>
        /// Empties both tables while the grids stay bound, then recomputes the number column
        /// widths.
        /// </summary>
        private void ClearGrids()
        {
            // Clear removes rows but keeps the columns, so a later Init_DataTables still clears
            // and re-adds them.
            m_tableSD.Clear();
            m_tableQD.Clear();

            Redraw_Grid_QD();
            Redraw_Grid_SD();
        }

		//------------------------------------------------------------
		public override void Uninit()
		{
			// Base uninit runs only when the module is actually closing.
			if(IsClosing == false)
				return;

			base.Uninit ();
		}
		
		//------------------------------------------------------------
        // Event Handlers
        //------------------------------------------------------------
        private void Add_VAPI_Hooks()
        {
			// Without an API client there is nothing to subscribe to; the handler field then stays
			// null, so a later Init with a client set will still subscribe.
			if(m_vapi == null)
				return;

			// Guards against subscribing the same handler twice if Init runs again.
			if(m_evPhoneStateEventHandler != null)
				return;

			// The delegate is kept in a field before subscribing so the same instance could be
			// used to unsubscribe.
			m_evPhoneStateEventHandler = new PhoneStateEventHandler(m_vapi_OnPhoneStateEvent);
			m_vapi.OnPhoneStateEvent += m_evPhoneStateEventHandler;
        }
        //------------------------------------------------------------
        private void Init_DataTables()
        {
            // Columns are cleared first so a repeated Init does not add duplicate columns. Column
            // order (name, then number) is relied on by the row[0]/row[1] accesses below.
            m_tableQD.Columns.Clear();
            m_tableQD.Columns.Add(COL_QD_NAME);
            m_tableQD.Columns.Add(COL_QD_NUMBER);

            m_tableSD.Columns.Clear();
            m_tableSD.Columns.Add(COL_SD_NAME);
            m_tableSD.Columns.Add(COL_SD_NUMBER);
        }
        //------------------------------------------------------------
        private void Init_Grids()
        {
            //------------------------------------------------------------
            // gridStyle & Data Table
            m_tsSD.MappingName = m_tableSD.ToString();
            // Sorting is allowed, so the displayed row order can differ from table order; the
            // remove and count code works on DefaultView indexes for that reason.
            m_tsSD.AllowSorting = true;
            m_tsSD.AlternatingBackColor = Color.FromArgb(236, 242, 253);
            m_tsSD.BackColor = Color.White;
            m_tsSD.GridLineColor = Color.White;
            m_tsSD.SelectionBackColor = Color.FromArgb(49, 106, 197); //dark blue selection color
            m_tsSD.HeaderBackColor = color_MS_TAN;
            m_tsSD.RowHeadersVisible = false;
            m_tsSD.ReadOnly = true;
            m_tsSD.HeaderFont = new Font("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));

            // The mapping name is the table name ("QuickDials"). Clone and Copy keep that name, so
            // this style still applies after Do_Remove rebinds to a new table.
            m_tsQD.MappingName = m_tableQD.ToString();
            m_tsQD.AllowSorting = true;
            m_tsQD.AlternatingBackColor = Color.FromArgb(236, 242, 253);
            m_tsQD.BackColor = Color.White;
            m_tsQD.GridLineColor = Color.White;
            m_tsQD.SelectionBackColor = Color.FromArgb(49, 106, 197); //dark blue selection color
            m_tsQD.HeaderBackColor = color_MS_TAN;
            m_tsQD.RowHeadersVisible = false;
            m_tsQD.ReadOnly = true;
            m_tsQD.HeaderFont = new Font("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            //------------------------------------------------------------
            // Column Styles
            cs_SD_Name.MappingName = COL_SD_NAME;
            // Header texts come from the language table by number, with the English text as
            // fallback.
            cs_SD_Name.HeaderText = MultiLang.ml.ml_string(186, "Name");
            cs_SD_Name.Alignment = HorizontalAlignment.Left;
            cs_SD_Name.ReadOnly = true;

            cs_SD_Number.MappingName = COL_SD_NUMBER;
            cs_SD_Number.HeaderText = MultiLang.ml.ml_string(315, "Number");
            cs_SD_Number.Alignment = HorizontalAlignment.Left;
            cs_SD_Number.ReadOnly = true;

            cs_QD_Name.MappingName = COL_QD_NAME;
            cs_QD_Name.HeaderText = MultiLang.ml.ml_string(186, "Name");
            cs_QD_Name.Alignment = HorizontalAlignment.Left;
            cs_QD_Name.ReadOnly = true;

            cs_QD_Number.MappingName = COL_QD_NUMBER;
            cs_QD_Number.HeaderText = MultiLang.ml.ml_string(315, "Number");
            cs_QD_Number.Alignment = HorizontalAlignment.Left;
            cs_QD_Number.ReadOnly = true;
            //------------------------------------------------------------
            // finalize grids
            m_tsSD.GridColumnStyles.Clear();
            m_tsSD.GridColumnStyles.Add(cs_SD_Name);
            m_tsSD.GridColumnStyles.Add(cs_SD_Number);

            m_tsQD.GridColumnStyles.Clear();
            m_tsQD.GridColumnStyles.Add(cs_QD_Name);
            m_tsQD.GridColumnStyles.Add(cs_QD_Number);

            grid_SD.TableStyles.Clear();	// Init runs again on each login
            grid_SD.TableStyles.Add(m_tsSD);
            // The bound table is matched to m_tsSD through its MappingName, which is the table
            // name set above.
            grid_SD.SetDataBinding(m_tableSD, "");

            grid_QD.TableStyles.Clear();	// Init runs again on each login
            grid_QD.TableStyles.Add(m_tsQD);
            grid_QD.SetDataBinding(m_tableQD, "");
            //------------------------------------------------------------
            cs_SD_Name.Width = grid_SD.Width / 2;
            cs_SD_Number.Width = cs_SD_Name.Width * 2;

            cs_QD_Name.Width = grid_QD.Width / 2;
            cs_QD_Number.Width = cs_QD_Name.Width * 2;
        }
        //------------------------------------------------------------
        private void Init_InitializeMembers()
        {
            // Both values come from the call control module, so it must be connected before Init.
            m_portalSDK = m_modCallControl.DBAgentConnection;
            // These are read at each Init, so a reconnect in the call control module is picked up
            // on the next login.
            m_primeUser = m_modCallControl.DBAgentPrimeUser;

            // The image list is cleared and refilled so a repeated Init does not grow it; the four
            // images are added in the same order as the four buttons below.
            lbQuickDialActions.ImageArray.Clear();
            lbQuickDialActions.ImageArray.Add(ImageMgr.GetImage("Directory.call.png"));
            lbQuickDialActions.ImageArray.Add(ImageMgr.GetImage("Directory.add.png"));
            lbQuickDialActions.ImageArray.Add(ImageMgr.GetImage("Directory.edit.png"));
            lbQuickDialActions.ImageArray.Add(ImageMgr.GetImage("Directory.remove2.png"));

            // Button IDs 0 to 3 must match ButtonIDS (BTN_DIAL, BTN_ADD, BTN_EDIT, BTN_REMOVE),
            // which the click handler switches on.
            lbQuickDialActions.Clear();
            lbQuickDialActions.AddButton(MultiLang.ml.ml_string(245, "Dial"), 0, 0);
            lbQuickDialActions.AddButton(MultiLang.ml.ml_string(65, "Add"), 1, 1);
            lbQuickDialActions.AddButton(MultiLang.ml.ml_string(85, "Edit"), 2, 2);
            lbQuickDialActions.AddButton(MultiLang.ml.ml_string(64, "Remove"), 3, 3);
        }
        //------------------------------------------------------------
        private void Init_LoadUserSettings()
        {
            // With no settings object, the widths computed by Init_Grids and the designer panel
            // sizes stay in effect.
            if(Settings == null)
                return;

            // Settings are keyed by the module name, so two instances with different names keep
            // separate widths.
            Settings.Section = this.Name;

            // Only the name column widths are stored. The number columns are recomputed from the
            // grid width by Redraw_Grid_SD/QD.
            cs_SD_Name.Width = Settings.ReadInteger("Column_Width_SD_Name", 100);
            cs_QD_Name.Width = Settings.ReadInteger("Column_Width_QD_Name", 150);

            // Defaults are 200 for the actions panel and 300 for the speed dial panel when the
            // keys are missing.
            panelLeft.Width = Settings.ReadInteger("Panel_Actions_Width", 200);
            panelSpeedDials.Width = Settings.ReadInteger("Panel_SD_Width", 300);
        }
        //------------------------------------------------------------
        private void SaveUserSettings()
        {
            // Uses the same section and key names as Init_LoadUserSettings; renaming a key here
            // without changing it there would lose the saved value.
            if(Settings == null)
                return;

            Settings.Section = this.Name;

            // Widths are written as text and read back with ReadInteger.
            Settings.Write("Column_Width_SD_Name", cs_SD_Name.Width.ToString());
            Settings.Write("Column_Width_QD_Name", cs_QD_Name.Width.ToString());

            Settings.Write("Panel_Actions_Width", panelLeft.Width.ToString());
            Settings.Write("Panel_SD_Width", panelSpeedDials.Width.ToString());
        }
        //------------------------------------------------------------
        // QuickDial
        //------------------------------------------------------------        
        private void Persist_QuickDials()
        {            
            // The field name "ConsoleData_QuickDails" must match the one read in LoadQuickDials
            // and Upgrade_QuickDials, spelling included.
            string strDebug = LogDebug("Enter");

            // pOptions carries the debug tag and the error text for the write; whether the write
            // threw is recorded in it.
            PortalSDKOptions pOptions = new PortalSDKOptions(strDebug, "Failed to store Quick Dial list");
    
            // The list is always rewritten whole from the current table. An empty table stores an
            // empty string.
            string text = GetCustomQuickDialList();
                    // Writes the serialized table to the stored field, replacing whatever was
                    // there.
                    m_modDirectory.DBAgent_WriteField(ref pOptions, "ConsoleData_QuickDails", text);

            // The logged text is the exact stored string, for example "Home,5551234;Desk,200;".
            string strMsg = "Updated QD list with the following QuickDials: " + text ;
            LogDebug(strDebug, strMsg);

            LogDebug(strDebug, "Leave");
        }
        //------------------------------------------------------------
        // Options
        //------------------------------------------------------------
        public override void OnOptionsLoad(dlgApplicationOptions dlg)
        {
        }
        //------------------------------------------------------------
        public override void OnOptionsChanged(dlgApplicationOptions dlg)
        {
            // Panel size or style may have changed, so row heights, fonts and button sizes are
            // reapplied and both grids are repainted.
            _UpdateUI();
            grid_SD.Invalidate();
            grid_QD.Invalidate();
        }

        //------------------------------------------------------------
        // VAPI_Events
        //------------------------------------------------------------
		private void m_vapi_OnPhoneStateEvent(object sender, DorbeNor.SelvatorPhoneState e)
		{
			// Exceptions are logged and not rethrown, so a failed reload does not propagate back
			// into the API client's event call.
			try
			{
				// Only button-info changes reload the list; all other phone events are ignored.
				if(e.dwEvent != (uint) DorbeNor.EventType.PhoneSetButtonInfo)
					return;
	             
				// Events from other devices are ignored, so only the logged-in phone's speed dials
				// are shown.
				if(e.strDevice != m_modCallControl.LoginPhone)
					return;
    			
				// The boolean result is not used here; on a failed fetch the speed dial table
				// stays cleared until the next event or Init.
				LoadSpeedDials();
            }
            catch (Exception ex)
            {
                LogError("QuickDial::m_vapi_OnPhoneStateEvent", 
                        MultiLang.ml.ml_string(576, "Error trying to reload the speed dials of the Console Assistant phone."), 
                        MultiLang.ml.ml_string(577, "Load Error"), ex);
            }
		}

        //------------------------------------------------------------
        // Control Event Handlers
        //------------------------------------------------------------
        private void lbQuickDialActions_OnButtonClick(object sender, ButtonListEventArgs e)
        {
            // An ID outside the four cases does nothing.
            switch(e.ButtonID)
            {
                case (int)ButtonIDS.BTN_DIAL:      Do_Dial();        break;
                case (int)ButtonIDS.BTN_ADD:       Do_Add();         break;
                case (int)ButtonIDS.BTN_EDIT:      Do_Edit();        break;
                case (int)ButtonIDS.BTN_REMOVE:    Do_Remove();      break;
            }
        }

        //------------------------------------------------------------
        private void EnableButton_Dial(bool bEnable)
        {
            lbQuickDialActions.EnableButton((int)ButtonIDS.BTN_DIAL, bEnable);
        }
        //------------------------------------------------------------
        private void EnableButton_Add(bool bEnable)
        {
            lbQuickDialActions.EnableButton((int)ButtonIDS.BTN_ADD, bEnable);
        }
        //------------------------------------------------------------
        private void EnableButton_Remove(bool bEnable)
        {
            lbQuickDialActions.EnableButton((int)ButtonIDS.BTN_REMOVE, bEnable);
        }
        //------------------------------------------------------------
        private void EnableButton_Edit(bool bEnable)
        {
            lbQuickDialActions.EnableButton((int)ButtonIDS.BTN_EDIT, bEnable);
        }
        //------------------------------------------------------------
        private void EnableButton_All(bool bEnable)
        {
            // Add is left out on purpose; UpdateButtonActions and the remove handlers set Add on
            // its own before or after calling this.
            EnableButton_Dial(bEnable);
            EnableButton_Remove(bEnable);
            EnableButton_Edit(bEnable);
        }

        //------------------------------------------------------------
        // Update UI
        //------------------------------------------------------------
        private void _UpdateUI()
        {
            // The same variable is reused: first for the grid font size, then for the button list
            // font size.
            float  fFontSize = 0.0f;

            //------------------------------------------------------------
            // Update Grid ItemHeight & Font Size
            DataGridTableStyle styleSD = grid_SD.TableStyles[0];
            DataGridTableStyle styleQD = grid_QD.TableStyles[0];

            // Row height and grid font follow the global panel size. A value outside these four
            // cases leaves fFontSize at 0.
            switch(Options.Global.PanelSize)
            {
                case (int)GuiManager.PanelSize.VerySmall: 
                    styleSD.PreferredRowHeight = 20;
                    styleQD.PreferredRowHeight = 20;
                    fFontSize = 9.0f; 
                    break;
                case (int)GuiManager.PanelSize.Small: 
                    styleSD.PreferredRowHeight = 24;
                    styleQD.PreferredRowHeight = 24;
                    fFontSize = 11.0f; 
                    break;
                case (int)GuiManager.PanelSize.Medium: 
                    styleSD.PreferredRowHeight = 30;
                    styleQD.PreferredRowHeight = 30;
                    fFontSize = 12.0f; 
                    break;
                case (int)GuiManager.PanelSize.Large: 
                    styleSD.PreferredRowHeight = 36;
                    styleQD.PreferredRowHeight = 36;
                    fFontSize = 16.0f; 
                    break;
            }

            // Fresh Font objects are assigned on every call, including each options change.
            grid_SD.Font = new Font("Tahoma", fFontSize);
            grid_QD.Font = new Font("Tahoma", fFontSize);
            //------------------------------------------------------------
            // Update Show Text / Show Image
            switch(Options.Global.PanelStyle)
            {
                // Icons and IconsAndText both show only images; IconsAndText differs only in
                // forcing the large sizes below.
                case (int)GuiManager.PanelStyle.Icons:
                case (int)GuiManager.PanelStyle.IconsAndText:
                    lbQuickDialActions.ShowImage = true;
                    lbQuickDialActions.ShowText = false; 
                    break;

                case (int)GuiManager.PanelStyle.Text:
                    lbQuickDialActions.ShowImage = false;
                    lbQuickDialActions.ShowText = true;
                    break;

                case (int)GuiManager.PanelStyle.Menu:
                    lbQuickDialActions.ShowImage = true;
                    lbQuickDialActions.ShowText = true;
                    break;
            }
            //------------------------------------------------------------
            // Update Image & Font size
            int nPanelSize = (Options.Global.PanelStyle == (int) GuiManager.PanelStyle.IconsAndText)?
                             (int)GuiManager.PanelSize.Large :
                             Options.Global.PanelSize;

            // With PanelStyle IconsAndText and PanelSize Small, nPanelSize is Large, giving
            // splitter minimum 38, 24 by 24 images, item height 36 and a 16 point font. With style
            // Text and PanelSize Small it gives 18 by 18 images, item height 28 and 11 points.
            switch(nPanelSize)
            {
                case (int)GuiManager.PanelSize.VerySmall:
                    splitter1.MinSize = 28;
                    lbQuickDialActions.ImageHeight = 16;
                    lbQuickDialActions.ImageWidth = 16;
                    lbQuickDialActions.ItemHeight = 22;
                    fFontSize = 10.0f;
                    break;
                case (int)GuiManager.PanelSize.Small:
                    splitter1.MinSize = 32;
                    lbQuickDialActions.ImageHeight = 18;
                    lbQuickDialActions.ImageWidth = 18;
                    lbQuickDialActions.ItemHeight = 28;
                    fFontSize = 11.0f;
                    break;
                case (int)GuiManager.PanelSize.Medium:
                    splitter1.MinSize = 36;
                    lbQuickDialActions.ImageHeight = 22;
                    lbQuickDialActions.ImageWidth = 22;
                    lbQuickDialActions.ItemHeight = 32;
                    fFontSize = 12.0f;
                    break;
                case (int)GuiManager.PanelSize.Large:
                    splitter1.MinSize = 38;
                    lbQuickDialActions.ImageHeight = 24;
                    lbQuickDialActions.ImageWidth = 24;
                    lbQuickDialActions.ItemHeight = 36;
                    fFontSize = 16.0f;
                    break;
            }

            // The button list font is bold and follows nPanelSize, while the grid fonts above
            // follow PanelSize alone.
            lbQuickDialActions.Font = new Font("Tahoma", fFontSize, FontStyle.Bold);
            //------------------------------------------------------------
        }

        //------------------------------------------------------------
        // Update Columns
        //------------------------------------------------------------
        private void splitter3_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // Moving this splitter changes the widths of both grids, so both number columns are
            // recomputed.
            Redraw_Grid_SD();
            Redraw_Grid_QD();
        }
        //------------------------------------------------------------
        private void Redraw_Grid_SD()
        {
            // The number column gets twice the space left after the name column. For example, grid
            // 400 and name 100 give (400-100)*2 = 600. Math.Abs keeps it positive when the name
            // column is wider than the grid: grid 100 and name 150 give 100.
            cs_SD_Number.Width = Math.Abs((grid_SD.Width - cs_SD_Name.Width) * 2);
        }

        //------------------------------------------------------------
        // Speed Dials
        //------------------------------------------------------------
        private bool LoadSpeedDials()
        {
            // The string returned by LogDebug is passed to the later log calls and to
            // PortalSDKOptions as a tag.
            string strDebug = LogDebug("Enter");
            // The table is cleared before the fetch, so on a fetch error the grid stays empty.
            m_tableSD.Clear();

            PortalSDKOptions pOptions = new PortalSDKOptions(strDebug, MultiLang.ml.ml_string(578, "Error loading the speed dials of the Console Assistant phone."));
            // Fetches the speed dial records of the prime user; errors are recorded in pOptions
            // rather than thrown.
            SpeedDialRecord[] records = m_portalSDK.GetSpeedDials(ref pOptions, m_primeUser);
            // BeginLoadData has not been called yet, so this early return needs no EndLoadData.
            if(pOptions.ExceptionThrown)
            {
                LogDebug(strDebug, "Leave");
                return false;
            }
            
            try
            {
                //------------------------------------------------------------
                // Load speed dials
                m_tableSD.BeginLoadData();

                // Records are first filtered into a list, then copied into rows in record order.
                ArrayList speedDials = new ArrayList();
                // A null record array counts as success with an empty list.
                if(records != null)
                {
                    for(int i=0; i< records.Length; i++)
                    {
                        // Speed dial slots with no number are skipped.
                        if(records[i].phoneNumber.Length > 0)
                            speedDials.Add( new SpeedDialEntry(records[i].name, records[i].phoneNumber));
                    }
                    for(int i=0; i< speedDials.Count; i++)
                    {
                        DataRow row = m_tableSD.NewRow();
                        row[COL_SD_NAME] = ((SpeedDialEntry)(speedDials[i])).Name;
                        row[COL_SD_NUMBER] = ((SpeedDialEntry)(speedDials[i])).Number;
                        m_tableSD.Rows.Add(row);
                    }
                }

                // Leaving load mode before the refresh lets the grid see the finished row set.
                m_tableSD.EndLoadData();
                ((CurrencyManager) grid_SD.BindingContext[m_tableSD]).Refresh();	// Mono: see AddQuickDialEntry
                // Recomputes the speed dial number width now that the saved name width is in
                // place.
                Redraw_Grid_SD();

                LogDebug(strDebug, "Leave");
                return true;
            }
            catch(Exception e)
            {
                string strErrorMsg = MultiLang.ml.ml_string(578, "Error loading the speed dials of the Console Assistant phone.");
                string strCaption = MultiLang.ml.ml_string(577, "Load Error");
                
                LogError(strDebug, strErrorMsg, strCaption, e);
                LogDebug(strDebug, "Leave");

                // Leaves load mode so the table is not stuck in it after a failed load.
                m_tableSD.EndLoadData();
                LogDebug(strDebug, "Leave");
                return false;
            }
        }

        //------------------------------------------------------------
        private SpeedDialEntry GetSpeedDialEntry()
        {
            // Reads the current row of whichever grid m_eActiveGrid names and returns a copy of
            // its name and number, or null.
            try
            {
                string strName;
                string strNumber;

                if(m_eActiveGrid == FormModuleQuickDial.Grid.SPEED_DIAL)
                {
                    // Returns null on an empty table so that Current is not read when there is no
                    // row.
                    if(((DataTable) grid_SD.DataSource).Rows.Count < 1)
                        return null;
                
                    // Current is the binding position of the grid, which is the last focused row;
                    // with several rows selected it is only one of them.
                    DataRow row = ((DataRowView) grid_SD.BindingContext[grid_SD.DataSource, grid_SD.DataMember].Current).Row;
                    strName = (string) row[COL_SD_NAME];
                    strNumber = (string) row[COL_SD_NUMBER];
                }
                else if(m_eActiveGrid == FormModuleQuickDial.Grid.QUICK_DIAL)
                {
                    if(((DataTable) grid_QD.DataSource).Rows.Count < 1)
                        return null;

                    DataRow row = ((DataRowView) grid_QD.BindingContext[grid_QD.DataSource, grid_QD.DataMember].Current).Row;
                    strName = (string) row[COL_QD_NAME];
                    strNumber = (string) row[COL_QD_NUMBER];
                }
                else
                {
                    // With no active grid there is nothing to dial, edit or remove.
                    return null;
                }

                // Entries with an empty number count as no selection, which disables Dial.
                if(strNumber.Length <= 0)
                    return null;

                // A new entry is returned so callers do not hold the DataRow.
                return new SpeedDialEntry(strName, strNumber);
            }
            catch (Exception e)
            {
                LogError("QuickDial::GetSpeedDialEntry()", 
                    MultiLang.ml.ml_string(579, "Error selecting Speed Dial/ Quick Dial entry."), 
                    Constants.strEX_GENERIC_CAPTION, e);

                return null;
            }

        }
        //------------------------------------------------------------
        private void UpdateButtonActions()
        {
            // Any exception while reading the grids is logged and the button states are left as
            // they were at that point.
            try
            {
                // Add is enabled up front from the size limit. The branches below may override it.
                EnableButton_Add(!Is_grid_QD_AtMaxSize());

                // Reads the current row of the active grid; null covers an empty table, no active
                // grid and an empty number.
                SpeedDialEntry entry = GetSpeedDialEntry();
                // With no active grid or no usable entry, Dial, Edit and Remove are disabled. Add
                // keeps the state set above.
                if((entry == null) || (m_eActiveGrid == FormModuleQuickDial.Grid.NONE))
                {
                    EnableButton_All(false);
                }
                else if(m_eActiveGrid == FormModuleQuickDial.Grid.SPEED_DIAL)
                {
                    // Selecting in one grid clears the other grid's selection, so the actions
                    // apply to only one list. Speed dials can only be dialled.
                    grid_QD.SelectAllRows(false);
                    // GetSpeedDialEntry returns null for empty numbers, so an entry that reaches
                    // here always has a non-empty number and Dial is enabled.
                    EnableButton_Dial(entry.Number.Length > 0);
                    EnableButton_Add(false);
                    EnableButton_Edit(false);
                    EnableButton_Remove(false);
                }
                else
                {
                    grid_SD.SelectAllRows(false);
                    // Counts selected rows in view order; the count, not the current row, decides
                    // Dial and Edit.
                    int nSelected = GetNumSelectedQDEntries();
                    // Dial and Edit need exactly one selected quick dial. Remove works on any
                    // number of selected entries.
                    EnableButton_Dial((nSelected == 1) && (entry.Number.Length > 0));
                    EnableButton_Add(true);
                    EnableButton_Edit(nSelected == 1);
                    EnableButton_Remove(true);
                }

            }
            catch (Exception e)
            {
                LogError("QuickDial::UpdateButtonActions", 
                    MultiLang.ml.ml_string(580, "Unable to Update the Button Actions."),
                    Constants.strEX_GENERIC_CAPTION, e);

            }
        }

        //------------------------------------------------------------
        // Grid: SD Events
        //------------------------------------------------------------
        private void grid_SD_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Mouse events are forwarded to the form before the grid handles them.
                this.OnMouseDown(e);
                // The hit test is taken before the selection changes below.
                DataGrid.HitTestInfo hitTest = grid_SD.HitTest(e.X, e.Y);
                
                grid_QD.SelectAllRows(false);
                // The active grid is switched even when the click is outside a cell; the button
                // states are then refreshed only on a cell hit.
                m_eActiveGrid = FormModuleQuickDial.Grid.SPEED_DIAL;

                if(hitTest.Type == DataGrid.HitTestType.Cell)
                {
                    UpdateButtonActions();

                    if(e.Button == MouseButtons.Left)
                    {
                        // A double click arrives as a MouseDown with Clicks equal to 2; Row above
                        // -1 excludes hits without a data row.
                        if((e.Clicks == 2) && (hitTest.Row > -1))
                        {
                            SpeedDialEntry entry = GetSpeedDialEntry();
                            if(entry == null)
                                return;
                            
                            // A double click on a speed dial always dials, unlike the quick dial
                            // grid whose action is configurable.
                            Do_SD_DefaultDblClickAction(entry);
                        }
                    }
                    else if(e.Button == MouseButtons.Right)
                    {
                        // A right click clears the row selection; the context menu is shown on
                        // mouse up.
                        grid_SD.SelectAllRows(false);
                    }
                }
            }
            catch (Exception error)
            {
                LogError("QuickDial::grid_SD_MouseDown", MultiLang.ml.ml_string(581, "Error on mouse click."), Constants.strEX_GENERIC_CAPTION, error);
            }
        }

        //------------------------------------------------------------
        private void grid_SD_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // While the pointer is over the header, for example when dragging a column border,
                // the number width is recomputed so the columns keep filling the grid.
                DataGrid.HitTestInfo hitTest = grid_SD.HitTest(new Point(e.X, e.Y));
                if(hitTest.Type == DataGrid.HitTestType.ColumnHeader)
                    Redraw_Grid_SD();

                // The move is passed on to the form after the column update.
                this.OnMouseMove(e);
            }
            catch(Exception error)
            {
                LogError("QuickDial::grid_SD_MouseMove", MultiLang.ml.ml_string(582, "Error on mouse move."), Constants.strEX_GENERIC_CAPTION, error);
            }
        }
        //------------------------------------------------------------
        private void grid_SD_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                this.OnMouseUp(e);
                DataGrid.HitTestInfo hitTest = grid_SD.HitTest(e.X, e.Y);
                
                // The menu is shown only for a right-button release over a cell.
                if((hitTest.Type == DataGrid.HitTestType.None) ||
                    (hitTest.Type != DataGrid.HitTestType.Cell) ||
                    (e.Button != MouseButtons.Right))
                {
                    return;
                }

                // The menu is shown at the pointer position relative to the grid.
                conMenuSD.Show(grid_SD, new Point(e.X, e.Y));
            }
            catch (Exception error)
            {
                LogError("QuickDial::grid_SD_MouseUp", MultiLang.ml.ml_string(581, "Error on mouse click."), Constants.strEX_GENERIC_CAPTION, error);
            }
        }

        //------------------------------------------------------------
        private void Do_SD_DefaultDblClickAction(SpeedDialEntry entry)
        {
            // CanMakeCall is checked before MakeCall; if it returns false, nothing happens.
            if(!m_modCallControl.CanMakeCall())
                return;
              
            m_modCallControl.MakeCall(entry.Number);
        }
        //------------------------------------------------------------
        private void menuItem_SD_Dial_Click(object sender, System.EventArgs e)
        {
            // Do_Dial reads the active grid, which the right mouse down on this grid set to
            // SPEED_DIAL.
            Do_Dial();
        }

        //------------------------------------------------------------
        // QuickDial: Load
        //------------------------------------------------------------
        private void Upgrade_QuickDials()
        {
            // Moves a list kept under the "QuickDialNumbers" ini key into the stored field, then
            // removes the key.
            string strDebug = LogDebug("Enter");

            try
            {
                if(Settings != null)
                {
                    // The key is looked up in this module's section, the same section used for the
                    // widths.
                    Settings.Section = this.Name;
                    // One-time migration of the quick dial list from the ini file to the database
                    // store.
                    string list = Settings.ReadString("QuickDialNumbers").Trim();

                    LogDebug("Loaded the following Quick Dials from the Ini File: "+ list);
                    if((list != null) && (list.Length > 0))
                    {
                        PortalSDKOptions pOptions = new PortalSDKOptions(strDebug, MultiLang.ml.ml_string(583, "Error when trying to Upgrade Quick Dials."));
                        
                        // The ini text is written as is, so it must already use the "name,number;"
                        // format that LoadQuickDials parses.
                        m_modDirectory.DBAgent_WriteField(ref pOptions, "ConsoleData_QuickDails", list);

                        string strMsg = pOptions.ExceptionThrown ? 
                            "Failed to preserve quick dial list" :
                            "Moved the following QuickDials from the ini file to the Db: "+ list;

                        LogDebug(strDebug, strMsg);
                        
                    }
                    else
                    {
                        LogDebug(strDebug, "No Quick Dials found in the ini file");
                    }

                    // The ini key is deleted whether or not the database write succeeded, so the
                    // migration runs at most once.
                    Settings.DeleteKey("QuickDialNumbers");

                    LogDebug("Removing reference to \"QuickDialNumbers\" from ini file");
                }
            }
            catch (Exception e)
            {
                string strErrorMsg = MultiLang.ml.ml_string(583, "Error when trying to Upgrade Quick Dials.");
                string strCaption = Constants.strEX_GENERIC_CAPTION;

                // The error text is also shown through Status, besides being logged.
                Status = strErrorMsg;                            
                LogError(strDebug, strErrorMsg, strCaption, e);
            }
            
            // Reached on both the success and the exception path.
            LogDebug(strDebug, "Leave");
        }

        //------------------------------------------------------------
        private bool LoadQuickDials()
        {
            string strDebug = LogDebug("Enter");

            PortalSDKOptions pOptions = new PortalSDKOptions(strDebug, MultiLang.ml.ml_string(796, "Error when trying to load Quick Dials."));
            // Errors other than the suppressed one are shown to the user in a dialog.
            pOptions.ShowErrorDialog = true;
            // A missing field (InvalidID) is the normal state for a user who has never saved quick
            // dials, so that error is suppressed.
            pOptions.SupressError = PortalExceptionCodes.Code.InvalidID.ToString(); //ID doesn't exist- initial condition

            // The whole list comes back as one string in the "name,number;" format written by
            // Persist_QuickDials.
            string text = m_modDirectory.DBAgent_ReadField(ref pOptions, "ConsoleData_QuickDails");

            // A read error aborts the load, and Init then returns false.
            if(pOptions.ExceptionThrown)
            {
                LogDebug(strDebug, "Leave. Error");
                return false;
            }

            // An empty or missing list loads nothing and still counts as success; the table keeps
            // the rows it already had.
            if((text == null) || (text.Length == 0))
            {
                LogDebug(strDebug, "Leave. Empty list");
                return true;
            }

            // split into array of quick dials
            string[] QuickDialTuples = new string[0] {};
            // Reaching this line means text is non-empty, so the split always runs.
            if((text != null) && (text.Length > 0))
                QuickDialTuples = text.Split(';');

            try
            {
                m_tableQD.BeginLoadData();

                //------------------------------------------------------------
                // Load quick dials
                ArrayList quickDials = new ArrayList();

                // For "Home,5551234;Desk,200;" the split gives "Home,5551234", "Desk,200" and an
                // empty last element; the first two become entries and the empty one ends the
                // loop.
                for(int i=0; i< QuickDialTuples.Length; i++)
                {
                    string nameNumberTuple = QuickDialTuples[i].ToString();
                    string[] tupple = nameNumberTuple.Split(',');

                    // Parsing stops at the first element without a comma, including the trailing
                    // empty one. Any entries after it are not loaded.
                    if(tupple.Length < 2)
                        break;

                    // Tuples with an empty number are dropped.
                    if(tupple[1].Length > 0)
                    {
                        // Only the first two parts are used, so "A,1,2" loads name A and number 1.
                        string name = tupple[0].ToString();
                        string number = tupple[1].ToString();

                        quickDials.Add( new SpeedDialEntry(name, number));
                    }
                }

                // Rows are added in stored order, which is the table order at the last save.
                for(int i=0; i<quickDials.Count; i++)
                {
                    DataRow row = m_tableQD.NewRow();
                    row[COL_QD_NAME] = ((SpeedDialEntry)(quickDials[i])).Name;
                    row[COL_QD_NUMBER] = ((SpeedDialEntry)(quickDials[i])).Number;
                    m_tableQD.Rows.Add(row);
                }

                // Leaving load mode before refreshing lets the grid pick up the new rows.
                m_tableQD.EndLoadData();
                ((CurrencyManager) grid_QD.BindingContext[m_tableQD]).Refresh();	// Mono: see AddQuickDialEntry
                // Recomputes the quick dial number width; on an empty list this is skipped by the
                // early return above.
                Redraw_Grid_QD();
                LogDebug(strDebug, "Leave");

                return true;
            }
            catch(Exception e)
            {
                string strErrorMsg = MultiLang.ml.ml_string(796, "Error when trying to load Quick Dials.");
                string strCaption = Constants.strEX_GENERIC_CAPTION;
                
               LogError(strDebug, strErrorMsg, strCaption, e);
               LogDebug(strDebug, "Leave");

                // Leaves load mode on failure so later adds work on a normal table.
                m_tableQD.EndLoadData();
               return false;
            }
        }
        //------------------------------------------------------------
        //------------------------------------------------------------
        private string GetCustomQuickDialList()
        {
            // Builds the stored string from the table in row order, not in the sorted view order
            // of the grid.
            try
            {
                string quickDialTuple = "";
                for(int i=0; i< m_tableQD.Rows.Count; i++)
                {
                    // Grab the name and number
                    DataRow row = m_tableQD.Rows[i];
                    // Commas and semicolons in names become spaces so they cannot break the
                    // separators; "Smith, J" is stored as "Smith  J". Numbers are written
                    // unchanged.
                    string strName = row[0].ToString().Replace(',', ' ').Replace(';', ' ');
                    string strNumber = row[1].ToString();
                    // concatenate name, comma, number, additional delimiter
                    quickDialTuple += strName + "," + strNumber + ";";
                }

                // Each tuple ends with ';', so two rows give "Home,5551234;Desk,200;", and an
                // empty table gives an empty string.
                return quickDialTuple;
            }
            catch (Exception e)
            {
                LogError("QuickDial::GetCustomQuickDialList", 
                    MultiLang.ml.ml_string(584, "Error parsing custom Qhick Dial List."),
                    Constants.strEX_GENERIC_CAPTION, e);

                // On error null is returned to Persist_QuickDials instead of a list.
                return null;
            }

        }

        //------------------------------------------------------------
        // Grid: QD Events
        //------------------------------------------------------------
        private void grid_QD_Resize(object sender, System.EventArgs e)
        {
            // Resizing the grid changes its width, so the number column is recomputed.
            Redraw_Grid_QD();
        }
        //------------------------------------------------------------
        private void Redraw_Grid_QD()
        {
            // Same formula as Redraw_Grid_SD: grid 500 with name 150 gives (500-150)*2 = 700.
            cs_QD_Number.Width = Math.Abs((grid_QD.Width - cs_QD_Name.Width) *2);
        }
        //------------------------------------------------------------
        private void grid_QD_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Same header handling as the speed dial grid: the number column is recomputed
                // while the pointer is over the header.
                DataGrid.HitTestInfo hitTest = grid_QD.HitTest(new Point(e.X, e.Y));
                if(hitTest.Type == DataGrid.HitTestType.ColumnHeader)
                    Redraw_Grid_QD();

                this.OnMouseMove(e);
            }
            catch(Exception error)
            {
                LogError("QuickDial::grid_QD_MouseMove", MultiLang.ml.ml_string(588, "Error on Mouse Move."), Constants.strEX_GENERIC_CAPTION, error);
            }
        }
        //------------------------------------------------------------
        private void grid_QD_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The event is forwarded to the form, and the hit test is taken, before either
                // grid's selection changes.
                this.OnMouseDown(e);
                DataGrid.HitTestInfo hitTest = grid_QD.HitTest(e.X, e.Y);
                
                grid_SD.SelectAllRows(false);
                // Clicking anywhere in this grid makes it the target of the action buttons and
                // clears the speed dial selection.
                m_eActiveGrid = FormModuleQuickDial.Grid.QUICK_DIAL;

                if(hitTest.Type == DataGrid.HitTestType.Cell)
                {
                    UpdateButtonActions();

                    // A left double click on a data row runs the configured default action on the
                    // current row.
                    if((e.Button == MouseButtons.Left) && (e.Clicks == 2) && (hitTest.Row > -1))
                    {
                        SpeedDialEntry entry = GetSpeedDialEntry();
                        if(entry == null)
                            return;

                        // The entry is only used as a null check; the action handlers read the
                        // current row again themselves.
                        Do_QD_DefaultDblClickAction(entry);
                    }
                }
                // Unlike the speed dial grid, a right click clears the selection even outside
                // cells.
                if(e.Button == MouseButtons.Right)
                    grid_QD.SelectAllRows(false);
            }
            catch (Exception error)
            {
                LogError("QuickDial::grid_QD_MouseDown", MultiLang.ml.ml_string(587, "Error on Mouse Down."), Constants.strEX_GENERIC_CAPTION, error);
            }
        }
        //------------------------------------------------------------
        private void grid_QD_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                this.OnMouseUp(e);
                DataGrid.HitTestInfo hitTest = grid_QD.HitTest(e.X, e.Y);

                // Only a right-button release sets up and shows the menu; any other button only
                // refreshes the buttons below.
                if(e.Button == MouseButtons.Right)
                {
                    if(hitTest.Type == DataGrid.HitTestType.ColumnHeader)
                        return;


                    // Right-clicking empty space allows only Add. Remove All is enabled whenever
                    // any rows exist.
                    bool bEnable = (hitTest.Type == DataGrid.HitTestType.Cell) ? true : false;
                                                        
                    // Add stays available in the menu even when the list is full; Do_Add checks
                    // the limit and shows a message.
                    menuItem_QD_Add.Enabled = true;
                    menuItem_QD_Dial.Enabled = bEnable;
                    menuItem_QD_Edit.Enabled = bEnable;
                    menuItem_QD_Delete.Enabled = bEnable;
                    menuItem_QD_RemoveAll.Enabled = m_tableQD.Rows.Count > 0;

                    // The action buttons are set to match the menu while it is open; Add is
                    // enabled here even at the size limit.
                    EnableButton_Add(true);
                    EnableButton_Dial(bEnable);
                    EnableButton_Edit(bEnable);
                    EnableButton_Remove(bEnable);
                    
                    // The menu is shown at the pointer position relative to the grid.
                    conMenuQD.Show(grid_QD, new Point(e.X, e.Y));
                }

                // Runs after the menu closes and recomputes the button states from the actual
                // selection.
                UpdateButtonActions();
            }
            catch (Exception error)
            {
                LogError("QuickDial::grid_QD_MouseUp", MultiLang.ml.ml_string(586, "Error on Mouse Up."), Constants.strEX_GENERIC_CAPTION, error);
            }
        }
        //------------------------------------------------------------
        private void menuItem_QD_Dial_Click(object sender, System.EventArgs e)
        {
            // Each menu item calls the same handler as the matching action button.
            Do_Dial();
        }
        //------------------------------------------------------------
        private void menuItem_QD_Add_Click(object sender, System.EventArgs e)
        {
            Do_Add();
        }
        //------------------------------------------------------------
        private void menuItem_QD_Edit_Click(object sender, System.EventArgs e)
        {
            Do_Edit();
        }
        //------------------------------------------------------------
        private void menuItem_QD_Delete_Click(object sender, System.EventArgs e)
        {
            Do_Remove();
        }
        //------------------------------------------------------------
        private void menuItem_QD_DeleteAll_Click(object sender, System.EventArgs e)
        {
            // Remove All goes through the same confirmation logic as a remove with every row
            // selected.
            Do_RemoveAll();
        }
        
        //------------------------------------------------------------
        private void Do_QD_DefaultDblClickAction(SpeedDialEntry entry)
        {
            // Double click runs the configured action. Any value other than edit or remove dials.
            switch(Options.QuickDial.nDefaultDBLClick)
            {
                // The option value is compared against the two constants; any other value falls
                // through to dial.
                case Constants.QUICKDIAL_EDIT:      
                    Do_Edit();
                    break;

                case Constants.QUICKDIAL_REMOVE:    
                    Do_Remove();
                    break;

                default:                            
                    Do_Dial();
                    break;
            }                       
        }
        //------------------------------------------------------------
        private void Do_Dial()  
        {
            try
            {                   
                // The entry is read again here, so buttons, menus and double clicks all act on the
                // active grid's current row.
                SpeedDialEntry entry = GetSpeedDialEntry();
                if((entry == null) || (entry.Number.Length < 1))
                    return;

                // CanMakeCall decides whether a call can be placed now; if it returns false,
                // nothing happens.
                if(!m_modCallControl.CanMakeCall())
                  return;
                
                m_modCallControl.MakeCall(entry.Number);
            }
            catch (Exception e)
            {
                LogError("QuickDial::Do_Dial", 
                    MultiLang.ml.ml_string(585, "Error attempting to dial speed/quick dial number."), 
                    Constants.strEX_GENERIC_CAPTION, e);
            }
        }
        //------------------------------------------------------------
        private void Do_Add()   
        {
            // Exceptions from the dialog or the add are logged, and the list is left as it was.
            try
            {
                // The limit is 200 entries; Is_grid_QD_AtMaxSize uses the same bound to disable
                // Add.
                if(m_tableQD.Rows.Count >= MAX_QUICKDIAL_ENTRIES)
                {
                    MessageAlert.Show(MultiLang.ml.ml_string(541, "You have already reached the maximum limit of ") + MAX_QUICKDIAL_ENTRIES.ToString()  + " Quick Dial entries.",
										"Exceeded max number of entries");
                    return;
                }
                    
                // A new dialog is created for each add; Cancel leaves the list unchanged.
                dlgQuickDial_AddEntry dlg = new dlgQuickDial_AddEntry();
                if(dlg.ExecuteModal() == DialogResult.Cancel)
                    return;

                // The dialog's description becomes the name and its number the number;
                // AddQuickDialEntry rejects an empty number.
                AddQuickDialEntry(dlg.Description,dlg.Number);
            }
            catch (Exception e)
            {
                LogError("QuickDial::Do_Add()", 
                    MultiLang.ml.ml_string(589, "Error trying to add a quick dial number."), 
                    Constants.strEX_GENERIC_CAPTION, e);
            }
        }
        //------------------------------------------------------------
        private void AddQuickDialEntry(string strName, string strNumber)
        {
            try
            {
                // An empty number adds nothing and persists nothing.
                if((strNumber == null) || (strNumber.Length < 1))
                    return;

                // The new row is appended at the end of the table.
                m_tableQD.BeginLoadData();
                DataRow newRow = m_tableQD.NewRow();
                newRow[COL_QD_NAME] = strName;
                newRow[COL_QD_NUMBER] = strNumber;
                m_tableQD.Rows.Add(newRow);
                m_tableQD.EndLoadData();
                // Mono: rows added in load mode reach the grid only when its list is refreshed
                ((CurrencyManager) grid_QD.BindingContext[m_tableQD]).Refresh();

                // Recomputes the number width after the row count changes, then saves the whole
                // list.
                Redraw_Grid_QD();
                // Persist_QuickDials rewrites the stored field from the full table, including this
                // new row.
                Persist_QuickDials();
            }
            catch (Exception e)
            {
                LogError("QuickDial::AddQuickDialEntry", 
                    MultiLang.ml.ml_string(590, "Error trying to save the new Quick Dial entry."), 
                    Constants.strEX_GENERIC_CAPTION, e);
            }
        }
        //------------------------------------------------------------
        private void Do_Edit()
        {
            // The edit dialog opens on the grid's current row, prefilled with its name and number.
            try
            {
                // Edits the grid's current row, not necessarily the only selected one.
                DataRow row = ((DataRowView) grid_QD.BindingContext[grid_QD.DataSource, grid_QD.DataMember].Current).Row;

                dlgQuickDial_AddEntry dlg = new dlgQuickDial_AddEntry();
                // Reads by position: column 0 is the name and column 1 the number.
                dlg.SetAsEditDialog(row[0].ToString(), row[1].ToString());

                if(dlg.ExecuteModal() == DialogResult.Cancel)
                    return;

                // The edited entry is deleted and added again, so it moves to the end of the list.
                // AddQuickDialEntry persists the change.
                row.Delete();
                // If the dialog returns an empty number, AddQuickDialEntry adds no row, so the
                // deleted row is not replaced.
                AddQuickDialEntry(dlg.Description, dlg.Number);
            }
            catch (Exception e)
            {
                LogError("QuickDial::Do_Edit", MultiLang.ml.ml_string(591, "Error trying to edit the selected Quick Dial entry."), Constants.strEX_GENERIC_CAPTION, e);
            }
        }
        //------------------------------------------------------------
        private int GetNumSelectedQDGridItems()
        {
            // Counts selected rows over the view, whose indexes match the displayed rows; on error
            // it logs and returns 0.
            try
            {
                DataView source = ((DataTable)(grid_QD.DataSource)).DefaultView;
            
                int cSelected = 0;
                for(int i = 0; i < source.Count; i++)
                {
                    if(grid_QD.IsSelected(i))
                        ++cSelected;
                }
            
                return cSelected;
            }
            catch (Exception e)
            {
                LogError("QuickDial::GetNumSelectedQDGridItems", 
                    MultiLang.ml.ml_string(592, "Error trying to calculate the number of selected Quick Dial entries."), 
                    Constants.strEX_GENERIC_CAPTION, e);

                return 0;
            }
        }
        //------------------------------------------------------------
        private void Do_Remove()
        {
            // With 5 rows and 2 selected, the 3 unselected rows are copied into a new table. With
            // 0 rows and 0 selected the counts match, and Do_RemoveAll runs.
            try
            {
                // When every row is selected, removal goes through Do_RemoveAll, so the remove-all
                // warning applies.
                if(GetNumSelectedQDGridItems() == ((DataTable)(grid_QD.DataSource)).Rows.Count)
                {
                    Do_RemoveAll();
                    return;
                }

                // Nothing stays selected after removal, so only Add remains enabled.
                EnableButton_Remove(false);
                EnableButton_Edit(false);
                EnableButton_Dial(false);
                EnableButton_Add(true);
            
                // The active grid is reset because the selection refers to rows that are about to
                // disappear.
                m_eActiveGrid = FormModuleQuickDial.Grid.NONE;

                DataTable sourceTable = (DataTable)(grid_QD.DataSource);
                DataView source = sourceTable.DefaultView;
                // Clone copies the columns and the table name but no rows.
                DataTable newTable = sourceTable.Clone();
            
                // View index i matches the grid's displayed row index, so IsSelected works even
                // when the view is sorted.
                for(int i = 0; i < source.Count; i++)
                {
                    if(grid_QD.IsSelected(i) == false)
                    {
                        DataRow row = source[i].Row;
                        DataRow newRow = newTable.NewRow();
                        // ItemArray copies the values, so the new rows do not depend on the old
                        // table.
                        newRow.ItemArray = row.ItemArray;
                        newTable.Rows.Add(newRow);
                    }
                }
            
                // clear m_tableQD
                m_tableQD.Clear();
                // Stow the clone full of the remaining rows
                m_tableQD = newTable.Copy();
                // m_tableQD now refers to a new table, so the grid must be rebound or it would
                // keep showing the old one.
                grid_QD.SetDataBinding(m_tableQD, "");
            
                // The number width is recomputed for the grid that is now bound to the new table.
                Redraw_Grid_QD();
                
                // Saves the remaining rows in their new table order, which follows the grid's
                // sorted view at removal time.
                Persist_QuickDials();
            }
            catch (Exception e)
            {
                LogError("QuickDial::Do_Remove", 
                    MultiLang.ml.ml_string(593, "Error trying to remove the  selected Quick Dial entry."), 
                    Constants.strEX_GENERIC_CAPTION, e);
            }
        }
        //------------------------------------------------------------
        private void Do_RemoveAll()
        {
            try
            {
                // With the warning enabled, cancelling the dialog leaves the list unchanged.
                if(Options.QuickDial.bWarnOnRemoveAll && !ShowDlg_RemoveAllQuickDials())
                    return;

                // No rows will remain, so only Add stays enabled.
                EnableButton_Remove(false);
                EnableButton_Edit(false);
                EnableButton_Dial(false);
                EnableButton_Add(true);

                m_eActiveGrid = FormModuleQuickDial.Grid.NONE;
            
                // Clear keeps the same table object, so the grid binding stays valid and no
                // rebinding is needed, unlike in Do_Remove.
                m_tableQD.Clear();
                Redraw_Grid_QD();
                // With an empty table the stored field is overwritten with an empty string.
                Persist_QuickDials();
            }
            catch (Exception e)
            {
                LogError("QuickDial::Do_RemoveAll", 
                    MultiLang.ml.ml_string(594, "Error trying to remove the all Quick Dial entries."), 
                    Constants.strEX_GENERIC_CAPTION, e);
            }
        }
        //------------------------------------------------------------
        private bool ShowDlg_RemoveAllQuickDials()
        {
            // Returns true to go ahead with removal and false to cancel; with the warning off it
            // returns true at once.
            try
            {
                //check the warning flag
                if(Options.QuickDial.bWarnOnRemoveAll == false)  
                    return true;
                //------------------------------------------------------------
                // Show dialog
                string msg = MultiLang.ml.ml_string(542, "Are you sure you want to remove all Custom Quick Dials?");
                string caption = MultiLang.ml.ml_string(543, "Quick Dial Warning");

                bool bDontAskAgain = false;
                MessageAlert alert = new MessageAlert();
                // The dialog reports the "don't ask again" box through the ref flag, alongside the
                // button result.
                DialogResult result = MessageAlert.Show(msg, caption, MessageBoxButtons.OKCancel, 
                                                            ref bDontAskAgain);

                //---------------------------
                // save dontask flag to ini file
                if(Options.QuickDial.bWarnOnRemoveAll)
                {
                    // The "don't ask again" choice is saved even when the user cancels.
                    if(bDontAskAgain)
                    {
                        // Turns the warning off and saves the option, so later Remove All calls
                        // skip the dialog.
                        Options.QuickDial.bWarnOnRemoveAll = false;
                        Options.QuickDial.Save();
                    }
                }

                // Only OK confirms; Cancel returns false and Do_RemoveAll leaves the list
                // unchanged.
                return result == DialogResult.OK;
            }
            catch (Exception e)
            {
                LogError("QuickDial::ShowDlg_RemoveAllQuickDials", 
                    MultiLang.ml.ml_string(595, "Error trying to display the  - remove the all Quick Dial entries - Dialog Warning."), 
                    Constants.strEX_GENERIC_CAPTION, e);

                // On error false is returned, so Do_RemoveAll treats the dialog as cancelled and
                // removes nothing.
                return false;
            }
        }
        //------------------------------------------------------------
        // Queue functions
        //------------------------------------------------------------        
        private ArrayList GetSelected_QD_Numbers()  
        {
            // Collects only selected rows with a non-empty number, in view order.
            DataView source = ((DataTable)(grid_QD.DataSource)).DefaultView;
            
            // Numbers are taken from column 1 of each view row; rows with an empty number are
            // skipped even when selected.
            ArrayList list = new ArrayList();
            for(int i =0; i<source.Count; i++)
            {
                // Grab the second column, the phone number
                string thisNumber = source[i][1].ToString();
                if(thisNumber.Length > 0)
                {
                    // If the row is selected, queue it
                    if(grid_QD.IsSelected(i))
                        list.Add(thisNumber);
                }
            }
            
            // The list holds number strings only, in displayed order.
            return list;
        }

        //------------------------------------------------------------
        private int GetNumSelectedQDEntries()
        {
            // Same counting as GetNumSelectedQDGridItems but with no exception handling;
            // UpdateButtonActions, the caller, catches and logs.
            DataView source = ((DataTable)(grid_QD.DataSource)).DefaultView;
            
            int cSelected = 0;
            for(int i=0; i<source.Count; i++)
            {
                if(grid_QD.IsSelected(i))
                    ++cSelected;
            }
            
            // 0 when nothing is selected or the table is empty.
            return cSelected;
        }
        //------------------------------------------------------------
        private bool Is_grid_QD_AtMaxSize()
        {
            // Reads through DataSource, which after Do_Remove is the same table as m_tableQD.
            return ((DataTable)(grid_QD.DataSource)).Rows.Count >= MAX_QUICKDIAL_ENTRIES;
        }
        //------------------------------------------------------------
        // Multilanguage
        //------------------------------------------------------------
        private void ml_UpdateControls()
        {
            // Each text comes from the language table by number, with the English text as
            // fallback.
            this.Text = MultiLang.ml.ml_string(242, "FormModule");

            label1.Text = MultiLang.ml.ml_string(244, "Phone Speed Dials");
            // label1 heads the speed dial panel and label3 the quick dial panel.
            label3.Text = MultiLang.ml.ml_string(243, " Custom Quick Dials");

            // Menu item texts are set here, replacing the resource texts set by
            // InitializeComponent.
            menuItem_QD_Add.Text = MultiLang.ml.ml_string(246, "Add...");
            menuItem_QD_Delete.Text = MultiLang.ml.ml_string(64, "Remove");
            menuItem_QD_Dial.Text = MultiLang.ml.ml_string(230, "Dial...");
            menuItem_QD_Edit.Text = MultiLang.ml.ml_string(247, "Edit...");
            menuItem_QD_RemoveAll.Text = MultiLang.ml.ml_string(248, "Remove All");

            // The speed dial menu's only item reuses the Dial text of the action button.
            menuItem_SD_Dial.Text = MultiLang.ml.ml_string(245, "Dial");
        }
    }
}
