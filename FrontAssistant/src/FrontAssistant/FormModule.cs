/*
 * Provides a borderless form that hosts one module panel: a title strip with Close,
 * Expand/Collapse and Options buttons over a client area that derived modules fill. Button clicks
 * and title clicks feed into the IsVisible, IsExpanded and IsActive properties. Those properties
 * update the layout and raise the module events; a visibility handler can cancel the change. The
 * module keeps two heights: the live Frame height and a saved height used while collapsed, and
 * YSize reads or writes whichever applies. Set ToolTips and ResourceMngr before calling Init,
 * because Init uses both. The class also carries logging helpers and a table of error texts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for FormModule.
	/// </summary>
	public class FormModule : System.Windows.Forms.Form, IComparable
	{
		#region Data members

		// Windows message used to suspend/resume redrawing
		const uint					WM_SETREDRAW = 0x000B;

		// General
		int							m_nOrder = -1;
		/// <summary>
		/// Cleared only by Init, and only when a tooltip is attached, so the tooltip show/hide step
		/// runs once: on the first Init after ToolTips is set.
		/// </summary>
		bool						m_bFirstTime = true;
		/// <summary>
		/// Starts expanded. Together with m_nHeight it decides which height YSize reads and writes.
		/// </summary>
		bool						m_bExpanded = true;
		bool						m_bVisible = true;
		/// <summary>
		/// The expanded height. It is captured from Frame in the constructor and again on collapse,
		/// and put back on expand. While collapsed, YSize writes go here, so a new size takes
		/// effect only when the module expands.
		/// </summary>
		int							m_nHeight;
		/// <summary>
		/// m_bInit is set by Init and cleared by Uninit. m_bActive selects the title colour. The
		/// other two flags are only stored and read through their properties.
		/// </summary>
		bool						m_bClosing, m_bReconnecting, m_bInit, m_bActive;
		string						m_sStatus = "";
		/// <summary>
		/// This default is only recorded. Button visibility and position come from the designer
		/// resources until the Buttons setter runs.
		/// </summary>
		FormModuleButtons			m_Buttons = FormModuleButtons.All;

		// Resources and settings
		TResManager					m_ResMngr;
		TEventLog					m_EventLog;
		FrontResources.TImageManager			m_ImageMgr;
		TApplicationOptions			m_Options;
		IniReader					m_IniFile;
		ToolTip						m_ToolTip;

		// Controls
		public System.Windows.Forms.Panel Frame;
		private System.Windows.Forms.Panel pnModMiddle;
		private System.Windows.Forms.Panel pnModTop;
		private System.Windows.Forms.Panel pnModBottom;
		private System.Windows.Forms.Button btClose;
		/// <summary>
		/// The panel derived modules place their controls in. Init passes its Controls to the
		/// resource manager for text updates.
		/// </summary>
		protected System.Windows.Forms.Panel ClientArea;
		private System.Windows.Forms.Panel pbModTitle;
		private System.Windows.Forms.Button btOptions;
		private System.Windows.Forms.Button btExpandCollapse;
		private System.Windows.Forms.Panel pnModLowerRight;
		private System.Windows.Forms.Panel pnModLowerLeft;
		private System.Windows.Forms.Panel pnModBackRight;
		private System.Windows.Forms.Panel pnModBackLeft;
		private System.Windows.Forms.Panel pnModUpperRight;
		private System.Windows.Forms.Panel pnModTab;
		private System.Windows.Forms.Panel pnModUpperLeft;
		private System.Windows.Forms.Panel pnModBackTop;
		/// <summary>
		/// Images for the three buttons. IsExpanded switches the expand button between index 2 and
		/// index 3.
		/// </summary>
		private System.Windows.Forms.ImageList imgModButtons;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Properties
		/// <summary>
		/// The sort key used by CompareTo. It stays -1 until someone assigns it.
		/// </summary>
		public int Order
		{
			get { return m_nOrder; }
			set { m_nOrder = value; }
		}
		public string Status
		{
			get { return m_sStatus; }
			set
			{
				// The event fires only on a real change, so assigning the same text twice raises
				// nothing.
				if (m_sStatus == value)
					return;

				m_sStatus = value;
				if (OnModuleStatusChanged != null)
					OnModuleStatusChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Each assignment registers the three button texts again on the given tooltip. Init also
		/// uses this tooltip on its first run.
		/// </summary>
		public ToolTip ToolTips
		{
			get { return m_ToolTip; }
			set
			{
				m_ToolTip = value;
				// A null tooltip is stored but no texts are registered.
				if (m_ToolTip == null)
					return;
				m_ToolTip.RegisterToolTip(btExpandCollapse, MultiLang.ml.ml_string(598, "Expand/Collapse"));
				m_ToolTip.RegisterToolTip(btClose         , MultiLang.ml.ml_string(152, "Close"));
				m_ToolTip.RegisterToolTip(btOptions       , MultiLang.ml.ml_string(12,  "Options"));
			}
		}

		/// <summary>
		/// Expanded, this is the live Frame height. Collapsed, it is the saved height: a module
		/// collapsed from 220 shows a 47-pixel Frame, but YSize still returns 220.
		/// </summary>
		public int YSize
		{
			get
			{
				if (m_bExpanded)
					return Frame.Height;
				return m_nHeight;
			}
			set
			{
				if (m_bExpanded)
					Frame.Height = value;
				else
					m_nHeight = value;
			}
		}

		public TApplicationOptions Options
		{
			get { return m_Options; }
			set { m_Options = value; }
		}
		/// <summary>
		/// Each flag both shows or hides its button and decides whether that button takes a slot.
		/// Slot positions are computed from the parent's width at the moment of assignment.
		/// </summary>
		public FormModuleButtons Buttons
		{
			set
			{
				m_Buttons = value;
				btOptions.Visible = ((m_Buttons & FormModuleButtons.Options) != 0);
				btClose.Visible   = ((m_Buttons & FormModuleButtons.Close  ) != 0);
				btExpandCollapse.Visible = ((m_Buttons & FormModuleButtons.Expand) != 0);

				// Align buttons
				ArrayList arrButtons = new ArrayList();
				if ((m_Buttons & FormModuleButtons.Close) != 0)
					arrButtons.Add(btClose);
				if ((m_Buttons & FormModuleButtons.Expand) != 0)
					arrButtons.Add(btExpandCollapse);
				if ((m_Buttons & FormModuleButtons.Options) != 0)
					arrButtons.Add(btOptions);

				// At most three flags are tested, so i never exceeds 2.
				for (int i=0; i<arrButtons.Count; i++)
				{
					Button b = (Button)arrButtons[i];
					b.Top = 9;
					switch(i)
					{
						// Buttons are packed from the right edge in steps of 24 pixels, in the
						// order Close, Expand, Options, skipping hidden ones; with only Expand and
						// Options shown, Expand takes the rightmost slot at width-46.
						case 0:		b.Left = (b.Parent.Width - (46+0)); break;
						case 1:		b.Left = (b.Parent.Width - (46+24)); break;
						case 2:		b.Left = (b.Parent.Width - (46+48)); break;
					}
				}
			}
			get { return m_Buttons; }
		}
		/// <summary>
		/// The setter changes only the flag and raises the event. It does not hide any control
		/// itself, so hiding is left to the handlers.
		/// </summary>
		public bool IsVisible
		{
			get { return m_bVisible; }
			set 
			{
				if (m_bVisible == value)
					return;
				// The old value is kept so a handler that sets Cancel can undo the change. With no
				// handler attached, the change always stands. The flag is set before the event
				// fires, so handlers see the new value.
				bool bPrevVisible = m_bVisible;
				m_bVisible = value;
				if (OnModuleVisibleChanged != null)
				{
					FormModuleChangedEventArgs eventArgs = new FormModuleChangedEventArgs();

					// Notify that this module is going to change visibility
					eventArgs.Cancel = false;
					OnModuleVisibleChanged(this, eventArgs);

					// User may cancel this change
					if (eventArgs.Cancel)
						m_bVisible = bPrevVisible;	// Cancel this change
				}
			}
		}
		/// <summary>
		/// Set by Init and cleared by Uninit; it can also be assigned directly.
		/// </summary>
		public bool IsInitialized
		{
			get { return m_bInit; }
			set { m_bInit = value; }
		}
		/// <summary>
		/// Collapse example: with Frame at 220, m_nHeight becomes 220 and Frame shrinks to 47.
		/// Expanding then sets Frame back to 220.
		/// </summary>
		public bool IsExpanded
		{
			get { return m_bExpanded; }
			set 
			{
				if (m_bExpanded == value)
					return;
				m_bExpanded = value;
				// Redraw of the parent is switched off while heights and visibility change, so the
				// collapse or expand shows up as one repaint. It is switched back on and the
				// parent invalidated (children included) only after the expanded-changed event, so
				// handlers that relayout the parent are covered too.
				WinUtils.SendMessage(Frame.Parent.Handle, WM_SETREDRAW, 0, 0);
				// Update buttons
				if (m_bExpanded)
					this.btExpandCollapse.ImageIndex = 2;	// Collapse
				else
					this.btExpandCollapse.ImageIndex = 3;	// Expand

				// Control visibility of the middle panel and bottom frame
				pnModBottom.Visible = m_bExpanded;
				pnModMiddle.Visible = m_bExpanded;
				if (!m_bExpanded)
				{
					// Collapse module
					m_nHeight = Frame.Height;
					// A collapsed module is only the 47-pixel title strip; expanded, the top panel
					// is 56 pixels.
					pnModTop.Height = 47;
					Frame.Height = 47;
				}
				else
				{
					// Expand module
					pnModTop.Height = 56;
					// If YSize was written while collapsed, that newer value is the height
					// restored here.
					Frame.Height = m_nHeight;
				}
				// Buttons are put back at top 9 because resizing the top panel can move them.
				btOptions.Top = 9;
				btClose.Top = 9;
				btExpandCollapse.Top = 9;

				if (OnModuleExpandedChanged != null)
					OnModuleExpandedChanged(this, new EventArgs());
				WinUtils.SendMessage(Frame.Parent.Handle, WM_SETREDRAW, 1, 0);
				Frame.Parent.Invalidate(true);
			}
		}
		public bool IsClosing
		{
			get { return m_bClosing; }
			set { m_bClosing = value; }
		}
		public bool IsReconnecting
		{
			get { return m_bReconnecting; }
			set { m_bReconnecting = value; }
		}

		/// <summary>
		/// Only this module's flag changes. The setter does not touch any other module's IsActive.
		/// </summary>
		public bool IsActive
		{
			get { return m_bActive; }
			set
			{
				if (m_bActive == value)
					return;

				// Change state
				m_bActive = value;

				// Update title
				pbModTitle.Invalidate();

				// Notify of activity change
				if (OnModuleActiveChanged != null)
					OnModuleActiveChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Init calls UpdateUI on this manager without a null check, so it must be assigned before
		/// Init.
		/// </summary>
		public TResManager ResourceMngr
		{
			get { return m_ResMngr; }
			set { m_ResMngr = value; }
		}
		public FrontResources.TImageManager ImageMgr
		{
			get { return m_ImageMgr; }
			set { m_ImageMgr = value; }
		}
		public IniReader Settings
		{
			get { return m_IniFile; }
			set { m_IniFile = value; }
		}
		public TEventLog EventLog
		{
			get { return m_EventLog; }
			set { m_EventLog = value; }
		}
		#endregion

		#region Events
		/// <summary>
		/// Every event is raised with a null check, so a module with no subscribers simply does
		/// nothing.
		/// </summary>
		public event EventHandler									OnModuleExpandedChanged;
		public event EventHandler									OnModuleActiveChanged;
		public event EventHandler									OnModuleStatusChanged;
		public event EventHandler									OnModuleShowOptions;
		/// <summary>
		/// Its arguments carry Cancel, which the IsVisible setter reads after the handlers return.
		/// </summary>
		public event FormModuleChangedEventHandler					OnModuleVisibleChanged;
		#endregion

		#region Construction and Destruction

		//
		// Constructor
		//
		public FormModule() : 
			this("", null)
		{
			// The parameterless constructor also replaces the empty name with the translated
			// default title.
			ml_UpdateControls();
		}

		/// <summary>
		/// Name and Text both take strName. Because InitializeComponent has already hooked
		/// TextChanged, setting Text here also triggers a title repaint.
		/// </summary>
		public FormModule(string strName, TEventLog Log)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Initialize data members
			//
			Name = strName;
			Text = strName;
			// A null log is allowed. The logging helpers check for it and return early.
			EventLog = Log;

			// Clear events
			OnModuleExpandedChanged = null;
			OnModuleActiveChanged = null;
			OnModuleStatusChanged = null;
			OnModuleShowOptions = null;
			OnModuleVisibleChanged = null;

			// Adjust initial size
			m_nHeight = Frame.Height;
		}

		//
		// Destructor
		//
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormModule));
			this.Frame = new System.Windows.Forms.Panel();
			this.pnModBottom = new System.Windows.Forms.Panel();
			this.pnModLowerRight = new System.Windows.Forms.Panel();
			this.pnModLowerLeft = new System.Windows.Forms.Panel();
			this.pnModMiddle = new System.Windows.Forms.Panel();
			this.pnModBackRight = new System.Windows.Forms.Panel();
			this.ClientArea = new System.Windows.Forms.Panel();
			this.pnModBackLeft = new System.Windows.Forms.Panel();
			this.pnModTop = new System.Windows.Forms.Panel();
			this.pnModUpperRight = new System.Windows.Forms.Panel();
			this.pnModTab = new System.Windows.Forms.Panel();
			this.pbModTitle = new System.Windows.Forms.Panel();
			this.pnModUpperLeft = new System.Windows.Forms.Panel();
			this.btClose = new System.Windows.Forms.Button();
			this.imgModButtons = new System.Windows.Forms.ImageList(this.components);
			this.btExpandCollapse = new System.Windows.Forms.Button();
			this.btOptions = new System.Windows.Forms.Button();
			this.pnModBackTop = new System.Windows.Forms.Panel();
			this.Frame.SuspendLayout();
			this.pnModBottom.SuspendLayout();
			this.pnModMiddle.SuspendLayout();
			this.pnModTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// Frame
			// 
			this.Frame.AccessibleDescription = resources.GetString("Frame.AccessibleDescription");
			this.Frame.AccessibleName = resources.GetString("Frame.AccessibleName");
			this.Frame.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Frame.Anchor")));
			this.Frame.AutoScroll = ((bool)(resources.GetObject("Frame.AutoScroll")));
			this.Frame.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("Frame.AutoScrollMargin")));
			this.Frame.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("Frame.AutoScrollMinSize")));
			this.Frame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Frame.BackgroundImage")));
			this.Frame.Controls.Add(this.pnModBottom);
			this.Frame.Controls.Add(this.pnModMiddle);
			this.Frame.Controls.Add(this.pnModTop);
			this.Frame.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Frame.Dock")));
			this.Frame.Enabled = ((bool)(resources.GetObject("Frame.Enabled")));
			this.Frame.Font = ((System.Drawing.Font)(resources.GetObject("Frame.Font")));
			this.Frame.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Frame.ImeMode")));
			this.Frame.Location = ((System.Drawing.Point)(resources.GetObject("Frame.Location")));
			this.Frame.Name = "Frame";
			this.Frame.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Frame.RightToLeft")));
			this.Frame.Size = ((System.Drawing.Size)(resources.GetObject("Frame.Size")));
			this.Frame.TabIndex = ((int)(resources.GetObject("Frame.TabIndex")));
			this.Frame.Text = resources.GetString("Frame.Text");
			this.Frame.Visible = ((bool)(resources.GetObject("Frame.Visible")));
			// 
			// pnModBottom
			// 
			this.pnModBottom.AccessibleDescription = resources.GetString("pnModBottom.AccessibleDescription");
			this.pnModBottom.AccessibleName = resources.GetString("pnModBottom.AccessibleName");
			this.pnModBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModBottom.Anchor")));
			this.pnModBottom.AutoScroll = ((bool)(resources.GetObject("pnModBottom.AutoScroll")));
			this.pnModBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModBottom.AutoScrollMargin")));
			this.pnModBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModBottom.AutoScrollMinSize")));
			this.pnModBottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(177)), ((System.Byte)(177)), ((System.Byte)(177)));
			this.pnModBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModBottom.BackgroundImage")));
			this.pnModBottom.Controls.Add(this.pnModLowerRight);
			this.pnModBottom.Controls.Add(this.pnModLowerLeft);
			this.pnModBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModBottom.Dock")));
			this.pnModBottom.Enabled = ((bool)(resources.GetObject("pnModBottom.Enabled")));
			this.pnModBottom.Font = ((System.Drawing.Font)(resources.GetObject("pnModBottom.Font")));
			this.pnModBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModBottom.ImeMode")));
			this.pnModBottom.Location = ((System.Drawing.Point)(resources.GetObject("pnModBottom.Location")));
			this.pnModBottom.Name = "pnModBottom";
			this.pnModBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModBottom.RightToLeft")));
			this.pnModBottom.Size = ((System.Drawing.Size)(resources.GetObject("pnModBottom.Size")));
			this.pnModBottom.TabIndex = ((int)(resources.GetObject("pnModBottom.TabIndex")));
			this.pnModBottom.Text = resources.GetString("pnModBottom.Text");
			this.pnModBottom.Visible = ((bool)(resources.GetObject("pnModBottom.Visible")));
			// 
			// pnModLowerRight
			// 
			this.pnModLowerRight.AccessibleDescription = resources.GetString("pnModLowerRight.AccessibleDescription");
			this.pnModLowerRight.AccessibleName = resources.GetString("pnModLowerRight.AccessibleName");
			this.pnModLowerRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModLowerRight.Anchor")));
			this.pnModLowerRight.AutoScroll = ((bool)(resources.GetObject("pnModLowerRight.AutoScroll")));
			this.pnModLowerRight.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModLowerRight.AutoScrollMargin")));
			this.pnModLowerRight.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModLowerRight.AutoScrollMinSize")));
			this.pnModLowerRight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.pnModLowerRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModLowerRight.BackgroundImage")));
			this.pnModLowerRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModLowerRight.Dock")));
			this.pnModLowerRight.Enabled = ((bool)(resources.GetObject("pnModLowerRight.Enabled")));
			this.pnModLowerRight.Font = ((System.Drawing.Font)(resources.GetObject("pnModLowerRight.Font")));
			this.pnModLowerRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModLowerRight.ImeMode")));
			this.pnModLowerRight.Location = ((System.Drawing.Point)(resources.GetObject("pnModLowerRight.Location")));
			this.pnModLowerRight.Name = "pnModLowerRight";
			this.pnModLowerRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModLowerRight.RightToLeft")));
			this.pnModLowerRight.Size = ((System.Drawing.Size)(resources.GetObject("pnModLowerRight.Size")));
			this.pnModLowerRight.TabIndex = ((int)(resources.GetObject("pnModLowerRight.TabIndex")));
			this.pnModLowerRight.Text = resources.GetString("pnModLowerRight.Text");
			this.pnModLowerRight.Visible = ((bool)(resources.GetObject("pnModLowerRight.Visible")));
			// 
			// pnModLowerLeft
			// 
			this.pnModLowerLeft.AccessibleDescription = resources.GetString("pnModLowerLeft.AccessibleDescription");
			this.pnModLowerLeft.AccessibleName = resources.GetString("pnModLowerLeft.AccessibleName");
			this.pnModLowerLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModLowerLeft.Anchor")));
			this.pnModLowerLeft.AutoScroll = ((bool)(resources.GetObject("pnModLowerLeft.AutoScroll")));
			this.pnModLowerLeft.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModLowerLeft.AutoScrollMargin")));
			this.pnModLowerLeft.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModLowerLeft.AutoScrollMinSize")));
			this.pnModLowerLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModLowerLeft.BackgroundImage")));
			this.pnModLowerLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModLowerLeft.Dock")));
			this.pnModLowerLeft.Enabled = ((bool)(resources.GetObject("pnModLowerLeft.Enabled")));
			this.pnModLowerLeft.Font = ((System.Drawing.Font)(resources.GetObject("pnModLowerLeft.Font")));
			this.pnModLowerLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModLowerLeft.ImeMode")));
			this.pnModLowerLeft.Location = ((System.Drawing.Point)(resources.GetObject("pnModLowerLeft.Location")));
			this.pnModLowerLeft.Name = "pnModLowerLeft";
			this.pnModLowerLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModLowerLeft.RightToLeft")));
			this.pnModLowerLeft.Size = ((System.Drawing.Size)(resources.GetObject("pnModLowerLeft.Size")));
			this.pnModLowerLeft.TabIndex = ((int)(resources.GetObject("pnModLowerLeft.TabIndex")));
			this.pnModLowerLeft.Text = resources.GetString("pnModLowerLeft.Text");
			this.pnModLowerLeft.Visible = ((bool)(resources.GetObject("pnModLowerLeft.Visible")));
			// 
			// pnModMiddle
			// 
			this.pnModMiddle.AccessibleDescription = resources.GetString("pnModMiddle.AccessibleDescription");
			this.pnModMiddle.AccessibleName = resources.GetString("pnModMiddle.AccessibleName");
			this.pnModMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModMiddle.Anchor")));
			this.pnModMiddle.AutoScroll = ((bool)(resources.GetObject("pnModMiddle.AutoScroll")));
			this.pnModMiddle.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModMiddle.AutoScrollMargin")));
			this.pnModMiddle.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModMiddle.AutoScrollMinSize")));
			this.pnModMiddle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModMiddle.BackgroundImage")));
			this.pnModMiddle.Controls.Add(this.pnModBackRight);
			this.pnModMiddle.Controls.Add(this.ClientArea);
			this.pnModMiddle.Controls.Add(this.pnModBackLeft);
			this.pnModMiddle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModMiddle.Dock")));
			this.pnModMiddle.Enabled = ((bool)(resources.GetObject("pnModMiddle.Enabled")));
			this.pnModMiddle.Font = ((System.Drawing.Font)(resources.GetObject("pnModMiddle.Font")));
			this.pnModMiddle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModMiddle.ImeMode")));
			this.pnModMiddle.Location = ((System.Drawing.Point)(resources.GetObject("pnModMiddle.Location")));
			this.pnModMiddle.Name = "pnModMiddle";
			this.pnModMiddle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModMiddle.RightToLeft")));
			this.pnModMiddle.Size = ((System.Drawing.Size)(resources.GetObject("pnModMiddle.Size")));
			this.pnModMiddle.TabIndex = ((int)(resources.GetObject("pnModMiddle.TabIndex")));
			this.pnModMiddle.Text = resources.GetString("pnModMiddle.Text");
			this.pnModMiddle.Visible = ((bool)(resources.GetObject("pnModMiddle.Visible")));
			// 
			// pnModBackRight
			// 
			this.pnModBackRight.AccessibleDescription = resources.GetString("pnModBackRight.AccessibleDescription");
			this.pnModBackRight.AccessibleName = resources.GetString("pnModBackRight.AccessibleName");
			this.pnModBackRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModBackRight.Anchor")));
			this.pnModBackRight.AutoScroll = ((bool)(resources.GetObject("pnModBackRight.AutoScroll")));
			this.pnModBackRight.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModBackRight.AutoScrollMargin")));
			this.pnModBackRight.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModBackRight.AutoScrollMinSize")));
			this.pnModBackRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModBackRight.BackgroundImage")));
			this.pnModBackRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModBackRight.Dock")));
			this.pnModBackRight.Enabled = ((bool)(resources.GetObject("pnModBackRight.Enabled")));
			this.pnModBackRight.Font = ((System.Drawing.Font)(resources.GetObject("pnModBackRight.Font")));
			this.pnModBackRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModBackRight.ImeMode")));
			this.pnModBackRight.Location = ((System.Drawing.Point)(resources.GetObject("pnModBackRight.Location")));
			this.pnModBackRight.Name = "pnModBackRight";
			this.pnModBackRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModBackRight.RightToLeft")));
			this.pnModBackRight.Size = ((System.Drawing.Size)(resources.GetObject("pnModBackRight.Size")));
			this.pnModBackRight.TabIndex = ((int)(resources.GetObject("pnModBackRight.TabIndex")));
			this.pnModBackRight.Text = resources.GetString("pnModBackRight.Text");
			this.pnModBackRight.Visible = ((bool)(resources.GetObject("pnModBackRight.Visible")));
			// 
			// ClientArea
			// 
			this.ClientArea.AccessibleDescription = resources.GetString("ClientArea.AccessibleDescription");
			this.ClientArea.AccessibleName = resources.GetString("ClientArea.AccessibleName");
			this.ClientArea.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ClientArea.Anchor")));
			this.ClientArea.AutoScroll = ((bool)(resources.GetObject("ClientArea.AutoScroll")));
			this.ClientArea.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ClientArea.AutoScrollMargin")));
			this.ClientArea.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ClientArea.AutoScrollMinSize")));
			this.ClientArea.BackColor = System.Drawing.Color.White;
			this.ClientArea.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ClientArea.BackgroundImage")));
			this.ClientArea.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ClientArea.Dock")));
			this.ClientArea.DockPadding.Bottom = 14;
			this.ClientArea.DockPadding.Right = 20;
			this.ClientArea.Enabled = ((bool)(resources.GetObject("ClientArea.Enabled")));
			this.ClientArea.Font = ((System.Drawing.Font)(resources.GetObject("ClientArea.Font")));
			this.ClientArea.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ClientArea.ImeMode")));
			this.ClientArea.Location = ((System.Drawing.Point)(resources.GetObject("ClientArea.Location")));
			this.ClientArea.Name = "ClientArea";
			this.ClientArea.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ClientArea.RightToLeft")));
			this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
			this.ClientArea.TabIndex = ((int)(resources.GetObject("ClientArea.TabIndex")));
			this.ClientArea.Text = resources.GetString("ClientArea.Text");
			this.ClientArea.Visible = ((bool)(resources.GetObject("ClientArea.Visible")));
			// 
			// pnModBackLeft
			// 
			this.pnModBackLeft.AccessibleDescription = resources.GetString("pnModBackLeft.AccessibleDescription");
			this.pnModBackLeft.AccessibleName = resources.GetString("pnModBackLeft.AccessibleName");
			this.pnModBackLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModBackLeft.Anchor")));
			this.pnModBackLeft.AutoScroll = ((bool)(resources.GetObject("pnModBackLeft.AutoScroll")));
			this.pnModBackLeft.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModBackLeft.AutoScrollMargin")));
			this.pnModBackLeft.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModBackLeft.AutoScrollMinSize")));
			this.pnModBackLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModBackLeft.BackgroundImage")));
			this.pnModBackLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModBackLeft.Dock")));
			this.pnModBackLeft.Enabled = ((bool)(resources.GetObject("pnModBackLeft.Enabled")));
			this.pnModBackLeft.Font = ((System.Drawing.Font)(resources.GetObject("pnModBackLeft.Font")));
			this.pnModBackLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModBackLeft.ImeMode")));
			this.pnModBackLeft.Location = ((System.Drawing.Point)(resources.GetObject("pnModBackLeft.Location")));
			this.pnModBackLeft.Name = "pnModBackLeft";
			this.pnModBackLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModBackLeft.RightToLeft")));
			this.pnModBackLeft.Size = ((System.Drawing.Size)(resources.GetObject("pnModBackLeft.Size")));
			this.pnModBackLeft.TabIndex = ((int)(resources.GetObject("pnModBackLeft.TabIndex")));
			this.pnModBackLeft.Text = resources.GetString("pnModBackLeft.Text");
			this.pnModBackLeft.Visible = ((bool)(resources.GetObject("pnModBackLeft.Visible")));
			// 
			// pnModTop
			// 
			this.pnModTop.AccessibleDescription = resources.GetString("pnModTop.AccessibleDescription");
			this.pnModTop.AccessibleName = resources.GetString("pnModTop.AccessibleName");
			this.pnModTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModTop.Anchor")));
			this.pnModTop.AutoScroll = ((bool)(resources.GetObject("pnModTop.AutoScroll")));
			this.pnModTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModTop.AutoScrollMargin")));
			this.pnModTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModTop.AutoScrollMinSize")));
			this.pnModTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModTop.BackgroundImage")));
			this.pnModTop.Controls.Add(this.pnModUpperRight);
			this.pnModTop.Controls.Add(this.pnModTab);
			this.pnModTop.Controls.Add(this.pbModTitle);
			this.pnModTop.Controls.Add(this.pnModUpperLeft);
			this.pnModTop.Controls.Add(this.btClose);
			this.pnModTop.Controls.Add(this.btExpandCollapse);
			this.pnModTop.Controls.Add(this.btOptions);
			this.pnModTop.Controls.Add(this.pnModBackTop);
			this.pnModTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModTop.Dock")));
			this.pnModTop.Enabled = ((bool)(resources.GetObject("pnModTop.Enabled")));
			this.pnModTop.Font = ((System.Drawing.Font)(resources.GetObject("pnModTop.Font")));
			this.pnModTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModTop.ImeMode")));
			this.pnModTop.Location = ((System.Drawing.Point)(resources.GetObject("pnModTop.Location")));
			this.pnModTop.Name = "pnModTop";
			this.pnModTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModTop.RightToLeft")));
			this.pnModTop.Size = ((System.Drawing.Size)(resources.GetObject("pnModTop.Size")));
			this.pnModTop.TabIndex = ((int)(resources.GetObject("pnModTop.TabIndex")));
			this.pnModTop.Text = resources.GetString("pnModTop.Text");
			this.pnModTop.Visible = ((bool)(resources.GetObject("pnModTop.Visible")));
			// 
			// pnModUpperRight
			// 
			this.pnModUpperRight.AccessibleDescription = resources.GetString("pnModUpperRight.AccessibleDescription");
			this.pnModUpperRight.AccessibleName = resources.GetString("pnModUpperRight.AccessibleName");
			this.pnModUpperRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModUpperRight.Anchor")));
			this.pnModUpperRight.AutoScroll = ((bool)(resources.GetObject("pnModUpperRight.AutoScroll")));
			this.pnModUpperRight.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModUpperRight.AutoScrollMargin")));
			this.pnModUpperRight.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModUpperRight.AutoScrollMinSize")));
			this.pnModUpperRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModUpperRight.BackgroundImage")));
			this.pnModUpperRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModUpperRight.Dock")));
			this.pnModUpperRight.Enabled = ((bool)(resources.GetObject("pnModUpperRight.Enabled")));
			this.pnModUpperRight.Font = ((System.Drawing.Font)(resources.GetObject("pnModUpperRight.Font")));
			this.pnModUpperRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModUpperRight.ImeMode")));
			this.pnModUpperRight.Location = ((System.Drawing.Point)(resources.GetObject("pnModUpperRight.Location")));
			this.pnModUpperRight.Name = "pnModUpperRight";
			this.pnModUpperRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModUpperRight.RightToLeft")));
			this.pnModUpperRight.Size = ((System.Drawing.Size)(resources.GetObject("pnModUpperRight.Size")));
			this.pnModUpperRight.TabIndex = ((int)(resources.GetObject("pnModUpperRight.TabIndex")));
			this.pnModUpperRight.Text = resources.GetString("pnModUpperRight.Text");
			this.pnModUpperRight.Visible = ((bool)(resources.GetObject("pnModUpperRight.Visible")));
			// 
			// pnModTab
			// 
			this.pnModTab.AccessibleDescription = resources.GetString("pnModTab.AccessibleDescription");
			this.pnModTab.AccessibleName = resources.GetString("pnModTab.AccessibleName");
			this.pnModTab.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModTab.Anchor")));
			this.pnModTab.AutoScroll = ((bool)(resources.GetObject("pnModTab.AutoScroll")));
			this.pnModTab.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModTab.AutoScrollMargin")));
			this.pnModTab.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModTab.AutoScrollMinSize")));
			this.pnModTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModTab.BackgroundImage")));
			this.pnModTab.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModTab.Dock")));
			this.pnModTab.Enabled = ((bool)(resources.GetObject("pnModTab.Enabled")));
			this.pnModTab.Font = ((System.Drawing.Font)(resources.GetObject("pnModTab.Font")));
			this.pnModTab.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModTab.ImeMode")));
			this.pnModTab.Location = ((System.Drawing.Point)(resources.GetObject("pnModTab.Location")));
			this.pnModTab.Name = "pnModTab";
			this.pnModTab.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModTab.RightToLeft")));
			this.pnModTab.Size = ((System.Drawing.Size)(resources.GetObject("pnModTab.Size")));
			this.pnModTab.TabIndex = ((int)(resources.GetObject("pnModTab.TabIndex")));
			this.pnModTab.Text = resources.GetString("pnModTab.Text");
			this.pnModTab.Visible = ((bool)(resources.GetObject("pnModTab.Visible")));
			// 
			// pbModTitle
			// 
			this.pbModTitle.AccessibleDescription = resources.GetString("pbModTitle.AccessibleDescription");
			this.pbModTitle.AccessibleName = resources.GetString("pbModTitle.AccessibleName");
			this.pbModTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbModTitle.Anchor")));
			this.pbModTitle.AutoScroll = ((bool)(resources.GetObject("pbModTitle.AutoScroll")));
			this.pbModTitle.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pbModTitle.AutoScrollMargin")));
			this.pbModTitle.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pbModTitle.AutoScrollMinSize")));
			this.pbModTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbModTitle.BackgroundImage")));
			this.pbModTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbModTitle.Dock")));
			this.pbModTitle.Enabled = ((bool)(resources.GetObject("pbModTitle.Enabled")));
			this.pbModTitle.Font = ((System.Drawing.Font)(resources.GetObject("pbModTitle.Font")));
			this.pbModTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbModTitle.ImeMode")));
			this.pbModTitle.Location = ((System.Drawing.Point)(resources.GetObject("pbModTitle.Location")));
			this.pbModTitle.Name = "pbModTitle";
			this.pbModTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbModTitle.RightToLeft")));
			this.pbModTitle.Size = ((System.Drawing.Size)(resources.GetObject("pbModTitle.Size")));
			this.pbModTitle.TabIndex = ((int)(resources.GetObject("pbModTitle.TabIndex")));
			this.pbModTitle.Text = resources.GetString("pbModTitle.Text");
			this.pbModTitle.Visible = ((bool)(resources.GetObject("pbModTitle.Visible")));
			this.pbModTitle.Click += new System.EventHandler(this.pbModTitle_Click);
			this.pbModTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pbModTitle_Paint);
			// 
			// pnModUpperLeft
			// 
			this.pnModUpperLeft.AccessibleDescription = resources.GetString("pnModUpperLeft.AccessibleDescription");
			this.pnModUpperLeft.AccessibleName = resources.GetString("pnModUpperLeft.AccessibleName");
			this.pnModUpperLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModUpperLeft.Anchor")));
			this.pnModUpperLeft.AutoScroll = ((bool)(resources.GetObject("pnModUpperLeft.AutoScroll")));
			this.pnModUpperLeft.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModUpperLeft.AutoScrollMargin")));
			this.pnModUpperLeft.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModUpperLeft.AutoScrollMinSize")));
			this.pnModUpperLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModUpperLeft.BackgroundImage")));
			this.pnModUpperLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModUpperLeft.Dock")));
			this.pnModUpperLeft.Enabled = ((bool)(resources.GetObject("pnModUpperLeft.Enabled")));
			this.pnModUpperLeft.Font = ((System.Drawing.Font)(resources.GetObject("pnModUpperLeft.Font")));
			this.pnModUpperLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModUpperLeft.ImeMode")));
			this.pnModUpperLeft.Location = ((System.Drawing.Point)(resources.GetObject("pnModUpperLeft.Location")));
			this.pnModUpperLeft.Name = "pnModUpperLeft";
			this.pnModUpperLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModUpperLeft.RightToLeft")));
			this.pnModUpperLeft.Size = ((System.Drawing.Size)(resources.GetObject("pnModUpperLeft.Size")));
			this.pnModUpperLeft.TabIndex = ((int)(resources.GetObject("pnModUpperLeft.TabIndex")));
			this.pnModUpperLeft.Text = resources.GetString("pnModUpperLeft.Text");
			this.pnModUpperLeft.Visible = ((bool)(resources.GetObject("pnModUpperLeft.Visible")));
			// 
			// btClose
			// 
			this.btClose.AccessibleDescription = resources.GetString("btClose.AccessibleDescription");
			this.btClose.AccessibleName = resources.GetString("btClose.AccessibleName");
			this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btClose.Anchor")));
			this.btClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(157)), ((System.Byte)(204)));
			this.btClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btClose.BackgroundImage")));
			this.btClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btClose.Dock")));
			this.btClose.Enabled = ((bool)(resources.GetObject("btClose.Enabled")));
			this.btClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btClose.FlatStyle")));
			this.btClose.Font = ((System.Drawing.Font)(resources.GetObject("btClose.Font")));
			this.btClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(157)), ((System.Byte)(204)));
			this.btClose.Image = ((System.Drawing.Image)(resources.GetObject("btClose.Image")));
			this.btClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btClose.ImageAlign")));
			this.btClose.ImageIndex = ((int)(resources.GetObject("btClose.ImageIndex")));
			this.btClose.ImageList = this.imgModButtons;
			this.btClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btClose.ImeMode")));
			this.btClose.Location = ((System.Drawing.Point)(resources.GetObject("btClose.Location")));
			this.btClose.Name = "btClose";
			this.btClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btClose.RightToLeft")));
			this.btClose.Size = ((System.Drawing.Size)(resources.GetObject("btClose.Size")));
			this.btClose.TabIndex = ((int)(resources.GetObject("btClose.TabIndex")));
			this.btClose.Text = resources.GetString("btClose.Text");
			this.btClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btClose.TextAlign")));
			this.btClose.Visible = ((bool)(resources.GetObject("btClose.Visible")));
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// imgModButtons
			// 
			this.imgModButtons.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imgModButtons.ImageSize = ((System.Drawing.Size)(resources.GetObject("imgModButtons.ImageSize")));
			this.imgModButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgModButtons.ImageStream")));
			this.imgModButtons.TransparentColor = System.Drawing.Color.Black;
			// 
			// btExpandCollapse
			// 
			this.btExpandCollapse.AccessibleDescription = resources.GetString("btExpandCollapse.AccessibleDescription");
			this.btExpandCollapse.AccessibleName = resources.GetString("btExpandCollapse.AccessibleName");
			this.btExpandCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btExpandCollapse.Anchor")));
			this.btExpandCollapse.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(157)), ((System.Byte)(204)));
			this.btExpandCollapse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btExpandCollapse.BackgroundImage")));
			this.btExpandCollapse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btExpandCollapse.Dock")));
			this.btExpandCollapse.Enabled = ((bool)(resources.GetObject("btExpandCollapse.Enabled")));
			this.btExpandCollapse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btExpandCollapse.FlatStyle")));
			this.btExpandCollapse.Font = ((System.Drawing.Font)(resources.GetObject("btExpandCollapse.Font")));
			this.btExpandCollapse.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(157)), ((System.Byte)(204)));
			this.btExpandCollapse.Image = ((System.Drawing.Image)(resources.GetObject("btExpandCollapse.Image")));
			this.btExpandCollapse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btExpandCollapse.ImageAlign")));
			this.btExpandCollapse.ImageIndex = ((int)(resources.GetObject("btExpandCollapse.ImageIndex")));
			this.btExpandCollapse.ImageList = this.imgModButtons;
			this.btExpandCollapse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btExpandCollapse.ImeMode")));
			this.btExpandCollapse.Location = ((System.Drawing.Point)(resources.GetObject("btExpandCollapse.Location")));
			this.btExpandCollapse.Name = "btExpandCollapse";
			this.btExpandCollapse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btExpandCollapse.RightToLeft")));
			this.btExpandCollapse.Size = ((System.Drawing.Size)(resources.GetObject("btExpandCollapse.Size")));
			this.btExpandCollapse.TabIndex = ((int)(resources.GetObject("btExpandCollapse.TabIndex")));
			this.btExpandCollapse.Text = resources.GetString("btExpandCollapse.Text");
			this.btExpandCollapse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btExpandCollapse.TextAlign")));
			this.btExpandCollapse.Visible = ((bool)(resources.GetObject("btExpandCollapse.Visible")));
			this.btExpandCollapse.Click += new System.EventHandler(this.btExpandCollapse_Click);
			// 
			// btOptions
			// 
			this.btOptions.AccessibleDescription = resources.GetString("btOptions.AccessibleDescription");
			this.btOptions.AccessibleName = resources.GetString("btOptions.AccessibleName");
			this.btOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btOptions.Anchor")));
			this.btOptions.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(157)), ((System.Byte)(204)));
			this.btOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOptions.BackgroundImage")));
			this.btOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btOptions.Dock")));
			this.btOptions.Enabled = ((bool)(resources.GetObject("btOptions.Enabled")));
			this.btOptions.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btOptions.FlatStyle")));
			this.btOptions.Font = ((System.Drawing.Font)(resources.GetObject("btOptions.Font")));
			this.btOptions.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(157)), ((System.Byte)(204)));
			this.btOptions.Image = ((System.Drawing.Image)(resources.GetObject("btOptions.Image")));
			this.btOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOptions.ImageAlign")));
			this.btOptions.ImageIndex = ((int)(resources.GetObject("btOptions.ImageIndex")));
			this.btOptions.ImageList = this.imgModButtons;
			this.btOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btOptions.ImeMode")));
			this.btOptions.Location = ((System.Drawing.Point)(resources.GetObject("btOptions.Location")));
			this.btOptions.Name = "btOptions";
			this.btOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btOptions.RightToLeft")));
			this.btOptions.Size = ((System.Drawing.Size)(resources.GetObject("btOptions.Size")));
			this.btOptions.TabIndex = ((int)(resources.GetObject("btOptions.TabIndex")));
			this.btOptions.Text = resources.GetString("btOptions.Text");
			this.btOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOptions.TextAlign")));
			this.btOptions.Visible = ((bool)(resources.GetObject("btOptions.Visible")));
			this.btOptions.Click += new System.EventHandler(this.btOptions_Click);
			// 
			// pnModBackTop
			// 
			this.pnModBackTop.AccessibleDescription = resources.GetString("pnModBackTop.AccessibleDescription");
			this.pnModBackTop.AccessibleName = resources.GetString("pnModBackTop.AccessibleName");
			this.pnModBackTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnModBackTop.Anchor")));
			this.pnModBackTop.AutoScroll = ((bool)(resources.GetObject("pnModBackTop.AutoScroll")));
			this.pnModBackTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnModBackTop.AutoScrollMargin")));
			this.pnModBackTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnModBackTop.AutoScrollMinSize")));
			this.pnModBackTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnModBackTop.BackgroundImage")));
			this.pnModBackTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnModBackTop.Dock")));
			this.pnModBackTop.Enabled = ((bool)(resources.GetObject("pnModBackTop.Enabled")));
			this.pnModBackTop.Font = ((System.Drawing.Font)(resources.GetObject("pnModBackTop.Font")));
			this.pnModBackTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnModBackTop.ImeMode")));
			this.pnModBackTop.Location = ((System.Drawing.Point)(resources.GetObject("pnModBackTop.Location")));
			this.pnModBackTop.Name = "pnModBackTop";
			this.pnModBackTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnModBackTop.RightToLeft")));
			this.pnModBackTop.Size = ((System.Drawing.Size)(resources.GetObject("pnModBackTop.Size")));
			this.pnModBackTop.TabIndex = ((int)(resources.GetObject("pnModBackTop.TabIndex")));
			this.pnModBackTop.Text = resources.GetString("pnModBackTop.Text");
			this.pnModBackTop.Visible = ((bool)(resources.GetObject("pnModBackTop.Visible")));
			// 
			// FormModule
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.Frame);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormModule";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TextChanged += new System.EventHandler(this.FormModule_TextChanged);
			this.Frame.ResumeLayout(false);
			this.pnModBottom.ResumeLayout(false);
			this.pnModMiddle.ResumeLayout(false);
			this.pnModTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Exposed Virtual Methods
		/// <summary>
		/// These are overridable size hooks. The base class returns 75 from MinSize and 220 from
		/// DefaultSize.
		/// </summary>
		public virtual int MinSize()
		{
			return 75;
		}

		public virtual int DefaultSize()
		{
			return 220;
		}

		#endregion

		#region IComparable interface
		public int CompareTo(object obj) 
		{
			// Check if obj is of type FormModule
			if (!(obj is FormModule))
				return 0;

			// Compares this instance with a specified object and 
			// indicates whether this instance should precede, 
			// follow or appear in the same position in the 
			// sort order as the specified Object.
			FormModule modTotal = (FormModule)obj;
			// Modules are ordered by ascending Order; any object that is not a FormModule compares
			// as equal. Unordered modules keep -1 and so sort first.
			if (m_nOrder == modTotal.Order)
				return 0;
			// Example: Order 5 against Order 3 returns 1, and 3 against 5 returns -1.
			if (m_nOrder >= modTotal.Order)
				return 1;
			return -1;
		}
		#endregion

		#region Exposed Virtual Methods

		/// <summary>
		/// Initialize the module
		/// </summary>
		/// <param name="strInitParams">Initialization parameters which controls the
		/// operations of the module (Construct String)</param>
		/// <returns></returns>
		public virtual bool Init(string strInitParams)
		{
			// Make window refresh itself
			if (m_bFirstTime && m_ToolTip != null)
			{
				// Clear first time flag
				m_bFirstTime = false;

				// Make the tooltip's UI form create its handle
				// before all UI modification (somehow resizing
				// is done if this is not done first). 
				m_ToolTip.Show();
				// Show followed at once by Hide forces the tooltip's handle into existence without
				// leaving it on screen.
				m_ToolTip.Hide();
			}
			// Resource texts are applied on every Init, not only the first one.
			ResourceMngr.UpdateUI(ClientArea.Controls);

			// Done
			IsClosing = false;
			// The base Init clears IsClosing and always reports success.
			IsInitialized = true;
			return true;
		}

		//
		// Notification that this module is going to be unitialized
		//
		public virtual bool QueryUninit()
		{
			// This module agrees to shutdown
			return true;
		}

		/// <summary>
		/// The base only clears the flag. QueryUninit in the base always agrees to shut down.
		/// </summary>
		public virtual void Uninit()
		{
			IsInitialized = false;
		}

		/// <summary>
		/// An empty base hook for the options dialog; the next one is empty as well.
		/// </summary>
		public virtual void OnOptionsLoad(dlgApplicationOptions dlg)
		{
		}

		public virtual void OnOptionsChanged(dlgApplicationOptions dlg)
		{
		}

		/// <summary>
		/// Add an informational message to the module's event log
		/// </summary>
		public void LogInfo(string	Text)
		{
			// Make sure log was created
			if (m_EventLog == null || !m_EventLog.Active)
				return;
			// The record type is Info and the source is the form's Name. Nothing is written while
			// the log is missing or inactive.
			m_EventLog.Add(EventLogRecordType.Info , this.Name, Text);
		}

		//
		// Return the calling method name
		//
		public string LogDebug(string strText)
		{
			// Gets method name
			StackFrame frame = new StackFrame(1, false);
			// Frame 1 is the method that called LogDebug, so the name returned is the caller's,
			// not LogDebug's.
			string strMethodName = frame.GetMethod().Name;
			return strMethodName;
		}

		//
		// Build a detailed function tracing text and return the calling method name
		//
		public string LogDebug(string strText, bool bLogParams, params object[] paramValues)
		{
			// Gets method name and parameters
			StackFrame frame = new StackFrame(1, false);
			System.Reflection.MethodBase method = frame.GetMethod();
			string strMethodName = method.Name;

			// The trace text is built only while an active log is attached. The method name is
			// returned either way.
			if (m_EventLog != null && m_EventLog.Active)
			{
				if (bLogParams)
				{
					string strParams = "";
					try
					{
						System.Reflection.ParameterInfo[] paramsInfo = method.GetParameters();
						// Example: a caller Foo(int a, string b) with values 5 and null produces
						// "a (System.Int32)=5,b (System.String)null", so the text becomes "Foo(a
						// (System.Int32)=5,b (System.String)null) " followed by strText.
						for (int i=0; i<paramsInfo.Length; i++)
						{
							if (strParams.Length > 0)
								strParams += ",";
							// Each entry is "name (type)=value"; a missing or null value gives
							// "name (type)null" with no equals sign.
							string strParam = strParams + paramsInfo[i].Name + " (" + paramsInfo[i].ParameterType.ToString() + ")";
							// paramValues is indexed in step with the declared parameters; a
							// shorter array throws, and the catch then drops the whole parameter
							// list but keeps the method name.
							strParams = (paramValues != null && paramValues[i] != null) ? 
									strParam + "=" + paramValues[i].ToString() : strParam + "null";
						}
					}
					catch(Exception)
					{
						// After a failure, the text keeps an empty parameter list, for example
						// "Foo() text".
						strParams = "";
					}

					// Gets text
					strText = strMethodName + "(" + strParams + ") " + strText;
				}
				else
					strText = strMethodName + "() " + strText;
			}

			return strMethodName;
		}

		//
		// Also the parameter-values form; returns the calling method name
		//
		public string LogDebug(string strMethodName, params object[] paramValues)
		{
			// This overload only resolves the caller's name; paramValues and strMethodName take no
			// part in the result.
			return new StackFrame(1, false).GetMethod().Name;
		}

		//
		// Return currently called method name
		//
		public string LogDebug(string strText, Exception e)
		{
			// Gets method name
			StackFrame FunctionName = new StackFrame(1, false);
			string strMethodName = FunctionName.GetMethod().Name;

			if (m_EventLog != null && m_EventLog.Active)
			{
				// With an exception, its stack trace is joined to the text after a "~" separator.
				if (e != null)
					strText = strMethodName + "() " + strText + "~" + e.StackTrace;
				else
					strText = strMethodName + "() " + strText;
			}

			return strMethodName;
		}

		public void LogDebug(string strMethodName, string strText, Exception e)
		{
			if (m_EventLog == null || !m_EventLog.Active)
				return;

			// Here the caller supplies the method name itself, and the parts are joined with "~",
			// as in "Foo~text~<stack trace>".
			if (e != null)
				strText = strMethodName + "~" + strText + "~" + e.StackTrace;
			else
				strText = strMethodName + "~" + strText;
		}

		public void LogWarning(string strText)
		{
			// This method returns at once when no active log is attached. LogError and LogCallFlow
			// begin the same way.
			if (m_EventLog == null || !m_EventLog.Active)
				return;
		}

		public void LogError(string strText)
		{
			if (m_EventLog == null || !m_EventLog.Active)
				return;
		}
		public void LogError(string strMethodName, string strUserMessage, string strCaption, Exception ex)
		{
			// This overload always shows the message box before logging.
			LogError(strMethodName, strUserMessage, strCaption, ex, true);
		}

		//
		// Log an error message (shows a MessageBox as well and log a detailed stack trace)
		//
		public void LogError(string strMethodName, string strUserMessage, string strCaption, Exception ex, bool bShowDialog)
		{
			// Show msg box
			if (bShowDialog)
				MessageAlert.Show(strUserMessage, strCaption);

			// Log it
			LogError(strMethodName + " ~Exception: User Message~ " + strUserMessage);
			// ex must not be null here, since ToString is called on it.
			LogError(strMethodName + " ~Exception: Stack Trace~  " + ex.ToString());
		}

		public void LogCallFlow(string strText)
		{
			if (m_EventLog == null || !m_EventLog.Active)
				return;
		}

		//
		// _GetSelvatorError - hidden implementation of GetSelvatorError_*()
		//
		public virtual string GetSelvatorError_Localized(uint dwError)
		{
			// Both public forms hand the same code to _GetSelvatorError and differ only in the
			// language flag.
			return _GetSelvatorError(dwError, true);
		}
		public virtual string GetSelvatorError_English(uint dwError)
		{
			return _GetSelvatorError(dwError, false);
		}
		/// <summary>
		/// This method is virtual, so a derived module can replace the whole table.
		/// </summary>
		public virtual string _GetSelvatorError(uint dwError, bool bLocalizedString)
		{
			// The localized and English tables hold the same codes 0 to 52 in the same order; a
			// code added to one must be added to the other. Any code outside the table gives
			// "Unknown Error".
			if (bLocalizedString)
			{
				// In the localized table, codes 0 to 17 use text id 604+n, and codes 19 to 52 use
				// 603+n because 18 sits outside the run. For example, 7 uses id 611 and 30 uses id
				// 633.
				switch(dwError)
				{
					case 0:		return MultiLang.ml.ml_string(604, "No Error");
					case 1:		return MultiLang.ml.ml_string(605, "Invalid password");
					case 2:		return MultiLang.ml.ml_string(606, "Invalid device");
					case 3:		return MultiLang.ml.ml_string(607, "Invalid Call");
					case 4:		return MultiLang.ml.ml_string(608, "Invalid State");
					case 5:		return MultiLang.ml.ml_string(609, "Invalid Queue");
					case 6:		return MultiLang.ml.ml_string(610, "Invalid Agent");
					case 7:		return MultiLang.ml.ml_string(611, "Invalid Address");
					case 8:		return MultiLang.ml.ml_string(612, "Invalid Message Type");
					case 9:		return MultiLang.ml.ml_string(613, "Invalid Monitor ID");
					case 10:	return MultiLang.ml.ml_string(614, "Invalid Parameter");
					case 11:	return MultiLang.ml.ml_string(615, "Duplicate Monitor");
					case 12:	return MultiLang.ml.ml_string(616, "No Monitor");
					case 13:	return MultiLang.ml.ml_string(617, "Login Denied");
					case 14:	return MultiLang.ml.ml_string(618, "Password expired");
					case 15:	return MultiLang.ml.ml_string(619, "Account Locked");
					case 16:	return MultiLang.ml.ml_string(620, "Permission denied");
					case 17:	return MultiLang.ml.ml_string(621, "Resource is busy");
					// This code reuses text id 380 instead of following the 604-656 run.
					case 18:	return MultiLang.ml.ml_string(380, "Out of service");
					case 19:	return MultiLang.ml.ml_string(622, "No Call to Answer");
					case 20:	return MultiLang.ml.ml_string(623, "Conference Failure");
					case 21:	return MultiLang.ml.ml_string(624, "Not Supported");
					case 22:	return MultiLang.ml.ml_string(625, "Key not found");
					case 23:	return MultiLang.ml.ml_string(626, "Read only key");
					case 24:	return MultiLang.ml.ml_string(627, "No Call to Pickup");
					case 25:	return MultiLang.ml.ml_string(628, "No Dialtone");
					case 26:	return MultiLang.ml.ml_string(629, "Pending Request");
					case 27:	return MultiLang.ml.ml_string(630, "System Failure");
					case 28:	return MultiLang.ml.ml_string(631, "Feature not enabled");
					case 29:	return MultiLang.ml.ml_string(632, "Invalid number");
					case 30:	return MultiLang.ml.ml_string(633, "Invalid version");
					case 31:	return MultiLang.ml.ml_string(634, "Create call failed");
					case 32:	return MultiLang.ml.ml_string(635, "Already recording");
					case 33:	return MultiLang.ml.ml_string(636, "Invalid Conference ID");
					case 34:	return MultiLang.ml.ml_string(637, "No conference ports");
					case 35:	return MultiLang.ml.ml_string(638, "Resource unavailable");
					case 36:	return MultiLang.ml.ml_string(639, "No Conference Moderator");
					case 37:	return MultiLang.ml.ml_string(640, "Roll Call Failed");
					case 38:	return MultiLang.ml.ml_string(641, "Roll Call Not Enabled");
					case 39:	return MultiLang.ml.ml_string(642, "Already has monitor");
					case 40:	return MultiLang.ml.ml_string(643, "Invalid client version");
					case 41:	return MultiLang.ml.ml_string(644, "Timeout");
					case 42:	return MultiLang.ml.ml_string(645, "Play Stopped");
					case 43:	return MultiLang.ml.ml_string(646, "Collect Stopped");
					case 44:	return MultiLang.ml.ml_string(647, "Password unchanged");
					case 45:	return MultiLang.ml.ml_string(648, "Invalid password length");
					case 46:	return MultiLang.ml.ml_string(649, "Invalid password subset");
					case 47:	return MultiLang.ml.ml_string(650, "Max password attempts");
					case 48:	return MultiLang.ml.ml_string(651, "Authentication required");
					case 49:	return MultiLang.ml.ml_string(652, "Invalid nonce");
					case 50:	return MultiLang.ml.ml_string(653, "Stale nonce");
					case 51:	return MultiLang.ml.ml_string(654, "Request not allowed");
					case 52:	return MultiLang.ml.ml_string(655, "Invalid phone");
				}
				return MultiLang.ml.ml_string(656, "Unknown Error");
			}
			// The English path returns the literal strings directly, with no text id lookup.
			switch(dwError)
			{
				case 0:		return "No Error";
				case 1:		return "Invalid password";
				case 2:		return "Invalid device";
				case 3:		return "Invalid Call";
				case 4:		return "Invalid State";
				case 5:		return "Invalid Queue";
				case 6:		return "Invalid Agent";
				case 7:		return "Invalid Address";
				case 8:		return "Invalid Message Type";
				case 9:		return "Invalid Monitor ID";
				case 10:	return "Invalid Parameter";
				case 11:	return "Duplicate Monitor";
				case 12:	return "No Monitor";
				case 13:	return "Login Denied";
				case 14:	return "Password expired";
				case 15:	return "Account Locked";
				case 16:	return "Permission denied";
				case 17:	return "Resource is busy";
				case 18:	return "Out of service";
				case 19:	return "No Call to Answer";
				case 20:	return "Conference Failure";
				case 21:	return "Not Supported";
				case 22:	return "Key not found";
				case 23:	return "Read only key";
				case 24:	return "No Call to Pickup";
				case 25:	return "No Dialtone";
				case 26:	return "Pending Request";
				case 27:	return "System Failure";
				case 28:	return "Feature not enabled";
				case 29:	return "Invalid number";
				case 30:	return "Invalid version";
				case 31:	return "Create call failed";
				case 32:	return "Already recording";
				case 33:	return "Invalid Conference ID";
				case 34:	return "No conference ports";
				case 35:	return "Resource unavailable";
				case 36:	return "No Conference Moderator";
				case 37:	return "Roll Call Failed";
				case 38:	return "Roll Call Not Enabled";
				case 39:	return "Already has monitor";
				case 40:	return "Invalid client version";
				case 41:	return "Timeout";
				case 42:	return "Play Stopped";
				case 43:	return "Collect Stopped";
				case 44:	return "Password unchanged";
				case 45:	return "Invalid password length";
				case 46:	return "Invalid password subset";
				case 47:	return "Max password attempts";
				case 48:	return "Authentication required";
				case 49:	return "Invalid nonce";
				case 50:	return "Stale nonce";
				case 51:	return "Request not allowed";
				case 52:	return "Invalid phone";
			}
			return "Unknown Error";
		}
		#endregion

		#region Event handlers

		//
		// This event handler is called whenever the window needs to draw the
		// frame (whether we're expanded or collapsed). This method adjust
		// the line drawing starting point
		//
		private void pbModTitle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Create a new pen.  
			Pen pen = new Pen(new SolidBrush(Color.Black), 1);
			// The left rule ends at x 15, where the title text and the right rule take their
			// horizontal positions from.
			int plineOffsetX = 15;
			// Both rules sit on row 31 of the title panel; the left rule spans x 0 to 15.
			int plineOffsetY = 31;
			e.Graphics.DrawLine(pen, new Point(0, plineOffsetY) , new Point(plineOffsetX, plineOffsetY));

			// Draw text
			Font font = new Font("Tahoma", 13, FontStyle.Bold);
			SolidBrush brsText;
			// Active modules draw the title in white, inactive ones in a pale blue; IsActive
			// invalidates the title so this is re-evaluated.
			if (IsActive)
				brsText	= new SolidBrush(Color.White);
			else
				brsText	= new SolidBrush(Color.FromArgb(197, 218, 249));
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			// The measured size is used twice: its height for vertical placement and its width for
			// where the right rule begins.
			Size size = e.Graphics.MeasureString(this.Text, font, new Point(0, 0), format).ToSize();
			// Centres the measured text height in the 56-pixel expanded title bar, then shifts it
			// down 5; e.g. a 21-pixel-high title gives (56-21)/2+5 = 22 (integer division).
			int verticalOffset = (56-size.Height)/2+5;
			Rectangle  rect = pbModTitle.Bounds;
			// Text starts 2 pixels right of the short left rule. The two dark copies drawn first,
			// each offset by one more pixel down and right, form a layered shadow under the final
			// coloured pass.
			Rectangle rectT = new Rectangle(plineOffsetX+2, rect.Top+verticalOffset, rect.Width, rect.Height);

			// Trace of the three passes: the first copy is drawn at x 17 in grey 137, the second
			// at x 16 and one row up in grey 112, and the final colour at x 15 and one row higher
			// again.
			e.Graphics.DrawString(this.Text, font, new SolidBrush(Color.FromArgb(137, 137, 137)), rectT, format);
			rectT.Offset(-1, -1);
			e.Graphics.DrawString(this.Text, font, new SolidBrush(Color.FromArgb(112, 112, 112)), rectT, format);
			rectT.Offset(-1, -1);
			e.Graphics.DrawString(this.Text, font, brsText, rectT, format);

			// The right-hand rule starts at the measured text width plus the left offset, so the
			// line resumes just after the title and runs to the panel's right edge.
			e.Graphics.DrawLine(pen, new Point(size.Width+plineOffsetX , plineOffsetY) , new Point(rect.Right, plineOffsetY));
		}

		//
		// Expand/Collapse when title is pressed
		//
		private void pbModTitle_Click(object sender, System.EventArgs e)
		{
			// Clicking an inactive module's title activates and expands it; only an active module
			// toggles collapse.
			if (IsActive)
			{
				// Toggle expansion state
				IsExpanded = !IsExpanded;
			}
			else
			{
				// Activate and expand window
				IsActive = true;
				IsExpanded = true;
			}
		}

		private void FormModule_TextChanged(object sender, System.EventArgs e)
		{
			// The title is painted by hand from Text, so any text change needs a repaint.
			pbModTitle.Invalidate();
		}

		/// <summary>
		/// Because this goes through IsVisible, clicking Close does nothing if the module is
		/// already hidden.
		/// </summary>
		private void btClose_Click(object sender, System.EventArgs e)
		{
			// Closing only hides the module through IsVisible, so a visibility handler may cancel
			// it.
			IsVisible = false;
		}

		/// <summary>
		/// The Options button only raises OnModuleShowOptions. With no subscriber, clicking it has
		/// no effect.
		/// </summary>
		private void btOptions_Click(object sender, System.EventArgs e)
		{
			if (OnModuleShowOptions == null)
				return;
			OnModuleShowOptions(this, new EventArgs());
		}

		/// <summary>
		/// Unlike a title click, this button toggles expansion even when the module is inactive,
		/// and it leaves IsActive unchanged.
		/// </summary>
		private void btExpandCollapse_Click(object sender, System.EventArgs e)
		{
			IsExpanded = !IsExpanded;
		}
		#endregion

		#region Exposed helper methods
		private void ml_UpdateControls()
		{
			// Assigning Text also fires TextChanged, so the title is repainted with the translated
			// name.
			this.Text=MultiLang.ml.ml_string(242, "FormModule"); 
		}

		#endregion
	}
}
