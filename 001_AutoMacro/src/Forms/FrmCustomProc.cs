using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoMacro.Forms.Supports;
using AutoMacro.Utils;
using MyCompany.Interop.VBAExtensibility;

namespace AutoMacro.Forms
{
    /// <summary>
    /// "Insert as Macro": puts a builder's code into a new procedure at the end of the active
    /// module and, when a button text is given, adds a button to the active worksheet that runs
    /// it. Connect sets the members below, then calls ShowModeless. Closing disposes the form;
    /// Connect then makes a new one for the next call.
    /// </summary>
    public partial class FrmCustomProc : Form
    {
        private Connect connect;

        public bool isRibbon = false;

        public string Code { get; set; } = "";
        public Enum_Form_Type FormType { get; set; }
        public string DefaultButtonName { get; set; } = "";
        public string DefaultMacroName { get; set; } = "";

        public string strAction = "";
        public string strAction2 = "";
        public string strAction3 = "";
        public string strCriteria = "";
        public string strCriteria2 = "";
        public string strCriteria3 = "";
        public string strRangeDesc = "";

        // Copy-paste builder settings, kept so Back can reopen the builder as it was.
        public string CopyOrCut { get; set; } = "";
        public string CopyLocation_Workbook { get; set; } = "";
        public string CopyLocation_Worksheet { get; set; } = "";
        public string CopyLocation_Range { get; set; } = "";
        public string PasteLocation_Workbook { get; set; } = "";
        public string PasteLocation_Worksheet { get; set; } = "";
        public string PasteLocation_Range { get; set; } = "";
        public string PasteMode { get; set; } = "";
        public bool IsPasteSpecial { get; set; }
        public string PasteSpecial { get; set; } = "";
        public string PasteOperation { get; set; } = "";
        public bool IsSkipBlanks { get; set; }
        public bool IsTranspose { get; set; }

        public FrmCustomProc()
        {
            InitializeComponent();
        }

        public void ShowModeless(Connect cnt)
        {
            connect = cnt;

            // TextChanged strips the characters a VBA name cannot hold ("Copy and Paste" becomes
            // "CopyandPaste"); the name is then made unique in the module.
            txtMacroName.Text = DefaultMacroName;
            txtMacroName.Text = StringUtils.GetNewMacroName(txtMacroName.Text, connect);

            // Sheet buttons exist only in Excel.
            txtButtonName.Text = DefaultButtonName;
            txtButtonName.Enabled = connect.MainAppType == ApplicationType.Excel;
            lblButtonName.Enabled = txtButtonName.Enabled;

            txtDescription.Text = string.Join(Environment.NewLine, GetDescription());
            lblWarning.Text = "";

            TopMost = true;
            Show();
            BringToFront();
            // After Show, so the preview is coloured in the shown box.
            UpdatePreview();
        }

        /// <summary>
        /// The comment lines above the code, made from what the builder reported.
        /// </summary>
        private List<string> GetDescription()
        {
            List<string> lines = new List<string>();
            switch (FormType)
            {
                case Enum_Form_Type.FrmLoops:
                    AddDescLine(lines, "Action", strAction);
                    AddDescLine(lines, "Criteria", strCriteria);
                    AddDescLine(lines, "Action 2", strAction2);
                    AddDescLine(lines, "Criteria 2", strCriteria2);
                    AddDescLine(lines, "Action 3", strAction3);
                    AddDescLine(lines, "Criteria 3", strCriteria3);
                    AddDescLine(lines, "Range", strRangeDesc);
                    break;
                case Enum_Form_Type.FrmCopyPasteBuilder:
                    AddDescLine(lines, "Action", strAction);
                    AddDescLine(lines, CopyOrCut + " from", GetLocation(CopyLocation_Workbook, CopyLocation_Worksheet, CopyLocation_Range));
                    AddDescLine(lines, "Paste to", GetLocation(PasteLocation_Workbook, PasteLocation_Worksheet, PasteLocation_Range));
                    AddDescLine(lines, "Paste at", PasteMode);
                    if (IsPasteSpecial)
                    {
                        string strSpecial = PasteSpecial + ", " + PasteOperation;
                        if (IsSkipBlanks) strSpecial += ", skip blanks";
                        if (IsTranspose) strSpecial += ", transpose";
                        AddDescLine(lines, "Paste special", strSpecial);
                    }
                    break;
                default:
                    AddDescLine(lines, "Action", strAction);
                    break;
            }
            return lines;
        }

        private static void AddDescLine(List<string> lines, string strLabel, string strValue)
        {
            if (!string.IsNullOrEmpty(strValue))
                lines.Add(strLabel + ": " + strValue);
        }

        private static string GetLocation(string strWorkbook, string strWorksheet, string strRange)
        {
            return string.Format("{0}, {1}, {2}", strWorkbook, strWorksheet, strRange);
        }

        /// <summary>
        /// The procedure as it is written into the module: the description as comments, then the
        /// builder's code one level in.
        /// </summary>
        public string GetMacroCode(string strName)
        {
            List<string> lines = new List<string>();
            lines.Add(string.Format("Sub {0}()", strName));
            foreach (string line in txtDescription.Lines)
            {
                if (line.Trim() != "")
                    lines.Add("    '" + line.Trim());
            }
            lines.Add("");
            foreach (string line in (Code ?? "").Replace("\r\n", "\n").TrimEnd('\n').Split('\n'))
            {
                lines.Add(line.Trim() == "" ? "" : "    " + line);
            }
            lines.Add("End Sub");
            return string.Join(Environment.NewLine, lines);
        }

        private void UpdatePreview()
        {
            txtCode.Text = GetMacroCode(txtMacroName.Text.Trim());
        }

        private void TxtMacroName_TextChanged(object sender, EventArgs e)
        {
            if (txtMacroName.Text != "" && !StringUtils.IsValidName(txtMacroName.Text))
            {
                // Raises TextChanged again with the cleaned text.
                txtMacroName.Text = StringUtils.RemoveInvalidChars(txtMacroName.Text);
                txtMacroName.SelectionStart = txtMacroName.Text.Length;
                return;
            }

            // A VBA name cannot be empty nor start with a digit.
            string strName = txtMacroName.Text.Trim();
            btnOK.Enabled = strName != "" && !StringUtils.IsNumeric(strName.Substring(0, 1));
            UpdatePreview();
        }

        private void TxtDescription_TextChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string strName = txtMacroName.Text.Trim();
            if (strName == "" || !StringUtils.IsValidName(strName) || StringUtils.IsNumeric(strName.Substring(0, 1)))
            {
                lblWarning.Text = "Please enter a valid macro name.";
                return;
            }

            // The user may have switched modules since the dialog opened.
            connect.GetActiveCodePane();
            if (connect.pane == null)
            {
                lblWarning.Text = "Please open a code module first.";
                return;
            }
            CodeModule codeModule = connect.pane.CodeModule;

            // Unique at the time of writing, so a procedure added meanwhile is not doubled.
            strName = StringUtils.GetNewMacroName(strName, connect);
            txtMacroName.Text = strName;

            // The select box's UserForm is made now, from the values its builder stored.
            if (FormType == Enum_Form_Type.FrmSelectBoxBuilder)
                Code = connect.CreateSelectBoxFromRegValues();

            // The procedure goes after the last line, with a blank line before it.
            int nLast = codeModule.CountOfLines;
            string strCode = GetMacroCode(strName);
            if (nLast > 0 && codeModule.get_Lines(nLast, 1).Trim() != "")
                strCode = Environment.NewLine + strCode;
            codeModule.InsertLines(nLast + 1, strCode);

            string strButton = txtButtonName.Text.Trim();
            if (txtButtonName.Enabled && strButton != "")
            {
                try
                {
                    AddSheetButton(strButton, codeModule.Parent.Name + "." + strName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The macro was inserted, but the button could not be added to the active sheet." + Environment.NewLine + ex.Message, Text);
                }
            }

            Close();
        }

        /// <summary>
        /// Adds a form button that runs the macro to the active sheet, below the buttons already
        /// there.
        /// </summary>
        private void AddSheetButton(string strCaption, string strMacro)
        {
            connect.GetActiveWorkbook();
            if (connect.wbAct == null) return;

            dynamic ws = connect.wbAct.ActiveSheet;
            dynamic buttons = ws.Buttons();
            int nCount = buttons.Count;
            dynamic button = buttons.Add(10, 10 + nCount * 30, 150, 24);
            button.Caption = strCaption;
            button.OnAction = strMacro;
        }

        private void BtnBack_Click(object sender, EventArgs e)
        {
            // Reopens the builder the code came from, as it was.
            switch (FormType)
            {
                case Enum_Form_Type.FrmLoops:
                    connect.ShowLoopBuilder(connect, Location);
                    break;
                case Enum_Form_Type.FrmCopyPasteBuilder:
                    connect.ShowCopyPasteBuilder(CopyOrCut, CopyLocation_Workbook, CopyLocation_Worksheet, CopyLocation_Range,
                        PasteLocation_Workbook, PasteLocation_Worksheet, PasteLocation_Range, PasteMode,
                        IsPasteSpecial, PasteSpecial, PasteOperation, IsSkipBlanks, IsTranspose);
                    break;
                case Enum_Form_Type.FrmFileDialogBoxBuilder:
                case Enum_Form_Type.FrmSelectBoxBuilder:
                    connect.ShowDialogBox();
                    break;
                case Enum_Form_Type.FrmFileProcessWizard:
                    connect.ShowFileProcessingWizard();
                    break;
            }
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
