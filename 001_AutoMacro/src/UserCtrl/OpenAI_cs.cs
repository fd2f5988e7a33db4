/*
 * Hosts the AI coding pane of the VBA editor add-in: a toolbar, a title strip and one content
 * panel that shows a chat, code generator, explainer, commenter or fixer view. A pane built
 * directly or completed through SetConnect runs InitForm, which creates the controls, checks the
 * separate AI licence, shows the chat view, applies localized text, positions a floating pane and
 * asks the add-in object to install its hooks. Toolbar clicks and the editor's right-click entry
 * points both create a view on first use, pass it the current activation flag and swap it into the
 * content panel. When docked as a tool window, a message hook on the parent window's thread
 * resizes the pane to fill its parent. A close request hides the pane instead of closing it, so
 * the views and their state survive until it is shown again.
 */
using OpenAI_API;
using OpenAI_API.Chat;
using OpenAI_API.Completions;
using System.Diagnostics;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Vbe.Interop;
using System.IO;
using System.Runtime.InteropServices;
using AutoMacro.Utils;

using Microsoft.Office.Interop.Access;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Outlook;

namespace AutoMacro.UserCtrl

{
    /// <summary>
    /// Fixed COM identity: the Guid is the class id and the ProgId is the name a host passes to
    /// create the control. Changing either means clients created against the old values no longer
    /// find this class until it is registered again. ComVisible exposes the public members to COM
    /// callers.
    /// </summary>
    [Guid("A95A1BB4-AC59-40A4-B17B-CB400FB9AFAE")]
    [ProgId("AutoMacro.UserCtrl.OpenAI_cs")]
    [ComVisible(true)]

    public class OpenAI_cs : UserControl, ISupportInitialize

    {

        /// <summary>
        /// Static, so every instance shares one hook handle. A HookStart on a second instance
        /// overwrites it, and UnHook then releases only the most recently installed hook. HookProc
        /// also reads it when forwarding each message to the next hook in the chain.
        /// </summary>
        public static IntPtr hHook;
        /// <summary>
        /// The add-in object, assigned by the two-argument constructor or by SetConnect. InitForm
        /// and Verify_AI_Activation dereference it, so it must be set before InitForm runs.
        /// Verify_AI_Activation writes the resolved AI status back into it.
        /// </summary>
        public Connect connectAI;
        /// <summary>
        /// Holds the delegate handed to SetWindowsHookEx. Native code keeps only a function
        /// pointer, so without this field the garbage collector could reclaim the delegate while
        /// the hook is still installed.
        /// </summary>
        private Utils.API.HookProc hookProcedure;

        /// <summary>
        /// The views are created lazily on first use and then reused. Each keeps its own state
        /// while another view is on screen, and any view still null is skipped by
        /// InitializeLanguage.
        /// </summary>
        private ChatView chatView;
        private GenerateCodeView generateCodeView;
        private ExplainView explainView;
        private CommentView commentView;
        private aiCodeFixer fixView;

        private bool bClose;

        private bool bChatStarted = false;
        private bool bChatStarted_Gen = false;

        /// <summary>
        /// Becomes true only when Verify_AI_Activation finds a valid licence. Each view receives it
        /// through CheckActivation whenever that view is shown.
        /// </summary>
        public bool bActivated = false;

        /// <summary>
        /// Set by the constructor argument or forced true by SetConnect. When false, InitForm calls
        /// RefreshForm to place the pane against a screen edge. When true, the hook-driven sizing
        /// in HookProc fits the pane to its parent instead.
        /// </summary>
        private bool bToolWindow;



        /// <summary>
        /// WM_VSCROLL with SB_TOP in wParam asks a window to scroll its content to the very top.
        /// ScrollToTop sends exactly this pair.
        /// </summary>
        const int WM_VSCROLL = 0x115;
        const int SB_TOP = 6;

        private Telerik.WinControls.Themes.Office2019LightTheme office2019LightTheme1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement2;
        private Panel panel;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        /// <summary>
        /// Header text for the active view; each view switch writes its fixed title here, starting
        /// from the designer's "Chat".
        /// </summary>
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        /// <summary>
        /// The single host for the active view. ShowUserControl empties it and docks the chosen
        /// view to fill it.
        /// </summary>
        private Panel panel2;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement2;
        private Telerik.WinControls.UI.RadButton cmdChatBtn;
        private Telerik.WinControls.UI.RadPanel pnlButtons;
        private Telerik.WinControls.UI.RadPanel pnlTitle;
        private Telerik.WinControls.UI.RadButton cmdSettingsBtn;
        private Telerik.WinControls.UI.RadButton cmdExplainCodeBtn;
        private Telerik.WinControls.UI.RadButton cmdCommentCodeBtn;
        private Telerik.WinControls.UI.RadButton cmdGenerateCodeBtn;
        /// <summary>
        /// Hidden by the designer; when made visible, its click handler opens the feedback page
        /// through Helper.GotoURL.
        /// </summary>
        private Telerik.WinControls.UI.RadButton radButton1;
        /// <summary>
        /// Hidden by InitForm when the add-in reports bDisableFix. The Fix_RightClick path can
        /// still open the fixer view.
        /// </summary>
        private Telerik.WinControls.UI.RadButton cmdbtnFixer;


        /// <summary>
        /// Win32 SendMessage, used by ScrollToTop to post the scroll command straight to a rich
        /// text box handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);


        /// <summary>
        /// Empty: the control has no batched initialization work, so these members only satisfy
        /// ISupportInitialize.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Paired with BeginInit and likewise empty, so nothing is applied at the end of an
        /// initialization batch.
        /// </summary>
        public void EndInit()
        {
        }

        /// <summary>
        /// Only one message is intercepted; every other message reaches the base handler unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // On WM_CLOSE, hide the control instead of closing it.
            if (m.Msg == 0x10)
            {
                // Hiding keeps the window handle, the installed hook and the cached views alive.
                // ShowFormandCheck can therefore bring back the same pane with its conversation
                // intact. Returning early keeps the default close handling from running.
                Hide();
                return;
            }
            base.WndProc(ref m);
        }

        //---------------------------------------------------------------------

        string prompt = "";
        string prompt_Gen = "";

        /// <summary>
        /// Created with each instance. The endpoint format takes the service base address from the
        /// registry at construction time and appends two format slots that the client fills per
        /// request. A changed registry address applies only to controls constructed afterwards.
        /// </summary>
        OpenAI_API.OpenAIAPI api = new OpenAIAPI("YOUR_OPENAI_API_KEY") { ApiUrlFormat = Utils.RegEdit.GetAIServiceUrl() + "/{0}/{1}" };

        List<string> promptsHistory = new List<string>();
        int currentPromptIndex = -1;

        /// <summary>
        /// Maps phrases to help-page addresses and is public so other parts of the add-in can read
        /// it. The default comparer is case-sensitive, which is why pairs such as "Object Variable"
        /// and "object variable" can both be keys. An exact repeated key would make the initializer
        /// throw and fail construction of the control.
        /// </summary>
        public Dictionary<string, string> keywordLinks = new Dictionary<string, string>
        {
            { "install the Data Analysis Toolpak", "https://www.vbahelp.example/how-to/install-data-analysis-toolpak?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Color Reference For Colorindex", "https://www.vbahelp.example/excel-formatting/color-reference-for-color-index?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "copy the formula down", "https://www.vbahelp.example/how-to/apply-formula-entire-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "install Data Analysis Toolpak", "https://www.vbahelp.example/how-to/install-data-analysis-toolpak?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Open File Dialog Box", "https://www.vbahelp.example/vba/open-file-dialog/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "assign to variable", "https://www.vbahelp.example/vba/dim-declare-variables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "autofit a column", "https://www.vbahelp.example/vba/autofit-columns-rows/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "automacro for excel", "https://www.vbahelp.example/automacro/excel?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "calculation to manual", "https://www.vbahelp.example/vba/on-off-calculations/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "clean up data", "https://www.vbahelp.example/how-to/clean-up-data/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "close excel workbook", "https://www.vbahelp.example/vba/open-close-workbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "copy + paste", "https://www.vbahelp.example/vba/cut-copy-paste-with-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "copy and paste", "https://www.vbahelp.example/vba/cut-copy-paste-with-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "copy formula down", "https://www.vbahelp.example/how-to/apply-formula-entire-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "cut + paste", "https://www.vbahelp.example/vba/cut-copy-paste-with-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "cut and paste", "https://www.vbahelp.example/vba/cut-copy-paste-with-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete blank columns", "https://www.vbahelp.example/vba/remove-blank-rows/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete blank rows", "https://www.vbahelp.example/vba/remove-blank-rows/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete entire column", "https://www.vbahelp.example/vba/delete-entire-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete entire row", "https://www.vbahelp.example/vba/delete-entire-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete multiple columns", "https://www.vbahelp.example/vba/delete-entire-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete multiple rows", "https://www.vbahelp.example/vba/delete-entire-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "disable automatic calculation", "https://www.vbahelp.example/vba/on-off-calculations/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "dynamic array formulas", "https://www.vbahelp.example/formulas/introduction-to-dynamic-array-formulas?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Find and Replace", "https://www.vbahelp.example/vba/find-replace/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "for each loop", "https://www.vbahelp.example/vba/for-each/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "for each next", "https://www.vbahelp.example/vba/for-each/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Go To Special", "https://www.vbahelp.example/how-to/go-to-special/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "list sheet names", "https://www.vbahelp.example/vba/list-all-sheets-in-workbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "macro dialog box", "https://www.vbahelp.example/macros/edit-view-open-macros?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "open excel workbook", "https://www.vbahelp.example/vba/open-close-workbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "personal macro workbook", "https://www.vbahelp.example/vba/personal-macro-workbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Range of Cells", "https://www.vbahelp.example/vba/ranges-cells/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "run a macro", "https://www.vbahelp.example/macros/how-to-run-macro-excel/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "save excel file", "https://www.vbahelp.example/vba/vba-save-file/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "set a reference", "https://www.vbahelp.example/vba/using-the-filesystemobject-in-excel-vba?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Text to Columns", "https://www.vbahelp.example/vba/text-to-columns/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "VBA Best Practice", "https://www.vbahelp.example/vba/best-practices?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "write a macro", "https://www.vbahelp.example/learn-vba-tutorial/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "absolute reference", "https://www.vbahelp.example/basics/cell-references/#Absolute_Frozen_and_Relative_Reference?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Active Cell", "https://www.vbahelp.example/vba/activecell-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "active sheet", "https://www.vbahelp.example/vba/activate-select-sheet/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "active workbook", "https://www.vbahelp.example/activeworkbook-thisworkbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "active worksheet", "https://www.vbahelp.example/vba/activate-select-sheet/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "advanced filter", "https://www.vbahelp.example/vba/advanced-filter/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "array formulas", "https://www.vbahelp.example/formulas/introduction-to-dynamic-array-formulas?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "array size", "https://www.vbahelp.example/vba/array-length-size/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "assign variable", "https://www.vbahelp.example/vba/dim-declare-variables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "autofit column", "https://www.vbahelp.example/vba/autofit-columns-rows/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "background color", "https://www.vbahelp.example/vba/change-background-color/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "boolean variable", "https://www.vbahelp.example/vba/boolean-data-type/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "cell address", "https://www.vbahelp.example/vba/range-cell-address/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "cell allignment", "https://www.vbahelp.example/vba/center-text-alignment/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "cell color", "https://www.vbahelp.example/vba/change-background-color/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "cell reference", "https://www.vbahelp.example/basics/cell-references?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "cell value", "https://www.vbahelp.example/vba/cell-value-get-set/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Cells Object", "https://www.vbahelp.example/vba/ranges-cells/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "clean data", "https://www.vbahelp.example/how-to/clean-up-data/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "close file", "https://www.vbahelp.example/vba/open-close-workbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "close workbook", "https://www.vbahelp.example/vba/open-close-workbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "color codes", "https://www.vbahelp.example/excel-formatting/color-reference-for-color-index?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Color reference", "https://www.vbahelp.example/excel-formatting/color-reference-for-color-index?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "column height", "https://www.vbahelp.example/vba/row-height-column-width/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "combo box", "https://www.vbahelp.example/vba/combobox/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "conditional formatting", "https://www.vbahelp.example/vba/conditional-formatting/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "copy file", "https://www.vbahelp.example/vba/vba-copy-file/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "copy paste", "https://www.vbahelp.example/vba/cut-copy-paste-with-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "create variable", "https://www.vbahelp.example/vba/dim-declare-variables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "current region", "https://www.vbahelp.example/vba/current-region/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "current selection", "https://www.vbahelp.example/vba/select-range-cells/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "cut paste", "https://www.vbahelp.example/vba/cut-copy-paste-with-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "data type", "https://www.vbahelp.example/vba/data-types-variables-constants/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "debug print", "https://www.vbahelp.example/vba/debug-print-immediate-window?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "declare variable", "https://www.vbahelp.example/vba/dim-declare-variables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete column", "https://www.vbahelp.example/vba/delete-entire-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete columns", "https://www.vbahelp.example/vba/delete-entire-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete row", "https://www.vbahelp.example/vba/delete-entire-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "delete rows", "https://www.vbahelp.example/vba/delete-entire-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "developer ribbon", "https://www.vbahelp.example/macros/add-developer-ribbon/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Dim Statement", "https://www.vbahelp.example/vba/dim-declare-variables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "disable events", "https://www.vbahelp.example/vba/events/#disable-events?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "do until", "https://www.vbahelp.example/vba/loops/#vba-do-until-loop?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "do while", "https://www.vbahelp.example/vba/loops/#vba-do-while-loop?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "double variable", "https://www.vbahelp.example/vba/double-data-type/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "early binding", "https://www.vbahelp.example/vba/early-late-binding/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "enable events", "https://www.vbahelp.example/vba/events/#disable-events?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "error handle", "https://www.vbahelp.example/vba/error-handling/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "error handling", "https://www.vbahelp.example/vba/error-handling/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "exit for", "https://www.vbahelp.example/vba/exit-for/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "exit function", "https://www.vbahelp.example/vba/exit-sub-function/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "exit sub", "https://www.vbahelp.example/vba/exit-sub-function/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "file exist", "https://www.vbahelp.example/vba/file-exists/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "fill down", "https://www.vbahelp.example/how-to/use-fill-handle/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "fill handle", "https://www.vbahelp.example/how-to/use-fill-handle/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "format cell", "https://www.vbahelp.example/vba/format-cells/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "format numbers", "https://www.vbahelp.example/vba/format-numbers/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "function procedure", "https://www.vbahelp.example/vba/function/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Global variable", "https://www.vbahelp.example/vba/vba-global-variable/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Go To", "https://www.vbahelp.example/vba/goto-line-label/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "handle error", "https://www.vbahelp.example/vba/error-handling/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "hide sheet", "https://www.vbahelp.example/vba/hide-worksheet-tabs/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "hide tab", "https://www.vbahelp.example/vba/hide-worksheet-tabs/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "if statement", "https://www.vbahelp.example/vba/else-if-statement?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Immediate window", "https://www.vbahelp.example/vba/debug-print-immediate-window?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "input box", "https://www.vbahelp.example/vba/input-box-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "insert column", "https://www.vbahelp.example/vba/insert-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "insert row", "https://www.vbahelp.example/vba/insert-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "integer variable", "https://www.vbahelp.example/vba/integer-data-type/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "late binding", "https://www.vbahelp.example/vba/early-late-binding/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "like operator", "https://www.vbahelp.example/vba/like-operator/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "line break", "https://www.vbahelp.example/vba/new-line-carriage-return/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "list sheets", "https://www.vbahelp.example/vba/list-all-sheets-in-workbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "macro list", "https://www.vbahelp.example/macros/edit-view-open-macros?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "manual calculation", "https://www.vbahelp.example/vba/on-off-calculations/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "message box", "https://www.vbahelp.example/vba/yes-no-message-box/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "name manager", "https://www.vbahelp.example/how-to/where-what-name-manager-box/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "named range", "https://www.vbahelp.example/vba/named-ranges/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "number format", "https://www.vbahelp.example/vba/format-numbers/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Object Variable", "https://www.vbahelp.example/vba/set-object-variables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "object variable", "https://www.vbahelp.example/vba/set-object-variables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "On Error", "https://www.vbahelp.example/vba/on-error-resume-next-goto-0/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "open file", "https://www.vbahelp.example/vba/open-close-workbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "open workbook", "https://www.vbahelp.example/vba/open-close-workbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Option Explicit", "https://www.vbahelp.example/vba/option-explicit/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "paste special", "https://www.vbahelp.example/vba/value-paste-pastespecial/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "paste values", "https://www.vbahelp.example/vba/value-paste-pastespecial/#paste-values?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "pivot table", "https://www.vbahelp.example/vba/pivot-tables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "protect sheet", "https://www.vbahelp.example/vba/unprotect-protect-worksheets/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "protect worksheet", "https://www.vbahelp.example/vba/unprotect-protect-worksheets/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "range name", "https://www.vbahelp.example/vba/named-ranges/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Range object", "https://www.vbahelp.example/vba/ranges-cells/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Range() method", "https://www.vbahelp.example/vba/ranges-cells/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "row height", "https://www.vbahelp.example/vba/row-height-column-width/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "run macro", "https://www.vbahelp.example/macros/how-to-run-macro-excel/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "save workbook", "https://www.vbahelp.example/vba/vba-save-file/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "screen updating", "https://www.vbahelp.example/vba/turn-off-screen-updating?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "set reference", "https://www.vbahelp.example/vba/using-the-filesystemobject-in-excel-vba?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "sheet protection", "https://www.vbahelp.example/vba/unprotect-protect-worksheets/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "static variable", "https://www.vbahelp.example/vba/static-variables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "string variable", "https://www.vbahelp.example/vba/string-data-type/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "text allignment", "https://www.vbahelp.example/vba/center-text-alignment/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "this workbook", "https://www.vbahelp.example/activeworkbook-thisworkbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "unprotect sheet", "https://www.vbahelp.example/vba/unprotect-protect-worksheets/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "unprotect worksheet", "https://www.vbahelp.example/vba/unprotect-protect-worksheets/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Used Range", "https://www.vbahelp.example/vba/find-last-row-column-cell/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "value paste", "https://www.vbahelp.example/vba/value-paste-pastespecial/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "variant array", "https://www.vbahelp.example/vba/variant-array/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "vba add-ins", "https://www.vbahelp.example/vba/install-add-in?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "vba tutorial", "https://www.vbahelp.example/learn-vba-tutorial/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "VBE editor", "https://www.vbahelp.example/vba/open-use-the-visual-basic-editor-in-excel/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "workbook object", "https://www.vbahelp.example/vba/workbook-object/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "ActiveCell", "https://www.vbahelp.example/vba/activecell-row-column/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "ActiveSheet", "https://www.vbahelp.example/vba/activate-select-sheet/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "activeworkbook", "https://www.vbahelp.example/activeworkbook-thisworkbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "array", "https://www.vbahelp.example/vba/arrays/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "autofill", "https://www.vbahelp.example/how-to/autofill-numbers-handle/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "AutoMacro", "https://www.vbahelp.example/automacro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "button", "https://www.vbahelp.example/macros/add-button-assign-macro-in-excel/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Charts", "https://www.vbahelp.example/vba/charts-graphs/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "checkbox", "https://www.vbahelp.example/vba/checkbox/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "ColorIndex", "https://www.vbahelp.example/vba/cell-font-color-size/#colorindex?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "combobox", "https://www.vbahelp.example/vba/combobox/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "copy", "https://www.vbahelp.example/vba/cut-copy-paste-with-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "debug.print", "https://www.vbahelp.example/vba/debug-print-immediate-window?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "err.number", "https://www.vbahelp.example/vba/error-handling/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "event", "https://www.vbahelp.example/vba/events/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "f2", "https://www.vbahelp.example/shortcuts/excel-edit-cell-shortcut/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "filesystemobject", "https://www.vbahelp.example/vba/using-the-filesystemobject-in-excel-vba?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Filter", "https://www.vbahelp.example/vba/autofilter/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "GoTo", "https://www.vbahelp.example/vba/goto-line-label/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "hyperlink", "https://www.vbahelp.example/vba/hyperlinks/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "inputbox", "https://www.vbahelp.example/vba/input-box-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "listbox", "https://www.vbahelp.example/vba/listbox/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "listobject", "https://www.vbahelp.example/vba/tables-and-listobjects/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "loop", "https://www.vbahelp.example/vba/loops/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "macro", "https://www.vbahelp.example/macros/edit-view-open-macros?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "merge", "https://www.vbahelp.example/vba/merge-cells/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "messagebox", "https://www.vbahelp.example/vba/yes-no-message-box/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "msgbox", "https://www.vbahelp.example/vba/yes-no-message-box/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "pivottable", "https://www.vbahelp.example/vba/pivot-tables/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "screenupdating", "https://www.vbahelp.example/vba/turn-off-screen-updating?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Sheet", "https://www.vbahelp.example/vba/sheets-worksheets?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "sort", "https://www.vbahelp.example/vba/sorting/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "tables", "https://www.vbahelp.example/vba/tables-and-listobjects/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "thisworkbook", "https://www.vbahelp.example/activeworkbook-thisworkbook/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "UsedRange", "https://www.vbahelp.example/vba/find-last-row-column-cell/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "userform", "https://www.vbahelp.example/vba/userforms/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "vbe", "https://www.vbahelp.example/vba/open-use-the-visual-basic-editor-in-excel/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "wildcard", "https://www.vbahelp.example/how-to/find-replace-wildcard/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "Worksheet", "https://www.vbahelp.example/vba/sheets-worksheets?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "WorkSheetFunction", "https://www.vbahelp.example/vba/worksheet-functions-in-macro/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "wrap", "https://www.vbahelp.example/vba/wrap-text/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" },
            { "xml", "https://www.vbahelp.example/how-to/import-xml-files/?utm_source=automacro&utm_medium=chatlinks&utm_campaign=automacro" }
        };

        /// <summary>
        /// COM creation through the ProgId needs a public parameterless constructor. The tool
        /// window that creates it this way hands over the add-in with SetConnect, which builds the
        /// pane.
        /// </summary>
        public OpenAI_cs()
        {
        }
        /// <summary>
        /// Direct construction path: the add-in object and the docking mode are supplied up front,
        /// so the pane is fully built before the constructor returns.
        /// </summary>
        public OpenAI_cs(Connect connect, bool bToolWindow)
        {
            // Both fields are set before InitForm because InitForm calls into connectAI and reads
            // bToolWindow to decide whether to position the pane.
            this.connectAI = connect;
            this.bToolWindow = bToolWindow;

            InitForm();
        }

        /// <summary>
        /// Re-runs the licence check before showing a pane that may have been hidden. The
        /// activation flag is refreshed here, but views already created learn the new value only
        /// the next time they are switched to through a Show or right-click method.
        /// </summary>
        public void ShowFormandCheck()
        {
            Verify_AI_Activation();
            Show();
        }
        /// <summary>
        /// Shared setup for both construction paths, run once per instance. The order matters: the
        /// controls must exist, activation must be known, and a view must exist before it can be
        /// localized.
        /// </summary>
        private void InitForm()
        {
            // Creates lblTitle, panel2 and the buttons. ShowChatView and the bDisableFix check
            // below dereference them, so this must come first.
            InitializeComponent();

            // Runs before the first view is created, so ShowChatView can pass the resolved
            // activation flag to the chat view.
            Verify_AI_Activation();
            ShowChatView();
            // Comes after ShowChatView, so at least the chat view exists and gets localized. The
            // other views are still null at this point and are skipped.
            InitializeLanguage();
            // Only a floating pane moves itself to a screen edge. A tool-window pane is sized by
            // its parent through the hook instead.
            if (!bToolWindow)
            {
                RefreshForm();
            }

            // Both hook installers live on the add-in object. This pane only asks for them once
            // its controls exist.
            connectAI.SetHOOK_AI();
            connectAI.SetHOOK_AIenter();

            // Only the toolbar button is hidden; the fixer view itself remains reachable through
            // Fix_RightClick.
            if (connectAI.bDisableFix)
            {
                cmdbtnFixer.Visible = false;
            }
        }

        /// <summary>
        /// Docks a floating pane against the primary screen's working area, using the side stored
        /// in the registry. Only the exact lowercase values "left" and "right" match; any other
        /// value, including an empty one, leaves the location and height unchanged. The vertical
        /// position is always 0 rather than the working area's top.
        /// </summary>
        public void RefreshForm()
        {
            string strAISide = RegEdit.GetChatDock();
            if (strAISide == "left")
            {
                // Left edge and full working-area height. For example, a working area starting at
                // x 0 that is 1040 high gives location (0, 0) and height 1040.
                Location = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left, 0);
                Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            }
            else if (strAISide == "right")
            {
                // The pane's current width is subtracted so its right edge meets the working
                // area's right edge. For example, a working area right of 1920 and a width of 450
                // put the pane at x 1470.
                Location = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - this.Width, 0);
                Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            }
        }

        /// <summary>
        /// Refreshes the pane title from resources and forwards to each view that already exists.
        /// Because views are created lazily, this call has to be repeated for the change to reach
        /// every view.
        /// </summary>
        public void InitializeLanguage()
        {
            this.Text = Properties.Resources.OpenAIChat_Title;

            // Each null check matters because a view that has never been opened has no instance to
            // update.
            if (chatView != null)
            {
                chatView.InitializeLanguage();
            }
            if (generateCodeView != null)
            {
                generateCodeView.InitializeLanguage();
            }
            if (commentView != null)
            {
                commentView.InitializeLanguage();
            }
            if (explainView != null)
            {
                explainView.InitializeLanguage();
            }
            if (fixView != null)
            {
                fixView.InitializeLanguage();
            }
        }
        /// <summary>
        /// COM creation path: the host creates the control with the parameterless constructor, then
        /// calls this method once to hand over the add-in object. It treats the pane as a tool
        /// window and builds everything through InitForm.
        /// </summary>
        public void SetConnect(Connect connect)
        {
            connectAI = connect;
            // Forcing tool-window mode stops InitForm from repositioning a pane whose placement
            // belongs to its host window.
            bToolWindow = true;
            InitForm();
        }
        /// <summary>
        /// Hook callback for the WH_GETMESSAGE hook installed by HookStart; it runs each time the
        /// parent's thread retrieves a message. When wParam is 1 (PM_REMOVE, meaning the message is
        /// being removed from the queue), the pane is resized to the parent's client area. Every
        /// message, resized or not, is then passed on to the next hook in the chain.
        /// </summary>
        public int HookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if ((int)wParam == 1)
            {
                Utils.API.RECT formRECT;
                // Client coordinates start at 0, so Left becomes 0. For example, a client rect of
                // (0, 0, 620, 900) gives width 620 and height 900; Top is left as it was.
                Utils.API.GetClientRect(Utils.API.GetParent(this.Handle), out formRECT);
                this.Left = formRECT.Left;
                this.Width = formRECT.Right - formRECT.Left;
                this.Height = formRECT.Bottom - formRECT.Top;
            }
            // Passing the message along keeps other hooks on the same thread working. The return
            // value comes from the next hook in the chain.
            return Utils.API.CallNextHookEx(hHook, nCode, wParam, lParam);
        }
        /// <summary>
        /// Installs a thread-local message hook on the thread that owns the parent window. The
        /// pane's handle and its parent must already exist. The module handle is zero because the
        /// callback is managed code in this process, not an exported function from a DLL.
        /// </summary>
        public void HookStart()
        {
            hookProcedure = new Utils.API.HookProc(HookProc);
            uint procId, threadId;
            // The process id is returned too but unused; only the thread id is needed to scope the
            // hook.
            threadId = Utils.API.GetWindowThreadProcessId(Utils.API.GetParent(this.Handle), out procId);
            // The returned handle goes into the static field that both HookProc and UnHook read.
            hHook = Utils.API.SetWindowsHookEx(Utils.API.WH_GETMESSAGE, hookProcedure, IntPtr.Zero, threadId);
        }
        /// <summary>
        /// Removes whichever hook the shared static handle currently refers to. It should be called
        /// before the pane's parent goes away, so that HookProc is not invoked for a destroyed
        /// handle.
        /// </summary>
        public void UnHook()
        {
            Utils.API.UnhookWindowsHookEx(hHook);
        }
        /// <summary>
        /// Resolves the AI licence and records the outcome in both bActivated and
        /// connectAI.Status_AI. With no licence, or an invalid one while the saved-password setting
        /// is on, it offers sign-in and reloads. A valid licence returns before any message is
        /// shown. Every other outcome, apart from an early exit from sign-in, ends with the failure
        /// dialog.
        /// </summary>
        private void Verify_AI_Activation()
        {
            LogicNP.CryptoLicensing.CryptoLicense AIActivation = new LogicNP.CryptoLicensing.CryptoLicense
            {
                StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToRegistry,
                ValidationKey = AutoMacro.Utils.LicService.AutoMacroValidationKey,
                LicenseServiceURL = Utils.LicService.LicenseServiceURL


            };
            // Appending "AI" stores and reads this licence under a registry key distinct from the
            // library's default path.
            AIActivation.RegistryStoragePath = AIActivation.RegistryStoragePath + "AI";

            // A failed load and an empty licence code are both treated below as having no licence.
            bool bLoaded = AIActivation.Load();

            // With no usable licence, the sign-in prompt is shown before anything is evaluated.
            if (!bLoaded || AIActivation.LicenseCode == "")
            {
                connectAI.ShowSignIn(true);
                // If Status_AI reads ExitedB4 after the prompt, the method stops at once. There is
                // no reload, no status mapping and no failure dialog, and bActivated keeps its
                // previous value.
                if (connectAI.Status_AI == Status_AI.ExitedB4)
                {
                    return;
                }
                bLoaded = AIActivation.Load();

            }
            else if (AIActivation.Status != LogicNP.CryptoLicensing.LicenseStatus.Valid && RegEdit.GetSavePass())
            {
                // Reached only when a code exists but is not valid and the saved-password setting
                // is on. Signing in again and reloading lets a renewed licence take effect within
                // this same call. With the setting off, the invalid status falls through to the
                // mapping below.
                connectAI.ShowSignIn(true);
                bLoaded = AIActivation.Load();
            }

            // Read after any reload, so the mapping reflects the latest load rather than the first
            // one.
            LogicNP.CryptoLicensing.LicenseStatus Status = AIActivation.Status;


            // A loaded, non-empty licence is mapped onto the add-in's own status values. For
            // example, an expired trial gives TrialExpired, and any status other than Valid,
            // TrialExpired or ProProductUpgradeRequired gives Other.
            if (bLoaded && AIActivation.LicenseCode != "")
            {
                if (Status == LogicNP.CryptoLicensing.LicenseStatus.Valid)
                {
                    // Valid is the only outcome that sets the flag, and it returns before the
                    // failure dialog.
                    bActivated = true;
                    connectAI.Status_AI = Status_AI.ValidSub;
                    return;
                }
                else if (Status == LogicNP.CryptoLicensing.LicenseStatus.TrialExpired)
                {
                    connectAI.Status_AI = Status_AI.TrialExpired;
                }
                else if (Status == LogicNP.CryptoLicensing.LicenseStatus.ProProductUpgradeRequired)
                {
                    connectAI.Status_AI = Status_AI.SubExpired;
                }
                else
                {
                    connectAI.Status_AI = Status_AI.Other;
                }
            }
            else
            {
                // The load still failed, or the code is still empty, even after any sign-in
                // attempt.
                connectAI.Status_AI = Status_AI.NoSubCode;
            }

            string message = "";
            // The library supplies an exception describing the status. When there is none, the
            // dialog receives an empty message.
            System.Exception ex = AIActivation.GetStatusException(Status);
            if (ex != null)
            {
                message = ex.Message;
            }

            // Every non-valid outcome that did not return early at ExitedB4 ends here, with the
            // text found above.
            connectAI.ShowActFailed_SignIn(message, true);
        }
        /// <summary>
        /// Toolbar handlers only delegate to the matching Show method. The button-to-handler wiring
        /// is done in InitializeComponent.
        /// </summary>
        private void CmdChatBtn_Click(object sender, EventArgs e)
        {
            ShowChatView();
        }

        private void CmdGenerateCodeBtn_Click(object sender, EventArgs e)
        {
            ShowGenView();


        }
        private void CmdExplainCodeBtn_Click(object sender, EventArgs e)
        {
            ShowExplainView();
        }
        private void CmdCommentCodeBtn_Click(object sender, EventArgs e)
        {
            ShowCommentView();
        }
        private void CmdFixCodeBtn_Click(object sender, EventArgs e)
        {
            ShowFixView();
        }

        /// <summary>
        /// Switching views follows one pattern: create the view on first use, pass it the current
        /// activation flag, swap it into the host panel and set the header.
        /// </summary>
        public void ShowChatView()
        {
            if (chatView == null)
            {
                chatView = new ChatView(this);
            }
            // Called on every switch, not only on creation, so a view opened before a successful
            // sign-in sees the updated flag.
            chatView.CheckActivation(bActivated);
            ShowUserControl(chatView);
            chatView.Dock = DockStyle.Fill;
            lblTitle.Text = "Chat";

        }
        /// <summary>
        /// Same pattern as ShowChatView, for the code generator.
        /// </summary>
        public void ShowGenView()
        {
            if (generateCodeView == null)
            {
                generateCodeView = new GenerateCodeView(this);
            }
            generateCodeView.CheckActivation(bActivated);
            ShowUserControl(generateCodeView);
            lblTitle.Text = "Code Generator";
        }
        /// <summary>
        /// Same pattern, for the code explainer.
        /// </summary>
        public void ShowExplainView()
        {
            if (explainView == null)
            {
                explainView = new ExplainView(this);
            }
            explainView.CheckActivation(bActivated);
            ShowUserControl(explainView);
            lblTitle.Text = "Code Explainer";
        }
        /// <summary>
        /// Same pattern, for the code commenter.
        /// </summary>
        public void ShowCommentView()
        {
            if (commentView == null)
            {
                commentView = new CommentView(this);
            }
            commentView.CheckActivation(bActivated);
            ShowUserControl(commentView);
            lblTitle.Text = "Code Commenter";
        }

        /// <summary>
        /// Same pattern, for the fixer. This remains callable even when the toolbar button is
        /// hidden by bDisableFix.
        /// </summary>
        public void ShowFixView()
        {
            if (fixView == null)
            {
                fixView = new aiCodeFixer(this);
            }
            fixView.CheckActivation(bActivated);
            ShowUserControl(fixView);
            lblTitle.Text = "Code Fixer";
        }

        /// <summary>
        /// Entry point for generating code from the editor's context menu. The prompt and the
        /// optional text before and after the current procedure are passed straight to the
        /// generator view; the empty defaults mean no surrounding text. Unlike ShowGenView, it
        /// raises the pane before the view starts work, so the result is visible.
        /// </summary>
        public void CodeGen_RightClick(string strPrompt, bool bProcedure, string strProcedure_B4 = "", string strProcedure_Aft = "")
        {
            if (generateCodeView == null)
            {
                generateCodeView = new GenerateCodeView(this);
            }
            generateCodeView.CheckActivation(bActivated);
            ShowUserControl(generateCodeView);
            this.lblTitle.Text = "Code Generator";
            // BringToFront only changes the pane's order among its sibling windows. It runs before
            // GenRightClick so the view is on top while it handles the prompt.
            this.BringToFront();
            generateCodeView.GenRightClick(strPrompt, bProcedure, strProcedure_B4, strProcedure_Aft);
        }

        /// <summary>
        /// Context-menu entry for explaining the given code: switch to the explainer, raise the
        /// pane, then hand over the prompt.
        /// </summary>
        public void Explain_RightClick(string strPrompt)
        {
            if (explainView == null)
            {
                explainView = new ExplainView(this);
            }
            explainView.CheckActivation(bActivated);
            ShowUserControl(explainView);
            lblTitle.Text = "Code Explainer";
            this.BringToFront();
            explainView.ExplainRightClick(strPrompt);
        }
        /// <summary>
        /// Context-menu entry for commenting the given code. It follows the same order as
        /// Explain_RightClick, using the commenter view.
        /// </summary>
        public void Comment_RightClick(string strPrompt)
        {
            if (commentView == null)
            {
                commentView = new CommentView(this);
            }
            commentView.CheckActivation(bActivated);
            ShowUserControl(commentView);
            lblTitle.Text = "Code Commenter";
            this.BringToFront();
            commentView.GenRightClick(strPrompt);
        }

        /// <summary>
        /// Context-menu entry for the fixer. It takes the same prompt and surrounding-procedure
        /// arguments as CodeGen_RightClick and opens the view even when the fixer button is hidden.
        /// </summary>
        public void Fix_RightClick(string strPrompt, bool bProcedure, string strProcedure_B4 = "", string strProcedure_Aft = "")
        {
            if (fixView == null)
            {
                fixView = new aiCodeFixer(this);
            }
            fixView.CheckActivation(bActivated);
            ShowUserControl(fixView);
            lblTitle.Text = "Code Fixer";
            this.BringToFront();
            fixView.FixRightClick(strPrompt, bProcedure, strProcedure_B4, strProcedure_Aft);
        }

        /// <summary>
        /// Keeps exactly one view in the host panel. Controls.Clear detaches the previous view
        /// without disposing it, so the instance held in its field survives and keeps its state for
        /// the next switch.
        /// </summary>
        private void ShowUserControl(UserControl userControl)
        {
            // Clearing first ensures views never stack up inside the panel when switching.
            panel2.Controls.Clear();
            userControl.Dock = DockStyle.Fill;
            panel2.Controls.Add(userControl);
        }

        /// <summary>
        /// Opens the add-in's settings through the add-in object; the argument is passed through as
        /// the add-in expects.
        /// </summary>
        private void _buttonSetting_Click(object sender, EventArgs e)
        {
            connectAI.SettingShow(3);

        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            bClose = true;
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Jumps a rich text box to its first line by sending it the scroll command directly,
        /// without moving the caret or selection.
        /// </summary>
        private void ScrollToTop(RichTextBox rtb)
        {
            SendMessage(rtb.Handle, WM_VSCROLL, (IntPtr)SB_TOP, IntPtr.Zero);
        }

        /// <summary>
        /// Opens the clicked link text with shell execution, so the system's default handler for
        /// that address receives it. UseShellExecute is set explicitly because its default is false
        /// on .NET Core and later, where starting a URL without it fails.
        /// </summary>
        private void rtxtOutputChat_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // specify the URL to open
            string url = e.LinkText;

            // open the URL in the default web browser
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        private void pnlButtons_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The feedback button is hidden in the designer, so this handler runs only if that button
        /// is made visible.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            Helper.GotoURL("https://feedback.vbahelp.example/ai_in_the_vba_editor_automacro_400_beta");
        }

        /// <summary>
        /// Standard dispose pattern: the component container is released only on an explicit
        /// dispose. The finalizer path, with disposing false, leaves managed objects to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout; the order of Controls.Add matters because docking is laid out in
        /// reverse of add order. The host panel is added first and pnlButtons last, so the buttons
        /// take the top 36 pixels, the title strip the next 36, and the host panel fills from y 72
        /// with 600 - 72 = 528 pixels. The left-docked buttons are added in reverse for the same
        /// reason: after 12 pixels of padding, chat sits at x 12, then 48, 84, 120, 156 and 192,
        /// each 36 wide, with the feedback button at 228.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdExplainCodeBtn = new Telerik.WinControls.UI.RadButton();
            this.cmdCommentCodeBtn = new Telerik.WinControls.UI.RadButton();
            this.cmdGenerateCodeBtn = new Telerik.WinControls.UI.RadButton();
            this.cmdChatBtn = new Telerik.WinControls.UI.RadButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlTitle = new Telerik.WinControls.UI.RadPanel();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.cmdbtnFixer = new Telerik.WinControls.UI.RadButton();
            this.cmdSettingsBtn = new Telerik.WinControls.UI.RadButton();
            this.pnlButtons = new Telerik.WinControls.UI.RadPanel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.cmdExplainCodeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCommentCodeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdGenerateCodeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdChatBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdbtnFixer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSettingsBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdExplainCodeBtn
            // 
            this.cmdExplainCodeBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdExplainCodeBtn.Location = new System.Drawing.Point(120, 0);
            this.cmdExplainCodeBtn.Margin = new System.Windows.Forms.Padding(4, 8, 4, 4);
            this.cmdExplainCodeBtn.Name = "cmdExplainCodeBtn";
            this.cmdExplainCodeBtn.Size = new System.Drawing.Size(36, 36);
            this.cmdExplainCodeBtn.TabIndex = 3;
            this.cmdExplainCodeBtn.Text = "\uE402";
            this.cmdExplainCodeBtn.Click += new System.EventHandler(this.CmdExplainCodeBtn_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdExplainCodeBtn.GetChildAt(0))).Text = "\uE402";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdExplainCodeBtn.GetChildAt(0))).ToolTipText = "Explain Code";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdExplainCodeBtn.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdExplainCodeBtn.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // cmdCommentCodeBtn
            // 
            this.cmdCommentCodeBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdCommentCodeBtn.Location = new System.Drawing.Point(84, 0);
            this.cmdCommentCodeBtn.Margin = new System.Windows.Forms.Padding(4, 8, 4, 4);
            this.cmdCommentCodeBtn.Name = "cmdCommentCodeBtn";
            this.cmdCommentCodeBtn.Size = new System.Drawing.Size(36, 36);
            this.cmdCommentCodeBtn.TabIndex = 2;
            this.cmdCommentCodeBtn.Text = "\uE622";
            this.cmdCommentCodeBtn.Click += new System.EventHandler(this.CmdCommentCodeBtn_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdCommentCodeBtn.GetChildAt(0))).Text = "\uE622";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdCommentCodeBtn.GetChildAt(0))).ToolTipText = "Add Comments to Code";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdCommentCodeBtn.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdCommentCodeBtn.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // cmdGenerateCodeBtn
            // 
            this.cmdGenerateCodeBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdGenerateCodeBtn.Location = new System.Drawing.Point(48, 0);
            this.cmdGenerateCodeBtn.Margin = new System.Windows.Forms.Padding(4, 8, 4, 4);
            this.cmdGenerateCodeBtn.Name = "cmdGenerateCodeBtn";
            this.cmdGenerateCodeBtn.Size = new System.Drawing.Size(36, 36);
            this.cmdGenerateCodeBtn.TabIndex = 1;
            this.cmdGenerateCodeBtn.Text = "\uE91D";
            this.cmdGenerateCodeBtn.Click += new System.EventHandler(this.CmdGenerateCodeBtn_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdGenerateCodeBtn.GetChildAt(0))).Text = "\uE91D";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdGenerateCodeBtn.GetChildAt(0))).ToolTipText = "VBA Code Generator";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdGenerateCodeBtn.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdGenerateCodeBtn.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // cmdChatBtn
            // 
            this.cmdChatBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdChatBtn.Location = new System.Drawing.Point(12, 0);
            this.cmdChatBtn.Margin = new System.Windows.Forms.Padding(4, 8, 4, 4);
            this.cmdChatBtn.Name = "cmdChatBtn";
            this.cmdChatBtn.Size = new System.Drawing.Size(36, 36);
            this.cmdChatBtn.TabIndex = 0;
            this.cmdChatBtn.Text = "\uE655";
            this.cmdChatBtn.Click += new System.EventHandler(this.CmdChatBtn_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdChatBtn.GetChildAt(0))).Text = "\uE655";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdChatBtn.GetChildAt(0))).ToolTipText = "Chat Bot";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdChatBtn.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdChatBtn.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 72);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(450, 528);
            this.panel2.TabIndex = 2;
            // 
            // pnlTitle
            // 
            this.pnlTitle.AutoSize = true;
            this.pnlTitle.BackColor = System.Drawing.Color.Lavender;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.ForeColor = System.Drawing.Color.Transparent;
            this.pnlTitle.Location = new System.Drawing.Point(0, 36);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.RootElement.FocusBorderColor = System.Drawing.Color.Transparent;
            this.pnlTitle.RootElement.ShadowDepth = 0;
            this.pnlTitle.Size = new System.Drawing.Size(450, 36);
            this.pnlTitle.TabIndex = 4;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTitle.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Lavender;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblTitle.MinimumSize = new System.Drawing.Size(375, 36);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RootElement.MinSize = new System.Drawing.Size(375, 36);
            this.lblTitle.Size = new System.Drawing.Size(450, 36);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Chat";
            this.lblTitle.ThemeName = "Office2019Light";
            ((Telerik.WinControls.UI.RadLabelElement)(this.lblTitle.GetChildAt(0))).Text = "Chat";
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblTitle.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblTitle.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // cmdbtnFixer
            // 
            this.cmdbtnFixer.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdbtnFixer.Location = new System.Drawing.Point(156, 0);
            this.cmdbtnFixer.Margin = new System.Windows.Forms.Padding(4, 8, 4, 4);
            this.cmdbtnFixer.Name = "cmdbtnFixer";
            this.cmdbtnFixer.Size = new System.Drawing.Size(36, 36);
            this.cmdbtnFixer.TabIndex = 6;
            this.cmdbtnFixer.Text = "\uE64C";
            this.cmdbtnFixer.Click += new System.EventHandler(this.CmdFixCodeBtn_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdbtnFixer.GetChildAt(0))).Text = "\uE64C";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdbtnFixer.GetChildAt(0))).ToolTipText = "Improve Code";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdbtnFixer.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdbtnFixer.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // cmdSettingsBtn
            // 
            this.cmdSettingsBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdSettingsBtn.Location = new System.Drawing.Point(192, 0);
            this.cmdSettingsBtn.Margin = new System.Windows.Forms.Padding(4, 8, 4, 4);
            this.cmdSettingsBtn.Name = "cmdSettingsBtn";
            this.cmdSettingsBtn.Size = new System.Drawing.Size(36, 36);
            this.cmdSettingsBtn.TabIndex = 4;
            this.cmdSettingsBtn.Text = "\uE13A";
            this.cmdSettingsBtn.Click += new System.EventHandler(this._buttonSetting_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdSettingsBtn.GetChildAt(0))).Text = "\uE13A";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdSettingsBtn.GetChildAt(0))).ToolTipText = "Settings";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdSettingsBtn.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.cmdSettingsBtn.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.MenuBar;
            // 
            // radButton1
            // 
            this.radButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.radButton1.Location = new System.Drawing.Point(228, 0);
            this.radButton1.Margin = new System.Windows.Forms.Padding(4);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(154, 36);
            this.radButton1.TabIndex = 5;
            this.radButton1.Text = "BETA: Leave Feedback";
            this.radButton1.Visible = false;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButton1.GetChildAt(0))).Text = "BETA: Leave Feedback";
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButton1.GetChildAt(0))).ToolTipText = "Your feedback helps!  Click to leave feedback.";
            this.pnlButtons.Controls.Add(this.radButton1);
            this.pnlButtons.Controls.Add(this.cmdSettingsBtn);
            this.pnlButtons.Controls.Add(this.cmdbtnFixer);
            this.pnlButtons.Controls.Add(this.cmdExplainCodeBtn);
            this.pnlButtons.Controls.Add(this.cmdCommentCodeBtn);
            this.pnlButtons.Controls.Add(this.cmdGenerateCodeBtn);
            this.pnlButtons.Controls.Add(this.cmdChatBtn);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.pnlButtons.Size = new System.Drawing.Size(450, 36);
            this.pnlButtons.TabIndex = 3;
            this.pnlButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlButtons_Paint);
            // 
            // OpenAI_cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlButtons);
            this.Name = "OpenAI_cs";
            this.Size = new System.Drawing.Size(450, 600);
            ((System.ComponentModel.ISupportInitialize)(this.cmdExplainCodeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCommentCodeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdGenerateCodeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdChatBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdbtnFixer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSettingsBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
