/*
 * Connects the add-in to the VBA editor and builds all of its menus, toolbars and right-click
 * entries. OnConnection stores the editor and add-in objects and works out the host application.
 * Start then runs either at once, or later from OnStartupComplete when the add-in loads at editor
 * startup, and the bStarted flag turns any repeat call into a no-op. Every control is made through
 * AddControl, and AddToolbar and HostBar record each bar they return, so toolbars, hostBars,
 * controlsOnHostBars, addedBars and _listControls together hold everything created.
 * OnBeginShutdown reads those collections to save toolbar positions, and OnDisconnection reads
 * them to delete everything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AutoMacro.Utils;
using Microsoft.Office.Core;
using MyCompany.Interop.Extensibility;
using MyCompany.Interop.VBAExtensibility;
using Excel = Microsoft.Office.Interop.Excel;

namespace AutoMacro
{
    /// <summary>
    /// The add-in's start and end: the VBE calls IDTExtensibility2, the add-in keeps the VBE and the
    /// host application, builds its menus and toolbars, and removes them again on disconnection.
    /// </summary>
    [ComVisible(true)]
    [Guid("20638EF1-9FCB-4BCF-9FDE-200255394785")]
    [ProgId("AutoMacro.Connect")]
    public partial class Connect
    {
        /// <summary>
        /// Set from the Application argument of OnConnection; every bar and control the add-in
        /// creates goes through its CommandBars collection.
        /// </summary>
        public VBE VBE;
        /// <summary>
        /// Null when AddInInst is not an AddIn, because of the as cast.
        /// </summary>
        public AddIn addInInstance;
        /// <summary>
        /// Non-null only when a document module of the active project exposes an Excel application
        /// object; it stays null for Word, Access and PowerPoint projects.
        /// </summary>
        public Excel.Application ExcelApp;
        /// <summary>
        /// Starts as Excel and is overwritten by GetHostApplication, which also falls back to Excel
        /// for any host name it does not recognise.
        /// </summary>
        public ApplicationType MainAppType { get; private set; } = ApplicationType.Excel;

        public string CultureName { get; set; }
        public string CultureName2 { get; set; }
        public Enum_Language Language { get; set; }

        public bool bActivated;
        public bool bBonusUnlocked;
        private bool bCanRunTimerdu = true;
        private bool bReCheckLSCode;
        /// <summary>
        /// Created and started in Start with a 1000 ms interval; a Windows Forms timer raises Tick
        /// on the UI thread. OnDisconnection stops and disposes it.
        /// </summary>
        private System.Windows.Forms.Timer timerdu;
        private MenuOptions menuOptions;
        /// <summary>Created on the UI thread at start; work from other threads is posted through it.</summary>
        private Control uiInvoker;
        /// <summary>
        /// Set at the top of Start, so a second call to Start does nothing, and cleared at the top
        /// of OnDisconnection, so cleanup runs once per successful start.
        /// </summary>
        private bool bStarted;

        /// <summary>
        /// AddToolbar also stores each of these bars in the toolbars dictionary, and shutdown and
        /// disconnection iterate that dictionary rather than these fields.
        /// </summary>
        internal CommandBar _toolbar1_CodeLibraryBasic_Beginner, _toolbar2_CodeLibraryBasic_Developer, _toolbar3_CodeBuilders, _toolbar4_Tools,
            _toolbar5_CustomCode, _toolbar6_ClipboardHistory, _toolbar7_Loops, _toolbar8_Github;

        /// <summary>
        /// All are made by AddPopup; the submenus from Checks to SelectGoTo on the second toolbar
        /// are created hidden.
        /// </summary>
        internal CommandBarPopup _menuAutoMacro, _menuUI, _popupLanguage, _popupREvent,
            _subMenuApplication, _subMenuIfs, _subMenuForsLoops, _subMenuFunctions, _subMenuEvents, _subMenuExport, _subMenuEmailSend,
            _subMenuEmailHandling, _subMenuMsgBoxes, _subMenuUtility, _subMenuTxt, _subMenuDate_Time, _subMenuFiles, _subMenuArrays,
            _subMenuTables, _subMenuChecks, _subMenuDatabase, _subMenuForms, _subMenuImportExport, _subMenuRecordSets, _subMenuReports,
            _subMenuSQLQueries, _subMenuLoops, _subMenuPPTfxs, _subMenuPresentations, _subMenuSlides, _subMenuBookmarks, _subMenuDocument,
            _subMenuFont, _subMenuInsert, _subMenuParagraph, _subMenuSelectGoTo, _subMenuObjects, _subMenuSettings, _subMenuObjectsB,
            _subMenuSettingsB;

        /// <summary>
        /// Created through AddControl directly, because AddButton and AddPopup only make buttons
        /// and popups.
        /// </summary>
        internal CommandBarComboBox _cbxClipboardHistory;

        /// <summary>
        /// A button created without a click argument gets no Click handler from AddButton;
        /// Activate, Chat and Setting are wired at the end of CreateCommandBars instead.
        /// </summary>
        internal CommandBarButton _buttonActivate, _buttonAddCustomFolder, _buttonEditCustom, _buttonProcedure, _buttonCopyAndPaste,
            _buttonLoops, _buttonFormat, _buttonArray, _buttonFileWzd, _buttonClassBuilder, _buttonPropertyBuilder, _buttonMessageBox,
            _buttonInputBox, _buttonSelectBox, _buttonUserFormBuilder, _buttonSelectFileBox, _buttonSelectFilesBox, _buttonSelectFolderBox,
            _buttonSaveAsDialogBox, _buttonIE, _buttonGithub, _buttonPasteFromClipboardHistory, _buttonClipboardHistoryClear,
            _buttonPreviewClipboard, _buttonComment, _buttonLineNumbers, _buttonSortCode, _buttonAutoIndent, _buttonRemoveExcessLineBreaks,
            _buttonRemoveExcessLineBreaksForAllCodeModules, _buttonImportFiles, _buttonExportFiles, _buttonTutorial, _buttonSetting,
            _buttonHelp, _buttonSaleOff, _buttonBack, _buttonForward, _buttonToggleBookmark, _buttonNextBookmark, _buttonCloseAllWindows,
            _buttonCloseAllWindowsExceptActive, _buttonChat, _buttonTest, _buttonSuperFindTB, _buttonSuperProjectExplorerTB,
            _buttonRComment, _buttonRUnComment, _buttonRAutoIndent, _buttonRRemoveExcessLineBreaks, _buttonRFindAll, _buttonRClearImmediate,
            _buttonR_AI_Generate, _buttonR_AI_Explain, _buttonR_AI_Comment, _buttonRCopySpecial0, _buttonRCopySpecial1, _buttonRCopySpecial2,
            _buttonRPasteSpecial0, _buttonRPasteSpecial1, _buttonRPasteSpecial2, _buttonRImportFiles0, _buttonRImportFiles1,
            _buttonRExportFiles0, _buttonRExportFiles1,
            _buttonEnglish, _buttonGerman, _buttonFrench, _buttonSpanish, _buttonPortuguese, _buttonJapanese, _buttonKorean;

        /// <summary>
        /// AddControl appends every control it makes, on add-in toolbars and host bars alike;
        /// OnDisconnection clears the list after the deletions.
        /// </summary>
        internal List<CommandBarControl> _listControls = new List<CommandBarControl>();
        internal List<int> _listIndexOfAdditionalCtrl = new List<int>();
        internal List<CommandBarControl> _listAddCode = new List<CommandBarControl>();
        internal List<CommandBarControl> _listDeleteCode = new List<CommandBarControl>();
        internal List<CommandBarControl> _listAddFolder = new List<CommandBarControl>();

        /// <summary>
        /// Keyed by Toolbar value, and AddToolbar assigns through the indexer, so adding a second
        /// bar under the same key replaces the earlier entry.
        /// </summary>
        private readonly Dictionary<Toolbar, CommandBar> toolbars = new Dictionary<Toolbar, CommandBar>();
        /// <summary>The host's command bars the add-in adds to, and the controls it put there.</summary>
        private readonly List<CommandBar> hostBars = new List<CommandBar>();
        /// <summary>
        /// Filled by AddControl for controls whose Parent is one of hostBars. They are deleted one
        /// by one because the host's own bars must remain after disconnection.
        /// </summary>
        private readonly List<CommandBarControl> controlsOnHostBars = new List<CommandBarControl>();
        /// <summary>Command bars the add-in made for a host that lacks them.</summary>
        private readonly List<CommandBar> addedBars = new List<CommandBar>();

        /// <summary>
        /// When the mode is startup, building the UI waits for OnStartupComplete; for any other
        /// connect mode it happens here.
        /// </summary>
        public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            // The direct cast throws if Application is not the VBE.
            VBE = (VBE)Application;
            addInInstance = AddInInst as AddIn;
            LogFile.TraceInit();
            // Runs before Start, so MainAppType and ExcelApp are set before the menus are built
            // and refreshed.
            GetHostApplication();
            if (ConnectMode != ext_ConnectMode.ext_cm_Startup)
            {
                Start();
            }
        }

        /// <summary>
        /// Start's bStarted check makes this harmless if Start already ran from OnConnection.
        /// </summary>
        public void OnStartupComplete(ref Array custom)
        {
            Start();
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        /// <summary>Stores where the user left each toolbar, for the next start.</summary>
        public void OnBeginShutdown(ref Array custom)
        {
            // Saves row index and left offset per toolbar through SetTBPosition; AddToolbar reads
            // them back with GetTBPos on the next start. If Start never ran, the dictionary is
            // empty and nothing is written.
            foreach (KeyValuePair<Toolbar, CommandBar> tb in toolbars)
            {
                ToolbarPosition.SetTBPosition(tb.Key, tb.Value.RowIndex, tb.Value.Left);
            }
        }

        /// <summary>Removes everything the start created.</summary>
        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
            // Without a completed Start, timerdu and uiInvoker were never created, so the method
            // returns before touching them.
            if (!bStarted) return;
            // Cleared first, so a repeated disconnection returns at the check above.
            bStarted = false;
            timerdu.Stop();
            timerdu.Dispose();
            // Controls on the VBE's own bars are removed individually; the bars themselves are
            // left in place.
            foreach (CommandBarControl ctrl in controlsOnHostBars)
            {
                ctrl.Delete(true);
            }
            // Add-in toolbars, and bars HostBar had to create, are deleted whole, which takes
            // their controls with them.
            foreach (CommandBar bar in toolbars.Values.Concat(addedBars))
            {
                bar.Delete();
            }
            // Emptied after the deletions, so a later Start begins with empty tracking collections
            // and does not delete stale controls.
            controlsOnHostBars.Clear();
            hostBars.Clear();
            addedBars.Clear();
            toolbars.Clear();
            _listControls.Clear();
            ReleaseVBE_COMs();
            DisposeToolForms();
            // Any of these dialog fields can be null; the ?. operator skips those.
            foreach (Form form in new Form[] { dlgCustomProc, dlgCopyAndPaste, dlgFile, dlgProcedure, dlgClassBuilder, dlgFormat, dlgLoop, dlgMsgboxBuilder })
            {
                form?.Dispose();
            }
            uiInvoker.Dispose();
            // Runs last, once the lists are cleared and the forms disposed, so the objects they
            // held are unreferenced when collection runs.
            GC_Collect();
        }

        /// <summary>
        /// CreateCommandBars runs before ResetStrings and RefreshButtons, so every control field is
        /// already assigned when they run.
        /// </summary>
        private void Start()
        {
            if (bStarted) return;
            bStarted = true;

            // CreateControl creates the control's handle now, on the thread running Start, which
            // ties later Invoke calls to that thread.
            uiInvoker = new Control();
            uiInvoker.CreateControl();

            CreateCommandBars();
            SetCultureName(RegEdit.GetCultureName());

            timerdu = new System.Windows.Forms.Timer { Interval = 1000 };
            timerdu.Tick += Timerdu_Tick;
            timerdu.Start();
            ValidateActivation();

            ResetStrings();
            RefreshButtons();
        }

        /// <summary>
        /// The host application is reached through a document module of the active project, as the
        /// VBE offers no direct link to it.
        /// </summary>
        private void GetHostApplication()
        {
            // Takes the first document module found; its Application property is the host's object
            // model. If there is none, app stays null and the project file's extension decides.
            object app = null;
            foreach (VBComponent component in VBE.ActiveVBProject.VBComponents)
            {
                if (component.Type == vbext_ComponentType.vbext_ct_Document)
                {
                    app = component.Properties.Item("Application").Object;
                    break;
                }
            }
            ExcelApp = app as Excel.Application;
            // dynamic late-binds Name, so one line serves any host's application object; with no
            // app, the name starts empty.
            string strName = app == null ? "" : (string)((dynamic)app).Name;
            // Access and PowerPoint projects have no document module: their project's file tells.
            if (app == null)
            {
                // ToLower makes the test case-insensitive. Example: "Db.ACCDB" gives ".accdb", so
                // "Access"; "deck.pptm" matches ".pp" and "deck.potx" matches ".pot", so
                // "PowerPoint". Any other extension leaves strName empty, which ends as Excel
                // below.
                string strExt = Path.GetExtension(VBE.ActiveVBProject.FileName).ToLower();
                if (strExt == ".accdb" || strExt == ".accda" || strExt == ".mdb") strName = "Access";
                else if (strExt.StartsWith(".pp") || strExt.StartsWith(".pot")) strName = "PowerPoint";
            }
            // Contains rather than equality, so a longer name such as "Microsoft Word" matches. An
            // empty or unknown name matches none and Excel is chosen.
            if (strName.Contains("Word")) MainAppType = ApplicationType.Word;
            else if (strName.Contains("Access")) MainAppType = ApplicationType.Access;
            else if (strName.Contains("PowerPoint")) MainAppType = ApplicationType.PowerPoint;
            else MainAppType = ApplicationType.Excel;
        }

        /// <summary>
        /// Builds, in order, the AutoMacro popup on the VBE menu bar, eight add-in toolbars, and
        /// entries on the Code Window, Project Window and Immediate Window menus. Every control
        /// gets the Tag "AutoMacro." plus its tag argument, set by AddControl.
        /// </summary>
        private void CreateCommandBars()
        {
            // HostBar registers the menu bar in hostBars, so the AutoMacro popup lands in
            // controlsOnHostBars and is deleted on its own at disconnection.
            CommandBar menuBar = HostBar("Menu Bar");
            // The ampersand in the caption set next marks M as the menu's access key.
            _menuAutoMacro = AddPopup(menuBar.Controls, "AutoMacro", true, true);
            _menuAutoMacro.Caption = "Auto&Macro";
            _buttonActivate = AddButton(_menuAutoMacro.Controls, "Activate");
            // Must exist before the AddFlag calls, which all add into its Controls.
            _popupLanguage = AddPopup(_menuAutoMacro.Controls, "Language");
            // For example, "English" becomes the tag "AutoMacro.LangEnglish" with caption
            // "English" and an icon-and-caption style.
            _buttonEnglish = AddFlag("English", _buttonLangEnglish_Click);
            _buttonGerman = AddFlag("Deutsch", _buttonLangGerman_Click);
            _buttonFrench = AddFlag("Français", _buttonLangFrench_Click);
            _buttonSpanish = AddFlag("Español", _buttonLangSpanish_Click);
            _buttonPortuguese = AddFlag("Português", _buttonLangPortuguese_Click);
            _buttonJapanese = AddFlag("日本語", _buttonLangJapanese_Click);
            _buttonKorean = AddFlag("한국어", _buttonLangKorean_Click);
            // A true bBeginGroup draws a separator before the control.
            _buttonChat = AddButton(_menuAutoMacro.Controls, "Chat", true);
            _buttonChat.Caption = "AI Chat";
            _menuUI = AddPopup(_menuAutoMacro.Controls, "UI");
            _menuUI.Caption = "UI";
            _buttonSuperProjectExplorerTB = AddButton(_menuUI.Controls, "SuperProjectExplorer");
            _buttonSuperProjectExplorerTB.Caption = "Super Project Explorer";
            _buttonSuperFindTB = AddButton(_menuUI.Controls, "SuperFind");
            _buttonSuperFindTB.Caption = "Super Find";
            _buttonSetting = AddButton(_menuAutoMacro.Controls, "Setting", true);
            _buttonTutorial = AddButton(_menuAutoMacro.Controls, "Tutorial");
            _buttonHelp = AddButton(_menuAutoMacro.Controls, "Help");
            _buttonSaleOff = AddButton(_menuAutoMacro.Controls, "SaleOff");
            _buttonTest = AddButton(_menuAutoMacro.Controls, "Test", true);
            _buttonTest.Caption = "Test";

            // AddToolbar restores the saved position of each toolbar before showing it.
            _toolbar1_CodeLibraryBasic_Beginner = AddToolbar(Toolbar.CodeLibraryBasic_Beginner, "AutoMacro - Code Library (Basic)");
            CommandBarControls ctrls = _toolbar1_CodeLibraryBasic_Beginner.Controls;
            // ctrls is reused for each bar's Controls collection in turn.
            _subMenuApplication = AddPopup(ctrls, "Application");
            _subMenuIfs = AddPopup(ctrls, "Ifs");
            _subMenuForsLoops = AddPopup(ctrls, "ForsLoops");
            _subMenuMsgBoxes = AddPopup(ctrls, "MsgBoxes");
            _subMenuTxt = AddPopup(ctrls, "Text");
            _subMenuDate_Time = AddPopup(ctrls, "DateTime");
            _subMenuFiles = AddPopup(ctrls, "Files");
            _subMenuFunctions = AddPopup(ctrls, "Functions");
            _subMenuEvents = AddPopup(ctrls, "Events");
            _subMenuArrays = AddPopup(ctrls, "Arrays");
            _subMenuTables = AddPopup(ctrls, "Tables");
            _subMenuObjectsB = AddPopup(ctrls, "ObjectsB");
            _subMenuSettingsB = AddPopup(ctrls, "SettingsB");

            _toolbar2_CodeLibraryBasic_Developer = AddToolbar(Toolbar.CodeLibraryBasic_Developer, "AutoMacro - Code Library");
            ctrls = _toolbar2_CodeLibraryBasic_Developer.Controls;
            _subMenuUtility = AddPopup(ctrls, "Utility");
            _subMenuExport = AddPopup(ctrls, "Export");
            _subMenuEmailSend = AddPopup(ctrls, "EmailSend");
            _subMenuEmailHandling = AddPopup(ctrls, "EmailHandling");
            _subMenuObjects = AddPopup(ctrls, "Objects");
            _subMenuSettings = AddPopup(ctrls, "Settings");
            // The libraries of Access, PowerPoint and Word; RefreshButtons shows them in those hosts.
            _subMenuChecks = AddPopup(ctrls, "Checks", false);
            _subMenuDatabase = AddPopup(ctrls, "Database", false);
            _subMenuForms = AddPopup(ctrls, "Forms", false);
            _subMenuImportExport = AddPopup(ctrls, "ImportExport", false);
            _subMenuRecordSets = AddPopup(ctrls, "RecordSets", false);
            _subMenuReports = AddPopup(ctrls, "Reports", false);
            _subMenuSQLQueries = AddPopup(ctrls, "SQLQueries", false);
            _subMenuLoops = AddPopup(ctrls, "Loops", false);
            _subMenuPPTfxs = AddPopup(ctrls, "PPTfxs", false);
            _subMenuPresentations = AddPopup(ctrls, "Presentations", false);
            _subMenuSlides = AddPopup(ctrls, "Slides", false);
            _subMenuBookmarks = AddPopup(ctrls, "Bookmarks", false);
            _subMenuDocument = AddPopup(ctrls, "Document", false);
            _subMenuFont = AddPopup(ctrls, "Font", false);
            _subMenuInsert = AddPopup(ctrls, "Insert", false);
            _subMenuParagraph = AddPopup(ctrls, "Paragraph", false);
            _subMenuSelectGoTo = AddPopup(ctrls, "SelectGoTo", false);

            _toolbar3_CodeBuilders = AddToolbar(Toolbar.CodeBuilders, "AutoMacro - Code Builders");
            ctrls = _toolbar3_CodeBuilders.Controls;
            _buttonProcedure = AddButton(ctrls, "Procedure", false, _buttonProcedure_Click);
            _buttonLoops = AddButton(ctrls, "Loops", false, _buttonLoops_Click);
            _buttonCopyAndPaste = AddButton(ctrls, "CopyAndPaste", false, _buttonCopyAndPaste_Click);
            _buttonMessageBox = AddButton(ctrls, "MessageBox", true, _buttonMessageBox_Click);
            _buttonInputBox = AddButton(ctrls, "InputBox", false, _buttonInputBox_Click);
            _buttonSelectBox = AddButton(ctrls, "SelectBox", false, _buttonSelectBox_Click);
            _buttonSelectFileBox = AddButton(ctrls, "SelectFileBox", false, _buttonSelectFileBox_Click);
            _buttonSelectFilesBox = AddButton(ctrls, "SelectFilesBox", false, _buttonSelectFilesBox_Click);
            _buttonSelectFolderBox = AddButton(ctrls, "SelectFolderBox", false, _buttonSelectFolderBox_Click);
            _buttonSaveAsDialogBox = AddButton(ctrls, "SaveAsDialogBox", false, _buttonSaveAsDialogBox_Click);
            _buttonFormat = AddButton(ctrls, "Format", true, _buttonFormat_Click);
            _buttonArray = AddButton(ctrls, "Array", false, _buttonArray_Click);
            _buttonFileWzd = AddButton(ctrls, "FileWzd", false, _buttonFileWzd_Click);
            _buttonClassBuilder = AddButton(ctrls, "ClassBuilder", false, _buttonClassBuilder_Click);
            // PropertyBuilder and UserFormBuilder receive no click handler here.
            _buttonPropertyBuilder = AddButton(ctrls, "PropertyBuilder");
            _buttonUserFormBuilder = AddButton(ctrls, "UserFormBuilder");
            _buttonIE = AddButton(ctrls, "IE", true, _buttonIE_Click);

            _toolbar4_Tools = AddToolbar(Toolbar.Tools, "AutoMacro - Tools");
            ctrls = _toolbar4_Tools.Controls;
            _buttonComment = AddButton(ctrls, "Comment");
            _buttonLineNumbers = AddButton(ctrls, "LineNumbers");
            _buttonSortCode = AddButton(ctrls, "SortCode");
            _buttonAutoIndent = AddButton(ctrls, "AutoIndent");
            _buttonRemoveExcessLineBreaks = AddButton(ctrls, "RemoveExcessLineBreaks");
            _buttonRemoveExcessLineBreaksForAllCodeModules = AddButton(ctrls, "RemoveExcessLineBreaksForAll");
            _buttonImportFiles = AddButton(ctrls, "ImportFiles", true);
            _buttonExportFiles = AddButton(ctrls, "ExportFiles");
            _buttonBack = AddButton(ctrls, "Back", true);
            _buttonForward = AddButton(ctrls, "Forward");
            _buttonToggleBookmark = AddButton(ctrls, "ToggleBookmark");
            _buttonNextBookmark = AddButton(ctrls, "NextBookmark");
            _buttonCloseAllWindows = AddButton(ctrls, "CloseAllWindows", true);
            _buttonCloseAllWindowsExceptActive = AddButton(ctrls, "CloseAllWindowsExceptActive");

            _toolbar5_CustomCode = AddToolbar(Toolbar.CustomCode, "AutoMacro - Custom Code");
            ctrls = _toolbar5_CustomCode.Controls;
            _buttonAddCustomFolder = AddButton(ctrls, "AddCustomFolder");
            _buttonEditCustom = AddButton(ctrls, "EditCustom");

            _toolbar6_ClipboardHistory = AddToolbar(Toolbar.ClipboardHistory, "AutoMacro - Clipboard History");
            ctrls = _toolbar6_ClipboardHistory.Controls;
            // AddControl returns a plain CommandBarControl; the cast gives the combo box interface
            // of the msoControlComboBox control.
            _cbxClipboardHistory = (CommandBarComboBox)AddControl(ctrls, MsoControlType.msoControlComboBox, "ClipboardHistory");
            _buttonPasteFromClipboardHistory = AddButton(ctrls, "PasteFromClipboardHistory");
            _buttonClipboardHistoryClear = AddButton(ctrls, "ClipboardHistoryClear");
            _buttonPreviewClipboard = AddButton(ctrls, "PreviewClipboard", true, _buttonPreviewClipboard_Click);

            _toolbar7_Loops = AddToolbar(Toolbar.Loops, "AutoMacro - Loops");
            // All five preset buttons share _newCustomButton_Click and differ only by Tag and
            // Caption. AddControl first sets the Tag to "AutoMacro.lp-sheets-hide-selectonce", for
            // example, and the assignment below replaces it with the bare id.
            foreach (string[] preset in LoopPresets)
            {
                CommandBarButton btn = AddButton(_toolbar7_Loops.Controls, preset[0], false, _newCustomButton_Click);
                btn.Tag = preset[0];
                btn.Caption = preset[1];
            }

            _toolbar8_Github = AddToolbar(Toolbar.Github, "AutoMacro - Github");
            _buttonGithub = AddButton(_toolbar8_Github.Controls, "Github", false, _buttonGithub_Click);

            // The right-click menus of the code window, the project window and the immediate window.
            ctrls = HostBar("Code Window").Controls;
            // Each of the three context menus is found by HostBar, so their new entries are
            // tracked as controls on host bars.
            _buttonRComment = AddButton(ctrls, "RComment", true);
            _buttonRUnComment = AddButton(ctrls, "RUnComment");
            _buttonRAutoIndent = AddButton(ctrls, "RAutoIndent");
            _buttonRRemoveExcessLineBreaks = AddButton(ctrls, "RRemoveExcessLineBreaks");
            _buttonRFindAll = AddButton(ctrls, "RFindAll");
            // The three AI entries start a new group and each has its own click handler.
            _buttonR_AI_Generate = AddButton(ctrls, "R_AI_Generate", true, _buttonR_AI_Generate_Click);
            _buttonR_AI_Explain = AddButton(ctrls, "R_AI_Explain", false, _buttonR_AI_Explain_Click);
            _buttonR_AI_Comment = AddButton(ctrls, "R_AI_Comment", false, _buttonR_AI_Comment_Click);
            // A visible popup on the code window menu, starting its own group.
            _popupREvent = AddPopup(ctrls, "REvent", true, true);
            _buttonRCopySpecial0 = AddButton(ctrls, "RCopySpecial0", true);
            _buttonRPasteSpecial0 = AddButton(ctrls, "RPasteSpecial0");

            // The project window menu gets import, export and the copy and paste pair for index 1.
            ctrls = HostBar("Project Window").Controls;
            _buttonRImportFiles0 = AddButton(ctrls, "RImportFiles0", true);
            _buttonRExportFiles0 = AddButton(ctrls, "RExportFiles0");
            _buttonRCopySpecial1 = AddButton(ctrls, "RCopySpecial1", true);
            _buttonRPasteSpecial1 = AddButton(ctrls, "RPasteSpecial1");

            // The immediate window menu uses index 1 for import and export but index 2 for copy
            // and paste.
            ctrls = HostBar("Immediate Window").Controls;
            _buttonRClearImmediate = AddButton(ctrls, "RClearImmediate", true);
            _buttonRImportFiles1 = AddButton(ctrls, "RImportFiles1", true);
            _buttonRExportFiles1 = AddButton(ctrls, "RExportFiles1");
            _buttonRCopySpecial2 = AddButton(ctrls, "RCopySpecial2", true);
            _buttonRPasteSpecial2 = AddButton(ctrls, "RPasteSpecial2");
            // Both export entries share one resource caption; the Code Window menu has no export
            // entry.
            _buttonRExportFiles0.Caption = _buttonRExportFiles1.Caption = Properties.Resources.Export_Files;

            // Wired after creation instead of through AddButton's click argument; either way each
            // handler is attached once.
            _buttonActivate.Click += _buttonActivate_Click;
            _buttonChat.Click += _buttonChat_Click;
            _buttonSetting.Click += _buttonSetting_Click;
        }

        /// <summary>The preset loops of the Loops toolbar: the button's id and its caption.</summary>
        private static readonly string[][] LoopPresets =
        {
            new[] { "lp-cells-highlight-value", "Highlight Cells" },
            new[] { "lp-cells-rowdelete_loop-value", "Delete Rows" },
            new[] { "lp-sheets-hide-selectonce", "Hide Sheets" },
            new[] { "lp-sheets-unhide-allsheets", "Unhide Sheets" },
            new[] { "lp-workbooks-save-allworkbook", "Save Workbooks" },
        };

        /// <summary>
        /// MenuBar false and Temporary true; msoBarTop docks the new bar at the top.
        /// </summary>
        private CommandBar AddToolbar(Toolbar tb, string strName)
        {
            CommandBar bar = VBE.CommandBars.Add(strName, MsoBarPosition.msoBarTop, false, true);
            TBPos pos = ToolbarPosition.GetTBPos(tb);
            // A negative stored RowIndex leaves the bar where the host places it; otherwise row
            // and left offset are restored before the bar becomes visible.
            if (pos.RowIndex >= 0)
            {
                bar.RowIndex = pos.RowIndex;
                bar.Left = pos.Left;
            }
            bar.Visible = true;
            toolbars[tb] = bar;
            return bar;
        }

        /// <summary>A command bar of the host, found by name, or made when this host lacks it.</summary>
        private CommandBar HostBar(string strName)
        {
            // Linear search by Name in which the first match wins. Found bars go into hostBars, so
            // AddControl treats their new controls as ones to delete individually.
            foreach (CommandBar bar in VBE.CommandBars)
            {
                if (bar.Name == strName)
                {
                    hostBars.Add(bar);
                    return bar;
                }
            }
            // A bar this VBE lacks is made as a temporary popup bar and tracked in addedBars, not
            // hostBars, so disconnection deletes the whole bar.
            CommandBar newBar = VBE.CommandBars.Add(strName, MsoBarPosition.msoBarPopup, false, true);
            addedBars.Add(newBar);
            return newBar;
        }

        private CommandBarControl AddControl(CommandBarControls ctrls, MsoControlType type, string strTag, bool bBeginGroup = false)
        {
            // Type.Missing leaves Id, Parameter and Before at their defaults, so the control is
            // appended at the end; the final true makes it temporary.
            CommandBarControl ctrl = ctrls.Add(type, Type.Missing, Type.Missing, Type.Missing, true);
            // Every tag gets this prefix; for example, "Help" becomes "AutoMacro.Help".
            ctrl.Tag = "AutoMacro." + strTag;
            ctrl.BeginGroup = bBeginGroup;
            // Parent is the bar the control was added to; only bars registered by HostBar make the
            // control a host-bar control.
            if (hostBars.Contains(ctrl.Parent))
            {
                controlsOnHostBars.Add(ctrl);
            }
            _listControls.Add(ctrl);
            return ctrl;
        }

        private CommandBarButton AddButton(CommandBarControls ctrls, string strTag, bool bBeginGroup = false,
            _CommandBarButtonEvents_ClickEventHandler click = null)
        {
            // Caption-only style, so these buttons show text and no icon; AddFlag switches its
            // buttons to icon and caption.
            CommandBarButton btn = (CommandBarButton)AddControl(ctrls, MsoControlType.msoControlButton, strTag, bBeginGroup);
            btn.Style = MsoButtonStyle.msoButtonCaption;
            // With no handler passed, the button raises Click to no subscriber from here.
            if (click != null)
            {
                btn.Click += click;
            }
            return btn;
        }

        /// <summary>
        /// bVisible defaults to true; the host-specific library submenus pass false and start
        /// hidden.
        /// </summary>
        private CommandBarPopup AddPopup(CommandBarControls ctrls, string strTag, bool bVisible = true, bool bBeginGroup = false)
        {
            CommandBarPopup popup = (CommandBarPopup)AddControl(ctrls, MsoControlType.msoControlPopup, strTag, bBeginGroup);
            popup.Visible = bVisible;
            return popup;
        }

        private CommandBarButton AddFlag(string strCaption, _CommandBarButtonEvents_ClickEventHandler click)
        {
            // The tag is "Lang" plus the caption, so each language button's tag follows from its
            // displayed name.
            CommandBarButton btn = AddButton(_popupLanguage.Controls, "Lang" + strCaption, false, click);
            btn.Style = MsoButtonStyle.msoButtonIconAndCaption;
            btn.Caption = strCaption;
            return btn;
        }

        #region Command bar helpers

        /// <summary>Controls that this host did not get stay null, so they are skipped.</summary>
        private void SetControlCaptionAndDescription(CommandBarControl ctrl, string caption, string description)
        {
            if (ctrl == null) return;
            ctrl.Caption = caption;
            ctrl.DescriptionText = description;
            // The tooltip falls back to the caption when the description is empty, and ampersands
            // are stripped so access-key markers do not show. Example: caption "Auto&Macro" with
            // description "" gives the tooltip "AutoMacro".
            ctrl.TooltipText = (description == "" ? caption : description).Replace("&", "");
        }

        private void ShowCommandBarControl(CommandBarControl ctrl, bool visible)
        {
            if (ctrl == null) return;
            ctrl.Visible = visible;
        }

        /// <summary>Shown when the user keeps the item and the licence tier reaches the item's tier.</summary>
        private void ShowCommandBarControl(CommandBarControl ctrl, SH_MenuItem item)
        {
            ShowCommandBarControl(ctrl, IsMenuItemShown(item));
        }

        private void ShowCommandBarControl(CommandBarControl ctrl, Tiers minTier)
        {
            // Compares the enums' integer values. For example, if CurrentTier is 2 and minTier is
            // 1, the control is shown; with the values swapped, it is hidden.
            ShowCommandBarControl(ctrl, (int)LicenseInfo.CurrentTier >= (int)minTier);
        }

        private void ShowToolBar(CommandBar bar, SH_MenuItem item)
        {
            // A null bar is skipped, the same way the control helpers skip null controls.
            if (bar == null) return;
            bool bShown = IsMenuItemShown(item);
            // Enabled and Visible both follow the one result, so a hidden toolbar is also
            // disabled.
            bar.Enabled = bShown;
            bar.Visible = bShown;
        }

        private bool IsMenuItemShown(SH_MenuItem item)
        {
            // Both must hold: the user's menu option keeps the item visible, and the current tier
            // is at least the tier menuOptions gives for it.
            return menuOptions.GetVisible(item) && (int)LicenseInfo.CurrentTier >= (int)menuOptions.GetTier(item);
        }

        /// <summary>
        /// Recaption the menus generated from the code library, its folders and the user's custom
        /// code. This build generates none (the library's snippets are not part of it): the fixed
        /// submenus and the _list* items are recaptioned by ResetCommandBarControls.
        /// </summary>
        private void ResetSubMenus()
        {
        }

        private void ResetRecurceMenus()
        {
        }

        private void ResetNewCustomMenus()
        {
        }

        #endregion Command bar helpers

        /// <summary>Lets the runtime release the host objects that are no longer referenced.</summary>
        private void GC_Collect()
        {
            // WaitForPendingFinalizers blocks until the finalizers queued by this collection have
            // run, and that is when unreferenced COM wrappers release their objects.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
