/*
 * Popup grid of event log records, rebuilt from scratch whenever either filter combo changes. The
 * constructor binds a four-column DataTable through a table style of EventLogColumn columns. The
 * caller then fills cbModules. OnLoad registers those modules with the module column and selects
 * the first entry of each combo, which triggers the first fill. The filter handler copies matching
 * records into the table while holding the log's lock.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Lists the records of the event log, filtered by module (cbModules, filled by the caller
	/// with ModuleFiltering items, "All" first) and by record type.
	/// </summary>
	public class dlgEventLog : FormPopup
	{
		private TEventLog			m_EventLog;
		/// <summary>
		/// Column names must match the MappingName of each column style, and the table name must
		/// match the style's MappingName, or the grid ignores the style.
		/// </summary>
		private DataTable			m_table = new DataTable("EventLog");
		private EventLogColumn		m_colModule;

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ComboBox cbModules;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbTypes;
		private System.Windows.Forms.DataGrid grdLog;
		private System.Windows.Forms.Button btClose;

		public dlgEventLog(TResManager rm, TEventLog log)
		{
			this.ResourceMngr = rm;
			m_EventLog = log;
			m_table.Columns.Add("_Time", typeof(string));
			m_table.Columns.Add("_Type", typeof(EventLogRecordType));
			m_table.Columns.Add("_Module", typeof(string));
			m_table.Columns.Add("_Text", typeof(string));
			InitializeComponent();
			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = m_table.TableName;
			style.RowHeadersVisible = false;
			AddColumn(style, "_Time", MultiLang.ml.ml_string(316, "Date/Time"), 130);
			AddColumn(style, "_Type", MultiLang.ml.ml_string(266, "Type"), 70);
			// Kept so OnLoad can register the module list on this column.
			m_colModule = AddColumn(style, "_Module", "Module", 100);
			AddColumn(style, "_Text", "Message", 420);
			grdLog.TableStyles.Add(style);
			grdLog.DataSource = m_table;
			cbTypes.Items.AddRange(EventLogRecordTypeItem.getAll());
			this.Text = MultiLang.ml.ml_string(294, "Event Logs");
			label2.Text = MultiLang.ml.ml_string(266, "Type") + ":";
			btClose.Text = MultiLang.ml.ml_string(152, "Close");
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbModules = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbTypes = new System.Windows.Forms.ComboBox();
			this.grdLog = new System.Windows.Forms.DataGrid();
			this.btClose = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			this.ClientArea.Controls.Add(this.btClose);
			this.ClientArea.Controls.Add(this.grdLog);
			this.ClientArea.Controls.Add(this.cbTypes);
			this.ClientArea.Controls.Add(this.label2);
			this.ClientArea.Controls.Add(this.cbModules);
			this.ClientArea.Controls.Add(this.label1);
			this.ClientArea.Size = new System.Drawing.Size(760, 420);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 18);
			this.label1.Text = "Module:";
			// 
			// cbModules
			// 
			this.cbModules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbModules.Location = new System.Drawing.Point(70, 10);
			this.cbModules.Name = "cbModules";
			this.cbModules.Size = new System.Drawing.Size(180, 21);
			this.cbModules.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(270, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 18);
			// 
			// cbTypes
			// 
			this.cbTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTypes.Location = new System.Drawing.Point(320, 10);
			this.cbTypes.Name = "cbTypes";
			this.cbTypes.Size = new System.Drawing.Size(140, 21);
			this.cbTypes.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
			// 
			// grdLog
			// 
			this.grdLog.CaptionVisible = false;
			this.grdLog.Location = new System.Drawing.Point(10, 40);
			this.grdLog.Name = "grdLog";
			this.grdLog.ReadOnly = true;
			this.grdLog.Size = new System.Drawing.Size(740, 334);
			// 
			// btClose
			// 
			this.btClose.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.ForeColor = System.Drawing.Color.White;
			this.btClose.Location = new System.Drawing.Point(340, 384);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(80, 26);
			// 
			// dlgEventLog
			// 
			this.ClientSize = new System.Drawing.Size(766, 449);
			this.Name = "dlgEventLog";
			this.ClientArea.ResumeLayout(false);
		}

		private EventLogColumn AddColumn(DataGridTableStyle style, string strMapping, string strHeader, int nWidth)
		{
			EventLogColumn col = new EventLogColumn(ResourceMngr);
			col.MappingName = strMapping;
			col.HeaderText = strHeader;
			col.Width = nWidth;
			style.GridColumnStyles.Add(col);
			return col;
		}

		protected override void OnLoad(EventArgs e)
		{
			// The caller fills cbModules after construction, so display names are taken here.
			foreach (ModuleFiltering mod in cbModules.Items)
				m_colModule.RegisterModule(mod);
			// Changing the selection raises cbFilter_SelectedIndexChanged, so the grid fills here.
			// cbTypes has no selection yet, and the null check in the filter lets every type
			// through on this first pass.
			if (cbModules.Items.Count > 0)
				cbModules.SelectedIndex = 0;
			// Needs at least one item from getAll; this second change refills the grid with both
			// filters set.
			cbTypes.SelectedIndex = 0;
			base.OnLoad(e);
		}

		private void cbFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ModuleFiltering mod = cbModules.SelectedItem as ModuleFiltering;
			EventLogRecordTypeItem type = cbTypes.SelectedItem as EventLogRecordTypeItem;
			// BeginLoadData turns off notifications, index maintenance and constraints while rows
			// are added. EndLoadData turns them back on.
			m_table.BeginLoadData();
			m_table.Clear();
			// The enumeration runs under the collection's SyncRoot, the lock other users of
			// Records must also take.
			lock (m_EventLog.Records.SyncRoot)
			{
				foreach (EventLogRecord record in m_EventLog.Records)
				{
					string strModule = m_EventLog.GetModuleName(record.ModuleID);
					// Modules are compared by display name, not by ID. No selection, or an item
					// named All, passes every record.
					if (mod != null && mod.Name != "All" && mod.Name != strModule)
						continue;
					// In the same way, no selection or the All type passes every record type.
					if (type != null && type.EventLogRecordType != EventLogRecordType.All && type.EventLogRecordType != record.Type)
						continue;
					// The time is stored as ToString text in a string column, so that column
					// orders as text, not by date.
					m_table.Rows.Add(record.TimeStamp.ToString(), record.Type, strModule, record.Text);
				}
			}
			m_table.EndLoadData();
		}
	}
}
