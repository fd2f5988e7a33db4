/*
 * Builds VBA that copies or cuts one worksheet range and pastes it at another, shows it as a
 * preview, and enables the insert buttons only when both ranges are filled in. Init loads the
 * workbook and sheet combos from the host through Connect and sets every control while bLoading
 * holds back the change handlers; then EnableControls and GenerateCode run once. Each later change
 * reruns both steps, and a workbook change first reloads its sheet list. GenerateCode leaves its
 * result in strCode, which the two insert buttons hand on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoMacro.Utils;
using Range = Microsoft.Office.Interop.Excel.Range;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;

namespace AutoMacro.Forms
{
    /// <summary>
    /// Builds the VBA that copies (or cuts) a range and pastes it elsewhere, optionally through
    /// PasteSpecial. Insert writes it at the cursor; Insert as Macro hands it with every setting
    /// to Connect.ShowCustomProcForCopyPaste. Closing only hides the form, which Connect reuses.
    /// </summary>
    public partial class FrmCopyPasteBuilder : Form
    {
        public const string Copy = "Copy";
        public const string Cut = "Cut";
        /// <summary>
        /// These two names are combo entries and also the VBA words GetRangeReference writes;
        /// GetSheets and SelectRange turn them into an empty name before calling Connect.
        /// </summary>
        public const string strActiveWorkbook = "ActiveWorkbook";
        public const string strActiveSheet = "ActiveSheet";
        // Paste modes: at the given range, or in the first empty row below the data in the
        // destination column.
        public const string PasteMode_Range = "Range";
        public const string PasteMode_NextEmptyRow = "Next empty row";

        /// <summary>
        /// Only assigned in Init, yet GetWorkbooks, GetSheets, SelectRange and the button handlers
        /// dereference it; FormClosing alone tolerates null.
        /// </summary>
        private Connect connect;
        /// <summary>
        /// Empty whenever either range is blank.
        /// </summary>
        private string strCode = "";
        /// <summary>
        /// Set while Init fills the controls, so their change events do not rebuild the code
        /// half-way.
        /// </summary>
        private bool bLoading = false;

        public string GeneratedCode { get { return strCode; } }

        public FrmCopyPasteBuilder()
        {
            InitializeComponent();
        }

        public void Init(Connect cnt)
        {
            // The copy range starts as the current selection in the host.
            string strSelection = "";
            // With no selection the copy range stays empty, so GenerateCode keeps both insert
            // buttons disabled.
            Range rngSelected = cnt.RangeSelection();
            if (rngSelected != null)
                strSelection = rngSelected.get_Address(false, false);

            // The paste range starts empty, so the buttons stay disabled until the user gives one.
            Init(cnt, Copy, strActiveWorkbook, strActiveSheet, strSelection, strActiveWorkbook, strActiveSheet, "",
                PasteMode_Range, false, "xlPasteAll", "xlPasteSpecialOperationNone", false, false);
        }

        public void Init(Connect cnt, string CopyOrCut,
            string CopyLocation_Workbook, string CopyLocation_Worksheet, string CopyLocation_Range,
            string PasteLocation_Workbook, string PasteLocation_Worksheet, string PasteLocation_Range,
            string PasteMode, bool IsPasteSpecial, string PasteSpecial, string PasteOperation,
            bool IsSkipBlanks, bool IsTranspose)
        {
            connect = cnt;
            bLoading = true;

            // Copy is set as the negation, so any value other than "Cut", including null or empty,
            // selects Copy.
            radCut.Checked = CopyOrCut == Cut;
            radCopy.Checked = !radCut.Checked;

            // Fetched once and shared by both workbook combos.
            List<string> workbooks = GetWorkbooks();
            LoadCombo(cbxCopyWorkbook, workbooks, CopyLocation_Workbook);
            // Uses the workbook the previous line selected; a requested workbook that is not open
            // falls back to "ActiveWorkbook", and the sheets listed are then those of the active
            // workbook.
            LoadCombo(cbxCopyWorksheet, GetSheets(cbxCopyWorkbook.Text), CopyLocation_Worksheet);
            txtCopyRange.Text = CopyLocation_Range;

            LoadCombo(cbxPasteWorkbook, workbooks, PasteLocation_Workbook);
            LoadCombo(cbxPasteWorksheet, GetSheets(cbxPasteWorkbook.Text), PasteLocation_Worksheet);
            txtPasteRange.Text = PasteLocation_Range;
            SelectItem(cbxPasteMode, PasteMode);

            chkPasteSpecial.Checked = IsPasteSpecial;
            SelectItem(cbxPasteSpecial, PasteSpecial);
            SelectItem(cbxPasteOperation, PasteOperation);
            chkSkipBlanks.Checked = IsSkipBlanks;
            chkTranspose.Checked = IsTranspose;

            // Cleared before the two calls below, since GenerateCode returns at once while it is
            // set.
            bLoading = false;
            EnableControls();
            GenerateCode();
        }

        /// <summary>
        /// "ActiveWorkbook" first, then the open workbooks.
        /// </summary>
        private List<string> GetWorkbooks()
        {
            List<string> names = new List<string> { strActiveWorkbook };
            // Refreshes wbAct before it is read; with no workbook the list holds only
            // "ActiveWorkbook".
            connect.GetActiveWorkbook();
            if (connect.wbAct != null)
            {
                foreach (Workbook wb in connect.wbAct.Application.Workbooks)
                    names.Add(wb.Name);
            }
            return names;
        }

        /// <summary>
        /// "ActiveSheet" first, then the worksheets of the workbook.
        /// </summary>
        private List<string> GetSheets(string strWorkbook)
        {
            List<string> names = new List<string> { strActiveSheet };
            names.AddRange(connect.GetSheets(strWorkbook == strActiveWorkbook ? "" : strWorkbook, false));
            return names;
        }

        private static void LoadCombo(ComboBox cbx, List<string> items, string strSelect)
        {
            // Clearing first keeps a reload from doubling the entries.
            cbx.Items.Clear();
            cbx.Items.AddRange(items.ToArray());
            SelectItem(cbx, strSelect);
        }

        /// <summary>
        /// Selects the item with this text, else the first.
        /// </summary>
        private static void SelectItem(ComboBox cbx, string strItem)
        {
            // A null text is looked up as empty; an empty combo ends with no selection (-1).
            int n = cbx.Items.IndexOf(strItem ?? "");
            cbx.SelectedIndex = n >= 0 ? n : (cbx.Items.Count > 0 ? 0 : -1);
        }

        /// <summary>
        /// Excel does not paste a cut range through PasteSpecial, so its options are for Copy only.
        /// </summary>
        private void EnableControls()
        {
            // Choosing Cut disables the box but leaves it checked, so bSpecial tests Enabled to
            // disable the dependent controls too.
            chkPasteSpecial.Enabled = radCopy.Checked;
            bool bSpecial = chkPasteSpecial.Enabled && chkPasteSpecial.Checked;
            cbxPasteSpecial.Enabled = bSpecial;
            cbxPasteOperation.Enabled = bSpecial;
            chkSkipBlanks.Enabled = bSpecial;
            chkTranspose.Enabled = bSpecial;
        }

        /// <summary>
        /// The reference to a range as VBA, e.g. Workbooks("Book1").Worksheets("Sheet1").Range("A1").
        /// </summary>
        public static string GetRangeReference(string strWorkbook, string strWorksheet, string strRange)
        {
            // E.g. ("Book1", "Sheet1", "A1:B3") gives
            // Workbooks("Book1").Worksheets("Sheet1").Range("A1:B3"); ("ActiveWorkbook",
            // "ActiveSheet", "A1") gives ActiveSheet.Range("A1").
            string strBook = strWorkbook == strActiveWorkbook ? "ActiveWorkbook" : string.Format("Workbooks({0})", StringUtils.PutQuote(strWorkbook));
            string strSheet;
            // The active sheet of a named workbook stays qualified, e.g.
            // Workbooks("Book2").ActiveSheet.Range("A1").
            if (strWorksheet == strActiveSheet)
                strSheet = strWorkbook == strActiveWorkbook ? "ActiveSheet" : strBook + ".ActiveSheet";
            else
                strSheet = string.Format("{0}.Worksheets({1})", strBook, StringUtils.PutQuote(strWorksheet));
            return string.Format("{0}.Range({1})", strSheet, StringUtils.PutQuote(strRange));
        }

        private void GenerateCode()
        {
            if (bLoading) return;

            // Trimmed, so a range of only spaces counts as empty.
            string strCopyRange = txtCopyRange.Text.Trim();
            string strPasteRange = txtPasteRange.Text.Trim();
            // Both ranges are needed before there is anything to insert.
            if (strCopyRange == "" || strPasteRange == "")
            {
                strCode = "";
                txtCode.Text = "";
                btnInsert.Enabled = false;
                btnInsertAsMacro.Enabled = false;
                return;
            }
            btnInsert.Enabled = true;
            btnInsertAsMacro.Enabled = true;

            string strCopyOrCut = radCut.Checked ? Cut : Copy;
            string code = "";
            code = code.AddCode("Dim rngCopy As Range", 0);
            code = code.AddCode("Dim rngPaste As Range", 0, 2);
            code = code.AddCode("Set rngCopy = " + GetRangeReference(cbxCopyWorkbook.Text, cbxCopyWorksheet.Text, strCopyRange), 0);
            code = code.AddCode("Set rngPaste = " + GetRangeReference(cbxPasteWorkbook.Text, cbxPasteWorksheet.Text, strPasteRange), 0, 2);

            // Only the column of rngPaste counts: with data in C1:C10 and a paste range of C2, the
            // generated code pastes at C11; in an empty column End(xlUp) stops at row 1, giving
            // C2.
            if (cbxPasteMode.Text == PasteMode_NextEmptyRow)
            {
                code = code.AddCode("'Paste below the last used cell of the destination column", 0);
                code = code.AddCode("With rngPaste.Worksheet", 0);
                code = code.AddCode("Set rngPaste = .Cells(.Rows.Count, rngPaste.Column).End(xlUp).Offset(1, 0)", 4);
                code = code.AddCode("End With", 0, 2);
            }

            // Tests radCopy as well, because the PasteSpecial box stays checked after switching to
            // Cut.
            if (radCopy.Checked && chkPasteSpecial.Checked)
            {
                code = code.AddCode("rngCopy.Copy", 0);
                // The combo texts go in verbatim as the VBA constants, e.g. xlPasteAll.
                code = code.AddCode(string.Format("rngPaste.PasteSpecial Paste:={0}, Operation:={1}, SkipBlanks:={2}, Transpose:={3}",
                    cbxPasteSpecial.Text, cbxPasteOperation.Text,
                    chkSkipBlanks.Checked ? "True" : "False", chkTranspose.Checked ? "True" : "False"), 0);
                // Ends the copy mode that Copy leaves on after PasteSpecial; the Destination form
                // below needs no such step.
                code = code.AddCode("Application.CutCopyMode = False", 0);
            }
            else
            {
                // The Copy or Cut constant doubles as the VBA method name, e.g. rngCopy.Cut
                // Destination:=rngPaste.
                code = code.AddCode(string.Format("rngCopy.{0} Destination:=rngPaste", strCopyOrCut), 0);
            }

            strCode = code;
            txtCode.Text = strCode;
        }

        /// <summary>
        /// Both steps rerun, since enabling depends on the radio buttons and check box while the
        /// code depends on every control.
        /// </summary>
        private void Ctrl_Changed(object sender, EventArgs e)
        {
            if (bLoading) return;
            EnableControls();
            GenerateCode();
        }

        private void CbxCopyWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bLoading) return;
            // Passing the current sheet text keeps that sheet if the new workbook has one of that
            // name; otherwise "ActiveSheet" is selected.
            LoadCombo(cbxCopyWorksheet, GetSheets(cbxCopyWorkbook.Text), cbxCopyWorksheet.Text);
            GenerateCode();
        }

        private void CbxPasteWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bLoading) return;
            LoadCombo(cbxPasteWorksheet, GetSheets(cbxPasteWorkbook.Text), cbxPasteWorksheet.Text);
            GenerateCode();
        }

        private void BtnSelectCopyRange_Click(object sender, EventArgs e)
        {
            SelectRange(cbxCopyWorkbook, cbxCopyWorksheet, txtCopyRange);
        }

        private void BtnSelectPasteRange_Click(object sender, EventArgs e)
        {
            SelectRange(cbxPasteWorkbook, cbxPasteWorksheet, txtPasteRange);
        }

        /// <summary>
        /// Lets the user pick the range in the host; the form steps aside meanwhile.
        /// </summary>
        private void SelectRange(ComboBox cbxWorkbook, ComboBox cbxWorksheet, TextBox txtRange)
        {
            connect.GetActiveWorkbook();
            Workbook wb = connect.wbAct;
            // A named workbook is looked up in the workbooks of the active one's application; with
            // no active workbook wb stays null.
            if (cbxWorkbook.Text != strActiveWorkbook && wb != null)
                wb = connect.wbAct.Application.Workbooks[cbxWorkbook.Text];
            string strSheet = cbxWorksheet.Text == strActiveSheet ? "" : cbxWorksheet.Text;

            // Hidden so the user can pick cells in the host, then shown once SelectRange returns.
            Hide();
            Range rng = connect.SelectRange(wb, strSheet, null);
            Show();

            // A null result leaves the fields as they were.
            if (rng != null)
            {
                // With "ActiveSheet" chosen the combo is left alone; a named choice moves to the
                // sheet picked, or to "ActiveSheet" when that name is not listed.
                if (cbxWorksheet.Text != strActiveSheet)
                    SelectItem(cbxWorksheet, rng.Worksheet.Name);
                // Relative address, e.g. "A1:B3" rather than "$A$1:$B$3".
                txtRange.Text = rng.get_Address(false, false);
            }
        }

        private void BtnInsert_Click(object sender, EventArgs e)
        {
            // The button is enabled only when strCode is not empty.
            connect.InsertLine(strCode, 0, true);
        }

        private void BtnInsertAsMacro_Click(object sender, EventArgs e)
        {
            string strCopyOrCut = radCut.Checked ? Cut : Copy;
            // False under Cut even if the box stayed checked, matching the code that was
            // generated.
            bool bPasteSpecial = radCopy.Checked && chkPasteSpecial.Checked;
            // Hidden while FrmCustomProc is open; its Back shows this form again.
            Visible = false;
            // The caption and name arguments come from the action, e.g. Cut gives "Cut and Paste"
            // and "CutAndPaste".
            connect.ShowCustomProcForCopyPaste(connect, strCode,
                strCopyOrCut + " and Paste", strCopyOrCut + "AndPaste",
                strCopyOrCut, cbxCopyWorkbook.Text, cbxCopyWorksheet.Text, txtCopyRange.Text.Trim(),
                cbxPasteWorkbook.Text, cbxPasteWorksheet.Text, txtPasteRange.Text.Trim(), cbxPasteMode.Text,
                bPasteSpecial, cbxPasteSpecial.Text, cbxPasteOperation.Text, chkSkipBlanks.Checked, chkTranspose.Checked);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, which cancels the close and only hides the form.
            Close();
        }

        private void FrmCopyPasteBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null check covers a close before Init; cancelling the close keeps this instance
            // alive for reuse.
            connect?.CloseCustomProc();
            Hide();
            e.Cancel = true;
        }
    }
}
