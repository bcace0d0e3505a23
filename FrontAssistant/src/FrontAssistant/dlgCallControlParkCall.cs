using System;
using System.Windows.Forms;

namespace FrontAssistant
{
    public partial class dlgCallControlParkCall : FrontAssistant.FormPopup
    {
        public dlgCallControlParkCall()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so localised strings replace the texts from
            // resources.
            ml_UpdateControls();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Hiding instead of closing keeps the form alive. The caller can refill txtParkFrom
            // and txtParkTo and show it again.
            this.Hide();
        }

        void ml_UpdateControls()
        {
            Text = MultiLang.ml.ml_string(92, "Parked call"); // ********** For localization **********  "Parked call"
            btOk.Text = MultiLang.ml.ml_string(2, "OK"); // ********** For localization **********  "OK"
            label1.Text = MultiLang.ml.ml_string(94, "has been parked at:"); // ********** For localization **********  "has been parked at:"
            txtPhone.Text = MultiLang.ml.ml_string(93, "Your call from:"); // ********** For localization **********  "Your call from:"
        }
    }
}
