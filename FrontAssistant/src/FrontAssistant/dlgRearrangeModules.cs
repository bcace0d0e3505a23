/*
 * Shows a modal list of FormModule objects that the user can reorder with up and down buttons. The
 * caller fills lbModules with FormModule items before showing the dialog. Each move removes the
 * selected item, reinserts it one slot over, and reselects it, so repeated clicks keep moving the
 * same item. The list is owner-drawn and paints each module's Text. Pressing OK writes each item's
 * list position into its Order. Cancelling leaves the modules' Order values untouched.
 */
namespace FrontAssistant
{
   using System.ComponentModel;
   using System.Windows.Forms;

   public class dlgRearrangeModules : FormPopup
   {
      private IContainer components;
      private Label txtModules;
      private Button btMoveDn;
      private Button btMoveUp;
      private Button btOk;
      public ListBox lbModules;
      private ImageList imgButtons;
      private ToolTip m_ToolTips = new ToolTip();

      public dlgRearrangeModules()
      {
         this.InitializeComponent();
         m_ToolTips.SetToolTip(btMoveUp, MultiLang.ml.ml_string(766, "Move selected panel up"));
         m_ToolTips.SetToolTip(btMoveDn, MultiLang.ml.ml_string(767, "Move selected panel down"));
         this.ml_UpdateControls();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgRearrangeModules));
         this.lbModules = new System.Windows.Forms.ListBox();
         this.txtModules = new System.Windows.Forms.Label();
         this.btMoveDn = new System.Windows.Forms.Button();
         this.btMoveUp = new System.Windows.Forms.Button();
         this.btOk = new System.Windows.Forms.Button();
         this.imgButtons = new System.Windows.Forms.ImageList(this.components);
         this.ClientArea.SuspendLayout();
         this.SuspendLayout();
         // 
         // ClientArea
         // 
         this.ClientArea.Controls.Add(this.btOk);
         this.ClientArea.Controls.Add(this.btMoveUp);
         this.ClientArea.Controls.Add(this.btMoveDn);
         this.ClientArea.Controls.Add(this.lbModules);
         this.ClientArea.Controls.Add(this.txtModules);
         resources.ApplyResources(this.ClientArea, "ClientArea");
         // 
         // lbModules
         // 
         this.lbModules.BackColor = System.Drawing.Color.White;
         this.lbModules.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         resources.ApplyResources(this.lbModules, "lbModules");
         this.lbModules.ForeColor = System.Drawing.Color.Black;
         this.lbModules.Name = "lbModules";
         this.lbModules.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbModules_DrawItem);
         // 
         // txtModules
         // 
         this.txtModules.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this.txtModules, "txtModules");
         this.txtModules.ForeColor = System.Drawing.Color.Black;
         this.txtModules.Name = "txtModules";
         // 
         // btMoveDn
         // 
         this.btMoveDn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
         resources.ApplyResources(this.btMoveDn, "btMoveDn");
         this.btMoveDn.ForeColor = System.Drawing.Color.White;
         this.btMoveDn.ImageList = this.imgButtons;
         this.btMoveDn.Name = "btMoveDn";
         this.btMoveDn.UseVisualStyleBackColor = false;
         this.btMoveDn.Click += new System.EventHandler(this.btMoveDn_Click);
         // 
         // btMoveUp
         // 
         this.btMoveUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
         resources.ApplyResources(this.btMoveUp, "btMoveUp");
         this.btMoveUp.ForeColor = System.Drawing.Color.White;
         this.btMoveUp.ImageList = this.imgButtons;
         this.btMoveUp.Name = "btMoveUp";
         this.btMoveUp.UseVisualStyleBackColor = false;
         this.btMoveUp.Click += new System.EventHandler(this.btMoveUp_Click);
         // 
         // btOk
         // 
         this.btOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(118)))), ((int)(((byte)(162)))));
         this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         resources.ApplyResources(this.btOk, "btOk");
         this.btOk.ForeColor = System.Drawing.Color.White;
         this.btOk.Name = "btOk";
         this.btOk.UseVisualStyleBackColor = false;
         this.btOk.Click += new System.EventHandler(this.btOk_Click);
         // 
         // imgButtons
         // 
         this.imgButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtons.ImageStream")));
         this.imgButtons.TransparentColor = System.Drawing.Color.Black;
         this.imgButtons.Images.SetKeyName(0, "");
         this.imgButtons.Images.SetKeyName(1, "");
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "dlgRearrangeModules";
         this.ClientArea.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      private void btMoveUp_Click(object sender, System.EventArgs e)
      {
         int iIndex = lbModules.SelectedIndex;
         // A missing selection (-1) or the top item exits. With index 3, the item goes to index 2
         // and index 2 becomes selected.
         if (iIndex < 0 || lbModules.Items.Count == 0 || iIndex == 0)
            return;

         object o = lbModules.Items[iIndex];
         lbModules.Items.RemoveAt(iIndex);
         lbModules.Items.Insert(iIndex - 1, o);
         lbModules.SelectedIndex = iIndex - 1;
      }

      private void btMoveDn_Click(object sender, System.EventArgs e)
      {
         int iIndex = lbModules.SelectedIndex;
         // The last item cannot go lower. With 4 items, index 3 exits.
         if (iIndex < 0 || lbModules.Items.Count == 0 || iIndex == lbModules.Items.Count - 1)
            return;

         object o = lbModules.Items[iIndex];
         lbModules.Items.RemoveAt(iIndex);
         lbModules.Items.Insert(iIndex + 1, o);
         lbModules.SelectedIndex = iIndex + 1;
      }

      private void lbModules_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
      {
         e.DrawBackground();

         // An empty list gets only the default background.
         if (lbModules.Items.Count == 0)
            return;

         // Every item is expected to be a FormModule, because module.Text is read below.
         FormModule module = lbModules.Items[e.Index] as FormModule;

         // A selected row is filled with a fixed blue. Other rows use the list's own background.
         System.Drawing.SolidBrush bkgBrush =
            (e.State & DrawItemState.Selected) != DrawItemState.Selected ?
            new System.Drawing.SolidBrush(lbModules.BackColor) :
            new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(49, 106, 197));

         e.Graphics.FillRectangle(bkgBrush, e.Bounds);

         System.Drawing.StringFormat fmt = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
         System.Drawing.Rectangle bouds = new System.Drawing.Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);

         // Text is white on the blue selection. Otherwise it uses the form's ForeColor, so it
         // stays readable on both backgrounds.
         System.Drawing.SolidBrush txtBrush =
            (e.State & DrawItemState.Selected) != DrawItemState.Selected ?
            new System.Drawing.SolidBrush(this.ForeColor) :
            new System.Drawing.SolidBrush(System.Drawing.Color.White);

         e.Graphics.DrawString(module.Text, e.Font, txtBrush, bouds, fmt);
      }

      private void btOk_Click(object sender, System.EventArgs e)
      {
         // Order becomes the zero-based position. For example, three panels get 0, 1 and 2 in
         // their displayed order.
         for (int iIndex = 0; iIndex < lbModules.Items.Count; iIndex++)
            (lbModules.Items[iIndex] as FormModule).Order = iIndex;

         this.DialogResult = DialogResult.OK;
      }

      private void ml_UpdateControls()
      {
         this.Text = MultiLang.ml.ml_string(745, "Rearrange Panels");
         btOk.Text = MultiLang.ml.ml_string(2, "OK");
         txtModules.Text = MultiLang.ml.ml_string(746, "Panels:");
      }

   }
}
