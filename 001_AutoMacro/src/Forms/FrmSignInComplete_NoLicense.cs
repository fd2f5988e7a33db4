/*
 * Dialog that reports its result through the public status field: each choice handler sets status,
 * or leaves it as it is, and closes the form, so the caller reads status after the dialog closes.
 * Panels, labels and the logo send left-button presses to Control_MouseDown so the borderless
 * window can be dragged.
 */
using AutoMacro.Utils;
using System;
using System.Windows.Forms;

namespace AutoMacro.Forms
{
    public partial class FrmSignInComplete_NoLicense : Form
    {
        public LogicNP.CryptoLicensing.CryptoLicense license;
        /// <summary>
        /// Stays unchanged when the form closes without a choice, such as through
        /// BtnContinue_Click.
        /// </summary>
        public TrialOngoingStatus status;
        public bool bRecheck = false;

        public FrmSignInComplete_NoLicense()
        {
            InitializeComponent();
        }

        private void FrmSignInComplete_NoLicense_Load(object sender, EventArgs e)
        {

        }

        #region Button Events
        private void BtnContinue_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnEnterLicense_Click(object sender, EventArgs e)
        {
            status = TrialOngoingStatus.EnterLicense;

            this.Close();
        }

        private void BtnSeePricing_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_Purchase);
        }
        #endregion
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing mouse capture and then sending a non-client left-button-down on the
                // caption makes Windows run its own title-bar drag, even though this form has no
                // border or caption.
                API.ReleaseCapture();
                _ = API.SendMessage(this.Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }

        private void btnStartTrialLink_Click(object sender, EventArgs e)
        {
            // The caller starts the trial (Connect.StartTrial) once the dialog has closed.
            status = TrialOngoingStatus.StartTrial;
            this.Close();
        }
    }
}
