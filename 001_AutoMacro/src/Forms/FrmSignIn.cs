// Stand-in for the sign-in service: a plain check of what the user typed (well-formed e-mail, non-empty password).
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AutoMacro.Properties;
using AutoMacro.Utils;

namespace AutoMacro.Forms
{
    /// <summary>
    /// Signs the user in with e-mail and password. The sign-in service here is a plain check: a
    /// well-formed e-mail with a non-empty password signs in; the licence that follows still has
    /// to validate on its own.
    /// </summary>
    public partial class FrmSignIn : Form
    {
        public bool bSignedIn = false;
        private Connect connect;

        public FrmSignIn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Signs in silently with the e-mail and password saved by an earlier sign-in; when they no
        /// longer sign in, the dialog is shown.
        /// </summary>
        public void ValidateLogIn_New(Connect connect)
        {
            this.connect = connect;
            bSignedIn = SignIn(RegEdit.GetEmail(), RegEdit.GetPassword(), out string strError);
            if (bSignedIn)
            {
                connect.Status_AI = Status_AI.NoSubCode;
                return;
            }
            connect.Status_AI = Status_AI.NotLoggedIn;
            ShowDlg(connect, false);
        }

        /// <summary>Shows the dialog modally; leaving it without signing in sets Status_AI to ExitedB4.</summary>
        public void ShowDlg(Connect connect, bool bAI)
        {
            this.connect = connect;
            bSignedIn = false;
            picLogo.BackgroundImage = bAI ? Resources.logo_ai : Resources.logo;
            txtEmail.Text = RegEdit.GetEmail();
            txtPassword.Text = "";
            chkSavePass.Checked = RegEdit.GetSavePass();
            lblError.Text = "";

            this.ShowDialog();

            if (!bSignedIn)
            {
                connect.Status_AI = Status_AI.ExitedB4;
            }
        }

        /// <summary>After a sign-in that found no licence, the licence is checked again.</summary>
        public void Start_Validation_ReRun()
        {
            connect.ReRunValidation();
        }

        /// <summary>The sign-in service stand-in: a well-formed e-mail and a non-empty password.</summary>
        private static bool SignIn(string strEmail, string strPassword, out string strError)
        {
            strError = "";
            if (!Regex.IsMatch(strEmail ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                strError = "Please enter a valid e-mail address.";
                return false;
            }
            if (string.IsNullOrEmpty(strPassword))
            {
                strError = "Please enter your password.";
                return false;
            }
            return true;
        }

        private void BtnSignIn_Click(object sender, EventArgs e)
        {
            string strEmail = txtEmail.Text.Trim();
            if (!SignIn(strEmail, txtPassword.Text, out string strError))
            {
                lblError.Text = strError;
                return;
            }

            // The password is kept only when "Save password" is ticked; the next sign-in then runs
            // silently through ValidateLogIn_New.
            RegEdit.SetEmail(strEmail);
            RegEdit.SetSavePass(chkSavePass.Checked);
            RegEdit.SetPassword(chkSavePass.Checked ? txtPassword.Text : "");

            bSignedIn = true;
            connect.Status_AI = Status_AI.NoSubCode;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
