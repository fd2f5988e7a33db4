/*
 * Builds VBA source in the shared strCode field that declares a Collection, named from the form,
 * and can fill it. The fill either emits a For Each loop that adds each cell of a typed range at
 * run time, or reads the active worksheet of wb now and emits one hard-coded Add line per cell.
 * nRowOffset and nColOffset shift where on the sheet those values are read.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using AutoMacro.Utils;

namespace AutoMacro.Forms;

public partial class FrmArrayBuilder : Form
{
    private void GenerateCollectionCode()
    {
        string collName = txtName.Text.Trim();
        string valueType = cbxValueType.Text.Trim();
        int row1 = StringToInt(txtLB1.Text.Trim(), 1);
        int row2 = StringToInt(txtUB1.Text.Trim(), 5);
        int column1 = StringToInt(txtLB2.Text.Trim(), 1);
        int column2 = StringToInt(txtUB2.Text.Trim(), 5);

        int indent = 0;
        // Cleared first so each call replaces the previously generated code instead of appending
        // to it.
        strCode = "";
        strCode = StringUtils.AddCode(strCode, $"Dim {collName} As New Collection", indent);

        if (!rbDoNotPopulate.Checked)
        {
            if (rbRead.Checked)
            {
                string rangeText = txtRange.Text.Trim();
                strCode = StringUtils.AddCode(strCode, "Dim cell As Range", indent, 2);
                string rangeSource = $"Range(\"{rangeText}\")";
                strCode = StringUtils.AddCode(strCode, $"For Each cell In {rangeSource}.Cells", indent);
                // The compound assignments change indent before each call, so the loop body is
                // indented four spaces and Next returns to the outer level.
                strCode = StringUtils.AddCode(strCode, $"{collName}.Add cell.Value", indent += 4);
                strCode = StringUtils.AddCode(strCode, "Next Cell", indent -= 4);
            }
            else
            {
                // With no workbook, or an active sheet that is not a Worksheet (for example a
                // chart sheet), only the Dim line is generated.
                if (wb != null)
                {
                    dynamic activeSheet = wb.ActiveSheet;

                    if (activeSheet != null && activeSheet is Worksheet)
                    {
                        if (cbxDimension.Text.Trim().Substring(0, 1) == "1")
                        {
                            // In the single-dimension case, col stays at column1 and row runs from
                            // row1 to row2. Without bIsRow, row1=1, row2=5, column1=1 and zero
                            // offsets read cells (1,1) to (5,1) down a column. With bIsRow, the
                            // same bounds read (1,1) to (1,5) along a row.
                            int col = column1;

                            for (int row = row1; row <= row2; row++)
                            {
                                string value;

                                if (bIsRow)
                                    value = Convert.ToString(activeSheet.Rows[col + nRowOffset].Columns[row - row1 + 1 + nColOffset].Value);
                                else
                                    value = Convert.ToString(activeSheet.Rows[row - row1 + 1 + nRowOffset].Columns[col + nColOffset].Value);

                                // Only the numeric VBA types are written bare (an empty cell as
                                // Empty); every other type, including an unset one, gets its value
                                // wrapped in double quotes, with quotes inside doubled.
                                bool bNumeric = IsNumericType(valueType.ToLower());
                                string strFormat = bNumeric ? "{0}.Add {1}" : "{0}.Add \"{1}\"";
                                value = HardCodedValue(value, bNumeric);
                                strCode = StringUtils.AddCode(strCode, string.Format(strFormat, collName, value), indent);
                            }
                        }
                        else
                        {
                            // The two-dimensional case flattens the cells row by row, one Add per
                            // cell. Positions are taken relative to the lower bounds, so rows 2 to
                            // 3 by columns 1 to 2 with zero offsets read sheet cells (1,1), (1,2),
                            // (2,1), (2,2) in that order.
                            for (int row = row1; row <= row2; row++)
                            {
                                for (int col = column1; col <= column2; col++)
                                {
                                    string value = Convert.ToString(activeSheet.Rows[row - row1 + 1 + nRowOffset].Columns[col - column1 + 1 + nColOffset].Value);

                                    bool bNumeric = IsNumericType(valueType.ToLower());
                                    string strFormat = bNumeric ? "{0}.Add {1}" : "{0}.Add \"{1}\"";
                                    value = HardCodedValue(value, bNumeric);
                                    strCode = StringUtils.AddCode(strCode, string.Format(strFormat, collName, value), indent);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
