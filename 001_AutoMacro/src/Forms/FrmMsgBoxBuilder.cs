/*
 * Builds VBA snippets for four kinds of dialog (a MsgBox call, an Application.InputBox call, a
 * list-based select box delivered as a UserForm, and an Application.FileDialog block) and shows a
 * live preview of each. Almost every input handler updates a preview control and then calls the
 * matching Generate method. That method rebuilds strCode and writes it into the current tab's code
 * box. Switching tabs copies that tab's code back into strCode, so Copy and Insert act on the
 * visible tab. ShowModeless must run first: it stores the Connect host bridge and fills the sheet,
 * named-range and component lists from the host. Closing only hides the form, so all choices
 * survive until the next ShowModeless.
 */
using System.ComponentModel;
using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using Microsoft.Office.Interop.Excel;
using MyCompany.Interop.VBAExtensibility;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using GroupBox = System.Windows.Forms.GroupBox;
using Label = System.Windows.Forms.Label;
using ListBox = System.Windows.Forms.ListBox;
using TextBox = System.Windows.Forms.TextBox;
using Point = System.Drawing.Point;

namespace AutoMacro.Forms
{
    public class FrmMsgBoxBuilder : Form
    {
        /// <summary>
        /// Host bridge stored by ShowModeless and null until then. FormClosing and the
        /// non-select-box branch of BtnInsert test it for null; the select-box paths, range picking
        /// and InsertAsMacro call it directly.
        /// </summary>
        private Connect? connect;
        private CodePane? pane;

        /// <summary>
        /// Active workbook captured in ShowModeless. CheckRange resolves typed addresses against
        /// it, and the range picker and the named-range query also receive it.
        /// </summary>
        private Workbook? workbook;
        /// <summary>
        /// Source range for the From Range option; the values of its cells fill cbxDefault0. It is
        /// taken from the host's selection only while it is still null in ShowModeless. After that
        /// it changes only through the range picker or when txtRange holds a valid cell or range
        /// address.
        /// </summary>
        private Range? rngSelection;

        /// <summary>
        /// Items the user excluded for each select-box source, kept while the form is hidden and
        /// saved to the registry joined with '|'. RefreshExcludeList replaces these list objects
        /// instead of clearing them, so code must read the fields each time rather than keep a
        /// reference.
        /// </summary>
        List<string> lstExcludeRange = new List<string>();
        List<string> lstExcludeSheet = new List<string>();
        List<string> lstExcludeNamedRange = new List<string>();

        /// <summary>
        /// Last generated snippet. Each Generate method overwrites it, so whichever ran last wins
        /// until TabMain_SelectedIndexChanged copies the visible tab's code back in.
        /// </summary>
        private string strCode = "";
        /// <summary>
        /// One-based position of the default button within the chosen button set. Only 2 and 3 add
        /// a vbDefaultButtonN term to the MsgBox style; 1 adds nothing.
        /// </summary>
        private int nDefaultButton = 1;
        /// <summary>
        /// "vb" plus the icon button's name after "btn", for example vbCritical.
        /// GenerateMessageBoxCode leaves vbNone out of the style.
        /// </summary>
        private string strIcon = "";
        /// <summary>
        /// "vb" plus the checked button-set radio's name after "rad", for example vbYesNoCancel. It
        /// decides which Select Case branches are generated.
        /// </summary>
        private string strMsgStyle = "";
        /// <summary>
        /// Name of the checked InputBox type radio after "rad", for example "Range".
        /// GenerateInputBoxCode maps it to a declared type and an InputBox Type number.
        /// </summary>
        private string strInputType = "";

        /// <summary>
        /// Parallel to lstIcon: both are filled in Load in the order Information, Critical,
        /// Question, Exclamation, None. That order must match the indexes chosen in
        /// RefreshIconButtonBackColor, or the highlight and the preview icon will fall on the wrong
        /// item.
        /// </summary>
        private List<Button> lstIconButton = new List<Button>();
        private List<Bitmap> lstIcon = new List<Bitmap>();
        /// <summary>
        /// The thirteen default-button choices in the order that RefreshDefaultButtonBackColor
        /// numbers them 0 to 12.
        /// </summary>
        private List<Button> lstMsgButton = new List<Button>();
        /// <summary>
        /// Component names in the active VBA project. ShowModeless reads them to find a UserFormN
        /// name that is not yet taken.
        /// </summary>
        private List<string> lstComponent = new List<string>();

        #region "Constant Variable"

        /// <summary>
        /// Page indexes of tabMain. Handlers compare SelectedIndex with these names, so the tab
        /// order must not change.
        /// </summary>
        const int CI_MessageBox = 0;
        const int CI_InputBox = 1;
        const int CI_SelectBox = 2;
        const int CI_FileBox = 3;

        /// <summary>
        /// Page indexes of tabOptions, and also the values nSelectBoxIndex takes.
        /// OptTypes_CheckedChanged sets both from the same constant, so the four option pages must
        /// stay in this order.
        /// </summary>
        const int CI_FromRange = 0;
        const int CI_SepList = 1;
        const int CI_Worksheets = 2;
        const int CI_NamedRange = 3;

        /// <summary>
        /// Current select-box source. It decides which exclude list and which default combo
        /// RefreshExcludeList and SetListToPreview work on.
        /// </summary>
        int nSelectBoxIndex = 0;

        #endregion

        /// <summary>
        /// Passed to the host when inserting as a macro. It is only current for the visible tab
        /// once TabMain_SelectedIndexChanged or a regenerate has run.
        /// </summary>
        public string GeneratedCode
        {
            get { return strCode; }
        }
        /// <summary>
        /// Lets a caller choose the tab before ShowModeless. Setting it raises
        /// TabMain_SelectedIndexChanged.
        /// </summary>
        public int TabControlIndex
        {
            get { return tabMain.SelectedIndex; }
            set { tabMain.SelectedIndex = value; }
        }

        /// <summary>
        /// Setting this raises CbxFileDialogBoxType_SelectedIndexChanged, which re-enables the
        /// file-dialog controls and regenerates the code. The index is cast to
        /// Enum_FileDialogBox_Type, so it must stay within the enum's range.
        /// </summary>
        public int FileDlgTypeIndex
        {
            get { return cbxFileDialogBoxType.SelectedIndex; }
            set { cbxFileDialogBoxType.SelectedIndex = value; }
        }

        /// <summary>
        /// The "1" box belongs to the select box page; the "2" box below belongs to the file dialog
        /// page.
        /// </summary>
        public bool AllowMultiSelection1
        {
            get { return chkAllowMultipleSelections1.Checked; }
            set { chkAllowMultipleSelections1.Checked = value; }
        }
        public bool AllowMultiSelection2
        {
            get { return chkAllowMultipleSelections2.Checked; }
            set { chkAllowMultipleSelections2.Checked = value; }
        }

        //SelectBox
        public bool bInsert = false;
        /// <summary>
        /// Icon button highlighted last. When another icon is picked, this one gets the form's back
        /// colour again.
        /// </summary>
        object? objOldIconButton = null;
        /// <summary>
        /// Default-button choice highlighted last, restored the same way as objOldIconButton.
        /// </summary>
        object? objOldDefaultButton = null;

        //コンストラクタ
        public FrmMsgBoxBuilder()
        {
            //必ず最初に呼ぶ。
            InitializeComponent();

            // Makes the first Activated event put focus in the message box title.
            bInitLoad = true;

            //FileDialogBox
            int nCountOfType = Enum_Definition.GetCountOfEnumType(typeof(Enum_FileDialogBox_Type));
            // The items are added in enum order, so SelectedIndex can be cast straight back to
            // Enum_FileDialogBox_Type. Setting SelectedIndex to 0 raises the type handler, which
            // sets the enabled state and generates code once.
            cbxFileDialogBoxType.Items.Clear();
            for (int i=0; i<nCountOfType; i++)
            {
                string strType = Enum_Definition.GetFileDialogBoxType((Enum_FileDialogBox_Type)i);
                cbxFileDialogBoxType.Items.Add(strType);
            }
            cbxFileDialogBoxType.SelectedIndex = 0;
            // Called with null arguments to bring the filter controls into a consistent state
            // before the form is first shown. The filter group is enabled only if its checkbox is
            // checked, Add is disabled while the criteria box is empty, and Remove is disabled
            // while no filter is selected.
            ChkAddFilter_CheckedChanged(null, null);
            TxtFilter_TextChanged(null, null);
            LstFilter_SelectedIndexChanged(null, null);

            //Set default
            optListWorksheets.Checked = true;
            msgboxPreview.SizeIcon();
        }

        /// <summary>
        /// Preselects the worksheet-list source and a worksheet action. The index is later cast to
        /// Enum_Actions_Sheet_ForSelectBox, so it must lie within that enum.
        /// </summary>
        public void SetSheetSelectBox(int nActionIndex)
        {
            optListWorksheets.Checked = true;
            cbxActionForWorksheet.SelectedIndex = nActionIndex;
        }

        /// <summary>
        /// Call this each time the form is shown. It stores the host, reloads sheet, named-range
        /// and project data, picks a free UserForm name, seeds the range, then shows the form
        /// non-modally on top. The explicit handler calls near the end bring the option panes and
        /// the code box in line with the reloaded data.
        /// </summary>
        public void ShowModeless(Connect cnt)
        {
            ReApplyResources();

            connect = cnt;
            tabMain.SelectedIndex = TabControlIndex;
            btnCopy.Visible = (TabControlIndex != CI_SelectBox);

            // The file dialog preview icon follows the host application type.
            fileDialogBoxPreview.SetIcon(connect.MainAppType);

            //Disable range type if active application is other than Excel
            if (connect.MainAppType != ApplicationType.Excel) {
                optCommaSeparatedList.Checked = true;
                optListWorksheets.Enabled = false;
                optListNameRanges.Enabled = false;
                optFromRange.Enabled = false;
            }

            // Refresh GroupBox2: Select Box
            string strOldName = cbxWorksheet0.Text;
            connect.GetActiveWorkbook();
            workbook = connect.wbAct;
            // With no active workbook an empty book name is passed, and GetSheets decides what it
            // returns for it.
            string strBookName = (workbook == null) ? "" : workbook.Name;

            List<string> lstSheetName = connect.GetSheets(strBookName, false);
            //Option: From Range
            cbxWorksheet0.Items.Clear();
            cbxWorksheet0.Items.AddRange(lstSheetName.ToArray());

            //Option: List Worksheets
            cbxDefaultWorksheet.Items.Clear();
            cbxDefaultWorksheet.Items.AddRange(lstSheetName.ToArray());

            List<string> lstNamedRange = connect.GetNamedRanges(workbook);
            //Option: List Named ranges
            cbxDefaultNamedRange.Items.Clear();
            cbxDefaultNamedRange.Items.AddRange(lstNamedRange.ToArray());
            cbxActionForNamedRange.Items.Clear();
            // Both action combos are filled in enum order, so SelectedIndex maps back to the enum
            // in BtnInsert and in the registry values.
            int nSize = Enum.GetNames(typeof(Enum_Actions_SelectNamedRange)).Length;
            for (int i = 0; i < nSize; i++) {
                cbxActionForNamedRange.Items.Add(Enum_Definition.GetActionName((Enum_Actions_SelectNamedRange)i));
            }
            cbxActionForNamedRange.SelectedIndex = (int)Enum_Actions_SelectNamedRange.Select;

            cbxActionForWorksheet.Items.Clear();
            nSize = Enum.GetNames(typeof(Enum_Actions_Sheet_ForSelectBox)).Length;
            for (int i = 0; i < nSize; i++) {
                cbxActionForWorksheet.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Sheet_ForSelectBox)i));
            }
            cbxActionForWorksheet.SelectedIndex = (int)Enum_Actions_Sheet_ForSelectBox.Activate;

            // An empty old name means nothing had been chosen, so there is nothing to write back.
            if (strOldName != "") {
                if (cbxWorksheet0.Text != strOldName) {
                    cbxWorksheet0.Text = strOldName;
                }
            }

            //Refresh GroupBox3: Custom Form
            List<string> lstTemp = connect.GetComponentsOnActiveProject();
            lstComponent.Clear();
            lstComponent.AddRange(lstTemp.ToArray());

            //Refresh UserForm Name
            int nUserFormNumber = 1;
            // Tries UserForm1, UserForm2 and so on, and stops at the first name missing from
            // lstComponent. Example: with UserForm1 and UserForm2 present, txtUserFormName becomes
            // UserForm3. The loop ends because the list is finite.
            while (true) {
                string strUserFormName = string.Format("UserForm{0}", nUserFormNumber);
                if (!lstComponent.Contains(strUserFormName)) {
                    txtUserFormName.Text = strUserFormName;
                    break;
                }
                nUserFormNumber++;
            }
            // Only the first show takes the host's selection. Later shows keep whatever range the
            // user picked or typed.
            if (rngSelection == null) {
                rngSelection = connect.RangeSelection();
                if (rngSelection != null) {
                    cbxWorksheet0.Text = ((Worksheet)rngSelection.Parent).Name;
                    // The local address without dollar signs, for example $A$1:$A$5 becomes A1:A5.
                    // Assigning txtRange raises TxtRange_TextChanged, which reloads the default
                    // values.
                    string selRange = rngSelection.get_AddressLocal().Replace("$", "");
                    txtRange.Text = selRange;
                }
            }

            // TopMost keeps this modeless window above the host while the user works in the host.
            TopMost = true;
            Show();
            BringToFront();

            // Runs the option and tab handlers by hand, so the option page, the exclude list and
            // strCode match the freshly loaded data.
            OptTypes_CheckedChanged(null, null);

            TabMain_SelectedIndexChanged(null, null);

            //Disable to select Range type which returns Range object if more than Excel.
            if (connect.MainAppType != ApplicationType.Excel) {
                // Outside Excel there is no Range object to return, so the Range input type is
                // unchecked and disabled, and Insert As Macro is hidden.
                radRange.Checked = false;
                radRange.Enabled = false;

                //Msgbox Tools
                btnInsertAsMacro.Enabled = false;
                btnInsertAsMacro.Visible = false;
            }
        }

        /// <summary>
        /// Shows the form again without reloading anything from the host.
        /// </summary>
        public void ShowOnly()
        {
            Visible = true;
        }

        /// <summary>
        /// Reapplies resource values for the current UI culture to the controls of the message box
        /// and input box pages and to the form itself. ApplyResources also resets properties such
        /// as Text and Location, so changes made at run time to these controls are overwritten.
        /// </summary>
        public void ReApplyResources()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMsgBoxBuilder));
            resources.ApplyResources(groupBox1, "groupBox1");
            resources.ApplyResources(btnExclamation, "btnExclamation");
            resources.ApplyResources(btnQuestion, "btnQuestion");
            resources.ApplyResources(btnCritical, "btnCritical");
            resources.ApplyResources(btnInformation, "btnInformation");
            resources.ApplyResources(btnNone, "btnNone");
            resources.ApplyResources(radRetryCancel, "radRetryCancel");
            resources.ApplyResources(radAbortRetryIgnore, "radAbortRetryIgnore");
            resources.ApplyResources(radYesNoCancel, "radYesNoCancel");
            resources.ApplyResources(radYesNo, "radYesNo");
            resources.ApplyResources(radOKCancel, "radOKCancel");
            resources.ApplyResources(radOKOnly, "radOKOnly");
            resources.ApplyResources(groupBox2, "groupBox2");
            resources.ApplyResources(btnCancelAtRetryCancel, "btnCancelAtRetryCancel");
            resources.ApplyResources(btnRetryAtRetryCancel, "btnRetryAtRetryCancel");
            resources.ApplyResources(btnIgnoreAtAbortRetryIgnore, "btnIgnoreAtAbortRetryIgnore");
            resources.ApplyResources(btnRetryAtAbortRetryIgnore, "btnRetryAtAbortRetryIgnore");
            resources.ApplyResources(btnAbortAtAbortRetryIgnore, "btnAbortAtAbortRetryIgnore");
            resources.ApplyResources(btnCancelAtYesNoCancel, "btnCancelAtYesNoCancel");
            resources.ApplyResources(btnNoAtYesNoCancel, "btnNoAtYesNoCancel");
            resources.ApplyResources(btnYesAtYesNoCancel, "btnYesAtYesNoCancel");
            resources.ApplyResources(btnNoAtYesNo, "btnNoAtYesNo");
            resources.ApplyResources(btnYesAtYesNo, "btnYesAtYesNo");
            resources.ApplyResources(btnCancelAtOKCancel, "btnCancelAtOKCancel");
            resources.ApplyResources(btnOKAtOKCancel, "btnOKAtOKCancel");
            resources.ApplyResources(btnOKAtOKOnly, "btnOKAtOKOnly");
            resources.ApplyResources(txtMsgBoxText, "txtMsgBoxText");
            resources.ApplyResources(label2, "label2");
            resources.ApplyResources(txtMsgBoxTitle, "txtMsgBoxTitle");
            resources.ApplyResources(label1, "label1");
            resources.ApplyResources(groupBox3, "groupBox3");
            resources.ApplyResources(msgboxPreview, "msgboxPreview");
            resources.ApplyResources(btnInsert, "btnInsert");
            resources.ApplyResources(btnInsertAsMacro, "btnInsertAsMacro");
            resources.ApplyResources(btnCopy, "btnCopy");
            resources.ApplyResources(btnClose, "btnClose");
            resources.ApplyResources(label3, "label3");
            resources.ApplyResources(txtMsgBoxCode, "txtMsgBoxCode");
            resources.ApplyResources(tabMain, "tabMain");
            resources.ApplyResources(tpMessageBox, "tpMessageBox");
            resources.ApplyResources(label7, "label7");
            resources.ApplyResources(txtMessageBoxReturnValue, "txtMessageBoxReturnValue");
            resources.ApplyResources(tpInputBox, "tpInputBox");
            resources.ApplyResources(label9, "label9");
            resources.ApplyResources(txtDefaultValue, "txtDefaultValue");
            resources.ApplyResources(label8, "label8");
            resources.ApplyResources(txtInputBoxReturnValue, "txtInputBoxReturnValue");
            resources.ApplyResources(label4, "label4");
            resources.ApplyResources(txtInputBoxCode, "txtInputBoxCode");
            resources.ApplyResources(txtInputBoxTitle, "txtInputBoxTitle");
            resources.ApplyResources(label5, "label5");
            resources.ApplyResources(label6, "label6");
            resources.ApplyResources(txtInputBoxText, "txtInputBoxText");
            resources.ApplyResources(groupBox4, "groupBox4");
            resources.ApplyResources(radArray, "radArray");
            resources.ApplyResources(radError, "radError");
            resources.ApplyResources(radRange, "radRange");
            resources.ApplyResources(radLogical, "radLogical");
            resources.ApplyResources(radText, "radText");
            resources.ApplyResources(radNumber, "radNumber");
            resources.ApplyResources(radFormula, "radFormula");
            resources.ApplyResources(groupBox6, "groupBox6");
            resources.ApplyResources(inputboxPreview, "inputboxPreview");
            resources.ApplyResources(this, "$this");
        }
        private bool bInitLoad = true;
        /// <summary>
        /// Focuses the title box only on the first activation after construction, not every time
        /// the window regains focus.
        /// </summary>
        private void FrmMsgBoxBuilder_Activated(object sender, EventArgs e)
        {
            if (bInitLoad) {
                InitCursor();
                bInitLoad = false;
            }
        }
        /// <summary>
        /// CI_MessageBox focuses the message box title. Every other index focuses txtInputBoxTitle,
        /// which lives on the input box page. All the text is selected so typing replaces it.
        /// </summary>
        private void InitCursor(int nTabIndex = CI_MessageBox)
        {
            TextBox? txt = null;
            if (nTabIndex == CI_MessageBox) {
                txt = txtMsgBoxTitle;
            } else {
                txt = txtInputBoxTitle;
            }
            if (txt != null) {
                txt.Focus();
                txt.Select(0, txt.Text.Length);
            }
        }
        /// <summary>
        /// Does nothing for null or for objects that are not buttons. This lets the first call pass
        /// objOldIconButton or objOldDefaultButton while it is still null.
        /// </summary>
        private void SetBackColor(object? obj, Color color)
        {
            if (obj == null) {
                return;
            }
            var btn = obj as Button;
            if (btn != null) { 
                btn.BackColor = color;
            }
        }
        /// <summary>
        /// Maps the clicked icon button to its index in lstIconButton (an unknown name gives 0),
        /// redraws the frames, moves the black highlight, and rebuilds the MsgBox code. The name
        /// without "btn" gives the constant: btnCritical gives vbCritical. btnNone gives "None", so
        /// strIcon becomes vbNone, which the generator then leaves out of the style.
        /// </summary>
        private void RefreshIconButtonBackColor(object sender)
        {
            Button btn = (Button)sender;

            int index = 0;
            switch (btn.Name) {
                case "btnInformation": index = 0; break;
                case "btnCritical": index = 1; break;
                case "btnQuestion": index = 2; break;
                case "btnExclamation": index = 3; break;
                case "btnNone": index = 4; break;
            }
            SelectIconButton(index);

            SetBackColor(objOldIconButton, BackColor);
            SetBackColor(sender, Color.Black);
            objOldIconButton = sender;

            string strName = btn.Name.Substring(3);
            if (strName == "Non") {
                strIcon = "";
            }
            else {
                strIcon = "vb" + strName;
            }
            GenerateMessageBoxCode();
        }

        /// <summary>
        /// Maps the clicked default-button choice to three things: its index in lstMsgButton (0 to
        /// 12), its button-set radio, and its 1-based position in that set. Example:
        /// btnNoAtYesNoCancel gives index 6, radYesNoCancel, nDefaultButton 2, strMsgStyle
        /// vbYesNoCancel, and a style ending in + vbDefaultButton2.
        /// </summary>
        private void RefreshDefaultButtonBackColor(object sender)
        {
            string strBtnName = ((Button)sender).Name;
            RadioButton rad = null;

            int index = 0;
            switch (strBtnName) {
                case "btnOKAtOKOnly":
                    rad = radOKOnly;
                    index = 0;
                    break;
                case "btnOKAtOKCancel":
                case "btnCancelAtOKCancel":
                    rad = radOKCancel;
                    index = (strBtnName == "btnOKAtOKCancel") ? 1 : 2;
                    break;
                case "btnYesAtYesNo":
                case "btnNoAtYesNo":
                    rad = radYesNo;
                    index = (strBtnName == "btnYesAtYesNo") ? 3 : 4;
                    break;
                case "btnYesAtYesNoCancel":
                case "btnNoAtYesNoCancel":
                case "btnCancelAtYesNoCancel":
                    rad = radYesNoCancel;
                    index = (strBtnName == "btnYesAtYesNoCancel") ? 5 : ((strBtnName == "btnNoAtYesNoCancel") ? 6 : 7);
                    break;
                case "btnAbortAtAbortRetryIgnore":
                case "btnRetryAtAbortRetryIgnore":
                case "btnIgnoreAtAbortRetryIgnore":
                    rad = radAbortRetryIgnore;
                    index = (strBtnName == "btnAbortAtAbortRetryIgnore") ? 8 : ((strBtnName == "btnRetryAtAbortRetryIgnore") ? 9 : 10);
                    break;
                case "btnRetryAtRetryCancel":
                case "btnCancelAtRetryCancel":
                    rad = radRetryCancel;
                    index = (strBtnName == "btnRetryAtRetryCancel") ? 11 : 12;
                    break;
            }

            // Position within the set: the first button of every set is 1, the second is 2, and
            // only the three-button sets have a 3.
            switch (strBtnName) {
                case "btnOKAtOKOnly":
                case "btnOKAtOKCancel":
                case "btnYesAtYesNo":
                case "btnYesAtYesNoCancel":
                case "btnAbortAtAbortRetryIgnore":
                case "btnRetryAtRetryCancel":
                    nDefaultButton = 1; break;
                case "btnCancelAtOKCancel":
                case "btnNoAtYesNo":
                case "btnNoAtYesNoCancel":
                case "btnRetryAtAbortRetryIgnore":
                case "btnCancelAtRetryCancel":
                    nDefaultButton = 2; break;
                case "btnCancelAtYesNoCancel":
                case "btnIgnoreAtAbortRetryIgnore":
                    nDefaultButton = 3; break;
            }

            SelectDefaultButton(index);

            SetBackColor(objOldDefaultButton, this.BackColor);
            SetBackColor(sender, Color.Black);
            objOldDefaultButton = sender;

            // Setting Checked in code raises CheckedChanged but not Click, so this does not
            // re-enter RadMsgButton_Click.
            rad.Checked = true;
            string strName = rad.Name.Substring(3);
            msgboxPreview.SetButtons(strName, nDefaultButton);

            strMsgStyle = "vb" + strName;
            GenerateMessageBoxCode();
        }

        private void BtnIconButton_Click(object sender, EventArgs e)
        {
            RefreshIconButtonBackColor(sender);
        }
        private void BtnDefaultButton_Click(object sender, EventArgs e)
        {
            RefreshDefaultButtonBackColor(sender);
        }
        /// <summary>
        /// Picking a button set makes its first button the default by routing through
        /// BtnDefaultButton_Click, which also highlights that choice. The preview and the code are
        /// then set again with default 1, so the MsgBox code is built twice here.
        /// </summary>
        private void RadMsgButton_Click(object sender, EventArgs e)
        {
            RadioButton rad = (RadioButton)sender;
            string strName = (rad).Name.Substring(3);
            nDefaultButton = 1;
            switch (strName)
            {
                case "OKOnly": BtnDefaultButton_Click(btnOKAtOKOnly, null); break;
                case "OKCancel": BtnDefaultButton_Click(btnOKAtOKCancel, null); break;
                case "YesNo": BtnDefaultButton_Click(btnYesAtYesNo, null); break;
                case "YesNoCancel": BtnDefaultButton_Click(btnYesAtYesNoCancel, null); break;
                case "AbortRetryIgnore": BtnDefaultButton_Click(btnAbortAtAbortRetryIgnore, null); break;
                case "RetryCancel": BtnDefaultButton_Click(btnRetryAtRetryCancel, null); break;
            }
            msgboxPreview.SetButtons(strName, 1);

            strMsgStyle = "vb" + strName;
            GenerateMessageBoxCode();
        }
        /// <summary>
        /// Fills the parallel lists before any handler indexes them, then applies the start state:
        /// Range input type, Information icon, OK-only buttons. The calls below need these lists,
        /// so the list setup must come first.
        /// </summary>
        private void FrmMsgBoxBuilder_Load(object sender, EventArgs e)
        {
            //IconButton Lists
            lstIconButton.Add(btnInformation);
            lstIconButton.Add(btnCritical);
            lstIconButton.Add(btnQuestion);
            lstIconButton.Add(btnExclamation);
            lstIconButton.Add(btnNone);

            //Icon Bitmap Lists
            lstIcon.Add(Properties.Resources.information);
            lstIcon.Add(Properties.Resources.critical);
            lstIcon.Add(Properties.Resources.question);
            lstIcon.Add(Properties.Resources.exclamation);
            lstIcon.Add(Properties.Resources.none);

            //MsgBoxButton Lists
            lstMsgButton.Add(btnOKAtOKOnly);
            lstMsgButton.Add(btnOKAtOKCancel);
            lstMsgButton.Add(btnCancelAtOKCancel);
            lstMsgButton.Add(btnYesAtYesNo);
            lstMsgButton.Add(btnNoAtYesNo);
            lstMsgButton.Add(btnYesAtYesNoCancel);
            lstMsgButton.Add(btnNoAtYesNoCancel);
            lstMsgButton.Add(btnCancelAtYesNoCancel);
            lstMsgButton.Add(btnAbortAtAbortRetryIgnore);
            lstMsgButton.Add(btnRetryAtAbortRetryIgnore);
            lstMsgButton.Add(btnIgnoreAtAbortRetryIgnore);
            lstMsgButton.Add(btnRetryAtRetryCancel);
            lstMsgButton.Add(btnCancelAtRetryCancel);

            //GroupBox3
            RadInputButton_Click(radRange, null);
            radRange.Checked = true;

            //GroupBox1／GroupBox2
            BtnIconButton_Click(btnInformation, null);
            RadMsgButton_Click(radOKOnly, null);
            radOKOnly.Checked = true;
            strInputType = "Range";
            SelectIconButton(0);

            toolTip.SetToolTip(btnInsertAsMacro, TooltipUtils.Tooltip_InsertAsMacro);
            toolTip.SetToolTip(btnInsert, TooltipUtils.Tooltip_Insert);
            toolTip.SetToolTip(btnCopy, TooltipUtils.Tooltip_Copy);
        }
        /// <summary>
        /// Redraws every icon button, giving only the chosen one a 2-pixel black frame, and puts
        /// the matching bitmap in the preview. The index must be below lstIconButton.Count, which
        /// is 5.
        /// </summary>
        private void SelectIconButton(int index)
        {
            for (int i = 0; i < lstIconButton.Count; i++)
            {
                int nGap = (i == index) ? 2 : 0;
                SetBackgroundImage(lstIconButton[i], lstIcon[i], nGap);
            }
            msgboxPreview.SetIcon(lstIcon[index]);
        }

        /// <summary>
        /// Same framing as SelectIconButton, applied to the thirteen default-button choices with
        /// one shared background bitmap.
        /// </summary>
        private void SelectDefaultButton(int index)
        {
            for (int i = 0; i < lstMsgButton.Count; i++)
            {
                int nGap = (i == index) ? 2 : 0;
                SetBackgroundImage(lstMsgButton[i], Properties.Resources.btnBack, nGap);
            }
        }
        /// <summary>
        /// Paints the button black and draws the bitmap inset by gap pixels on each side. Example:
        /// a 40x30 button with gap 2 gets the image at (2,2) sized 36x26, leaving a 2-pixel black
        /// frame. The old background image is disposed. The new bitmap is kept by the button and
        /// not disposed here.
        /// </summary>
        private void SetBackgroundImage(Button btn, Bitmap bmp, int gap)
        {
            int W = btn.Width;
            int H = btn.Height;
            var newBmp = new Bitmap(W, H);
            using var g = Graphics.FromImage(newBmp);
            g.FillRectangle(Brushes.Black, 0, 0, W, H);
            g.DrawImage(bmp, gap, gap, W - gap * 2, H - gap * 2);
            btn.BackgroundImage?.Dispose();
            btn.BackgroundImage = newBmp;
        }
        private void TxtMsgBoxTitle_TextChanged(object sender, EventArgs e)
        {
            msgboxPreview.SetTitle(txtMsgBoxTitle.Text);
            GenerateMessageBoxCode();
        }
        private void TxtMsgBoxText_TextChanged(object sender, EventArgs e)
        {
            msgboxPreview.SetPrompt(txtMsgBoxText.Text);
            GenerateMessageBoxCode();
        }
        private void TxtMessageBoxReturnValue_TextChanged(object sender, EventArgs e)
        {
            // Strips characters a VBA name cannot hold. Assigning Text raises this handler again
            // with the cleaned text, and the caret is moved after the text.
            if (!StringUtils.IsValidName(txtMessageBoxReturnValue.Text))
            {
                txtMessageBoxReturnValue.Text = StringUtils.RemoveInvalidChars(txtMessageBoxReturnValue.Text);
                txtMessageBoxReturnValue.SelectionStart = txtMessageBoxReturnValue.Text.Length + 1;
            }
            GenerateMessageBoxCode();
        }

        #region "Generate Code"
        /// <summary>
        /// Turns prompt text into a VBA expression: each line is quoted, lines are joined with +
        /// vbNewLine, and a line continuation " _" is added before each new quoted line. A blank
        /// line adds only + vbNewLine. Example "Hi", "", "Bye" gives "Hi" + vbNewLine + vbNewLine +
        /// _ then "Bye" on the next line. Callers double the quote characters before calling.
        /// </summary>
        string AddCrlf(string txt)
        {
            if (txt == "") {
                return StringUtils.PutQuote("");
            }
            string ret = "";
            string[] slines = StringUtils.GetLines(txt);
            ret = (slines[0] == "") ? "" : StringUtils.PutQuote(slines[0]);
            for (int i = 1; i < slines.Length; i++)
            {
                ret += (slines[i].Trim() == "") ? " + vbNewLine" :
                    " + vbNewLine +  _" + Environment.NewLine + StringUtils.PutQuote(slines[i]);
            }
            return ret;
        }
        /// <summary>
        /// Emits the Dim line, the MsgBox call and, for every set except OK-only, a Select Case
        /// with one Case per button. nTab += 4 inside the first Case call indents the cases, and
        /// nTab -= 4 at End Select restores it, so these must stay paired. Example: vbQuestion with
        /// vbYesNo and default 2 gives the style vbQuestion + vbYesNo + vbDefaultButton2.
        /// </summary>
        private void GenerateMessageBoxCode()
        {
            string strReturnValue = txtMessageBoxReturnValue.Text.Trim();
            // An empty return-variable name falls back to "answer".
            if (strReturnValue == "") strReturnValue = "answer";
            strCode = "";
            int nTab = 0;
            strCode = StringUtils.AddCode(strCode, "Dim " + strReturnValue + " As Integer", nTab, 2);
            string strStyle = "";
            if (strIcon != "vbNone") strStyle = strIcon + " + ";
            strStyle += strMsgStyle;
            if (nDefaultButton != 1) {
                strStyle += " + vbDefaultButton" + nDefaultButton.ToString();
            }

            string strTitle = txtMsgBoxTitle.Text;
            // Doubling the quotes lets a title or prompt containing " survive inside a VBA string
            // literal.
            strTitle = strTitle.Replace("\"", "\"\"");
            string strMsg = txtMsgBoxText.Text;
            strMsg = strMsg.Replace("\"", "\"\"");
            // An empty title leaves the Title argument out, so the MsgBox shows its default
            // caption.
            string strTitleArg = txtMsgBoxTitle.Text == "" ? "" : ", " + StringUtils.PutQuote(strTitle);
            strCode = StringUtils.AddCode(strCode, strReturnValue + " = MsgBox(" + AddCrlf(strMsg) + 
                ", " + strStyle + strTitleArg + ")", nTab, (strMsgStyle=="vbOKOnly")? 0 : 2);

            // The last AddCode argument differs per line (0, 1 or 2). After the MsgBox line it is
            // 0 only for OK-only, where nothing follows.
            if (strMsgStyle != "vbOKOnly") {
                strCode = StringUtils.AddCode(strCode, "Select Case " + strReturnValue, nTab, 1);
                switch (strMsgStyle) { 
                    case "vbOKCancel":
                        strCode = StringUtils.AddCode(strCode, "Case vbOK", nTab += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbCancel", nTab, 1);
                        break;
                    case "vbYesNo":
                        strCode = StringUtils.AddCode(strCode, "Case vbYes", nTab += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbNo", nTab, 1);
                        break;
                    case "vbYesNoCancel":
                        strCode = StringUtils.AddCode(strCode, "Case vbYes", nTab += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbNo", nTab, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbCancel", nTab, 1);
                        break;
                    case "vbAbortRetryIgnore":
                        strCode = StringUtils.AddCode(strCode, "Case vbAbort", nTab += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbRetry", nTab, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbIgnore", nTab, 1);
                        break;
                    case "vbRetryCancel":
                        strCode = StringUtils.AddCode(strCode, "Case vbRetry", nTab += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbCancel", nTab, 1);
                        break;
                    default: //vbOKOnly
                        break;
                }
                strCode = StringUtils.AddCode(strCode, "End Select", nTab -= 4, 0);
            }
            txtMsgBoxCode.Text = strCode;
        }
        /// <summary>
        /// Maps strInputType to a declared VBA type and an Application.InputBox Type number, adds a
        /// comment naming the type, then the call with title, default and Type:=n. Range is the
        /// only case that prepends ScreenUpdating = True and assigns with Set, because the result
        /// is an object. Example: Number gives Dim answer As Double and Type:=1.
        /// </summary>
        private void GenerateInputBoxCode()
        {
            string strReturnValue = txtInputBoxReturnValue.Text.Trim();
            string strType = "";
            string strTypeNo = "8";
            strCode = "";
            int nTab = 0;
            switch (strInputType) {
                case "Formula": 
                    strType = "Variant"; 
                    strTypeNo = "0";
                    break;
                case "Number":
                    strType = "Double";
                    strTypeNo = "1";
                    break;
                case "Text":
                    strType = "String";
                    strTypeNo = "2";
                    break;
                case "Logical":
                    strType = "Boolean";
                    strTypeNo = "4";
                    break;
                case "Range":
                    strType = "Range";
                    strTypeNo = "8";
                    strCode = "Application.ScreenUpdating = True ' " + Properties.Resources.required_to_select_cell + "\r\n";
                    break;
                case "Error":
                    strType = "Variant";
                    strTypeNo = "16";
                    break;
                case "Array":
                    strType = "Variant";
                    strTypeNo = "64";
                    break;
            }

            if (strReturnValue == "") strReturnValue = "answer";

            strCode = StringUtils.AddCode(strCode, "Dim " + strReturnValue + " As " + strType, nTab, 2);
            switch (strInputType) {
                case "Formula": strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeNo + " - Formula", nTab, 1); break;
                case "Number": strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeNo + " - Number", nTab, 1); break;
                case "Text": strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeNo + " - Text(String)", nTab, 1); break;
                case "Logical": strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeNo + " - Logical value(True or False)", nTab, 1); break;
                case "Range": strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeNo + " - Cell reference, as a Range object", nTab, 1); break;
                case "Error": strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeNo + " - Error value, such as #N/A", nTab, 1); break;
                case "Array": strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeNo + " - Array of values", nTab, 1); break;
            }

            string strTitle = txtInputBoxTitle.Text;
            strTitle = strTitle.Replace("\"", "\"\"");
            string strMsg = txtInputBoxText.Text;
            strMsg = strMsg.Replace("\"", "\"\"");
            // Unlike MsgBox, the InputBox call always gets title and default arguments: an empty
            // field becomes "", so the named Type argument keeps its position after them.
            string strTitleArg = txtInputBoxTitle.Text == "" ? ", \"\"" : ", " + StringUtils.PutQuote(strTitle);
            string strDefaultArg = txtDefaultValue.Text.Trim() == "" ? ", \"\"" : ", " + StringUtils.VbaString(txtDefaultValue.Text);
            strCode = StringUtils.AddCode(strCode, ((strInputType=="Range")? "Set " : "") + strReturnValue + " = Application.InputBox(" + AddCrlf(strMsg) + 
                strTitleArg + strDefaultArg + ", Type:=" + strTypeNo + ")", nTab, 1);
            txtInputBoxCode.Text = strCode;
        }
        /// <summary>
        /// Builds a With Application.FileDialog(...) block. It sets the title, a button name
        /// (folder picker and SaveAs only), the initial path, multi-select and filters, then calls
        /// .Show. Open and SaveAs then call .Execute; the two pickers read .SelectedItems instead.
        /// nTab rises by 4 inside With and inside the If/For blocks and falls back by the same
        /// steps, so the += and -= pairs must stay balanced.
        /// </summary>
        private void GenerateFileDialogBoxCode()
        {
            strCode = "";
            var strTitle = txtFileDialogBoxTitle.Text.Trim();
            Enum_FileDialogBox_Type nDialogType = (Enum_FileDialogBox_Type)cbxFileDialogBoxType.SelectedIndex;
            string strFileDialogType = "msoFileDialogFilePicker";
            switch (nDialogType) 
            {
                // An index outside the enum falls through to the file picker, the same as the
                // initial value.
                default:
                case Enum_FileDialogBox_Type.FilePicker:
                    strFileDialogType = "msoFileDialogFilePicker";
                    break;
                case Enum_FileDialogBox_Type.FolderPicker:
                    strFileDialogType = "msoFileDialogFolderPicker";
                    break;
                case Enum_FileDialogBox_Type.OpenFiles:
                    strFileDialogType = "msoFileDialogOpen";
                    break;
                case Enum_FileDialogBox_Type.SaveAs:
                    strFileDialogType = "msoFileDialogSaveAs";
                    break;
            }
            string strFolder = txtInitialFolder.Text.Trim();
            string strFile = strFolder + "\\" + txtInitialFile.Text.Trim();
            bool bAllowMultiSelection = chkAllowMultipleSelections2.Checked;

            int nTab = 0;

            strCode = StringUtils.AddCode(strCode, "Dim FilePath As String, i As Long", nTab, 2);
            strCode = StringUtils.AddCode(strCode, $"With Application.FileDialog({strFileDialogType})", nTab, 1);
            strCode = StringUtils.AddCode(strCode, $".Title = \"{strTitle}\"", nTab += 4, 1);

            if (nDialogType == Enum_FileDialogBox_Type.FolderPicker || nDialogType == Enum_FileDialogBox_Type.SaveAs) {
                string strButtonName = txtButtonName.Text.Trim();
                strCode = StringUtils.AddCode(strCode, ".ButtonName = \"" + strButtonName + "\"", nTab, 1);

                // An empty button name still emits .ButtonName = "", while the preview shows Open
                // or Save instead.
                if (strButtonName == "") {
                    if (nDialogType == Enum_FileDialogBox_Type.FolderPicker) {
                        fileDialogBoxPreview.SetButtonName("Open");
                    } else if (nDialogType == Enum_FileDialogBox_Type.SaveAs) {
                        fileDialogBoxPreview.SetButtonName("Save");
                    }
                } else {
                    fileDialogBoxPreview.SetButtonName(strButtonName);
                }
            } else {
                fileDialogBoxPreview.SetButtonName("Open");
            }

            // The folder picker gets the folder alone. Other types get the folder and the file
            // name joined with a backslash.
            if (strFolder != "") {
                if (nDialogType == Enum_FileDialogBox_Type.FolderPicker) {
                    strCode = StringUtils.AddCode(strCode, $".InitialFileName = \"{strFolder}\"", nTab, 1);
                } else {
                    if (strFile == "") {
                        strCode = StringUtils.AddCode(strCode, $".InitialFileName = \"{strFolder}\"", nTab, 1);
                    } else {
                        strCode = StringUtils.AddCode(strCode, $".InitialFileName = \"{strFile}\"", nTab, 1);
                    }
                }
            }
            // The checkbox is disabled only for SaveAs, so the line is left out there and written
            // as True or False for the other types.
            if (chkAllowMultipleSelections2.Enabled) {
                strCode = StringUtils.AddCode(strCode, $".AllowMultiSelect = {(bAllowMultiSelection ? "True" : "False")}", nTab, 1);
            }

            // Filters are written only while the filter group is enabled, which
            // ChkAddFilter_CheckedChanged ties to the checkbox and the dialog type.
            if (gbxFilter.Enabled && lstFilter.Items.Count > 0) {
                strCode = StringUtils.AddCode(strCode, ".Filters.Clear", nTab, 1);
                foreach (var item in lstFilter.Items) { 
                    // List items have the form "Name (criteria)" from BtnAddFilter_Click. The last
                    // character ")" is dropped and the text is split at the first " (". Example
                    // "CSV (*.csv)" gives n = 3, name CSV and criteria *.csv. A name that itself
                    // contains " (" is cut at that point.
                    string strItem = item.ToString().Substring(0, item.ToString().Length - 1);
                    int n= strItem.IndexOf(" (");
                    string strFilterName = strItem.Substring(0, n);
                    string strCriteria = strItem.Substring(n+2);
                    strCode = StringUtils.AddCode(strCode, $".Filters.Add \"{strFilterName}\", \"{strCriteria}\"", nTab, 1);
                }
            }

            strCode = StringUtils.AddCode(strCode, ".Show", nTab, 2);
            if (nDialogType == Enum_FileDialogBox_Type.OpenFiles || nDialogType == Enum_FileDialogBox_Type.SaveAs) {
                strCode = StringUtils.AddCode(strCode, ".Execute", nTab, 2);
            } else {
                //Get Selected File
                strCode = StringUtils.AddCode(strCode, "If .SelectedItems.Count > 0 Then", nTab, 1);
                // With multi-select available the code loops over every item, and FilePath ends as
                // the last one. Otherwise it reads only item 1.
                if (chkAllowMultipleSelections2.Enabled) {
                    strCode = StringUtils.AddCode(strCode, "For i = 1 To .SelectedItems.Count", nTab += 4, 1);
                    strCode = StringUtils.AddCode(strCode, "FilePath = .SelectedItems(i)", nTab += 4, 1);
                    strCode = StringUtils.AddCode(strCode, "Next i", nTab -= 4, 1);
                } else {
                    strCode = StringUtils.AddCode(strCode, "FilePath = .SelectedItems(1)", nTab += 4, 1);
                }
                strCode = StringUtils.AddCode(strCode, "End If", nTab -= 4, 1);
            }
            strCode = StringUtils.AddCode(strCode, "End With", nTab -= 4, 1);

            txtFileDialogBoxCode.Text = strCode;
        }

        #endregion
        /// <summary>
        /// Cancels the close and hides the form, so this instance and its settings are reused on
        /// the next show. The host is told through CloseCustomProc first.
        /// </summary>
        private void FrmMsgBoxBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            connect?.CloseCustomProc();
            Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Copies whatever strCode holds, which is the visible tab's code once the tab handler has
        /// run. bInsert is cleared so Copy is not taken for Insert.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(strCode);
            bInsert = false;
        }

        /// <summary>
        /// For the select box, the settings are saved to the registry first, and then the host is
        /// opened with a key naming the chosen source. For the other tabs a title and kind pair is
        /// chosen from the tab (and, on the file tab, from the dialog type) and passed with
        /// GeneratedCode. The form is hidden before the host dialog opens.
        /// </summary>
        private void BtnInsertAsMacro_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedIndex == CI_SelectBox) {
                Visible = false;
                CreateRegValuesForSelectBox();

                if (optFromRange.Checked) {
                    connect.ShowCustomProcForSelectBoxBuilder(connect, "FromRange");
                } else if (optCommaSeparatedList.Checked) {
                    connect.ShowCustomProcForSelectBoxBuilder(connect, "CommaSeparatedList");
                } else if (optListWorksheets.Checked) {
                    connect.ShowCustomProcForSelectBoxBuilder(connect, "ListWorksheets");
                } else if (optListNameRanges.Checked) {
                    connect.ShowCustomProcForSelectBoxBuilder(connect, "ListNameRanges");
                }
            } else {
                //Save to Registories
                string strTitle = "", strKind = "";
                if (tabMain.SelectedIndex == CI_MessageBox) {
                    strTitle = "Open MessageBox"; strKind = "MsgBox_Open";
                } else if (tabMain.SelectedIndex == CI_InputBox) {
                    strTitle = "Open InputBox"; strKind = "InputBox_Open";
                } else if (tabMain.SelectedIndex == CI_FileBox) {
                    if (cbxFileDialogBoxType.SelectedIndex == (int)Enum_FileDialogBox_Type.FilePicker) {
                        strTitle = "Pick File(s)"; strKind = "PickFile";
                    } else if (cbxFileDialogBoxType.SelectedIndex == (int)Enum_FileDialogBox_Type.FolderPicker) {
                        strTitle = "Pick Folder"; strKind = "PickFolder";
                    } else if (cbxFileDialogBoxType.SelectedIndex == (int)Enum_FileDialogBox_Type.OpenFiles) {
                        strTitle = "Open Files"; strKind = "OpenFiles";
                    } else if (cbxFileDialogBoxType.SelectedIndex == (int)Enum_FileDialogBox_Type.SaveAs) {
                        strTitle = "Save As"; strKind = "SaveAs";
                    }
                }

                Visible = false;
                connect.ShowCustomProcForFileDialogBoxBuilder(connect, GeneratedCode, strTitle, strKind);
            }
        }

        /// <summary>
        /// For the select box, the host creates a UserForm from the chosen source and then inserts
        /// a line that shows it, after which the form hides. The exclude list and the default for
        /// that source go with the call. The other tabs only set bInsert and notify the host.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedIndex == CI_SelectBox)
            {
                string strSelectBoxTitle    = txtSelectBoxTitle.Text;
                string strPromptText        = txtSelectBoxText.Text;
                string strUserFormName      = txtUserFormName.Text;
                bool bMultiSelection        = chkAllowMultipleSelections1.Checked;
                string strDefault           = "";
                // Without the characters a VBA name cannot hold, and UserFormN when empty or taken
                // (GH Issue #4).
                strUserFormName             = connect.GetNewUserFormName(strUserFormName);

                if (optFromRange.Checked) 
                {
                    string sheetName    = cbxWorksheet0.Text;
                    string range        = txtRange.Text;
                    strDefault          = cbxDefault0.Text;
                    connect.CreateUserFormForSelectBoxFromRange(strUserFormName,
                        strSelectBoxTitle, strPromptText, bMultiSelection,
                        sheetName, range, strDefault, lstExcludeRange);
                }
                else if (optCommaSeparatedList.Checked) 
                {
                    string csl = txtCommaSeparatedList.Text;
                    strDefault = cbxDefault1.Text;
                    connect.CreateUserFormForSelectBoxFromCommaSeparatedList(strUserFormName,
                        strSelectBoxTitle, strPromptText, bMultiSelection,
                        csl, strDefault);
                }
                else if (optListWorksheets.Checked)
                {
                    // The action index is cast to the worksheet action enum, so the combo must
                    // have been filled in enum order, as ShowModeless does.
                    Enum_Actions_Sheet_ForSelectBox nAction = (Enum_Actions_Sheet_ForSelectBox)cbxActionForWorksheet.SelectedIndex;
                    string template = connect.GetCodeForSheetAction(nAction, 12);
                    strDefault      = cbxDefaultWorksheet.Text;
                    connect.CreateUserFormForSelectBoxFromWorksheets(strUserFormName,
                        strSelectBoxTitle, strPromptText, bMultiSelection,
                        nAction,
                        template, strDefault, lstExcludeSheet);
                }
                else if (optListNameRanges.Checked)
                {
                    int nAction     = cbxActionForNamedRange.SelectedIndex;
                    strDefault      = cbxDefaultNamedRange.Text;
                    connect.CreateUserFormForSelectBoxFromNamedRanges(strUserFormName,
                        strSelectBoxTitle, strPromptText, bMultiSelection, 
                        nAction, strDefault, lstExcludeNamedRange);
                }

                // Runs after the form is created, so the inserted line refers to the name
                // GetNewUserFormName returned, not to the raw text in the box.
                connect.InsertLine(connect.GetCodeToShowSelectBox(strUserFormName), 0, true);

                //FrmMsgBoxBuilderを隠す
                Visible = false;
            }
            else 
            {
                // bInsert records that Insert was chosen; Copy and Close clear it.
                bInsert = true;
                if(connect != null) connect.DlgMsgboxBuilderDone();
            }
        }

        /// <summary>
        /// Writes the select-box settings under one registry path. strDefault is first written as
        /// empty, so a default left over from another source is not kept, and then it is rewritten
        /// with the chosen source's value. The worksheet action is stored under "action" and the
        /// named-range action under "nAction". Exclude lists are joined with '|', and the
        /// comma-list source writes no exclude value.
        /// </summary>
        public void CreateRegValuesForSelectBox()
        {
            string strTitle = txtSelectBoxTitle.Text;
            string strPrompt = txtSelectBoxText.Text;
 
            string strUserFormName = txtUserFormName.Text;
            bool bMultiSelection = chkAllowMultipleSelections1.Checked;

            RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strTitle", strTitle, true);
            RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strPrompt", strPrompt, true);
            RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strUserFormName", strUserFormName, true);
            RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "bIsMultipleSelection", bMultiSelection.ToString(), true);

            string strDefault = "";
            RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strDefault", strDefault, true);

            if (optFromRange.Checked)
            {
                strDefault = cbxDefault0.Text;
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "opt", "optFromRange", true);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strSheet", cbxWorksheet0.Text, true);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strRange", txtRange.Text, true);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strDefault", strDefault, true);
                string strExclude = string.Join("|", lstExcludeRange);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "exclude", strExclude, true);
            }
            else if (optCommaSeparatedList.Checked)
            {
                strDefault = cbxDefault1.Text;
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "opt", "optCommaSeparatedList", true);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strValues", txtCommaSeparatedList.Text, true);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strDefault", strDefault, true);
            }
            else if (optListWorksheets.Checked)
            {
                strDefault = cbxDefaultWorksheet.Text;
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "opt", "optListWorksheets", true);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "action", cbxActionForWorksheet.SelectedIndex.ToString(), true);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strDefault", strDefault, true);
                string strExclude = string.Join("|", lstExcludeSheet);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "exclude", strExclude, true);
            }
            else if (optListNameRanges.Checked)
            {
                strDefault = cbxDefaultNamedRange.Text;
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "opt", "optListNameRanges", true);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "nAction", cbxActionForNamedRange.SelectedIndex.ToString(), true);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "strDefault", strDefault, true);
                string strExclude = string.Join("|", lstExcludeNamedRange);
                RegEdit.SetValue(RegEdit.RegPathName_RibtoAM_SelectBox, "exclude", strExclude, true);
            }
        }

        /// <summary>
        /// Close goes through FrmMsgBoxBuilder_FormClosing, which cancels it and hides the form.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            bInsert = false;
            Close();
        }

        private void TxtInputBoxTitle_TextChanged(object sender, EventArgs e)
        {
            inputboxPreview.SetTitle(txtInputBoxTitle.Text);
            GenerateInputBoxCode();
        }

        private void TxtInputBoxText_TextChanged(object sender, EventArgs e)
        {
            inputboxPreview.SetPrompt(txtInputBoxText.Text);
            GenerateInputBoxCode();
        }

        private void TxtDefaultValue_TextChanged(object sender, EventArgs e)
        {
            inputboxPreview.SetDefaultValue(txtDefaultValue.Text);
            GenerateInputBoxCode();
        }

        /// <summary>
        /// The part of the radio's name after "rad" is the type key, for example radLogical gives
        /// "Logical". It must match the cases in GenerateInputBoxCode.
        /// </summary>
        private void RadInputButton_Click(object sender, EventArgs e)
        {
            strInputType = ((RadioButton)sender).Name.Substring(3);
            GenerateInputBoxCode();
        }

        /// <summary>
        /// Same cleanup as the message box return value: remove invalid characters, move the caret
        /// after the text, then regenerate.
        /// </summary>
        private void TxtInputBoxReturnValue_TextChanged(object sender, EventArgs e)
        {
            if (!StringUtils.IsValidName(txtInputBoxReturnValue.Text))
            {
                txtInputBoxReturnValue.Text = StringUtils.RemoveInvalidChars(txtInputBoxReturnValue.Text);
                txtInputBoxReturnValue.SelectionStart = txtInputBoxReturnValue.Text.Length + 1;
            }
            GenerateInputBoxCode();
        }

        /// <summary>
        /// Copies the newly visible tab's code into strCode so Copy and Insert act on it, and hides
        /// Copy on the select box tab. That tab is missing from the switch and leaves strCode as it
        /// was, because its code is produced by the host on Insert.
        /// </summary>
        private void TabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            int n = tabMain.SelectedIndex;
            btnCopy.Visible = (n != CI_SelectBox);
            switch (n) {
                case CI_MessageBox:
                    strCode = txtMsgBoxCode.Text;
                    txtMsgBoxCode.CodeBeautify();
                    break;
                case CI_InputBox:
                    strCode = txtInputBoxCode.Text;
                    txtInputBoxCode.CodeBeautify();
                    break;
                case CI_FileBox:
                    strCode = txtFileDialogBoxCode.Text;
                    txtFileDialogBoxCode.CodeBeautify();
                    break;
            }
            InitCursor(n);
        }

        /// <summary>
        /// Opens the builder's help page when the caption help button is pressed.
        /// </summary>
        private void FrmMsgBoxBuilder_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Helper.GotoURL(Helper.Link_MsgBoxBuilder);
        }

        #region "Select Box"

        /// <summary>
        /// Select-box title and prompt only change the preview; no snippet is generated for this
        /// tab.
        /// </summary>
        private void TxtSelectBoxTitle_TextChanged(object sender, EventArgs e)
        {
            selectboxPreview.SetTitle(txtSelectBoxTitle.Text);
        }

        private void TxtSelectBoxText_TextChanged(object sender, EventArgs e)
        {
            selectboxPreview.SetPrompt(txtSelectBoxText.Text);
        }

        /// <summary>
        /// Shows the current source's default combo items in the preview, passing the matching
        /// exclude list. The comma list has no exclusions and passes null.
        /// </summary>
        private void SetListToPreview()
        {
            if (nSelectBoxIndex == CI_FromRange)
            {
                selectboxPreview.SetList(cbxDefault0, lstExcludeRange);
            }
            else if (nSelectBoxIndex == CI_SepList)
            {
                selectboxPreview.SetList(cbxDefault1, null);
            }
            else if (nSelectBoxIndex == CI_Worksheets)
            {
                selectboxPreview.SetList(cbxDefaultWorksheet, lstExcludeSheet);
            }
            else if (nSelectBoxIndex == CI_NamedRange)
            {
                selectboxPreview.SetList(cbxDefaultNamedRange, lstExcludeNamedRange);
            }
        }

        /// <summary>
        /// Switches tabOptions and nSelectBoxIndex to the checked source, reloads the available and
        /// excluded items for sources that have them, and refreshes the preview. The comma-list
        /// source disables the exclude checkbox. The final call to ChkExcludeList_CheckedChanged
        /// then hides and disables the exclude group.
        /// </summary>
        private void OptTypes_CheckedChanged(object sender, EventArgs e)
        {
            if (optFromRange.Checked)
            {
                tabOptions.SelectedIndex = CI_FromRange;
                chkExcludeList.Enabled = true;
                nSelectBoxIndex = CI_FromRange;

                SetListToExclude(cbxDefault0, CI_FromRange);
            }
            else if (optCommaSeparatedList.Checked)
            {
                tabOptions.SelectedIndex = CI_SepList;
                chkExcludeList.Enabled = false;
                nSelectBoxIndex = CI_SepList;
            }
            else if (optListWorksheets.Checked)
            {
                tabOptions.SelectedIndex = CI_Worksheets;
                chkExcludeList.Enabled = true;
                nSelectBoxIndex = CI_Worksheets;
                SetListToExclude(cbxDefaultWorksheet, CI_Worksheets);
            }
            else if (optListNameRanges.Checked)
            {
                tabOptions.SelectedIndex = CI_NamedRange;
                chkExcludeList.Enabled = true;
                nSelectBoxIndex = CI_NamedRange;
                SetListToExclude(cbxDefaultNamedRange, CI_NamedRange);
            }
            SetListToPreview();

            if (optCommaSeparatedList.Checked) {
                chkExcludeList.Enabled = false;
            }
            ChkExcludeList_CheckedChanged(null, null);
        }

        /// <summary>
        /// Drops exclusions that are no longer among the combo's items, for example a deleted
        /// sheet, then splits the items into available and excluded lists. Example: items Home,
        /// Data, 2019 with exclusions Home, Old leaves exclusions Home. lstSelectBox then shows
        /// Data and 2019, and lstExcludeList shows Home. The stored exclude list is changed in
        /// place.
        /// </summary>
        private void SetListToExclude(ComboBox cbx, int index=CI_FromRange)
        {
            lstSelectBox.Items.Clear();
            lstExcludeList.Items.Clear();

            List<string> lst = new List<string>();
            foreach (string item in cbx.Items)
            {
                lst.Add(item);
            }

            List<string> lstExclude = null;
            if (index == CI_FromRange) {
                lstExclude = lstExcludeRange;
            } else if (index == CI_Worksheets) { 
                lstExclude= lstExcludeSheet;
            } else if (index == CI_NamedRange) {
                lstExclude = lstExcludeNamedRange;
            }

            // Walking backward keeps the remaining indexes valid while items are removed.
            for (int i = lstExclude.Count - 1; i >= 0; i--)
            {
                string item = lstExclude[i];
                if (!lst.Contains(item)) lstExclude.RemoveAt(i);
            }

            for (int i = (lst.Count - 1); i >= 0; i--)
            {
                string item = lst[i];
                if (lstExclude.Contains(item))
                {
                    lst.RemoveAt(i);
                }
            }

            lstSelectBox.Items.AddRange(lst.ToArray());
            lstExcludeList.Items.AddRange(lstExclude.ToArray());
        }

        /// <summary>
        /// Hides the form while the host lets the user pick a range, then shows it again. A picked
        /// range replaces rngSelection, and its sheet and address without dollar signs are written
        /// back. Both of those assignments raise CheckRange.
        /// </summary>
        private void BtnSelectRange_Click(object sender, EventArgs e)
        {
            Visible = false;
            string strSheetName = cbxWorksheet0.Text;
            Range? newRange = connect.SelectRange(workbook, strSheetName, rngSelection);
            if(newRange != null)
            {
                string from = newRange.get_AddressLocal();
                string? to = rngSelection?.get_AddressLocal();
                rngSelection = newRange;

                Worksheet? ws = (Worksheet)rngSelection.Parent;

                //Worksheet?のnullチェックは行っている
                cbxWorksheet0.Text = ws?.Name;
                txtRange.Text = from.Replace("$", "");
            }
            Visible = true;
        }

        private void CbxWorksheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckRange();
        }

        private void TxtRange_TextChanged(object sender, EventArgs e)
        {
            CheckRange();
        }

        /// <summary>
        /// Rebuilds rngSelection only when the text is a cell or range address; an empty sheet name
        /// uses the active sheet. With invalid text the previous range is kept and its values are
        /// listed again. Each cell becomes one default item, and an empty cell gives "". The
        /// earlier default is then assigned back, so it stays selected when it is still one of the
        /// values.
        /// </summary>
        private void CheckRange()
        {
            string strSheetName = cbxWorksheet0.Text;
            string r = txtRange.Text.Trim();
            if (StringUtils.IsRange(r) || StringUtils.IsCell(r))
            {
                var newRange = strSheetName == "" ? workbook?.ActiveSheet.Range[r] : workbook?.Worksheets[strSheetName].Range[r];
                rngSelection = newRange;
            }
            if(rngSelection != null)
            {
                string strOldDefault = cbxDefault0.Text;
                cbxDefault0.Items.Clear();
                foreach (Range? rng in rngSelection)
                {
                    string s = rng.Value == null ? "" : Convert.ToString(rng.Value);
                    cbxDefault0.Items.Add(s);
                }
                cbxDefault0.Text = strOldDefault;

                RefreshExcludeList();
            }
        }

        /// <summary>
        /// Line breaks are removed before splitting on commas. Example: "apple,pear" gives the
        /// items apple and pear. The old default is assigned back after the items are replaced.
        /// </summary>
        private void TxtCommaSeparatedList_TextChanged(object sender, EventArgs e)
        {
            string[] strArr = StringUtils.SplitByComma(StringUtils.RemoveLineBreaks(txtCommaSeparatedList.Text));
            string strOldDefault = cbxDefault1.Text;
            cbxDefault1.Items.Clear();
            cbxDefault1.Items.AddRange(strArr);

            cbxDefault1.Text = strOldDefault;
            SetListToPreview();
        }

        private void CbxDefault_SelectedValueChanged(object sender, EventArgs e)
        {
            SetListToPreview();
        }

        /// <summary>
        /// Same cleanup as the return-value boxes. BtnInsert still passes the name through
        /// GetNewUserFormName.
        /// </summary>
        private void TxtUserFormName_TextChanged(object sender, EventArgs e)
        {
            if (!StringUtils.IsValidName(txtUserFormName.Text))
            {
                txtUserFormName.Text = StringUtils.RemoveInvalidChars(txtUserFormName.Text);
                txtUserFormName.SelectionStart = txtUserFormName.Text.Length + 1;
            }
        }

        #endregion

        #region "File Dialog Box"

        /// <summary>
        /// Each file-dialog field updates its part of the preview and then rebuilds the whole code
        /// block.
        /// </summary>
        private void TxtFileDialogBoxTitle_TextChanged(object sender, EventArgs e)
        {
            var text = txtFileDialogBoxTitle.Text.Trim();
            fileDialogBoxPreview.SetTitle(text);
            GenerateFileDialogBoxCode();
        }

        /// <summary>
        /// Enables the fields per dialog type: the folder picker has no initial file, filters exist
        /// only for the file picker and Open, a button name only for the folder picker and SaveAs,
        /// and multi-select for every type except SaveAs. gbxFilter is set enabled here regardless
        /// of its checkbox, so ChkAddFilter_CheckedChanged is called to apply the checkbox again.
        /// That call and the final one each regenerate the code.
        /// </summary>
        private void CbxFileDialogBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Enum_FileDialogBox_Type nDialogType = (Enum_FileDialogBox_Type)cbxFileDialogBoxType.SelectedIndex;
            fileDialogBoxPreview.SetDialogBoxType(nDialogType);

            bool bIsFolder = (nDialogType == Enum_FileDialogBox_Type.FolderPicker);
            bool bIsSaveAs = (nDialogType == Enum_FileDialogBox_Type.SaveAs);

            lblInitialFile.Enabled = txtInitialFile.Enabled = !bIsFolder;

            chkAddFilter.Enabled = gbxFilter.Enabled = (!bIsSaveAs && !bIsFolder);

            lblButtonName.Enabled = txtButtonName.Enabled = (bIsFolder | bIsSaveAs);
            ChkAddFilter_CheckedChanged(null, null);

            chkAllowMultipleSelections2.Enabled = !bIsSaveAs;

            GenerateFileDialogBoxCode();
        }

        private void TxtInitialFolder_TextChanged(object sender, EventArgs e)
        {
            var text = txtInitialFolder.Text.Trim();
            fileDialogBoxPreview.SetFolderName(text);
            GenerateFileDialogBoxCode();
        }

        private void TxtInitialFile_TextChanged(object sender, EventArgs e)
        {
            var text = txtInitialFile.Text.Trim();
            fileDialogBoxPreview.SetFileName(text);
            GenerateFileDialogBoxCode();
        }

        private void ChkAllowMultipleSelections2_CheckedChanged(object sender, EventArgs e)
        {
            GenerateFileDialogBoxCode();
        }

        /// <summary>
        /// When an initial file applies, a file dialog fills both the folder and the file name. For
        /// the folder picker only a folder is chosen. Each assignment raises its TextChanged
        /// handler, which regenerates the code.
        /// </summary>
        private void BtnSelectInitialFolder_Click(object sender, EventArgs e)
        {
            if (txtInitialFile.Enabled) {
                OpenFileDialog ofd = new OpenFileDialog();
                if (ofd.ShowDialog() == DialogResult.OK) {
                    string strPath = ofd.FileName;
                    txtInitialFolder.Text = Path.GetDirectoryName(strPath);
                    txtInitialFile.Text = Path.GetFileName(strPath);
                }
            } else {
                FolderBrowserDialog ofd = new FolderBrowserDialog();
                if (ofd.ShowDialog() == DialogResult.OK) {
                    string strPath = ofd.SelectedPath;
                    txtInitialFolder.Text = strPath;
                }
            }
        }

        /// <summary>
        /// The filter group is usable only while the checkbox is both enabled and checked.
        /// GenerateFileDialogBoxCode reads gbxFilter.Enabled to decide whether to write filters.
        /// </summary>
        private void ChkAddFilter_CheckedChanged(object sender, EventArgs e)
        {
            gbxFilter.Enabled = (chkAddFilter.Enabled && chkAddFilter.Checked);
            GenerateFileDialogBoxCode();
        }

        /// <summary>
        /// The name is optional and the criteria are required, so only the criteria box decides
        /// whether Add is enabled.
        /// </summary>
        private void TxtFilter_TextChanged(object sender, EventArgs e)
        {
            string strFilterCriteria = txtFilterCriteria.Text.Trim();
            btnAddFilter.Enabled = (strFilterCriteria != "");
        }

        private void LstFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRemoveFilter.Enabled = !(lstFilter.SelectedIndex == -1);
        }

        /// <summary>
        /// A missing name falls back to the criteria: "*.csv" alone gives "*.csv (*.csv)". This
        /// "Name (criteria)" form is what GenerateFileDialogBoxCode parses back.
        /// </summary>
        private void BtnAddFilter_Click(object sender, EventArgs e)
        {
            string strFilterName= txtFilterName.Text.Trim();
            string strFilterCriteria = txtFilterCriteria.Text.Trim();
            if (strFilterName == "") strFilterName = strFilterCriteria;
            string strItem = string.Format("{0} ({1})", strFilterName, strFilterCriteria);
            lstFilter.Items.Add(strItem);

            fileDialogBoxPreview.SetFilters(lstFilter);

            GenerateFileDialogBoxCode();
        }  

        /// <summary>
        /// Remove is enabled only while a filter is selected, so SelectedIndex is not -1 here.
        /// Clearing the selection afterwards raises LstFilter_SelectedIndexChanged, which disables
        /// Remove again.
        /// </summary>
        private void BtnRemoveFilter_Click(object sender, EventArgs e)
        {
            lstFilter.Items.RemoveAt(lstFilter.SelectedIndex);

            fileDialogBoxPreview.SetFilters(lstFilter);

            lstFilter.SelectedIndex = -1;

            GenerateFileDialogBoxCode();
        }

        private void TxtButtonName_TextChanged(object sender, EventArgs e)
        {
            GenerateFileDialogBoxCode();
        }

        #endregion

        /// <summary>
        /// Enables, shows and re-images the exclude controls together, then rebuilds the lists from
        /// the current state.
        /// </summary>
        private void ChkExcludeList_CheckedChanged(object sender, EventArgs e)
        {
            bool bIsEnabled = (chkExcludeList.Enabled && chkExcludeList.Checked);
            gbxExcludeList.Enabled = bIsEnabled;
            foreach (Control c in gbxExcludeList.Controls)
            {
                c.Enabled = bIsEnabled;
            }
            gbxExcludeList.Visible = bIsEnabled;

            if (bIsEnabled) {
                btnUp.BackgroundImage = Properties.Resources.up_arrow;
                btnDown.BackgroundImage = Properties.Resources.down_arrow;
            } else {
                btnUp.BackgroundImage = Properties.Resources.up_arrow_disable;
                btnDown.BackgroundImage = Properties.Resources.down_arrow_disable;
            }
            RefreshExcludeList();
        }

        /// <summary>
        /// Copies the selected available items into the exclude list box. RefreshExcludeList then
        /// rebuilds the available list without them.
        /// </summary>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            foreach (string sel in lstSelectBox.SelectedItems)
            {
                lstExcludeList.Items.Add(sel);
            }
            lstSelectBox.SelectedItems.Clear();
            RefreshExcludeList();
        }

        /// <summary>
        /// Removes the selected exclusions last-to-first. RefreshExcludeList then shows them as
        /// available again.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            for (int i = lstExcludeList.SelectedItems.Count - 1; i >= 0; i--)
            {
                string sel = lstExcludeList.SelectedItems[i].ToString();
                lstExcludeList.Items.Remove(sel);
            }
            lstExcludeList.SelectedItems.Clear();

            RefreshExcludeList();
        }
        /// <summary>
        /// Makes lstExcludeList the source of truth: the current source's exclude field is replaced
        /// by a list of its items, and lstSelectBox becomes that source's default-combo items minus
        /// the exclusions. For the comma-list source no combo is chosen, so the available list is
        /// left empty and no exclude field changes.
        /// </summary>
        private void RefreshExcludeList()
        {            
            List<string> lstExclude = new List<string>();
            foreach (string item in lstExcludeList.Items)
            {
                lstExclude.Add(item);
            }

            if (nSelectBoxIndex == CI_FromRange) lstExcludeRange.Clear();

            //関連するエクスクルード用リストを特定する
            ComboBox? cbx = null;
            if (nSelectBoxIndex == CI_FromRange) {
                lstExcludeRange = lstExclude;
                cbx = cbxDefault0;
            } else if(nSelectBoxIndex == CI_Worksheets) { 
                lstExcludeSheet= lstExclude;
                cbx = cbxDefaultWorksheet;
            } else if (nSelectBoxIndex == CI_NamedRange) {
                lstExcludeNamedRange= lstExclude;
                cbx = cbxDefaultNamedRange;
            }

            lstSelectBox.Items.Clear();
            List<string> lst = new List<string>();

            if (cbx != null) {
                foreach (string item in cbx.Items)
                {
                    lst.Add(item);
                }
            }

            for (int i = lst.Count - 1; i >= 0; i--)
            {
                string item = lst[i];
                if (lstExclude.Contains(item))
                {
                    lst.RemoveAt(i);
                }
            }

            lstSelectBox.Items.AddRange(lst.ToArray());
            SetListToPreview();
        }

        /// <summary>
        /// Swallows Enter in the comma list box so no carriage return is typed there.
        /// </summary>
        private void TxtCommaSeparatedList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void MsgboxPreview_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the message box tab with fixed sample values and clicks the same buttons a user
        /// would, so the preview and the code update through the normal handlers.
        /// </summary>
        public void PrepScreenShot1()
        { 
            txtMsgBoxTitle.Text = "Continue?";
            txtMsgBoxText.Text	= "Do you want to continue?";
            btnQuestion.PerformClick();
            radYesNo.Checked = true;
            btnNoAtYesNo.PerformClick();
        }

        public void PrepScreenShot2()
        { 
            txtInputBoxTitle.Text = "What year to calculate?";
            txtInputBoxText.Text = "Enter Year";
            txtDefaultValue.Text = "2021";
            radNumber.Checked = true;
        }

        public void PrepScreenShot3()
        {
            txtSelectBoxTitle.Text = "Hide Worksheet(s)";
            txtSelectBoxText.Text = "Select worksheet(s) to hide";
            chkAllowMultipleSelections1.Checked = true;
            chkExcludeList.Checked = true;
            lstExcludeList.Text = "Home";
            cbxDefaultWorksheet.Text = "2019";
            cbxActionForWorksheet.SelectedIndex = (int)Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetHidden;
        }
        /// <summary>
        /// Switches to named ranges and opens the action list, then returns a screen rectangle. x
        /// and y are the screen position of groupBox5's client origin. w and h are measured from
        /// groupBox5's edges to groupBox8's, in their parent's coordinates.
        /// </summary>
        public void PrepScreenShot3b(out int x, out int y, out int w, out int h)
        {
            optListNameRanges.Checked = true;
            cbxActionForNamedRange.DroppedDown = true;

            var topLeft = groupBox5.PointToScreen(Point.Empty);
            var bottomRight = groupBox5.PointToScreen(Point.Empty);
            x = topLeft.X;
            y = bottomRight.Y;
            w = groupBox8.Right - groupBox5.Left;
            h = groupBox8.Bottom - groupBox5.Top;
        }
        /// <summary>
        /// Fills the comma-list source with sample items and a default, then returns a screen
        /// rectangle based on groupBox7. Its height reaches 20 pixels below the default combo.
        /// </summary>
        public void PrepScreenShot3c(out int x, out int y, out int w, out int h)
        {
            optCommaSeparatedList.Checked = true;
            txtCommaSeparatedList.Text = "apple,pear,peach,banana";
            cbxDefault1.Text = "pear";

            var topLeft = groupBox7.PointToScreen(Point.Empty);
            var bottomRight = groupBox7.PointToScreen(Point.Empty);
            x = topLeft.X;
            y = bottomRight.Y;
            w = groupBox7.Right - groupBox7.Left;
            h = cbxDefault1.Bottom - groupBox7.Top + 20;
        }

        /// <summary>
        /// Same as PrepScreenShot3b, but the rectangle starts at the named-range option button.
        /// </summary>
        public void PrepScreenShot3d(out int x, out int y, out int w, out int h)
        {
            optListNameRanges.Checked = true;
            cbxActionForNamedRange.DroppedDown = true;

            var topLeft = optListNameRanges.PointToScreen(Point.Empty);
            var bottomRight = optListNameRanges.PointToScreen(Point.Empty);
            x = topLeft.X;
            y = bottomRight.Y;
            w = groupBox8.Right - optListNameRanges.Left;
            h = groupBox8.Bottom - optListNameRanges.Top + 20;
        }

        /// <summary>
        /// Each sample setter raises its handler, so the preview and the code are updated after
        /// every assignment.
        /// </summary>
        public void PrepScreenShot4()
        {
            txtFileDialogBoxTitle.Text = "Save Monthly Reports";
            cbxFileDialogBoxType.SelectedIndex = (int)Enum_FileDialogBox_Type.SaveAs;
            txtInitialFolder.Text = @"C:\Reports";
            txtInitialFile.Text = "sales_2025_04";
            txtButtonName.Text = "Save";
        }
        public void PrepScreenShot5()
        {
            txtFileDialogBoxTitle.Text = "Open Monthly Sales Reports";
            cbxFileDialogBoxType.SelectedIndex = (int)Enum_FileDialogBox_Type.OpenFiles;
            txtInitialFolder.Text = @"C:\Reports";
            txtInitialFile.Text = "sales_2025_04";
            txtButtonName.Text = "Open";
        }

        /// <summary>
        /// Adds a sample filter through the Add button. DoEvents handles pending window messages,
        /// so the list box shows the new item before the rectangle is measured.
        /// </summary>
        public void PrepScreenShot5b(out int x, out int y, out int w, out int h)
        {
            chkAddFilter.Checked = true;
            txtFilterName.Text = "CSV";
            txtFilterCriteria.Text = "*.csv";
            btnAddFilter.PerformClick();

            Application.DoEvents();

            var topLeft = chkAddFilter.PointToScreen(Point.Empty);
            var bottomRight = chkAddFilter.PointToScreen(Point.Empty);
            x = topLeft.X;
            y = bottomRight.Y;
            w = lstFilter.Right - chkAddFilter.Left;
            h = lstFilter.Bottom - chkAddFilter.Top + 20;
        }
        public void PrepScreenShot6()
        {
            txtFileDialogBoxTitle.Text = "Select File";
            cbxFileDialogBoxType.SelectedIndex = (int)Enum_FileDialogBox_Type.FilePicker;
            txtInitialFolder.Text = @"C:\Reports";
            txtInitialFile.Text = "sales_2025_04";
            txtButtonName.Text = "Select";
        }
        public void PrepScreenShot7()
        {
            txtFileDialogBoxTitle.Text = "Select Folder";
            cbxFileDialogBoxType.SelectedIndex = (int)Enum_FileDialogBox_Type.FolderPicker;
            txtInitialFolder.Text = @"C:\Reports";
            txtButtonName.Text = "Select";
        }

        #region "Designer"

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer-created components container along with the form.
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
        /// Creates every control, applies the localized resources, and wires the event handlers
        /// named elsewhere in this class. The page order added to tabMain and tabOptions is the
        /// order the CI_ constants assume.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMsgBoxBuilder));
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnExclamation = new System.Windows.Forms.Button();
            btnQuestion = new System.Windows.Forms.Button();
            btnCritical = new System.Windows.Forms.Button();
            btnInformation = new System.Windows.Forms.Button();
            btnNone = new System.Windows.Forms.Button();
            radRetryCancel = new System.Windows.Forms.RadioButton();
            radAbortRetryIgnore = new System.Windows.Forms.RadioButton();
            radYesNoCancel = new System.Windows.Forms.RadioButton();
            radYesNo = new System.Windows.Forms.RadioButton();
            radOKCancel = new System.Windows.Forms.RadioButton();
            radOKOnly = new System.Windows.Forms.RadioButton();
            groupBox2 = new System.Windows.Forms.GroupBox();
            btnCancelAtRetryCancel = new System.Windows.Forms.Button();
            btnRetryAtRetryCancel = new System.Windows.Forms.Button();
            btnIgnoreAtAbortRetryIgnore = new System.Windows.Forms.Button();
            btnRetryAtAbortRetryIgnore = new System.Windows.Forms.Button();
            btnAbortAtAbortRetryIgnore = new System.Windows.Forms.Button();
            btnCancelAtYesNoCancel = new System.Windows.Forms.Button();
            btnNoAtYesNoCancel = new System.Windows.Forms.Button();
            btnYesAtYesNoCancel = new System.Windows.Forms.Button();
            btnNoAtYesNo = new System.Windows.Forms.Button();
            btnYesAtYesNo = new System.Windows.Forms.Button();
            btnCancelAtOKCancel = new System.Windows.Forms.Button();
            btnOKAtOKCancel = new System.Windows.Forms.Button();
            btnOKAtOKOnly = new System.Windows.Forms.Button();
            txtMsgBoxText = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txtMsgBoxTitle = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            groupBox3 = new System.Windows.Forms.GroupBox();
            msgboxPreview = new MsgBoxPreview();
            btnInsert = new System.Windows.Forms.Button();
            btnInsertAsMacro = new System.Windows.Forms.Button();
            btnCopy = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            tabMain = new System.Windows.Forms.TabControl();
            tpMessageBox = new System.Windows.Forms.TabPage();
            label7 = new System.Windows.Forms.Label();
            txtMessageBoxReturnValue = new System.Windows.Forms.TextBox();
            txtMsgBoxCode = new CodeTextBox();
            tpInputBox = new System.Windows.Forms.TabPage();
            label9 = new System.Windows.Forms.Label();
            txtDefaultValue = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            txtInputBoxReturnValue = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtInputBoxTitle = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            txtInputBoxText = new System.Windows.Forms.TextBox();
            groupBox4 = new System.Windows.Forms.GroupBox();
            radArray = new System.Windows.Forms.RadioButton();
            radError = new System.Windows.Forms.RadioButton();
            radRange = new System.Windows.Forms.RadioButton();
            radLogical = new System.Windows.Forms.RadioButton();
            radText = new System.Windows.Forms.RadioButton();
            radNumber = new System.Windows.Forms.RadioButton();
            radFormula = new System.Windows.Forms.RadioButton();
            groupBox6 = new System.Windows.Forms.GroupBox();
            inputboxPreview = new InputBoxPreview();
            txtInputBoxCode = new CodeTextBox();
            tpSelectBox = new System.Windows.Forms.TabPage();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            groupBox5 = new System.Windows.Forms.GroupBox();
            optListNameRanges = new System.Windows.Forms.RadioButton();
            optListWorksheets = new System.Windows.Forms.RadioButton();
            optCommaSeparatedList = new System.Windows.Forms.RadioButton();
            optFromRange = new System.Windows.Forms.RadioButton();
            gbxExcludeList = new System.Windows.Forms.GroupBox();
            btnUp = new System.Windows.Forms.Button();
            btnDown = new System.Windows.Forms.Button();
            lstExcludeList = new System.Windows.Forms.ListBox();
            lblExcludeList = new System.Windows.Forms.Label();
            lstSelectBox = new System.Windows.Forms.ListBox();
            lblSelectBox = new System.Windows.Forms.Label();
            chkExcludeList = new System.Windows.Forms.CheckBox();
            label21 = new System.Windows.Forms.Label();
            txtUserFormName = new System.Windows.Forms.TextBox();
            groupBox8 = new System.Windows.Forms.GroupBox();
            panel1 = new System.Windows.Forms.Panel();
            tabOptions = new System.Windows.Forms.TabControl();
            tpFromRange = new System.Windows.Forms.TabPage();
            cbxDefault0 = new System.Windows.Forms.ComboBox();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            cbxWorksheet0 = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            btnSelectRange = new System.Windows.Forms.Button();
            txtRange = new System.Windows.Forms.TextBox();
            tpCommaSeparatedList = new System.Windows.Forms.TabPage();
            cbxDefault1 = new System.Windows.Forms.ComboBox();
            label18 = new System.Windows.Forms.Label();
            txtCommaSeparatedList = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            tpListWorksheets = new System.Windows.Forms.TabPage();
            cbxActionForWorksheet = new System.Windows.Forms.ComboBox();
            label19 = new System.Windows.Forms.Label();
            cbxDefaultWorksheet = new System.Windows.Forms.ComboBox();
            label20 = new System.Windows.Forms.Label();
            tpListNamedRanges = new System.Windows.Forms.TabPage();
            cbxActionForNamedRange = new System.Windows.Forms.ComboBox();
            label13 = new System.Windows.Forms.Label();
            cbxDefaultNamedRange = new System.Windows.Forms.ComboBox();
            label11 = new System.Windows.Forms.Label();
            chkAllowMultipleSelections1 = new System.Windows.Forms.CheckBox();
            label12 = new System.Windows.Forms.Label();
            txtSelectBoxTitle = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            txtSelectBoxText = new System.Windows.Forms.TextBox();
            groupBox7 = new System.Windows.Forms.GroupBox();
            selectboxPreview = new SelectBoxPreview();
            tpFileDialogBox = new System.Windows.Forms.TabPage();
            lblButtonName = new System.Windows.Forms.Label();
            txtButtonName = new System.Windows.Forms.TextBox();
            lblInitialFile = new System.Windows.Forms.Label();
            txtInitialFile = new System.Windows.Forms.TextBox();
            btnSelectInitialFolder = new System.Windows.Forms.Button();
            label27 = new System.Windows.Forms.Label();
            txtInitialFolder = new System.Windows.Forms.TextBox();
            cbxFileDialogBoxType = new System.Windows.Forms.ComboBox();
            txtFileDialogBoxTitle = new System.Windows.Forms.TextBox();
            label25 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            groupBox9 = new System.Windows.Forms.GroupBox();
            gbxFilter = new System.Windows.Forms.GroupBox();
            label28 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            btnRemoveFilter = new System.Windows.Forms.Button();
            txtFilterName = new System.Windows.Forms.TextBox();
            btnAddFilter = new System.Windows.Forms.Button();
            txtFilterCriteria = new System.Windows.Forms.TextBox();
            lstFilter = new System.Windows.Forms.ListBox();
            label23 = new System.Windows.Forms.Label();
            chkAddFilter = new System.Windows.Forms.CheckBox();
            chkAllowMultipleSelections2 = new System.Windows.Forms.CheckBox();
            groupBox10 = new System.Windows.Forms.GroupBox();
            fileDialogBoxPreview = new FileDialogBoxPreview();
            txtFileDialogBoxCode = new CodeTextBox();
            label24 = new System.Windows.Forms.Label();
            toolTip = new System.Windows.Forms.ToolTip(components);
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            tabMain.SuspendLayout();
            tpMessageBox.SuspendLayout();
            tpInputBox.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox6.SuspendLayout();
            tpSelectBox.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            groupBox5.SuspendLayout();
            gbxExcludeList.SuspendLayout();
            groupBox8.SuspendLayout();
            panel1.SuspendLayout();
            tabOptions.SuspendLayout();
            tpFromRange.SuspendLayout();
            tpCommaSeparatedList.SuspendLayout();
            tpListWorksheets.SuspendLayout();
            tpListNamedRanges.SuspendLayout();
            groupBox7.SuspendLayout();
            tpFileDialogBox.SuspendLayout();
            groupBox9.SuspendLayout();
            gbxFilter.SuspendLayout();
            groupBox10.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnExclamation);
            groupBox1.Controls.Add(btnQuestion);
            groupBox1.Controls.Add(btnCritical);
            groupBox1.Controls.Add(btnInformation);
            groupBox1.Controls.Add(btnNone);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // btnExclamation
            // 
            resources.ApplyResources(btnExclamation, "btnExclamation");
            btnExclamation.Name = "btnExclamation";
            btnExclamation.UseVisualStyleBackColor = true;
            btnExclamation.Click += new System.EventHandler(BtnIconButton_Click);
            // 
            // btnQuestion
            // 
            resources.ApplyResources(btnQuestion, "btnQuestion");
            btnQuestion.Name = "btnQuestion";
            btnQuestion.UseVisualStyleBackColor = true;
            btnQuestion.Click += new System.EventHandler(BtnIconButton_Click);
            // 
            // btnCritical
            // 
            resources.ApplyResources(btnCritical, "btnCritical");
            btnCritical.Name = "btnCritical";
            btnCritical.UseVisualStyleBackColor = true;
            btnCritical.Click += new System.EventHandler(BtnIconButton_Click);
            // 
            // btnInformation
            // 
            resources.ApplyResources(btnInformation, "btnInformation");
            btnInformation.Name = "btnInformation";
            btnInformation.UseVisualStyleBackColor = true;
            btnInformation.Click += new System.EventHandler(BtnIconButton_Click);
            // 
            // btnNone
            // 
            resources.ApplyResources(btnNone, "btnNone");
            btnNone.Name = "btnNone";
            btnNone.UseVisualStyleBackColor = true;
            btnNone.Click += new System.EventHandler(BtnIconButton_Click);
            // 
            // radRetryCancel
            // 
            resources.ApplyResources(radRetryCancel, "radRetryCancel");
            radRetryCancel.Name = "radRetryCancel";
            radRetryCancel.TabStop = true;
            radRetryCancel.UseVisualStyleBackColor = true;
            radRetryCancel.Click += new System.EventHandler(RadMsgButton_Click);
            // 
            // radAbortRetryIgnore
            // 
            resources.ApplyResources(radAbortRetryIgnore, "radAbortRetryIgnore");
            radAbortRetryIgnore.Name = "radAbortRetryIgnore";
            radAbortRetryIgnore.TabStop = true;
            radAbortRetryIgnore.UseVisualStyleBackColor = true;
            radAbortRetryIgnore.Click += new System.EventHandler(RadMsgButton_Click);
            // 
            // radYesNoCancel
            // 
            resources.ApplyResources(radYesNoCancel, "radYesNoCancel");
            radYesNoCancel.Name = "radYesNoCancel";
            radYesNoCancel.TabStop = true;
            radYesNoCancel.UseVisualStyleBackColor = true;
            radYesNoCancel.Click += new System.EventHandler(RadMsgButton_Click);
            // 
            // radYesNo
            // 
            resources.ApplyResources(radYesNo, "radYesNo");
            radYesNo.Name = "radYesNo";
            radYesNo.TabStop = true;
            radYesNo.UseVisualStyleBackColor = true;
            radYesNo.Click += new System.EventHandler(RadMsgButton_Click);
            // 
            // radOKCancel
            // 
            resources.ApplyResources(radOKCancel, "radOKCancel");
            radOKCancel.Name = "radOKCancel";
            radOKCancel.TabStop = true;
            radOKCancel.UseVisualStyleBackColor = true;
            radOKCancel.Click += new System.EventHandler(RadMsgButton_Click);
            // 
            // radOKOnly
            // 
            resources.ApplyResources(radOKOnly, "radOKOnly");
            radOKOnly.Name = "radOKOnly";
            radOKOnly.TabStop = true;
            radOKOnly.UseVisualStyleBackColor = true;
            radOKOnly.Click += new System.EventHandler(RadMsgButton_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(btnCancelAtRetryCancel);
            groupBox2.Controls.Add(btnRetryAtRetryCancel);
            groupBox2.Controls.Add(btnIgnoreAtAbortRetryIgnore);
            groupBox2.Controls.Add(btnRetryAtAbortRetryIgnore);
            groupBox2.Controls.Add(btnAbortAtAbortRetryIgnore);
            groupBox2.Controls.Add(btnCancelAtYesNoCancel);
            groupBox2.Controls.Add(btnNoAtYesNoCancel);
            groupBox2.Controls.Add(btnYesAtYesNoCancel);
            groupBox2.Controls.Add(btnNoAtYesNo);
            groupBox2.Controls.Add(btnYesAtYesNo);
            groupBox2.Controls.Add(radRetryCancel);
            groupBox2.Controls.Add(radAbortRetryIgnore);
            groupBox2.Controls.Add(radYesNoCancel);
            groupBox2.Controls.Add(radYesNo);
            groupBox2.Controls.Add(btnCancelAtOKCancel);
            groupBox2.Controls.Add(btnOKAtOKCancel);
            groupBox2.Controls.Add(btnOKAtOKOnly);
            groupBox2.Controls.Add(radOKCancel);
            groupBox2.Controls.Add(radOKOnly);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // btnCancelAtRetryCancel
            // 
            resources.ApplyResources(btnCancelAtRetryCancel, "btnCancelAtRetryCancel");
            btnCancelAtRetryCancel.Name = "btnCancelAtRetryCancel";
            btnCancelAtRetryCancel.UseVisualStyleBackColor = true;
            btnCancelAtRetryCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnRetryAtRetryCancel
            // 
            resources.ApplyResources(btnRetryAtRetryCancel, "btnRetryAtRetryCancel");
            btnRetryAtRetryCancel.Name = "btnRetryAtRetryCancel";
            btnRetryAtRetryCancel.UseVisualStyleBackColor = true;
            btnRetryAtRetryCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnIgnoreAtAbortRetryIgnore
            // 
            resources.ApplyResources(btnIgnoreAtAbortRetryIgnore, "btnIgnoreAtAbortRetryIgnore");
            btnIgnoreAtAbortRetryIgnore.Name = "btnIgnoreAtAbortRetryIgnore";
            btnIgnoreAtAbortRetryIgnore.UseVisualStyleBackColor = true;
            btnIgnoreAtAbortRetryIgnore.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnRetryAtAbortRetryIgnore
            // 
            resources.ApplyResources(btnRetryAtAbortRetryIgnore, "btnRetryAtAbortRetryIgnore");
            btnRetryAtAbortRetryIgnore.Name = "btnRetryAtAbortRetryIgnore";
            btnRetryAtAbortRetryIgnore.UseVisualStyleBackColor = true;
            btnRetryAtAbortRetryIgnore.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnAbortAtAbortRetryIgnore
            // 
            resources.ApplyResources(btnAbortAtAbortRetryIgnore, "btnAbortAtAbortRetryIgnore");
            btnAbortAtAbortRetryIgnore.Name = "btnAbortAtAbortRetryIgnore";
            btnAbortAtAbortRetryIgnore.UseVisualStyleBackColor = true;
            btnAbortAtAbortRetryIgnore.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnCancelAtYesNoCancel
            // 
            resources.ApplyResources(btnCancelAtYesNoCancel, "btnCancelAtYesNoCancel");
            btnCancelAtYesNoCancel.Name = "btnCancelAtYesNoCancel";
            btnCancelAtYesNoCancel.UseVisualStyleBackColor = true;
            btnCancelAtYesNoCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnNoAtYesNoCancel
            // 
            resources.ApplyResources(btnNoAtYesNoCancel, "btnNoAtYesNoCancel");
            btnNoAtYesNoCancel.Name = "btnNoAtYesNoCancel";
            btnNoAtYesNoCancel.UseVisualStyleBackColor = true;
            btnNoAtYesNoCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnYesAtYesNoCancel
            // 
            resources.ApplyResources(btnYesAtYesNoCancel, "btnYesAtYesNoCancel");
            btnYesAtYesNoCancel.Name = "btnYesAtYesNoCancel";
            btnYesAtYesNoCancel.UseVisualStyleBackColor = true;
            btnYesAtYesNoCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnNoAtYesNo
            // 
            resources.ApplyResources(btnNoAtYesNo, "btnNoAtYesNo");
            btnNoAtYesNo.Name = "btnNoAtYesNo";
            btnNoAtYesNo.UseVisualStyleBackColor = true;
            btnNoAtYesNo.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnYesAtYesNo
            // 
            resources.ApplyResources(btnYesAtYesNo, "btnYesAtYesNo");
            btnYesAtYesNo.Name = "btnYesAtYesNo";
            btnYesAtYesNo.UseVisualStyleBackColor = true;
            btnYesAtYesNo.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnCancelAtOKCancel
            // 
            resources.ApplyResources(btnCancelAtOKCancel, "btnCancelAtOKCancel");
            btnCancelAtOKCancel.Name = "btnCancelAtOKCancel";
            btnCancelAtOKCancel.UseVisualStyleBackColor = true;
            btnCancelAtOKCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnOKAtOKCancel
            // 
            resources.ApplyResources(btnOKAtOKCancel, "btnOKAtOKCancel");
            btnOKAtOKCancel.Name = "btnOKAtOKCancel";
            btnOKAtOKCancel.UseVisualStyleBackColor = true;
            btnOKAtOKCancel.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // btnOKAtOKOnly
            // 
            btnOKAtOKOnly.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(btnOKAtOKOnly, "btnOKAtOKOnly");
            btnOKAtOKOnly.Name = "btnOKAtOKOnly";
            btnOKAtOKOnly.UseVisualStyleBackColor = false;
            btnOKAtOKOnly.Click += new System.EventHandler(BtnDefaultButton_Click);
            // 
            // txtMsgBoxText
            // 
            resources.ApplyResources(txtMsgBoxText, "txtMsgBoxText");
            txtMsgBoxText.Name = "txtMsgBoxText";
            txtMsgBoxText.TextChanged += new System.EventHandler(TxtMsgBoxText_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // txtMsgBoxTitle
            // 
            resources.ApplyResources(txtMsgBoxTitle, "txtMsgBoxTitle");
            txtMsgBoxTitle.Name = "txtMsgBoxTitle";
            txtMsgBoxTitle.TextChanged += new System.EventHandler(TxtMsgBoxTitle_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(msgboxPreview);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // msgboxPreview
            // 
            msgboxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
            resources.ApplyResources(msgboxPreview, "msgboxPreview");
            msgboxPreview.Name = "msgboxPreview";
            msgboxPreview.Load += new System.EventHandler(MsgboxPreview_Load);
            // 
            // btnInsert
            // 
            resources.ApplyResources(btnInsert, "btnInsert");
            btnInsert.Name = "btnInsert";
            btnInsert.UseVisualStyleBackColor = true;
            btnInsert.Click += new System.EventHandler(BtnInsert_Click);
            // 
            // btnInsertAsMacro
            // 
            resources.ApplyResources(btnInsertAsMacro, "btnInsertAsMacro");
            btnInsertAsMacro.Name = "btnInsertAsMacro";
            btnInsertAsMacro.UseVisualStyleBackColor = true;
            btnInsertAsMacro.Click += new System.EventHandler(BtnInsertAsMacro_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(btnCopy, "btnCopy");
            btnCopy.Name = "btnCopy";
            btnCopy.UseVisualStyleBackColor = true;
            btnCopy.Click += new System.EventHandler(BtnCopy_Click);
            // 
            // btnClose
            // 
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(BtnClose_Click);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // tabMain
            // 
            tabMain.Controls.Add(tpMessageBox);
            tabMain.Controls.Add(tpInputBox);
            tabMain.Controls.Add(tpSelectBox);
            tabMain.Controls.Add(tpFileDialogBox);
            resources.ApplyResources(tabMain, "tabMain");
            tabMain.Name = "tabMain";
            tabMain.SelectedIndex = 0;
            tabMain.SelectedIndexChanged += new System.EventHandler(TabMain_SelectedIndexChanged);
            // 
            // tpMessageBox
            // 
            tpMessageBox.Controls.Add(label7);
            tpMessageBox.Controls.Add(txtMessageBoxReturnValue);
            tpMessageBox.Controls.Add(label1);
            tpMessageBox.Controls.Add(txtMsgBoxCode);
            tpMessageBox.Controls.Add(txtMsgBoxTitle);
            tpMessageBox.Controls.Add(label3);
            tpMessageBox.Controls.Add(label2);
            tpMessageBox.Controls.Add(txtMsgBoxText);
            tpMessageBox.Controls.Add(groupBox2);
            tpMessageBox.Controls.Add(groupBox1);
            tpMessageBox.Controls.Add(groupBox3);
            resources.ApplyResources(tpMessageBox, "tpMessageBox");
            tpMessageBox.Name = "tpMessageBox";
            tpMessageBox.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // txtMessageBoxReturnValue
            // 
            resources.ApplyResources(txtMessageBoxReturnValue, "txtMessageBoxReturnValue");
            txtMessageBoxReturnValue.Name = "txtMessageBoxReturnValue";
            txtMessageBoxReturnValue.TextChanged += new System.EventHandler(TxtMessageBoxReturnValue_TextChanged);
            // 
            // txtMsgBoxCode
            // 
            txtMsgBoxCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(txtMsgBoxCode, "txtMsgBoxCode");
            txtMsgBoxCode.Name = "txtMsgBoxCode";
            txtMsgBoxCode.ReadOnly = true;
            // 
            // tpInputBox
            // 
            tpInputBox.Controls.Add(label9);
            tpInputBox.Controls.Add(txtDefaultValue);
            tpInputBox.Controls.Add(label8);
            tpInputBox.Controls.Add(txtInputBoxReturnValue);
            tpInputBox.Controls.Add(label4);
            tpInputBox.Controls.Add(txtInputBoxTitle);
            tpInputBox.Controls.Add(label5);
            tpInputBox.Controls.Add(label6);
            tpInputBox.Controls.Add(txtInputBoxText);
            tpInputBox.Controls.Add(groupBox4);
            tpInputBox.Controls.Add(groupBox6);
            tpInputBox.Controls.Add(txtInputBoxCode);
            resources.ApplyResources(tpInputBox, "tpInputBox");
            tpInputBox.Name = "tpInputBox";
            tpInputBox.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // txtDefaultValue
            // 
            resources.ApplyResources(txtDefaultValue, "txtDefaultValue");
            txtDefaultValue.Name = "txtDefaultValue";
            txtDefaultValue.TextChanged += new System.EventHandler(TxtDefaultValue_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // txtInputBoxReturnValue
            // 
            resources.ApplyResources(txtInputBoxReturnValue, "txtInputBoxReturnValue");
            txtInputBoxReturnValue.Name = "txtInputBoxReturnValue";
            txtInputBoxReturnValue.TextChanged += new System.EventHandler(TxtInputBoxReturnValue_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // txtInputBoxTitle
            // 
            resources.ApplyResources(txtInputBoxTitle, "txtInputBoxTitle");
            txtInputBoxTitle.Name = "txtInputBoxTitle";
            txtInputBoxTitle.TextChanged += new System.EventHandler(TxtInputBoxTitle_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // txtInputBoxText
            // 
            resources.ApplyResources(txtInputBoxText, "txtInputBoxText");
            txtInputBoxText.Name = "txtInputBoxText";
            txtInputBoxText.TextChanged += new System.EventHandler(TxtInputBoxText_TextChanged);
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(radArray);
            groupBox4.Controls.Add(radError);
            groupBox4.Controls.Add(radRange);
            groupBox4.Controls.Add(radLogical);
            groupBox4.Controls.Add(radText);
            groupBox4.Controls.Add(radNumber);
            groupBox4.Controls.Add(radFormula);
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // radArray
            // 
            resources.ApplyResources(radArray, "radArray");
            radArray.Name = "radArray";
            radArray.UseVisualStyleBackColor = true;
            radArray.Click += new System.EventHandler(RadInputButton_Click);
            // 
            // radError
            // 
            resources.ApplyResources(radError, "radError");
            radError.Name = "radError";
            radError.UseVisualStyleBackColor = true;
            radError.Click += new System.EventHandler(RadInputButton_Click);
            // 
            // radRange
            // 
            resources.ApplyResources(radRange, "radRange");
            radRange.Checked = true;
            radRange.Name = "radRange";
            radRange.TabStop = true;
            radRange.UseVisualStyleBackColor = true;
            radRange.Click += new System.EventHandler(RadInputButton_Click);
            // 
            // radLogical
            // 
            resources.ApplyResources(radLogical, "radLogical");
            radLogical.Name = "radLogical";
            radLogical.UseVisualStyleBackColor = true;
            radLogical.Click += new System.EventHandler(RadInputButton_Click);
            // 
            // radText
            // 
            resources.ApplyResources(radText, "radText");
            radText.Name = "radText";
            radText.UseVisualStyleBackColor = true;
            radText.Click += new System.EventHandler(RadInputButton_Click);
            // 
            // radNumber
            // 
            resources.ApplyResources(radNumber, "radNumber");
            radNumber.Name = "radNumber";
            radNumber.UseVisualStyleBackColor = true;
            radNumber.Click += new System.EventHandler(RadInputButton_Click);
            // 
            // radFormula
            // 
            resources.ApplyResources(radFormula, "radFormula");
            radFormula.Name = "radFormula";
            radFormula.UseVisualStyleBackColor = true;
            radFormula.Click += new System.EventHandler(RadInputButton_Click);
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(inputboxPreview);
            resources.ApplyResources(groupBox6, "groupBox6");
            groupBox6.Name = "groupBox6";
            groupBox6.TabStop = false;
            // 
            // inputboxPreview
            // 
            inputboxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
            resources.ApplyResources(inputboxPreview, "inputboxPreview");
            inputboxPreview.Name = "inputboxPreview";
            // 
            // txtInputBoxCode
            // 
            txtInputBoxCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(txtInputBoxCode, "txtInputBoxCode");
            txtInputBoxCode.Name = "txtInputBoxCode";
            txtInputBoxCode.ReadOnly = true;
            // 
            // tpSelectBox
            // 
            tpSelectBox.Controls.Add(tableLayoutPanel1);
            tpSelectBox.Controls.Add(chkExcludeList);
            tpSelectBox.Controls.Add(label21);
            tpSelectBox.Controls.Add(txtUserFormName);
            tpSelectBox.Controls.Add(groupBox8);
            tpSelectBox.Controls.Add(chkAllowMultipleSelections1);
            tpSelectBox.Controls.Add(label12);
            tpSelectBox.Controls.Add(txtSelectBoxTitle);
            tpSelectBox.Controls.Add(label14);
            tpSelectBox.Controls.Add(txtSelectBoxText);
            tpSelectBox.Controls.Add(groupBox7);
            resources.ApplyResources(tpSelectBox, "tpSelectBox");
            tpSelectBox.Name = "tpSelectBox";
            tpSelectBox.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(groupBox5, 0, 0);
            tableLayoutPanel1.Controls.Add(gbxExcludeList, 2, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(optListNameRanges);
            groupBox5.Controls.Add(optListWorksheets);
            groupBox5.Controls.Add(optCommaSeparatedList);
            groupBox5.Controls.Add(optFromRange);
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            // 
            // optListNameRanges
            // 
            resources.ApplyResources(optListNameRanges, "optListNameRanges");
            optListNameRanges.Name = "optListNameRanges";
            optListNameRanges.UseVisualStyleBackColor = true;
            optListNameRanges.CheckedChanged += new System.EventHandler(OptTypes_CheckedChanged);
            // 
            // optListWorksheets
            // 
            resources.ApplyResources(optListWorksheets, "optListWorksheets");
            optListWorksheets.Checked = true;
            optListWorksheets.Name = "optListWorksheets";
            optListWorksheets.TabStop = true;
            optListWorksheets.UseVisualStyleBackColor = true;
            optListWorksheets.CheckedChanged += new System.EventHandler(OptTypes_CheckedChanged);
            // 
            // optCommaSeparatedList
            // 
            resources.ApplyResources(optCommaSeparatedList, "optCommaSeparatedList");
            optCommaSeparatedList.Name = "optCommaSeparatedList";
            optCommaSeparatedList.UseVisualStyleBackColor = true;
            optCommaSeparatedList.CheckedChanged += new System.EventHandler(OptTypes_CheckedChanged);
            // 
            // optFromRange
            // 
            resources.ApplyResources(optFromRange, "optFromRange");
            optFromRange.Name = "optFromRange";
            optFromRange.UseVisualStyleBackColor = true;
            optFromRange.CheckedChanged += new System.EventHandler(OptTypes_CheckedChanged);
            // 
            // gbxExcludeList
            // 
            gbxExcludeList.Controls.Add(btnUp);
            gbxExcludeList.Controls.Add(btnDown);
            gbxExcludeList.Controls.Add(lstExcludeList);
            gbxExcludeList.Controls.Add(lblExcludeList);
            gbxExcludeList.Controls.Add(lstSelectBox);
            gbxExcludeList.Controls.Add(lblSelectBox);
            resources.ApplyResources(gbxExcludeList, "gbxExcludeList");
            gbxExcludeList.Name = "gbxExcludeList";
            gbxExcludeList.TabStop = false;
            // 
            // btnUp
            // 
            btnUp.BackgroundImage = Properties.Resources.up_arrow_disable;
            resources.ApplyResources(btnUp, "btnUp");
            btnUp.Name = "btnUp";
            btnUp.UseVisualStyleBackColor = true;
            btnUp.Click += new System.EventHandler(BtnUp_Click);
            // 
            // btnDown
            // 
            btnDown.BackgroundImage = Properties.Resources.down_arrow_disable;
            resources.ApplyResources(btnDown, "btnDown");
            btnDown.Name = "btnDown";
            btnDown.UseVisualStyleBackColor = true;
            btnDown.Click += new System.EventHandler(BtnDown_Click);
            // 
            // lstExcludeList
            // 
            lstExcludeList.FormattingEnabled = true;
            resources.ApplyResources(lstExcludeList, "lstExcludeList");
            lstExcludeList.Name = "lstExcludeList";
            lstExcludeList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lstExcludeList.Sorted = true;
            // 
            // lblExcludeList
            // 
            resources.ApplyResources(lblExcludeList, "lblExcludeList");
            lblExcludeList.Name = "lblExcludeList";
            // 
            // lstSelectBox
            // 
            lstSelectBox.FormattingEnabled = true;
            resources.ApplyResources(lstSelectBox, "lstSelectBox");
            lstSelectBox.Name = "lstSelectBox";
            lstSelectBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // lblSelectBox
            // 
            resources.ApplyResources(lblSelectBox, "lblSelectBox");
            lblSelectBox.Name = "lblSelectBox";
            // 
            // chkExcludeList
            // 
            resources.ApplyResources(chkExcludeList, "chkExcludeList");
            chkExcludeList.Name = "chkExcludeList";
            chkExcludeList.UseVisualStyleBackColor = true;
            chkExcludeList.CheckedChanged += new System.EventHandler(ChkExcludeList_CheckedChanged);
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // txtUserFormName
            // 
            resources.ApplyResources(txtUserFormName, "txtUserFormName");
            txtUserFormName.Name = "txtUserFormName";
            txtUserFormName.TextChanged += new System.EventHandler(TxtUserFormName_TextChanged);
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(panel1);
            resources.ApplyResources(groupBox8, "groupBox8");
            groupBox8.Name = "groupBox8";
            groupBox8.TabStop = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(tabOptions);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // tabOptions
            // 
            resources.ApplyResources(tabOptions, "tabOptions");
            tabOptions.Controls.Add(tpFromRange);
            tabOptions.Controls.Add(tpCommaSeparatedList);
            tabOptions.Controls.Add(tpListWorksheets);
            tabOptions.Controls.Add(tpListNamedRanges);
            tabOptions.Name = "tabOptions";
            tabOptions.SelectedIndex = 0;
            // 
            // tpFromRange
            // 
            tpFromRange.Controls.Add(cbxDefault0);
            tpFromRange.Controls.Add(label17);
            tpFromRange.Controls.Add(label16);
            tpFromRange.Controls.Add(cbxWorksheet0);
            tpFromRange.Controls.Add(label15);
            tpFromRange.Controls.Add(btnSelectRange);
            tpFromRange.Controls.Add(txtRange);
            resources.ApplyResources(tpFromRange, "tpFromRange");
            tpFromRange.Name = "tpFromRange";
            tpFromRange.UseVisualStyleBackColor = true;
            // 
            // cbxDefault0
            // 
            cbxDefault0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxDefault0.FormattingEnabled = true;
            resources.ApplyResources(cbxDefault0, "cbxDefault0");
            cbxDefault0.Name = "cbxDefault0";
            cbxDefault0.SelectedValueChanged += new System.EventHandler(CbxDefault_SelectedValueChanged);
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            // 
            // cbxWorksheet0
            // 
            cbxWorksheet0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxWorksheet0.FormattingEnabled = true;
            resources.ApplyResources(cbxWorksheet0, "cbxWorksheet0");
            cbxWorksheet0.Name = "cbxWorksheet0";
            cbxWorksheet0.SelectedIndexChanged += new System.EventHandler(CbxWorksheet_SelectedIndexChanged);
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // btnSelectRange
            // 
            resources.ApplyResources(btnSelectRange, "btnSelectRange");
            btnSelectRange.Name = "btnSelectRange";
            btnSelectRange.UseVisualStyleBackColor = true;
            btnSelectRange.Click += new System.EventHandler(BtnSelectRange_Click);
            // 
            // txtRange
            // 
            resources.ApplyResources(txtRange, "txtRange");
            txtRange.Name = "txtRange";
            txtRange.TextChanged += new System.EventHandler(TxtRange_TextChanged);
            // 
            // tpCommaSeparatedList
            // 
            tpCommaSeparatedList.Controls.Add(cbxDefault1);
            tpCommaSeparatedList.Controls.Add(label18);
            tpCommaSeparatedList.Controls.Add(txtCommaSeparatedList);
            tpCommaSeparatedList.Controls.Add(label10);
            resources.ApplyResources(tpCommaSeparatedList, "tpCommaSeparatedList");
            tpCommaSeparatedList.Name = "tpCommaSeparatedList";
            tpCommaSeparatedList.UseVisualStyleBackColor = true;
            // 
            // cbxDefault1
            // 
            cbxDefault1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxDefault1.FormattingEnabled = true;
            resources.ApplyResources(cbxDefault1, "cbxDefault1");
            cbxDefault1.Name = "cbxDefault1";
            cbxDefault1.SelectedValueChanged += new System.EventHandler(CbxDefault_SelectedValueChanged);
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // txtCommaSeparatedList
            // 
            resources.ApplyResources(txtCommaSeparatedList, "txtCommaSeparatedList");
            txtCommaSeparatedList.Name = "txtCommaSeparatedList";
            txtCommaSeparatedList.TextChanged += new System.EventHandler(TxtCommaSeparatedList_TextChanged);
            txtCommaSeparatedList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtCommaSeparatedList_KeyPress);
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // tpListWorksheets
            // 
            tpListWorksheets.Controls.Add(cbxActionForWorksheet);
            tpListWorksheets.Controls.Add(label19);
            tpListWorksheets.Controls.Add(cbxDefaultWorksheet);
            tpListWorksheets.Controls.Add(label20);
            resources.ApplyResources(tpListWorksheets, "tpListWorksheets");
            tpListWorksheets.Name = "tpListWorksheets";
            tpListWorksheets.UseVisualStyleBackColor = true;
            // 
            // cbxActionForWorksheet
            // 
            cbxActionForWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxActionForWorksheet.FormattingEnabled = true;
            resources.ApplyResources(cbxActionForWorksheet, "cbxActionForWorksheet");
            cbxActionForWorksheet.Name = "cbxActionForWorksheet";
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // cbxDefaultWorksheet
            // 
            cbxDefaultWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxDefaultWorksheet.FormattingEnabled = true;
            resources.ApplyResources(cbxDefaultWorksheet, "cbxDefaultWorksheet");
            cbxDefaultWorksheet.Name = "cbxDefaultWorksheet";
            cbxDefaultWorksheet.SelectedValueChanged += new System.EventHandler(CbxDefault_SelectedValueChanged);
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // tpListNamedRanges
            // 
            tpListNamedRanges.Controls.Add(cbxActionForNamedRange);
            tpListNamedRanges.Controls.Add(label13);
            tpListNamedRanges.Controls.Add(cbxDefaultNamedRange);
            tpListNamedRanges.Controls.Add(label11);
            resources.ApplyResources(tpListNamedRanges, "tpListNamedRanges");
            tpListNamedRanges.Name = "tpListNamedRanges";
            tpListNamedRanges.UseVisualStyleBackColor = true;
            // 
            // cbxActionForNamedRange
            // 
            cbxActionForNamedRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxActionForNamedRange.FormattingEnabled = true;
            resources.ApplyResources(cbxActionForNamedRange, "cbxActionForNamedRange");
            cbxActionForNamedRange.Name = "cbxActionForNamedRange";
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // cbxDefaultNamedRange
            // 
            cbxDefaultNamedRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxDefaultNamedRange.FormattingEnabled = true;
            resources.ApplyResources(cbxDefaultNamedRange, "cbxDefaultNamedRange");
            cbxDefaultNamedRange.Name = "cbxDefaultNamedRange";
            cbxDefaultNamedRange.SelectedValueChanged += new System.EventHandler(CbxDefault_SelectedValueChanged);
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // chkAllowMultipleSelections1
            // 
            resources.ApplyResources(chkAllowMultipleSelections1, "chkAllowMultipleSelections1");
            chkAllowMultipleSelections1.Name = "chkAllowMultipleSelections1";
            chkAllowMultipleSelections1.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // txtSelectBoxTitle
            // 
            resources.ApplyResources(txtSelectBoxTitle, "txtSelectBoxTitle");
            txtSelectBoxTitle.Name = "txtSelectBoxTitle";
            txtSelectBoxTitle.TextChanged += new System.EventHandler(TxtSelectBoxTitle_TextChanged);
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // txtSelectBoxText
            // 
            resources.ApplyResources(txtSelectBoxText, "txtSelectBoxText");
            txtSelectBoxText.Name = "txtSelectBoxText";
            txtSelectBoxText.TextChanged += new System.EventHandler(TxtSelectBoxText_TextChanged);
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(selectboxPreview);
            resources.ApplyResources(groupBox7, "groupBox7");
            groupBox7.Name = "groupBox7";
            groupBox7.TabStop = false;
            // 
            // selectboxPreview
            // 
            selectboxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
            resources.ApplyResources(selectboxPreview, "selectboxPreview");
            selectboxPreview.Name = "selectboxPreview";
            // 
            // tpFileDialogBox
            // 
            tpFileDialogBox.Controls.Add(lblButtonName);
            tpFileDialogBox.Controls.Add(txtButtonName);
            tpFileDialogBox.Controls.Add(lblInitialFile);
            tpFileDialogBox.Controls.Add(txtInitialFile);
            tpFileDialogBox.Controls.Add(btnSelectInitialFolder);
            tpFileDialogBox.Controls.Add(label27);
            tpFileDialogBox.Controls.Add(txtInitialFolder);
            tpFileDialogBox.Controls.Add(cbxFileDialogBoxType);
            tpFileDialogBox.Controls.Add(txtFileDialogBoxTitle);
            tpFileDialogBox.Controls.Add(label25);
            tpFileDialogBox.Controls.Add(label26);
            tpFileDialogBox.Controls.Add(groupBox9);
            tpFileDialogBox.Controls.Add(groupBox10);
            tpFileDialogBox.Controls.Add(txtFileDialogBoxCode);
            tpFileDialogBox.Controls.Add(label24);
            resources.ApplyResources(tpFileDialogBox, "tpFileDialogBox");
            tpFileDialogBox.Name = "tpFileDialogBox";
            tpFileDialogBox.UseVisualStyleBackColor = true;
            // 
            // lblButtonName
            // 
            resources.ApplyResources(lblButtonName, "lblButtonName");
            lblButtonName.Name = "lblButtonName";
            // 
            // txtButtonName
            // 
            resources.ApplyResources(txtButtonName, "txtButtonName");
            txtButtonName.Name = "txtButtonName";
            txtButtonName.TextChanged += new System.EventHandler(TxtButtonName_TextChanged);
            // 
            // lblInitialFile
            // 
            resources.ApplyResources(lblInitialFile, "lblInitialFile");
            lblInitialFile.Name = "lblInitialFile";
            // 
            // txtInitialFile
            // 
            resources.ApplyResources(txtInitialFile, "txtInitialFile");
            txtInitialFile.Name = "txtInitialFile";
            txtInitialFile.TextChanged += new System.EventHandler(TxtInitialFile_TextChanged);
            // 
            // btnSelectInitialFolder
            // 
            resources.ApplyResources(btnSelectInitialFolder, "btnSelectInitialFolder");
            btnSelectInitialFolder.Name = "btnSelectInitialFolder";
            btnSelectInitialFolder.UseVisualStyleBackColor = true;
            btnSelectInitialFolder.Click += new System.EventHandler(BtnSelectInitialFolder_Click);
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            // 
            // txtInitialFolder
            // 
            resources.ApplyResources(txtInitialFolder, "txtInitialFolder");
            txtInitialFolder.Name = "txtInitialFolder";
            txtInitialFolder.TextChanged += new System.EventHandler(TxtInitialFolder_TextChanged);
            // 
            // cbxFileDialogBoxType
            // 
            cbxFileDialogBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxFileDialogBoxType.FormattingEnabled = true;
            resources.ApplyResources(cbxFileDialogBoxType, "cbxFileDialogBoxType");
            cbxFileDialogBoxType.Name = "cbxFileDialogBoxType";
            cbxFileDialogBoxType.SelectedIndexChanged += new System.EventHandler(CbxFileDialogBoxType_SelectedIndexChanged);
            // 
            // txtFileDialogBoxTitle
            // 
            resources.ApplyResources(txtFileDialogBoxTitle, "txtFileDialogBoxTitle");
            txtFileDialogBoxTitle.Name = "txtFileDialogBoxTitle";
            txtFileDialogBoxTitle.TextChanged += new System.EventHandler(TxtFileDialogBoxTitle_TextChanged);
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(gbxFilter);
            groupBox9.Controls.Add(chkAddFilter);
            groupBox9.Controls.Add(chkAllowMultipleSelections2);
            resources.ApplyResources(groupBox9, "groupBox9");
            groupBox9.Name = "groupBox9";
            groupBox9.TabStop = false;
            // 
            // gbxFilter
            // 
            gbxFilter.Controls.Add(label28);
            gbxFilter.Controls.Add(label22);
            gbxFilter.Controls.Add(btnRemoveFilter);
            gbxFilter.Controls.Add(txtFilterName);
            gbxFilter.Controls.Add(btnAddFilter);
            gbxFilter.Controls.Add(txtFilterCriteria);
            gbxFilter.Controls.Add(lstFilter);
            gbxFilter.Controls.Add(label23);
            resources.ApplyResources(gbxFilter, "gbxFilter");
            gbxFilter.Name = "gbxFilter";
            gbxFilter.TabStop = false;
            // 
            // label28
            // 
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // btnRemoveFilter
            // 
            resources.ApplyResources(btnRemoveFilter, "btnRemoveFilter");
            btnRemoveFilter.Name = "btnRemoveFilter";
            btnRemoveFilter.UseVisualStyleBackColor = true;
            btnRemoveFilter.Click += new System.EventHandler(BtnRemoveFilter_Click);
            // 
            // txtFilterName
            // 
            resources.ApplyResources(txtFilterName, "txtFilterName");
            txtFilterName.Name = "txtFilterName";
            txtFilterName.TextChanged += new System.EventHandler(TxtFilter_TextChanged);
            // 
            // btnAddFilter
            // 
            resources.ApplyResources(btnAddFilter, "btnAddFilter");
            btnAddFilter.Name = "btnAddFilter";
            btnAddFilter.UseVisualStyleBackColor = true;
            btnAddFilter.Click += new System.EventHandler(BtnAddFilter_Click);
            // 
            // txtFilterCriteria
            // 
            resources.ApplyResources(txtFilterCriteria, "txtFilterCriteria");
            txtFilterCriteria.Name = "txtFilterCriteria";
            txtFilterCriteria.TextChanged += new System.EventHandler(TxtFilter_TextChanged);
            // 
            // lstFilter
            // 
            lstFilter.FormattingEnabled = true;
            resources.ApplyResources(lstFilter, "lstFilter");
            lstFilter.Name = "lstFilter";
            lstFilter.SelectedIndexChanged += new System.EventHandler(LstFilter_SelectedIndexChanged);
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // chkAddFilter
            // 
            resources.ApplyResources(chkAddFilter, "chkAddFilter");
            chkAddFilter.Name = "chkAddFilter";
            chkAddFilter.UseVisualStyleBackColor = true;
            chkAddFilter.CheckedChanged += new System.EventHandler(ChkAddFilter_CheckedChanged);
            // 
            // chkAllowMultipleSelections2
            // 
            resources.ApplyResources(chkAllowMultipleSelections2, "chkAllowMultipleSelections2");
            chkAllowMultipleSelections2.Name = "chkAllowMultipleSelections2";
            chkAllowMultipleSelections2.UseVisualStyleBackColor = true;
            chkAllowMultipleSelections2.CheckedChanged += new System.EventHandler(ChkAllowMultipleSelections2_CheckedChanged);
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(fileDialogBoxPreview);
            resources.ApplyResources(groupBox10, "groupBox10");
            groupBox10.Name = "groupBox10";
            groupBox10.TabStop = false;
            // 
            // fileDialogBoxPreview
            // 
            resources.ApplyResources(fileDialogBoxPreview, "fileDialogBoxPreview");
            fileDialogBoxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
            fileDialogBoxPreview.Name = "fileDialogBoxPreview";
            // 
            // txtFileDialogBoxCode
            // 
            txtFileDialogBoxCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(txtFileDialogBoxCode, "txtFileDialogBoxCode");
            txtFileDialogBoxCode.Name = "txtFileDialogBoxCode";
            txtFileDialogBoxCode.ReadOnly = true;
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // toolTip
            // 
            toolTip.AutoPopDelay = 9999999;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 100;
            // 
            // FrmMsgBoxBuilder
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnClose;
            Controls.Add(btnClose);
            Controls.Add(btnCopy);
            Controls.Add(btnInsert);
            Controls.Add(btnInsertAsMacro);
            Controls.Add(tabMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmMsgBoxBuilder";
            HelpButtonClicked += new System.ComponentModel.CancelEventHandler(FrmMsgBoxBuilder_HelpButtonClicked);
            Activated += new System.EventHandler(FrmMsgBoxBuilder_Activated);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmMsgBoxBuilder_FormClosing);
            Load += new System.EventHandler(FrmMsgBoxBuilder_Load);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            tabMain.ResumeLayout(false);
            tpMessageBox.ResumeLayout(false);
            tpMessageBox.PerformLayout();
            tpInputBox.ResumeLayout(false);
            tpInputBox.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox6.ResumeLayout(false);
            tpSelectBox.ResumeLayout(false);
            tpSelectBox.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            gbxExcludeList.ResumeLayout(false);
            gbxExcludeList.PerformLayout();
            groupBox8.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tabOptions.ResumeLayout(false);
            tpFromRange.ResumeLayout(false);
            tpFromRange.PerformLayout();
            tpCommaSeparatedList.ResumeLayout(false);
            tpCommaSeparatedList.PerformLayout();
            tpListWorksheets.ResumeLayout(false);
            tpListWorksheets.PerformLayout();
            tpListNamedRanges.ResumeLayout(false);
            tpListNamedRanges.PerformLayout();
            groupBox7.ResumeLayout(false);
            tpFileDialogBox.ResumeLayout(false);
            tpFileDialogBox.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            gbxFilter.ResumeLayout(false);
            gbxFilter.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls. The handlers find several of them by Name and strip a
        /// three-letter prefix, so renaming a control changes the generated VBA constants and type
        /// keys.
        /// </summary>
        private System.Windows.Forms.Button btnExclamation;
        private System.Windows.Forms.Button btnQuestion;
        private System.Windows.Forms.Button btnCritical;
        private System.Windows.Forms.Button btnInformation;
        private System.Windows.Forms.Button btnNone;
        private System.Windows.Forms.Button btnCancelAtRetryCancel;
        private System.Windows.Forms.Button btnRetryAtRetryCancel;
        private System.Windows.Forms.Button btnIgnoreAtAbortRetryIgnore;
        private System.Windows.Forms.Button btnRetryAtAbortRetryIgnore;
        private System.Windows.Forms.Button btnAbortAtAbortRetryIgnore;
        private System.Windows.Forms.Button btnCancelAtYesNoCancel;
        private System.Windows.Forms.Button btnNoAtYesNoCancel;
        private System.Windows.Forms.Button btnYesAtYesNoCancel;
        private System.Windows.Forms.Button btnNoAtYesNo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnYesAtYesNo;
        private System.Windows.Forms.RadioButton radRetryCancel;
        private System.Windows.Forms.RadioButton radAbortRetryIgnore;
        private System.Windows.Forms.RadioButton radYesNoCancel;
        private System.Windows.Forms.RadioButton radYesNo;
        private System.Windows.Forms.Button btnCancelAtOKCancel;
        private System.Windows.Forms.Button btnOKAtOKCancel;
        private System.Windows.Forms.Button btnOKAtOKOnly;
        private System.Windows.Forms.RadioButton radOKCancel;
        private System.Windows.Forms.RadioButton radOKOnly;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtMsgBoxText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMsgBoxTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnInsertAsMacro;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnClose;
        private MsgBoxPreview msgboxPreview;
        private System.Windows.Forms.Label label3;
        private CodeTextBox txtMsgBoxCode;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpMessageBox;
        private System.Windows.Forms.TabPage tpInputBox;
        private System.Windows.Forms.Label label4;
        private CodeTextBox txtInputBoxCode;
        private System.Windows.Forms.TextBox txtInputBoxTitle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtInputBoxText;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radError;
        private System.Windows.Forms.RadioButton radRange;
        private System.Windows.Forms.RadioButton radLogical;
        private System.Windows.Forms.RadioButton radText;
        private System.Windows.Forms.RadioButton radNumber;
        private System.Windows.Forms.RadioButton radFormula;
        private System.Windows.Forms.GroupBox groupBox6;
        private InputBoxPreview inputboxPreview;
        private System.Windows.Forms.RadioButton radArray;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMessageBoxReturnValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtInputBoxReturnValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDefaultValue;
        private System.Windows.Forms.TabPage tpSelectBox;
        private System.Windows.Forms.CheckBox chkAllowMultipleSelections1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSelectBoxTitle;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtSelectBoxText;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton optListNameRanges;
        private System.Windows.Forms.RadioButton optListWorksheets;
        private System.Windows.Forms.RadioButton optCommaSeparatedList;
        private System.Windows.Forms.RadioButton optFromRange;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private SelectBoxPreview selectboxPreview;
        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tpFromRange;
        private System.Windows.Forms.TabPage tpCommaSeparatedList;
        private System.Windows.Forms.TabPage tpListWorksheets;
        private System.Windows.Forms.TabPage tpListNamedRanges;
        private System.Windows.Forms.Button btnSelectRange;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.TextBox txtCommaSeparatedList;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbxActionForNamedRange;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbxDefaultNamedRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbxWorksheet0;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbxDefault0;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbxDefault1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbxActionForWorksheet;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbxDefaultWorksheet;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtUserFormName;
        private System.Windows.Forms.TabPage tpFileDialogBox;
        private System.Windows.Forms.Button btnSelectInitialFolder;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtInitialFolder;
        private System.Windows.Forms.ComboBox cbxFileDialogBoxType;
        private System.Windows.Forms.Label label24;
        private CodeTextBox txtFileDialogBoxCode;
        private System.Windows.Forms.TextBox txtFileDialogBoxTitle;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox chkAllowMultipleSelections2;
        private System.Windows.Forms.Label lblInitialFile;
        private System.Windows.Forms.TextBox txtInitialFile;
        private FileDialogBoxPreview fileDialogBoxPreview;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtFilterName;
        private System.Windows.Forms.CheckBox chkAddFilter;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtFilterCriteria;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnRemoveFilter;
        private System.Windows.Forms.Button btnAddFilter;
        private System.Windows.Forms.ListBox lstFilter;
        private System.Windows.Forms.GroupBox gbxFilter;
        private System.Windows.Forms.Label lblButtonName;
        private System.Windows.Forms.TextBox txtButtonName;
        private System.Windows.Forms.GroupBox gbxExcludeList;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.ListBox lstExcludeList;
        private System.Windows.Forms.Label lblExcludeList;
        private System.Windows.Forms.ListBox lstSelectBox;
        private System.Windows.Forms.Label lblSelectBox;
        private System.Windows.Forms.CheckBox chkExcludeList;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolTip toolTip;

        #endregion
    }
}
