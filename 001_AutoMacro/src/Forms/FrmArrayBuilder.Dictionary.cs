using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;
using VBE = Microsoft.Vbe.Interop;
using Microsoft.Vbe.Interop.Forms;
using AutoMacro.Utils;
using System.Collections.Generic;

namespace AutoMacro.Forms
{
    public partial class FrmArrayBuilder : Form
    {
        // Generate code for building a dictionary
        private void GenerateDictionaryCode()
        {
            // Read user inputs
            string strDictionaryName = txtName.Text.Trim();
            string strValueType = cbxValueType.Text.Trim();
            // Fallbacks give 1 to 5 on each axis when a box does not parse.
            int k_LB1 = StringToInt(txtLB1.Text.Trim(), 1);
            int k_UB1 = StringToInt(txtUB1.Text.Trim(), 5);
            int k_LB2 = StringToInt(txtLB2.Text.Trim(), 1);
            int k_UB2 = StringToInt(txtUB2.Text.Trim(), 5);

            // Declare local variables
            int i, j;
            string strSource;
            string strInitialize;
            int nDictionaryIndentation = 0;

            strCode = "";

            strCode = StringUtils.AddCode(strCode, $"Dim {strDictionaryName} As New Scripting.Dictionary", nDictionaryIndentation, 1);

            // Populate the dictionary
            if (!rbDoNotPopulate.Checked)
            {
                if (rbRead.Checked)
                {
                    string strRange = txtRange.Text.Trim();
                    strCode = StringUtils.AddCode(strCode, "Dim cell As Range", nDictionaryIndentation, 1);
                    // key is never assigned before the loop, so it starts at VBA's default of zero
                    // and the first cell gets key 1.
                    strCode = StringUtils.AddCode(strCode, "Dim key As Integer", nDictionaryIndentation, 2);
                    strSource = $"Range(\"{strRange}\")";

                    strCode = StringUtils.AddCode(strCode, $"For Each cell In {strSource}.Cells", nDictionaryIndentation, 1);
                    // The post-assignment form indents the loop body four spaces and leaves the
                    // new width for the next line; the Next Cell line undoes it so Next lines up
                    // with For Each.
                    strCode = StringUtils.AddCode(strCode, "key = key + 1", nDictionaryIndentation += 4, 1);
                    strCode = StringUtils.AddCode(strCode, $"{strDictionaryName}.Add key, cell.Value", nDictionaryIndentation, 1);
                    strCode = StringUtils.AddCode(strCode, "Next Cell", nDictionaryIndentation -= 4, 1);
                }
                else
                {
                    if (wb != null)
                    {
                        dynamic activeSheet = wb.ActiveSheet;
                        // The block runs only when the active sheet is a worksheet; when it is not,
                        // no entries are written and only the Dim line is produced. Each value gets
                        // a counting key from 1, as the run-time branch gives it.
                        int nKey = 0;
                        if (activeSheet != null && activeSheet is Worksheet)
                        {
                            // Only the first character of the dimension choice is checked; an
                            // empty selection makes Substring throw.
                            if (cbxDimension.Text.Trim().Substring(0, 1) == "1")
                            {
                                // One-dimensional mode fixes the second index at its lower bound
                                // and walks only LB1 to UB1; UB2 is ignored here.
                                j = k_LB2;
                                for (i = k_LB1; i <= k_UB1; i++)
                                {
                                    // bIsRow swaps which index selects the row, so the same bounds
                                    // read a row or a column. The offsets shift both indices, e.g.
                                    // i=1 with nRowOffset=2 reads row 3.
                                    if (bIsRow)
                                        strInitialize = Convert.ToString(activeSheet.Rows[j + nRowOffset].Columns[i - k_LB1 + 1 + nColOffset].Value);
                                    else
                                        strInitialize = Convert.ToString(activeSheet.Rows[i - k_LB1 + 1 + nRowOffset].Columns[j + nColOffset].Value);

                                    // Numeric VBA types are written unquoted, an empty cell as
                                    // Empty; any other type, including an empty one, is wrapped in
                                    // quotes with embedded quotes doubled.
                                    bool bNumeric = IsNumericType(strValueType.ToLower());
                                    string strItemTemplate = bNumeric
                                        ? "{0}.Add {1}, {2}"
                                        : "{0}.Add {1}, \"{2}\"";
                                    strInitialize = HardCodedValue(strInitialize, bNumeric);
                                    strCode = StringUtils.AddCode(strCode, string.Format(strItemTemplate, strDictionaryName, ++nKey, strInitialize), nDictionaryIndentation, 1);
                                } // for
                            }
                            else
                            {
                                for (i = k_LB1; i <= k_UB1; i++)
                                {
                                    for (j = k_LB2; j <= k_UB2; j++)
                                    {
                                        strInitialize = Convert.ToString(activeSheet.Rows[i - k_LB1 + 1 + nRowOffset].Columns[j - k_LB2 + 1 + nColOffset].Value);

                                        bool bNumeric = IsNumericType(strValueType.ToLower());
                                        string strItemTemplate = bNumeric
                                            ? "{0}.Add {1}, {2}"
                                            : "{0}.Add {1}, \"{2}\"";
                                        strInitialize = HardCodedValue(strInitialize, bNumeric);
                                        strCode = StringUtils.AddCode(strCode, string.Format(strItemTemplate, strDictionaryName, ++nKey, strInitialize), nDictionaryIndentation, 1);
                                    }// for
                                } // for
                            }
                        }
                    }
                }
            }
        }
    }
}
