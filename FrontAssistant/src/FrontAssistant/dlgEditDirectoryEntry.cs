/*
 * Popup that lays out eight captioned text boxes for a directory entry. Only the five phone boxes
 * are kept in fields and can be made writable. EnableEditMode switches those boxes, and GetEntry
 * builds its result from the stored entry plus their current text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Shows one directory entry. In edit mode its five phone numbers can be changed and GetEntry
	/// returns a copy of the entry holding them.
	/// </summary>
	public class dlgEditDirectoryEntry : FormPopup
	{
		private TDirectoryEntry		m_Entry;
		private bool				m_bEditMode;

		private System.Windows.Forms.TextBox edOffice;
		private System.Windows.Forms.TextBox edHome;
		private System.Windows.Forms.TextBox edCellular;
		private System.Windows.Forms.TextBox edFax;
		private System.Windows.Forms.TextBox edPager;
		private System.Windows.Forms.Button btOk;

		public bool EditMode
		{
			get { return m_bEditMode; }
		}

		public TDirectoryEntry GetEntry
		{
			get
			{
				// Fields other than the five phone numbers come from m_Entry, so title, company
				// and extension are returned as given to the constructor.
				TDirectoryEntry entry = new TDirectoryEntry(m_Entry);
				entry.strOffice = edOffice.Text;
				entry.strHome = edHome.Text;
				entry.strCellular = edCellular.Text;
				entry.strFax = edFax.Text;
				entry.strPager = edPager.Text;
				return entry;
			}
		}

		public dlgEditDirectoryEntry(TDirectoryEntry entry)
		{
			// Must come before InitializeComponent, whose AddField calls read m_Entry's fields.
			// With the order swapped, m_Entry would still be null there.
			m_Entry = new TDirectoryEntry(entry);
			InitializeComponent();
			this.Text = (entry.strFirstName + " " + entry.strLastName).Trim();
			btOk.Text = MultiLang.ml.ml_string(2, "OK");
			ActiveControl = btOk;
		}

		private void InitializeComponent()
		{
			this.btOk = new System.Windows.Forms.Button();
			this.ClientArea.SuspendLayout();
			AddField(MultiLang.ml.ml_string(129, "Title"), m_Entry.strTitle, 0);
			AddField(MultiLang.ml.ml_string(128, "Company"), m_Entry.strCompany, 1);
			AddField(MultiLang.ml.ml_string(134, "Extension"), m_Entry.strExtension, 2);
			this.edOffice = AddField(MultiLang.ml.ml_string(132, "Office"), m_Entry.strOffice, 3);
			this.edHome = AddField(MultiLang.ml.ml_string(125, "Home"), m_Entry.strHome, 4);
			this.edCellular = AddField(MultiLang.ml.ml_string(127, "Cellular"), m_Entry.strCellular, 5);
			this.edFax = AddField(MultiLang.ml.ml_string(126, "Fax"), m_Entry.strFax, 6);
			this.edPager = AddField(MultiLang.ml.ml_string(130, "Pager"), m_Entry.strPager, 7);
			this.ClientArea.Controls.Add(this.btOk);
			this.ClientArea.Size = new System.Drawing.Size(320, 254);
			// 
			// btOk
			// 
			this.btOk.BackColor = System.Drawing.Color.FromArgb(83, 118, 162);
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.ForeColor = System.Drawing.Color.White;
			this.btOk.Location = new System.Drawing.Point(120, 218);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(80, 26);
			// 
			// dlgEditDirectoryEntry
			// 
			this.AcceptButton = this.btOk;
			this.ClientSize = new System.Drawing.Size(326, 283);
			this.Name = "dlgEditDirectoryEntry";
			this.ClientArea.ResumeLayout(false);
		}

		/// <summary>
		/// Adds a caption and a read-only box holding strValue on row nRow.
		/// </summary>
		private TextBox AddField(string strCaption, string strValue, int nRow)
		{
			Label label = new Label();
			// Rows are 26 pixels apart, and the caption sits 3 pixels below its box's top. For
			// example, row 3 puts the box at y 88 and the caption at y 91.
			label.Location = new Point(10, 13 + nRow * 26);
			label.Size = new Size(90, 18);
			label.Text = strCaption + ":";
			TextBox ed = new TextBox();
			ed.Location = new Point(100, 10 + nRow * 26);
			// Every box starts read-only; EnableEditMode later unlocks only the five phone boxes.
			ed.ReadOnly = true;
			ed.Size = new Size(210, 20);
			ed.Text = strValue;
			this.ClientArea.Controls.Add(label);
			this.ClientArea.Controls.Add(ed);
			return ed;
		}

		public void EnableEditMode(bool bEdit)
		{
			m_bEditMode = bEdit;
			// Title, Company and Extension stay read-only in either mode.
			edOffice.ReadOnly = edHome.ReadOnly = edCellular.ReadOnly = edFax.ReadOnly = edPager.ReadOnly = !bEdit;
		}
	}
}
