using System;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

using AutoMacro.Utils;

namespace AutoMacro.Forms
{
    public partial class FrmArrayBuilder : Form
    {
        /// <summary>
        /// Whether a value type, given in lower case, is one of the numeric VBA types whose values
        /// the hard-coded code writes bare.
        /// </summary>
        private static bool IsNumericType(string lowerCaseType)
        {
            return lowerCaseType == "integer" || lowerCaseType == "byte" || lowerCaseType == "long"
                || lowerCaseType == "longlong" || lowerCaseType == "single" || lowerCaseType == "double";
        }

        /// <summary>
        /// A sheet value as the hard-coded code writes it: for a numeric type an empty cell is
        /// Empty, as the run-time read gives it; for any other type quotes are doubled inside the
        /// string literal.
        /// </summary>
        private static string HardCodedValue(string value, bool bNumeric)
        {
            return bNumeric ? (string.IsNullOrEmpty(value) ? "Empty" : value) : (value ?? "").Replace("\"", "\"\"");
        }

        /// <summary>
        /// Builds VBA text into strCode that declares an array named from the form and, unless
        /// rbDoNotPopulate is checked, fills it by a run-time loop over a range or by literal
        /// values read now from the active sheet.
        /// </summary>
        private void GenerateArrayCode()
        {
            // Spaces are stripped so a name typed with gaps still forms one VBA identifier.
            string strName = txtName.Text.Trim().Replace(" ", "");
            string strValueType = cbxValueType.Text.Trim();
            string strBoundaries;
            int nIndentation = 0;

            // Blank or unparsable bounds fall back to 1 To 5 through StringToInt's default
            // argument.
            int LB1 = StringToInt(txtLB1.Text.Trim(), 1);
            int UB1 = StringToInt(txtUB1.Text.Trim(), 5);
            int LB2 = StringToInt(txtLB2.Text.Trim(), 1);
            int UB2 = StringToInt(txtUB2.Text.Trim(), 5);

            // Reset before appending so repeated generation does not pile up earlier output.
            strCode = "";

            // Only the first character of the dimension box decides the shape; text not starting
            // with "1" is treated as two-dimensional, and an empty box makes Substring throw.
            if (cbxDimension.Text.Trim().Substring(0, 1) == "1")
            {
                strBoundaries = string.Format("{0} To {1}", LB1, UB1);
            }
            else
            {
                strBoundaries = string.Format("{0} To {1}, {2} To {3}", LB1, UB1, LB2, UB2);
            }

            if (rbStatic.Checked)
            {
                strCode = StringUtils.AddCode(strCode, string.Format("Dim {0}({1}) As {2}", strName, strBoundaries, strValueType), nIndentation);
            }
            else
            {
                // A resizable array is declared without bounds first, and the ReDim that follows
                // must come after it to give the size.
                strCode = StringUtils.AddCode(strCode, string.Format("Dim {0}() As {1}", strName, cbxValueType.Text.Trim()), nIndentation);
                strCode = StringUtils.AddCode(strCode, string.Format("ReDim {0}({1})", strName, strBoundaries), nIndentation);
            }

            if (rbDoNotPopulate.Checked)
            {
                // Declaration only; nothing below is generated.
                return;
            }

            string strRange = txtRange.Text.Trim();
            string strCellValue;

            if (cbxDimension.Text.Trim().Substring(0,1) == "1")
            {
                // 1D
                if (rbRead.Checked)
                {
                    // Select
                    strCode = StringUtils.AddCode(strCode, "Dim cell As Range, cellIndex As Integer", nIndentation, 2);
                    // The index starts just below the lower bound, so the first cell fills it.
                    strCode = StringUtils.AddCode(strCode, string.Format("cellIndex = {0}", LB1 - 1), nIndentation);
                    string strCell = string.Format("Range(\"{0}\")", strRange);
                    strCode = StringUtils.AddCode(strCode, string.Format("For Each cell In {0}.Cells", strCell), nIndentation);
                    // The compound assignment raises the indent before the body line is written,
                    // and the one before Next lowers it again, so the loop body sits four spaces
                    // deeper.
                    strCode = StringUtils.AddCode(strCode, "cellIndex = cellIndex + 1", nIndentation += 4);
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}(cellIndex) = cell.Value", strName), nIndentation);
                    strCode = StringUtils.AddCode(strCode, "Next Cell", nIndentation -= 4);
                }
                else
                {
                    if (wb != null)
                    {
                        // The active sheet is typed dynamic so Rows and Columns resolve at run
                        // time; any non-worksheet sheet type is skipped and only the declaration
                        // is produced.
                        dynamic activeSheet = wb.ActiveSheet;

                        if (activeSheet != null && (activeSheet is Excel.Worksheet))
                        {
                            int rowStart = LB2;

                            for (int i = LB1; i <= UB1; i++)
                            {
                                if (bIsRow)
                                {
                                    // In one dimension LB2 plus its offset picks the fixed row (or
                                    // column when bIsRow is false) to read from, while i walks along it
                                    // from the lower bound, shifted by the offset; with nColOffset=2
                                    // the first value comes from column 3 whatever LB1 is.
                                    strCellValue = Convert.ToString(activeSheet.Rows[rowStart + nRowOffset].Columns[i - LB1 + 1 + nColOffset].Value);
                                }
                                else
                                {
                                    strCellValue = Convert.ToString(activeSheet.Rows[i - LB1 + 1 + nRowOffset].Columns[rowStart + nColOffset].Value);
                                }

                                // Only these numeric type names get the value unquoted; any other
                                // type, including one typed in a different case spelling beyond
                                // ToLower, is written as a quoted string.
                                bool bNumeric = IsNumericType(strValueType.ToLower());
                                string strAssignTemplate = bNumeric ? "{0}({1}) = {2}" : "{0}({1}) = \"{2}\"";
                                strCellValue = HardCodedValue(strCellValue, bNumeric);
                                strCode = StringUtils.AddCode(strCode, string.Format(strAssignTemplate, strName, i, strCellValue), nIndentation);
                            }
                        }
                    }
                }
            }
            else
            {
                // 2D
                if (rbRead.Checked)
                {
                    // Select
                    strCode = StringUtils.AddCode(strCode, "Dim row As Range, rowIndex As Integer", nIndentation);
                    strCode = StringUtils.AddCode(strCode, "Dim col As Range, colIndex As Integer", nIndentation, 2);
                    string strCell = string.Format("Range(\"{0}\")", strRange);
                    // Each index starts just below its lower bound, so the first row and column fill it.
                    strCode = StringUtils.AddCode(strCode, string.Format("rowIndex = {0}", LB1 - 1), nIndentation);
                    strCode = StringUtils.AddCode(strCode, string.Format("For Each row In {0}.Rows", strCell), nIndentation);
                    strCode = StringUtils.AddCode(strCode, "rowIndex = rowIndex + 1", nIndentation += 4);
                    strCode = StringUtils.AddCode(strCode, string.Format("colIndex = {0}", LB2 - 1), nIndentation);
                    strCode = StringUtils.AddCode(strCode, "For Each col In row.Columns", nIndentation);
                    strCode = StringUtils.AddCode(strCode, "colIndex = colIndex + 1", nIndentation += 4);
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}(rowIndex, colIndex) = Cells(row.row, col.Column).Value", strName), nIndentation);
                    strCode = StringUtils.AddCode(strCode, "Next col", nIndentation -= 4);
                    strCode = StringUtils.AddCode(strCode, "Next row", nIndentation -= 4);
                }
                else
                {
                    if (wb != null)
                    {
                        dynamic activeSheet = wb.ActiveSheet;

                        if (activeSheet != null && (activeSheet is Excel.Worksheet))
                        {
                            for (int i = LB1; i <= UB1; i++)
                            {
                                for (int j = LB2; j <= UB2; j++)
                                {
                                    // Each literal comes from the sheet cell at the array index,
                                    // counted from its lower bound, plus the row and column offsets,
                                    // so the first element gets the range's top-left cell.
                                    strCellValue = Convert.ToString(activeSheet.Rows[i - LB1 + 1 + nRowOffset].Columns[j - LB2 + 1 + nColOffset].Value);

                                    bool bNumeric = IsNumericType(strValueType.ToLower());
                                    string strAssignTemplate = bNumeric ? "{0}({1}, {2}) = {3}" : "{0}({1}, {2}) = \"{3}\"";
                                    strCellValue = HardCodedValue(strCellValue, bNumeric);
                                    strCode = StringUtils.AddCode(strCode, string.Format(strAssignTemplate, strName, i, j, strCellValue), nIndentation);
                                }
                            }
                        }
                    }
                }
            }
        }
      
    }
}
