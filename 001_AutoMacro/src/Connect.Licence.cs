using System;
using AutoMacro.Forms;
using AutoMacro.Utils;
using Microsoft.Office.Core;

namespace AutoMacro
{
    /// <summary>
    /// The licence side of Connect: the licence the sign-in validates, the background validation's
    /// result, the AI subscription state and the Activate button.
    /// </summary>
    public partial class Connect
    {
        /// <summary>The add-in's licence, with its validation key, service and registry storage.</summary>
        public LogicNP.CryptoLicensing.CryptoLicense licForValidate = LicService.NewLicense();

        public Status_AI Status_AI { get; set; } = Status_AI.NotLoggedIn;

        /// <summary>Hides the AI pane's code fixer button.</summary>
        public bool bDisableFix = false;

        internal FrmSignIn dlgSignIn;
        internal FrmSignInComplete_NoLicense dlgSignInComplete_NoLicense;
        internal FrmTrialBegOrDev dlgTrialBegOrDev;

        /// <summary>
        /// Applies what InitValidateActivation left in LicenseInfo. It is raised on the worker
        /// thread, so the work is posted to the UI thread when the add-in has one.
        /// </summary>
        public void ValidateActivationProc()
        {
            Action apply = () =>
            {
                bActivated = LicenseInfo.CurrentTierStatus != TierStatus.Nothing;
                RefreshButtons();
            };

            if (uiInvoker != null && uiInvoker.IsHandleCreated)
            {
                uiInvoker.BeginInvoke(apply);
            }
            else
            {
                apply();
            }
        }

        /// <summary>
        /// Runs after a sign-in that found no licence (FrmSignIn.Start_Validation_ReRun): the
        /// no-licence dialog's trial link starts the trial, otherwise the stored licence is
        /// validated again.
        /// </summary>
        internal void ReRunValidation()
        {
            if (dlgSignInComplete_NoLicense != null && dlgSignInComplete_NoLicense.status == TrialOngoingStatus.StartTrial)
            {
                StartTrial();
            }
            else
            {
                ValidateActivation();
            }
        }

        private void _buttonActivate_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowSignIn(false);
        }
    }
}
