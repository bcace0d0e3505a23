/*
 * Shows a directory grid and two text boxes from which the user picks where voice mail is
 * forwarded: a comma-separated list of extensions or one email address. Ticking rows in the grid's
 * select column rebuilds the extensions box. Typing in either box switches the radio buttons to
 * that mode and rechecks whether the OK button is enabled. After the dialog closes, the caller
 * reads the chosen mode and targets through the public properties, which parse the current text
 * box contents.
 */
using System;
using System.Data ;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CommandMgr;
using Utility;

namespace FrontAssistant
{
	/// <summary>
	/// Summary description for dlgAccessVMForward.
	/// </summary>
	public class dlgAccessVMForward : FormPopup
	{

		#region Private Properties

		#region controls
		System.Windows.Forms.RadioButton rbForwardToExts;
		SelectionDataGrid grdDirectory;
		System.Windows.Forms.RadioButton rbForwardToEmail;
		System.Windows.Forms.Button btOk;
		System.Windows.Forms.TextBox edEmail;
		System.Windows.Forms.TextBox edExtensions;
		#endregion controls
		
		System.ComponentModel.IContainer components;

		System.Data.DataTable m_tableDirectory;

		#endregion
		
		#region Public properties

		public bool ForwardToExtensions
		{
			get { return rbForwardToExts.Checked; }
		}
		public bool ForwardToEmail
		{
			get { return rbForwardToEmail.Checked; }
		}
		public string[] ForwardEmail
		{
			get
			{
				// Returns the typed address as a one-element array, the same array shape as
				// ForwardExtensions; the text is not checked here.
				string[] arDestination = new string[1];
				arDestination[0] = String.Copy(edEmail.Text);
				return arDestination;
			}
		}

		public string[] ForwardExtensions
		{
			get 
			{
				try
				{
					// Spaces anywhere are stripped before splitting, so " 101, 102 ,103" yields
					// {"101","102","103"}; an empty box yields one empty string, and adjacent
					// commas yield empty entries.
					String str = "";
					String tmp = edExtensions.Text.Trim();

					// get rid of spaces
					for( int i = 0; i < tmp.Length; i++) 
					{
						if( tmp[i] != ' ')
							str += tmp[i];
					}

					return str.Split(',');
				}
				catch (Exception)
				{
					// Any exception while reading or parsing makes the property return null
					// instead of throwing, so callers must allow for null.
					return null;
				}
			}
		}

		#endregion

		#region Dialog Initialization
		public dlgAccessVMForward(TResManager rm, System.Data.DataTable dtDirectory)
		{
			this.ResourceMngr = rm;

			// store directory
			m_tableDirectory = dtDirectory;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent because it writes to controls created there,
			// replacing their resource-loaded captions with localized text.
			ml_UpdateControls();
			
			//build the DataGrid table style
			DataGridTableStyle myGridStyle = new DataGridTableStyle();
			// DataTable.ToString returns the table name, which ties this style to the table bound
			// below; if the names differ the grid ignores the style and shows default columns.
			myGridStyle.MappingName = m_tableDirectory.ToString();
			myGridStyle.AllowSorting = true;
			myGridStyle.AlternatingBackColor = Color.FromArgb(236, 242, 253);
			myGridStyle.BackColor = Color.White;
			myGridStyle.GridLineColor = Color.White;
			myGridStyle.SelectionBackColor = Color.FromArgb(49, 106, 197);
			myGridStyle.HeaderBackColor = Color.LightGray;
            myGridStyle.PreferredRowHeight = 20;            
			myGridStyle.RowHeaderWidth = 30;
			myGridStyle.RowHeadersVisible = false;
			myGridStyle.ColumnHeadersVisible = true;
			myGridStyle.ReadOnly = true;
			myGridStyle.HeaderFont = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));


			// ***********************************************
			csSelect.MappingName = "MultiSelect";
			// The select column stores the strings True and False rather than booleans, and
			// grdDirectory_OnSelectionChanged compares cell text against Boolean.TrueString, so
			// both sides must keep this representation.
			csSelect.HeaderText = MultiLang.ml.ml_string (255, "Select");
			csSelect.Alignment = HorizontalAlignment.Center;
			csSelect.ReadOnly = false;
			csSelect.Width = 50;
			csSelect.AllowNull = false;
			csSelect.FalseValue = Boolean.FalseString;
			csSelect.TrueValue = Boolean.TrueString;
			csSelect.NullValue = Boolean.FalseString;
			myGridStyle.GridColumnStyles.Add(csSelect);

			// Names the column that holds each row's selection flag; it must match the MultiSelect
			// column read back in the selection handler.
			grdDirectory.SelectionColumn = csSelect.MappingName;

			// Each text column's MappingName must equal a column name in the directory table for
			// that data to appear.
			csLastName.MappingName = "lastName";
			csLastName.HeaderText = Constants.strLAST_NAME;
			csLastName.Alignment= HorizontalAlignment.Center;
			csLastName.ReadOnly = true;
			csLastName.Width = 100;
			myGridStyle.GridColumnStyles.Add(csLastName);

			csFirstName.MappingName = "firstName";
			csFirstName.HeaderText = Constants.strFIRST_NAME;
			csFirstName.Alignment= HorizontalAlignment.Center;
			csFirstName.ReadOnly = true;
			csFirstName.Width = 100;
			myGridStyle.GridColumnStyles.Add(csFirstName);

			csExtension.MappingName = "extension";
			csExtension.HeaderText = Constants.strEXTENSION;
			csExtension.Alignment= HorizontalAlignment.Center;
			csExtension.ReadOnly = true;
			csExtension.Width = 100;
			myGridStyle.GridColumnStyles.Add(csExtension);

			csTitle.MappingName = "title";
			csTitle.HeaderText = Constants.strTITLE;
			csTitle.Alignment= HorizontalAlignment.Center;
			csTitle.ReadOnly = true;
			csTitle.Width = 200;
			myGridStyle.GridColumnStyles.Add(csTitle);
			// ********************************

			grdDirectory.TableStyles.Clear();
			grdDirectory.TableStyles.Add(myGridStyle);
			// An empty data member binds the table itself, so the style's MappingName set above
			// must be this table's name.
			grdDirectory.SetDataBinding(m_tableDirectory, "");
			grdDirectory.CaptionVisible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Column styles
		// multiselect column 
		MyBoolColumnStyle csSelect = new MyBoolColumnStyle();
		// text cell styles
		NoEditColumnStyle csFirstName = new NoEditColumnStyle();
		/// <summary>
		/// Field initializers run before the constructor body, so these styles already exist when
		/// the constructor configures them and adds them to the table style.
		/// </summary>
		NoEditColumnStyle csLastName = new NoEditColumnStyle();
		NoEditColumnStyle csTitle = new NoEditColumnStyle();
		NoEditColumnStyle csExtension = new NoEditColumnStyle();
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(dlgAccessVMForward));
			this.rbForwardToExts = new System.Windows.Forms.RadioButton();
			this.grdDirectory = new SelectionDataGrid();
			this.rbForwardToEmail = new System.Windows.Forms.RadioButton();
			this.edEmail = new System.Windows.Forms.TextBox();
			this.btOk = new System.Windows.Forms.Button();
			this.edExtensions = new System.Windows.Forms.TextBox();
			this.ClientArea.SuspendLayout();
			this.grdDirectory.BeginInit();
			// 
			// ClientArea
			// 
			this.ClientArea.Controls.Add(this.edExtensions);
			this.ClientArea.Controls.Add(this.edEmail);
			this.ClientArea.Controls.Add(this.rbForwardToExts);
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Controls.Add(this.rbForwardToEmail);
			this.ClientArea.Controls.Add(this.grdDirectory);
			this.ClientArea.Font = ((System.Drawing.Font)(resources.GetObject("ClientArea.Font")));
			this.ClientArea.Name = "ClientArea";
			this.ClientArea.Size = ((System.Drawing.Size)(resources.GetObject("ClientArea.Size")));
			// 
			// rbForwardToExts
			// 
			this.rbForwardToExts.AccessibleDescription = resources.GetString("rbForwardToExts.AccessibleDescription");
			this.rbForwardToExts.AccessibleName = resources.GetString("rbForwardToExts.AccessibleName");
			this.rbForwardToExts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbForwardToExts.Anchor")));
			this.rbForwardToExts.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbForwardToExts.Appearance")));
			this.rbForwardToExts.BackColor = System.Drawing.Color.Transparent;
			this.rbForwardToExts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbForwardToExts.BackgroundImage")));
			this.rbForwardToExts.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbForwardToExts.CheckAlign")));
			this.rbForwardToExts.Checked = true;
			this.rbForwardToExts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbForwardToExts.Dock")));
			this.rbForwardToExts.Enabled = ((bool)(resources.GetObject("rbForwardToExts.Enabled")));
			this.rbForwardToExts.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbForwardToExts.FlatStyle")));
			this.rbForwardToExts.Font = ((System.Drawing.Font)(resources.GetObject("rbForwardToExts.Font")));
			this.rbForwardToExts.ForeColor = System.Drawing.Color.Black;
			this.rbForwardToExts.Image = ((System.Drawing.Image)(resources.GetObject("rbForwardToExts.Image")));
			this.rbForwardToExts.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbForwardToExts.ImageAlign")));
			this.rbForwardToExts.ImageIndex = ((int)(resources.GetObject("rbForwardToExts.ImageIndex")));
			this.rbForwardToExts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbForwardToExts.ImeMode")));
			this.rbForwardToExts.Location = ((System.Drawing.Point)(resources.GetObject("rbForwardToExts.Location")));
			this.rbForwardToExts.Name = "rbForwardToExts";
			this.rbForwardToExts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbForwardToExts.RightToLeft")));
			this.rbForwardToExts.Size = ((System.Drawing.Size)(resources.GetObject("rbForwardToExts.Size")));
			this.rbForwardToExts.TabIndex = ((int)(resources.GetObject("rbForwardToExts.TabIndex")));
			this.rbForwardToExts.TabStop = true;
			this.rbForwardToExts.Text = resources.GetString("rbForwardToExts.Text");
			this.rbForwardToExts.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbForwardToExts.TextAlign")));
			this.rbForwardToExts.Visible = ((bool)(resources.GetObject("rbForwardToExts.Visible")));
			// 
			// grdDirectory
			// 
			this.grdDirectory.AccessibleDescription = resources.GetString("grdDirectory.AccessibleDescription");
			this.grdDirectory.AccessibleName = resources.GetString("grdDirectory.AccessibleName");
			this.grdDirectory.AlternatingBackColor = System.Drawing.Color.FromArgb(219, 248, 255);
			this.grdDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdDirectory.Anchor")));
			this.grdDirectory.BackColor = System.Drawing.Color.White;
			this.grdDirectory.BackgroundColor = System.Drawing.Color.White;
			this.grdDirectory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdDirectory.BackgroundImage")));
			this.grdDirectory.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grdDirectory.CaptionFont")));
			this.grdDirectory.CaptionText = resources.GetString("grdDirectory.CaptionText");
			this.grdDirectory.CaptionVisible = false;
			this.grdDirectory.DataMember = "";
			this.grdDirectory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grdDirectory.Dock")));
			this.grdDirectory.Enabled = ((bool)(resources.GetObject("grdDirectory.Enabled")));
			this.grdDirectory.Font = ((System.Drawing.Font)(resources.GetObject("grdDirectory.Font")));
			this.grdDirectory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grdDirectory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdDirectory.ImeMode")));
			this.grdDirectory.Location = ((System.Drawing.Point)(resources.GetObject("grdDirectory.Location")));
			this.grdDirectory.Name = "grdDirectory";
			this.grdDirectory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grdDirectory.RightToLeft")));
			this.grdDirectory.SelectionBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.grdDirectory.SelectionColumn = "";
			this.grdDirectory.Size = ((System.Drawing.Size)(resources.GetObject("grdDirectory.Size")));
			this.grdDirectory.TabIndex = ((int)(resources.GetObject("grdDirectory.TabIndex")));
			this.grdDirectory.Visible = ((bool)(resources.GetObject("grdDirectory.Visible")));
			this.grdDirectory.OnSelectionChanged += new System.EventHandler(this.grdDirectory_OnSelectionChanged);
			// 
			// rbForwardToEmail
			// 
			this.rbForwardToEmail.AccessibleDescription = resources.GetString("rbForwardToEmail.AccessibleDescription");
			this.rbForwardToEmail.AccessibleName = resources.GetString("rbForwardToEmail.AccessibleName");
			this.rbForwardToEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbForwardToEmail.Anchor")));
			this.rbForwardToEmail.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbForwardToEmail.Appearance")));
			this.rbForwardToEmail.BackColor = System.Drawing.Color.Transparent;
			this.rbForwardToEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbForwardToEmail.BackgroundImage")));
			this.rbForwardToEmail.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbForwardToEmail.CheckAlign")));
			this.rbForwardToEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbForwardToEmail.Dock")));
			this.rbForwardToEmail.Enabled = ((bool)(resources.GetObject("rbForwardToEmail.Enabled")));
			this.rbForwardToEmail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbForwardToEmail.FlatStyle")));
			this.rbForwardToEmail.Font = ((System.Drawing.Font)(resources.GetObject("rbForwardToEmail.Font")));
			this.rbForwardToEmail.ForeColor = System.Drawing.Color.Black;
			this.rbForwardToEmail.Image = ((System.Drawing.Image)(resources.GetObject("rbForwardToEmail.Image")));
			this.rbForwardToEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbForwardToEmail.ImageAlign")));
			this.rbForwardToEmail.ImageIndex = ((int)(resources.GetObject("rbForwardToEmail.ImageIndex")));
			this.rbForwardToEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbForwardToEmail.ImeMode")));
			this.rbForwardToEmail.Location = ((System.Drawing.Point)(resources.GetObject("rbForwardToEmail.Location")));
			this.rbForwardToEmail.Name = "rbForwardToEmail";
			this.rbForwardToEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbForwardToEmail.RightToLeft")));
			this.rbForwardToEmail.Size = ((System.Drawing.Size)(resources.GetObject("rbForwardToEmail.Size")));
			this.rbForwardToEmail.TabIndex = ((int)(resources.GetObject("rbForwardToEmail.TabIndex")));
			this.rbForwardToEmail.Text = resources.GetString("rbForwardToEmail.Text");
			this.rbForwardToEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbForwardToEmail.TextAlign")));
			this.rbForwardToEmail.Visible = ((bool)(resources.GetObject("rbForwardToEmail.Visible")));
			// 
			// edEmail
			// 
			this.edEmail.AccessibleDescription = resources.GetString("edEmail.AccessibleDescription");
			this.edEmail.AccessibleName = resources.GetString("edEmail.AccessibleName");
			this.edEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edEmail.Anchor")));
			this.edEmail.AutoSize = ((bool)(resources.GetObject("edEmail.AutoSize")));
			this.edEmail.BackColor = System.Drawing.Color.White;
			this.edEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edEmail.BackgroundImage")));
			this.edEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edEmail.Dock")));
			this.edEmail.Enabled = ((bool)(resources.GetObject("edEmail.Enabled")));
			this.edEmail.Font = ((System.Drawing.Font)(resources.GetObject("edEmail.Font")));
			this.edEmail.ForeColor = System.Drawing.Color.Black;
			this.edEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edEmail.ImeMode")));
			this.edEmail.Location = ((System.Drawing.Point)(resources.GetObject("edEmail.Location")));
			this.edEmail.MaxLength = ((int)(resources.GetObject("edEmail.MaxLength")));
			this.edEmail.Multiline = ((bool)(resources.GetObject("edEmail.Multiline")));
			this.edEmail.Name = "edEmail";
			this.edEmail.PasswordChar = ((char)(resources.GetObject("edEmail.PasswordChar")));
			this.edEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edEmail.RightToLeft")));
			this.edEmail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edEmail.ScrollBars")));
			this.edEmail.Size = ((System.Drawing.Size)(resources.GetObject("edEmail.Size")));
			this.edEmail.TabIndex = ((int)(resources.GetObject("edEmail.TabIndex")));
			this.edEmail.Text = resources.GetString("edEmail.Text");
			this.edEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edEmail.TextAlign")));
			this.edEmail.Visible = ((bool)(resources.GetObject("edEmail.Visible")));
			this.edEmail.WordWrap = ((bool)(resources.GetObject("edEmail.WordWrap")));
			this.edEmail.TextChanged += new System.EventHandler(this.edEmail_TextChanged);
			// 
			// btOk
			// 
			this.btOk.AccessibleDescription = resources.GetString("btOk.AccessibleDescription");
			this.btOk.AccessibleName = resources.GetString("btOk.AccessibleName");
			this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btOk.Anchor")));
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOk.BackgroundImage")));
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btOk.Dock")));
			this.btOk.Enabled = ((bool)(resources.GetObject("btOk.Enabled")));
			this.btOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btOk.FlatStyle")));
			this.btOk.Font = ((System.Drawing.Font)(resources.GetObject("btOk.Font")));
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Image = ((System.Drawing.Image)(resources.GetObject("btOk.Image")));
			this.btOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOk.ImageAlign")));
			this.btOk.ImageIndex = ((int)(resources.GetObject("btOk.ImageIndex")));
			this.btOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btOk.ImeMode")));
			this.btOk.Location = ((System.Drawing.Point)(resources.GetObject("btOk.Location")));
			this.btOk.Name = "btOk";
			this.btOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btOk.RightToLeft")));
			this.btOk.Size = ((System.Drawing.Size)(resources.GetObject("btOk.Size")));
			this.btOk.TabIndex = ((int)(resources.GetObject("btOk.TabIndex")));
			this.btOk.Text = resources.GetString("btOk.Text");
			this.btOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOk.TextAlign")));
			this.btOk.Visible = ((bool)(resources.GetObject("btOk.Visible")));
			// 
			// edExtensions
			// 
			this.edExtensions.AccessibleDescription = resources.GetString("edExtensions.AccessibleDescription");
			this.edExtensions.AccessibleName = resources.GetString("edExtensions.AccessibleName");
			this.edExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edExtensions.Anchor")));
			this.edExtensions.AutoSize = ((bool)(resources.GetObject("edExtensions.AutoSize")));
			this.edExtensions.BackColor = System.Drawing.Color.White;
			this.edExtensions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edExtensions.BackgroundImage")));
			this.edExtensions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edExtensions.Dock")));
			this.edExtensions.Enabled = ((bool)(resources.GetObject("edExtensions.Enabled")));
			this.edExtensions.Font = ((System.Drawing.Font)(resources.GetObject("edExtensions.Font")));
			this.edExtensions.ForeColor = System.Drawing.Color.Black;
			this.edExtensions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edExtensions.ImeMode")));
			this.edExtensions.Location = ((System.Drawing.Point)(resources.GetObject("edExtensions.Location")));
			this.edExtensions.MaxLength = ((int)(resources.GetObject("edExtensions.MaxLength")));
			this.edExtensions.Multiline = ((bool)(resources.GetObject("edExtensions.Multiline")));
			this.edExtensions.Name = "edExtensions";
			this.edExtensions.PasswordChar = ((char)(resources.GetObject("edExtensions.PasswordChar")));
			this.edExtensions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edExtensions.RightToLeft")));
			this.edExtensions.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edExtensions.ScrollBars")));
			this.edExtensions.Size = ((System.Drawing.Size)(resources.GetObject("edExtensions.Size")));
			this.edExtensions.TabIndex = ((int)(resources.GetObject("edExtensions.TabIndex")));
			this.edExtensions.Text = resources.GetString("edExtensions.Text");
			this.edExtensions.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edExtensions.TextAlign")));
			this.edExtensions.Visible = ((bool)(resources.GetObject("edExtensions.Visible")));
			this.edExtensions.WordWrap = ((bool)(resources.GetObject("edExtensions.WordWrap")));
			this.edExtensions.TextChanged += new System.EventHandler(this.edExtensions_TextChanged);
			// 
			// dlgAccessVMForward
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
			this.Name = "dlgAccessVMForward";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ClientArea.ResumeLayout(false);
			this.grdDirectory.EndInit();

		}
		#endregion

		#region Event handlers

		/// <summary>
		/// Rebuilds the extensions box from scratch on each selection change, so the box always
		/// reflects the ticked rows rather than accumulating edits.
		/// </summary>
		private void grdDirectory_OnSelectionChanged(object sender, System.EventArgs e)
		{
			String str = "";

			try
			{
				// iterate all the rows
				foreach(DataRow dr in m_tableDirectory.DefaultView.Table.Rows)
				{
					// Reading through DefaultView.Table visits every row of the underlying table
					// in stored order, not the grid's sorted view.
					if( dr["MultiSelect"].ToString() == Boolean.TrueString)
					{
						if( str.Length > 0)
							str += ",";
						// With rows for 101 (ticked), 102 (unticked) and 103 (ticked), the loop
						// builds "101,103"; a comma is added only before the second and later
						// entries.
						str += dr["extension"].ToString();
					}
				}
			}
			catch (Exception)
			{
				// On any failure the list is cleared rather than left partly built.
				str = "";
			}

			// Assigning a different text also raises edExtensions_TextChanged, which repeats the
			// radio and button updates below.
			edExtensions.Text = str;
			this.rbForwardToExts.Checked = true;

			// widnow checks if the current selection is a valid one
			// so that the button can be enabled, or not
			CheckSelection();
		}	

		private void edExtensions_TextChanged(object sender, System.EventArgs e)
		{
			// Typing here selects extension mode; both radio buttons share a container, so
			// checking one unchecks the other.
			this.rbForwardToExts.Checked = true;
			CheckSelection();
		}	

		private void edEmail_TextChanged(object sender, System.EventArgs e)
		{
			// Typing an address selects email mode, unchecking the extensions option.
			this.rbForwardToEmail.Checked = true;
			CheckSelection();
		}		
		#endregion
		#region Private Methods

		// make sure there is a valid selection for configuration
		// if everything is OK, enable the submit button
		private void CheckSelection()
		{
			// Enabled when either box has text, whichever mode is selected, so a non-empty email
			// box keeps the button enabled in extension mode too.
			this.btOk.Enabled = 
				(edExtensions.Text.Length > 0) || 
				( edEmail.Text.Length > 0);
		}	
		
		#endregion


		#region overiden methods

		private void ml_UpdateControls()
		{
			// Each caption is looked up by number, with the English text passed as a default.
			this.Text = MultiLang.ml.ml_string(37,"Forward Voice mail(s)");
			this.btOk.Text = MultiLang.ml.ml_string(40,"Forward");
			this.rbForwardToEmail.Text = MultiLang.ml.ml_string(39,"Enter the email to forward voice mail(s) to:");
			this.rbForwardToExts.Text = MultiLang.ml.ml_string(38,"Select from directory the extensions to forward voice mail(s)");
		}
		#endregion

	}
	
}
