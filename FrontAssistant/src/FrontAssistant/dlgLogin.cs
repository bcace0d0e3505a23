/*
 * Shows a borderless login window that collects a phone number, password and two pairs of server
 * addresses, prefills them from the settings store and its recent-value lists, and passes them as
 * one semicolon-separated string to the OnLogin handler. One button drives every action: its Name
 * ("btLogin", "btLogout" or "btReset") makes btLogin_Click log in, log out, or resend with a new
 * password after the handler reports an expired one. After a successful login the dialog saves the
 * fields, hides itself, restores the owner's saved window bounds and may start a web updater
 * thread whose callback asks the owner for an update check. Execute shows the dialog and, on its
 * first call only, arms a timer that logs in automatically when a password was remembered.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for dlgLogin.
	/// </summary>
	public class dlgLogin : System.Windows.Forms.Form
	{
        #region Private Data Members

		/// <summary>
		/// Main window; its RedirectStatus is turned on while a login or logout runs and off when
		/// this dialog hides, and it is shown or hidden with the login state.
		/// </summary>
		private FormMain			m_Owner;
		/// <summary>
		/// May be null; every settings read and write is guarded, so with null the fields start
		/// empty and nothing is saved.
		/// </summary>
		private IniReader			m_Settings;
		private TResManager			m_ResMngr;
		/// <summary>
		/// Cursor offset from the form's top-left corner at mouse-down, kept during a drag so the
		/// window follows the cursor without jumping.
		/// </summary>
		private System.Drawing.Point	m_ptDrag = new System.Drawing.Point( 0, 0 );
		/// <summary>
		/// Collapsed height; btOptions toggles between this and this plus 148, and btLogin_Click
		/// collapses back to it.
		/// </summary>
		private int					m_nHeight;
		private bool				m_bDragging;
		/// <summary>
		/// Lets dlgLogin_Activated put the version into the status line on the first activation
		/// only.
		/// </summary>
		private bool				m_bFirstTime = true;
		/// <summary>
		/// Result read back by Login and Logout after their synchronous call into btLogin_Click.
		/// </summary>
		private bool				m_bSuccess;
        /// <summary>
        /// Lets Execute arm the auto-login timer once, on its first call.
        /// </summary>
        private bool                m_bStartup = true;
        /// <summary>
        /// Created only after a successful login when an updater address is configured.
        /// </summary>
        private Utility.WebUpdaterThread	_webUpdater;

        private TEventLog m_EventLog;

        private ToolTip m_ToolTip = new ToolTip();
	
        #endregion

        #region Public Data Elements

        public System.Windows.Forms.ComboBox cbPhoneNum;
		public System.Windows.Forms.TextBox edPhonePass;
       #endregion

        #region Designer Data Elements

        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label txtPhone;
		private System.Windows.Forms.Button btLogin;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Button btOptions;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.ComboBox cbServerB;
		public System.Windows.Forms.ComboBox cbServerA;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Label txtStatus;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox ckUseSSL;
		private System.Windows.Forms.CheckBox ckRememberPwd;
        private System.Windows.Forms.Timer tmLogin;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cbDBAgentA;
        public System.Windows.Forms.ComboBox cbDBAgentB;
        private System.Windows.Forms.PictureBox picBox_CompanyLogo;
        public System.Windows.Forms.TextBox edNewPassword;
        private System.Windows.Forms.Label txtNewPassword;
        #endregion
        private System.ComponentModel.IContainer components;
		
		#region Properties

		public string Status
		{
			get {return( txtStatus.Text );}
			// Pumps pending messages so the label repaints at once, even while a long login
			// handler keeps the UI thread busy.
			set 
            {
                txtStatus.Text = value;
                Application.DoEvents( );
            }
		}

		#endregion

        #region Events

		public event LoginEventHandler				OnLogin;
		public event LogoutEventHandler				OnLogout;

        #endregion
        public dlgLogin( FormMain owner, IniReader settings, TResManager resMngr, TEventLog eventLog )
		{
			m_Owner		= owner;
			m_Settings	= settings;
			m_ResMngr	= resMngr;
            m_EventLog  = eventLog;
            m_bStartup  = true;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The height right after layout counts as the collapsed, options-hidden height.
			m_nHeight = Height;
			OnLogin  = null;
			OnLogout = null;

			//
			// Load from settings
			//
			try
			{
				if( m_Settings != null )
				{
					LoadFromRecent( "Recent-PhoneNumbers", cbPhoneNum );
					LoadFromRecent( "Recent-CallAgents", cbServerA );
					LoadFromRecent( "Recent-CallAgents", cbServerB );
                    LoadFromRecent("Recent-DBAgents", cbDBAgentA);
                    LoadFromRecent("Recent-DBAgents", cbDBAgentB);
					// Saved values are set after the recent lists are loaded, so each combo shows
					// its last-used value over a drop-down of up to four recent ones.
					cbPhoneNum.Text = m_Settings.ReadString( "Login", "PhoneNum", "" );
					cbServerA.Text	= m_Settings.ReadString( "Login", "CallAgent_IP1", "" );
					cbServerB.Text	= m_Settings.ReadString( "Login", "CallAgent_IP2", "" );
                    cbDBAgentA.Text = m_Settings.ReadString("Login", "DbAgentIP", "");
                    cbDBAgentB.Text = m_Settings.ReadString("Login", "DbAgentIP2", "");
					ckUseSSL.Checked = m_Settings.ReadBoolean( "Login", "UseSSL", false );
					// A non-empty stored password turns on auto-login, which Execute later uses to
					// start the timer.
					edPhonePass.Text = Utils.DecryptText( m_Settings.ReadString( "Login", "PhonePwd", "" ) );
					ckRememberPwd.Checked = (edPhonePass.Text.Length > 0);
                    AddCompanyLogoToLoginScreen();
                }
			}
			catch(Exception err)
			{
                // A failure while loading is only written to the console; the dialog opens with
                // whatever was filled before it.
                System.Console.WriteLine(err.ToString()+"\t---- "+err.StackTrace);
			}

			ml_UpdateControls();
		}
        private void AddCompanyLogoToLoginScreen()
        {
            // The logo is optional: it is looked for next to the executable, and any load failure
            // leaves the picture box unchanged.
            string sPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "CompanyLogo.bmp");
            Bitmap bmp;
            try
            {
                bmp = new Bitmap(sPath);
            }
            catch (Exception)
            {
                bmp = null;
            }
            if (bmp == null)
                return;
            // The pixel at (1,1) is taken as the background colour and made transparent; an image
            // smaller than 2 by 2 makes GetPixel throw, which ends in the constructor's catch.
            Color color = bmp.GetPixel(1, 1);

            bmp.MakeTransparent(color);
            picBox_CompanyLogo.BackgroundImage = bmp;
        }

		/// <summary>
		/// Clean up any resources being used.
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

		#region Public Member Functions

		/// <summary>
		/// Forces the login branch by renaming the button and calling the click handler directly;
		/// the auto-login timer goes through here.
		/// </summary>
		public bool Login( )
		{
			m_bSuccess		= false;
			btLogin.Name	= "btLogin";
			btLogin.Text	= MultiLang.ml.ml_string(149, "Login");
			btLogin_Click( btLogin, new System.EventArgs() );
			return( m_bSuccess );
		}

		/// <summary>
		/// Forces the logout branch the same way; the result is what OnLogout returned, or false
		/// when no handler is attached.
		/// </summary>
		public bool Logout( )
		{
			m_bSuccess		= false;
			btLogin.Name	= "btLogout";
			btLogin.Text	= MultiLang.ml.ml_string(278, "Logout");
			btLogin_Click( btLogin, new System.EventArgs() );
			return( m_bSuccess );
		}

		/// <summary>
		/// bLogged chooses the mode of the shared button and whether the inputs are locked.
		/// </summary>
		public void Execute( bool bLogged )
		{
			if( bLogged )
			{
				btLogin.Text = MultiLang.ml.ml_string(278, "Logout");
				btLogin.Name = "btLogout";
				EnableControls( false );
			}
			else
			{
				btLogin.Text = MultiLang.ml.ml_string(149, "Login");
				btLogin.Name = "btLogin";
				EnableControls( true );
			}

			Show( );
			WinUtils.SetForegroundWindow( Handle );

            // sometimes the call above fails
            if (WinUtils.GetForegroundWindow() != Handle) 
            {
                WinUtils.SetForegroundWindow(Handle);
            }

            // Focus goes to the password box only when the inputs are unlocked, that is, when not
            // logged in.
            if (edPhonePass.Enabled)
				edPhonePass.Focus( );

            // The rest runs only on the first call, so showing the dialog again after a logout
            // starts no new auto-login.
            if (m_bStartup == false)
                return;
            m_bStartup = false;

            Application.DoEvents();
            tmLogin.Interval = 3000;    // set timer to 3 seconds delay
            tmLogin.Enabled = ckRememberPwd.Checked;
                // Start out auto-login timer if  the check box was set
		}

		#endregion

		#region Private Helpers

		/// <summary>
		/// Reads keys "0" to "3" and adds the non-empty ones in order, so slot 0, the most recent,
		/// is listed first.
		/// </summary>
		private void LoadFromRecent( string strSection, ComboBox combo )
		{
			if( m_Settings == null )
				return;

			combo.Items.Clear( );
			for( int i=0; i<4; i++ )
			{
				string str = m_Settings.ReadString( strSection, i.ToString( ) );
				if( (str != null) && (str.Length > 0) )
					combo.Items.Add( str );
			}
		}

		/// <summary>
		/// Moves the combo's trimmed text to the front of the section's four-slot recent list.
		/// Example: stored A,B,C,D with text C becomes C,A,B,D; stored A and three blanks with text
		/// B becomes B,A and two blanks.
		/// </summary>
		private void SaveToRecent( string strSection, ComboBox combo )
		{
			if( m_Settings == null )
				return;

			// Blank text leaves both the combo and the settings unchanged.
			string str = combo.Text.Trim( );
			if( str.Length <= 0 )
				return;

			// Add description to combo if not already there
			if( combo.Items.IndexOf( str ) < 0 )
				combo.Items.Insert( 0, str );

			// All four slots are read before slot 0 is overwritten; writing first would lose the
			// old front entry.
			ArrayList al = new ArrayList( );
			for( int i=0; i<4; i++ )
				al.Add( m_Settings.ReadString( strSection, i.ToString( ), "" ) );

			int nIndex = 0;
			m_Settings.Write( strSection, nIndex.ToString( ), str );
			nIndex++;
			for( int i=0; i<al.Count; i++ )
			{
				string strTmp = (string)al[i];
				// Copies of the new value and empty slots are dropped, so the remaining entries
				// move up.
				if( strTmp != str )
				{
					if( strTmp.Length > 0 )
					{
						m_Settings.Write( strSection, nIndex.ToString( ), strTmp );
						nIndex++;
					}
				}
			}

			// clean up any missing entries
			for( int i=nIndex; i<4; i++ )
			{
                m_Settings.Write(strSection, nIndex.ToString(), "");
				nIndex++;
			}
		}

		/// <summary>
		/// Locks every input except the new-password box; the buttons stay usable so the same
		/// button can log out.
		/// </summary>
		public void EnableControls( bool bEnable )
		{
			cbPhoneNum.Enabled	= bEnable;
			edPhonePass.Enabled = bEnable;
			cbServerA.Enabled	= bEnable;
			cbServerB.Enabled	= bEnable;
			cbDBAgentA.Enabled	= bEnable;
			cbDBAgentB.Enabled	= bEnable;
			ckUseSSL.Enabled	= bEnable;
			ckRememberPwd.Enabled = bEnable;
		}

		#endregion

		#region Generated Code

		/// <summary>
		/// edNewPassword shares edPhonePass_TextChanged, so typing in either box rechecks the reset
		/// button; tmLogin's 2000 ms interval is replaced by 3000 in Execute.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgLogin));
			this.panel2 = new System.Windows.Forms.Panel();
			this.cbDBAgentA = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbServerB = new System.Windows.Forms.ComboBox();
			this.cbServerA = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btOptions = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(components);
			this.btLogin = new System.Windows.Forms.Button();
			this.cbPhoneNum = new System.Windows.Forms.ComboBox();
			this.edPhonePass = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPhone = new System.Windows.Forms.Label();
			this.btClose = new System.Windows.Forms.Button();
			this.ckUseSSL = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtStatus = new System.Windows.Forms.Label();
			this.ckRememberPwd = new System.Windows.Forms.CheckBox();
			this.tmLogin = new System.Windows.Forms.Timer(this.components);
			this.cbDBAgentB = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.picBox_CompanyLogo = new System.Windows.Forms.PictureBox();
			this.edNewPassword = new System.Windows.Forms.TextBox();
			this.txtNewPassword = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picBox_CompanyLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// cbDBAgentA
			// 
			this.cbDBAgentA.BackColor = System.Drawing.Color.White;
			this.cbDBAgentA.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.cbDBAgentA, "cbDBAgentA");
			this.cbDBAgentA.Name = "cbDBAgentA";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Name = "label4";
			// 
			// cbServerB
			// 
			this.cbServerB.BackColor = System.Drawing.Color.White;
			this.cbServerB.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.cbServerB, "cbServerB");
			this.cbServerB.Name = "cbServerB";
			// 
			// cbServerA
			// 
			this.cbServerA.BackColor = System.Drawing.Color.White;
			this.cbServerA.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.cbServerA, "cbServerA");
			this.cbServerA.Name = "cbServerA";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Name = "label3";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Name = "label2";
			// 
			// btOptions
			// 
			this.btOptions.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(71)), ((System.Byte)(115)));
			resources.ApplyResources(this.btOptions, "btOptions");
			this.btOptions.ForeColor = System.Drawing.Color.White;
			this.btOptions.ImageList = this.imageList;
			this.btOptions.Name = "btOptions";
			this.btOptions.UseVisualStyleBackColor = false;
			this.btOptions.Click += new System.EventHandler(this.btOptions_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(71)), ((System.Byte)(115)));
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			// 
			// btLogin
			// 
			this.btLogin.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(71)), ((System.Byte)(115)));
			this.btLogin.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btLogin, "btLogin");
			this.btLogin.ForeColor = System.Drawing.Color.White;
			this.btLogin.Name = "btLogin";
			this.btLogin.UseVisualStyleBackColor = false;
			this.btLogin.Click += new System.EventHandler(this.btLogin_Click);
			// 
			// cbPhoneNum
			// 
			this.cbPhoneNum.BackColor = System.Drawing.Color.White;
			this.cbPhoneNum.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.cbPhoneNum, "cbPhoneNum");
			this.cbPhoneNum.Name = "cbPhoneNum";
			// 
			// edPhonePass
			// 
			resources.ApplyResources(this.edPhonePass, "edPhonePass");
			this.edPhonePass.Name = "edPhonePass";
			this.edPhonePass.TextChanged += new System.EventHandler(this.edPhonePass_TextChanged);
			this.edPhonePass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edPhonePass_KeyPress);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// txtPhone
			// 
			this.txtPhone.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtPhone, "txtPhone");
			this.txtPhone.ForeColor = System.Drawing.Color.White;
			this.txtPhone.Name = "txtPhone";
			// 
			// btClose
			// 
			resources.ApplyResources(this.btClose, "btClose");
			this.btClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(157)), ((System.Byte)(204)));
			this.btClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(157)), ((System.Byte)(204)));
			this.btClose.Name = "btClose";
			this.btClose.UseVisualStyleBackColor = false;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// ckUseSSL
			// 
			this.ckUseSSL.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ckUseSSL, "ckUseSSL");
			this.ckUseSSL.ForeColor = System.Drawing.Color.White;
			this.ckUseSSL.Name = "ckUseSSL";
			this.ckUseSSL.UseVisualStyleBackColor = false;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Name = "label5";
			// 
			// txtStatus
			// 
			this.txtStatus.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtStatus, "txtStatus");
			this.txtStatus.ForeColor = System.Drawing.Color.Black;
			this.txtStatus.Name = "txtStatus";
			// 
			// ckRememberPwd
			// 
			this.ckRememberPwd.BackColor = System.Drawing.Color.Transparent;
			this.ckRememberPwd.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.ckRememberPwd, "ckRememberPwd");
			this.ckRememberPwd.Name = "ckRememberPwd";
			this.ckRememberPwd.UseVisualStyleBackColor = false;
			this.ckRememberPwd.CheckedChanged += new System.EventHandler(this.ckRememberPwd_CheckedChanged);
			// 
			// tmLogin
			// 
			this.tmLogin.Interval = 2000;
			this.tmLogin.Tick += new System.EventHandler(this.tmLogin_Tick);
			// 
			// cbDBAgentB
			// 
			this.cbDBAgentB.BackColor = System.Drawing.Color.White;
			this.cbDBAgentB.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.cbDBAgentB, "cbDBAgentB");
			this.cbDBAgentB.Name = "cbDBAgentB";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Name = "label6";
			// 
			// picBox_CompanyLogo
			// 
			this.picBox_CompanyLogo.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.picBox_CompanyLogo, "picBox_CompanyLogo");
			this.picBox_CompanyLogo.Name = "picBox_CompanyLogo";
			this.picBox_CompanyLogo.TabStop = false;
			// 
			// edNewPassword
			// 
			resources.ApplyResources(this.edNewPassword, "edNewPassword");
			this.edNewPassword.Name = "edNewPassword";
			this.edNewPassword.TextChanged += new System.EventHandler(this.edPhonePass_TextChanged);
			// 
			// txtNewPassword
			// 
			this.txtNewPassword.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
			this.txtNewPassword.ForeColor = System.Drawing.Color.White;
			this.txtNewPassword.Name = "txtNewPassword";
			// 
			// dlgLogin
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.edNewPassword);
			this.Controls.Add(this.txtNewPassword);
			this.Controls.Add(this.picBox_CompanyLogo);
			this.Controls.Add(this.cbDBAgentB);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.ckRememberPwd);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.ckUseSSL);
			this.Controls.Add(this.cbPhoneNum);
			this.Controls.Add(this.txtStatus);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.cbDBAgentA);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cbServerB);
			this.Controls.Add(this.cbServerA);
			this.Controls.Add(this.btLogin);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.edPhonePass);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btOptions);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtPhone);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "dlgLogin";
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dlgLogin_MouseUp);
			this.Activated += new System.EventHandler(this.dlgLogin_Activated);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dlgLogin_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dlgLogin_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.picBox_CompanyLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Event Handlers

		private void edPhonePass_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in the password box acts as a click in whatever mode the button is in, with
			// null EventArgs.
			if( e.KeyChar == (char)13 )
				btLogin_Click( sender, null );
		}

		private void btLogin_Click(object sender, System.EventArgs e)
		{
            // The enabled state is restored at the end; the expired-password path returns early so
            // the button stays disabled until edPhonePass_TextChanged enables it.
            bool in_button_enabled_mode = btLogin.Enabled;
            btLogin.Enabled = false;    // prevent multiple login clicks
			m_Owner.RedirectStatus = true;
			// The options area is collapsed before any login or logout.
			if( Height != m_nHeight )
			{	
				btOptions.ImageIndex = 0;
				m_ToolTip.RegisterToolTip( btOptions, MultiLang.ml.ml_string(148, "Show options") );
				Height = m_nHeight;
			}

			//=================================================
			// Logout button selected
			//=================================================
			if( btLogin.Name.CompareTo("btLogout") == 0 )
			{
				m_bSuccess = false;
				Status = MultiLang.ml.ml_string(279, "Logging out...");
				// Without a handler the logout counts as failed and the dialog stays in logged-in
				// mode.
				if( OnLogout != null )
					m_bSuccess = OnLogout( sender );
				if( m_bSuccess )
				{
					m_Owner.Hide( );
					Status = MultiLang.ml.ml_string(280, "Logged out");
					btLogin.Text = MultiLang.ml.ml_string(149, "Login");
					btLogin.Name = "btLogin";
					EnableControls( true );
				}
				else
				{
					Status = MultiLang.ml.ml_string(281, "Logout failed");
				}
			}

			//=================================================
			// Login button selected
			//=================================================
			else
			{
				bool bSuccess = false;
                if (OnLogin != null)
                {
                    string strProtocol;
                    // The protocol only affects the WebServ addresses, which are built from the DB
                    // agent entries.
                    if (ckUseSSL.Checked)
                    {
                        strProtocol = "https://";
                    }
                    else
                    {
                        strProtocol = "http://";
                    }
					string strParms = 
						  "Phone="      + cbPhoneNum.Text + 
						  ";Pwd="       + edPhonePass.Text +
						  ";CA_A="      + cbServerA.Text +
						  ";CA_B="      + cbServerB.Text +
						  ";DBA_A="     + cbDBAgentA.Text +
                          ";DBA_B="     + cbDBAgentB.Text +
						  ";WebServ_A=" + strProtocol + cbDBAgentA.Text + "/dbagent" +
						  ";WebServ_B=" + strProtocol + cbDBAgentB.Text + "/dbagent";
                    // In reset mode the new password is added as NewPwd while the old one is still
                    // sent as Pwd.
                    if (btLogin.Name.CompareTo("btReset") == 0)
                    {
                        strParms += ";NewPwd=" + edNewPassword.Text;
                    }

					// The status label goes to the handler so it can show progress; ea.Status and
					// ea.PasswordExpired are read back afterwards.
					LoginEventArgs ea = new LoginEventArgs( strParms, txtStatus );
					bSuccess = OnLogin( sender, ea );
					if (!bSuccess)
					{
                        // Expiry is detected by the flag or by the status text. The dialog
                        // switches to reset mode: the new-password box appears at fixed
                        // coordinates, the label and button are renamed, and the button stays
                        // disabled until two different non-empty passwords are entered.
                        if (ea.PasswordExpired || ea.Status.Contains("Password Expired"))
                        {
                            // Show the new & old password boxes to allow changing password
                            ckRememberPwd.Visible = false;
                            txtNewPassword.Left = 14;
                            txtNewPassword.Top = 382;
                            txtNewPassword.Visible = true;
                            edNewPassword.Left = 180;
                            edNewPassword.Top = 380;
                            edNewPassword.Visible = true;
                            edNewPassword.Text = "";
                            label1.Text = MultiLang.ml.ml_string(1124, "Old password:");
                            btLogin.Text = MultiLang.ml.ml_string(1125, "Reset");
                            btLogin.Name = "btReset";
                            btLogin.Enabled = false;
                            return;
                        }
                    }
					// Any other outcome, success or plain failure, puts the form back into normal
					// login mode.
					ckRememberPwd.Visible = true;
					txtNewPassword.Visible = false;
					edNewPassword.Visible = false;
					label1.Text = MultiLang.ml.ml_string(150, "Phone password:");
					btLogin.Text = MultiLang.ml.ml_string(149, "Login");
					btLogin.Name = "btLogin";
                    // After any reset attempt the new password is copied into the password box, so
                    // after a successful login it is the one saved below.
                    if (edNewPassword.Text.Length > 0)
                        edPhonePass.Text = edNewPassword.Text;
				}
                if (bSuccess)
                {
					btLogin.Text = MultiLang.ml.ml_string(278, "Logout");
					btLogin.Name = "btLogout";
					EnableControls( false );

					// Write stuff to settings
					if( m_Settings != null )
					{
						// With auto-login off the stored password is cleared, so the next start
						// shows an empty box and arms no timer.
						if( ckRememberPwd.Checked )
							m_Settings.Write( "Login", "PhonePwd", Utils.EncryptText( edPhonePass.Text ) );
						else
							m_Settings.Write( "Login", "PhonePwd", "" );

						m_Settings.Write( "Login", "PhoneNum", cbPhoneNum.Text );
						m_Settings.Write( "Login", "CallAgent_IP1", cbServerA.Text );
						m_Settings.Write( "Login", "CallAgent_IP2", cbServerB.Text );
                        m_Settings.Write("Login", "DbAgentIP", cbDBAgentA.Text);
                        m_Settings.Write("Login", "DbAgentIP2", cbDBAgentB.Text);
						m_Settings.Write( "Login", "UseSSL", ckUseSSL.Checked ? bool.TrueString : bool.FalseString );
                        SaveToRecent("Recent-PhoneNumbers", cbPhoneNum);
                        SaveToRecent("Recent-CallAgents", cbServerA);
                        // Both call agents share one recent section; B is saved after A, so B's
                        // value ends up in front when the two differ.
                        SaveToRecent("Recent-CallAgents", cbServerB);
                        SaveToRecent("Recent-DBAgents", cbDBAgentA);
                        SaveToRecent("Recent-DBAgents", cbDBAgentB);
                    }

					Hide( );
					m_Owner.RedirectStatus = false;
					m_Owner.ShowInTaskbar  = true;
					m_Owner.WindowState = FormWindowState.Normal;
					m_Owner.Show( );

					// Update location and size
					if( m_Settings != null )
					{
						// Saved state defaults to 2 (Maximized), and a saved Minimized state is
						// restored as Normal; bounds default to 0,0,800,600.
						FormWindowState fws = (FormWindowState)m_Settings.ReadInteger( "Main", "State", 2 );
						if( fws == FormWindowState.Minimized )
							fws = FormWindowState.Normal;
						m_Owner.WindowState = fws;
						m_Owner.SetBounds( m_Settings.ReadInteger( "Main", "X", 0 ),
						                   m_Settings.ReadInteger( "Main", "Y", 0 ),
						                   m_Settings.ReadInteger( "Main", "W", 800 ),
						                   m_Settings.ReadInteger( "Main", "H", 600 ) );
					}
					Application.DoEvents( );
					Utils.AlertApplication( true );
                    // Each successful login with an updater address set creates and starts a new
                    // updater, replacing the previous reference.
                    bool bHasUpdaterIp = !Utility.Settings.WebUpdaterIp.Equals("");
                    if (bHasUpdaterIp)
                    {
                        _webUpdater = new Utility.WebUpdaterThread(Utility.Settings.WebUpdaterName, m_Owner.ProductVersion, Utility.Settings.WebUpdaterIp, this, new Utility.WebUpdaterThread.OnWebUpdater(_OnWebUpdate), Utility.Settings.WebUpdateSSL);
                        _webUpdater.Start();
                    }
				}
			}
            btLogin.Enabled = in_button_enabled_mode;
	
        }

		/// <summary>
		/// While logged in, closing only hides the dialog and returns status output to the main
		/// window; otherwise the main window closes and the application exits.
		/// </summary>
		private void btClose_Click(object sender, System.EventArgs e)
		{
			if( btLogin.Name.CompareTo("btLogout") == 0 )
			{
				Hide( );
				m_Owner.RedirectStatus = false;
			}
			else
			{
				m_Owner.Close( );
				Application.Exit( );
			}
		}

		/// <summary>
		/// Toggles 148 extra pixels of height, which reveal the server options, and swaps the
		/// button image and tooltip to match.
		/// </summary>
		private void btOptions_Click(object sender, System.EventArgs e)
		{
			if( Height == m_nHeight )
			{
				btOptions.ImageIndex = 1;
				m_ToolTip.RegisterToolTip( btOptions, MultiLang.ml.ml_string(282, "Hide options") );
				Height += 148;
			}
			else
			{
				btOptions.ImageIndex = 0;
				m_ToolTip.RegisterToolTip( btOptions, MultiLang.ml.ml_string(148, "Show options") );
				Height = m_nHeight;
			}
		}

		/// <summary>
		/// The form has no border or title bar, so a left-button drag on its surface moves it; the
		/// offset is taken in screen coordinates.
		/// </summary>
		private void dlgLogin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button != MouseButtons.Left )
				return;

			m_bDragging = true;
			m_ptDrag.X = MousePosition.X - Left;
			m_ptDrag.Y = MousePosition.Y - Top;
		}

		private void dlgLogin_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( m_bDragging == false )
				return;

			// Keeps the recorded offset so the grabbed point stays under the cursor.
			SetBounds( MousePosition.X - m_ptDrag.X, MousePosition.Y - m_ptDrag.Y, Width, Height );
			Application.DoEvents( );
		}

		private void dlgLogin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_bDragging = false;
		}

		#endregion
	
		/// <summary>
		/// Sets captions once at construction; later mode changes overwrite the button text and
		/// label1.
		/// </summary>
		private void ml_UpdateControls( )
		{
			Text = MultiLang.ml.ml_string(144, "Console Assistant Login");
			btLogin.Text = MultiLang.ml.ml_string(149, "Login");
			ckRememberPwd.Text = MultiLang.ml.ml_string(744, "Auto-login (remember password)");
			label1.Text	= MultiLang.ml.ml_string(150, "Phone password:");
			label2.Text	= MultiLang.ml.ml_string(147, "Call Agent A (IP Address):");
			label3.Text	= MultiLang.ml.ml_string(146, "Call Agent B (IP Address):");
            label4.Text = MultiLang.ml.ml_string(1126, "DB Agent A (IP Address):");
			label5.Text	= MultiLang.ml.ml_string(597, "Use SSL:");
            label6.Text = MultiLang.ml.ml_string(1127, "DB Agent B (IP Address):");
			txtPhone.Text = MultiLang.ml.ml_string(151, "Phone number:");
		}

		private void dlgLogin_Activated(object sender, System.EventArgs e)
		{
            if (m_EventLog != null && m_EventLog.Active == true)
            {
                m_EventLog.Add(EventLogRecordType.Debug, this.Name, "not creating WebUpdaterThread because IP address of DownloadManager has not been set.");
            }
            // The version goes into the status line on the first activation only.
            if( m_bFirstTime == true )
			{
				m_bFirstTime = false;
				Status = MultiLang.ml.ml_string(764, "Version ") + m_Owner.ProductVersion;
			}
		}

	    /// <summary>
	    /// Only a REQUIRED status reaches the owner's update check; other statuses are just logged
	    /// when the event log is active.
	    /// </summary>
	    private void _OnWebUpdate( Utility.WebUpdater updater )
        {
            if (m_EventLog!=null && m_EventLog.Active==true)
            {
                m_EventLog.Add(EventLogRecordType.Debug, this.Name, "_OnWebUpdate() Status=" + updater.Status.ToString());
            }
            if (updater.Status!=Utility.WebUpdater.WebUpdateStatus.REQUIRED)
            {
                return;
            }

            m_Owner.LaunchFrmUpdateCheck(this, updater);            
        }

        private void tmLogin_Tick(object sender, EventArgs e)
        {
            // Disabled before Login so the timer fires once and cannot tick again while the login
            // runs.
            tmLogin.Enabled = false;
            Login();
        }

        private void ckRememberPwd_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking auto-login during the countdown cancels the automatic login.
            if ((ckRememberPwd.Checked == false) && (tmLogin.Enabled == true))
                tmLogin.Enabled = false;
        }

        private void edPhonePass_TextChanged(object sender, EventArgs e)
        {
            // Only in reset mode. Example: old "abc" with new "abc" keeps the button disabled; new
            // "abd" enables it.
            if (btLogin.Name.CompareTo("btReset") == 0)
            {
                btLogin.Enabled = (edPhonePass.Text.Length > 0 &&
                                    edNewPassword.Text.Length > 0 &&
                                    edNewPassword.Text.CompareTo(edPhonePass.Text) != 0);
            }
        }
	}
}
