/*
 * Event handlers for the array-builder form. The option handlers here call GenerateCode, and range
 * text or the live Excel selection is turned into array bounds that start at 1 in
 * txtLB1/txtUB1/txtLB2/txtUB2, plus the row and column offsets that map those bounds back to sheet
 * cells. Parsing runs TxtRange_TextChanged → ResetArrayBoundByRangeText → GetRowAndCol →
 * GetColIndex. BtnRangeReset_Click goes the other way through GetRangeMarkName and GetColMarkName,
 * then writes txtRange, which runs that same parse again. The insert, copy and close buttons set
 * the shared bInsert flag and pass strCode or strSpecialCode to Connect or the clipboard.
 * ShowModeless must run first because it stores connect and wb, and closing only hides the form,
 * so the instance and its state are reused.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Dynamic;
using AutoMacro.Utils;
using Telerik.WinControls;

namespace AutoMacro.Forms
{
    public partial class FrmArrayBuilder : Form
    {
        /// <summary>
        /// Sets bInsert before calling Connect, so the flag is already true during
        /// DlgArrayBuilderDone; when connect is null, only the flag changes.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            bInsert = true;
            if (connect != null)
                connect.DlgArrayBuilderDone();
        }

        /// <summary>
        /// Copies strCode as it currently stands and clears bInsert; the form stays open.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(strCode);
            bInsert = false;
        }

        /// <summary>
        /// Close goes through FrmArrayBuilder_FormClosing, which cancels the close and hides the
        /// form instead.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            bInsert = false;
            this.Close();
        }

        /// <summary>
        /// Keeps the variable name for the current tab only; lstVarName holds one entry per tab,
        /// indexed by tabCtrl.SelectedIndex.
        /// </summary>
        private void TxtName_TextChanged(object sender, EventArgs e)
        {
            if (!StringUtils.IsValidName(txtName.Text))
            {
                // Assigning Text from inside its own TextChanged handler raises the event again,
                // so this handler runs a second time with the cleaned text.
                txtName.Text = StringUtils.RemoveInvalidChars(txtName.Text);
                txtName.SelectionStart = txtName.Text.Length + 1;
            }

            // Spaces are removed, not only trimmed, so "my var" is stored as "myvar" while the
            // text box keeps the typed text.
            lstVarName[tabCtrl.SelectedIndex] = txtName.Text.Trim().Replace(" ", "");
            GenerateCode();
        }

        private void CbxValueType_SelectedIndexChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void RbStatic_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void CbxDimension_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 of cbxDimension is the two-dimensional choice; only then are the
            // second-bound label and text boxes shown.
            Show2DElements(cbxDimension.SelectedIndex == 1);
            GenerateCode();
        }

        /// <summary>
        /// These bound and option handlers only rebuild the code; they do no parsing or validation
        /// of their own.
        /// </summary>
        private void TxtLB1_TextChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void TxtUB1_TextChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void TxtLB2_TextChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void TxtUB2_TextChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void RbRead_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void RbReadHardcode_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void RbColNotRuntime_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        /// <summary>
        /// Reads letters as a base-26 number with no zero digit: 'A' is 1 and 'Z' is 26. For "AB",
        /// B adds 2×26⁰ and A adds 1×26¹, which gives 28.
        /// </summary>
        int GetColIndex(string strCol)
        {
            strCol = strCol.ToUpper();

            int i;
            int nPower = 0;
            int nSum = 0;
            for (i = strCol.Length - 1; i >= 0; i--)
            {
                // Subtracting 64 maps the upper-cased 'A' (65) to 1; the ToUpper above makes
                // lower-case input give the same result.
                var c = strCol[i] - 64;
                nSum += (int)(Math.Pow(26, nPower) * c);
                nPower++;
            }

            return nSum;
        }


        /// <summary>
        /// Splits a cell reference at its first numeric character: "AB12" gives column text "AB"
        /// (28) and row text "12" (12). Callers in this file only pass regex matches of letters
        /// followed by digits, so both parts are non-empty.
        /// </summary>
        void GetRowAndCol(string value, out int row, out int col)
        {
            var count = 0;
            for (count = 0; count < value.Length; count++)
            {
                if (StringUtils.IsNumeric(value.Substring(count, 1)))
                    break;
            }

            // When no digit is found, count equals the length, so the column part is the whole
            // string and the row part is empty.
            var colstr = value.Substring(0, count);
            var rowstr = value.Substring(count);

            row = Convert.ToInt32(rowstr);
            col = GetColIndex(colstr);
        }

        private void Show2DElements(bool bVisible = true)
        {
            lblLB2.Visible = bVisible;
            txtLB2.Visible = bVisible;
            lblUB2.Visible = bVisible;
            txtUB2.Visible = bVisible;
        }

        /// <summary>
        /// Updates only the bound boxes, offsets, dimension choice and bIsRow; if the text does not
        /// start with a cell reference, nothing is changed.
        /// </summary>
        void ResetArrayBoundByRangeText()
        {
            var line = txtRange.Text.Trim();
            while (line.IndexOf(" ") != -1)
                line = line.Replace(" ", "");

            // The first letters-plus-digits match anywhere in the text; the check below accepts it
            // only when it is at position 0.
            Regex regCell = new Regex(@"([a-zA-Z]+)(\d+)", RegexOptions.IgnoreCase);
            var cellMatch = regCell.Match(line);
            var strCell = cellMatch.Value;

            // A full "A1:B2" pair; a single cell at the start without a colon takes the
            // single-cell branch further down.
            Regex regRange = new Regex(@"([a-zA-Z]+)(\d+):([a-zA-Z]+)(\d+)", RegexOptions.IgnoreCase);
            var rangeMatch = regRange.Match(line);
            var strRange = rangeMatch.Value;

            // IndexOf finds the first occurrence, so "B3" inside "XB3" does not count as being at
            // the start.
            bool bCellAtStart = strCell != "" && line.IndexOf(strCell) == 0;
            bool bRangeAtStart = strRange != "" && line.IndexOf(strRange) == 0;


            if (bCellAtStart)
            {
                // Corners may be given in either order; Min and Max normalise them, so "D5:B2" and
                // "B2:D5" give the same bounds.
                if (bRangeAtStart)
                {
                    var items = strRange.Split(':');
                    int row1, col1, row2, col2;
                    GetRowAndCol(items[0], out row1, out col1);
                    GetRowAndCol(items[1], out row2, out col2);

                    var minRow = Math.Min(row1, row2);
                    var maxRow = Math.Max(row1, row2);
                    var minCol = Math.Min(col1, col2);
                    var maxCol = Math.Max(col1, col2);

                    // A range of one cell, such as "C4:C4", becomes a one-dimensional row array
                    // with both bounds 1 on each axis. The offsets 3 and 2 keep the sheet
                    // position.
                    if (minRow == maxRow && minCol == maxCol)
                    {
                        //設定成一維陣列
                        bIsRow = true;
                        // Subtracting the offset always makes the lower bound 1; the offset is
                        // kept for mapping array indexes back to sheet rows.
                        nRowOffset = minRow - 1;
                        minRow -= nRowOffset;
                        maxRow -= nRowOffset;
                        txtLB1.Text = minRow.ToString();
                        txtUB1.Text = maxRow.ToString();

                        nColOffset = minCol - 1;
                        minCol -= nColOffset;
                        maxCol -= nColOffset;
                        txtLB2.Text = minCol.ToString();
                        txtUB2.Text = maxCol.ToString();

                        cbxDimension.SelectedIndex = 0;
                        Show2DElements(false);
                    }
                    else if (minRow == maxRow)
                    {
                        //設定成一維陣列(Row)
                        bIsRow = true;
                        // For a single row the first bound runs along the columns. "C5:F5" gives
                        // nColOffset 2, txtLB1 1, txtUB1 4, nRowOffset 4, and 1 for both second
                        // bounds.
                        nColOffset = minCol - 1;
                        minCol -= nColOffset;
                        maxCol -= nColOffset;
                        txtLB1.Text = minCol.ToString();
                        txtUB1.Text = maxCol.ToString();

                        nRowOffset = minRow - 1;
                        minRow -= nRowOffset;
                        maxRow -= nRowOffset;
                        txtLB2.Text = minRow.ToString();
                        txtUB2.Text = maxRow.ToString();

                        cbxDimension.SelectedIndex = 0;
                        Show2DElements(false);
                    }
                    else if (minCol == maxCol)
                    {
                        //設定成一維陣列(Column)
                        bIsRow = false;
                        // For a single column the first bound runs down the rows. "B2:B10" gives
                        // nRowOffset 1, txtLB1 1, txtUB1 9, and 1 for both second bounds.
                        nRowOffset = minRow - 1;
                        minRow -= nRowOffset;
                        maxRow -= nRowOffset;
                        txtLB1.Text = minRow.ToString();
                        txtUB1.Text = maxRow.ToString();

                        nColOffset = minCol - 1;
                        minCol -= nColOffset;
                        maxCol -= nColOffset;
                        txtLB2.Text = minCol.ToString();
                        txtUB2.Text = maxCol.ToString();

                        cbxDimension.SelectedIndex = 0;
                        Show2DElements(false);
                    }
                    else
                    {
                        //設定成二維陣列
                        nRowOffset = minRow - 1;
                        // Two-dimensional case: rows go to the first bound pair and columns to the
                        // second. "B2:D5" gives 1 to 4 and 1 to 3, with offsets 1 and 1.
                        minRow -= nRowOffset;
                        maxRow -= nRowOffset;
                        txtLB1.Text = minRow.ToString();
                        txtUB1.Text = maxRow.ToString();

                        nColOffset = minCol - 1;
                        minCol -= nColOffset;
                        maxCol -= nColOffset;
                        txtLB2.Text = minCol.ToString();
                        txtUB2.Text = maxCol.ToString();

                        cbxDimension.SelectedIndex = 1;
                        Show2DElements(true);
                    }
                }
                else
                {
                    // A lone cell sets all four bounds to 1 and records its offsets, but it leaves
                    // cbxDimension and bIsRow as they were.
                    int row1, col1;
                    GetRowAndCol(strCell, out row1, out col1);
                    nRowOffset = row1 - 1;
                    var _row = row1 - nRowOffset;
                    txtLB1.Text = _row.ToString();
                    txtUB1.Text = _row.ToString();

                    nColOffset = col1 - 1;
                    var _col = col1 - nColOffset;
                    txtLB2.Text = _col.ToString();
                    txtUB2.Text = _col.ToString();
                }


            }


        }

        /// <summary>
        /// Bounds must be updated before GenerateCode so the code is built from the new range.
        /// </summary>
        private void TxtRange_TextChanged(object sender, EventArgs e)
        {
            ResetArrayBoundByRangeText();
            GenerateCode();
        }

        /// <summary>
        /// Maps a zero-based index to one letter: 0 gives "A", 25 gives "Z"; the callers here only
        /// pass values from 0 to 25.
        /// </summary>
        string GetCharFromIndex(int idx)
        {
            char c = (char)('A' + idx);
            return c.ToString();
        }

        string GetColMarkName(int col)
        {
            if (col == 0)
                return "";

            string strMark = "";
            // Moves to a zero-based index so 1 maps to 'A'; 26 becomes 25, skips the loop and
            // gives "Z".
            col--;

            // Each time a letter is split off, the rest is shifted down by one because the letter
            // system has no zero. Example: 28 becomes 27, the loop emits 'B' (27 mod 26 = 1) and
            // leaves 1 - 1 = 0, which gives 'A', so the result is "AB"; 677 gives "ZA".
            while (col > 25)
            {
                int iDiv = col / 26;
                int iMod = col - iDiv * 26;
                col = iDiv - 1;
                strMark = GetCharFromIndex(iMod) + strMark;
            }

            strMark = GetCharFromIndex(col) + strMark;
            return strMark;
        }

        /// <summary>
        /// Builds an A1-style address from a top-left cell and a size: row 3, column 2, 4 rows and
        /// 3 columns give "B3:D6".
        /// </summary>
        string GetRangeMarkName(int row, int col, int rowcount, int colcount)
        {
            int r1 = row, c1 = col;
            int r2 = row + rowcount - 1, c2 = col + colcount - 1;

            var markCol1 = GetColMarkName(c1);
            var markCol2 = GetColMarkName(c2);

            return $"{markCol1}{r1}:{markCol2}{r2}";
        }

        /// <summary>
        /// Returns without any change unless a workbook with an active sheet is set and the current
        /// selection is a Range.
        /// </summary>
        private void BtnRangeReset_Click(object sender, EventArgs e)
        {
            if (wb == null)
                return;

            if (wb.ActiveSheet == null)
                return;

            var objSelect = wb.Application.Selection;
            if (!(objSelect is Microsoft.Office.Interop.Excel.Range))
                return;

            // Row and Column are the selection's top-left cell; the counts give its size.
            int row = objSelect.Row;
            int col = objSelect.Column;
            int rowCount = objSelect.Rows.Count;
            int colCount = objSelect.Columns.Count;

            //決定設定成一維或二維陣列
            bool bSingle = true;
            // A single-cell selection matches this first test, so bIsRow is true, yet its bounds
            // are set by the one-column branch below.
            if (rowCount == 1)
            {
                bIsRow = true;
                bSingle = true;
            }
            else if (colCount == 1)
            {
                bIsRow = false;
                bSingle = true;
            }

            // Only a selection with more than one row and more than one column becomes
            // two-dimensional; every other shape stays one-dimensional.
            if (rowCount > 1 && colCount > 1)
                bSingle = false;

            if (!bSingle)
            {
                cbxDimension.SelectedIndex = 1;
                Show2DElements(true);

                nRowOffset = row-1;
                row -= nRowOffset;
                txtLB1.Text = row.ToString();
                txtUB1.Text = (row + rowCount - 1).ToString();
                
                nColOffset = col-1;
                col -= nColOffset;
                txtLB2.Text = col.ToString();
                txtUB2.Text = (col + colCount - 1).ToString();
            }
            else
            {
                cbxDimension.SelectedIndex = 0;
                Show2DElements(false);

                // For a single column the rows drive the first bound; a selection in rows 4 to 9
                // gives nRowOffset 3 and bounds 1 to 6.
                if (colCount == 1)
                {
                    nRowOffset = row-1;
                    row -= nRowOffset;
                    txtLB1.Text = row.ToString();
                    txtUB1.Text = (row + rowCount - 1).ToString();
                    // The offset on the other axis is still stored so sheet positions can be
                    // rebuilt, even though that axis has no bound of its own.
                    nColOffset = col-1;
                }
                else
                {
                    nColOffset = col - 1;
                    col -= nColOffset;
                    txtLB1.Text = col.ToString();
                    txtUB1.Text = (col + colCount - 1).ToString();
                    nRowOffset = row - 1;
                }
                
                // A one-dimensional array keeps its second bounds at 1 even though those boxes are
                // hidden.
                txtLB2.Text = "1";
                txtUB2.Text = "1";
            }

            // row and col have already been reduced by their offsets, so the selection's own top-left
            // cell is written. Setting txtRange.Text also fires TxtRange_TextChanged, which parses
            // this text again and regenerates the code.
            txtRange.Text = GetRangeMarkName(objSelect.Row, objSelect.Column, rowCount, colCount);
        }

        /// <summary>
        /// Several controls share the declare-type tooltip; the range group, its text box and its
        /// reset button share the range tooltip.
        /// </summary>
        private void FrmArrayBuilder_Load(object sender, EventArgs e)
        {
            toolTip.SetToolTip(this.gbxDecType, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(this.rbStatic, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(this.rbDynamic, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);

            toolTip.SetToolTip(this.gbxColType, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(this.rbColNotRuntime, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);

            toolTip.SetToolTip(this.gbxDicType, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(this.rbEarlyBind, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);

            toolTip.SetToolTip(this.gbxRange, TooltipUtils.Tooltip_ArrayBuilder_Range);
            toolTip.SetToolTip(this.txtRange, TooltipUtils.Tooltip_ArrayBuilder_Range);
            toolTip.SetToolTip(this.btnRangeReset, TooltipUtils.Tooltip_ArrayBuilder_Range);

            toolTip.SetToolTip(this.rbRead, TooltipUtils.Tooltip_ArrayBuilder_ReadExcelRange);
            toolTip.SetToolTip(this.rbReadHardcode, TooltipUtils.Tooltip_ArrayBuilder_ReadExcelRangeAndHardcodeValues);
            toolTip.SetToolTip(this.rbDoNotPopulate, TooltipUtils.Tooltip_ArrayBuilder_DoNotPopulate);

            // Called with null arguments, so that handler must not rely on sender or e.
            TabCtrl_SelectedIndexChanged(null, null);
            GenerateCode();
        }

        /// <summary>
        /// Entry point that must run before the form is used: it stores the Connect and workbook
        /// that the insert and range-reset handlers read. Unlike the other handlers, it uses
        /// connect without a null check.
        /// </summary>
        public void ShowModeless(Connect cnt, Workbook wb)
        {
            connect = cnt;
            this.wb = wb;

            ReApplyResources();

            // Set after ReApplyResources has refilled the combo box, so the default value type is
            // not lost when the list is cleared.
            cbxValueType.Text = "Variant";
            Show2DElements(cbxDimension.SelectedIndex == 1);
            tabCtrl.SelectedIndex = (int)ArrayType.Array;

            // Outside Excel there is no sheet range to read, so the form is forced to the
            // do-not-populate option and both read options are disabled.
            if (connect.MainAppType != ApplicationType.Excel)
            {
                rbDoNotPopulate.Checked = true;
                rbReadHardcode.Enabled = false;
                rbRead.Enabled = false;
            }

            // Show, not ShowDialog, so the caller is not blocked while the form is open.
            this.TopMost = true;
            this.Show();
            this.BringToFront();
        }

        /// <summary>
        /// Reloads the localized text and layout of each listed control through
        /// ComponentResourceManager, using the resource names the designer gives those controls.
        /// </summary>
        public void ReApplyResources()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmArrayBuilder));
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            resources.ApplyResources(this.tabArray, "tabArray");
            resources.ApplyResources(this.groupBox1, "groupBox1");
            resources.ApplyResources(this.btnArray_SetValue, "btnArray_SetValue");
            resources.ApplyResources(this.btnArray_IncreaseSize, "btnArray_IncreaseSize");
            resources.ApplyResources(this.btnArray_ToString, "btnArray_ToString");
            resources.ApplyResources(this.btnArray_Erase, "btnArray_Erase");
            resources.ApplyResources(this.btnArray_ReadAllItems, "btnArray_ReadAllItems");
            // The combo box lists are cleared before they are refilled, so calling this again on
            // every ShowModeless does not duplicate their items.
            this.cbxValueType.Items.Clear();
            this.cbxValueType.Items.AddRange(new object[] {
            resources.GetString("cbxValueType.Items"),
            resources.GetString("cbxValueType.Items1"),
            resources.GetString("cbxValueType.Items2"),
            resources.GetString("cbxValueType.Items3"),
            resources.GetString("cbxValueType.Items4"),
            resources.GetString("cbxValueType.Items5"),
            resources.GetString("cbxValueType.Items6"),
            resources.GetString("cbxValueType.Items7"),
            resources.GetString("cbxValueType.Items8"),
            resources.GetString("cbxValueType.Items9"),
            resources.GetString("cbxValueType.Items10"),
            resources.GetString("cbxValueType.Items11")});
            resources.ApplyResources(this.cbxValueType, "cbxValueType");
            resources.ApplyResources(this.lblValueType, "lblValueType");
            resources.ApplyResources(this.gbxDimensionSize, "gbxDimensionSize");
            resources.ApplyResources(this.lblUB2, "lblUB2");
            this.cbxDimension.Items.Clear();
            this.cbxDimension.Items.AddRange(new object[] {
            resources.GetString("cbxDimension.Items"),
            resources.GetString("cbxDimension.Items1")});
            resources.ApplyResources(this.cbxDimension, "cbxDimension");
            resources.ApplyResources(this.txtUB2, "txtUB2");
            resources.ApplyResources(this.txtLB1, "txtLB1");
            resources.ApplyResources(this.lblLB1, "lblLB1");
            resources.ApplyResources(this.lblLB2, "lblLB2");
            resources.ApplyResources(this.txtUB1, "txtUB1");
            resources.ApplyResources(this.lblUB1, "lblUB1");
            resources.ApplyResources(this.txtLB2, "txtLB2");
            resources.ApplyResources(this.gbxDecType, "gbxDecType");
            resources.ApplyResources(this.rbStatic, "rbStatic");
            resources.ApplyResources(this.rbDynamic, "rbDynamic");
            resources.ApplyResources(this.tabCollection, "tabCollection");
            resources.ApplyResources(this.groupBox6, "groupBox6");
            resources.ApplyResources(this.btnCollection_RemoveItem, "btnCollection_RemoveItem");
            resources.ApplyResources(this.btnCollection_RemoveAllItems, "btnCollection_RemoveAllItems");
            resources.ApplyResources(this.btnCollection_AccessAllItems, "btnCollection_AccessAllItems");
            resources.ApplyResources(this.btnColleciton_GetNumberOfItems, "btnColleciton_GetNumberOfItems");
            resources.ApplyResources(this.btnCollection_AccessItem, "btnCollection_AccessItem");
            resources.ApplyResources(this.btnColleciton_AddAfter, "btnColleciton_AddAfter");
            resources.ApplyResources(this.btnCollection_AddBefore, "btnCollection_AddBefore");
            resources.ApplyResources(this.btnCollection_AddItem, "btnCollection_AddItem");
            resources.ApplyResources(this.gbxColType, "gbxColType");
            resources.ApplyResources(this.rbColNotRuntime, "rbColNotRuntime");
            resources.ApplyResources(this.tabDictionary, "tabDictionary");
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            resources.ApplyResources(this.label1, "label1");
            resources.ApplyResources(this.groupBox4, "groupBox4");
            resources.ApplyResources(this.btnDictionary_GetNumberOfItems, "btnDictionary_GetNumberOfItems");
            resources.ApplyResources(this.btnDictionary_MakeKeyCaseInsensitive, "btnDictionary_MakeKeyCaseInsensitive");
            resources.ApplyResources(this.btnDictionary_MakeKeyCaseSensitive, "btnDictionary_MakeKeyCaseSensitive");
            resources.ApplyResources(this.btnDictionary_GoThruAllItems, "btnDictionary_GoThruAllItems");
            resources.ApplyResources(this.btnDictionary_RemoveAllItems, "btnDictionary_RemoveAllItems");
            resources.ApplyResources(this.btnDictionary_RemoveItem, "btnDictionary_RemoveItem");
            resources.ApplyResources(this.btnDictionary_CheckIfKeyExists, "btnDictionary_CheckIfKeyExists");
            resources.ApplyResources(this.btnDictionary_GetValueUsingKey, "btnDictionary_GetValueUsingKey");
            resources.ApplyResources(this.btnDictionary_ChangeValueAtKey, "btnDictionary_ChangeValueAtKey");
            resources.ApplyResources(this.btnDictionary_AddItem, "btnDictionary_AddItem");
            resources.ApplyResources(this.gbxDicType, "gbxDicType");
            resources.ApplyResources(this.rbEarlyBind, "rbEarlyBind");
            resources.ApplyResources(this.rbDoNotPopulate, "rbDoNotPopulate");
            resources.ApplyResources(this.rbReadHardcode, "rbReadHardcode");
            resources.ApplyResources(this.rbRead, "rbRead");
            resources.ApplyResources(this.txtCode, "txtCode");
            resources.ApplyResources(this.label3, "label3");
            resources.ApplyResources(this.btnClose, "btnClose");
            resources.ApplyResources(this.btnCopy, "btnCopy");
            resources.ApplyResources(this.btnInsert, "btnInsert");
            resources.ApplyResources(this.lblName, "lblName");
            resources.ApplyResources(this.txtName, "txtName");
            resources.ApplyResources(this.txtRange, "txtRange");
            resources.ApplyResources(this.groupBox3, "groupBox3");
            resources.ApplyResources(this.btnRangeReset, "btnRangeReset");
            resources.ApplyResources(this.txtSpecialCode, "txtSpecialCode");
            resources.ApplyResources(this.cmsSpecialButton, "cmsSpecialButton");
            resources.ApplyResources(this.tsmiInsert, "tsmiInsert");
            resources.ApplyResources(this.tsmiCopy, "tsmiCopy");
            resources.ApplyResources(this.gbxRange, "gbxRange");
            resources.ApplyResources(this, "$this");
        }

        /// <summary>
        /// Every close request, including the one from BtnClose_Click, ends in Hide, so the same
        /// instance and its field values survive to the next ShowModeless.
        /// </summary>
        private void FrmArrayBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Asks Connect to insert the special snippet; with no connect set, nothing happens.
        /// </summary>
        private void InsertSpecialCode()
        {
            if (connect != null)
                connect.InsertSpecialCodeFromArrayBuilder();
        }



        /// <summary>
        /// The snippet is regenerated here before the insert, so a click always uses the button
        /// that was clicked.
        /// </summary>
        private void BtnSpecialCode_Click(object sender, EventArgs e)
        {
            // The clicked button's own snippet, whether or not a hover built it first.
            GenerateSpecialCode(sender);
            bInsert = true;
            InsertSpecialCode();
        }

        /// <summary>
        /// Inserts strSpecialCode as it stands, whichever button click or hover built it last,
        /// without building it again.
        /// </summary>
        private void TsmiInsert_Click(object sender, EventArgs e)
        {
            bInsert = true;
            InsertSpecialCode();
        }

        /// <summary>
        /// Copies the last special snippet without changing bInsert, unlike the insert paths.
        /// </summary>
        private void TsmiCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(strSpecialCode);
        }

        /// <summary>
        /// Hovering builds the snippet for that button and shows it in txtSpecialCode, which also
        /// makes it the text that the context-menu items insert or copy.
        /// </summary>
        private void BtnSpecialCode_MouseHover(object sender, EventArgs e)
        {
            GenerateSpecialCode(sender);
            txtSpecialCode.Text = strSpecialCode;
            txtSpecialCode.Visible = true;
        }
    }
}
