using System;
using System.Collections;
using System.ComponentModel;
using DorbeNor;
using System.Threading;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using FrontResources;
using FrontAssistant;
using System.Net.Mail;
using System.Media;

namespace FrontAssistant
{
	/// <summary>
	/// Description of Conference Call Information
	/// </summary>
	public class TCallInfo
	{
		
		// Data structure to hold conference/call information

		private uint m_dwMonitorID;					// Specifies CTI monitor ID
		private string m_strDevice;					// Device number
		private uint m_dwDeviceType;				// Specifies the type of the monitored Device
		#region Defines for Device types
		/// <summary>
		/// Device Type: Call Pickup
		/// </summary>
		private const uint CALL_PICKUP_DEVICE            = 4; 
		/// <summary>
		/// Device Type: Conference
		/// </summary>
		private const uint CONFERENCE_DEVICE             = 5;
		/// <summary>
		/// Device Type: FAX
		/// </summary>
		private const uint FAX_DEVICE                    = 6; 
		/// <summary>
		/// Device Type: MeetMe
		/// </summary>
		private const uint MEET_ME_DEVICE                = 7;
		/// <summary>
		/// Device Type: Park
		/// </summary>
		private const uint PARK_DEVICE                   = 8;
		/// <summary>
		/// Device Type: Privacy/Guard
		/// </summary>
		private const uint PRIVACY_DEVICE                = 9;
		/// <summary>
		/// Device Type: Voice mail
		/// </summary>
		private const uint VOICE_MAIL_DEVICE             = 10;
		#endregion
		private string m_oidCall;					// GUID of the call
		private string m_oidRelatedCall;			// GUID of the related call, in case of drop&merge and transfer scenarios
		private long m_lCallStart;					// Time (DateTime ticks, local time) when the call is started
		private long m_lHoldStart;					// Time (DateTime ticks, local time) when the hold state started
		private long m_lRegisterTime;				// Time (DateTime ticks, local time) when conference was first registered
		private uint m_dwPrevCallState;						// Previous call state (using Call interface CS_ constants)
		private uint m_dwCallState;						// Current call state (using Call interface CS_ constants)
		private string m_sPendingMakeCallLine="";	// Make call pending until the current call is active
		private string m_sPendingMakeCallNumber=""; // This is the outgoing call to execute when we receive CS_ACTIVE
		private uint m_dwPendingMakeCall=0;			//  Option used for outgoing call
		private object m_Data;						// Holds additional data (e.g. VM Data)
		private string m_strForwardedName;			// Holds name if call has been forwarded
		private string m_strForwardedNumber;		// Holds number if call has been forwarded
		private bool m_bUrgent;						// Set if CALLFLAG_URGENT is set in the call flags
		private bool m_bWasParked = false;
		private ArrayList m_MonitorIDs;				// Holds all other monitors
		// since our subconnections can currently have differing timings, we need some way of checking whether or not they are updated together. 
		// if our delta is different, we update all calls with it.
		private long m_lTimeDelta =0;
		// Used to discriminate counter calls from splits and drop&merges
		private ArrayList m_lstCallerID;			// Holds conference caller ID. This is a list of CallerIDInfo objects, see also SetCallerNumber and SetCallerName.
		private string m_szQueueName;				// Holds the name of the queue
		private bool m_bCanDelete=true;
		// Blinking flag
		private bool m_bBlink;
		private string m_strInfo;					// Contains various additional information, mostly for debugging
		//  notes support added
		private string m_strNotes = "";
		//  active phone for call added
		private string m_strActivePhone = "";
		// access properties
		/// <summary>
		/// property: time between first call interface creation and start of call. 
		/// </summary>
		public long TimeDelta
		{
			get
			{
				return m_lTimeDelta;
			}
			set
			{
				m_lTimeDelta=value;
			}
		}

		/// <summary>
		/// property: if the last interface for the call was destroyed prematurely, and the call has been parked we deny all chance to delete. It will be ok. 
		/// </summary>
		public bool WasParked
		{
			get
			{
				return m_bWasParked;
			}
			set
			{
				m_bWasParked = value;
			}
		}
		
		/// <summary>
		/// property: Can delete a call or not
		/// </summary>
		public bool CanDelete
		{
			get
			{
				return m_bCanDelete;
			}
			set
			{
				m_bCanDelete = value;
			}
		}
		/// <summary>
		/// Specifies monitor ID of changed device
		/// </summary>
		public uint MonitorID
		{
			get { return m_dwMonitorID; }
			set 
			{ 
				m_dwMonitorID = value; 
				// Keeps m_MonitorIDs free of duplicates. The first ID set becomes entry 0, and
				// later IDs are appended, so MonitorCount grows only for new IDs. Setting an ID
				// again still makes it the current MonitorID.
				if (m_MonitorIDs.IndexOf(m_dwMonitorID) >= 0) return;
				m_MonitorIDs.Add(m_dwMonitorID);
			}
		}
		/// <summary>
		/// Additional MonitorIDs (valid for queues)
		/// </summary>
		public int MonitorCount { get { return m_MonitorIDs.Count; } }
		/// <summary>
		/// Holds name if call has been forwarded
		/// </summary>
		public string ForwardedName
		{
			get
			{
				return m_strForwardedName;
			}
			set
			{
				m_strForwardedName = value;
			}
		}
		/// <summary>
		/// Holds number if call has been forwarded
		/// </summary>
		public string ForwardedNumber
		{
			get
			{
				return m_strForwardedNumber;
			}
			set
			{
				m_strForwardedNumber = value;
			}
		}
		/// <summary>
		/// Device number
		/// </summary>
		public string Device
		{
			get { return m_strDevice; }
			set { m_strDevice = value; }
		}
		/// <summary>
		/// Active phone for the call
		/// </summary>
		public string ActivePhone
		{
			get { return m_strActivePhone; }
			set { m_strActivePhone = value; }
		}
		/// <summary>
		/// Additional information
		/// </summary>
		public string Info
		{
			get { return m_strInfo; }
			set { m_strInfo = value; }
		}
		/// <summary>
		/// Additional notes that a user can edit
		/// </summary>
		public string Notes
		{
			get { return m_strNotes; }
			set { m_strNotes = value; }
		}
		/// <summary>
		/// Blinking flag
		/// </summary>
		public bool Blink
		{
			get { return m_bBlink; }
			set { m_bBlink = value; }
		}
		/// <summary>
		/// Specifies the type of the monitored Device
		/// </summary>
		public uint DeviceType
		{
			get { return m_dwDeviceType; }
			set { m_dwDeviceType = value; }
		}
		/// <summary>
		/// GUID of the call
		/// </summary>
		public string OidCall
		{
			get { return m_oidCall; }
			set { m_oidCall = value; }
		}
		/// <summary>
		/// GUID of the related call, in case of drop&amp;merge and transfer scenarios
		/// </summary>
		public string OidRelated
		{
			get { return m_oidRelatedCall; }
			set { m_oidRelatedCall = value; }
		}
		/// <summary>
		/// Time (DateTime ticks, local time) when the call is started
		/// </summary>
		public long CallStart
		{
			get { return m_lCallStart; }
			set { m_lCallStart = value; }
		}
		/// <summary>
		/// Time (DateTime ticks, local time) when the hold state started
		/// </summary>
		public long HoldStart
		{
			get { return m_lHoldStart; }
			set { m_lHoldStart = value; }
		}
		/// <summary>
		/// Time (DateTime ticks, local time) when conference was first registered
		/// </summary>
		public long RegisterTime
		{
			get { return m_lRegisterTime;}
			set { m_lRegisterTime = value;}
		}
		/// <summary>
		/// Current call state (using Call interface CS_ constants)
		/// </summary>
		public uint CallState
		{
			get { return m_dwCallState; }
			set { m_dwCallState = value; }
		}
		/// <summary>
		/// Previous state
		/// </summary>
		public uint PrevCallState
		{
			get { return m_dwPrevCallState; }
			set { m_dwPrevCallState = value; }
		}
		/// <summary>
		/// Make call pending until the current call is active
		/// </summary>
		public string PendingMakeCallLine
		{
			get { return m_sPendingMakeCallLine; }
			set { m_sPendingMakeCallLine = value; }
		}
		/// <summary>
		/// Number to call on CS_ACTIVE event which has PendingMakeCallLine
		/// </summary>
		public string PendingMakeCallNumber
		{
			get { return m_sPendingMakeCallNumber; }
			set { m_sPendingMakeCallNumber = value; }
		}
		/// <summary>
		/// Value of PendingMakeCallOptions flag
		/// </summary>
		public uint PendingMakeCallOptions
		{
			get { return m_dwPendingMakeCall; }
			set { m_dwPendingMakeCall = value; }
		}
		/// <summary>
		/// Holds additional data
		/// </summary>
		public object Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}
		/// <summary>
		/// Holds the name of the queue (used only for queues)
		/// </summary>
		public string QueueName
		{
			get { return m_szQueueName; }
			set { m_szQueueName = value; }
		}
		/// <summary>
		/// Returns the number of caller IDs on the current call
		/// </summary>
		public int ConferenceCount
		{
			get { return m_lstCallerID.Count; }
		}
		/// <summary>
		/// Returns true, if the CALLFLAG_URGENT flag is set
		/// </summary>
		public bool IsUrgent
		{
			get { return m_bUrgent; }
			set { m_bUrgent = value; }
		}
		/// <summary>
		/// Returns true, if the current call is a real conference
		/// </summary>
		public bool IsConference
		{
			get
			{
				// A conference needs at least two caller IDs. Park, voice mail and privacy devices
				// never count as conferences, even when several caller IDs are listed.
				bool bIsConf= m_lstCallerID.Count > 1;
				if(bIsConf && (DeviceType == PARK_DEVICE || 
					DeviceType == VOICE_MAIL_DEVICE ||
					DeviceType == PRIVACY_DEVICE)) bIsConf=false;
				return bIsConf;
			}
		}
		/// <summary>
		/// Returns true, if the current call is a real meetme conference
		/// </summary>
		public bool IsMeetMe { get { return DeviceType == MEET_ME_DEVICE; } }
		/// <summary>
		/// Returns true, if the current call is parked
		/// </summary>
		public bool IsPark { get { return DeviceType == PARK_DEVICE; } }
		/// <summary>
		/// Returns true, if the current call is a voice mail
		/// </summary>
		public bool IsVoiceMail { get { return DeviceType == VOICE_MAIL_DEVICE; } }
		/// <summary>
		/// Returns true, if the current call is in privacy/guard mode
		/// </summary>
		public bool IsPrivacyGuard { get { return DeviceType == PRIVACY_DEVICE; } }
		/// <summary>
		/// Returns true, if the current call is a queue
		/// </summary>
		public bool IsQueue {get { return DeviceType == CALL_PICKUP_DEVICE; } }
		/// <summary>
		/// Caller name; sets or resets CallerName for the entry 0 of the caller ID list
		/// </summary>
		public string CallerName
		{
			get
			{
				if (m_lstCallerID.Count >= 1)
					return ((CallerIDInfo)m_lstCallerID[0]).Name;
				return "";	
			}
			set 
			{
				// With an empty list, setting the name creates entry 0 with an empty number.
				// Otherwise only the name of entry 0 changes, and any later entries are left as
				// they are.
				if (m_lstCallerID.Count == 0)
                    m_lstCallerID.Add(new CallerIDInfo(value, ""));
				else
					((CallerIDInfo)m_lstCallerID[0]).Name = value;	
			}
		}
		/// <summary>
		/// Remote number to call; sets or resets RemoteNumber for the entry 0 of the caller ID list
		/// </summary>
		public string CallerNumber
		{
			get
			{
				if (m_lstCallerID.Count >= 1)
					return ((CallerIDInfo)m_lstCallerID[0]).Number;
				return "";
			}
			set 
			{
				// With an empty list, setting the number creates entry 0 with an empty name. This
				// mirrors CallerName, so either setter can be called first.
				if (m_lstCallerID.Count == 0)
					m_lstCallerID.Add(new CallerIDInfo("", value)); 
				else
					((CallerIDInfo)m_lstCallerID[0]).Number = value;	
			}
		}
		//-------------------------------------------------------
		/// <summary>
		/// Class constructor; initizlizes the structure with the default values
		/// </summary>
		public TCallInfo()
		{
			m_MonitorIDs = new ArrayList(3);
			m_dwMonitorID		    = 0;
			m_strDevice				= "";
			m_dwDeviceType		    = 0;
			m_oidCall				= "";
			m_oidRelatedCall	    = "";
			// Starts at UInt32.MaxValue rather than 0 so that the first real state received never
			// compares equal to the "previous" state.
			m_dwPrevCallState		= UInt32.MaxValue;
			m_dwCallState			= 0;
			m_sPendingMakeCallLine	= "";
			m_sPendingMakeCallNumber= "";
			m_dwPendingMakeCall		= 0;
			m_strForwardedName      = "";
			m_strForwardedNumber    = "";
			m_Data					= null;
			m_bUrgent				= false;
			m_bBlink				= false;
			m_lstCallerID           = new ArrayList(10);
			m_szQueueName           = "";
			m_strActivePhone		= "";
			m_strInfo				= "";
			m_strNotes				= "";
			m_lTimeDelta = 0;
			m_lCallStart = 0;
			m_lHoldStart = 0;
			m_lRegisterTime = 0;
			m_bCanDelete = true;
			m_bWasParked = false;
		}
		/// <summary>
		/// Access the monitor IDs by index
		/// </summary>
		/// <returns>The MonitorID at the given index, or 0</returns>
		public uint MonitorItem(int nIndex)
		{
			try
			{
				// An out-of-range index throws inside the ArrayList and is turned into 0. A caller
				// cannot tell a missing entry from a stored monitor ID of 0.
				return (uint)m_MonitorIDs[(int)nIndex];
			}
			catch(Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Checks whether the given monitor ID belongs to this call
		/// </summary>
		/// <param name="dwMonitorID"></param>
		/// <returns>true if the monitor ID is held</returns>
		public bool HasMonitor(uint dwMonitorID)
		{
			return (m_MonitorIDs.IndexOf(dwMonitorID) >= 0);
		}
		/// <summary>
		/// Clears all caller IDs
		/// </summary>
		public void ClearCallerID()
		{
			m_lstCallerID.Clear();
		}
		/// <summary>
		/// Adds a new caller ID into the list
		/// </summary>
		public void AddCallerID(string sName, string sNumber)
		{
			m_lstCallerID.Add(new CallerIDInfo(sName, sNumber));
		}
		/// <summary>
		/// Obtains the Caller Name at the given index
		/// </summary>
		public string GetCallerName(int index)
		{
			CallerIDInfo oInfo;
			try
			{
				// An index outside the list is caught, and the method returns "" instead of
				// throwing.
				oInfo = (CallerIDInfo)m_lstCallerID[index];
			}
			catch(Exception)
			{
				oInfo = null;
			}
			if (oInfo != null)
				return oInfo.Name;	
			return "";
		}
		/// <summary>
		/// Sets the Caller Name at the given index
		/// </summary>
		public void SetCallerName(int index, string sName)
		{
			CallerIDInfo oInfo;
			try
			{
				// The indexed setters never grow the list. Writing to an index that does not exist
				// is silently ignored, so AddCallerID must be called first.
				oInfo = (CallerIDInfo)m_lstCallerID[index];
			}
			catch(Exception)
			{
				oInfo = null;
			}
			if (oInfo == null) return;
			oInfo.Name = sName;	
		}
		/// <summary>
		/// Obtains the Caller Number at the given index
		/// </summary>
		public string GetCallerNumber(int index)
		{
			CallerIDInfo oInfo;
			try
			{
				oInfo = (CallerIDInfo)m_lstCallerID[index];
			}
			catch(Exception)
			{
				oInfo = null;
			}
			if (oInfo != null)
				return oInfo.Number;
			return "";
		}
		/// <summary>
		/// Sets the Caller Number at the given index
		/// </summary>
		public void SetCallerNumber(int index, string sNumber)
		{
			CallerIDInfo oInfo;
			try
			{
				// As in SetCallerName, an out-of-range index leaves the list unchanged.
				oInfo = (CallerIDInfo)m_lstCallerID[index];
			}
			catch(Exception)
			{
				oInfo = null;
			}
			if (oInfo == null) return;
			oInfo.Number = sNumber;	
		}
		/// <summary>
		/// Calculate the duration of the call, including hold time if we are in hold state
		/// </summary>
		///<param name="lDelta"> this is a variable that allows us to 'fix' the time delta between the OS time and the switch time. It is more likely to be accurate</param>
		///<returns>Timespan.</returns>
		public TimeSpan Duration(long lDelta)
		{
			// Only states 0 and 4 measure from CallStart, and state 5 measures from HoldStart.
			// Every other state reports a zero duration. lDelta is added to the current clock
			// reading before the start value is subtracted, so a positive delta lengthens the
			// result. For example, now = 1000, lDelta = 20 and start = 900 give a span of 120
			// units.
			switch(m_dwCallState)
			{
				case 0:
				case 4: {
					DateTime dtnow = DateTime.Now;
					TimeSpan ts= new TimeSpan(dtnow.Ticks+lDelta-m_lCallStart);
					return ts;
				}
				case 5:
					return new TimeSpan(DateTime.Now.Ticks+lDelta-m_lHoldStart);
				default:
					return new TimeSpan(0);
			}
		}
	}

#region SelectableDataGrid

	/// <summary>
	/// This is a data grid that supports row selection by holding the Ctrl or Shift keys
	/// </summary>
	public class SelectionDataGrid : DataGrid
	{
		#region constants used to store keyboard information
		/// <summary>
		/// These are bit flags combined in m_heldKeys, so Shift and Ctrl can be tested
		/// independently with &amp;.
		/// </summary>
		private const int KEY_NONE = 0;
		private const int KEY_SHIFT = 1;
		private const int KEY_CTRL = 2;
		#endregion

		private int m_heldKeys = KEY_NONE;
		/// <summary>
		/// m_nFirstRow is the anchor for Shift ranges, and -1 means no anchor yet. m_nLastRow is -1
		/// whenever the last action was not a range.
		/// </summary>
		private int m_nFirstRow = -1;
		private int m_nLastRow = -1; 
		private string m_sSelectionCol = "";

        private System.Windows.Forms.Timer m_tmReselect;
		private DataView m_dvSource;
		/// <summary>
		/// Raised when the selection held in the selection column has changed
		/// </summary>
		public event EventHandler OnSelectionChanged;
		/// <summary>
		/// Constructor for the selectable data grid
		/// </summary>
		public SelectionDataGrid()
		{
			m_tmReselect = new System.Windows.Forms.Timer();
			m_tmReselect.Enabled = false;
			// The timer defers reapplying the selection until 300 ms after a Reset of the view. It
			// is one-shot because the Tick handler disables it first.
			m_tmReselect.Interval = 300;
			m_tmReselect.Tick += new EventHandler(m_tmReselect_Tick);
		}
		/// <summary>
		/// Dispose the timer
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Clean up any resources being used.
			if( disposing )
			{
				if (m_dvSource != null)
				{
					m_dvSource.ListChanged -= new System.ComponentModel.ListChangedEventHandler(dv_ListChanged);
					m_dvSource = null;
				}
				if (m_tmReselect != null)
				{
					m_tmReselect.Dispose();
					m_tmReselect = null;
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// This is the name of the boolean DB column that determines if a row is selected or not
		/// </summary>
		public string SelectionColumn
		{
			get { return m_sSelectionCol; }
			set { m_sSelectionCol = value; }
		}
		/// <summary>
		/// If the current table changes, we need to reset the selections
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			// The cast requires DataSource to be a DataTable; any other source throws here. The
			// handler is attached to the table's DefaultView, the same view the mouse and key
			// handlers index.
			base.OnDataSourceChanged(e);
			// Mono raises this on binding-context changes too, before any source is set.
			if (this.DataSource == null)
				return;
			if (m_dvSource != null)
				m_dvSource.ListChanged -= new System.ComponentModel.ListChangedEventHandler(dv_ListChanged);
			m_dvSource = ((DataTable)this.DataSource).DefaultView;
			m_dvSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(dv_ListChanged);
		}
		/// <summary>
		/// When the user starts to click, we stop any table based selection 
		/// columns from getting hit
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				DataGrid.HitTestInfo hit = base.HitTest(e.X, e.Y);
				// determine if we hit a cell that does not allow forced selection
				// this is determined by checking the style of the cell we hit.
				if (hit.Type == HitTestType.Cell && m_sSelectionCol.Length > 0)
				{
					// Assumes the grid has at least one table style. Column i of style 0 is
					// matched against the hit column index.
					DataGridTableStyle style = base.TableStyles[0];
					if (style != null)
					{
						for (int i=0; i<style.GridColumnStyles.Count; i++)
						{
							if (i == hit.Column && style.GridColumnStyles[i].MappingName == m_sSelectionCol)
							{
								// cancel selection
								return;
							}
						}
					}
				}
				// do not initiate default selection if we were making a multiple 
				// selection with the keyboard
				if ((m_heldKeys & KEY_SHIFT) != 0 ||
					(m_heldKeys & KEY_CTRL) != 0)
					return;
			}
			// or allow normal mouse handling
			base.OnMouseDown(e);
		}
		/// <summary>
		/// The selection code goes here.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			DataGrid.HitTestInfo hit = base.HitTest(e.X, e.Y);
			// determine if we are hitting a cell
			if (hit.Type == HitTestType.Cell)
			{
				// get the data source
				DataView dv = ((DataTable)this.DataSource).DefaultView;
				int nRow = hit.Row;
				// Check to see if we have a selection clicky, in which case
				// we will override normal selection behaviour and just take
				// this row as selected/unselected
				if (m_sSelectionCol.Length > 0)
				{
					DataGridTableStyle style = base.TableStyles[0];
					if (style != null)
					{
						for (int i=0; i<style.GridColumnStyles.Count; i++)
						{
							if (i == hit.Column && style.GridColumnStyles[i].MappingName == m_sSelectionCol)
							{
								// The selection column holds the strings Boolean.TrueString and
								// Boolean.FalseString, compared as strings. A column of another
								// type makes the cast throw.
								if ((string)dv[nRow][m_sSelectionCol] == Boolean.TrueString)
								{
									dv[nRow][m_sSelectionCol] =  Boolean.FalseString;
									UnSelect(nRow);
								}
								else
								{
									dv[nRow][m_sSelectionCol] = Boolean.TrueString;
									Select(nRow);
									// Only a newly selected row becomes the current row.
									// Unselecting leaves the current row where it was.
									CurrentRowIndex = nRow;
								}
								// The toggled row becomes the new Shift anchor, and any previous
								// range end is discarded.
								m_nFirstRow = nRow;
								m_nLastRow = -1;
								// call the event indicating a selection in the header has been changed
								if (OnSelectionChanged != null)
									OnSelectionChanged(this, new EventArgs());
								return;
							}
						}
					}
				}
				// if we are holding the ctrl key down while selecting...
				if ((m_heldKeys & KEY_CTRL) != 0)
				{ 
					// if we are holding ctrl and are in the correct column, 
					// we want to select this row
					if (IsSelected(nRow))
					{
						UnSelect(nRow);
					}
					else
					{
						Select(nRow);
						CurrentRowIndex = nRow;
					}
					m_nFirstRow = nRow;
					m_nLastRow = -1;
					if (m_sSelectionCol.Length > 0)
					{ 
						// set the column data to indicate a selected row
						dv[nRow][m_sSelectionCol] = IsSelected(nRow) ? Boolean.TrueString : Boolean.FalseString;
						// call the event indicating a selection in the header has been changed
						if (OnSelectionChanged != null)
							OnSelectionChanged(this, new EventArgs());
					}
				}
				else
				{
					// if we are just selecting a range...
					if ((m_heldKeys & KEY_SHIFT) != 0)
					{
						// Without a prior anchor, Shift+click starts a range of one row at the
						// clicked row.
						if (m_nFirstRow < 0)
							m_nFirstRow = nRow;
						m_nLastRow = nRow;
						CurrentRowIndex = nRow;
						int nMin = Math.Min(m_nLastRow, m_nFirstRow);
						int nMax = Math.Max(m_nLastRow, m_nFirstRow);
						// Every row outside the anchor to click range is unselected, so a Shift
						// range replaces earlier Ctrl picks. For example, anchor 5 and click 2
						// select rows 2 to 5.
						for (int i=0; i<dv.Count; i++)
						{
							if (i >=nMin && i <= nMax)
								Select(i);
							else
								UnSelect(i);
							if (m_sSelectionCol.Length > 0)
							{
								// set the column data to indicate a selected row
								dv[i][m_sSelectionCol] = IsSelected(i) ? Boolean.TrueString : Boolean.FalseString;
							}
						}
						// call the event indicating a selection in the header has been changed
						if (m_sSelectionCol.Length > 0 && OnSelectionChanged != null)
							OnSelectionChanged(this, new EventArgs());
					}
					else
					{
						// just a single selection
						Select(nRow);
						// A plain click selects this row and resets the anchor. The column is then
						// rewritten for all rows, because the grid may have dropped other
						// selections.
						m_nFirstRow = nRow;
						m_nLastRow = -1;
						CurrentRowIndex = nRow;
						if (m_sSelectionCol.Length > 0)
						{
							for (int i=0; i<dv.Count; i++)
							{
								// set the column data to indicate a selected row
								dv[i][m_sSelectionCol] = IsSelected(i) ? Boolean.TrueString : Boolean.FalseString;
							}
							// call the event indicating a selection in the header has been changed
							if (OnSelectionChanged != null)
								OnSelectionChanged(this, new EventArgs());
						}
					}
				}
			}
			// Runs for every mouse-up except a click on the selection column, which returned
			// earlier.
			base.OnMouseUp(e);
		}
		/// <summary>
		/// Keep track to see if key modifiers are being held down 
		/// during selection
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Every key press rebuilds the held state from the modifier keys down at that moment.
			m_heldKeys = KEY_NONE;
			if (e.Shift)
				m_heldKeys |= KEY_SHIFT;
			if (e.Control)
				m_heldKeys |= KEY_CTRL;
		}
		/// <summary>
		/// Unset key modified states
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			// Only the released modifier's bit is cleared.
			if (e.KeyCode == Keys.ShiftKey)
				m_heldKeys &= (~KEY_SHIFT);
			if (e.KeyCode == Keys.ControlKey)
				m_heldKeys &= (~KEY_CTRL);
		}
		/// <summary>
		/// Enable multiple selection
		/// </summary>
		/// <param name="e"></param>
		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged (e);
			// if we have the shift key down, we need to select all rows between the current
			// cell and the first row selected
			if ((m_heldKeys & KEY_SHIFT) != 0)
			{
				// With no anchor, the current row becomes the anchor, so the range starts as a
				// single row.
				if (m_nFirstRow < 0)
					m_nFirstRow = CurrentRowIndex;
				m_nLastRow = CurrentRowIndex;
				int nMin = Math.Min(m_nLastRow, m_nFirstRow);
				int nMax = Math.Max(m_nLastRow, m_nFirstRow);
				// The same range logic as a Shift+click, driven here by keyboard or programmatic
				// cell moves. The event is raised even when no selection column is set.
				DataView dv = ((DataTable)this.DataSource).DefaultView;
				for (int i=0; i<dv.Count; i++)
				{
					if (i >=nMin && i <= nMax)
						Select(i);
					else
						UnSelect(i);
					if (m_sSelectionCol.Length > 0)
					{
						// set the column data to indicate a selected row
						dv[i][m_sSelectionCol] = IsSelected(i) ? Boolean.TrueString : Boolean.FalseString;
					}
				}
				// call the event indicating a selection in the header has been changed
				if (OnSelectionChanged != null)
					OnSelectionChanged(this, new EventArgs());
			}
			else
			{
				// CurrentRowIndex is -1 when the grid has no current row. In that case nothing is
				// selected and the anchor is kept.
				if (CurrentRowIndex == -1)
					return;
				// othewise, select only the current row
				Select(CurrentRowIndex);
				m_nFirstRow = CurrentRowIndex;
				m_nLastRow = -1;
				if (m_sSelectionCol.Length > 0)
				{
					DataView dv = ((DataTable)this.DataSource).DefaultView;
					for (int i=0; i<dv.Count; i++)
					{
						// set the column data to indicate a selected row
						dv[i][m_sSelectionCol] = IsSelected(i) ? Boolean.TrueString : Boolean.FalseString;
					}
					// call the event indicating a selection in the header has been changed
					if (OnSelectionChanged != null)
						OnSelectionChanged(this, new EventArgs());
				}
			}
		}
		/// <summary>
		/// This event is necessary to catch data operations and invoke the timer wich deals with grids state when operations performed
		/// </summary>
		/// <param name="sender"></param> Object that triggered event
		/// <param name="e"></param> Event arguments
		private void dv_ListChanged(object sender,ListChangedEventArgs e)
		{
			// Only a full Reset of the view triggers a reselect, and only when a selection column
			// is set. Item-level changes are ignored.
			if (e.ListChangedType != ListChangedType.Reset ||
                m_sSelectionCol.Length == 0)
				return;
			this.m_tmReselect.Enabled = true;
		}
		/// <summary>
		/// Set the isSelected flags after the table is modified
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_tmReselect_Tick(object sender, EventArgs e)
		{
			// Disabled before the work, so one Reset causes exactly one reselect pass.
			m_tmReselect.Enabled = false;
			try
			{
				DataView dv = ((DataTable)this.DataSource).DefaultView;
				for (int i=0; i<dv.Count; i++)
				{
					try
					{
						// Rebuilds the grid's selection from the stored column values, because a
						// Reset clears the grid's own row selection.
						if ((string)dv[i][m_sSelectionCol] == Boolean.TrueString)				
							Select(i);
						else
							UnSelect(i);
					}
					catch(IndexOutOfRangeException)
					{
						// A missing selection column stops the pass. Any other failure is
						// swallowed by the outer catch, leaving the remaining rows as they were.
						break;
					}
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Select all rows.
		/// </summary>
		/// <param name="bSelect"></param>
		public void SelectAllRows(bool bSelect)
		{
			// Unlike the mouse and key paths, this method does not raise OnSelectionChanged and
			// does not change the Shift anchor.
			DataView dv = ((DataTable)this.DataSource).DefaultView;
			for (int i=0; i<dv.Count; i++)
			{
				if (bSelect)
				{
					this.Select(i);
					if (m_sSelectionCol.Length > 0)
						dv[i][m_sSelectionCol] = Boolean.TrueString;
				}
				else
				{
					this.UnSelect(i);
					if (m_sSelectionCol.Length > 0)
						dv[i][m_sSelectionCol] = Boolean.FalseString;
				}
			}
		}
	}
#endregion
}	
