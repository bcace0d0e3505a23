/*
 * Shows up to 300 monitored phone extensions, logs each one in to the Selvator call server and
 * keeps each entry's lamp and state current from server events. Extensions come from the directory
 * module (by event or drag), from the list saved under ConsoleData_MonitoredPhones, or from drags
 * within the list. New extensions are queued in m_alPhonesToLogin, and StartLoggingInPhones starts
 * several MonitorNextPhone chains at once; Vapi_OnLoginSecure, SimulatePhoneLogin and the login
 * timers each resume a chain. Login results, phone-state events and call-connection events all
 * write into pl_PhoneList, which the status bar, progress bar, action buttons and context menu
 * then read. Transfer, dial and camp-on are handed to the call-control module, and the SelvatorAPI
 * property must be set before Init so the server event hooks can attach.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using DorbeNor;
using SelvatorErr = DorbeNor.SelvatorErrorCode;

namespace FrontAssistant
{
	/// <summary>
	/// Texts, images and list flags set by the designer in InitializeComponent are replaced at run
	/// time by ml_UpdateControls, Init_LoadImageArrays and Init_LoadUserSettings.
	/// </summary>
	public class FormModulePhones : FormModule
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private ButtonList lbPhoneActions;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu conMenu_PhoneActions;
		private System.Windows.Forms.MenuItem mi_RemovePhone;
		private System.Windows.Forms.MenuItem mi_PhoneDetails;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mi_MarkVIP;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem mi_HideName;
		private System.Windows.Forms.MenuItem mi_ShowVIPsOnly;
		private System.Windows.Forms.ImageList il_SortArrows;
		private System.Windows.Forms.MenuItem mi_ShowVIPsFirst;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mi_RemoveAllPhones;
		private System.Windows.Forms.MenuItem mi_HideOOSPhones;
		private System.Windows.Forms.Timer timer_PhoneLogin;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel pnClient;
		private System.Windows.Forms.Panel pnStatus1;
		private System.Windows.Forms.Label txtStatus1;
		private System.Windows.Forms.Panel pnStatus2;
		private System.Windows.Forms.Label txtStatus2;
		private System.Windows.Forms.Panel pnStatus3;
		private System.Windows.Forms.ProgressBar pbProgress;
		private System.Windows.Forms.MenuItem mi_Transfer;
		private System.Windows.Forms.MenuItem mi_Dial;
		private System.Windows.Forms.MenuItem mi_HideInvalidPhones;
		private System.Windows.Forms.MenuItem mi_PhoneSize_Small;
		private System.Windows.Forms.MenuItem mi_PhoneSize_Medium;
		private System.Windows.Forms.MenuItem mi_PhoneSize_Large;
		private System.Windows.Forms.MenuItem mi_PhoneSize_ExtraLarge;
		private System.Windows.Forms.MenuItem mi_PhoneButtonSize;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel2;
		private PhoneList pl_PhoneList;
		private System.Windows.Forms.Panel panelSort;
		private System.Windows.Forms.Panel panelSearch;
		private System.Windows.Forms.Button bnSortByPhoneState;
		private System.Windows.Forms.Button bnSortByName;
		private System.Windows.Forms.Button bnSortByExtension;
		private System.Windows.Forms.Button bnSortByCallState;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelColorLegend;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.PictureBox pbIdle;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.PictureBox pbAlerting;
		private System.Windows.Forms.PictureBox pbDialing;
		private System.Windows.Forms.PictureBox pbConnected;
		private System.Windows.Forms.PictureBox pbHold;
		private System.Windows.Forms.PictureBox pbOOS;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox pbUnknown;
		private System.Windows.Forms.Timer timer_Blink;
		private System.Windows.Forms.MenuItem mi_PhoneSize_Default;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mi_ShowLastNameFirst;
		private System.Windows.Forms.MenuItem mi_ShowColorLegend;
		private System.Windows.Forms.MenuItem mi_ShowSortBar;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Button bnCloseSortBar;
		private System.Windows.Forms.Button bnCloseColorLegend;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.PictureBox pbVMailOnly;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Timer timer_PhoneLoginStopGracefully;
		private const string m_strSecretPassword = "SECRET_PASSWORD_PLACEHOLDER";
		/// <summary>
		/// Hard cap on list entries: AddPhonesToMonitorList stops adding once the list holds this
		/// many, and ShowDlg_ExceededMaxPhones quotes the figure to the user.
		/// </summary>
		private const int nMAX_PHONES = 300;
		/// <summary>
		/// These three constants are both the starting values and the ceilings that
		/// LoadUserSettings clamps to. The configured timeout itself defaults to 5 seconds there,
		/// so 10 applies only if settings are never loaded or are set higher than 10.
		/// </summary>
		private const int DEFAULT_LOGIN_TIMEOUT_SECS = 10;
		private const int DEFAULT_MAX_LOGIN_ATTEMPTS = 5;
		private const int DEFAULT_MAX_SIMULTANEOUS_LOGINS = 3;
		/// <summary>
		/// Localized once, when the instance is built; the captions are used when
		/// Init_InitializeMembers adds the action buttons and when the legend and sort-bar buttons
		/// are relabelled.
		/// </summary>
		private readonly string STR_DETAILS = MultiLang.ml.ml_string(319, "Details");
		private readonly string STR_CAMP_ON = MultiLang.ml.ml_string(506, "Camp-on");
		private readonly string STR_TRANSFER = MultiLang.ml.ml_string(413, "Transfer");
		private readonly string STR_REMOVE_PHONE = MultiLang.ml.ml_string(288, "Remove Phone");
		private readonly string STR_HIDE_LEGEND = MultiLang.ml.ml_string(787, "Hide Color Legend");
		private readonly string STR_SHOW_LEGEND = MultiLang.ml.ml_string(729, "Show Color Legend");
		private readonly string STR_HIDE_SORT = MultiLang.ml.ml_string(788, "Hide Sort Bar");
		private readonly string STR_SHOW_SORT = MultiLang.ml.ml_string(728, "Show Sort Bar");

		/// <summary>
		/// Rolling counter added to every generated invoke ID so that repeated logins of one
		/// extension get distinct IDs; GetNextInvokeID keeps it within 1..9998.
		/// </summary>
		private uint m_uInvokeID_Offset = 0;
		private SelvatorAPIClient m_vapi = null;
		private FormModuleDirectory m_modDirectory = null;
		private FormModuleCallControl m_modCallControl = null;
		/// <summary>
		/// -1 means follow Options.Global.PanelSize; 0..3 is a fixed size chosen from the context
		/// menu and saved in Options.Phones.nPhoneButtonSize.
		/// </summary>
		private int m_nPhoneButtonSize = -1;
		/// <summary>
		/// Clamped by LoadUserSettings: the seconds before a pending login counts as failed, the
		/// login attempts allowed per phone, and how many login chains StartLoggingInPhones starts
		/// at once.
		/// </summary>
		private int m_nPhoneLoginTimeout = DEFAULT_LOGIN_TIMEOUT_SECS;
		private int m_nMaxLoginAttempts = DEFAULT_MAX_LOGIN_ATTEMPTS;
		private int m_nMultipleLoginAttempts = DEFAULT_MAX_SIMULTANEOUS_LOGINS;
		/// <summary>
		/// True while the login pipeline is running; MonitorNextPhone ends its chain as soon as it
		/// sees this cleared, and ProgressBar_Increment only counts while it is set.
		/// </summary>
		private bool m_bCurrentlyLoggingInPhones = false;
		/// <summary>
		/// One nonce/digest pair is shared by every phone's LoginSecure call. Vapi_OnLoginSecure
		/// fills it from a password challenge, clears it on an invalid-nonce reply, and
		/// Init_InitializeMembers resets it.
		/// </summary>
		private string m_strNonce = "";
		private string m_strDigest = "";
		/// <summary>
		/// The console's own login number, taken from the call-control module. GetFullDID uses its
		/// part before the 'x' as the prefix, and IsConAssLoginPhone uses it to refuse monitoring
		/// that phone.
		/// </summary>
		private string m_strConAssPhone = "";

		/// <summary>
		/// Queue of extensions still to log in. MonitorNextPhone always reads index 0, and the
		/// success, failure and abandon paths remove the entry so that the next call moves on.
		/// </summary>
		private ArrayList m_alPhonesToLogin = new ArrayList();
		/// <summary>
		/// Legend lamp images, in a fixed load order; Init_LoadImageArrays and timer_Blink_Tick
		/// read them by index.
		/// </summary>
		private ArrayList m_alBLF = new ArrayList();

		/// <summary>
		/// Cached result of the call-control module's CanTransfer, refreshed in OnCallSelected and
		/// read when enabling transfer, camp-on and menu items.
		/// </summary>
		private bool m_bCanTransfer = false;
		private bool m_bAlwaysDoImmediateTransfer = false;

		/// <summary>
		/// Each delegate is kept so that Add_VAPI_Hooks subscribes it once only, even when Init
		/// runs again.
		/// </summary>
		private SecureMonitorStartEventHandler	m_evSecureMonitorStartEventHandler	= null;
		private SelvatorEventHandler				m_evSelvatorEventHandler				= null;
		private QueryPhoneConfigEventHandler	m_evOnQueryPhoneConfig				= null;
		private PhoneStateEventHandler			m_evPhoneStateEventHandler			= null;
		private CallConnectionsEventHandler		m_evCallConnectionsEventHandler		= null;

		public AddDirectoryEventHandler OnAddToPhones;

		/// <summary>
		/// Extension from the last phone-list click; an empty string means the click hit no phone,
		/// and most actions check for that before acting.
		/// </summary>
		private string m_strSelectedPhoneExt = "";

		private bool m_bBlinkSolid = true;
		private bool m_bBooting = true;

		private readonly Color color_LIGHT_BLUE	= Color.FromArgb(197,	 218,	 249);
		private readonly Color color_LIGHT_BLUE_2 = Color.FromArgb(105, 139, 236);
		private readonly Color color_HIGHLIGHT_ORANGE	= Color.FromArgb(253, 213,  84);
		private readonly Color color_MS_TAN				= Color.FromArgb(236, 233, 216);

		
		/// <summary>
		/// Texts are localized right after the designer builds the controls. Handlers on the
		/// call-control and directory modules are attached only for the modules that are passed in.
		/// </summary>
		public FormModulePhones(string strName, TEventLog Log, FormModuleDirectory modDirectory, FormModuleCallControl modCallControl)
			: base(strName, Log)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			ml_UpdateControls();
			this.Name			= strName;
			m_vapi				= null;
			m_modDirectory		= modDirectory;
			m_modCallControl	= modCallControl;
			
			if( m_modCallControl != null )
			{
				m_modCallControl.OnCallDblClicked	+= new CallControlEvent(OnCallDblClicked);
				m_modCallControl.OnCallSelected		+= new CallControlEvent(OnCallSelected);
			}
			
			if( m_modDirectory != null )
			{
				m_modDirectory.OnAddToPhones			+= new AddDirectoryEventHandler(OnAddPhones);
				m_modDirectory.OnDirectoryLoadComplete	+= new DirectoryLoadEventHandler(OnDirectoryLoad);
			}
		}

		/// <summary>
		/// Must be assigned before Init, because Add_VAPI_Hooks subscribes to the client's events
		/// only when this is non-null.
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
		/// Chooses the phone entry size. A per-module choice (m_nPhoneButtonSize 0..3) is cast
		/// straight to ButtonSize; otherwise the global panel size decides. Afterwards the size
		/// menu's check marks are synced.
		/// </summary>
		private void _ApplyContentSize()
		{
			if( m_nPhoneButtonSize >= 0 )
			{
				pl_PhoneList.ButtonSize = (ButtonSize)m_nPhoneButtonSize;
			}
			else
			{
				// A PanelSize value outside 0..3 matches no case and leaves the current ButtonSize
				// as it was.
				switch( Options.Global.PanelSize )
				{
					case 0:
					{					
						pl_PhoneList.ButtonSize = ButtonSize.SMALL;
						break;
					}
					case 1:
					{					
						pl_PhoneList.ButtonSize = ButtonSize.MEDIUM;
						break;
					}
					case 2:
					{					
						pl_PhoneList.ButtonSize = ButtonSize.LARGE;
						break;
					}
					case 3:
					{					
						pl_PhoneList.ButtonSize = ButtonSize.EXTRA_LARGE;
						break;
					}
				}
			}

			// For m_nPhoneButtonSize in -1..3 exactly one size item ends up checked; for example,
			// 2 checks only Large.
			mi_PhoneSize_Default.Checked	= (m_nPhoneButtonSize < 0);
			mi_PhoneSize_Small.Checked		= (m_nPhoneButtonSize == 0);
			mi_PhoneSize_Medium.Checked		= (m_nPhoneButtonSize == 1);
			mi_PhoneSize_Large.Checked		= (m_nPhoneButtonSize == 2);
			mi_PhoneSize_ExtraLarge.Checked	= (m_nPhoneButtonSize == 3);
		}

		/// <summary>
		/// Applies the global panel style and size to the action bar, then re-applies the phone
		/// entry size. Called from DoLoad and again from OnOptionsChanged.
		/// </summary>
		private void _UpdateUI()
		{	
			float		 fSize	= 0f;

			switch( Options.Global.PanelStyle )
			{
				case 0:
				case 1:
				{
					lbPhoneActions.ShowImage	= true;
					lbPhoneActions.ShowText		= false;
					break;
				}
				case 2:
				{
					lbPhoneActions.ShowImage	= false;
					lbPhoneActions.ShowText		= true;
					break;
				}
				case 3:
				{
					lbPhoneActions.ShowImage	= true;
					lbPhoneActions.ShowText		= true;
					break;
				}
			}

			// Picture-only panel style always uses the Extra Large size; all other styles use the Phone List Size
			int nSize	= Options.Global.PanelStyle != 1 ? Options.Global.PanelSize : 3;

			// Example: PanelStyle 1 with PanelSize 0 takes case 3, giving 24x24 images, 36-pixel
			// rows and a 16pt font, while PanelStyle 2 with PanelSize 0 gives 16x16 images,
			// 22-pixel rows and 10pt.
			switch( nSize )
			{
				case 0:		// Small
				{
					lbPhoneActions.ImageHeight	= 16;
					lbPhoneActions.ImageWidth	= 16;
					lbPhoneActions.ItemHeight	= 22;
					fSize						= 10f;
					break;
				}
				case 1:		// Medium
				{
					lbPhoneActions.ImageHeight	= 18;
					lbPhoneActions.ImageWidth	= 18;
					lbPhoneActions.ItemHeight	= 28;
					fSize						= 11f;
					break;
				}
				case 2:		// Large
				{
					lbPhoneActions.ImageHeight	= 22;
					lbPhoneActions.ImageWidth	= 22;
					lbPhoneActions.ItemHeight	= 32;
					fSize						= 12f;
					break;
				}
				case 3:		// Extra Large
				{
					lbPhoneActions.ImageHeight	= 24;
					lbPhoneActions.ImageWidth	= 24;
					lbPhoneActions.ItemHeight	= 36;
					fSize						= 16f;
					break;
				}
			}
			
			// The font is rebuilt on every call from the size chosen above. If nSize matches no
			// case, fSize stays 0.
			lbPhoneActions.Font	= new Font("Tahoma", fSize, FontStyle.Bold);
			_ApplyContentSize();
		}
		
		/// <summary>
		/// Attaches the four server event handlers. Each attach is guarded by its stored delegate
		/// being null, so calling this again adds no duplicate subscriptions; with no client set it
		/// does nothing.
		/// </summary>
		private void Add_VAPI_Hooks()
		{
			try
			{
				if( m_vapi != null )
				{
					if( m_evSecureMonitorStartEventHandler == null )
					{
						m_evSecureMonitorStartEventHandler	= new SecureMonitorStartEventHandler(Vapi_OnLoginSecure);
						m_vapi.OnLoginSecure				+= m_evSecureMonitorStartEventHandler;
					}

					if( m_evSelvatorEventHandler == null )
					{
						m_evSelvatorEventHandler	= new SelvatorEventHandler(Vapi_OnLogout);
						m_vapi.OnLogout			+= m_evSelvatorEventHandler;
					}
					
					if( m_evPhoneStateEventHandler == null )
					{
						m_evPhoneStateEventHandler	= new PhoneStateEventHandler(Vapi_OnPhoneStateEvent);
						m_vapi.OnPhoneStateEvent	+= m_evPhoneStateEventHandler;
					}
					
					if( m_evCallConnectionsEventHandler == null )
					{
						m_evCallConnectionsEventHandler	= new CallConnectionsEventHandler(Vapi_OnCallConnectionEvent);
						m_vapi.OnCallConnectionEvent	+= m_evCallConnectionsEventHandler;
					}
				}
			}
			catch(Exception exThrown)
			{
				string	strSource		= "Phones::Add_VAPI_Hooks()";
				string	strMessage		= MultiLang.ml.ml_string(510, "Error: Could not add VAPI Hooks.");
				
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}			
		}

		/// <summary>
		/// Adds a batch of extensions, skipping those already shown and stopping at nMAX_PHONES.
		/// Returns the numbers actually added (possibly rewritten by AddPhoneToMonitorList), which
		/// callers queue for login; returns null if anything throws.
		/// </summary>
		private ArrayList AddPhonesToMonitorList(ArrayList alExtensions)
		{
			try
			{
				ArrayList alAdded	= new ArrayList();

				pl_PhoneList.BeginUpdate();

				// Example: with 298 phones shown and 5 dropped, the warning appears (as the bulk
				// form, since Count > 1) and only 2 are added before the cap check below breaks
				// the loop.
				if( (pl_PhoneList.Items.Count + alExtensions.Count) > nMAX_PHONES )
					ShowDlg_ExceededMaxPhones(alExtensions.Count > 1);

				for( int n = 0; n < alExtensions.Count; n++ )
				{
					string strExt	= (string)alExtensions[n];

					if( pl_PhoneList.IsCurrentlyMonitored(strExt) == false )
					{
						// The cap is rechecked per item because each successful add grows
						// Items.Count.
						if( pl_PhoneList.Items.Count >= nMAX_PHONES )
						{
							break;
						}

						string strAdded	= AddPhoneToMonitorList(strExt);
						if( strAdded != null )
						{
							alAdded.Add(strAdded);
						}
					}
				}
				// EndUpdate balances the BeginUpdate above and Invalidate repaints once for the
				// whole batch.
				pl_PhoneList.EndUpdate();
				pl_PhoneList.Invalidate();

				LogDebug("Leave");
			
				return alAdded;
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::AddPhonesToMonitorList()";
				string	strMessage	= MultiLang.ml.ml_string(524, "Failed to add phones to the monitor list.");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
				
				// The catch must also end the update, or the list would stay suspended after a
				// failure.
				pl_PhoneList.EndUpdate();

				return null;
			}
		}

		private string AddPhoneToMonitorList(string strExt)
		{
			return AddPhoneToMonitorList(strExt, false);
		}

		/// <summary>
		/// Adds one extension if the directory knows it; an unknown extension returns null and is
		/// skipped without a message. bVIP comes from the saved list's T flag.
		/// </summary>
		private string AddPhoneToMonitorList(string strExt, bool bVIP)
		{
			try
			{
				LogDebug("Enter", true, strExt, bVIP);
				
				TDirectoryEntry ent	= m_modDirectory.LookUpDirectoryEntryByExt(strExt);
				if( ent != null )
				{					
					// Change DIDxExt from xx12345x12345 to xx12345 (if enabled)
					if( Options.Global.UseFullDID )
					{
						// Example: "88204x204" splits into "88204" and "204"; the first part ends
						// with the second, so only "88204" is kept as the list key.
						string[]	aPhoneParts	= strExt.Split('x');
						if( aPhoneParts[0].EndsWith(aPhoneParts[1]) )
						{
							strExt	= aPhoneParts[0];
						}
					}

					// A negative result from AddPhone counts as not added. The possibly shortened
					// number is returned because it becomes the login-queue key.
					if( pl_PhoneList.AddPhone(strExt, ent.strFirstName, ent.strLastName, bVIP) >= 0 )
						return strExt;
					else
						return null;
				}
				else
				{
					return null;
				}

			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::AddPhoneToMonitorList()";
				string	strMessage	= MultiLang.ml.ml_string(525, "Failed to add specific phone to the monitor list.");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
				
				return null;
			}
		}



		#region ButtonList events
		private void bnCloseColorLegend_Click(object sender, System.EventArgs e)
		{
			Do_ShowColorLegend(false);
		}
		
		/// <summary>
		/// Draws a two-pixel light-blue frame: one rectangle on the clip bounds and a second
		/// shifted up and left by one pixel.
		/// </summary>
		private void bnCloseColorLegend_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SolidBrush brush			= new SolidBrush(color_LIGHT_BLUE);
			Pen pen						= new Pen(brush, 1.0F);
			
			Rectangle rBorder			= new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
			e.Graphics.DrawRectangle(pen, rBorder);
			
			rBorder.Offset(-1, -1);
			e.Graphics.DrawRectangle(pen, rBorder);
		}
		
		private void bnCloseSortBar_Click(object sender, System.EventArgs e)
		{
			Do_ShowSortBar(false);
		}

		private void bnCloseSortBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SolidBrush brush			= new SolidBrush(color_LIGHT_BLUE);
			Pen pen						= new Pen(brush, 1.0F);
			
			Rectangle rBorder			= new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
			e.Graphics.DrawRectangle(pen, rBorder);
			
			rBorder.Offset(-1, -1);
			e.Graphics.DrawRectangle(pen, rBorder);
		}

		/// <summary>
		/// Handles all four sort buttons. ImageIndex holds the arrow: -1 unsorted, 0 ascending, 1
		/// descending. A second click on the active button flips 0 and 1 through Math.Abs(i - 1); a
		/// click on another button resets the others through ChangeButtonArrows and starts
		/// ascending. SortBy receives the button's Name and true for ascending.
		/// </summary>
		private void SortButtonClicked(object sender, System.EventArgs e)
		{
			try
			{
				// Determine which button the user clicked
				if( ((Button)sender).ImageIndex != -1 )	// Button pressed was previously sorted
					((Button)sender).ImageIndex	= Math.Abs(((Button)sender).ImageIndex - 1);
				else									// Button pressed was not previousely sorted
					ChangeButtonArrows(sender);		
				
				// Perform the sorting by the desired column in ascending order
				pl_PhoneList.SortBy(((Button)sender).Name, ((Button)sender).ImageIndex == 0);
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::SortButtonClicked()";
				string	strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		/// <summary>
		/// Clears the arrow on the three other sort buttons and sets their alignment. The extension
		/// and phone-state buttons switch to MiddleRight when they become active; the name button's
		/// own alignment is left as it was.
		/// </summary>
		private void ChangeButtonArrows(object sender)
		{
			try
			{
				Button button	= (Button)sender;
				// Set all the Buttons to a neutral ImageIndex
				// Set the other two buttons to a neutral position
				if( button == bnSortByExtension )
				{
					bnSortByName.ImageIndex			= -1;
					bnSortByCallState.ImageIndex	= -1;
					bnSortByPhoneState.ImageIndex	= -1;
					bnSortByExtension.TextAlign		= ContentAlignment.MiddleRight;
					bnSortByCallState.TextAlign		= ContentAlignment.MiddleCenter;
					bnSortByPhoneState.TextAlign	= ContentAlignment.MiddleCenter;
				}
				else if( button == bnSortByName )
				{
					bnSortByExtension.ImageIndex	= -1;
					bnSortByCallState.ImageIndex	= -1;
					bnSortByPhoneState.ImageIndex	= -1;
					bnSortByExtension.TextAlign		= ContentAlignment.MiddleCenter;
					bnSortByCallState.TextAlign		= ContentAlignment.MiddleCenter;
					bnSortByPhoneState.TextAlign	= ContentAlignment.MiddleCenter;
				}
				else if( button == bnSortByCallState )
				{
					bnSortByName.ImageIndex			= -1;
					bnSortByExtension.ImageIndex	= -1;
					bnSortByPhoneState.ImageIndex	= -1;
					bnSortByCallState.TextAlign		= ContentAlignment.MiddleCenter;
					bnSortByPhoneState.TextAlign	= ContentAlignment.MiddleCenter;
					bnSortByExtension.TextAlign		= ContentAlignment.MiddleCenter;
				}
				else
				{
					bnSortByName.ImageIndex			= -1;
					bnSortByExtension.ImageIndex	= -1;
					bnSortByCallState.ImageIndex	= -1;
					bnSortByPhoneState.TextAlign	= ContentAlignment.MiddleRight;
					bnSortByCallState.TextAlign		= ContentAlignment.MiddleCenter;
					bnSortByExtension.TextAlign		= ContentAlignment.MiddleCenter;
				}
				// Set the sort by button to an ascending sort order
				button.ImageIndex = 0;
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::ChangeButtonArrows()";
				string	strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		#endregion


		private void ClearSelectedPhone()
		{
			m_strSelectedPhoneExt	= "";

			EnablePhoneActions(false);
		}


		/// <summary>
		/// Shows the incoming caller's number in the second status pane only while the extension is
		/// ringing. Any other call state clears that pane.
		/// </summary>
		private void DisplayCallerID(string strExt)
		{
			if( pl_PhoneList.GetCallState(strExt) == eCallState.Ringing )
			{
				string strCallerID	= pl_PhoneList.GetIncomingCallerID(strExt);
				strCallerID			= Utils.NumberToPhone(strCallerID);
				// An empty caller ID gives an empty message rather than a bare "Incoming Call
				// From:" label.
				string strMessage	= strCallerID != "" ? MultiLang.ml.ml_string(527, "Incoming Call From: ") + strCallerID : "";

				txtStatus2.Text		= strCallerID != "" ? MultiLang.ml.ml_string(527, "Incoming Call From: ") + strCallerID : "";
				PrintStatus2(strMessage);
			}
			else
			{
				HideCallerID();
			}
		}


		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Camp-on needs all three conditions: the selected phone is busy, the cached transfer flag
		/// is set, and call control still allows a transfer at this moment. The phone's monitor ID
		/// is passed along so call control can match later events.
		/// </summary>
		private void Do_CampOn()
		{
			try
			{
				if(		(pl_PhoneList.IsBusy(m_strSelectedPhoneExt) == true) 
					&&	(m_bCanTransfer == true) 
					&&	(m_modCallControl.CanTransfer() == true) )
				{
					m_modCallControl.CampOn(m_strSelectedPhoneExt, pl_PhoneList.GetMonitorID(m_strSelectedPhoneExt));
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::Do_CampOn()";
				string	strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		/// <summary>
		/// Dials the selected extension only when it is in service and call control can place a
		/// call.
		/// </summary>
		private void Do_Dial()
		{
			if( pl_PhoneList.IsInService(m_strSelectedPhoneExt) == true && m_modCallControl.CanMakeCall() == true )
			{
				m_modCallControl.MakeCall(m_strSelectedPhoneExt);
			}
		}

		/// <summary>
		/// When the warning option is on and the user cancels, nothing changes.
		/// </summary>
		private void Do_RemoveAllPhones()
		{
			if( Options.Phones.bWarnOnRemoveAllPhones == true )
			{
				if( ShowDlg_RemoveAllPhones() == false )
					return;
			}

			// Logins are stopped first so that no queued login restarts for phones being removed.
			// The list is then emptied and the now-empty list is saved.
			StopLoggingInPhones();
			UnMonitorAllPhones();
			Persist_MonitoredPhones();
		}

		/// <summary>
		/// Removes every selected phone, logging each one out, and saves the list. Removing them
		/// all asks for confirmation when that warning is enabled.
		/// </summary>
		private void Do_RemoveSelectedPhone()
		{
			try
			{
				ArrayList alSelectedPhones	= pl_PhoneList.GetSelectedExtensions();
				if( alSelectedPhones.Count > 0 )
				{
					if( alSelectedPhones.Count == pl_PhoneList.Items.Count )
					{ 
						if( Options.Phones.bWarnOnRemoveAllPhones == true )
						{ 
							if( ShowDlg_RemoveAllPhones() == false )
								return;
						} 
					}

					for( int item = 0; item < alSelectedPhones.Count; item++ )
					{
						string strExt	= alSelectedPhones[item].ToString();
						string strDevice	= pl_PhoneList.GetDevice(strExt);
						// The logout invoke ID is the formatted extension itself, for example
						// "204" gives 204, with no padding or counter as in GetNextInvokeID.
						uint uInvokeID		= Convert.ToUInt32(FormatExtForInvokeID(strExt));

						// A phone the console phone already monitors is not logged out, since that
						// monitor also serves the console.
						if( IsAlreadyMonitoredByConAssPhone(strExt) == false )
						{
							Vapi_PhoneLogout(strDevice, uInvokeID);
						}

						pl_PhoneList.RemoveButton(strExt);

						PrintStatus(strExt + " " + MultiLang.ml.ml_string(531, "removed successfully"));
					}
					
					// With no VIPs left, VIP-only mode is switched off and saved so that the list
					// does not go blank.
					if( pl_PhoneList.GetVipCount() <= 0 )
					{
						mi_ShowVIPsOnly.Checked			= false;
						pl_PhoneList.bShowVipsOnlys		= false;
						Options.Phones.bListVIPsOnly	= false;
						Options.Phones.Save();
					}

					ClearSelectedPhone();
					Persist_MonitoredPhones();

					pl_PhoneList.Refresh();
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::Do_RemoveSelectedPhone()";
				string	strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		private void Do_ShowColorLegend(bool bShow)
		{
			panelColorLegend.Visible		= bShow;
			mi_ShowColorLegend.Checked		= bShow;
			Options.Phones.bShowLegend		= bShow;
			Options.Phones.Save();

			// The blink timer runs only while the legend is visible, since it only animates the
			// legend's alerting lamp.
			timer_Blink.Enabled				= bShow;

			// Set the label on the Legend button of the Phone Actions Bar
			if( bShow == false )
				lbPhoneActions.ChangeButtonCaption(5, STR_SHOW_LEGEND);
			else
				lbPhoneActions.ChangeButtonCaption(5, STR_HIDE_LEGEND);

			lbPhoneActions.Refresh();
		}

		private void Do_ShowPhoneDetails()
		{
			try
			{

				if( m_strSelectedPhoneExt != null && m_strSelectedPhoneExt.Length > 0 )
				{
					m_modDirectory.Do_ShowDirectoryEntry(m_strSelectedPhoneExt);
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::Do_ShowPhoneDetails()";
				string	strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}


		private void Do_ShowSortBar(bool bShow)
		{
			panelSort.Visible				= bShow;
			mi_ShowSortBar.Checked			= bShow;
			Options.Phones.bShowSortBar		= bShow;
			Options.Phones.Save();

			// Set the label on the Sort button of the Phone Actions Bar
			if( bShow == false )
				lbPhoneActions.ChangeButtonCaption(3, STR_SHOW_SORT);
			else
				lbPhoneActions.ChangeButtonCaption(3, STR_HIDE_SORT);

			lbPhoneActions.Refresh();
		}

		/// <summary>
		/// Maps the requested action to a call-control transfer type; unmatched actions fall back
		/// to SUPERVISED. Nothing happens unless both the cached flag and call control allow a
		/// transfer.
		/// </summary>
		private void Do_Transfer(eDblClickAction_Phones Action, bool bShowDlg)
		{
			try
			{
				if( m_bCanTransfer == true && m_modCallControl.CanTransfer() == true )
				{
					TDirectoryEntry	ent				= m_modDirectory.LookUpDirectoryEntryByExt(m_strSelectedPhoneExt);
					// A directory entry whose user OID is non-null but empty marks a
					// voice-mail-only user; a missing entry or a null OID does not.
					bool			bIsVMailOnlyUser	=	ent != null && ent.strUserOid != null && ent.strUserOid.Length == 0;
					eCallControlTransfer	eAction		=	eCallControlTransfer.SUPERVISED;

					switch( Action )
					{
						case eDblClickAction_Phones.IMMEDIATE_TRANSFER:		eAction = eCallControlTransfer.IMMEDIATE;	break;
						case eDblClickAction_Phones.SUPERVISED_TRANSFER:	eAction = eCallControlTransfer.SUPERVISED;	break;
						case eDblClickAction_Phones.INTERCOM_TRANSFER:		eAction = eCallControlTransfer.INTERCOM;	break;
						case eDblClickAction_Phones.VM_TRANSFER:			eAction = eCallControlTransfer.VOICEMAIL;	break;
						default:											eAction = eCallControlTransfer.SUPERVISED;	break;
					}

					// Voice-mail-only users always get VOICEMAILONLY, whatever action was asked
					// for.
					if( bIsVMailOnlyUser == true )
					{
						eAction	= eCallControlTransfer.VOICEMAILONLY;
					}

					m_modCallControl.Transfer(eAction, bShowDlg, m_strSelectedPhoneExt);
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::Do_Transfer()";
				string	strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}		
		
		
		/// <summary>
		/// Runs the double-click action configured separately for in-service and out-of-service
		/// phones.
		/// </summary>
		private void DoDefaultDblClickAction()
		{
			try
			{
				LogDebug("Enter");

				if( pl_PhoneList.IsOOS(m_strSelectedPhoneExt) == false )
				{
					// In-service codes: 0 details, 1 remove, 2 dial, 3..6 transfer types; any
					// other value dials.
					switch( Options.Phones.nDefaultDBLClick_InService )
					{
						case 0:		// View Details
						{
							Do_ShowPhoneDetails();
							break;
						}
						case 1:		// Remove Phone
						{
							Do_RemoveSelectedPhone();
							break;
						}
						case 2:		// Dial
						{	
							Do_Dial();
							break;
						}
						case 3:	// Immediate			
						case 4:	// Supervised			
						case 5:	// Intercom			
						case 6:	// Voice Mail
						{
							// The option number is cast straight to the enum, so codes 3..6 rely
							// on the enum's numeric values for the four transfer kinds.
							Do_Transfer( 
										(eDblClickAction_Phones)Options.Phones.nDefaultDBLClick_InService
										, Options.Phones.bShowTransferDlg
										);
							break;
						}
						default:
						{
							Do_Dial();
							break;
						}
					}
				}
				else	// Phone is disabled
				{
					// Out-of-service phones only support remove (1); every other code shows
					// details.
					switch( Options.Phones.nDefaultDBLClick_OOS )
					{
						case 1:
						{
							Do_RemoveSelectedPhone();
							break;
						}
						case 0:		// Show Details
						default:
						{
							Do_ShowPhoneDetails();
							break;
						}
					}
				}

				LogDebug("Leave");
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::DoDefaultDblClickAction()";
				string	strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}


		/// <summary>
		/// Buttons and images must exist before the user settings are applied, and _UpdateUI then
		/// sizes the bar from those settings.
		/// </summary>
		private void DoLoad()
		{
			Init_InitializeMembers();
			Init_LoadUserSettings();	// Load local settings

			_UpdateUI();
		}


		private void EnableButton_CampOn(bool bEnable)
		{
			lbPhoneActions.EnableButton(4, bEnable);
		}
		
		private void EnableButton_Details(bool bEnable)
		{
			lbPhoneActions.EnableButton(2, bEnable);
		}
		
		private void EnableButton_Legend(bool bEnable)
		{
			lbPhoneActions.EnableButton(5, bEnable);
		}
		
		/// <summary>
		/// Beyond enabling, the caption switches to the plural form when more than one phone is
		/// selected.
		/// </summary>
		private void EnableButton_RemovePhone(bool bEnable)
		{
			lbPhoneActions.EnableButton(0, bEnable);

			int nMultipleSelection			=	pl_PhoneList.GetSelectedExtensions().Count;
			string strRemovePhones			=	MultiLang.ml.ml_string(572, "Remove Phones");
			string strRemovePhone			=	MultiLang.ml.ml_string(288, "Remove Phone");
			lbPhoneActions.ChangeButtonCaption(0, nMultipleSelection > 1 ? strRemovePhones : strRemovePhone);
		}

		private void EnableButton_Sort(bool bEnable)
		{
			lbPhoneActions.EnableButton(3, bEnable);
		}
		
		private void EnableButton_Transfer(bool bEnable)
		{
			lbPhoneActions.EnableButton(1, bEnable);
		}
		
		private void EnablePhoneActions(bool bEnable)
		{
			EnableButton_Transfer(bEnable);
			EnableButton_CampOn(bEnable);
			EnableButton_Details(bEnable);
			EnableButton_RemovePhone(bEnable);
		}

		/// <summary>
		/// In short-extension mode, keeps the last N digits, where N is the directory's extension
		/// length. Example: N = 4 and "8812204" gives "2204"; a string shorter than N is returned
		/// whole. Full-DID mode returns the input unchanged.
		/// </summary>
		public string ExtractExtension(string strDevice)
		{
			if( Options.Global.UseFullDID == false )
			{
				int nExtLength	= m_modDirectory.GetExtensionLength();
				return strDevice.Length >= nExtLength ? strDevice.Substring(strDevice.Length - nExtLength, nExtLength) : strDevice;
			}
			else
			{
				return strDevice;
			}
		}
		
		/// <summary>
		/// Builds the digit string behind invoke IDs: the 'x' separators are removed and the last
		/// six characters kept. Example: "88204x204" becomes "88204204", then "204204".
		/// </summary>
		private string FormatExtForInvokeID(string strExt)
		{
			string strFormatted	= strExt;
			
			if(strFormatted.Contains("x"))
			{
				strFormatted	= strExt.Replace("x", "");
			}
			
			if(strFormatted.Length > 6)
				strFormatted	= strFormatted.Substring(strFormatted.Length - 6, 6);

			return strFormatted;
		}

		public string GetExtensionFromMonitorID(uint uID)
		{
			return pl_PhoneList.GetExtension(uID);
		}
		
		/// <summary>
		/// Builds the number a monitored phone logs in with. In short mode it takes the console
		/// login number up to its first 'x' or 'X' and appends "x" plus the extension; for example,
		/// console "88100x100" and extension "204" give "88100x204".
		/// </summary>
		public string GetFullDID(string strExt)
		{
			if( Options.Global.UseFullDID == false )
			{
				// Monitored phones need to be prepended with the Console Assistant Login DID
				string strPrepend		= m_strConAssPhone;
				
				// With no 'x' in the console number, the whole number is used as the prefix.
				int nPosX				= strPrepend.ToUpper().IndexOf('X');
				if( nPosX >= 0 )
					strPrepend			= m_strConAssPhone.Substring(0, nPosX);
				
				return strPrepend + "x" + strExt;
			}
			else
			{
				return strExt;
			}
		}
		
		/// <summary>
		/// Invoke ID = formatted extension right-padded with zeros to nine digits, plus the rolling
		/// offset. Example: "204" becomes "204000000", and with offset 7 the result is 204000007.
		/// Six digits at most keeps the sum below uint's range.
		/// </summary>
		private uint GetNextInvokeID(string strExt)
		{
			m_uInvokeID_Offset++;

			// The offset counts 1..9998: reaching 9999 resets it to 1.
			if(m_uInvokeID_Offset >= 9999)
				m_uInvokeID_Offset		= 1;

			string strFormatted = FormatExtForInvokeID(strExt);
			
			strFormatted = strFormatted.PadRight(9, '0');
			
			uint uInvokeID = Convert.ToUInt32(strFormatted);
			uInvokeID += m_uInvokeID_Offset;

			return uInvokeID;
		}

		private void HideCallerID()
		{
			PrintStatus2("");
		}


		/***************************************
		 * Initialization routines			   *
		 **************************************/
		
		public override bool Init(string strInitParams)
		{
			// The base class is initialised first. The event hooks are then attached before
			// DoLoad, so any server events that follow already have handlers.
			bool bRet = base.Init(strInitParams);
			
			LogDebug("Enter", true, strInitParams);

			Add_VAPI_Hooks();
			DoLoad();

			m_bBooting		 = false;

			// Reconnecting only logs here; the monitored list is loaded when the directory reports
			// its initial load (OnDirectoryLoad).
			if( IsReconnecting == true )
			{
				LogDebug("Reconnecting to the Call Agent server. Re-initiating phone logins.");
			}
			
			return bRet;
		}

		/// <summary>
		/// Loads images, creates the action buttons, resets the selection and status panes, and
		/// takes the console phone number and cleared nonce/digest that login needs.
		/// </summary>
		private void Init_InitializeMembers()
		{
			try
			{
				Init_LoadImageArrays();
				
				// Load the button images
				lbPhoneActions.AddButton(STR_REMOVE_PHONE, 0, 0);
				// The IDs 0, 1, 4 and 2 are the ones lbPhoneActions_OnButtonClick switches on and
				// the EnableButton_* helpers pass. The matching slots in the action image list
				// hold the remove, transfer and details pictures, and slot 4 reuses the transfer
				// picture.
				lbPhoneActions.AddButton(STR_TRANSFER, 1, 1);
				lbPhoneActions.AddButton(STR_CAMP_ON, 4, 4);
				lbPhoneActions.AddButton(STR_DETAILS, 2, 2);

				// Clearing the selection also disables the phone actions until a phone is clicked.
				ClearSelectedPhone();
				PrintStatus("");
				PrintStatus2("");
				// GetFullDID and IsConAssLoginPhone depend on this value, so it must be set before
				// any login starts.
				m_strConAssPhone	= m_modCallControl.LoginPhone;
				m_strDigest			= "";
				m_strNonce			= "";
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::Init_InitializeMembers()";
				string	strMessage	= MultiLang.ml.ml_string(508, "An unexpected Error occurred.");
				LogDebug(strSource, MultiLang.ml.ml_string(509, "Exception"), exThrown);
				
				strMessage			= strSource + ": " + strMessage;

				// Setup failures are shown in a message box as well as logged, unlike most
				// handlers here, which only log.
				MessageBox.Show(strMessage, Constants.strEX_GENERIC_CAPTION);

				LogError(strMessage);
			}
		}


		/// <summary>
		/// Replaces whatever image lists the designer stored with images fetched by module name.
		/// m_alBLF is later read by index, so the load order is part of the contract.
		/// </summary>
		private void Init_LoadImageArrays()
		{
			pl_PhoneList.ImageArray.Clear();
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledgray.png")			);
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledblue.png")			);
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledblack.png")			);
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledyellow.png")		);
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledred.png")			);
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledwhite.png")			);
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".leddarkgreen.png")		);
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledunknown1.png")		);
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledvip.png")			);	// VIP
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledVMailOnly.png")		);	// VMail Only User
			pl_PhoneList.ImageArray.Add( ImageMgr.GetImage(this.Name + ".ledVMailOnly_White.png"));	// VMail Only User highlighted
            pl_PhoneList.ImageArray.Add(ImageMgr.GetImage(this.Name + ".ledQ.png"));	// "Q" (Queue)
            pl_PhoneList.ImageArray.Add(ImageMgr.GetImage(this.Name + ".ledH.png"));	// "H" (Hunt Group)
            pl_PhoneList.ImageArray.Add(ImageMgr.GetImage(this.Name + ".ledN.png"));	// "N" (Number Plan)

			lbPhoneActions.ImageArray.Clear();
			lbPhoneActions.ImageArray.Add(	ImageMgr.GetImage(this.Name + ".removephone.png")	);	// Remove Phone
			lbPhoneActions.ImageArray.Add(	ImageMgr.GetImage(this.Name + ".transfer.png")		);	// Transfer
			lbPhoneActions.ImageArray.Add(	ImageMgr.GetImage(this.Name + ".details.png")		);	// Details
			lbPhoneActions.ImageArray.Add(	ImageMgr.GetImage(this.Name + ".sort.png")			);	// Sort
			lbPhoneActions.ImageArray.Add(	ImageMgr.GetImage(this.Name + ".transfer.png")		);	// Camp On

			// Load the LEDs for the legend
			m_alBLF.Clear();
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".ledgray.png"		));
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".ledblue.png"		));
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".ledblack.png"		));
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".ledyellow.png"		));
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".ledred.png"		));
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".ledwhite.png"		));
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".leddarkgreen.png"	));
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".ledunknown1.png"	));
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".ledvip.png"		));		// VIP
			m_alBLF.Add(ImageMgr.GetImage(this.Name + ".ledVMailOnly.png"	));		// VMail Only User

			// The legend lamps: idle uses black, alerting and dialing share yellow, connected dark
			// green, hold blue, unknown the unknown lamp, and voice-mail-only its own image.
			pbIdle.Image		= (Image)m_alBLF[2];
			pbAlerting.Image	= (Image)m_alBLF[3];
			pbDialing.Image		= (Image)m_alBLF[3];
			pbConnected.Image	= (Image)m_alBLF[6];
			pbHold.Image		= (Image)m_alBLF[1];
			pbUnknown.Image		= (Image)m_alBLF[7];
			pbVMailOnly.Image	= (Image)m_alBLF[9];

			// The out-of-service lamp is a grayscale copy of the gray lamp rather than a separate
			// image.
			Image ImgNormal		= Utils.CreateGrayscaledBitmap((Image)m_alBLF[0]);
			pbOOS.Image			= ImgNormal;
		}

		/// <summary>
		/// Reads the saved list from the directory database field and rebuilds pl_PhoneList from
		/// it. The entries that were added are queued, and login starts if it is not already
		/// running. A read error or an empty field leaves the list untouched.
		/// </summary>
		private void Init_LoadMonitoredPhoneList()
		{
			string	strSource	= LogDebug("Enter");
			
			PortalSDKOptions agent_options	= new PortalSDKOptions(strSource, MultiLang.ml.ml_string(523, "Failed to load the list of monitored phones."));
			agent_options.ShowErrorDialog	= true;
			// An invalid-ID error from the read is suppressed; it still sets ExceptionThrown,
			// which ends the method below.
			agent_options.SupressError		= PortalExceptionCodes.Code.InvalidID.ToString();

			string	strMonitorList	= m_modDirectory.DBAgent_ReadField(ref agent_options, "ConsoleData_MonitoredPhones");
			LogDebug(strSource, "Loading ConsoleData_MonitoredPhones " + strMonitorList);
			
			if(agent_options.ExceptionThrown == true)
			{
				LogDebug(strSource, "Leave. Error");
				return;
			}

			if(		strMonitorList		!= null
				&&	strMonitorList.Length > 0	)	
			{
				try
				{
					pl_PhoneList.BeginUpdate();
					// The list is cleared first, so a reload replaces the phones rather than
					// adding to them.
					pl_PhoneList.Items.Clear();

					char[]		ch			= new char[]{';'};
					// Stored form is "ext,flag" records joined by ';', with flag "T" meaning VIP.
					// For example, "88204x204,T;88205x205,F" yields one VIP and one ordinary
					// phone.
					string[]	aPhoneList	= strMonitorList.Split(ch);
					ArrayList	alExtensions	= new ArrayList();

					for( int n = 0; n < aPhoneList.Length; n++ )
					{
						string strPhoneRecord	= aPhoneList[n];
						ch						= new char[]{','};
						string[] strRecordData	= strPhoneRecord.Split(ch);

						// The first record with fewer than two fields ends the loop, so a trailing
						// empty record, and anything stored after a malformed one, is ignored.
						if( strRecordData.Length < 2 )
							break;

						string strPhone			= strRecordData[0];

						// Lists saved in short form are upgraded in full-DID mode. Example:
						// "88204" with an extension length of 3 takes "204" and becomes
						// "88204x204".
						if( Options.Global.UseFullDID == true && strPhone.Contains("x") == false )	// This version of the stored phone list doesn't have full DID info
						{
							string	strExt	= strPhone.Substring(strPhone.Length - m_modCallControl.DBAgentExtLength, m_modCallControl.DBAgentExtLength); // Strip xx from xx12345
							strPhone	= strPhone + "x" + strExt;														// Add it back in as xx12345x12345
						}
						
						string strDigits;
						// Unknown extensions return null and are dropped; only the numbers that
						// were added are queued for login.
						if( (strDigits = AddPhoneToMonitorList(strPhone, strRecordData[1] == "T" ? true : false)) != null )
							alExtensions.Add( strDigits );
					}

					// The bar is started here and again by StartLoggingInPhones; both use the same
					// count.
					ProgressBar_Start(alExtensions.Count);

					pl_PhoneList.EndUpdate();
					pl_PhoneList.Invalidate();
					// DoEvents lets the rebuilt list paint before the logins begin.
					Application.DoEvents();
					
					m_alPhonesToLogin.AddRange(alExtensions);

					// When a login run is already active, the queued numbers are picked up by its
					// running chains.
					if( IsLoggingInPhones() == false )
					{
						StartLoggingInPhones(alExtensions.Count);
					}
				}
				catch(Exception exThrown)
				{
					pl_PhoneList.EndUpdate();
					string strMessage	= MultiLang.ml.ml_string(523, "Failed to load the list of monitored phones.");
					LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
				}
			}
			else
			{
				LogDebug(strSource, "Leave. Empty list");
			}
		}

		/// <summary>
		/// Loads the login tuning values, then applies each stored phone-list option to the list
		/// and menus. It runs at startup and again from OnOptionsChanged.
		/// </summary>
		private void Init_LoadUserSettings()
		{
			try
			{
				if( Settings == null )
				{
					LogDebug("Init_LoadUserSettings():: Settings is null.");
					return;
				}

				LoadUserSettings();
					
				// Bottom Panel
				mi_ShowSortBar.Checked				= Options.Phones.bShowSortBar;
				// Do_ShowSortBar and Do_ShowColorLegend also relabel the action bar and, for the
				// legend, start or stop the blink timer.
				Do_ShowSortBar(Options.Phones.bShowSortBar);
				
				mi_ShowColorLegend.Checked			= Options.Phones.bShowLegend;
				Do_ShowColorLegend(Options.Phones.bShowLegend);

				// Right-click menu
				pl_PhoneList.bShowVipsOnlys			= Options.Phones.bListVIPsOnly;
				pl_PhoneList.bShowVipsFirst			= Options.Phones.bListVIPsFirst;
				pl_PhoneList.bHideOOSPhones			= Options.Phones.bHideOOSPhones;
				pl_PhoneList.bHideName				= Options.Phones.bHideNames;
				pl_PhoneList.bShowLastNameFirst		= Options.Phones.bShowLastNamesFirst;
				pl_PhoneList.bHideInvalidPhones		= Options.Phones.bHideInvalidPhones;
				m_bAlwaysDoImmediateTransfer		= Options.Phones.bAlwaysDoImmediateTransfer;
				// Only stored here; _UpdateUI, which runs after this in both DoLoad and
				// OnOptionsChanged, applies it through _ApplyContentSize.
				m_nPhoneButtonSize					= Options.Phones.nPhoneButtonSize;
			}
			catch(Exception exThrown)
			{
				string	strSource		= "Phones::Init_LoadUserSettings()";
				string	strMessage		= MultiLang.ml.ml_string(511, "Failed to load the user settings from FrontAssistant.ini.");
				
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}


		#region Component Designer generated code
		/// <summary>
		/// Designer-built layout. Both timers tick every 1000 ms, all five size menu items share
		/// mi_PhoneSize_Small_Click, and each sort button uses SortButtonClicked. The list, texts,
		/// images and flags set here are overwritten at run time.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModulePhones));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbPhoneActions = new ButtonList();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.conMenu_PhoneActions = new System.Windows.Forms.ContextMenu();
			this.mi_Dial = new System.Windows.Forms.MenuItem();
			this.mi_Transfer = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mi_RemovePhone = new System.Windows.Forms.MenuItem();
			this.mi_RemoveAllPhones = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mi_PhoneDetails = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mi_MarkVIP = new System.Windows.Forms.MenuItem();
			this.mi_ShowVIPsFirst = new System.Windows.Forms.MenuItem();
			this.mi_ShowVIPsOnly = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mi_HideInvalidPhones = new System.Windows.Forms.MenuItem();
			this.mi_HideOOSPhones = new System.Windows.Forms.MenuItem();
			this.mi_HideName = new System.Windows.Forms.MenuItem();
			this.mi_ShowLastNameFirst = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mi_PhoneButtonSize = new System.Windows.Forms.MenuItem();
			this.mi_PhoneSize_Small = new System.Windows.Forms.MenuItem();
			this.mi_PhoneSize_Medium = new System.Windows.Forms.MenuItem();
			this.mi_PhoneSize_Large = new System.Windows.Forms.MenuItem();
			this.mi_PhoneSize_ExtraLarge = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mi_PhoneSize_Default = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mi_ShowSortBar = new System.Windows.Forms.MenuItem();
			this.mi_ShowColorLegend = new System.Windows.Forms.MenuItem();
			this.il_SortArrows = new System.Windows.Forms.ImageList(this.components);
			this.timer_PhoneLogin = new System.Windows.Forms.Timer(this.components);
			this.panel8 = new System.Windows.Forms.Panel();
			this.pnStatus1 = new System.Windows.Forms.Panel();
			this.txtStatus1 = new System.Windows.Forms.Label();
			this.pnStatus2 = new System.Windows.Forms.Panel();
			this.txtStatus2 = new System.Windows.Forms.Label();
			this.pnStatus3 = new System.Windows.Forms.Panel();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.pnClient = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pl_PhoneList = new PhoneList();
			this.panelSort = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.bnCloseSortBar = new System.Windows.Forms.Button();
			this.panelSearch = new System.Windows.Forms.Panel();
			this.bnSortByPhoneState = new System.Windows.Forms.Button();
			this.bnSortByName = new System.Windows.Forms.Button();
			this.bnSortByExtension = new System.Windows.Forms.Button();
			this.bnSortByCallState = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panelColorLegend = new System.Windows.Forms.Panel();
			this.panel20 = new System.Windows.Forms.Panel();
			this.pbVMailOnly = new System.Windows.Forms.PictureBox();
			this.label9 = new System.Windows.Forms.Label();
			this.panel19 = new System.Windows.Forms.Panel();
			this.bnCloseColorLegend = new System.Windows.Forms.Button();
			this.panel18 = new System.Windows.Forms.Panel();
			this.pbUnknown = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.panel17 = new System.Windows.Forms.Panel();
			this.pbOOS = new System.Windows.Forms.PictureBox();
			this.label7 = new System.Windows.Forms.Label();
			this.panel16 = new System.Windows.Forms.Panel();
			this.pbHold = new System.Windows.Forms.PictureBox();
			this.label6 = new System.Windows.Forms.Label();
			this.panel15 = new System.Windows.Forms.Panel();
			this.pbDialing = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.panel13 = new System.Windows.Forms.Panel();
			this.pbAlerting = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel12 = new System.Windows.Forms.Panel();
			this.pbIdle = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.pbConnected = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.timer_Blink = new System.Windows.Forms.Timer(this.components);
			this.timer_PhoneLoginStopGracefully = new System.Windows.Forms.Timer(this.components);
			this.ClientArea.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel8.SuspendLayout();
			this.pnStatus1.SuspendLayout();
			this.pnStatus2.SuspendLayout();
			this.pnStatus3.SuspendLayout();
			this.pnClient.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelSort.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panelColorLegend.SuspendLayout();
			this.panel20.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbVMailOnly)).BeginInit();
			this.panel19.SuspendLayout();
			this.panel18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbUnknown)).BeginInit();
			this.panel17.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbOOS)).BeginInit();
			this.panel16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbHold)).BeginInit();
			this.panel15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbDialing)).BeginInit();
			this.panel13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbAlerting)).BeginInit();
			this.panel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbIdle)).BeginInit();
			this.panel14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbConnected)).BeginInit();
			this.SuspendLayout();
			// 
			// Frame
			// 
			resources.ApplyResources(this.Frame, "Frame");
			// 
			// ClientArea
			// 
			this.ClientArea.Controls.Add(this.pnClient);
			this.ClientArea.Controls.Add(this.panel8);
			resources.ApplyResources(this.ClientArea, "ClientArea");
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.lbPhoneActions);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// lbPhoneActions
			// 
			this.lbPhoneActions.BackColor = System.Drawing.Color.White;
			this.lbPhoneActions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbPhoneActions.DisabledColor = System.Drawing.Color.FromArgb(182, 182, 182);
			resources.ApplyResources(this.lbPhoneActions, "lbPhoneActions");
			this.lbPhoneActions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lbPhoneActions.EnableScrollBars = true;
			this.lbPhoneActions.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.lbPhoneActions.ImageArray = ((System.Collections.ArrayList)(resources.GetObject("lbPhoneActions.ImageArray")));
			this.lbPhoneActions.ImageHeight = 16;
			this.lbPhoneActions.ImageWidth = 16;
			this.lbPhoneActions.Name = "lbPhoneActions";
			this.lbPhoneActions.SelectedColor = System.Drawing.Color.FromArgb(251, 157, 0);
			this.lbPhoneActions.ShowImage = true;
			this.lbPhoneActions.ShowShadowedText = false;
			this.lbPhoneActions.ShowText = true;
			this.lbPhoneActions.OnButtonClick += new ButtonListNotifyEvent(this.lbPhoneActions_OnButtonClick);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// conMenu_PhoneActions
			// 
			this.conMenu_PhoneActions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mi_Dial,
				this.mi_Transfer,
				this.menuItem1,
				this.mi_RemovePhone,
				this.mi_RemoveAllPhones,
				this.menuItem4,
				this.mi_PhoneDetails,
				this.menuItem7,
				this.mi_MarkVIP,
				this.mi_ShowVIPsFirst,
				this.mi_ShowVIPsOnly,
				this.menuItem2,
				this.mi_HideInvalidPhones,
				this.mi_HideOOSPhones,
				this.mi_HideName,
				this.mi_ShowLastNameFirst,
				this.menuItem3,
				this.mi_PhoneButtonSize,
				this.menuItem6,
				this.mi_ShowSortBar,
				this.mi_ShowColorLegend});
			// 
			// mi_Dial
			// 
			this.mi_Dial.Index = 0;
			resources.ApplyResources(this.mi_Dial, "mi_Dial");
			this.mi_Dial.Click += new System.EventHandler(this.mi_Dial_Click);
			// 
			// mi_Transfer
			// 
			this.mi_Transfer.Index = 1;
			resources.ApplyResources(this.mi_Transfer, "mi_Transfer");
			this.mi_Transfer.Click += new System.EventHandler(this.mi_Transfer_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			resources.ApplyResources(this.menuItem1, "menuItem1");
			// 
			// mi_RemovePhone
			// 
			this.mi_RemovePhone.Index = 3;
			resources.ApplyResources(this.mi_RemovePhone, "mi_RemovePhone");
			this.mi_RemovePhone.Click += new System.EventHandler(this.mi_RemovePhone_Click);
			// 
			// mi_RemoveAllPhones
			// 
			this.mi_RemoveAllPhones.Index = 4;
			resources.ApplyResources(this.mi_RemoveAllPhones, "mi_RemoveAllPhones");
			this.mi_RemoveAllPhones.Click += new System.EventHandler(this.mi_RemoveAllPhones_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 5;
			resources.ApplyResources(this.menuItem4, "menuItem4");
			// 
			// mi_PhoneDetails
			// 
			this.mi_PhoneDetails.Index = 6;
			resources.ApplyResources(this.mi_PhoneDetails, "mi_PhoneDetails");
			this.mi_PhoneDetails.Click += new System.EventHandler(this.mi_PhoneDetails_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 7;
			resources.ApplyResources(this.menuItem7, "menuItem7");
			// 
			// mi_MarkVIP
			// 
			this.mi_MarkVIP.Index = 8;
			resources.ApplyResources(this.mi_MarkVIP, "mi_MarkVIP");
			this.mi_MarkVIP.Click += new System.EventHandler(this.mi_MarkVIP_Click);
			// 
			// mi_ShowVIPsFirst
			// 
			this.mi_ShowVIPsFirst.Index = 9;
			resources.ApplyResources(this.mi_ShowVIPsFirst, "mi_ShowVIPsFirst");
			this.mi_ShowVIPsFirst.Click += new System.EventHandler(this.mi_ShowVIPsFirst_Click);
			// 
			// mi_ShowVIPsOnly
			// 
			this.mi_ShowVIPsOnly.Index = 10;
			resources.ApplyResources(this.mi_ShowVIPsOnly, "mi_ShowVIPsOnly");
			this.mi_ShowVIPsOnly.Click += new System.EventHandler(this.mi_ShowVIPsOnly_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 11;
			resources.ApplyResources(this.menuItem2, "menuItem2");
			// 
			// mi_HideInvalidPhones
			// 
			this.mi_HideInvalidPhones.Index = 12;
			resources.ApplyResources(this.mi_HideInvalidPhones, "mi_HideInvalidPhones");
			this.mi_HideInvalidPhones.Click += new System.EventHandler(this.mi_HideInvalidPhones_Click);
			// 
			// mi_HideOOSPhones
			// 
			this.mi_HideOOSPhones.Index = 13;
			resources.ApplyResources(this.mi_HideOOSPhones, "mi_HideOOSPhones");
			this.mi_HideOOSPhones.Click += new System.EventHandler(this.mi_HideOOSPhones_Click);
			// 
			// mi_HideName
			// 
			this.mi_HideName.Index = 14;
			resources.ApplyResources(this.mi_HideName, "mi_HideName");
			this.mi_HideName.Click += new System.EventHandler(this.mi_HideName_Click);
			// 
			// mi_ShowLastNameFirst
			// 
			this.mi_ShowLastNameFirst.Index = 15;
			resources.ApplyResources(this.mi_ShowLastNameFirst, "mi_ShowLastNameFirst");
			this.mi_ShowLastNameFirst.Click += new System.EventHandler(this.mi_ShowLastNameFirst_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 16;
			resources.ApplyResources(this.menuItem3, "menuItem3");
			// 
			// mi_PhoneButtonSize
			// 
			this.mi_PhoneButtonSize.Index = 17;
			this.mi_PhoneButtonSize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mi_PhoneSize_Small,
				this.mi_PhoneSize_Medium,
				this.mi_PhoneSize_Large,
				this.mi_PhoneSize_ExtraLarge,
				this.menuItem5,
				this.mi_PhoneSize_Default});
			resources.ApplyResources(this.mi_PhoneButtonSize, "mi_PhoneButtonSize");
			// 
			// mi_PhoneSize_Small
			// 
			this.mi_PhoneSize_Small.Index = 0;
			resources.ApplyResources(this.mi_PhoneSize_Small, "mi_PhoneSize_Small");
			this.mi_PhoneSize_Small.Click += new System.EventHandler(this.mi_PhoneSize_Small_Click);
			// 
			// mi_PhoneSize_Medium
			// 
			this.mi_PhoneSize_Medium.Checked = true;
			this.mi_PhoneSize_Medium.Index = 1;
			resources.ApplyResources(this.mi_PhoneSize_Medium, "mi_PhoneSize_Medium");
			this.mi_PhoneSize_Medium.Click += new System.EventHandler(this.mi_PhoneSize_Small_Click);
			// 
			// mi_PhoneSize_Large
			// 
			this.mi_PhoneSize_Large.Index = 2;
			resources.ApplyResources(this.mi_PhoneSize_Large, "mi_PhoneSize_Large");
			this.mi_PhoneSize_Large.Click += new System.EventHandler(this.mi_PhoneSize_Small_Click);
			// 
			// mi_PhoneSize_ExtraLarge
			// 
			this.mi_PhoneSize_ExtraLarge.Index = 3;
			resources.ApplyResources(this.mi_PhoneSize_ExtraLarge, "mi_PhoneSize_ExtraLarge");
			this.mi_PhoneSize_ExtraLarge.Click += new System.EventHandler(this.mi_PhoneSize_Small_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 4;
			resources.ApplyResources(this.menuItem5, "menuItem5");
			// 
			// mi_PhoneSize_Default
			// 
			this.mi_PhoneSize_Default.Index = 5;
			resources.ApplyResources(this.mi_PhoneSize_Default, "mi_PhoneSize_Default");
			this.mi_PhoneSize_Default.Click += new System.EventHandler(this.mi_PhoneSize_Small_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 18;
			resources.ApplyResources(this.menuItem6, "menuItem6");
			// 
			// mi_ShowSortBar
			// 
			this.mi_ShowSortBar.Index = 19;
			resources.ApplyResources(this.mi_ShowSortBar, "mi_ShowSortBar");
			this.mi_ShowSortBar.Click += new System.EventHandler(this.mi_ShowSortBar_Click);
			// 
			// mi_ShowColorLegend
			// 
			this.mi_ShowColorLegend.Index = 20;
			resources.ApplyResources(this.mi_ShowColorLegend, "mi_ShowColorLegend");
			this.mi_ShowColorLegend.Click += new System.EventHandler(this.mi_ShowColorLegend_Click);
			// 
			// il_SortArrows
			// 
			this.il_SortArrows.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_SortArrows.ImageStream")));
			this.il_SortArrows.TransparentColor = System.Drawing.Color.White;
			this.il_SortArrows.Images.SetKeyName(0, "");
			this.il_SortArrows.Images.SetKeyName(1, "");
			// 
			// timer_PhoneLogin
			// 
			this.timer_PhoneLogin.Interval = 1000;
			this.timer_PhoneLogin.Tick += new System.EventHandler(this.timer_PhoneLogin_Tick);
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.LightGray;
			this.panel8.Controls.Add(this.pnStatus1);
			this.panel8.Controls.Add(this.pnStatus2);
			this.panel8.Controls.Add(this.pnStatus3);
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.Name = "panel8";
			// 
			// pnStatus1
			// 
			this.pnStatus1.BackColor = System.Drawing.SystemColors.Control;
			this.pnStatus1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnStatus1.Controls.Add(this.txtStatus1);
			resources.ApplyResources(this.pnStatus1, "pnStatus1");
			this.pnStatus1.Name = "pnStatus1";
			// 
			// txtStatus1
			// 
			this.txtStatus1.BackColor = System.Drawing.Color.Transparent;
			this.txtStatus1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtStatus1, "txtStatus1");
			this.txtStatus1.ForeColor = System.Drawing.Color.Black;
			this.txtStatus1.Name = "txtStatus1";
			// 
			// pnStatus2
			// 
			this.pnStatus2.BackColor = System.Drawing.SystemColors.Control;
			this.pnStatus2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnStatus2.Controls.Add(this.txtStatus2);
			resources.ApplyResources(this.pnStatus2, "pnStatus2");
			this.pnStatus2.Name = "pnStatus2";
			// 
			// txtStatus2
			// 
			this.txtStatus2.BackColor = System.Drawing.Color.Transparent;
			this.txtStatus2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.txtStatus2, "txtStatus2");
			this.txtStatus2.ForeColor = System.Drawing.Color.Black;
			this.txtStatus2.Name = "txtStatus2";
			// 
			// pnStatus3
			// 
			this.pnStatus3.BackColor = System.Drawing.SystemColors.Control;
			this.pnStatus3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnStatus3.Controls.Add(this.pbProgress);
			resources.ApplyResources(this.pnStatus3, "pnStatus3");
			this.pnStatus3.Name = "pnStatus3";
			// 
			// pbProgress
			// 
			resources.ApplyResources(this.pbProgress, "pbProgress");
			this.pbProgress.Maximum = 0;
			this.pbProgress.Name = "pbProgress";
			// 
			// pnClient
			// 
			this.pnClient.Controls.Add(this.panel10);
			this.pnClient.Controls.Add(this.splitter1);
			this.pnClient.Controls.Add(this.panel1);
			resources.ApplyResources(this.pnClient, "pnClient");
			this.pnClient.Name = "pnClient";
			// 
			// panel10
			// 
			this.panel10.BackColor = System.Drawing.Color.White;
			this.panel10.Controls.Add(this.panel2);
			this.panel10.Controls.Add(this.panelColorLegend);
			resources.ApplyResources(this.panel10, "panel10");
			this.panel10.Name = "panel10";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.pl_PhoneList);
			this.panel2.Controls.Add(this.panelSort);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// pl_PhoneList
			// 
			this.pl_PhoneList.AllowDrop = true;
			this.pl_PhoneList.BackColor = System.Drawing.Color.White;
			this.pl_PhoneList.bHideInvalidPhones = false;
			this.pl_PhoneList.bHideName = false;
			this.pl_PhoneList.bHideOOSPhones = false;
			this.pl_PhoneList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pl_PhoneList.bShow_Same_BGColor_for_Extension = true;
			this.pl_PhoneList.bShowLastNameFirst = false;
			this.pl_PhoneList.bShowVipsFirst = false;
			this.pl_PhoneList.bShowVipsOnlys = true;
			this.pl_PhoneList.ButtonSize = ButtonSize.MEDIUM;
			this.pl_PhoneList.color_AlternateExtensionBackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.pl_PhoneList.color_Border_Extension = System.Drawing.Color.LightGray;
			this.pl_PhoneList.color_Border_Item = System.Drawing.Color.LightGray;
			this.pl_PhoneList.color_DisabledColor = System.Drawing.Color.FromArgb(170, 170, 170);
			this.pl_PhoneList.color_DND_BackColor = System.Drawing.Color.Red;
			this.pl_PhoneList.color_Extension_BackColor = System.Drawing.Color.White;
			this.pl_PhoneList.color_Extension_OOS_BackColor = System.Drawing.Color.LightGray;
			this.pl_PhoneList.color_FocusedPhoneBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.pl_PhoneList.color_FocusedPhoneForeColor = System.Drawing.SystemColors.Window;
			this.pl_PhoneList.color_FWD_BackColor = System.Drawing.Color.Orange;
			this.pl_PhoneList.color_FWD_ForeColor = System.Drawing.Color.Black;
			this.pl_PhoneList.color_IDLE_BackColor = System.Drawing.Color.FromArgb(236, 242, 253);
			this.pl_PhoneList.color_IDLE_ForeColor = System.Drawing.Color.Black;
			this.pl_PhoneList.color_MouseOver_TextColor = System.Drawing.SystemColors.ActiveCaption;
			this.pl_PhoneList.color_OOS_BackColor = System.Drawing.Color.White;
			this.pl_PhoneList.color_OOS_ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
			this.pl_PhoneList.color_SelectedPhoneBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.pl_PhoneList.color_SelectedPhoneForeColor = System.Drawing.Color.White;
			this.pl_PhoneList.color_UNKNOWN_BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pl_PhoneList, "pl_PhoneList");
			this.pl_PhoneList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.pl_PhoneList.ForeColor = System.Drawing.Color.Black;
			this.pl_PhoneList.ImageArray = ((System.Collections.ArrayList)(resources.GetObject("pl_PhoneList.ImageArray")));
			this.pl_PhoneList.MultiColumn = true;
			this.pl_PhoneList.Name = "pl_PhoneList";
			this.pl_PhoneList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.pl_PhoneList.DragOver += new System.Windows.Forms.DragEventHandler(this.pl_PhoneList_DragOver);
			this.pl_PhoneList.DragDrop += new System.Windows.Forms.DragEventHandler(this.pl_PhoneList_DragDrop);
			this.pl_PhoneList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pl_PhoneList_MouseMove);
			this.pl_PhoneList.DragEnter += new System.Windows.Forms.DragEventHandler(this.pl_PhoneList_DragEnter);
			this.pl_PhoneList.OnButtonClick += new PhoneListNotifyEvent(this.pl_PhoneList_OnButtonClick);
			// 
			// panelSort
			// 
			this.panelSort.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panelSort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSort.Controls.Add(this.panel11);
			this.panelSort.Controls.Add(this.panelSearch);
			this.panelSort.Controls.Add(this.bnSortByPhoneState);
			this.panelSort.Controls.Add(this.bnSortByName);
			this.panelSort.Controls.Add(this.bnSortByExtension);
			this.panelSort.Controls.Add(this.bnSortByCallState);
			this.panelSort.Controls.Add(this.label1);
			resources.ApplyResources(this.panelSort, "panelSort");
			this.panelSort.Name = "panelSort";
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.bnCloseSortBar);
			resources.ApplyResources(this.panel11, "panel11");
			this.panel11.Name = "panel11";
			// 
			// bnCloseSortBar
			// 
			resources.ApplyResources(this.bnCloseSortBar, "bnCloseSortBar");
			this.bnCloseSortBar.ForeColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.bnCloseSortBar.Name = "bnCloseSortBar";
			this.bnCloseSortBar.Paint += new System.Windows.Forms.PaintEventHandler(this.bnCloseSortBar_Paint);
			this.bnCloseSortBar.Click += new System.EventHandler(this.bnCloseSortBar_Click);
			// 
			// panelSearch
			// 
			resources.ApplyResources(this.panelSearch, "panelSearch");
			this.panelSearch.Name = "panelSearch";
			// 
			// bnSortByPhoneState
			// 
			this.bnSortByPhoneState.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			resources.ApplyResources(this.bnSortByPhoneState, "bnSortByPhoneState");
			this.bnSortByPhoneState.ForeColor = System.Drawing.SystemColors.Window;
			this.bnSortByPhoneState.ImageList = this.il_SortArrows;
			this.bnSortByPhoneState.Name = "bnSortByPhoneState";
			this.bnSortByPhoneState.UseVisualStyleBackColor = false;
			this.bnSortByPhoneState.Click += new System.EventHandler(this.SortButtonClicked);
			// 
			// bnSortByName
			// 
			this.bnSortByName.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			resources.ApplyResources(this.bnSortByName, "bnSortByName");
			this.bnSortByName.ForeColor = System.Drawing.SystemColors.Window;
			this.bnSortByName.ImageList = this.il_SortArrows;
			this.bnSortByName.Name = "bnSortByName";
			this.bnSortByName.UseVisualStyleBackColor = false;
			this.bnSortByName.Click += new System.EventHandler(this.SortButtonClicked);
			// 
			// bnSortByExtension
			// 
			this.bnSortByExtension.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			resources.ApplyResources(this.bnSortByExtension, "bnSortByExtension");
			this.bnSortByExtension.ForeColor = System.Drawing.SystemColors.Window;
			this.bnSortByExtension.ImageList = this.il_SortArrows;
			this.bnSortByExtension.Name = "bnSortByExtension";
			this.bnSortByExtension.UseVisualStyleBackColor = false;
			this.bnSortByExtension.Click += new System.EventHandler(this.SortButtonClicked);
			// 
			// bnSortByCallState
			// 
			this.bnSortByCallState.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			resources.ApplyResources(this.bnSortByCallState, "bnSortByCallState");
			this.bnSortByCallState.ForeColor = System.Drawing.SystemColors.Window;
			this.bnSortByCallState.ImageList = this.il_SortArrows;
			this.bnSortByCallState.Name = "bnSortByCallState";
			this.bnSortByCallState.UseVisualStyleBackColor = false;
			this.bnSortByCallState.Click += new System.EventHandler(this.SortButtonClicked);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// panelColorLegend
			// 
			this.panelColorLegend.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panelColorLegend.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelColorLegend.Controls.Add(this.panel20);
			this.panelColorLegend.Controls.Add(this.panel19);
			this.panelColorLegend.Controls.Add(this.panel18);
			this.panelColorLegend.Controls.Add(this.panel17);
			this.panelColorLegend.Controls.Add(this.panel16);
			this.panelColorLegend.Controls.Add(this.panel15);
			this.panelColorLegend.Controls.Add(this.panel13);
			this.panelColorLegend.Controls.Add(this.panel12);
			this.panelColorLegend.Controls.Add(this.panel14);
			resources.ApplyResources(this.panelColorLegend, "panelColorLegend");
			this.panelColorLegend.Name = "panelColorLegend";
			// 
			// panel20
			// 
			this.panel20.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panel20.Controls.Add(this.pbVMailOnly);
			this.panel20.Controls.Add(this.label9);
			resources.ApplyResources(this.panel20, "panel20");
			this.panel20.Name = "panel20";
			// 
			// pbVMailOnly
			// 
			this.pbVMailOnly.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			resources.ApplyResources(this.pbVMailOnly, "pbVMailOnly");
			this.pbVMailOnly.Name = "pbVMailOnly";
			this.pbVMailOnly.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// panel19
			// 
			this.panel19.Controls.Add(this.bnCloseColorLegend);
			resources.ApplyResources(this.panel19, "panel19");
			this.panel19.Name = "panel19";
			// 
			// bnCloseColorLegend
			// 
			resources.ApplyResources(this.bnCloseColorLegend, "bnCloseColorLegend");
			this.bnCloseColorLegend.ForeColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.bnCloseColorLegend.Name = "bnCloseColorLegend";
			this.bnCloseColorLegend.Paint += new System.Windows.Forms.PaintEventHandler(this.bnCloseColorLegend_Paint);
			this.bnCloseColorLegend.Click += new System.EventHandler(this.bnCloseColorLegend_Click);
			// 
			// panel18
			// 
			this.panel18.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panel18.Controls.Add(this.pbUnknown);
			this.panel18.Controls.Add(this.label8);
			resources.ApplyResources(this.panel18, "panel18");
			this.panel18.Name = "panel18";
			// 
			// pbUnknown
			// 
			this.pbUnknown.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			resources.ApplyResources(this.pbUnknown, "pbUnknown");
			this.pbUnknown.Name = "pbUnknown";
			this.pbUnknown.TabStop = false;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// panel17
			// 
			this.panel17.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panel17.Controls.Add(this.pbOOS);
			this.panel17.Controls.Add(this.label7);
			resources.ApplyResources(this.panel17, "panel17");
			this.panel17.Name = "panel17";
			// 
			// pbOOS
			// 
			this.pbOOS.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			resources.ApplyResources(this.pbOOS, "pbOOS");
			this.pbOOS.Name = "pbOOS";
			this.pbOOS.TabStop = false;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// panel16
			// 
			this.panel16.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panel16.Controls.Add(this.pbHold);
			this.panel16.Controls.Add(this.label6);
			resources.ApplyResources(this.panel16, "panel16");
			this.panel16.Name = "panel16";
			// 
			// pbHold
			// 
			this.pbHold.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			resources.ApplyResources(this.pbHold, "pbHold");
			this.pbHold.Name = "pbHold";
			this.pbHold.TabStop = false;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// panel15
			// 
			this.panel15.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panel15.Controls.Add(this.pbDialing);
			this.panel15.Controls.Add(this.label5);
			resources.ApplyResources(this.panel15, "panel15");
			this.panel15.Name = "panel15";
			// 
			// pbDialing
			// 
			this.pbDialing.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			resources.ApplyResources(this.pbDialing, "pbDialing");
			this.pbDialing.Name = "pbDialing";
			this.pbDialing.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// panel13
			// 
			this.panel13.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panel13.Controls.Add(this.pbAlerting);
			this.panel13.Controls.Add(this.label2);
			resources.ApplyResources(this.panel13, "panel13");
			this.panel13.Name = "panel13";
			// 
			// pbAlerting
			// 
			this.pbAlerting.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			resources.ApplyResources(this.pbAlerting, "pbAlerting");
			this.pbAlerting.Name = "pbAlerting";
			this.pbAlerting.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panel12.Controls.Add(this.pbIdle);
			this.panel12.Controls.Add(this.label3);
			resources.ApplyResources(this.panel12, "panel12");
			this.panel12.Name = "panel12";
			// 
			// pbIdle
			// 
			this.pbIdle.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			resources.ApplyResources(this.pbIdle, "pbIdle");
			this.pbIdle.Name = "pbIdle";
			this.pbIdle.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// panel14
			// 
			this.panel14.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			this.panel14.Controls.Add(this.pbConnected);
			this.panel14.Controls.Add(this.label4);
			resources.ApplyResources(this.panel14, "panel14");
			this.panel14.Name = "panel14";
			// 
			// pbConnected
			// 
			this.pbConnected.BackColor = System.Drawing.Color.FromArgb(197, 218, 249);
			resources.ApplyResources(this.pbConnected, "pbConnected");
			this.pbConnected.Name = "pbConnected";
			this.pbConnected.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// timer_Blink
			// 
			this.timer_Blink.Interval = 1000;
			this.timer_Blink.Tick += new System.EventHandler(this.timer_Blink_Tick);
			// 
			// timer_PhoneLoginStopGracefully
			// 
			this.timer_PhoneLoginStopGracefully.Interval = 1000;
			this.timer_PhoneLoginStopGracefully.Tick += new System.EventHandler(this.timer_PhoneLoginStopGracefully_Tick);
			// 
			// FormModulePhones
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "FormModulePhones";
			this.YSize = 320;
			this.ClientArea.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.pnStatus1.ResumeLayout(false);
			this.pnStatus2.ResumeLayout(false);
			this.pnStatus3.ResumeLayout(false);
			this.pnClient.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelSort.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.panelColorLegend.ResumeLayout(false);
			this.panel20.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbVMailOnly)).EndInit();
			this.panel19.ResumeLayout(false);
			this.panel18.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbUnknown)).EndInit();
			this.panel17.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbOOS)).EndInit();
			this.panel16.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbHold)).EndInit();
			this.panel15.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbDialing)).EndInit();
			this.panel13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbAlerting)).EndInit();
			this.panel12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbIdle)).EndInit();
			this.panel14.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbConnected)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion


		public bool IsAlreadyMonitored(string strExt)
		{
			return pl_PhoneList.IsCurrentlyMonitored(strExt);
		}

		/// <summary>
		/// Convenience overload for callers that only need the yes/no answer; any exception is
		/// logged and reported as false.
		/// </summary>
		private bool IsAlreadyMonitoredByConAssPhone(string strExt)
		{
			try
			{
				MonitoredPhoneInfo info	= new MonitoredPhoneInfo();
				return IsAlreadyMonitoredByConAssPhone(strExt, ref info);
			}
			catch(Exception exThrown)
			{
				string	strSource		= "Phones::IsAlreadyMonitoredByConAssPhone()";
				string	strMessage		= MultiLang.ml.ml_string(508, "An unexpected Error occurred.");
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}

			return false;
		}

		/// <summary>
		/// Scans the console phone's own monitored lines for this extension and copies the matching
		/// entry into phoneInfo. In short mode each line is cut to its extension; in full-DID mode
		/// both sides are normalised with FormatDIDxExt before the string comparison.
		/// </summary>
		private bool IsAlreadyMonitoredByConAssPhone(string strExt, ref MonitoredPhoneInfo phoneInfo)
		{
			try
			{
				MonitoredPhoneInfo[] aMonPhones	= m_modCallControl.MonitoredPhones;
				
				for( int n = 0; n < aMonPhones.Length; n++ )
				{
					string	curExt	= "";
					
					if( Options.Global.UseFullDID == false )
					{
						curExt	= ExtractExtension(aMonPhones[n].strFullPhone);
					}
					else
					{
						curExt		= m_modCallControl.FormatDIDxExt(aMonPhones[n].strFullPhone);
						strExt		= m_modCallControl.FormatDIDxExt(strExt);
					}
										
					if( strExt == curExt )
					{
						phoneInfo	= aMonPhones[n];
						return true;
					}
				}
			}
			catch(Exception exThrown)
			{
				string	strSource		= "Phones::IsAlreadyMonitoredByConAssPhone()";
				string	strMessage		= MultiLang.ml.ml_string(508, "An unexpected Error occurred.");
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}

			return false;
		}

		/// <summary>
		/// Short mode compares the console number's trailing extension with strExt; full-DID mode
		/// treats any extension that starts with the whole console number as that phone.
		/// </summary>
		private bool IsConAssLoginPhone(string strExt)
		{
			return	Options.Global.UseFullDID == false
				?	ExtractExtension(m_strConAssPhone) == strExt
				:	strExt.StartsWith(m_strConAssPhone);
		}


		private bool IsLoggingInPhones()
		{
			return m_bCurrentlyLoggingInPhones;
		}

		/// <summary>
		/// Button IDs match those given to AddButton in Init_InitializeMembers. The bar's Transfer
		/// always asks for a supervised transfer with the dialog shown.
		/// </summary>
		private void lbPhoneActions_OnButtonClick(object sender, ButtonListEventArgs e)
		{
			switch( e.ButtonID )
			{
				case 0:		// Delete phone
				{
					Do_RemoveSelectedPhone();
					break;
				}
				case 1:		// Transfer
				{
					Do_Transfer(eDblClickAction_Phones.SUPERVISED_TRANSFER, true);
					break;
				}
				case 2:		// View directory entry
				{
					Do_ShowPhoneDetails();
					break;
				}
				case 4:		// Camp-on
				{
					Do_CampOn();
					break;
				}
			}
		}

		/***************************************
		 * Options routines					   *
		 **************************************/
		
		private void LoadUserSettings()
		{
			try
			{
				if( Settings == null )
				{
					LogDebug("LoadUserSettings():: Settings is null.");
					return;
				}
					
				// Each value is clamped into 1..ceiling. Example: a stored MultipleLoginAttempts
				// of 0 becomes 1, and 8 becomes 3.
				m_nMultipleLoginAttempts		= Settings.ReadInteger(Name, "MultipleLoginAttempts", DEFAULT_MAX_SIMULTANEOUS_LOGINS);
				m_nMultipleLoginAttempts		= Math.Max(m_nMultipleLoginAttempts,	1);
				m_nMultipleLoginAttempts		= Math.Min(m_nMultipleLoginAttempts,	DEFAULT_MAX_SIMULTANEOUS_LOGINS);
				
				m_nMaxLoginAttempts				= Settings.ReadInteger(Name, "MaxLoginAttempts", DEFAULT_MAX_LOGIN_ATTEMPTS);
				m_nMaxLoginAttempts				= Math.Max(m_nMaxLoginAttempts,		1);
				m_nMaxLoginAttempts				= Math.Min(m_nMaxLoginAttempts,		DEFAULT_MAX_LOGIN_ATTEMPTS);
				
				// The timeout defaults to 5 seconds when the key is missing, then is clamped to
				// 1..10.
				m_nPhoneLoginTimeout			= Settings.ReadInteger(Name, "PhoneLoginTimeout", 5);
				m_nPhoneLoginTimeout			= Math.Max(m_nPhoneLoginTimeout,	1);
				m_nPhoneLoginTimeout			= Math.Min(m_nPhoneLoginTimeout,	DEFAULT_LOGIN_TIMEOUT_SECS);
				
				string	strSource				= string.Format("MultipleLoginAttempts:{0}, MaxLoginAttempts:{1}, m_nPhoneLoginTimeout:{2}", m_nMultipleLoginAttempts, m_nMaxLoginAttempts, m_nPhoneLoginTimeout);
				LogDebug(strSource);
			}
			catch(Exception exThrown)
			{
				string	strSource		= "Phones::LoadUserSettings()";
				string	strMessage		= MultiLang.ml.ml_string(512, "An unexpected Error occurred when loading the User Settings.");
				
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		private void mi_Dial_Click(object sender, System.EventArgs e)
		{
			Do_Dial();
		}

		/// <summary>
		/// These toggle handlers flip the check mark, push the new state into pl_PhoneList and save
		/// it to Options.Phones, in that order.
		/// </summary>
		private void mi_HideInvalidPhones_Click(object sender, System.EventArgs e)
		{
			mi_HideInvalidPhones.Checked		= !mi_HideInvalidPhones.Checked;
			
			pl_PhoneList.bHideInvalidPhones		= mi_HideInvalidPhones.Checked;
			Options.Phones.bHideInvalidPhones	= mi_HideInvalidPhones.Checked;
			Options.Phones.Save();
		}

		private void mi_HideName_Click(object sender, System.EventArgs e)
		{
			mi_HideName.Checked				= !mi_HideName.Checked;

			pl_PhoneList.bHideName			= mi_HideName.Checked;
			Options.Phones.bHideNames		= mi_HideName.Checked;
			Options.Phones.Save();

			// Last-name-first has no effect while names are hidden, so that item is disabled while
			// Hide Names is checked.
			mi_ShowLastNameFirst.Enabled	= mi_HideName.Checked == false;
		}

		private void mi_HideOOSPhones_Click(object sender, System.EventArgs e)
		{
			mi_HideOOSPhones.Checked		= !mi_HideOOSPhones.Checked;
			
			pl_PhoneList.bHideOOSPhones		= mi_HideOOSPhones.Checked;
			Options.Phones.bHideOOSPhones	= mi_HideOOSPhones.Checked;
			Options.Phones.Save();
		}

		/// <summary>
		/// Toggles VIP on the clicked phone and saves the list, because the VIP flag is stored with
		/// it.
		/// </summary>
		private void mi_MarkVIP_Click(object sender, System.EventArgs e)
		{
			try
			{
				if( m_strSelectedPhoneExt != null && m_strSelectedPhoneExt.Length > 0 )
				{
					bool bVIP	= !pl_PhoneList.IsVip(m_strSelectedPhoneExt);
					pl_PhoneList.SetVipStatus(m_strSelectedPhoneExt, bVIP);
					
					// Clearing the last VIP also leaves VIP-only mode, so that the list does not
					// become empty.
					if( pl_PhoneList.GetVipCount() <= 0 )
					{
						mi_ShowVIPsOnly.Checked			= false;
						pl_PhoneList.bShowVipsOnlys		= false;
						Options.Phones.bListVIPsOnly	= false;
						Options.Phones.Save();
					}

					Persist_MonitoredPhones();
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::mi_MarkVIP_Click()";
				string	strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		private void mi_PhoneDetails_Click(object sender, System.EventArgs e)
		{
			Do_ShowPhoneDetails();
		}

		/// <summary>
		/// Shared by all five size items. Clicking the already-checked item does nothing; otherwise
		/// the chosen size is stored (Default gives -1), saved and applied.
		/// </summary>
		private void mi_PhoneSize_Small_Click(object sender, System.EventArgs e)
		{
			if( ((MenuItem)sender).Checked == false )
			{
				if( (MenuItem)sender == mi_PhoneSize_Default )
					m_nPhoneButtonSize	= -1;
				else if( (MenuItem)sender == mi_PhoneSize_Small )
					m_nPhoneButtonSize	= 0;
				else if( (MenuItem)sender == mi_PhoneSize_Medium )
					m_nPhoneButtonSize	= 1;
				else if( (MenuItem)sender == mi_PhoneSize_Large )
					m_nPhoneButtonSize	= 2;
				else if( (MenuItem)sender == mi_PhoneSize_ExtraLarge )
					m_nPhoneButtonSize	= 3;

				Options.Phones.nPhoneButtonSize	= m_nPhoneButtonSize;
				Options.Phones.Save();

				_ApplyContentSize();
			}
		}

		private void mi_RemoveAllPhones_Click(object sender, System.EventArgs e)
		{
			Do_RemoveAllPhones();
		}

		private void mi_RemovePhone_Click(object sender, System.EventArgs e)
		{
			Do_RemoveSelectedPhone();
		}

		private void mi_ShowColorLegend_Click(object sender, System.EventArgs e)
		{
			mi_ShowColorLegend.Checked		= !mi_ShowColorLegend.Checked;
			Options.Phones.bShowLegend		= mi_ShowColorLegend.Checked;		// Save setting
			Options.Phones.Save();
			
			Do_ShowColorLegend(mi_ShowColorLegend.Checked);
		}

		private void mi_ShowLastNameFirst_Click(object sender, System.EventArgs e)
		{
			mi_ShowLastNameFirst.Checked		= !mi_ShowLastNameFirst.Checked;

			pl_PhoneList.bShowLastNameFirst		= mi_ShowLastNameFirst.Checked;
			Options.Phones.bShowLastNamesFirst	= mi_ShowLastNameFirst.Checked;
			Options.Phones.Save();
		}

		private void mi_ShowSortBar_Click(object sender, System.EventArgs e)
		{
			mi_ShowSortBar.Checked		= !mi_ShowSortBar.Checked;
			Options.Phones.bShowSortBar	= mi_ShowSortBar.Checked;			// Save setting
			Options.Phones.Save();
			
			Do_ShowSortBar(mi_ShowSortBar.Checked);
		}

		private void mi_ShowVIPsFirst_Click(object sender, System.EventArgs e)
		{
			mi_ShowVIPsFirst.Checked			= !mi_ShowVIPsFirst.Checked;

			pl_PhoneList.bShowVipsFirst			= mi_ShowVIPsFirst.Checked;
			Options.Phones.bListVIPsFirst		= mi_ShowVIPsFirst.Checked;
			Options.Phones.Save();
		}

		/// <summary>
		/// With no VIPs, the warning (if enabled) is shown, and the mode can only be switched off,
		/// never on. Example: 0 VIPs and unchecked gives the warning and the item stays unchecked.
		/// </summary>
		private void mi_ShowVIPsOnly_Click(object sender, System.EventArgs e)
		{
			try
			{
				int nVIPCount	= pl_PhoneList.GetVipCount();
				if( nVIPCount <= 0 )
				{
					ShowDlg_ListVIPsOnly();
				}

				if( mi_ShowVIPsOnly.Checked == true || nVIPCount > 0 )
				{
					mi_ShowVIPsOnly.Checked			= !mi_ShowVIPsOnly.Checked;

					pl_PhoneList.bShowVipsOnlys		= mi_ShowVIPsOnly.Checked;
					Options.Phones.bListVIPsOnly	= mi_ShowVIPsOnly.Checked;
					Options.Phones.Save();
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::mi_ShowVIPsOnly_Click()";
				string	strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		private void mi_Transfer_Click(object sender, System.EventArgs e)
		{
			Do_Transfer(eDblClickAction_Phones.SUPERVISED_TRANSFER, true);
		}


		/// <summary>
		/// Replaces the designer texts with localized strings; the fallback strings are used when
		/// no translation exists.
		/// </summary>
		private void ml_UpdateControls()
		{
			this.Text							= MultiLang.ml.ml_string(203, "Phones");

			this.bnSortByCallState.Text			= MultiLang.ml.ml_string(240, "Call State");
			this.bnSortByExtension.Text			= MultiLang.ml.ml_string(134, "Extension");
			this.bnSortByName.Text				= MultiLang.ml.ml_string(186, "Name");
			this.bnSortByPhoneState.Text		= MultiLang.ml.ml_string(239, "Phone State");

			label1.Text							= MultiLang.ml.ml_string(241, "Sort By:");			// "Sort By:" text at the top of the phone list
			label2.Text							= MultiLang.ml.ml_string(172, "Ringing");
			label3.Text							= MultiLang.ml.ml_string(170, "Idle");
			label4.Text							= MultiLang.ml.ml_string(173, "Connected");
			label5.Text							= MultiLang.ml.ml_string(171, "Dialing");
			label6.Text							= MultiLang.ml.ml_string(174, "Hold");
			label7.Text							= MultiLang.ml.ml_string(167, "Out of Service");
			label8.Text							= MultiLang.ml.ml_string(164, "Invalid Phone");
			label9.Text							= MultiLang.ml.ml_string(751, "Voice Mail Only");

			this.mi_Dial.Text					= MultiLang.ml.ml_string(230, "Dial...");
			this.mi_HideInvalidPhones.Text		= MultiLang.ml.ml_string(718, "Hide Invalid Phones");
			this.mi_HideName.Text				= MultiLang.ml.ml_string(716, "Hide Names");
			this.mi_HideOOSPhones.Text			= MultiLang.ml.ml_string(238, "Hide Out Of Service Phones");
			this.mi_MarkVIP.Text				= MultiLang.ml.ml_string(234, "Mark as VIP");
			this.mi_PhoneButtonSize.Text		= MultiLang.ml.ml_string(727, "Phone Entry Size");
			this.mi_PhoneDetails.Text			= MultiLang.ml.ml_string(221, "Phone Details...");
			this.mi_PhoneSize_Default.Text		= MultiLang.ml.ml_string(750, "Use Global Size Setting");
			this.mi_PhoneSize_ExtraLarge.Text	= MultiLang.ml.ml_string(723, "Extra Large");
			this.mi_PhoneSize_Large.Text		= MultiLang.ml.ml_string(724, "Large");
			this.mi_PhoneSize_Medium.Text		= MultiLang.ml.ml_string(725, "Medium");
			this.mi_PhoneSize_Small.Text		= MultiLang.ml.ml_string(726, "Small");
			this.mi_RemoveAllPhones.Text		= MultiLang.ml.ml_string(233, "Remove All Phones ...");
			this.mi_RemovePhone.Text			= MultiLang.ml.ml_string(232, "Remove Selected Phone");
			this.mi_ShowColorLegend.Text		= MultiLang.ml.ml_string(729, "Show Color Legend");
			this.mi_ShowLastNameFirst.Text		= MultiLang.ml.ml_string(749, "Show Last Name First");
			this.mi_ShowSortBar.Text			= MultiLang.ml.ml_string(728, "Show Sort Bar");
			this.mi_ShowVIPsFirst.Text			= MultiLang.ml.ml_string(235, "List VIP's First");
			this.mi_ShowVIPsOnly.Text			= MultiLang.ml.ml_string(236, "List VIP's Only");
			this.mi_Transfer.Text				= MultiLang.ml.ml_string(231, "Transfer...");
		}

		/// <summary>
		/// Takes the next queued extension and either starts a real login, simulates one, or drops
		/// it and recurses to the next. A started login ends this chain step; Vapi_OnLoginSecure or
		/// timer_PhoneLogin_Tick calls back in to continue.
		/// </summary>
		private void MonitorNextPhone()
		{
			string strFullDID	= "";
			
			try
			{
				// DoEvents keeps the UI responsive between steps, which matters when the recursion
				// below skips many phones in a row.
				Application.DoEvents();

				// Logins were stopped elsewhere, so this chain ends; the graceful stop leaves
				// logins still in flight time to finish.
				if( IsLoggingInPhones() == false )
				{
					StopLoggingInPhones(true);
					
					return;
				}

				// An empty queue ends the run: the chain stops gracefully, remove-all is
				// re-enabled and the list is saved.
				if( m_alPhonesToLogin.Count == 0 )
				{
					LogDebug("No more phones to login.");
					StopLoggingInPhones(true);
					mi_RemoveAllPhones.Enabled	= true;
					Persist_MonitoredPhones();
					return;
				}

				string		strExt			= m_alPhonesToLogin[0].ToString();
				strFullDID					= GetFullDID(strExt);
				// Each pass makes a fresh invoke ID, stored on the entry below so that later
				// replies and timeouts can be matched to it.
				uint		uInvokeID		= GetNextInvokeID(strExt);
				string		strSource		= "Ext: " + strExt + " InvokeID: " + uInvokeID.ToString() + ". ";
				
				LogDebug(strSource + "Initiating login sequence.");
				
				if( strExt.Length >= 0 )
				{
					// Check the number of login attempts, and whether the phone has already logged in successfully
					int nLoginAttempts		= pl_PhoneList.GetLoginAttempts(strExt);
					// Phones at or over the attempt limit, and those reporting -1, go to the
					// failure branch below.
					if(		nLoginAttempts < m_nMaxLoginAttempts 
						&&	nLoginAttempts != -1 )
					{
						MonitoredPhoneInfo	phoneInfo	= new MonitoredPhoneInfo();
						// Phones the console already monitors reuse that monitor instead of
						// logging in a second time.
						if(  IsAlreadyMonitoredByConAssPhone(strExt, ref phoneInfo) == true )		
						{ 
							LogDebug(strSource + "Extension is already monitored by the Console phone (as a line appearance)."); 
							// The new invoke ID is placed on the copy so that the state query is
							// issued under it.
							phoneInfo.dwInvokeID	= uInvokeID;				
							bool bRet				= SimulatePhoneLogin(strExt, phoneInfo);

							string	strMessage		= strSource;
							
							if( bRet == true )
							{
								strMessage			+= "Simulation of phone login successful.";
								m_alPhonesToLogin.Remove(strExt);
							}
							else								// Phone login simulation Failed
							{
								SetLoginFailed(strExt);
								strMessage			+= "Could not simulate phone login."; 
							}

							LogDebug(strMessage + " Removing from login list.");
							// Simulation completes at once, so this chain continues straight to
							// the next phone.
							MonitorNextPhone();
						} 
						else if( pl_PhoneList.IsLoginPending(strExt) == false )
						{
							if( pl_PhoneList.IsLoggedIn(strExt) == false )
							{
								// The entry is removed before the login is sent; a failure reply
								// or a timeout marks it failed instead of sending it again from
								// the queue.
								m_alPhonesToLogin.Remove(strExt);	// Take it off the current monitor list
								Vapi_PhoneLoginSecure(strFullDID, uInvokeID);
								
								// The timestamp starts the clock that timer_PhoneLogin_Tick
								// compares with m_nPhoneLoginTimeout.
								pl_PhoneList.SetInvokeID(strExt, uInvokeID);
								pl_PhoneList.SetLoginTimeStamp(strExt);
								return;
							}
							else	// Phone is already logged in. It can not be in the list
							{
								LogDebug(strSource + "This phone is already logged in. Removing from login list.");
								m_alPhonesToLogin.Remove(strExt);
								MonitorNextPhone();
							}
						}
						else	// Phone login is currently in progress
						{
							// The entry is left in the queue and this chain ends here, without
							// recursing.
							LogDebug(strSource + "Login for this phone is already in progress."); 
						}
					}
					else	// Max login attempts exceeded
					{
						// SetLoginFailed also removes the entry from the queue, so the recursive
						// call moves on.
						LogDebug(strSource + "Phone login FAILED. Exceeded maximum unsuccessfull login attempts. Removing from login list.");
						SetLoginFailed(strExt);
						MonitorNextPhone();
					}
				}
				else		// Invalid Extension
				{
					LogDebug(strExt + ":  Invalid Extension. Removing from login list.");
					m_alPhonesToLogin.Remove(strExt);
					MonitorNextPhone();
				}
			}
			catch(Exception exThrown)
			{
				string strSource	= "Phones::MonitorNextPhone()";
				string strMessage	= MultiLang.ml.ml_string(517, "Could not monitor the next Phone.");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		/// <summary>
		/// Adds the dropped or sent extensions and queues those actually added for login. If
		/// nothing is added, nothing is queued.
		/// </summary>
		public void OnAddPhones(object sender, DirectoryAddEntriesEvent ev)
		{
			try
			{
				LogDebug("Enter", true, ev);
			
				if(		ev.alExtensions != null 
					&&	ev.alExtensions.Count > 0	)
				{
					ArrayList alAdded		= AddPhonesToMonitorList(ev.alExtensions);
					if( alAdded.Count >= 1 )
					{
						m_alPhonesToLogin.AddRange(alAdded);

						// A login run in progress picks up the new numbers through its running
						// chains; otherwise a new run starts sized to this batch.
						if( IsLoggingInPhones() == false )
						{
							StartLoggingInPhones(alAdded.Count);
						}
						LogDebug("Leave");
						return;
					}
				}
				
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::OnAddPhones()";
				string	strMessage	= MultiLang.ml.ml_string(508, "An unexpected Error occurred.");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Double-clicking a ringing call in the call-control module transfers it to the selected
		/// phone, provided that phone is in service and call control allows a transfer.
		/// </summary>
		private void OnCallDblClicked(object sender, CallControlEventArgs e)
		{
			try
			{
				if( e.Call.CallState == (uint)eCallState.Ringing )
				{
					bool bCanTransfer			=		m_modCallControl.CanTransfer() == true 
													&&	pl_PhoneList.IsInService(m_strSelectedPhoneExt) == true;
					
					if( bCanTransfer == true )
					{
						TDirectoryEntry	ent			=	m_modDirectory.LookUpDirectoryEntryByExt(m_strSelectedPhoneExt);
						
						// WARNING: These rules are copied from FormModuleDirectory::SortAndSendDirectoryList()
						// If those rules change, then these rules need to change too
						eCallControlTransfer eAction;
						// Voice-mail-only users (non-null, empty user OID) always get
						// VOICEMAILONLY; other phones follow the call's requested transfer kind,
						// defaulting to IMMEDIATE.
						if( ent != null && ent.strUserOid != null && ent.strUserOid.Length == 0 )
						{
							eAction						= eCallControlTransfer.VOICEMAILONLY;
						}
						else
						{
							eAction = eCallControlTransfer.IMMEDIATE;
							switch( e.Transfer )
							{
								case (int)eCallControlTransfer.IMMEDIATE:	eAction = eCallControlTransfer.IMMEDIATE;	break;
								case (int)eCallControlTransfer.SUPERVISED:	eAction = eCallControlTransfer.SUPERVISED;	break;
								case (int)eCallControlTransfer.INTERCOM:	eAction = eCallControlTransfer.INTERCOM;	break;
								case (int)eCallControlTransfer.VOICEMAIL:	eAction = eCallControlTransfer.VOICEMAIL;	break;
							}
						}

						// This path uses the call-control module's dialog option, not the phones
						// module's bShowTransferDlg.
						m_modCallControl.Transfer( eAction, Options.CallControl.bShowTransferDlg, m_strSelectedPhoneExt );
					}
				}
			}
			catch( Exception exThrown )
			{
				string	strSource	= "Phones::OnCallDblClicked()";
				string	strMessage	= MultiLang.ml.ml_string(508, "An unexpected Error occurred.");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Each call selection refreshes the cached transfer permission and re-evaluates the action
		/// buttons from it.
		/// </summary>
		private void OnCallSelected(object sender, CallControlEventArgs e)
		{
			try
			{
				m_bCanTransfer = m_modCallControl.CanTransfer();
				UpdatePhoneActions();
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::OnCallSelected()";
				string	strMessage	= MultiLang.ml.ml_string(508, "An unexpected Error occurred.");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		/// <summary>
		/// The first directory load restores the saved monitored list; later loads only refresh
		/// names and details of the phones already shown.
		/// </summary>
		private void OnDirectoryLoad(object sender, DirectoryLoadEvent ev)
		{
			LogInfo("Corporate Directory download completed successfully.");

			if( ev.m_bInitialLoadEvent == false )
				UpdatePhonesList();
			else
				Init_LoadMonitoredPhoneList();
		}

		/// <summary>
		/// Reapplies settings and sizes after the options dialog closes, then repaints the list.
		/// </summary>
		public override void OnOptionsChanged(dlgApplicationOptions dlg)
		{
			Init_LoadUserSettings();

			_UpdateUI();
			pl_PhoneList.Refresh();
		}

		public override void OnOptionsLoad(dlgApplicationOptions dlg)
		{
		}

		
		void Output(String strMessage)
		{
			Trace.WriteLine(DateTime.Now.ToLongTimeString() + "  " + strMessage);
		}

		/// <summary>
		/// Saves the current list to the same database field Init_LoadMonitoredPhoneList reads, so
		/// add, remove, VIP and reorder changes survive a restart. The write result is not checked
		/// here.
		/// </summary>
		private void Persist_MonitoredPhones()
		{
			string strSource	= LogDebug("Enter");
			
			PortalSDKOptions agent_options	= new PortalSDKOptions(strSource, "Failed to store monitored phone list");

			string strMonitorList	= pl_PhoneList.GetMonitoredExtensions();
			m_modDirectory.DBAgent_WriteField(ref agent_options, "ConsoleData_MonitoredPhones", strMonitorList);

			LogDebug(strSource, strMonitorList);
			LogDebug(strSource, "Leave");
		}


		#region Phone List events
		/// <summary>
		/// Dropped text is decoded to a source module and a payload. A directory drop adds a phone,
		/// a phones drop reorders the list, and a call-control drop transfers the call to the phone
		/// under the cursor.
		/// </summary>
		private void pl_PhoneList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				if( e.Data.GetDataPresent(typeof(string)) == true )
				{
					string strMouseData = e.Data.GetData(System.Windows.Forms.DataFormats.Text).ToString();
					
					if( strMouseData.Length >= 1 )
					{
						string		strData			= "";
						eModule	eSrcModule		= eModule.UNKNOWN;
						
						Utils.MouseData_Decode(strMouseData, ref eSrcModule, ref strData);

						if( eSrcModule == eModule.DIRECTORY )
						{
							// The console's own phone and phones already shown are refused with a
							// dialog.
							if( IsConAssLoginPhone(strData) == true )
							{
								m_modDirectory.ShowDlg_CantMonitorConsolePhone();
								
								return;
							}
							else if( IsAlreadyMonitored(strData) == false )
							{
								TDirectoryEntry ent	= m_modDirectory.LookUpDirectoryEntryByExt(strData);
								if( ent != null )
								{
									// Adding goes through OnAddPhones, so the new phone is also
									// queued for login.
									OnAddPhones(this, new DirectoryAddEntriesEvent(ent.strExtension));
								}
							}
							else
							{
								m_modDirectory.ShowDlg_DuplicatePhoneMonitor(strData);
								
								return;
							}
						}
						else if( eSrcModule == eModule.PHONES )
						{
							Point ptScreen		= new Point(e.X, e.Y);
							Point ptClient		= pl_PhoneList.PointToClient(ptScreen);
							bool bExceededMax	= false;
							
							int nNewPos		= pl_PhoneList.GetItemIndexFromPoint(ptClient, ref bExceededMax);
							string strToExt	= pl_PhoneList.GetExtension(nNewPos);
							int nFromPos	= pl_PhoneList.GetItemIndexFromExtension(strData);

							if( nNewPos != nFromPos )
							{
								if( nNewPos < 0 || strToExt == null )
								{
									// A drop beyond the last entry or on empty space moves the
									// phone to the end.
									nNewPos			= pl_PhoneList.Items.Count + 1;
									bExceededMax	= false;
								}
								
								pl_PhoneList.MoveItem(nFromPos, nNewPos, bExceededMax);
							}							
							else
							{
								return;
							}
						}
						else if( eSrcModule == eModule.CALLCONTROL )
						{
							Point ptScreen		= new Point(e.X, e.Y);
							Point ptClient		= pl_PhoneList.PointToClient(ptScreen);
							bool bExceededMax	= false;
							
							int nPos			= pl_PhoneList.GetItemIndexFromPoint(ptClient, ref bExceededMax);
							string strTo		= pl_PhoneList.GetExtension(nPos);

							if( nPos >= 0 && strTo != null )
							{
								bool bInService		= pl_PhoneList.IsInService(strTo);
								if( m_modCallControl.CanTransfer() == true 
									&& bInService )
								{
									TDirectoryEntry ent	= m_modDirectory.LookUpDirectoryEntryByExt(strTo);
									bool bShowDlg		= Options.Phones.bShowTransferDlg;
									
									// With no directory entry the target counts as an ordinary
									// phone. Queues, hunt groups, number plans and main lines only
									// take IMMEDIATE_ONLY transfers.
									bool	bPhoneOrDirectoryQueue	=	ent == null
																	?	true
																	:	!pl_PhoneList.IsQueue(strTo)
																	&& !pl_PhoneList.IsHuntGroup(strTo)
																	&& !pl_PhoneList.IsNumberPlan(strTo)
																	&& !pl_PhoneList.IsMainLine(strTo);

									eCallControlTransfer eAction;
									// Trace: an ordinary phone with a non-empty user OID gets
									// SUPERVISED; an ordinary phone with no directory entry or an
									// empty OID gets VOICEMAILONLY, as does a voice-mail-only
									// user.
									if( bPhoneOrDirectoryQueue == false )
										eAction			= eCallControlTransfer.IMMEDIATE_ONLY;
									else if( pl_PhoneList.IsVMailOnlyUser(strTo) == false )
										eAction			= ent != null && ent.strUserOid != null && ent.strUserOid.Length != 0 
														? eCallControlTransfer.SUPERVISED
														: eCallControlTransfer.VOICEMAILONLY;
									else
										eAction			= eCallControlTransfer.VOICEMAILONLY;

									m_modCallControl.Transfer(eAction, bShowDlg, strTo);
								}
							}							
							else
							{
								return;
							}
						}
					}
				}
			}
			catch(Exception exThrown)
			{
				string		strSource	= "Phones::pl_PhoneList_DragDrop()";
				string		strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		/// <summary>
		/// Any drag carrying a string is offered Copy; DragOver then refines the effect for call
		/// drags.
		/// </summary>
		private void pl_PhoneList_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				bool bCanRecv			= e.Data.GetDataPresent(typeof(string));
				
				e.Effect				= bCanRecv 
										? DragDropEffects.Copy
										: DragDropEffects.None;
			}
			catch(Exception exThrown)
			{
				string		strSource	= "Phones::pl_PhoneList_DragEnter()";
				string		strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		private void pl_PhoneList_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				bool bCanRecv		= e.Data.GetDataPresent(typeof(string));
				
				e.Effect			= bCanRecv 
										? DragDropEffects.Copy
										: DragDropEffects.None;
				
				if( bCanRecv == true )
				{
					string strMouseData = e.Data.GetData(System.Windows.Forms.DataFormats.Text).ToString();
					
					string		strData			= "";
					eModule	eSrcModule		= eModule.UNKNOWN;
					
					Utils.MouseData_Decode(strMouseData, ref eSrcModule, ref strData);

					// For call drags, Link is shown only over an in-service phone while call
					// control allows a transfer, and None elsewhere; this mirrors the checks in
					// the drop handler.
					if( eSrcModule == eModule.CALLCONTROL )
					{
						Point ptScreen		= new Point(e.X, e.Y);
						Point ptClient		= pl_PhoneList.PointToClient(ptScreen);
						bool bExceededMax	= false;
						
						int nToPos			= pl_PhoneList.GetItemIndexFromPoint(ptClient, ref bExceededMax);
						string strTo		= pl_PhoneList.GetExtension(nToPos);
						
						if( nToPos >= 0 && strTo != null )
						{
							bool bInService		= pl_PhoneList.IsInService(strTo);
							if( m_modCallControl.CanTransfer() == false 
								|| bInService == false )
							{
								e.Effect		= DragDropEffects.None;
							}
							else
							{
								e.Effect		= DragDropEffects.Link;
							}
						}
						else
						{
							e.Effect			= DragDropEffects.None;
							
							return;
						}
					}
				}
			}
			catch(Exception exThrown)
			{
				string		strSource	= "Phones::pl_PhoneList_DragOver()";
				string		strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Dragging with the left button starts a PHONES-tagged drag of the selected extension,
		/// which the drop handler uses to reorder the list.
		/// </summary>
		private void pl_PhoneList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Left )
			{
				if( m_strSelectedPhoneExt != null && m_strSelectedPhoneExt.Length >= 1 )
				{
					string strMouseData			= Utils.MouseData_Encode(eModule.PHONES, m_strSelectedPhoneExt);
					pl_PhoneList.DoDragDrop(strMouseData, DragDropEffects.Copy);
				}
			}
		}

		/// <summary>
		/// Single clicks refresh the selection, caller ID and action buttons, and a right click
		/// also opens the context menu; double clicks run the configured default action.
		/// </summary>
		private void pl_PhoneList_OnButtonClick(object sender, PhoneListEventArgs e)
		{
			try
			{
				PrintStatus("Ready");

				m_strSelectedPhoneExt		= e.Extension;
				
				if( m_strSelectedPhoneExt != null )
				{
					// An empty extension means the click missed every phone, so the list selection
					// is cleared as well.
					bool	bToClear	= m_strSelectedPhoneExt.Length != 0 ? false : true;
					
					DisplayCallerID(m_strSelectedPhoneExt);
					
					if( e.MouseArgs.Clicks != 2 )
					{
						UpdatePhoneActions();
						
						if( bToClear == true )
							pl_PhoneList.ClearSelected();
						
						if( e.MouseArgs.Button == MouseButtons.Right )
						{
							// A selected out-of-service phone is treated as hidden when OOS phones
							// are hidden, which disables remove, details and VIP for it.
							bool	bOOSHidden			= pl_PhoneList.bHideOOSPhones == true 
														&& pl_PhoneList.IsInService(m_strSelectedPhoneExt) == false;
							bool	bSingleSelection	= pl_PhoneList.GetSelectedExtensions().Count == 1 && bOOSHidden == false;
							bool	bLoginPending		= pl_PhoneList.IsLoginPending(m_strSelectedPhoneExt);
							bool	bInService			= pl_PhoneList.IsInService(m_strSelectedPhoneExt);
							bool	bHasPhones			= pl_PhoneList.MonitoredExtensionCount > 0;
							bool	bIsBusy				= false;
							
							
							// Busy is checked only when a transfer is possible, since it affects
							// only camp-on related state.
							if( bInService == true  && m_bCanTransfer == true )
								bIsBusy					= pl_PhoneList.IsBusy(m_strSelectedPhoneExt);
							
							mi_RemoveAllPhones.Enabled		= bHasPhones;
							mi_RemovePhone.Enabled			= bToClear == false && bOOSHidden == false;
							
							mi_Transfer.Enabled				= m_bCanTransfer == true;
							
							mi_Dial.Enabled					= bInService == true
																&& m_modCallControl.CanMakeCall() == true;
							
							mi_PhoneDetails.Enabled			= bSingleSelection == true;
							
							mi_MarkVIP.Enabled				=	m_strSelectedPhoneExt.Length > 0 
																&& bOOSHidden == false;
							mi_MarkVIP.Checked				= pl_PhoneList.IsVip(m_strSelectedPhoneExt) == true;
							
							// Check marks are resynced from the list's flags each time the menu
							// opens, because those flags can also change through options.
							mi_HideName.Checked				= pl_PhoneList.bHideName == true;
							mi_ShowVIPsFirst.Checked		= pl_PhoneList.bShowVipsFirst == true;
							mi_ShowVIPsOnly.Checked			= pl_PhoneList.bShowVipsOnlys == true;
							mi_HideOOSPhones.Checked		= pl_PhoneList.bHideOOSPhones == true;
							mi_HideInvalidPhones.Checked	= pl_PhoneList.bHideInvalidPhones == true;
							mi_ShowLastNameFirst.Checked	= pl_PhoneList.bShowLastNameFirst == true;
							
							Point ptScreen					= new Point(e.MouseArgs.X, e.MouseArgs.Y);
							conMenu_PhoneActions.Show(pl_PhoneList, ptScreen);					
							
							LogDebug("Leave");
						}
					}
					else	// Double click
					{
						DoDefaultDblClickAction();
					}
				}
			}
			catch(Exception exThrown)
			{
				string		strSource	= "Phones::pl_PhoneList_OnButtonClick()";
				string		strMessage	= MultiLang.ml.ml_string(528, "Un unexpected Sortware error occurred when clicking in the phone list.");
				
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		#endregion





		#region Status Bar Routines
		private void PrintStatus(string strMessage)
		{
			txtStatus1.Text	= strMessage;
		}

		private void PrintStatus2(string strMessage)
		{
			txtStatus2.Text	= strMessage;
		}


		/// <summary>
		/// Moves the bar one step per phone-state event during a login run and stops at the
		/// maximum, so extra events do not overflow it.
		/// </summary>
		void ProgressBar_Increment()
		{
			if(		IsLoggingInPhones() == true
				&&	pbProgress.Value	!= pbProgress.Maximum )
			{
				pbProgress.Value++;
			}
		}
		
		/// <summary>
		/// Counts below 1 leave the bar hidden. The value starts at 1 rather than 0.
		/// </summary>
		void ProgressBar_Start(int nMaxValue)
		{	
			if(	nMaxValue >= 1 )
			{
				pbProgress.Minimum		= 0;
				pbProgress.Maximum		= nMaxValue;
				pbProgress.Value		= 1;
				pbProgress.Visible		= true;
			}
		}
		
		void ProgressBar_Stop()
		{
			pbProgress.Minimum	= 0;
			pbProgress.Maximum	= 0;
			pbProgress.Value	= 0;
			pbProgress.Visible	= false;
		}

		#endregion
		
		
		

		#region Module Exit routines
		
		/// <summary>
		/// Refuses to unload unless the host is actually closing; when it is, pending logins are
		/// stopped first.
		/// </summary>
		public override bool QueryUninit()
		{
			if(IsClosing != true)
				return false;

			StopLoggingInPhones();
			return true;
		}
		
		/// <summary>
		/// Marks the phone failed and drops it from the queue, so MonitorNextPhone does not pick it
		/// again.
		/// </summary>
		private void SetLoginFailed(string strExt)
		{
			pl_PhoneList.SetLoginFailed(strExt);
			m_alPhonesToLogin.Remove(strExt);				// Take it off the current monitor list
		}
		
		/// <summary>
		/// Warns about the 300-phone cap unless the user turned the warning off. The single-phone
		/// form states the cap; the bulk form also says how many are shown and how many more will
		/// fit.
		/// </summary>
		private void ShowDlg_ExceededMaxPhones(bool bBulkAddInProgress)
		{
			try
			{
				if( Options.Phones.bWarnOnExceedingMaxPhones == false )
					return;

				string strMessage		= "";
				
				if( bBulkAddInProgress == false )
				{
					int nMax	= nMAX_PHONES;
					strMessage	=	string.Format( MultiLang.ml.ml_string(795, "You are already monitoring the maximum number of {0} phones."), nMax.ToString() );
				}
				else
				{
					// Example: with 298 shown, the parameters are 300, 298, "phones" and 2.
					strMessage	=	MultiLang.ml.ml_string(792, "You can not monitor more than the maximum of {0} phones. Since you are already monitoring {1} {2}, only the first {3} selected phones will be added to the monitor list.");
					
					object[] aParms			= new object[4];
					aParms[0]				= nMAX_PHONES.ToString();
					
					int	nOldPhones			= pl_PhoneList.Items.Count;
					aParms[1]				= nOldPhones.ToString();
					aParms[2]				= pl_PhoneList.Items.Count == 1 ? MultiLang.ml.ml_string(793, "phone") : MultiLang.ml.ml_string(794, "phones");
					
					int nNewPhones			= nMAX_PHONES - pl_PhoneList.Items.Count;
					aParms[3]				= nNewPhones.ToString();
					
					strMessage				= string.Format(strMessage, aParms);
				}

				string	strCaption			= MultiLang.ml.ml_string(563, "Phone Monitor Limit Reached");
				
				bool bDontShowAgain			= false;
				MessageAlert.Show(strMessage, strCaption, ref bDontShowAgain);
				
				// Ticking "don't show again" turns this warning off permanently in the saved
				// options.
				if( Options.Phones.bWarnOnExceedingMaxPhones == true && bDontShowAgain == true )
				{
					Options.Phones.bWarnOnExceedingMaxPhones	= false;
					Options.Phones.Save();
				}
			}
			catch(Exception exThrown)
			{
				string		strSource	= "Phones::ShowDlg_ExceededMaxPhones()";
				string		strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		private void ShowDlg_ListVIPsOnly()
		{
			try
			{
				if( Options.Phones.bWarnOnShowOnlyVIPs == false )
					return;
				
				string	strMessage		= MultiLang.ml.ml_string(570, "There are currently no phones marked as VIP");
				string	strCaption		= MultiLang.ml.ml_string(571, "No VIP Phones");
				bool bDontShowAgain		= false;
				MessageAlert.Show(strMessage, strCaption, ref bDontShowAgain);

				if( bDontShowAgain == true )
				{
					Options.Phones.bWarnOnShowOnlyVIPs		= false;
					Options.Phones.Save();
				}
			}
			catch(Exception exThrown)
			{
				string		strSource	= "Phones::ShowDlg_ListVIPsOnly()";
				string		strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Returns whether to go ahead with removing all phones: true without asking when the
		/// warning is off, OK from the dialog otherwise, and true if the dialog itself fails.
		/// </summary>
		private bool ShowDlg_RemoveAllPhones()
		{
			try
			{
				if( Options.Phones.bWarnOnRemoveAllPhones == false )
					return true;
				
				string	strMessage	= MultiLang.ml.ml_string(568, "Are you sure you want to remove all monitored phones?");
				string	strCaption	= MultiLang.ml.ml_string(569, "Phone Monitor Warning");
				
				bool bDontShowAgain	= false;
				MessageAlert dlg	= new MessageAlert();
				DialogResult ret	= MessageAlert.Show(strMessage, strCaption, MessageBoxButtons.OKCancel, ref bDontShowAgain);
				
				// The "don't show again" choice is saved even when the user cancels.
				if( bDontShowAgain == true )
				{
					Options.Phones.bWarnOnRemoveAllPhones	= false;
					Options.Phones.Save();
				}
				
				return ret == DialogResult.OK;
			}
			catch(Exception exThrown)
			{
				string		strSource	= "Phones::ShowDlg_RemoveAllPhones()";
				string		strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
				return true;
			}
		}


		/// <summary>
		/// Treats a phone the console already monitors as logged in by reusing the console's
		/// monitor and device, after a successful state query. It returns false when the query call
		/// fails.
		/// </summary>
		private bool SimulatePhoneLogin(string strExt, MonitoredPhoneInfo info)
		{
			try
			{
				string strDigits	= info.strFullPhone;
				string strSource	= "Ext: " + strExt + " InvokeID: " + info.dwInvokeID.ToString() + ". ";
				LogDebug(strSource + " Simulating phone login. Query Phone State.");

				// Login success is recorded as soon as the query is accepted; the resulting
				// phone-state event then sets the lamp.
				if( m_vapi.QueryPhoneState(info.dwInvokeID, info.State.strDevice) == true )	// Wait for event to fire to set login successfull for this phone
				{
					string strTel		= MultiLang.ml.ml_string(518, " Logged in");
					PrintStatus(strExt + strTel);

					// This is the main line of a line appearance. 
					// This info is needed when querying the Directory service
					if( info.eDeviceType != (uint)SelvatorDeviceTypes.DEVICE_TYPE_MAIN_LINE )
						pl_PhoneList.SetAsPhone(strExt);
					else
					{
						pl_PhoneList.SetAsMainLine(strExt);
					}

					pl_PhoneList.SetDevice(strExt, strDigits);
					pl_PhoneList.SetMonitorID(strExt, info.dwMonitorID);
					pl_PhoneList.SetLoginSuccessfull(strExt);

					// If the user already has this phone selected, its actions become usable now
					// that it is logged in.
					if( m_strSelectedPhoneExt == strExt )
					{
						EnablePhoneActions(true);
					}
					
					return true;
				}
				else
				{
					PrintStatus(GetSelvatorError_Localized(m_vapi.LastError));
					LogDebug(strDigits + " Could not query phone state");
					return false;
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::SimulatePhoneLogin()";
				string	strMessage	= MultiLang.ml.ml_string(519, "Could not simulate phone login (Phone is already being monitored by Call Control).");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
				return false;
			}
		}

		/// <summary>
		/// Starts a login run once: the first call sets the flag, later calls do nothing until the
		/// run stops. Several MonitorNextPhone chains start at once, and each continues on its own
		/// replies.
		/// </summary>
		private void StartLoggingInPhones(int nNumPhones)
		{ 
			if( m_bCurrentlyLoggingInPhones == false )
			{
				m_bCurrentlyLoggingInPhones = true;
				
				PrintStatus(MultiLang.ml.ml_string(688, "Monitoring Phones..."));
				ProgressBar_Start(nNumPhones);

				// Cancels any pending graceful stop so that it cannot fail the new run's logins.
				timer_PhoneLoginStopGracefully.Stop();
				timer_PhoneLogin.Start();
			
				// Example: with m_nMultipleLoginAttempts 3, three logins are in flight at once,
				// and each completion starts the next queued phone.
				for(int i=0; i<m_nMultipleLoginAttempts; i++)
					MonitorNextPhone();
			}
		}

		private void StopLoggingInPhones()
		{
			StopLoggingInPhones(false);
		}

		/// <summary>
		/// The progress bar is always reset. The rest runs only if a run is active: a hard stop
		/// halts the timeout timer at once, and a graceful stop keeps it running and schedules the
		/// final cleanup.
		/// </summary>
		private void StopLoggingInPhones(bool bStopGracefully)
		{
			ProgressBar_Stop();

			if( m_bCurrentlyLoggingInPhones == true )
			{
				m_bCurrentlyLoggingInPhones	= false;
			
				if( bStopGracefully == false )
				{
					timer_PhoneLogin.Stop();
				}
				else
				{
					// Gives logins still in flight 10 seconds to answer before
					// timer_PhoneLoginStopGracefully_Tick fails the rest.
					timer_PhoneLoginStopGracefully.Interval	= 10000;
					timer_PhoneLoginStopGracefully.Start();
				}
				
				PrintStatus("Ready");
			}

		}
		#endregion

		
		
		

		#region Timer routines
		/// <summary>
		/// Alternates the legend's alerting lamp between the alerting and idle images each tick;
		/// the timer runs only while the legend is visible.
		/// </summary>
		private void timer_Blink_Tick(object sender, System.EventArgs e)
		{
			m_bBlinkSolid	= !m_bBlinkSolid;
			pbAlerting.Image = m_bBlinkSolid ? (Image)m_alBLF[3] : (Image)m_alBLF[2];
		}

		/// <summary>
		/// Once per second, any pending login older than m_nPhoneLoginTimeout is marked failed.
		/// Example: started at time t with a 5-second timeout, it fails on the first tick at or
		/// after t+5s.
		/// </summary>
		private void timer_PhoneLogin_Tick(object sender, System.EventArgs e)
		{
			try
			{
				bool bRetryNextLogin					= false;

				for( int n = 0; n < pl_PhoneList.Items.Count; n++ )
				{
					string strPhoneExtension		= pl_PhoneList.GetExtension(n);

					if(		strPhoneExtension != null 
						&&	pl_PhoneList.IsLoginPending(strPhoneExtension) == true )
					{
						DateTime	tsLoginStart	= pl_PhoneList.GetLoginTimeStamp(strPhoneExtension);
						DateTime	tsDeadline		= tsLoginStart.AddSeconds(m_nPhoneLoginTimeout);
						
						if( DateTime.Now.Ticks >= tsDeadline.Ticks )
						{
							SetLoginFailed(strPhoneExtension);
							
							bRetryNextLogin	= true;
							LogDebug("Phone Login timed out for : " + strPhoneExtension + ". Continuing with next phone.");
						}
					}
				}
				
				// One MonitorNextPhone call follows however many logins timed out in this tick.
				if( bRetryNextLogin == true )
					MonitorNextPhone();
			}
			catch(Exception exThrown)
			{
				string		strSource	= "Phones::timer_PhoneLogin_Tick()";
				string		strMessage	= MultiLang.ml.ml_string(526, "Failed to start a login timer for this phone.");
				
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Runs once, 10 seconds after a graceful stop: it stops both timers and marks any login
		/// still pending as failed.
		/// </summary>
		private void timer_PhoneLoginStopGracefully_Tick(object sender, EventArgs e)
		{
			timer_PhoneLogin.Stop();
			timer_PhoneLoginStopGracefully.Stop();
			
			for( int n = 0; n < pl_PhoneList.Items.Count; n++ )
			{
				string strPhoneExtension		= pl_PhoneList.GetExtension(n);
				if(		strPhoneExtension != null 
					&&	pl_PhoneList.GetLoginState(strPhoneExtension) == eLoginState.Pending )
				{
					SetLoginFailed(strPhoneExtension);
				}
			}
		}
		#endregion

		/// <summary>
		/// Acts only while closing: options are saved, logins stopped, and every phone logged out
		/// and removed.
		/// </summary>
		public override void Uninit()
		{
			if(IsClosing != true)
				return;
			
			base.Uninit();
			
			Options.Phones.Save();

			StopLoggingInPhones();
			UnMonitorAllPhones();
			PrintStatus("");
			PrintStatus2("");
		}
		
		/// <summary>
		/// Removes phones one at a time from the front until the list is empty, logging out each
		/// phone that CanLogoutPhone allows. The logout uses the same formatted-extension invoke ID
		/// as Do_RemoveSelectedPhone.
		/// </summary>
		private void UnMonitorAllPhones()
		{
			try
			{
				pl_PhoneList.BeginUpdate();
				while( pl_PhoneList.Items.Count > 0 )
				{
					string strExt		= pl_PhoneList.GetFirstPhone();
					
					if( strExt != null && strExt.Length > 0 )
					{
						uint uInvokeID		= Convert.ToUInt32(FormatExtForInvokeID(strExt));
						string strDevice	= pl_PhoneList.GetDevice(strExt);

						if( pl_PhoneList.CanLogoutPhone(strExt) )
						{
							Vapi_PhoneLogout(strDevice, uInvokeID);
						}
					}
					
					LogDebug(strExt + ": Logged out. Removing phone from phones module");
					pl_PhoneList.RemoveButton(strExt);
					// DoEvents after each removal keeps the window responsive while a long list is
					// cleared.
					Application.DoEvents();
				}
				pl_PhoneList.EndUpdate();
				
				ClearSelectedPhone();
			}
			catch(Exception exThrown)
			{
				pl_PhoneList.EndUpdate();
				string strSource	= "Phones::UnMonitorAllPhones()";
				string strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Details needs exactly one selected phone; remove needs any selection; camp-on needs an
		/// in-service busy phone and a permitted transfer. Transfer follows the cached permission
		/// alone.
		/// </summary>
		private void UpdatePhoneActions()
		{
			try
			{
				bool bSingleSelection	= false;
				bool bCampOn			= false;
				bool bRemovePhone		= false;
				
				if( m_strSelectedPhoneExt != null && m_strSelectedPhoneExt.Length > 0 )
				{
					bSingleSelection		= pl_PhoneList.GetSelectedExtensions().Count == 1;
					
					bCampOn					=	pl_PhoneList.IsInService(m_strSelectedPhoneExt) == true 
												&&	m_bCanTransfer == true 
												&&	pl_PhoneList.IsBusy(m_strSelectedPhoneExt) == true;

					bRemovePhone			= true;
				}
				
				EnableButton_Details(bSingleSelection);
				EnableButton_RemovePhone(bRemovePhone);
				
				EnableButton_Transfer(m_bCanTransfer);
				EnableButton_CampOn(bCampOn);
			}
			catch(Exception exThrown)
			{
				string		strSource	= "Phones::UpdatePhoneActions()";
				string		strMessage	= MultiLang.ml.ml_string(529, "An unexpected error occurred");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Redraws only if at least one entry changed. Every entry is updated, whatever the
		/// earlier results.
		/// </summary>
		private void UpdatePhonesList()
		{
			ArrayList	alExtensions	= pl_PhoneList.GetMonitoredExtensionList();
			bool		bSomeUpdated	= false;

			for( int n = 0; n < alExtensions.Count;	n++ )
			{
				string strExt			= alExtensions[n].ToString();
				if( strExt != null && strExt.Length >= 1 )
				{
					TDirectoryEntry ent	= m_modDirectory.LookUpDirectoryEntryByExt(strExt);
					// The update call is placed before || so that it runs for every extension even
					// after one has already reported a change.
					bSomeUpdated		= pl_PhoneList.UpdateMonitoredPhoneInfo(strExt, ent) || bSomeUpdated;
				}
			}

			if( bSomeUpdated == true )
				pl_PhoneList.Redraw();
		}

		
		#region VAPI hooks

		/// <summary>
		/// Turns the first connection's state into the phone's call state and refreshes caller ID,
		/// actions and any pending camp-on. Only monitored phones are handled, and events for
		/// out-of-service, OOS-forwarded and voice-mail-only phones are ignored.
		/// </summary>
		private void Vapi_OnCallConnectionEvent(object sender, SelvatorCallConnectionEvent e)
		{
			try
			{
				if( pl_PhoneList.IsCurrentlyMonitored(e.MonitorID) == true )
				{
					if( e.Connections.Length >= 1 )
					{
						string strExt		= pl_PhoneList.GetExtension(e.MonitorID);
						
						uint	dwCallState		= e.Connections[0].dwState;
						if( pl_PhoneList.IsOOS(strExt) == false 
							&& pl_PhoneList.IsOOSForwarded(strExt) == false
							&& pl_PhoneList.IsVMailOnlyUser(strExt) == false )
						{ 
							eCallState	eState	= eCallState.Unknown;
							// Unknown counts as Idle. Accepted, reconnect and rejected, the
							// all-ones value and any unlisted state leave the current lamp
							// unchanged by returning early.
							switch( dwCallState )  
							{
								case (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_UNKNOWN:
								case (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_IDLE:
								{
									eState	= eCallState.Idle;
									break;
								}
								case (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_INITIATED:
								{
									eState	= eCallState.Dialing;
									break;
								}
								case (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_OFFERED:
								{
									eState	= eCallState.Ringing;
									break;
								}
								case (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_ACCEPTED:
								case (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_RECONNECT:
								case (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_REJECTED:
								{
									return;
								}
								case (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_ESTABLISHED:
								{
									eState	= eCallState.Connected;
									break;
								}
								case (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_ON_HOLD:
								{
									eState	= eCallState.Hold;
									break;
								}
								case uint.MaxValue:
								{
									// 4294967295. Can very well occur when phone is being deleted
									return;
								}
								default:
								{
									return;
								}
							}
							
							
							string	strOtherParty	= "";
							// Only for a ringing phone is the second connection's device taken as
							// the caller, for DisplayCallerID to show.
							if( dwCallState == (uint)SelvatorCallConnectionState.CALL_CONNECTION_STATE_OFFERED && e.Connections.Length >= 2 )
							{
								strOtherParty		= e.Connections[1].strDevice;
							}
							
							// The caller-ID pane is cleared before the state changes, then
							// refilled below if the selected phone is the one affected.
							if( m_strSelectedPhoneExt == strExt )
								PrintStatus2("");
							
							pl_PhoneList.SetCallState(strExt, e.OidCall, eState, strOtherParty);
														
							if( m_strSelectedPhoneExt != strExt )
								HideCallerID();
							else
								DisplayCallerID(m_strSelectedPhoneExt);

							UpdatePhoneActions();

							// When this phone has a camped call and has just become free, call
							// control is asked to try the camp-on again.
							if(		m_modCallControl != null 
								&&	m_modCallControl.HasCampedCall( e.MonitorID ) == true 
								&& pl_PhoneList.IsBusy(strExt) == false )
							{
								m_modCallControl.CheckCampOn( e.MonitorID );
							}

							Application.DoEvents();
							return;
						}
					}
					else
					{
						LogWarning("Vapi_OnCallConnectionEvent():: Number: " + e.Device + ". Received an event with no active calls");
					}
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::Vapi_OnCallConnectionEvent()";
				string	strMessage	= MultiLang.ml.ml_string(521, "An unexpected error occurred.");
				
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Handles each reply to a secure login. Challenges and duplicate monitors are retried,
		/// success records the device and continues the chain, and hard errors drop the phone;
		/// replies for phones no longer shown are ignored.
		/// </summary>
		private void Vapi_OnLoginSecure(object sender, SelvatorSecureMonitorStartEvent e)
		{
			try
			{
				Application.DoEvents();

				// The list key comes from the reply's device, so in short mode it must match the
				// extension queued in MonitorNextPhone.
				string strPhoneDID		= ExtractExtension(((SelvatorMonitorStartEvent)e).Device);
				string strSource		= "Ext: " + strPhoneDID + " InvokeID: " + ((SelvatorEvent)e).InvokeID.ToString() + ". ";

				if( pl_PhoneList.IsCurrentlyMonitored(strPhoneDID) == false )
				{
					return;
				}
				
				if(		((SelvatorEvent)e).Error == (uint)SelvatorErr.SELVATOR_ERROR_INVALID_PASSWORD
					||	((SelvatorEvent)e).Error == (uint)SelvatorErr.SELVATOR_ERROR_INVALID_ENCRYPTION )
				{
					// The reply's nonce and the digest built from it are stored in the shared
					// fields and sent with the retry. Each retry counts as another attempt in
					// Vapi_PhoneLoginSecure, so the attempt limit still applies.
					m_strNonce			= e.Nonce;
					m_strDigest			= SelvatorAPIClient.MD5EncryptPassword(m_strSecretPassword, m_strNonce);
					
					object[] aParms		= new object[] { strSource, "Login failed - (", ((SelvatorEvent)e).Error, ") ", GetSelvatorError_English(((SelvatorEvent)e).Error), " - Re-attempting login." };
					LogDebug( String.Concat(aParms) );

					Vapi_PhoneLoginSecure(((SelvatorMonitorStartEvent)e).Device);
				}
				else if( ((SelvatorEvent)e).Error == (uint)SelvatorErr.SELVATOR_ERROR_INVALID_NONCE )
				{
					// Clearing both fields makes the retry send no challenge response, so the
					// server can issue a new nonce.
					m_strNonce			= "";
					m_strDigest			= "";

					LogDebug(strSource + "Login failed - Invalid Nonce. Re-attempting login.");	
					Vapi_PhoneLoginSecure(((SelvatorMonitorStartEvent)e).Device);
				}
				else if( ((SelvatorEvent)e).Error == (uint)SelvatorErr.SELVATOR_ERROR_OPERATION_SCOPE )	// Duplicate monitor
				{
					// Duplicate monitor: the device is logged out with a 5000 timeout and, if that
					// succeeds, logged in again; otherwise the phone is dropped from the queue and
					// the error shown.
					if( m_vapi.Logout(((SelvatorMonitorStartEvent)e).Device, 5000) == false )
					{
						LogDebug(strSource + "Duplicate Monitor. Attempted logout and re-login Failed. Abandoning this phone.");

						m_alPhonesToLogin.Remove(strPhoneDID);
						string strError	= GetSelvatorError_Localized(m_vapi.LastError);
						PrintStatus(strError);
						LogDebug(strError);
					}
					else
					{
						LogDebug(strSource + "Duplicate Monitor. Logging out, and Re-attempting login.");	
						Vapi_PhoneLoginSecure(((SelvatorMonitorStartEvent)e).Device);
					}
				}								
				else if( ((SelvatorEvent)e).Error == (uint)SelvatorErr.SELVATOR_SUCCESS )			// Successful login
				{
					LogDebug(strSource + "Logged in successfully. Removing from login list.");
					m_alPhonesToLogin.Remove(strPhoneDID);						// Take it off the current monitor list
					PrintStatus(strPhoneDID + " logged in.");
					
					// Device type decides the entry's kind: voice-mail-only, main line of a line
					// appearance, or ordinary phone.
					if( ((SelvatorMonitorStartEvent)e).DeviceType == (uint)SelvatorDeviceTypes.DEVICE_TYPE_VM )		// VMail Only User
					{
						pl_PhoneList.SetVmailOnlyUser(strPhoneDID);
					}
					else if( ((SelvatorMonitorStartEvent)e).DeviceType != (uint)SelvatorDeviceTypes.DEVICE_TYPE_MAIN_LINE )
					{
						pl_PhoneList.SetAsPhone(strPhoneDID);
					}
					else	// This is the main line of a line appearance. 
					{
						pl_PhoneList.SetAsMainLine(strPhoneDID);
					}

					pl_PhoneList.SetDevice(strPhoneDID, ((SelvatorMonitorStartEvent)e).Device);
					pl_PhoneList.SetMonitorID(strPhoneDID, ((SelvatorMonitorStartEvent)e).MonitorID);
					pl_PhoneList.SetLoginSuccessfull(strPhoneDID);

					if( m_strSelectedPhoneExt == strPhoneDID )
					{
						EnablePhoneActions(true);
					}

					LogDebug(strSource +  "Query Phone State.");
					// The state query under the same invoke ID sets the lamp; the chain then moves
					// on without waiting for its reply.
					Vapi_QueryPhoneState(strPhoneDID, e.InvokeID, ((SelvatorMonitorStartEvent)e).Device);

					MonitorNextPhone();
				}
				else if( ((SelvatorEvent)e).Error == (uint)SelvatorErr.SELVATOR_ERROR_INVALID_ID )	// Invalid Phone
				{
					// An invalid ID marks the phone failed, and the chain continues with the next
					// one.
					SetLoginFailed(strPhoneDID);
					LogDebug(strSource + "Invalid Phone. Removing from login list.");

					MonitorNextPhone();
				}
				else if(	((SelvatorEvent)e).Error != (uint)SelvatorErr.SELVATOR_ERROR_PERMISSION_DENIED
						&&	((SelvatorEvent)e).Error != (uint)SelvatorErr.SELVATOR_ERROR_NOT_SUPPORTED)
				{
					// Any other error except permission-denied and not-supported drops the phone
					// from the queue without marking it failed.
					LogDebug(strSource + GetSelvatorError_Localized(((SelvatorEvent)e).Error) + ". Removing phone from monitor list.");
					m_alPhonesToLogin.Remove(strPhoneDID);
					PrintStatus(strPhoneDID + ": " + GetSelvatorError_Localized(((SelvatorEvent)e).Error));

					MonitorNextPhone();
				}
				else	// Permission denied or not supported: possibly a hunt group, queue or number plan
				{
					// The label built here only feeds the debug log.
					string strEvError	=	"Vapi Monitor Error: " +
											(	((SelvatorEvent)e).Error == (uint)SelvatorErr.SELVATOR_ERROR_PERMISSION_DENIED
											 ?	"SELVATOR_ERROR_PERMISSION_DENIED"	// Queues aren't supported in Version 6.1
											 :	"SELVATOR_ERROR_NOT_SUPPORTED"		// Hunt groups are not supported; not in the DN table;
											);

					string strDeviceType;
					if( ((SelvatorMonitorStartEvent)e).DeviceType == (uint)SelvatorDeviceTypes.DEVICE_TYPE_HUNT_GROUP )
						strDeviceType	= "DEVICE_TYPE_HUNT_GROUP";
					else if( ((SelvatorMonitorStartEvent)e).DeviceType == (uint)SelvatorDeviceTypes.DEVICE_TYPE_QUEUE )
						strDeviceType	= "DEVICE_TYPE_QUEUE";
					else if( ((SelvatorMonitorStartEvent)e).DeviceType == (uint)SelvatorDeviceTypes.DEVICE_TYPE_NUMBER_PLAN )
						strDeviceType	= "DEVICE_TYPE_NUMBER_PLAN";
					else
						strDeviceType	= ((SelvatorMonitorStartEvent)e).DeviceType == (uint)SelvatorDeviceTypes.DEVICE_TYPE_MAIN_LINE ? "DEVICE_TYPE_MAIN_LINE" : "";

					string strErrorMsg	= strEvError + ". DeviceType: " + strDeviceType;

					LogDebug(strSource + strErrorMsg);
					
					// Hunt groups, queues and number plans are shown as in service with their own
					// call state and count as logged in; any other device with these errors is
					// marked failed.
					eCallState	eDeviceState	= eCallState.VMailOnly;
					bool		bSkipLogout		= true;
					
					if( ((SelvatorMonitorStartEvent)e).DeviceType == (uint)SelvatorDeviceTypes.DEVICE_TYPE_HUNT_GROUP )
					{
						// Phone Records, not DN records. Means that this phone is a hunt group user
						pl_PhoneList.SetAsHuntGroup(strPhoneDID);
						eDeviceState	= eCallState.HuntGroup;
					}
					else if( ((SelvatorMonitorStartEvent)e).DeviceType == (uint)SelvatorDeviceTypes.DEVICE_TYPE_QUEUE )
					{
						// ACD Record, not DN Record. This may be because this record is a simultaneous record
						pl_PhoneList.SetAsQueue(strPhoneDID);
						eDeviceState	= eCallState.Queue;
					}
					else if( ((SelvatorMonitorStartEvent)e).DeviceType == (uint)SelvatorDeviceTypes.DEVICE_TYPE_NUMBER_PLAN )
					{
						// Phone Records, not DN records. Means that this phone is a number plan
						pl_PhoneList.SetAsNumberPlan(strPhoneDID);
						eDeviceState	= eCallState.NumberPlan;
					}
					else
					{
						bSkipLogout		= false;
					}

					if( bSkipLogout == true )
					{
						pl_PhoneList.SetCallState(strPhoneDID, "", eDeviceState, "");
						
						pl_PhoneList.SetPhoneState(strPhoneDID,  ePhoneState.InService);
						pl_PhoneList.SetLoginSuccessfull(strPhoneDID);
					}
					else
					{
						SetLoginFailed(strPhoneDID);
					}
					
					// Every outcome in this branch continues the chain.
					MonitorNextPhone();
				}
				
				Application.DoEvents();
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::Vapi_OnLoginSecure()";
				string	strMessage	= MultiLang.ml.ml_string(516, "Phone Login failed.");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Normal logouts and already-inactive monitors are silent; any other result is shown in
		/// the status pane.
		/// </summary>
		private void Vapi_OnLogout(object sender, SelvatorEvent e)
		{
			try
			{
				if(		((SelvatorEvent)e).Error != (uint)SelvatorErr.SELVATOR_SUCCESS		// Logged out
					&&	((SelvatorEvent)e).Error != (uint)SelvatorErr.SELVATOR_ERROR_MONITOR_INACTIVE )
				{
					PrintStatus(GetSelvatorError_Localized(((SelvatorEvent)e).Error));
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::Vapi_OnLogout()";
				string	strMessage	= MultiLang.ml.ml_string(520, "Could not log out phone.");

				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Derives the phone state from each state event for monitored phones and moves the
		/// progress bar. Deleted phones are logged out; voice-mail-only phones stay in service;
		/// in-service phones resolve to DND, forwarded or plain in service; others to out of
		/// service, with or without an OOS forward.
		/// </summary>
		private void Vapi_OnPhoneStateEvent(object sender, SelvatorPhoneState e)
		{
			try
			{
				if( pl_PhoneList.IsCurrentlyMonitored(e.dwMonitorID) == true )
				{
					ePhoneState eState;
					string strPhoneNumber	= pl_PhoneList.GetExtension(e.dwMonitorID);
					string strSource		= "Ext: " + strPhoneNumber + ". ";
					
					if( e.dwEvent == (uint)SelvatorPhoneStateEvents.SELVATOR_EVENT_DELETED )
					{
						LogDebug(strSource + "Phone was deleted from the database.");
						// A phone deleted on the server is logged out and shown as unknown.
						Vapi_PhoneLogout(e.strDevice, ((SelvatorEvent)e).InvokeID);
						eState					= ePhoneState.Unknown;
						pl_PhoneList.SetCallState(strPhoneNumber, "", eCallState.Unknown, "");
					}
					else if( pl_PhoneList.IsVMailOnlyUser(strPhoneNumber) == true )
					{
						eState						= ePhoneState.InService;
						pl_PhoneList.SetCallState(strPhoneNumber, "", eCallState.VMailOnly, "");
						LogDebug(strSource + "Phone state set to: In service (VMail Only).");
					}
					else if( e.bInService == true )
					{
						// A phone coming back into service loses its out-of-service call state and
						// shows idle.
						if( pl_PhoneList.IsOOS(strPhoneNumber) == true || pl_PhoneList.IsOOSForwarded(strPhoneNumber) == true )
						{
							pl_PhoneList.SetCallState(strPhoneNumber, "", eCallState.Idle, "");
						}
						
						// DND takes priority over forwarding.
						if( e.bDoNotDisturb == true )
						{
							eState				= ePhoneState.DND;
							LogDebug(strSource + "Phone state set to: DND.");
						}
						else if( e.bForwarding == false )
						{
							eState				= ePhoneState.InService;
							LogDebug(strSource + "Phone state set to: In service.");
						}
						else
						{
							// Forwarding is confirmed with a blocking query (timeout 10000); an
							// empty forward-all target still counts as in service.
							SelvatorCallForwarding	theDest	= new SelvatorCallForwarding();
							m_vapi.GetCallForwarding(e.strDevice, theDest, 10000);

							if( theDest.strForwardAll.Length <= 0 )
							{
								eState				= ePhoneState.InService;
								strSource			= "Phone state set to: InService.";
							}
							else
							{
								eState				= ePhoneState.Forwarded;
								strSource			= "Phone state set to: Forwarded.";
							}

							// The OOS forward target is recorded here so that a later
							// out-of-service event can show OOSForwarded.
							bool bHasOOSFwdNumber	= theDest.strForwardOOS.Length > 0;
							pl_PhoneList.SetHasOOSFwdNumber(strPhoneNumber, bHasOOSFwdNumber);
							
							strSource			= "Ext: " + strPhoneNumber + ". " + strSource;
							LogDebug(strSource + "Phone state set to: Forwarded.");
						}
					}
					else // Out of service
					{
						if( pl_PhoneList.HasOOSFwdNumberSet(strPhoneNumber) == false )
						{
							eState				= ePhoneState.OutOfService;
							LogDebug(strSource + "Phone state set to: Out of service.");
						}
						else
						{
							eState				= ePhoneState.OOSForwarded;
							LogDebug(strSource + "Phone state set to: OOS, and Forwarded.");
						}
						
						pl_PhoneList.SetCallState(strPhoneNumber, "", eCallState.OutOfService, "");
					}
					// Every branch above sets eState, so the phone state is always written.
					pl_PhoneList.SetPhoneState(strPhoneNumber, eState);

					ProgressBar_Increment();
					Application.DoEvents();
				}
			}
			catch(Exception exThrown)
			{
				string	strSource	= "Phones::Vapi_OnPhoneStateEvent()";
				string	strMessage	= MultiLang.ml.ml_string(522, "Could not update phone state.");
				
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}
		
		/// <summary>
		/// Retry form used by Vapi_OnLoginSecure: each retry gets a newly generated invoke ID.
		/// </summary>
		private void Vapi_PhoneLoginSecure(string strDID)
		{
			Vapi_PhoneLoginSecure(strDID, 0, false);
		}
		
		/// <summary>
		/// Form used by MonitorNextPhone, which has already stored this invoke ID on the list
		/// entry.
		/// </summary>
		private void Vapi_PhoneLoginSecure(string strDID, uint InvokeID)
		{
			Vapi_PhoneLoginSecure(strDID, InvokeID, true);
		}

		/// <summary>
		/// Counts the attempt before sending, so the limit covers first tries and retries alike.
		/// Over the limit, the phone is marked failed and the chain moves on instead of sending.
		/// </summary>
		private void Vapi_PhoneLoginSecure(string strDID, uint InvokeID, bool bUseParm2ForInvokeID)
		{
			try
			{
				uint		uInvokeID;
				string		strExt	= ExtractExtension(strDID);
				
				if( bUseParm2ForInvokeID == false )
				{
					uInvokeID	= GetNextInvokeID(strExt);
				}
				else
				{
					uInvokeID	= InvokeID;
				}

				pl_PhoneList.IncrementLoginAttempts(strExt);
				string strSource		= strExt + " InvokeID: " + uInvokeID.ToString() + ". ";
				// Example: with m_nMaxLoginAttempts 5, attempts 1 to 5 send a login; the 6th marks
				// the phone failed.
				int nLoginAttempts		= pl_PhoneList.GetLoginAttempts(strExt);
				
				LogDebug(strSource + "Login Attempt # " + pl_PhoneList.GetLoginAttempts(strExt));
				
				// Check the number of attempts
				if( nLoginAttempts <= m_nMaxLoginAttempts )
				{
					// Advance the login by supplying the password challenge response fields
					m_vapi.LoginSecure(uInvokeID, strDID, m_strNonce, m_strDigest);
					Application.DoEvents();
					
					// Event will be handled in OnLoginSecure(), and the next login phone op will be set
				}
				else
				{
					SetLoginFailed(strExt);
					LogDebug(strSource + "Phone login FAILED. Exceeded maximum unsuccessfull login attempts. Removing from login list.");
					MonitorNextPhone();
					
					return;
				}
			}
			catch(Exception exThrown)
			{
				string strSource	= "Phones::Vapi_PhoneLoginSecure()";
				string strMessage	= MultiLang.ml.ml_string(514, "Failed to log in phone.");
				
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		private void Vapi_PhoneLogout(string strPhoneNumber, uint uInvokeID)
		{
			try
			{
				// An empty device string, such as a phone that never logged in, sends no logout.
				if(strPhoneNumber.Length >= 1)
				{
					// The reply arrives in Vapi_OnLogout, which reports only unexpected errors.
					m_vapi.Logout(uInvokeID, strPhoneNumber);
					string strExt, strSource;
					strExt	= ExtractExtension(strPhoneNumber);
					strSource	= strExt + ": ";
					LogDebug(strSource + "Attempting Logout.");
				}
			}
			catch(Exception exThrown)
			{
				string strSource	= "Phones::Vapi_PhoneLogout()";
				string strMessage	= "Failed to log out phone: " + strPhoneNumber;
				LogError(strSource, strMessage, Constants.strEX_GENERIC_CAPTION, exThrown);
			}
		}

		private void Vapi_QueryPhoneConfig(string strExt, uint uInvokeID, string strDevice)
		{
			m_vapi.QueryPhoneConfig(uInvokeID, strDevice);
		}
		
		/// <summary>
		/// A failed state query is shown in the status pane as the extension followed by the
		/// localized server error.
		/// </summary>
		private void Vapi_QueryPhoneState(string strExt, uint uInvokeID, string strDevice)
		{
			string		strSource	= "";
			
			if(m_vapi.QueryPhoneState(uInvokeID, strDevice) == false)
			{
				PrintStatus(strExt + MultiLang.ml.ml_string(789, ": ") + GetSelvatorError_Localized(m_vapi.LastError));
				LogDebug(strSource + "Could not query phone state.");
			}
		}
		#endregion
	}
}
