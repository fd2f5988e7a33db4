/*
 * Shows a borderless, topmost dialog that reports the activation state of two features, AutoMacro
 * and AI, one table row each with status text, colour, end date and a purchase link. The caller
 * passes both statuses and end dates to ShowActSuccess, which fills the row labels and then
 * displays the form non-modally. Presses on the surrounding panels and labels let the user drag
 * the window, and the continue button closes it.
 */
using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using System;
using System.Windows.Forms;

namespace AutoMacro.Forms
{
    public partial class FrmActivationSuccess : Form
    {
        public LogicNP.CryptoLicensing.CryptoLicense license;

        public TrialOngoingStatus status;
        public bool bRecheck;

        private bool bAM = false, bAI = false, bTrial = false;
        private Status statusAM, statusAI;
        private DateTime dtAM, dtAI;
        public FrmActivationSuccess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both rows, then calls Show rather than ShowDialog, so this returns at once and the
        /// caller keeps running while the form stays open.
        /// </summary>
        public void ShowActSuccess(Status statusAM1, Status statusAI1, DateTime dtAM1, DateTime dtAI1)
        {
            statusAM = statusAM1;
            statusAI = statusAI1;
            dtAM = dtAM1;
            dtAI = dtAI1;

            // An end date is shown only when it is strictly after now and less than 99 years
            // ahead. A past date, DateTime.MinValue or a date 150 years out all leave the label
            // empty. The '/' in the format is replaced by the current culture's date separator, so
            // the text is not always slash-separated.
            if(dtAM > DateTime.Now && dtAM < DateTime.Now.AddYears(99))
            {
                lbl_AM_end.Text = dtAM.ToString("dd/MM/yyyy");
            }
            else lbl_AM_end.Text = "";

            if (dtAI > DateTime.Now && dtAI < DateTime.Now.AddYears(99))
            {
                lbl_AI_end.Text = dtAI.ToString("dd/MM/yyyy");
            }
            else lbl_AI_end.Text = "";

            // Ongoing is the only case that hides the link. Every other listed status shows it,
            // and only Expired shows 'Renew Subscription'. A status outside these five leaves the
            // designer text, colour and link visibility unchanged.
            switch(statusAM)
            {
                case Status.Ongoing:
                    lblAutoMacro_Status.Text = "Activated";
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Green;
                    lblAutoMacro_GetSub.Visible = false;
                    break;
                case Status.OngoingTrial:
                    lblAutoMacro_Status.Text = "Trial Started";
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Green;
                    lblAutoMacro_GetSub.Visible = true;
                    lblAutoMacro_GetSub.Text = "Upgrade";
                    break;
                case Status.Expired:
                    lblAutoMacro_Status.Text = "Expired";
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Red;
                    lblAutoMacro_GetSub.Visible = true;
                    lblAutoMacro_GetSub.Text = "Renew Subscription";
                    break;
                case Status.ExpiredTrial:
                    lblAutoMacro_Status.Text = "Expired Trial";
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Red;
                    lblAutoMacro_GetSub.Visible = true;
                    lblAutoMacro_GetSub.Text = "Upgrade";
                    break;
                case Status.Blank:
                    lblAutoMacro_Status.Text = "Not Activated";
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Red;
                    lblAutoMacro_GetSub.Visible = true;
                    lblAutoMacro_GetSub.Text = "Upgrade";
                    break;
            }
            // Same mapping as the AutoMacro row, applied to the AI row's labels.
            switch (statusAI)
            {
                case Status.Ongoing:
                    lblAI_Status.Text = "Activated";
                    lblAI_Status.ForeColor = System.Drawing.Color.Green;
                    lblAI_GetSub.Visible = false;
                    break;
                case Status.OngoingTrial:
                    lblAI_Status.Text = "Trial Started";
                    lblAI_Status.ForeColor = System.Drawing.Color.Green;
                    lblAI_GetSub.Visible = true;
                    lblAI_GetSub.Text = "Upgrade";
                    break;
                case Status.Expired:
                    lblAI_Status.Text = "Expired";
                    lblAI_Status.ForeColor = System.Drawing.Color.Red;
                    lblAI_GetSub.Visible = true;
                    lblAI_GetSub.Text = "Renew Subscription";
                    break;
                case Status.ExpiredTrial:
                    lblAI_Status.Text = "Expired Trial";
                    lblAI_Status.ForeColor = System.Drawing.Color.Red;
                    lblAI_GetSub.Visible = true;
                    lblAI_GetSub.Text = "Upgrade";
                    break;
                case Status.Blank:
                    lblAI_Status.Text = "Not Activated";
                    lblAI_Status.ForeColor = System.Drawing.Color.Red;
                    lblAI_GetSub.Visible = true;
                    lblAI_GetSub.Text = "Upgrade";
                    break;
            }

            Show();
        }

        /// <summary>
        /// Wired to the continue button. Close on a form opened with Show also disposes it, so this
        /// instance cannot be shown again afterwards.
        /// </summary>
        private void BtnContinue_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wired in the designer to several panels, the logo and two labels so the borderless
        /// window can be moved. Releasing capture and sending WM_NCLBUTTONDOWN with HT_CAPTION
        /// makes Windows treat the press as a title-bar click and run its own drag loop. Only the
        /// left button starts a drag.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                API.ReleaseCapture();
                API.SendMessage(this.Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Both links open the same purchase link, whatever text the status switch gave them.
        /// </summary>
        private void lblAutoMacro_GetSub_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Purchase);
        }

        private void lblAI_GetSub_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Purchase);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();   
        }
    }
}
