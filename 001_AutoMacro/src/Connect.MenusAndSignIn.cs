/*
 * Decides which add-in menus, buttons and toolbars are visible, and handles starting a trial and
 * processing the license after sign-in. RefreshButtons does the visibility work. It replaces
 * menuOptions, recomputes LicenseInfo.CurrentTier from the stored license when bActivated is set,
 * then applies tier rules, per-item options, the bonus flag and host-application rules in a fixed
 * order. Later steps deliberately override earlier ones. StartTrial and SignIn_Process_License
 * load or save a CryptoLicense and set bActivated. StartTrial then calls RefreshButtons itself.
 * ShowSignIn chains the sign-in dialog to SignIn_Process_License and can re-run validation when no
 * license loaded.
 */
using System;
using Microsoft.Office.Core;
using System.Runtime.InteropServices;
using LogicNP; 
using LogicNP.CryptoLicensing;
using System.Windows.Forms;
using AutoMacro.Utils;
using AutoMacro;
using System.Threading;
using AutoMacro.Forms;
using AutoMacro.Properties;

namespace AutoMacro;

public partial class Connect : MyCompany.Interop.Extensibility.IDTExtensibility2
{
    /// <summary>
    /// The flag is stored in menuOptions before the switch applies it to a control. An item with no
    /// case below only has its stored flag changed. The last seven cases act on whole toolbars
    /// through ShowToolBar rather than on single controls.
    /// </summary>
    public void SetMenuVisible(SH_MenuItem item, bool visible)
    {
        menuOptions.SetVisible(item, visible);

        switch (item)
        {
            case SH_MenuItem.Ifs:
                ShowCommandBarControl(_subMenuIfs, item);
                break;
            case SH_MenuItem.ForsAndLoops:
                ShowCommandBarControl(_subMenuForsLoops, item);
                break;
            case SH_MenuItem.MessageBoxes:
                ShowCommandBarControl(_subMenuMsgBoxes, item);
                break;
            case SH_MenuItem.Text:
                ShowCommandBarControl(_subMenuTxt, item);
                break;
            case SH_MenuItem.DateTime:
                ShowCommandBarControl(_subMenuDate_Time, item);
                break;
            case SH_MenuItem.Files:
                ShowCommandBarControl(_subMenuFiles, item);
                break;
            case SH_MenuItem.Fxs:
                ShowCommandBarControl(_subMenuFunctions, item);
                break;
            case SH_MenuItem.Events:
                ShowCommandBarControl(_subMenuEvents, item);
                break;
            case SH_MenuItem.Arrays:
                ShowCommandBarControl(_subMenuArrays, item);
                break;
            case SH_MenuItem.Tables:
                ShowCommandBarControl(_subMenuTables, item);
                break;
            case SH_MenuItem.ProcedureBuilder:
                ShowCommandBarControl(_buttonProcedure, item);
                break;
            case SH_MenuItem.CopyAndPasteBuilder:
                ShowCommandBarControl(_buttonCopyAndPaste, item);
                break;
            case SH_MenuItem.LoopsBuilder:
                ShowCommandBarControl(_buttonLoops, item);
                break;
            case SH_MenuItem.MessageBoxBuilder:
                ShowCommandBarControl(_buttonMessageBox, item);
                break;
            case SH_MenuItem.FormatBuilder:
                ShowCommandBarControl(_buttonFormat, item);
                break;
            case SH_MenuItem.ArrayBuilder:
                ShowCommandBarControl(_buttonArray, item);
                break;
            case SH_MenuItem.FileBuilder:
                ShowCommandBarControl(_buttonFileWzd, item);
                break;
            case SH_MenuItem.ClassBuilder:
                ShowCommandBarControl(_buttonClassBuilder, item);
                break;
            case SH_MenuItem.PropertyBuilder:
                ShowCommandBarControl(_buttonPropertyBuilder, item);
                break;
            case SH_MenuItem.UserFormBuilder:
                ShowCommandBarControl(_buttonUserFormBuilder, item);
                break;
            case SH_MenuItem.Export:
                ShowCommandBarControl(_subMenuExport, item);
                break;
            case SH_MenuItem.EmailSend:
                ShowCommandBarControl(_subMenuEmailSend, item);
                break;
            case SH_MenuItem.EmailHandling:
                ShowCommandBarControl(_subMenuEmailHandling, item);
                break;
            case SH_MenuItem.Basics:
                ShowToolBar(_toolbar1_CodeLibraryBasic_Beginner, item);
                break;
            case SH_MenuItem.CodeExamples:
                ShowToolBar(_toolbar2_CodeLibraryBasic_Developer, item);
                break;
            case SH_MenuItem.Tools:
                ShowToolBar(_toolbar4_Tools, item);
                break;
            case SH_MenuItem.Builders:
                ShowToolBar(_toolbar3_CodeBuilders, item);
                break;
            case SH_MenuItem.CustomCode:
                ShowToolBar(_toolbar5_CustomCode, item);
                break;
            case SH_MenuItem.Loops:
                ShowToolBar(_toolbar7_Loops, item);
                break;
            case SH_MenuItem.ClipboardHistory:
                ShowToolBar(_toolbar6_ClipboardHistory, item);
                break;
        }
    }

    /// <summary>
    /// A thin read-through to menuOptions. Because RefreshButtons replaces that object, the answer
    /// reflects whatever the current instance holds.
    /// </summary>
    public bool GetMenuVisible(SH_MenuItem item)
    {
        return menuOptions.GetVisible(item);
    }

    /// <summary>
    /// Returns the tier menuOptions associates with the item. It does not consult
    /// LicenseInfo.CurrentTier.
    /// </summary>
    public Tiers GetMenuTier(SH_MenuItem item)
    {
        return menuOptions.GetTier(item);
    }

    /// <summary>
    /// The bonus flag is re-read from the registry on every refresh. It later drives every control
    /// listed in _listIndexOfAdditionalCtrl.
    /// </summary>
    public void RefreshButtons()
    {
        bBonusUnlocked = RegEdit.GetBonusUnlocked();

        // The null check covers the first call. After it, each refresh clears the old options and
        // builds a new MenuOptions, so the SH_MenuItem lookups below use the new instance.
        if (menuOptions != null)
        {
            menuOptions.Clear();
            menuOptions = null;
        }

        menuOptions = new MenuOptions();
        Tiers tier = LicenseInfo.CurrentTier;

        ShowCommandBarControl(_buttonTest, true);

        // The Activate button stays visible unless activated, not on an evaluation license, and
        // the tier status is neither Trial nor Nothing. This reads LicenseInfo as left by earlier
        // calls, before the tier is recomputed below.
        ShowCommandBarControl(_buttonActivate, !bActivated
                       || LicenseInfo.bIsEvaluationLicense 
                       || LicenseInfo.CurrentTierStatus == TierStatus.Trial 
                       || LicenseInfo.CurrentTierStatus == TierStatus.Nothing
        );

        ShowCommandBarControl(_buttonAutoIndent, true);
        ShowCommandBarControl(_buttonRAutoIndent, true);
        ShowCommandBarControl(_buttonHelp, true);
        ShowCommandBarControl(_buttonSetting, true);
        ShowCommandBarControl(_buttonTutorial, true);
        ShowCommandBarControl(_subMenuForsLoops, SH_MenuItem.ForsAndLoops);

        // The tier is reset here, so an unactivated session keeps Nothing for every tier
        // comparison that follows. Only an activated one reloads the license.
        LicenseInfo.CurrentTier = Tiers.Nothing;
        if (bActivated == true)
        {
            // Loads the stored license with the add-in's validation key. The tier is taken from
            // the license Features through LicService.GetTier.
            string ValidationKey = LicService.AutoMacroValidationKey;
            LogicNP.CryptoLicensing.CryptoLicense LicenseForUse = new LogicNP.CryptoLicensing.CryptoLicense();
            LicenseForUse.ValidationKey = ValidationKey;
            LicenseForUse.Load();
            string LicCodeTemp = LicenseForUse.LicenseCode;
            LicService LicenseManager = new LicService();
            LicenseInfo.CurrentTier = LicService.GetTier(LicenseForUse.Features);
        }

        {
            // Any tier at or above Beginner, compared by enum value, shows and enables this
            // library toolbar.
            bool enabled_Beginner = (int)LicenseInfo.CurrentTier >= (int)Tiers.Beginner;
            _toolbar2_CodeLibraryBasic_Developer.Enabled = enabled_Beginner;
            _toolbar2_CodeLibraryBasic_Developer.Visible = enabled_Beginner;
        }

        {
            bool enabled_Developer = (int)LicenseInfo.CurrentTier >= (int)Tiers.Developer;

            // no longer visible
            bool enabled_LanguagePack = false;
            // Both flags must hold, and enabled_LanguagePack is fixed at false, so this toolbar is
            // hidden and disabled whatever the tier.
            _toolbar8_Github.Enabled = enabled_LanguagePack && enabled_Developer;
            _toolbar8_Github.Visible = enabled_LanguagePack && enabled_Developer;
        }

        // This toolbar alone is null-checked before use; the others here are dereferenced
        // directly.
        if (_toolbar7_Loops != null)
        {
            bool enabled_Standard = (int)LicenseInfo.CurrentTier >= (int)Tiers.Standard;
            _toolbar7_Loops.Enabled = enabled_Standard;
            _toolbar7_Loops.Visible = enabled_Standard;
        }

        {
            bool enabled_Developer = (int)LicenseInfo.CurrentTier >= (int)Tiers.Developer;
            _toolbar5_CustomCode.Enabled = enabled_Developer;
            _toolbar5_CustomCode.Visible = enabled_Developer;
        }

        // This must run after the tier blocks above, which for Standard would otherwise leave
        // these two toolbars hidden if Standard sits below Developer.
        if (LicenseInfo.CurrentTier == Tiers.Standard) // if user is Standard, make it like a dev account
        {
            _toolbar2_CodeLibraryBasic_Developer.Enabled = true;
            _toolbar2_CodeLibraryBasic_Developer.Visible = true;
            _toolbar5_CustomCode.Enabled = true;
            _toolbar5_CustomCode.Visible = true;
        }

        {
            // The registry hide setting wins over the tier. A Developer user with the setting on
            // still gets the toolbar hidden.
            bool bHideClipboardHistory = RegEdit.GetHideClipboardHistory();
            bool enabled_Developer = (int)LicenseInfo.CurrentTier >= (int)Tiers.Developer;
            _toolbar6_ClipboardHistory.Enabled = !bHideClipboardHistory && enabled_Developer;
            _toolbar6_ClipboardHistory.Visible = !bHideClipboardHistory && enabled_Developer;
        }

        ShowCommandBarControl(_subMenuObjects, Tiers.Professional);
        ShowCommandBarControl(_subMenuSettings, Tiers.Professional);

        // These depend on _subMenuObjects.Visible and _subMenuSettings.Visible just set above, so
        // they must stay after those calls. The B variants appear only for Beginner when the main
        // submenu is hidden.
        if (_subMenuObjectsB != null) ShowCommandBarControl(_subMenuObjectsB, !_subMenuObjects.Visible && LicenseInfo.CurrentTier == Tiers.Beginner);
        if (_subMenuSettingsB != null) ShowCommandBarControl(_subMenuSettingsB, !_subMenuSettings.Visible && LicenseInfo.CurrentTier == Tiers.Beginner);

        ShowCommandBarControl(_subMenuIfs, SH_MenuItem.Ifs);
        ShowCommandBarControl(_subMenuMsgBoxes, SH_MenuItem.MessageBoxes);
        ShowCommandBarControl(_buttonChat, true);

        ShowCommandBarControl(_menuUI, Tiers.Developer);
        ShowCommandBarControl(_subMenuUtility, Tiers.Developer);
        ShowCommandBarControl(_buttonSuperProjectExplorerTB, Tiers.Developer);
        ShowCommandBarControl(_buttonSuperFindTB, Tiers.Developer);
        ShowCommandBarControl(_subMenuFunctions, SH_MenuItem.Fxs);

        ShowCommandBarControl(_subMenuEvents, SH_MenuItem.Events);

        ShowCommandBarControl(_subMenuTxt, SH_MenuItem.Text);
        ShowCommandBarControl(_subMenuDate_Time, SH_MenuItem.DateTime);
        ShowCommandBarControl(_subMenuFiles, SH_MenuItem.Files);
        ShowCommandBarControl(_subMenuArrays, SH_MenuItem.Arrays);
        ShowCommandBarControl(_subMenuTables, SH_MenuItem.Tables);
        ShowCommandBarControl(_subMenuExport, SH_MenuItem.Export);

        ShowCommandBarControl(_subMenuEmailSend, SH_MenuItem.EmailSend);
        ShowCommandBarControl(_subMenuEmailHandling, SH_MenuItem.EmailHandling);

        ShowCommandBarControl(_buttonProcedure, SH_MenuItem.ProcedureBuilder);
        ShowCommandBarControl(_buttonCopyAndPaste, SH_MenuItem.CopyAndPasteBuilder);
        ShowCommandBarControl(_buttonLoops, SH_MenuItem.LoopsBuilder);

        ShowCommandBarControl(_buttonMessageBox, SH_MenuItem.MessageBoxBuilder);
        ShowCommandBarControl(_buttonFormat, SH_MenuItem.FormatBuilder);
        ShowCommandBarControl(_buttonArray, SH_MenuItem.ArrayBuilder);
        ShowCommandBarControl(_buttonFileWzd, SH_MenuItem.FileBuilder);
        ShowCommandBarControl(_buttonClassBuilder, SH_MenuItem.ClassBuilder);
        ShowCommandBarControl(_buttonPropertyBuilder, SH_MenuItem.PropertyBuilder);
        ShowCommandBarControl(_buttonUserFormBuilder, SH_MenuItem.UserFormBuilder);

        ShowCommandBarControl(_buttonRClearImmediate, Tiers.Developer);

        ShowCommandBarControl(_buttonR_AI_Generate, true);
        ShowCommandBarControl(_buttonR_AI_Explain, true);
        ShowCommandBarControl(_buttonR_AI_Comment, true);
        ShowCommandBarControl(_buttonComment, Tiers.Developer);
        ShowCommandBarControl(_buttonRComment, Tiers.Developer);
        ShowCommandBarControl(_buttonRUnComment, Tiers.Developer);

        ShowCommandBarControl(_buttonSortCode, Tiers.Developer);

        ShowCommandBarControl(_buttonRemoveExcessLineBreaks, Tiers.Developer);
        ShowCommandBarControl(_buttonRRemoveExcessLineBreaks, Tiers.Developer);
        ShowCommandBarControl(_buttonRFindAll, Tiers.Developer);

        ShowCommandBarControl(_buttonCloseAllWindows, Tiers.Developer);
        ShowCommandBarControl(_buttonCloseAllWindowsExceptActive, Tiers.Developer);

        ShowCommandBarControl(_buttonLineNumbers, Tiers.Developer);

        ShowCommandBarControl(_buttonBack, Tiers.Developer);
        ShowCommandBarControl(_buttonForward, Tiers.Developer);

        ShowCommandBarControl(_buttonToggleBookmark, Tiers.Developer);
        ShowCommandBarControl(_buttonNextBookmark, Tiers.Developer);


        ShowCommandBarControl(_popupREvent, true);

        ShowCommandBarControl(_buttonImportFiles, Tiers.Developer);
        ShowCommandBarControl(_buttonExportFiles, Tiers.Developer);
        ShowCommandBarControl(_buttonRImportFiles0, Tiers.Developer);
        ShowCommandBarControl(_buttonRImportFiles1, Tiers.Developer);
        ShowCommandBarControl(_buttonRExportFiles0, Tiers.Developer);
        ShowCommandBarControl(_buttonRExportFiles1, Tiers.Developer);
        ShowCommandBarControl(_buttonRCopySpecial0, Tiers.Developer);
        ShowCommandBarControl(_buttonRCopySpecial1, Tiers.Developer);
        ShowCommandBarControl(_buttonRCopySpecial2, Tiers.Developer);
        ShowCommandBarControl(_buttonRPasteSpecial0, Tiers.Developer);
        ShowCommandBarControl(_buttonRPasteSpecial1, Tiers.Developer);
        ShowCommandBarControl(_buttonRPasteSpecial2, Tiers.Developer);

        // Each index picks a control from _listControls, and its visibility follows bBonusUnlocked
        // read at the top of this method.
        foreach (int i in _listIndexOfAdditionalCtrl)
        {
            CommandBarControl ctrl = _listControls[i];
            ctrl.Visible = bBonusUnlocked;
        }

        // Running after the SH_MenuItem calls above lets Standard force these submenus on even if
        // menuOptions hid them.
        if (LicenseInfo.CurrentTier == Tiers.Standard)
        {
            ShowCommandBarControl(_subMenuFunctions, true);
            ShowCommandBarControl(_subMenuEvents, true);

            ShowCommandBarControl(_subMenuTxt, true);
            ShowCommandBarControl(_subMenuDate_Time, true);
            ShowCommandBarControl(_subMenuFiles, true);
            ShowCommandBarControl(_subMenuArrays, true);
            ShowCommandBarControl(_subMenuTables, true);
        }

        // For Access, PowerPoint and Word hosts, every host-specific submenu below is shown
        // regardless of tier.
        if (MainAppType == ApplicationType.Access ||
            MainAppType == ApplicationType.PowerPoint ||
            MainAppType == ApplicationType.Word)
        {
            string strLicOrg = LicService.GetOrigLicCode();
            DateTime dateExp = LicService.GetDateExpires(strLicOrg);
            DateTime dateGenerated = LicService.DateGenerated(strLicOrg);

            DateTime date2020 = new DateTime(2020, 1, 1);

            bool bHideAccessButtons = true;

            if (dateExp >= date2020 || dateGenerated >= date2020)
            {
                bHideAccessButtons = false;
            }

            //database utilities
            ShowCommandBarControl(_subMenuChecks, true);
            ShowCommandBarControl(_subMenuDatabase, true);
            ShowCommandBarControl(_subMenuForms, true);
            ShowCommandBarControl(_subMenuImportExport, true);
            ShowCommandBarControl(_subMenuRecordSets, true);
            ShowCommandBarControl(_subMenuReports, true);
            ShowCommandBarControl(_subMenuSQLQueries, true);

            ShowCommandBarControl(_subMenuLoops, true);
            ShowCommandBarControl(_subMenuPPTfxs, true);
            ShowCommandBarControl(_subMenuPresentations, true);
            ShowCommandBarControl(_subMenuSlides, true);
            ShowCommandBarControl(_subMenuBookmarks, true);
            ShowCommandBarControl(_subMenuDocument , true);
            ShowCommandBarControl(_subMenuFont , true);
            ShowCommandBarControl(_subMenuInsert, true);
            ShowCommandBarControl(_subMenuParagraph , true);
            ShowCommandBarControl(_subMenuSelectGoTo , true);
        }
    }


    public void StartTrial()
    {
        // The license is set to keep its state in a file and to reach the license service URL.
        LogicNP.CryptoLicensing.CryptoLicense LicenseForUse = new LogicNP.CryptoLicensing.CryptoLicense();
        LicenseForUse.ValidationKey = LicService.AutoMacroValidationKey;
        LicenseForUse.LicenseServiceURL = LicService.LicenseServiceURL;
        LicenseForUse.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToFile;


        // The trial dialog is created once and reused on later calls. Its trialTier holds the
        // choice made in the last ShowDlg.
        if (dlgTrialBegOrDev == null)
        {
            dlgTrialBegOrDev = new FrmTrialBegOrDev();
        }

        dlgTrialBegOrDev.TopMost = true;
        dlgTrialBegOrDev.TopLevel = true;
        dlgTrialBegOrDev.ShowDlg();

        // The general trial code is the default. Only the Beginner and Developer choices replace
        // it with their own code.
        LicenseForUse.LicenseCode = LicService.AutoMacroTrialLicenseCode;
        if (dlgTrialBegOrDev.trialTier == Tiers.Beginner)
        {
            LicenseForUse.LicenseCode = LicService.AutoMacroTrialLicenseCodeBeginner;
        }
        else if (dlgTrialBegOrDev.trialTier == Tiers.Developer)
        {
            LicenseForUse.LicenseCode = LicService.AutoMacroTrialLicenseCodeDeveloper;
        }

        // ResetStatus makes Status be evaluated again for the code just assigned. The code is also
        // recorded through SetOrgLicCode before the status is checked.
        LicenseForUse.ResetStatus();
        LicService.SetOrgLicCode(LicenseForUse.LicenseCode);

        // A trial code previously deactivated has its deactivation record deleted and its status
        // re-evaluated, so it can pass the Valid check below.
        if (LicenseForUse.Status == LicenseStatus.DeactivatedLicenseCode)
        {
            LicenseForUse.DeleteDeactivationRecord();
            LicenseForUse.ResetStatus();
        }


        // An invalid code ends here with the status name appended to the message. Nothing is saved
        // and bActivated is left unchanged.
        if (LicenseForUse.Status != LicenseStatus.Valid)
        {
            MessageBox.Show(Resources.License_not_valid_Reason + LicenseForUse.Status.ToString(), Resources._Error);
            return;
        }

        // The license is saved before the usage-day check, so the trial state is written even when
        // the next branch reports expiry.
        LicenseForUse.Save();

        if (LicenseForUse.RemainingUsageDays > LicenseForUse.MaxUsageDays)
        {
            bActivated = false;
            MessageBox.Show(Resources.Trial_Expired);
            return;
        }

        // RefreshButtons is called after bActivated is set because it only reloads the license and
        // its tier when bActivated is true.
        bActivated = true;
        RefreshButtons();
    }

    /// <summary>
    /// Invoked through DoneEventHandler. If cv.Run raises it, ValidateActivationProc runs on that
    /// worker thread rather than the caller's.
    /// </summary>
    private void InitValidateActivationDone(object sender, EventArgs e)
    {
        ValidateActivationProc();
    }

    /// <summary>
    /// Returns at once. The thread is started but never joined, so completion is signalled only by
    /// the done event.
    /// </summary>
    private void ValidateActivation()
    {
        InitValidateActivation cv = new InitValidateActivation();
        cv.DoneEventHandler += new EventHandler(InitValidateActivationDone);
        Thread t = new Thread(cv.Run);
        t.Start();
    }
    /// <summary>
    /// Blocks the calling thread for 300 ms unless another timeout is given.
    /// </summary>
    private void Sleep(int millisecondsTimeout = 300)
    {
        System.Threading.Thread.Sleep(millisecondsTimeout);
    }

    public bool ShowSignIn(bool bAI)
    {
        // A new sign-in form is created on every call.
        dlgSignIn = new FrmSignIn();

        bool bCheckSavePass = RegEdit.GetSavePass();
        bool bAlreadySignInCalled;

        // With a saved password the form validates directly without showing itself, and the call
        // is marked as already signed in. Otherwise the dialog is shown with the AI flag.
        if (bCheckSavePass == true)
        {
            dlgSignIn.ValidateLogIn_New(this);
            bAlreadySignInCalled = true;
        }
        else
        {
            dlgSignIn.ShowDlg(this, bAI);
            bAlreadySignInCalled = false;
        }

        if (dlgSignIn.bSignedIn)
        {
            // The result goes into the field bReCheckLSCode. It is true only when no license could
            // be loaded, and in that case validation is started again through the form.
            bReCheckLSCode = SignIn_Process_License(bAlreadySignInCalled);
            if (bReCheckLSCode == true)
            {
                dlgSignIn.Start_Validation_ReRun();
            }
        }
        // Callers get the sign-in outcome, not the license outcome processed above.
        return dlgSignIn.bSignedIn;
    }


    public bool SignIn_Process_License(bool renewal = false)
    {
        // bVerbose is fixed at true, so the success message is always shown.
        bool bVerbose = true;
        string strMessage = "";

        // Works on the shared licForValidate instance, so Load and Save here change the object
        // other code holds.
        LogicNP.CryptoLicensing.CryptoLicense LicenseForUse = licForValidate;
        bool bLoadedLicense = LicenseForUse.Load();
        // When no license loads, the no-license form is shown and true is returned. ShowSignIn
        // treats that as the signal to re-run validation.
        if (bLoadedLicense == false)
        {
            dlgSignInComplete_NoLicense = new FrmSignInComplete_NoLicense();
            dlgSignInComplete_NoLicense.ShowDialog();

            return true;
        }

        int nMaxActivations = LicenseForUse.MaxActivations;

        //////// validates the license //////// 
        if (LicenseForUse.Status == LogicNP.CryptoLicensing.LicenseStatus.Valid)
        {
            LicenseInfo.bIsEvaluationLicense = LicenseForUse.IsEvaluationLicense();
            if (LicenseInfo.bIsEvaluationLicense)
            {
                strMessage = Resources.Activation_Successful_Evaluati;
            }
            else
            {
                // The current and maximum activation counts are passed as the first and second
                // format arguments. For example, a second activation on a three-seat license
                // passes 2 and 3.
                int nCurrentActivations = LicenseForUse.GetCurrentActivationCount();
                strMessage = string.Format(Resources.Activation_Successful_Activate, nCurrentActivations, nMaxActivations);
            }

            LicenseForUse.Save();

            // The upgrade-shown registry value is reset to 0 after a valid license is saved.
            RegEdit.SetUpgradeShown(0);

            if (bVerbose == true)
            {
                MessageBox.Show(strMessage);
            }

            ShowCodeView();
            RegEdit.LoggedInOnce();

            // Pauses 300 ms before and after the getting-started dialog.
            Sleep();

            FrmGettingStarted dlg = new FrmGettingStarted();
            dlg.ShowDialog();

            // wait so you get topmost visible on show
            Sleep();

            // Only this valid branch sets bActivated, yet the method still returns false below.
            // The return value therefore means "no license loaded", not "license valid".
            bActivated = true;
        }
        else
        {
            LicenseInfo.bIsEvaluationLicense = LicenseForUse.IsEvaluationLicense();
            if (LicenseInfo.bIsEvaluationLicense)
            {
                // For evaluation licenses the expiry check is run, but its result is not used
                // here.
                LicenseForUse.IsEvaluationExpired();
            }

            // The exception built from the status supplies the message text. That text is used
            // both for the malformed-code test and in the failure dialog.
            Exception statusException = LicenseForUse.GetStatusException(LicenseForUse.Status);

            if (LicenseForUse.Status == LicenseStatus.LicenseCodeInvalid)
            {
                // Only the malformed-code variant of LicenseCodeInvalid gets the short error box
                // and an early false. Every other failure falls through to the activation-failed
                // dialog.
                if (statusException.Message == "The license code is malformed - license code in Base64 or Base32(for short license codes) format expected.")
                {
                    // Bad licensed
                    MessageBox.Show(Resources.License_not_valid_The_license_, Resources._Error);
                    return false;
                }
            }

            frmActivationFailed dlgFailed = new frmActivationFailed(statusException.Message, "");
            dlgFailed.ShowDlg();
        }

        return false;
    }
    /// <summary>
    /// Passes this instance, the failure reason and the AI flag to the login variant of the
    /// activation-failed dialog.
    /// </summary>
    public void ShowActFailed_SignIn(string strReason, bool bAI)
    {
        FrmActivationFailed_Login frmLogin = new FrmActivationFailed_Login();
        frmLogin.ShowDlg(this, strReason, bAI);
    }
}
