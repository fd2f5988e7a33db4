/*
 * Switches the add-in's user interface language, re-applies localized text to its Office command
 * bar controls, and runs a one-time license and bonus check against a database on a timer tick.
 * Each language button handler first calls SetCultureName, then ResetStrings. SetCultureName
 * stores the chosen culture through Utils.RegEdit, raises its use count, sets the thread's UI
 * culture, picks the Language value and refreshes the flag images. ResetStrings then rewrites
 * captions and descriptions from Resources and asks the menu builders and optional views to reload
 * their text. The order matters: text is read only after the thread culture has changed. The tick
 * handler shares the bCanRunTimerdu, bActivated and bBonusUnlocked flags with the rest of the
 * class, and it may refresh the buttons when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using AutoMacro.Properties;
using System.Management;
using LogicNP.CryptoLicensing;
using Microsoft.Office.Core;
using Microsoft.Win32;
using MyCompany.Interop.Extensibility;
using MsoCB = Microsoft.Office.Core;
using TextBox = Microsoft.Vbe.Interop.Forms.TextBox;

namespace AutoMacro
{
    #region Read me 1
    /// <summary>
    ///   The object for implementing an Add-in
    ///   interface.
    ///   The generated code contains the implementation of the
    ///   MyCompany.Interop.Extensibility.IDTExtensibility2.
    ///   All the methods in MyCompany.Interop.Extensibility.IDTExtensibility2.
    ///   interface that have an implementation inside connection class,
    ///   will be called based on the Host Application events.
    /// </summary>
    /// <remarks>
    ///   <para>MyCompany.Interop.Extensibility.IDTExtensibility2. defines the core
    ///   of any Add-in. See method implementations
    ///   for details of different notification methods of MyCompany.Interop.Extensibility.IDTExtensibility2
    ///   interface.</para>
    /// </remarks>
    #endregion Read me 1
    public partial class Connect : IDTExtensibility2
    {
        #region Reset Button Captions and DescriptionText

        /// <summary>
        /// Rewrites the caption and description of every listed command bar control from Resources,
        /// so it must run after the UI culture changes for the new language to appear. The three
        /// lists of repeated add code, delete code and add folder controls are walked first, then
        /// each named field is set in turn. A control that is added to the menus but not set here
        /// keeps its earlier text after a language switch.
        /// </summary>
        private void ResetCommandBarControls()
        {
            // Every entry in a list gets the same text, whichever menu it sits in.
            foreach (MsoCB.CommandBarControl ctrl in this._listAddCode)
            {
                SetControlCaptionAndDescription(ctrl, Resources._Add_Code, Resources._Add_Code);
            }
            foreach (MsoCB.CommandBarControl ctrl in this._listDeleteCode)
            {
                SetControlCaptionAndDescription(ctrl, Resources._Delete_Code, Resources._Delete_Code);
            }
            foreach (MsoCB.CommandBarControl ctrl in this._listAddFolder)
            {
                SetControlCaptionAndDescription(ctrl, Resources.Add_Folder, Resources.Add_Folder);
            }

            // The language popup caption shows the active two-letter code in upper case. After
            // switching to "pt-br", CultureName2 is "pt", so the caption is the localized Language
            // text followed by "(PT)". The description stays the plain Resources.Language text.
            string caption = string.Format("{0}({1})", Resources.Language, this.CultureName2.ToUpper());
            SetControlCaptionAndDescription(this._popupLanguage, caption, Resources.Language);

            SetControlCaptionAndDescription(this._buttonAddCustomFolder, Resources.Add_Folder, Resources.Add_Folder);
            SetControlCaptionAndDescription(this._buttonEditCustom, Resources.Edit, Resources.Edit);
            // Here and in many lines below, the caption and description come from different
            // resource entries, such as _Activate_AutoMacro and Activate_AutoMacro, so each
            // translation needs both entries.
            SetControlCaptionAndDescription(this._buttonActivate, Resources._Activate_AutoMacro, Resources.Activate_AutoMacro);
            SetControlCaptionAndDescription(this._buttonProcedure, Resources._Procedure, Resources.Procedure);

            SetControlCaptionAndDescription(this._subMenuApplication, Resources._Application, Resources.Application);
            SetControlCaptionAndDescription(this._subMenuIfs, Resources._Ifs, Resources.Ifs);
            SetControlCaptionAndDescription(this._subMenuForsLoops, Resources.Fors_and_Loops, Resources.Fors_and_Loops0);
            SetControlCaptionAndDescription(this._subMenuFunctions, Resources.F_xs, Resources.Functions);
            SetControlCaptionAndDescription(this._subMenuEvents, Resources._Events, Resources.Events);
            SetControlCaptionAndDescription(this._subMenuExport, Resources._Export, Resources.Export);
            SetControlCaptionAndDescription(this._subMenuEmailSend, Resources._Email_Send, Resources.Email_Send);
            SetControlCaptionAndDescription(this._subMenuEmailHandling, Resources._Email_Handling, Resources.Email_Handling);
            SetControlCaptionAndDescription(this._subMenuMsgBoxes, Resources._MsgBoxs, Resources.Message_Boxs);
            SetControlCaptionAndDescription(this._subMenuUtility, Resources.Utility, Resources.Utility);
            SetControlCaptionAndDescription(this._subMenuTxt, Resources._Text, Resources.Text0);
            SetControlCaptionAndDescription(this._subMenuDate_Time, Resources._DateTime, Resources.Date_Time);
            SetControlCaptionAndDescription(this._subMenuFiles, Resources._Files, Resources.Files);
            SetControlCaptionAndDescription(this._subMenuArrays, Resources._Arrays, Resources.Arrays);
            SetControlCaptionAndDescription(this._subMenuTables, Resources._Tables, Resources.Tables);
            SetControlCaptionAndDescription(this._subMenuChecks, Resources._Checks, Resources.Checks);
            SetControlCaptionAndDescription(this._subMenuDatabase, Resources._Database, Resources.Database);
            SetControlCaptionAndDescription(this._subMenuForms, Resources._Forms, Resources.Forms);
            SetControlCaptionAndDescription(this._subMenuImportExport, Resources._Import_Export, Resources.Import_Export);
            SetControlCaptionAndDescription(this._subMenuRecordSets, Resources._RecordSets, Resources.RecordSets);
            SetControlCaptionAndDescription(this._subMenuReports, Resources._Reports, Resources.Reports);
            SetControlCaptionAndDescription(this._subMenuSQLQueries, Resources._SQL_Queries, Resources.SQL_Queries);
            SetControlCaptionAndDescription(this._subMenuLoops, Resources._Loops, Resources.Loops);
            SetControlCaptionAndDescription(this._subMenuPPTfxs, Resources._PPT_fxs, Resources.PPT_fxs);
            SetControlCaptionAndDescription(this._subMenuPresentations, Resources._Presentations, Resources.Presentations);
            SetControlCaptionAndDescription(this._subMenuSlides, Resources._Slides, Resources.Slides);
            SetControlCaptionAndDescription(this._subMenuBookmarks, Resources._Bookmarks, Resources.Bookmarks);
            SetControlCaptionAndDescription(this._subMenuDocument, Resources._Document, Resources.Document);
            SetControlCaptionAndDescription(this._subMenuFont, Resources._Font, Resources.Font);
            SetControlCaptionAndDescription(this._subMenuInsert, Resources._Insert, Resources.Insert);
            SetControlCaptionAndDescription(this._subMenuParagraph, Resources._Paragraph, Resources.Paragraph);
            SetControlCaptionAndDescription(this._subMenuSelectGoTo, Resources._Select_Go_To, Resources.Select_Go_To);

            // The unsuffixed submenus and the B variants below take identical strings, so both
            // copies always read alike.
            SetControlCaptionAndDescription(this._subMenuObjects, Resources.O_bjects, Resources.O_bjects);
            SetControlCaptionAndDescription(this._subMenuSettings, Resources._Settings, Resources.Settings);

            SetControlCaptionAndDescription(this._subMenuObjectsB, Resources.O_bjects, Resources.O_bjects);
            SetControlCaptionAndDescription(this._subMenuSettingsB, Resources._Settings, Resources.Settings);

            SetControlCaptionAndDescription(this._buttonCopyAndPaste, Resources.Copy_Paste, Resources.Copy_Paste);
            SetControlCaptionAndDescription(this._buttonLoops, Resources._Loops, Resources.Loops);
            SetControlCaptionAndDescription(this._buttonFormat, Resources._Format, Resources.Format);
            SetControlCaptionAndDescription(this._buttonArray, Resources._Array, Resources.Array);
            SetControlCaptionAndDescription(this._buttonFileWzd, Resources.File, Resources.File);
            SetControlCaptionAndDescription(this._buttonClassBuilder, Resources._Class, Resources._Class);
            SetControlCaptionAndDescription(this._buttonPropertyBuilder, Resources._Property, Resources._Property);
            SetControlCaptionAndDescription(this._buttonMessageBox, Resources.MessageBox_Builder, Resources.MessageBox_Builder);
            SetControlCaptionAndDescription(this._buttonInputBox, Resources.InputBox_Builder, Resources.InputBox_Builder);
            SetControlCaptionAndDescription(this._buttonSelectBox, Resources.SelectBox_Builder, Resources.SelectBox_Builder);
            SetControlCaptionAndDescription(this._buttonUserFormBuilder, Resources.UserForm, Resources.UserForm);
            SetControlCaptionAndDescription(this._buttonSelectFileBox, Resources.Select_File_s_Dialog_Box, Resources.Select_File_s_Dialog_Box);
            SetControlCaptionAndDescription(this._buttonSelectFilesBox, Resources.Open_File_s_Dialog_Box, Resources.Open_File_s_Dialog_Box);
            SetControlCaptionAndDescription(this._buttonSelectFolderBox, Resources.Select_Folder_Dialog_Box, Resources.Select_Folder_Dialog_Box);
            SetControlCaptionAndDescription(this._buttonSaveAsDialogBox, Resources.Save_As_Dialog_Box, Resources.Save_As_Dialog_Box);
            SetControlCaptionAndDescription(this._buttonIE, Resources.IE, Resources.IE);
            SetControlCaptionAndDescription(this._buttonGithub, Resources.Github, Resources.Github);

            SetControlCaptionAndDescription(this._cbxClipboardHistory, Resources.Clipboard_History, Resources.Clipboard_History);
            SetControlCaptionAndDescription(this._buttonPasteFromClipboardHistory, Resources.Paste_From_Clipboard_History, Resources.Paste_From_Clipboard_History);
            SetControlCaptionAndDescription(this._buttonClipboardHistoryClear, Resources.Clear_History, Resources.Clear_History);
            SetControlCaptionAndDescription(this._buttonPreviewClipboard, Resources.Show_Preview, Resources.Show_Hide_Preview);

            SetControlCaptionAndDescription(this._buttonComment, Resources.Com_ment, Resources.Comment_Uncomment);
            SetControlCaptionAndDescription(this._buttonLineNumbers, Resources.Line_Numbers, Resources.Line_Numbers);
            SetControlCaptionAndDescription(this._buttonSortCode, Resources.Sort_Code, Resources.Sort_Code);
            SetControlCaptionAndDescription(this._buttonAutoIndent, Resources.Auto_Indent, Resources.Auto_Indent);
            SetControlCaptionAndDescription(this._buttonRemoveExcessLineBreaks, Resources.Remove_Excess_Line_Breaks, Resources.Remove_Excess_Line_Breaks);
            SetControlCaptionAndDescription(this._buttonRemoveExcessLineBreaksForAllCodeModules, Resources.Remove_Excess_Line_Breaks_For_, Resources.Remove_Excess_Line_Breaks_For_0);
            SetControlCaptionAndDescription(this._buttonImportFiles, Resources.Import_Files, Resources.Import_Files);
            SetControlCaptionAndDescription(this._buttonExportFiles, Resources.Export_Files, Resources.Export_Files);

            SetControlCaptionAndDescription(this._buttonTutorial, Resources.VBA_Tutorial, Resources.VBA_Tutorial);
            SetControlCaptionAndDescription(this._buttonSetting, Resources.Setting, Resources.Setting);
            SetControlCaptionAndDescription(this._buttonHelp, Resources.Help, Resources.Help);
            SetControlCaptionAndDescription(this._buttonSaleOff, Resources.Sale_Off, Resources.Sale_Off);
            SetControlCaptionAndDescription(this._buttonBack, Resources.Back, Resources.Back);
            SetControlCaptionAndDescription(this._buttonForward, Resources.Forward, Resources.Forward);
            SetControlCaptionAndDescription(this._buttonToggleBookmark, Resources.Toggle_Bookmark, Resources.Toggle_Bookmark);
            SetControlCaptionAndDescription(this._buttonNextBookmark, Resources.Next_Bookmark, Resources.Next_Bookmark);
            SetControlCaptionAndDescription(this._buttonCloseAllWindows, Resources.Close_All_Windows, Resources.Close_All_Windows);
            SetControlCaptionAndDescription(this._buttonCloseAllWindowsExceptActive, Resources.Close_All_Windows_Except_Activ, Resources.Close_All_Windows_Except_Activ);

            SetControlCaptionAndDescription(this._buttonRComment, Resources._Comment, Resources._Comment);
            SetControlCaptionAndDescription(this._buttonRUnComment, Resources._Uncomment, Resources._Uncomment);
            SetControlCaptionAndDescription(this._buttonRAutoIndent, Resources.Auto_Indent0, Resources.Auto_Indent0);
            SetControlCaptionAndDescription(this._buttonRRemoveExcessLineBreaks, Resources._Remove_Excess_Line_Breaks, Resources._Remove_Excess_Line_Breaks);
            SetControlCaptionAndDescription(this._buttonRFindAll, Resources.Find_All, Resources.Find_All);
            SetControlCaptionAndDescription(this._buttonRClearImmediate, Resources._Clear, Resources._Clear);
            // These three captions are fixed English literals with an empty description, so they
            // do not change when the language is switched.
            SetControlCaptionAndDescription(this._buttonR_AI_Generate, "Use AI to generate code based on your comments.", "");
            SetControlCaptionAndDescription(this._buttonR_AI_Explain, "Explain selected Code.", "");
            SetControlCaptionAndDescription(this._buttonR_AI_Comment, "Use AI to add comments to selected code.", "");
            SetControlCaptionAndDescription(this._popupREvent, Resources.Events, Resources.Events);
            // The numbered copy special, paste special and import controls are separate instances
            // that all take the same resource text.
            SetControlCaptionAndDescription(this._buttonRCopySpecial0, Resources.Copy_Special, Resources.Copy_Special);
            SetControlCaptionAndDescription(this._buttonRCopySpecial1, Resources.Copy_Special, Resources.Copy_Special);
            SetControlCaptionAndDescription(this._buttonRCopySpecial2, Resources.Copy_Special, Resources.Copy_Special);
            SetControlCaptionAndDescription(this._buttonRPasteSpecial0, Resources.Paste_Special, Resources.Paste_Special);
            SetControlCaptionAndDescription(this._buttonRPasteSpecial1, Resources.Paste_Special, Resources.Paste_Special);
            SetControlCaptionAndDescription(this._buttonRPasteSpecial2, Resources.Paste_Special, Resources.Paste_Special);
            SetControlCaptionAndDescription(this._buttonRImportFiles0, Resources.Import_Files0, Resources.Import_Files0);
            SetControlCaptionAndDescription(this._buttonRImportFiles1, Resources.Import_Files0, Resources.Import_Files0);
        }
        /// <summary>
        /// Re-applies all localized text after a culture change. The flat command bar controls come
        /// first, then the submenu, recursive and custom menu rebuilders, then the optional chat
        /// and assistant views. The null checks skip views that were never created, so this may be
        /// called before those views exist.
        /// </summary>
        private void ResetStrings()
        {
            this.ResetCommandBarControls();

            this.ResetSubMenus();
            this.ResetRecurceMenus();
            this.ResetNewCustomMenus();

            // The chat control's text is reloaded only once _hfChat has been created.
            if (this._hfChat != null)
            {
                this._ucChat.InitializeLanguage();
            }
            // AIView is optional; when it is null there is nothing to relabel.
            if (this.AIView != null)
            {
                this.AIView.InitializeLanguage();
            }
        }

        #endregion Reset Button Captions and DescriptionText

        #region Change Language
        /// <summary>
        /// Sets the stored use counts to zero for exactly four two-letter codes: "en", "es", "fr"
        /// and "de". The counts for "pt", "ja" and "ko" are left as they are. SetCultureName
        /// increments these same keys.
        /// </summary>
        private void ResetCultureCounts()
        {
            Utils.RegEdit.SetCultureCount("en", 0);
            Utils.RegEdit.SetCultureCount("es", 0);
            Utils.RegEdit.SetCultureCount("fr", 0);
            Utils.RegEdit.SetCultureCount("de", 0);
        }

        /// <summary>
        /// Applies a culture name in this order: stores it, derives the two-letter code, saves the
        /// name and an updated use count, switches the current thread's UI culture, maps the code
        /// to an Enum_Language value, then redraws the language flag buttons. The handlers below
        /// pass names such as "en-US", "de-DE" and "pt-br".
        /// </summary>
        private void SetCultureName(string ci_name)
        {
            // If assigning CultureName throws, the default culture name from Utils.RegEdit is used
            // instead.
            try
            {
                this.CultureName = ci_name;
            }
            catch
            {
                this.CultureName = Utils.RegEdit.DefaultCultureName;
            }
            // The two-letter code is the first two characters in lower case, so "de-DE" gives "de"
            // and "pt-br" gives "pt". The name must be at least two characters long, and every
            // handler below meets that.
            this.CultureName2 = this.CultureName.Substring(0, 2).ToLower();
            Utils.RegEdit.SetCultureName(this.CultureName);
            // Adds one to the stored use count for the two-letter name, the key ResetCultureCounts
            // clears. For example, a count of 3 for "fr" becomes 4.
            Utils.RegEdit.SetCultureCount(this.CultureName2, Utils.RegEdit.GetCultureCount(this.CultureName2) + 1);
            // Only the calling thread's UI culture changes, which generated resource lookups use
            // when no culture is set on them. CurrentCulture, which governs number and date
            // formatting, is not touched.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(this.CultureName);
            // English is the fallback. A two-letter code not listed below, such as "it", leaves
            // Language as English even though the thread culture is set to the requested name.
            this.Language = Enum_Language.English;
            if (this.CultureName2 == "en")
            {
                this.Language = Enum_Language.English;
            }
            else if (this.CultureName2 == "de")
            {
                this.Language = Enum_Language.German;
            }
            else if (this.CultureName2 == "fr")
            {
                this.Language = Enum_Language.French;
            }
            else if (this.CultureName2 == "es")
            {
                this.Language = Enum_Language.Spanish;
            }
            else if (this.CultureName2 == "pt")
            {
                this.Language = Enum_Language.Portuguese;
            }
            else if (this.CultureName2 == "ja")
            {
                this.Language = Enum_Language.Japanese;
            }
            else if (this.CultureName2 == "ko")
            {
                this.Language = Enum_Language.Korean;
            }

            // Each flag button is updated only if it has been created. The second argument to
            // Convert is true only for the button whose language matches the new Language value,
            // and false for all the others.
            if (this._buttonEnglish != null)
            {
                this._buttonEnglish.Picture = Utils.ConvertImage.Convert(Resources.usa_flag, this.Language == Enum_Language.English);
            }
            if (this._buttonGerman != null)
            {
                this._buttonGerman.Picture = Utils.ConvertImage.Convert(Resources.germany_flag, this.Language == Enum_Language.German);
            }
            if (this._buttonFrench != null)
            {
                this._buttonFrench.Picture = Utils.ConvertImage.Convert(Resources.france_flag, this.Language == Enum_Language.French);
            }
            if (this._buttonSpanish != null)
            {
                this._buttonSpanish.Picture = Utils.ConvertImage.Convert(Resources.spain_flag, this.Language == Enum_Language.Spanish);
            }
            if (this._buttonPortuguese != null)
            {
                this._buttonPortuguese.Picture = Utils.ConvertImage.Convert(Resources.brazil_flag, this.Language == Enum_Language.Portuguese);
            }
            if (this._buttonJapanese != null)
            {
                this._buttonJapanese.Picture = Utils.ConvertImage.Convert(Resources.japanese_flag, this.Language == Enum_Language.Japanese);
            }
            if (this._buttonKorean != null)
            {
                this._buttonKorean.Picture = Utils.ConvertImage.Convert(Resources.korean_flag, this.Language == Enum_Language.Korean);
            }
        }
        /// <summary>
        /// Each language handler passes a fixed culture name and then calls ResetStrings. The order
        /// matters because ResetStrings reads Resources under the thread culture that
        /// SetCultureName sets. CancelDefault is left unchanged.
        /// </summary>
        private void _buttonLangEnglish_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            this.SetCultureName("en-US");
            this.ResetStrings();
        }
        private void _buttonLangGerman_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            this.SetCultureName("de-DE");
            this.ResetStrings();
        }
        private void _buttonLangFrench_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // French, Spanish, Japanese and Korean pass neutral culture names without a region,
            // while English, German and Portuguese pass a name that includes a region.
            this.SetCultureName("fr");
            this.ResetStrings();
        }
        private void _buttonLangSpanish_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            this.SetCultureName("es");
            this.ResetStrings();
        }
        private void _buttonLangPortuguese_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // The region part of "pt-br" is lower case; the two-letter code still comes out as
            // "pt".
            this.SetCultureName("pt-br");
            this.ResetStrings();
        }
        private void _buttonLangJapanese_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            this.SetCultureName("ja");
            this.ResetStrings();
        }
        private void _buttonLangKorean_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            this.SetCultureName("ko");
            this.ResetStrings();
        }
        #endregion Change Language

        #region DataBase

        /// <summary>
        /// Runs the database license check once. Ticks that arrive before the database is connected
        /// do nothing and leave the timer running, so the check is tried again on later ticks. The
        /// first tick that finds a connection clears bCanRunTimerdu, which nothing here sets back,
        /// so every later tick returns at once.
        /// </summary>
        private void Timerdu_Tick(object sender, EventArgs e)
        {
            if (!bCanRunTimerdu) return;

            if (Utils.LsDatabase.s_bDatabaseConnected)
            {
                bCanRunTimerdu = false;
                // res records whether the license loaded. It controls both the deactivation branch
                // and the final button refresh.
                var lic = this.licForValidate;
                var res = lic.Load();
                // The database answer decides whether this tick takes the deactivation path or the
                // bonus check.
                bool deactivated = Utils.LsDatabase.IsDeactivated();
                if (deactivated)
                {
                    // Local cleanup runs only when the license loaded and the tier is not
                    // MachineLock. Otherwise a deactivated result falls through to stopping the
                    // timer without changing any state.
                    if (res && Utils.LicenseInfo.CurrentTierStatus != Utils.TierStatus.MachineLock)
                    {
                        // Clears the stored expiration date, then calls Deactivate,
                        // DeleteDeactivationRecord and Remove in that order. It then sets
                        // bActivated to false and bBonusUnlocked to true before refreshing the
                        // buttons.
                        Utils.RegEdit.SetExpirationDate("");
                        lic.Deactivate();
                        lic.DeleteDeactivationRecord();
                        lic.Remove();
                        bActivated = false;
                        bBonusUnlocked = true;
                        RefreshButtons();
                        // The message appears after the buttons are refreshed, so the menus
                        // already match the removed license while it is shown.
                        System.Windows.Forms.MessageBox.Show(Resources.This_license_code_was_deactiva + Environment.NewLine + Resources.You_may_re_activate_at_any_tim, Resources.Alert);
                        GC_Collect();
                        // This early return skips the timer stop below; later ticks still do
                        // nothing because bCanRunTimerdu is already false.
                        return;
                    }
                }
                else
                {
                    // The bonus check runs only when bBonusUnlocked is already true and the
                    // current tier is Developer.
                    if (bBonusUnlocked && Utils.LicenseInfo.CurrentTier == Utils.Tiers.Developer)
                    {
                        string sError;
                        if (Utils.LsDatabase.IsUnlockedBonus(out sError))
                        {
                            // When the database reports the bonus as unlocked, the original
                            // license code and the unlocked flag are saved through Utils.RegEdit.
                            Utils.RegEdit.SetUnlockBonusCode(Utils.LicService.GetOrigLicCode());
                            Utils.RegEdit.SetBonusUnlocked(true);
                        }
                    }
                }
                // Stopping and disabling the timer ends the ticks on every path except the
                // deactivation branch above. The buttons are then refreshed only if the license
                // loaded.
                timerdu.Stop();
                timerdu.Enabled = false;
                if (res)
                {
                    this.RefreshButtons();
                }
            }

        }


        #endregion DataBase
    }
}
