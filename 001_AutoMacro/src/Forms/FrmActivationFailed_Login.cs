/*
 * Shows a borderless modal dialog that explains why access was refused and offers next steps.
 * ShowDlg stores the connection and the AI flag, picks the logo and, in AI mode, rewrites the
 * title, button texts and visibility from either the "beta" reason or connect.Status_AI, then
 * blocks in ShowDialog. The subscription button opens one of two web pages, depending on whether
 * the beta layout was chosen. The sign-in button just dismisses the dialog, and mouse-downs on the
 * labels and panels drag the window.
 */
using System;
using System.Windows.Forms;

using AutoMacro.Utils;
using AutoMacro.UserCtrl;

using Microsoft.Extensions.Http;
using LogicNP.CryptoLicensing;
using Telerik.WinControls;
using Telerik.WinControls.Themes;


namespace AutoMacro.Forms
{
    public partial class FrmActivationFailed_Login : Form
    {
        public FrmActivationFailed_Login()
        {
            InitializeComponent();
            
        }       

        public bool bSignedIn = false;
        /// <summary>
        /// Set only in ShowDlg's beta branch; btnGetSubscription_Click reads it to choose which
        /// page to open.
        /// </summary>
        public bool bBeta = false;
        public WaitWndFun2 waitForm;
        private System.Threading.Thread thread;

        private Connect connect;

        public string strEmail = "", strPassword = "";   
        public string licAM = "", licAI = "";

        private bool bClose = false;
        private int nTCount = 0;

        private bool bAI = true;
        /// <summary>
        /// When bAI is false only the logo changes, so every text keeps its designer value.
        /// </summary>
        public void ShowDlg(Connect connect, string strReason, bool bAI)
        {
            this.connect = connect;
            this.bAI = bAI;

            if (bAI)
            {
                this.picLogo.BackgroundImage = AutoMacro.Properties.Resources.logo_ai;

                // The "beta" reason wins over the subscription status: Status_AI is not read at
                // all in this case.
                if (strReason == "beta")
                {
                    this.lblTitle.Text = "Beta Version";
                    this.btnGetSubscription.Text = "Read Documentation / Leave Feedback";
                    this.lblDescription1.Visible = false;
                    this.lblOr.Visible = false;
                    this.btnSignin.Visible = false;

                    bBeta = true;
                }
                else
                {
                    // A status that is not listed leaves the designer texts and visibility
                    // unchanged. For example, TrialExpired hides the description, the "or" label
                    // and the sign-in button, so Get Subscription is the only action left.
                    switch (connect.Status_AI)
                    {
                        case Status_AI.NotLoggedIn:
                            this.lblTitle.Text = "Account Required";

                            this.btnGetSubscription.Text = "Create Account / Get Subscription";
                            this.btnSignin.Text = "Sign In to Update Subscription Info";
                            break;
                        case Status_AI.TrialExpired:
                            this.lblTitle.Text = "Trial Expired";

                            this.btnGetSubscription.Text = "Get Subscription";
                            this.lblDescription1.Visible = false;
                            this.lblOr.Visible = false;
                            this.btnSignin.Visible = false;
                            
                            break;
                        case Status_AI.SubExpired:
                            this.lblTitle.Text = "Subscription Expired";

                            this.btnGetSubscription.Text = "Renew Subscription";
                            this.lblDescription1.Visible = false;
                            this.lblOr.Visible = false;
                            this.btnSignin.Visible = false;
                            
                            break;
                        case Status_AI.NoSubCode:
                            this.lblTitle.Text = "Subscription Required";

                            this.btnGetSubscription.Text = "Get Subscription";
                            this.lblDescription1.Text = "Subscription Required to Access AutoMacro AI.";
                            this.lblOr.Visible = false;

                            this.btnSignin.Visible = false;
                            break;
                        // Both action buttons are hidden, so the dialog only reports the error.
                        case Status_AI.Other:
                            this.lblTitle.Text = "Error Validating Subscription";
                            this.lblDescription1.Visible = false;
                            this.lblOr.Visible = false;
                            this.btnGetSubscription.Visible = false;
                            this.btnSignin.Visible = false;

                            break;
                    }
                }
            }
            else
            {
                this.picLogo.BackgroundImage = AutoMacro.Properties.Resources.logo;
            }

            // Modal call; it returns to the caller only after the form closes, for example through
            // btnSignIn_Click.
            this.ShowDialog();
        }

        private void btnSignIn_Click(object sender, EventArgs e)
        {
            // Sign-in does no work here; closing ends ShowDialog inside ShowDlg, and control goes
            // back to its caller.
            this.Visible = false;
            this.Close();
        }

        private void btnGetSubscription_Click(object sender, EventArgs e)
        {
            // bBeta is true only after ShowDlg ran with bAI set and the "beta" reason; every other
            // case opens the subscription page.
            if (bBeta)
            {
                Helper.GotoURL(@"https://www.reddit.com/r/example_community");
            }
            else
            { 
                Helper.GotoURL(@"https://www.vendor.example/in/ai-subscription");
            }
        }

        #region "Move Form"
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture and sending WM_NCLBUTTONDOWN with HT_CAPTION makes
            // Windows treat the press as one on a title bar. That lets the user drag this
            // borderless form; only the left button starts a drag.
            if (e.Button == MouseButtons.Left)
            {
                API.ReleaseCapture();
                API.SendMessage(this.Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }
        #endregion

    }
}
