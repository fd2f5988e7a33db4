/*
 * Turns the choices from a loop form into the text of an Excel VBA loop and returns it. Those
 * choices are what to loop through, one action and an optional criterion. GenerateCode clears the
 * shared strCode buffer, picks a branch by loop kind, and writes declarations, the sheet scope and
 * the loop header, raising the indent nSpace by 4 for each block it opens. Each branch asks a
 * MakeCrtCodeFor method for a condition and passes it, with the matching AddCodeFor action writer,
 * to GenerateCrtCode, which appends the loop body. The branch then closes its loops in reverse
 * order, lowering nSpace again.
 */
namespace AutoMacro.Utils {
    using System.ComponentModel.Design;
    using System.Globalization;
    using System.Linq;
    using AutoMacro.Forms;

    /// <summary>
    /// Holds only static members. Every writer appends to the same static buffer, so the helpers
    /// give useful output only while a GenerateCode call is running.
    /// </summary>
    internal class CsLoopBuilder {
        /// <summary>
        /// Output buffer shared by the generating methods. GenerateCode empties it on entry and
        /// returns it at the end. GenerateCrtCode and the AddCodeFor action writers append to it in
        /// place, while the MakeCrtCodeFor condition builders return their text instead of writing
        /// here.
        /// </summary>
        private static string strCode = "";

        /// <summary>
        /// Returns the whole generated loop as text. The shape depends on the loop kind in
        /// through.CbxLoopsSelectedIndex, and a value matching no Enum_Loops case leaves the buffer
        /// empty, so an empty string comes back. Indentation starts at 2 spaces, each opened For or
        /// If adds 4, and each closing line takes the 4 away again before it is written.
        /// </summary>
        public static string GenerateCode(LoopThrough through, AutoMacro.UserCtrl.LoopAction action, AutoMacro.UserCtrl.LoopCriteria criteria) {
            // Because strCode is static, clearing it here is what keeps text from an earlier call
            // out of this result.
            strCode = "";
            int nSpace = 2;

            int nActIndex = -1;
            // Holds the action index only for a cell loop whose action is RowDelete_Loop or
            // ColumnDelete_Loop, and -1 otherwise. That value decides below whether the cell
            // branch writes a For Each over the range or two nested loops by row and column
            // number.
            nActIndex = CheckActionIndex(through, action); // "cell" and ("delete row/column")

            // Build Loop
            switch ((Enum_Loops)through.CbxLoopsSelectedIndex) {
                // The cell branch is the only one that takes the start and end cell texts apart
                // itself; the other branches pass the range text on unchanged or do not read it at
                // all.
                case Enum_Loops.Cells:
                    // Step 1 - Declare required variables
                    if (nActIndex == -1) {
                        // A plain For Each needs only Cell and ws. The third argument 2 is what
                        // this file passes on the last line of each declaration block.
                        strCode = strCode.AddCode("Dim Cell As Range, ws As Worksheet", nSpace, 2);
                    } else {
                        // For the delete loops the range bounds are read into numbered variables
                        // so the loops can run backwards by row or column number.
                        strCode = strCode.AddCode("Dim Cell As Range, ws As Worksheet, rng As Range", nSpace);
                        strCode = strCode.AddCode("Dim i As Long, j As Long", nSpace);
                        strCode = strCode.AddCode("Dim nStartRow As Long, nLastRow As Long", nSpace);
                        strCode = strCode.AddCode("Dim nStartCol As Long, nLastCol As Long", nSpace, 2);
                    }
                    // Step 2 - Select Worksheet Scope
                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        // "All Worksheets" wraps everything that follows in a For Each over
                        // Worksheets, so the indent grows by 4 here and a matching Next ws is
                        // written at the end of the branch.
                        strCode = strCode.AddCode("For Each ws In Worksheets", nSpace);
                        nSpace += 4;
                    } else if (through.CbxSheetSelectedIndex == 0) { // Active Worksheet
                        // With one sheet there is no outer loop, so nSpace stays where it is and
                        // no Next ws is written later.
                        strCode = strCode.AddCode("Set ws = ActiveSheet", nSpace, 2);
                    } else { // Specific Worksheet
                        // The sheet name from the combo box is trimmed and quoted, so choosing
                        // Data gives Set ws = Sheets("Data").
                        strCode = strCode.AddCode("Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", nSpace, 2);
                    }
                    
                    // Step 3 - Select Range
                    string cellRange = "";
                    // Only the part before a colon is used as the start cell, so a typed range
                    // B5:D9 starts at B5.
                    string curStartCell = through.TxtRangeText.Trim();
                    // Defaults used when the range box is empty: column A and row 1.
                    string curStartRef = "A";
                    string curStartRow = "1";
                    // The end choice is compared below against three resource strings. Any other
                    // text falls through to the last branch, which uses the range box exactly as
                    // typed.
                    string curEndCell = through.CbxEndCellText.Trim();
                    int n;

                    if (curStartCell.Length > 0) {
                        if (curStartCell.Contains(":")) {
                            n = curStartCell.IndexOf(":", 0);
                            curStartCell = curStartCell.Substring(0, n);
                        }
                        // Removing every digit and minus sign leaves the column part, and removing
                        // that part from the cell text then leaves the row. B5 gives B and 5, and
                        // $B$5 gives $B$ and 5. Text with no letters or dollar signs leaves
                        // curStartRef empty, and curStartRow then keeps its default of 1.
                        curStartRef = new string(curStartCell.Where(c => "-0123456789".IndexOf(c) == -1).ToArray());
                        if (curStartRef != "") {
                            curStartRow = curStartCell.Replace(curStartRef, "");
                        }
                    }

                    // The end text is cut at a colon in the same way as the start text, before it
                    // is matched against the resource strings.
                    if (curEndCell.Length > 0) {
                        if (curEndCell.Contains(":")) {
                            n = curEndCell.IndexOf(":", 0);
                            curEndCell = curEndCell.Substring(0, n);
                        }
                    }

                    // Finds the last filled row by jumping up from row 1048576, the sheet's last
                    // row, in the start column, then builds a range from the start cell down that
                    // column. For start B5 this writes nLastRow =
                    // ws.Range("B1048576").End(xlUp).Row and the range text "B5:B" & nLastRow.
                    if (curEndCell == Properties.Resources.Last_Row_in_Start_Cell_Column) { // Last Row in Start Cell Column
                        // The Dim is put in front only when no delete loop is built. The
                        // delete-loop declarations above already include nLastRow, and VBA rejects
                        // declaring the same name twice in one procedure.
                        strCode = strCode.AddCode((nActIndex == -1 ? "Dim nLastRow As Long: " : "") + "nLastRow = ws.Range(" + StringUtils.PutQuote(curStartRef + "1048576") + ").End(xlUp).Row", nSpace);
                        cellRange = StringUtils.PutQuote(curStartCell + ":" + curStartRef) + " & nLastRow";
                    } else if (curEndCell == Properties.Resources.Last_Column_in_Start_Cell_Row) { // Last Column in Start Cell Row
                        // Works the same way across the row: End(xlToLeft) from column XFD, the
                        // sheet's last column, gives the number of the last filled column in the
                        // start row, which must then be turned into a letter.
                        strCode = strCode.AddCode((nActIndex == -1 ? "Dim nLastCol As Long: " : "") + "nLastCol = ws.Range(" + StringUtils.PutQuote("XFD" + curStartRow) + ").End(xlToLeft).Column", nSpace);
                        strCode = strCode.AddCode("Dim colLetter as String", nSpace);
                        // The address of row 1 in that column looks like $D$1. Splitting it on the
                        // dollar sign gives an empty part, D and 1, and item 1 is the column
                        // letter.
                        strCode = strCode.AddCode("colLetter = Split(ws.Cells(1, nLastCol).Address, " + StringUtils.PutQuote("$") + ")(1)", nSpace);
                        // For start B5 and a last column D, the range text is "B5:" & colLetter &
                        // "5", which VBA evaluates to B5:D5.
                        cellRange = StringUtils.PutQuote(curStartCell + ":") + " & colLetter & " + StringUtils.PutQuote(curStartRow);
                    } else if (curEndCell == Properties.Resources.Last_Used_Cell_in_Sheet) { // Last Used Cell in Sheet
                        // Uses the two-argument Range form, which runs from the typed range text
                        // to the sheet's last used cell. The full typed text is used here, not the
                        // start cell cut at the colon.
                        cellRange = StringUtils.PutQuote(through.TxtRangeText.Trim()) + ",ws.UsedRange.SpecialCells(xlCellTypeLastCell)";
                    } else {
                        // Any other end choice uses the typed range as a fixed address.
                        cellRange = StringUtils.PutQuote(through.TxtRangeText.Trim());
                    }

                    if (nActIndex != -1) {
                        // Turns the chosen range into numeric bounds for the delete loops. For
                        // B5:D9 this gives nStartRow 5, nLastRow 5 + 5 - 1 = 9, nStartCol 2 and
                        // nLastCol 2 + 3 - 1 = 4.
                        strCode = strCode.AddCode("Set rng = ws.Range(" + cellRange + ")", nSpace);
                        strCode = strCode.AddCode("nStartRow = rng.Row", nSpace);
                        strCode = strCode.AddCode("nLastRow = nStartRow + rng.Rows.Count - 1", nSpace);
                        strCode = strCode.AddCode("nStartCol = rng.Column", nSpace);
                        strCode = strCode.AddCode("nLastCol = nStartCol + rng.Columns.Count - 1", nSpace, 2);
                    }

                    // Rows run from the bottom up and columns left to right. The action writer
                    // puts Exit For after EntireRow.Delete, which leaves the inner column loop
                    // once the row is gone. The outer loop then moves to the row above, whose
                    // number the deletion did not change.
                    if (nActIndex == (int)Enum_Actions_Cell.RowDelete_Loop) { // Cell + Row + Delete + Loop
                        strCode = strCode.AddCode("For i = nLastRow To nStartRow Step -1", nSpace);
                        nSpace += 4;
                        strCode = strCode.AddCode("For j = nStartCol To nLastCol", nSpace);
                        nSpace += 4;
                        // Cell is set on each pass, so the action and criterion text, which always
                        // name Cell, work unchanged inside the indexed loops.
                        strCode = strCode.AddCode("Set Cell = ws.Cells(i, j)", nSpace);
                    } else if (nActIndex == (int)Enum_Actions_Cell.ColumnDelete_Loop) { // Cell + Column + Delete + Loop
                        // Mirrors the row case: columns run right to left in the outer loop and
                        // rows in the inner one. Exit For after EntireColumn.Delete moves on to
                        // the column on the left.
                        strCode = strCode.AddCode("For j = nLastCol To nStartCol Step -1", nSpace);
                        nSpace += 4;
                        strCode = strCode.AddCode("For i = nStartRow To nLastRow", nSpace);
                        nSpace += 4;
                        strCode = strCode.AddCode("Set Cell = ws.Cells(i, j)", nSpace);
                    } else {
                        // The plain case is a For Each over the same range text that later
                        // replaces the criterion's {myRange} placeholder. A duplicate test
                        // therefore counts values within the range being looped.
                        strCode = strCode.AddCode("For Each Cell In ws.Range(" + cellRange + ")", nSpace);
                        nSpace += 4;
                    }
                    // Step 4 - Check Criterias
                    string strCrtCode = MakeCrtCodeForCell(criteria, nSpace).Replace("{myRange}", "ws.Range(" + cellRange + ")");
                    // Step 5 - Add the actions to the code 
                    GenerateCrtCode(strCrtCode, through, action, nSpace, AddCodeForCellAction);

                    // The loops are closed in the reverse of the order they were opened, and each
                    // Next is written at the indent of its own For.
                    if (nActIndex == (int)Enum_Actions_Cell.RowDelete_Loop) { // Cell + Row + Delete + Loop
                        strCode = strCode.AddCode("Next j", nSpace -= 4);
                        strCode = strCode.AddCode("Next i", nSpace -= 4);
                    } else if (nActIndex == (int)Enum_Actions_Cell.ColumnDelete_Loop) { // Cell + Column + Delete + Loop
                        strCode = strCode.AddCode("Next i", nSpace -= 4);
                        strCode = strCode.AddCode("Next j", nSpace -= 4);
                    } else {
                        strCode = strCode.AddCode("Next Cell", nSpace -= 4);
                    }
                    // Step 9 - Worksheet Scope
                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        // Closes the sheet loop opened for "All Worksheets". After this, nSpace is
                        // back at its starting value of 2.
                        strCode = strCode.AddCode("Next ws", nSpace -= 4);
                    }
                    break;
                case Enum_Loops.Rows:
                case Enum_Loops.Columns:
                    // Rows and columns of the range, walked from the last to the first so that a
                    // deleted or inserted one only shifts those already handled.
                    bool bIsRow = (Enum_Loops)through.CbxLoopsSelectedIndex == Enum_Loops.Rows;
                    // The loop variable and the collection are named from the chosen kind, so one
                    // block serves both loops: iRow with Rows, or iCol with Columns.
                    string strItem = bIsRow ? "iRow" : "iCol";
                    string strItems = bIsRow ? "Rows" : "Columns";
                    // Unlike the cell branch, all variables are declared on one line here. The
                    // sheet scope below offers the same three choices as in the cell branch.
                    strCode = strCode.AddCode("Dim " + strItem + " As Range, ws As Worksheet, rng As Range, i As Long", nSpace, 2);
                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("For Each ws In Worksheets", nSpace);
                        nSpace += 4;
                    } else if (through.CbxSheetSelectedIndex == 0) { // Active Worksheet
                        strCode = strCode.AddCode("Set ws = ActiveSheet", nSpace, 2);
                    } else { // Specific Worksheet
                        strCode = strCode.AddCode("Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", nSpace, 2);
                    }
                    // No range means the used range; "Last Used Cell in Sheet" runs from the start to it.
                    string strRowColRange = "ws.UsedRange";
                    // With range text the loop uses ws.Range of that text. When the end choice is
                    // the last used cell, the two-argument form runs to it, for example
                    // ws.Range("A1", ws.UsedRange.SpecialCells(xlCellTypeLastCell)).
                    if (through.TxtRangeText.Trim() != "") {
                        strRowColRange = "ws.Range(" + StringUtils.PutQuote(through.TxtRangeText.Trim())
                            + (through.CbxEndCellText.Trim() == Properties.Resources.Last_Used_Cell_in_Sheet ? ", ws.UsedRange.SpecialCells(xlCellTypeLastCell))" : ")");
                    }
                    // rng is fixed once before the loop, so Count in the loop header is read a
                    // single time, before any row or column is deleted or inserted.
                    strCode = strCode.AddCode("Set rng = " + strRowColRange, nSpace);
                    strCode = strCode.AddCode("For i = rng." + strItems + ".Count To 1 Step -1", nSpace);
                    nSpace += 4;
                    // iRow or iCol is taken from rng by index on each pass, so the criterion and
                    // action writers can name it the same way every time.
                    strCode = strCode.AddCode("Set " + strItem + " = rng." + strItems + "(i)", nSpace);
                    // The condition is built after nSpace was raised, so it belongs to the body of
                    // the loop.
                    string strRowOrColumnCrtCode = bIsRow ? MakeCrtCodeForRow(criteria, nSpace) : MakeCrtCodeForCol(criteria, nSpace);
                    // Picks the row or the column action writer to match the loop. Both fit
                    // DelegateAddCodeForAction, so GenerateCrtCode can call either one.
                    DelegateAddCodeForAction AddCodeForRowOrColumnAction = bIsRow ? new DelegateAddCodeForAction(AddCodeForRowAction) : new DelegateAddCodeForAction(AddCodeForColumnAction);
                    GenerateCrtCode(strRowOrColumnCrtCode, through, action, nSpace, AddCodeForRowOrColumnAction);
                    strCode = strCode.AddCode("Next i", nSpace -= 4);
                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("Next ws", nSpace -= 4);
                    }
                    break;
                case Enum_Loops.Sheets:
                    // The sheet loop always walks all of Worksheets. The sheet scope choice is not
                    // read in this branch, and only the criterion narrows which sheets are acted
                    // on.
                    strCode = strCode.AddCode("Dim ws As Worksheet", nSpace, 2);

                    strCode = strCode.AddCode("For Each ws In Worksheets", nSpace);
                    string strSheetCrtCode = MakeCrtCodeForSheet(criteria, nSpace);
                    nSpace += 4;
                    GenerateCrtCode(strSheetCrtCode, through, action, nSpace, AddCodeForSheetAction);
                    strCode = strCode.AddCode("Next ws", nSpace -= 4);
                    break;
                case Enum_Loops.Workbooks:
                    // Walks every workbook in Workbooks. Any narrowing, such as skipping
                    // ThisWorkbook, comes only from the criterion.
                    strCode = strCode.AddCode("Dim wb As Workbook", nSpace, 2);

                    strCode = strCode.AddCode("For Each wb In Workbooks", nSpace);
                    string strWorkbookCrtCode = MakeCrtCodeForWorkbook(criteria, nSpace);
                    nSpace += 4;
                    GenerateCrtCode(strWorkbookCrtCode, through, action, nSpace, AddCodeForWorkbookAction);
                    strCode = strCode.AddCode("Next wb", nSpace -= 4);
                    break;
                case Enum_Loops.Shapes:
                    // Shapes, charts, pivot tables and tables share one pattern: declare, pick the
                    // sheet scope, loop over that sheet's collection, then close the inner loop
                    // and, for All Worksheets, the sheet loop.
                    strCode = strCode.AddCode("Dim shp As Shape, ws As Worksheet", nSpace, 2);

                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("For Each ws In Worksheets", nSpace);
                        nSpace += 4;
                    } else if (through.CbxSheetSelectedIndex == 0) { // Active Worksheet
                        strCode = strCode.AddCode("Set ws = ActiveSheet", nSpace, 2);
                    } else { // Specific Worksheet
                        strCode = strCode.AddCode("Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", nSpace, 2);
                    }

                    // When a sheet loop was opened, this inner loop sits inside it, so the shapes
                    // of every sheet are visited in turn.
                    strCode = strCode.AddCode("For Each shp In ws.Shapes", nSpace);
                    string strShapeCrtCode = MakeCrtCodeForShape(criteria, nSpace);
                    nSpace += 4;
                    GenerateCrtCode(strShapeCrtCode, through, action, nSpace, AddCodeForShapeAction);
                    strCode = strCode.AddCode("Next shp", nSpace -= 4);

                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("Next ws", nSpace -= 4);
                    }

                    break;
                case Enum_Loops.Charts:
                    // Charts are looped as ChartObjects, the charts embedded on a worksheet.
                    // Separate chart sheets are not part of Worksheets and so are not visited.
                    strCode = strCode.AddCode("Dim cht As ChartObject, ws As Worksheet", nSpace, 2);

                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("For Each ws In Worksheets", nSpace);
                        nSpace += 4;
                    } else if (through.CbxSheetSelectedIndex == 0) { // Active Worksheet
                        strCode = strCode.AddCode("Set ws = ActiveSheet", nSpace, 2);
                    } else { // Specific Worksheet
                        strCode = strCode.AddCode("Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", nSpace, 2);
                    }

                    strCode = strCode.AddCode("For Each cht In ws.ChartObjects", nSpace);
                    string strChartCrtCode = MakeCrtCodeForChart(criteria, nSpace);
                    nSpace += 4;
                    GenerateCrtCode(strChartCrtCode, through, action, nSpace, AddCodeForChartAction);
                    strCode = strCode.AddCode("Next cht", nSpace -= 4);

                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("Next ws", nSpace -= 4);
                    }
                    break;
                case Enum_Loops.PivotTables:
                    // Same structure as the shape branch, over the PivotTables of each sheet in
                    // scope.
                    strCode = strCode.AddCode("Dim pvt As PivotTable, ws As Worksheet", nSpace, 2);

                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("For Each ws In Worksheets", nSpace);
                        nSpace += 4;
                    } else if (through.CbxSheetSelectedIndex == 0) { // Active Worksheet
                        strCode = strCode.AddCode("Set ws = ActiveSheet", nSpace, 2);
                    } else { // Specific Worksheet
                        strCode = strCode.AddCode("Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", nSpace, 2);
                    }

                    strCode = strCode.AddCode("For Each pvt In ws.PivotTables", nSpace);
                    string strPivotTableCrtCode = MakeCrtCodeForPivotTable(criteria, nSpace);
                    nSpace += 4;
                    GenerateCrtCode(strPivotTableCrtCode, through, action, nSpace, AddCodeForPivotTableAction);
                    strCode = strCode.AddCode("Next pvt", nSpace -= 4);

                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("Next ws", nSpace -= 4);
                    }
                    break;
                case Enum_Loops.Tables:
                    // Same structure again; Excel tables are ListObjects on a sheet.
                    strCode = strCode.AddCode("Dim tbl As ListObject, ws As Worksheet", nSpace, 2);

                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("For Each ws In Worksheets", nSpace);
                        nSpace += 4;
                    } else if (through.CbxSheetSelectedIndex == 0) { // Active Worksheet
                        strCode = strCode.AddCode("Set ws = ActiveSheet", nSpace, 2);
                    } else { // Specific Worksheet
                        strCode = strCode.AddCode("Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", nSpace, 2);
                    }

                    strCode = strCode.AddCode("For Each tbl In ws.ListObjects", nSpace);
                    string strTableCrtCode = MakeCrtCodeForTable(criteria, nSpace);
                    nSpace += 4;
                    GenerateCrtCode(strTableCrtCode, through, action, nSpace, AddCodeForTableAction);
                    strCode = strCode.AddCode("Next tbl", nSpace -= 4);

                    if (through.CbxSheetSelectedIndex == 1) { // All Worksheets
                        strCode = strCode.AddCode("Next ws", nSpace -= 4);
                    }
                    break;
                case Enum_Loops.Numbers: // Number
                    // Defaults used when a box does not parse: start 1, end 10 and step 1.
                    double nStartNumber = 1;
                    double nEndNumber = 10;
                    double nStep = 1;
                    bool bIsInteger = true;

                    // TryParse writes 0 to its out value when it fails, so the default has to be
                    // put back after each failed parse.
                    if (!double.TryParse(through.TxtStartNumberText, out nStartNumber)) {
                        nStartNumber = 1;
                    }
                    if (!double.TryParse(through.TxtEndNumberText, out nEndNumber)) {
                        nEndNumber = 10;
                    }
                    if (!double.TryParse(through.TxtStepText, out nStep)) {
                        nStep = 1;
                    }

                    // A step with no fractional part counts as an integer: 2 gives true and 0.5
                    // gives false. That choice sets the type of n below, Long for integer steps
                    // and Double otherwise, so a step of 0.5 can reach values such as 1.5.
                    if (nStep == (int)nStep) {
                        bIsInteger = true;
                    } else {
                        bIsInteger = false;
                    }

                    // The numbers are written in the invariant culture, so the generated VBA
                    // always uses a dot for decimals, whatever culture the boxes were parsed in.
                    // Start 1, end 10 and step 0.5 give For n = 1 To 10 Step 0.5.
                    string strStart = "For n = " + nStartNumber.ToString(CultureInfo.InvariantCulture) + " To " + nEndNumber.ToString(CultureInfo.InvariantCulture); 
                    // A step of exactly 1 is left out because it is the VBA default. A step of 2
                    // gives Step 2, and -1 gives Step -1.
                    string strStep = (bIsInteger && nStep == 1) ? "" : " Step " + (bIsInteger ? ((int)nStep).ToString(CultureInfo.InvariantCulture) : nStep.ToString(CultureInfo.InvariantCulture));

                    // Step 1 - Declare required variables
                    bool bCounter = action.ActIndex == (int)Enum_Actions_Number.Count; // "number" + Count
                    // For the Count action a counter named m plus the action number is declared,
                    // so action 3 adds m3 As Long to the same Dim line as n.
                    string strCounter = "";

                    if (bCounter) {
                        strCounter += ", m" + action.No + " As Long";
                    }
                    strCode = strCode.AddCode("Dim n As " + (bIsInteger ? "Long" : "Double") + strCounter, nSpace, 2);

                    if (bCounter) {
                        // The counter is set to 0 before the loop, so each run starts counting
                        // from zero.
                        strCode = strCode.AddCode("m" + action.No + " = 0", nSpace);
                    }
                    // Adds a line with no code between the set-up and the loop header.
                    strCode = strCode.AddCode("", nSpace);
                    
                    // The header is written at the outer indent. nSpace is raised only afterwards,
                    // for the body.
                    strCode = strCode.AddCode(strStart + strStep, nSpace);
                    // Step 2 - Prepare Criteria Checking code
                    string strNumberCrtCode = MakeCrtCodeForNumber(criteria, nSpace);
                    // Step 3 - Add the actions to the code 
                    nSpace += 4;
                    GenerateCrtCode(strNumberCrtCode, through, action, nSpace, AddCodeForNumberAction);
                    strCode = strCode.AddCode("Next n", nSpace -= 4);
                    break;
                // Loops by index from LBound to UBound, so arrays with any lower bound are
                // covered. The criterion and action writers name the current item MyArray(x).
                case Enum_Loops.ArrayItems:
                    // Step 1 - Declare required variables
                    strCode = strCode.AddCode("Dim x As Long", nSpace, 2);

                    // Step 2 - Prepare Criteria Checking code
                    strCode = strCode.AddCode("For x = LBound(MyArray) To UBound(MyArray)", nSpace);
                    // The condition is built before nSpace is raised, but the condition builders
                    // do not use their indent argument, so the order does not change the text.
                    string strArrayItemCrtCode = MakeCrtCodeForArrayItem(criteria, nSpace);
                    // Step 3 - Add the actions to the code 
                    nSpace += 4;
                    GenerateCrtCode(strArrayItemCrtCode, through, action, nSpace, AddCodeForArrayItemAction);
                    strCode = strCode.AddCode("Next x", nSpace -= 4);
                    break;
                // LinkSources with xlLinkTypeExcelLinks returns the paths of linked workbooks as
                // an array. The loop reads each one by index as ar(i).
                case Enum_Loops.ExternalLinks:
                    // Step 1 - Declare required variables
                    strCode = strCode.AddCode("Dim ar As Variant", nSpace);
                    strCode = strCode.AddCode("Dim i As Integer", nSpace, 2);

                    strCode = strCode.AddCode("ar = ActiveWorkbook.LinkSources(Type:=xlLinkTypeExcelLinks)", nSpace, 2);

                    // Once On Error Resume Next is written, a runtime error in the rest of the
                    // generated procedure moves on to the next statement instead of stopping it.
                    strCode = strCode.AddCode("On Error Resume Next", nSpace, 2);
                    strCode = strCode.AddCode("For i = 1 to UBound(ar)", nSpace += 4);
                    // Step 2 - Prepare Criteria Checking code
                    string strExternalLinkCrtCode = MakeCrtCodeForExternalLink(criteria, nSpace);
                    // Step 3 - Add the actions to the code 
                    nSpace += 4;
                    GenerateCrtCode(strExternalLinkCrtCode, through, action, nSpace, AddCodeForExternalLinks);
                    strCode = strCode.AddCode("Next i", nSpace -= 4);
                    break;
                case Enum_Loops.NamedRanges:
                    // Step 1 - Declare required variables
                    strCode = strCode.AddCode("Dim nm As Name", nSpace, 2);

                    // Names is looped only once. The scope choice becomes an If on each name's
                    // parent rather than a loop over a different collection.
                    strCode = strCode.AddCode("For Each nm In Names", nSpace += 4);
                    // Step 2 - Select Scope
                    if (through.CbxSheetSelectedIndex == 0) { // Active Worksheet
                        // Index 0 keeps names whose Parent is a worksheet, that is sheet-level
                        // names on any sheet. Index 1 keeps names whose Parent is the workbook.
                        strCode = strCode.AddCode("If TypeOf nm.Parent Is Worksheet Then", nSpace += 4);
                    } else if (through.CbxSheetSelectedIndex == 1) { // Workbook
                        strCode = strCode.AddCode("If TypeOf nm.Parent Is Workbook Then", nSpace += 4);
                    }

                    // Step 3 - Check Criterias
                    string strNamedRangeCrtCode = MakeCrtCodeForNamedRange(criteria, nSpace);
                    // Step 4 - Add the actions to the code 
                    nSpace += 4;
                    GenerateCrtCode(strNamedRangeCrtCode, through, action, nSpace, AddCodeForNamedRangesAction);
                    // Step 5 - Complete the code
                    if (through.CbxSheetSelectedIndex != 2) {
                        strCode = strCode.AddCode("End If", nSpace -= 4);
                    }
                    strCode = strCode.AddCode("Next nm", nSpace -= 4);
                break;
            }
            // Returns the buffer's content at this point; the next call clears the buffer again.
            return strCode;
        }

        /// <summary>
        /// Returns action.ActIndex only for a cell loop whose action is RowDelete_Loop or
        /// ColumnDelete_Loop, and -1 otherwise. It does not read action.Enabled, so the loop form
        /// is decided by the chosen action alone.
        /// </summary>
        private static int CheckActionIndex(LoopThrough through, AutoMacro.UserCtrl.LoopAction action) {
            // "cell" and ("delete row/column")
            if (through.CbxLoopsSelectedIndex == (int)Enum_Loops.Cells) {
                if (action.ActIndex == (int)Enum_Actions_Cell.RowDelete_Loop || action.ActIndex == (int)Enum_Actions_Cell.ColumnDelete_Loop) {
                    return action.ActIndex;
                }
            }
            return -1;
        }

        /// <summary>
        /// Signature shared by every AddCodeFor writer: the action to write and the indent in
        /// spaces. GenerateCrtCode calls it at the body indent, or 4 deeper inside an If.
        /// </summary>
        private delegate void DelegateAddCodeForAction(AutoMacro.UserCtrl.LoopAction action, int ns); 

        /// <summary>
        /// Writes the chosen cell action at indent ns, with each line naming the loop variable
        /// Cell. A disabled action writes nothing, and so does an index that matches none of the
        /// cases.
        /// </summary>
        private static void AddCodeForCellAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_Cell)action.ActIndex) {
                case Enum_Actions_Cell.Clear: // Clear
                    strCode = strCode.AddCode("Cell.Clear", ns);
                    break;
                case Enum_Actions_Cell.ClearContents: // ClearContents
                    strCode = strCode.AddCode("Cell.ClearContents", ns);
                    break;
                case Enum_Actions_Cell.Highlight: // Highlight
                    // Lines inside the With carry 4 spaces in their own text, so they sit one step
                    // deeper than With and End With, which are written at ns.
                    strCode = strCode.AddCode("With Cell.Interior", ns);
                    strCode = strCode.AddCode("    .Pattern = xlSolid", ns);
                    strCode = strCode.AddCode("    .PatternColorIndex = xlAutomatic", ns);
                    // ActColor is inserted as text without conversion, so whatever it holds
                    // becomes the right-hand side of .Color.
                    strCode = strCode.AddCode("    .Color = " + action.ActColor, ns);
                    strCode = strCode.AddCode("    .TintAndShade = 0", ns);
                    strCode = strCode.AddCode("    .PatternTintAndShade = 0", ns);
                    strCode = strCode.AddCode("End With", ns);
                    break;
                case Enum_Actions_Cell.Value: // Value
                    // ActValue is always quoted here, so even 5 is written as the text "5". The
                    // array writer, by contrast, leaves numbers bare.
                    strCode = strCode.AddCode("Cell.Value = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.ValueOffset: // Value+Offset
                    // Offset takes the row offset first, then the column offset. Row 0 and column
                    // 1 write to the cell on the right, for example Cell.Offset(0, 1).Value = "x".
                    strCode = strCode.AddCode("Cell.Offset(" + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").Value = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.Formula: // Formula
                    strCode = strCode.AddCode("Cell.Formula = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.FormulaOffset: // Formula+Offset
                    strCode = strCode.AddCode("Cell.Offset(" + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").Formula = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.FormulaR1C1: // FormulaR1C1
                    strCode = strCode.AddCode("Cell.FormulaR1C1 = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.FormulaR1C1Offset: // FormulaR1C1+Offset
                    strCode = strCode.AddCode("Cell.Offset(" + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").FormulaR1C1 = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Cell.RowInsert: // Row Insert
                    strCode = strCode.AddCode("Cell.EntireRow.Insert", ns);
                    break;
                // Both row delete choices write the same two lines. In the indexed delete loop,
                // Exit For leaves the inner loop once the row is gone. In the plain For Each loop
                // it ends the cell loop after the first deletion.
                case Enum_Actions_Cell.RowDelete_Loop:
                case Enum_Actions_Cell.RowDelete:
                    strCode = strCode.AddCode("Cell.EntireRow.Delete", ns);
                    strCode = strCode.AddCode("Exit For", ns);
                    break;
                case Enum_Actions_Cell.RowHide: // Row Hide
                    strCode = strCode.AddCode("Cell.EntireRow.Hidden = True", ns);
                    break;
                case Enum_Actions_Cell.RowUnhide: // Row Unhide
                    strCode = strCode.AddCode("Cell.EntireRow.Hidden = False", ns);
                    break;
                case Enum_Actions_Cell.ColumnInsert: // Column Insert
                    strCode = strCode.AddCode("Cell.EntireColumn.Insert", ns);
                    break;
                // The column counterpart of the row delete above, with the same two lines and the
                // same effect of Exit For.
                case Enum_Actions_Cell.ColumnDelete_Loop:
                case Enum_Actions_Cell.ColumnDelete:
                    strCode = strCode.AddCode("Cell.EntireColumn.Delete", ns);
                    strCode = strCode.AddCode("Exit For", ns);
                    break;
                case Enum_Actions_Cell.ColumnHide: // Column Hide
                    strCode = strCode.AddCode("Cell.EntireColumn.Hidden = True", ns);
                    break;
                case Enum_Actions_Cell.ColumnUnhide: // Column Unhide
                    strCode = strCode.AddCode("Cell.EntireColumn.Hidden = False", ns);
                    break;
                // The macro text is inserted as one line exactly as given, with no quoting and no
                // Call in front.
                case Enum_Actions_Cell.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Row action writer. Every line names iRow, which the row branch sets on each pass with
        /// Set iRow = rng.Rows(i).
        /// </summary>
        private static void AddCodeForRowAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_Row)action.ActIndex) {
                // DoNothing writes no line. When a criterion is set, GenerateCrtCode still writes
                // the If and End If around the empty body.
                case Enum_Actions_Row.DoNothing: // DoNothing
                    break;
                case Enum_Actions_Row.Delete: // Delete
                    strCode = strCode.AddCode("iRow.EntireRow.Delete", ns);
                    break;
                case Enum_Actions_Row.Insert: // Insert
                    strCode = strCode.AddCode("iRow.EntireRow.Insert", ns);
                    break;
                case Enum_Actions_Row.Hide: // Hide
                    strCode = strCode.AddCode("iRow.EntireRow.Hidden = True", ns);
                    break;
                case Enum_Actions_Row.Unhide: // Unhide
                    strCode = strCode.AddCode("iRow.EntireRow.Hidden = False", ns);
                    break;
                case Enum_Actions_Row.Clear: // Clear
                    strCode = strCode.AddCode("iRow.Clear", ns);
                    break;
                case Enum_Actions_Row.Highlight: // Highlight
                    // Unlike the cell version, highlighting sets only Interior.Color, over the row
                    // of the range.
                    strCode = strCode.AddCode("iRow.Interior.Color = " + action.ActColor, ns);
                    break;
                case Enum_Actions_Row.AutoFit: // AutoFit
                    strCode = strCode.AddCode("iRow.EntireRow.AutoFit", ns);
                    break;
                case Enum_Actions_Row.Resize: // Resize
                    // ActValue is written bare, so it must read as a number literal in VBA, for
                    // example iRow.RowHeight = 20.
                    strCode = strCode.AddCode("iRow.RowHeight = " + action.ActValue, ns);
                    break;
            }
        }

        /// <summary>
        /// Column counterpart of the row writer, naming iCol. An index that matches none of these
        /// cases writes nothing.
        /// </summary>
        private static void AddCodeForColumnAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_Column)action.ActIndex) {
                case Enum_Actions_Column.Delete: // Delete
                    strCode = strCode.AddCode("iCol.EntireColumn.Delete", ns);
                    break;
                case Enum_Actions_Column.Insert: // Insert
                    strCode = strCode.AddCode("iCol.EntireColumn.Insert", ns);
                    break;
                case Enum_Actions_Column.Hide: // Hide
                    strCode = strCode.AddCode("iCol.EntireColumn.Hidden = True", ns);
                    break;
                case Enum_Actions_Column.Unhide: // Unhide
                    strCode = strCode.AddCode("iCol.EntireColumn.Hidden = False", ns);
                    break;
                case Enum_Actions_Column.Clear: // Clear
                    strCode = strCode.AddCode("iCol.Clear", ns);
                    break;
                case Enum_Actions_Column.AutoFit: // AutoFit
                    strCode = strCode.AddCode("iCol.EntireColumn.AutoFit", ns);
                    break;
            }
        }

        /// <summary>
        /// Sheet action writer. Its lines name ws, the loop variable of the sheet branch.
        /// </summary>
        private static void AddCodeForSheetAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_Sheet)action.ActIndex) {
                case Enum_Actions_Sheet.Delete: // Delete
                    // DisplayAlerts is turned off around Delete so Excel does not stop to ask for
                    // confirmation, and it is turned back on right after.
                    strCode = strCode.AddCode("Application.DisplayAlerts = False", ns);
                    strCode = strCode.AddCode("ws.Delete", ns);
                    strCode = strCode.AddCode("Application.DisplayAlerts = True", ns);
                    break;
                case Enum_Actions_Sheet.Move: // Move
                case Enum_Actions_Sheet.Copy: // Copy
                    // beforeOrAfter is written as the named argument, so the line is valid VBA
                    // only when it holds Before or After.
                    string beforeOrAfter = action.ActBeforeOrAfter;
                    bool byWhat = action.ActByWhat;
                    string specificSheet = action.ActByWhichsheet;
                    string cmd = action.ActIndex == (int)Enum_Actions_Sheet.Copy ? "Copy" : "Move";
                    // ActByWhat true means the target sheet is given by name, so the name is
                    // quoted. False means a position: a numeric one is kept, "last sheet" in any
                    // letter case becomes Sheets.Count, and any other text becomes 0.
                    if (byWhat) {
                        specificSheet = StringUtils.PutQuote(specificSheet);
                    } else {
                        if (!StringUtils.IsNumeric(specificSheet)) {
                            if (specificSheet.ToLower().Trim() == "last sheet") {
                                specificSheet = "Sheets.Count";
                            } else {
                                specificSheet = "0";
                            }
                        }
                    }
                    // For example, Move with After and "last sheet" gives ws.Move
                    // After:=Sheets(Sheets.Count), and Copy with Before and the name Summary gives
                    // ws.Copy Before:=Sheets("Summary").
                    strCode = strCode.AddCode("ws." + cmd + " " + beforeOrAfter + ":=Sheets(" + specificSheet + ")", ns);
                    break;
                case Enum_Actions_Sheet.Hide: // Hide
                    strCode = strCode.AddCode("ws.Visible = False", ns);
                    break;
                case Enum_Actions_Sheet.Unhide: // Unhide
                    strCode = strCode.AddCode("ws.Visible = True", ns);
                    break;
                case Enum_Actions_Sheet.VeryHidden: // Very Hidden
                    strCode = strCode.AddCode("ws.Visible = xlVeryHidden", ns);
                    break;
                case Enum_Actions_Sheet.Rename: // Rename
                    strCode = strCode.AddCode("ws.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Sheet.Protect: // Protect
                    // The password text from ActValue is quoted and passed as the first argument
                    // of Protect. Unprotect below takes the same text.
                    strCode = strCode.AddCode("ws.Protect " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Sheet.Unprotect: // Unprotect
                    strCode = strCode.AddCode("ws.Unprotect " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Sheet.SaveAsPDF: // Save As PDF
                    // This case and the three after it write one call line, passing ws to a
                    // procedure of the named kind. No body for those procedures is written here.
                    strCode = strCode.AddCode("SaveAsPDF(ws)", ns);
                    break;
                case Enum_Actions_Sheet.SaveAsPDFandEmail: // Save As PDF And Email
                    strCode = strCode.AddCode("SaveAsPDF_Email(ws)", ns);
                    break;
                case Enum_Actions_Sheet.SaveAsOwnXLSX: // Save As Own XLSX
                    strCode = strCode.AddCode("SaveAsOwnXLSX(ws)", ns);
                    break;
                case Enum_Actions_Sheet.SaveASOwnXLSXEmail: // Save As Own XLSX And Email
                    strCode = strCode.AddCode("SaveAsOwnXLSX_Email(ws)", ns);
                    break;
                case Enum_Actions_Sheet.FreezePanes: // Freeze Panes
                    // Frozen panes belong to the window, so the sheet is activated first.
                    strCode = strCode.AddCode("ws.Activate", ns);
                    strCode = strCode.AddCode("With ActiveWindow", ns);
                    // Any existing freeze is cleared first so the new split takes effect.
                    // SplitColumn 1 and SplitRow 2 freeze the first column and the top two rows.
                    strCode = strCode.AddCode("    If .FreezePanes Then .FreezePanes = False", ns);
                    strCode = strCode.AddCode("    .SplitColumn = " + action.ActColOffset.ToString(), ns);
                    strCode = strCode.AddCode("    .SplitRow = " + action.ActRowOffset.ToString(), ns);
                    strCode = strCode.AddCode("    .FreezePanes = True", ns);
                    strCode = strCode.AddCode("End With", ns);
                    break;
                case Enum_Actions_Sheet.UnFreezePanes: // UnFreeze Panes
                    // The sheet is activated here too, because ActiveWindow shows only the active
                    // sheet.
                    strCode = strCode.AddCode("ws.Activate", ns);
                    strCode = strCode.AddCode("ActiveWindow.FreezePanes = False", ns);
                    break;
                case Enum_Actions_Sheet.Activate: // Activate
                    strCode = strCode.AddCode("ws.Activate", ns);
                    break;
                case Enum_Actions_Sheet.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Workbook action writer. Its lines name wb, the loop variable of the workbook branch.
        /// </summary>
        private static void AddCodeForWorkbookAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_Workbook)action.ActIndex) {
                case Enum_Actions_Workbook.Save: // Save
                    strCode = strCode.AddCode("wb.Save", ns);
                    break;
                case Enum_Actions_Workbook.SaveAndEmail: // Save and Email
                    strCode = strCode.AddCode("wb.Save", ns);
                    // The workbook is saved before SendMail, with ActValue quoted as the
                    // Recipients text, so the saved state is what goes out.
                    strCode = strCode.AddCode("wb.SendMail Recipients:=" + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Workbook.SaveAsPDF: // Save As PDF (a helper procedure, as for sheets)
                    strCode = strCode.AddCode("SaveAsPDF(wb)", ns);
                    break;
                case Enum_Actions_Workbook.SaveAsPDFandEmail: // Save As PDF and Email
                    strCode = strCode.AddCode("SaveAsPDF_Email(wb)", ns);
                    break;
                case Enum_Actions_Workbook.MergeSheetsToThisWorkbook: // Merge Sheets to This Workbook
                    // The name check stops a workbook from copying its own sheets into itself.
                    // Each other workbook's worksheets are added after the last sheet, so they
                    // pile up at the end in loop order.
                    strCode = strCode.AddCode("If wb.Name <> ThisWorkbook.Name Then wb.Worksheets.Copy After:=ThisWorkbook.Sheets(ThisWorkbook.Sheets.Count)", ns);
                    break;
                case Enum_Actions_Workbook.MergeSheetsToActiveWorkbook: // Merge Sheets to Active Workbook
                    strCode = strCode.AddCode("If wb.Name <> ActiveWorkbook.Name Then wb.Worksheets.Copy After:=ActiveWorkbook.Sheets(ActiveWorkbook.Sheets.Count)", ns);
                    break;
                case Enum_Actions_Workbook.CloseWithSaving: // Close with saving
                    strCode = strCode.AddCode("wb.Close SaveChanges:=True", ns);
                    break;
                case Enum_Actions_Workbook.CloseWithoutSaving: // Close without saving
                    strCode = strCode.AddCode("wb.Close SaveChanges:=False", ns);
                    break;
                case Enum_Actions_Workbook.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Shape action writer. Show and Hide use msoTrue and msoFalse, the Office values that
        /// Shape.Visible takes.
        /// </summary>
        private static void AddCodeForShapeAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_Object)action.ActIndex) {
                case Enum_Actions_Object.Delete: // Delete
                    strCode = strCode.AddCode("shp.Delete", ns);
                    break;
                case Enum_Actions_Object.Rename: // Rename
                    strCode = strCode.AddCode("shp.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Object.Show: // Show
                    strCode = strCode.AddCode("shp.Visible = msoTrue", ns);
                    break;
                case Enum_Actions_Object.Hide: // Hide
                    strCode = strCode.AddCode("shp.Visible = msoFalse", ns);
                    break;
                case Enum_Actions_Object.Select: // Select
                    strCode = strCode.AddCode("shp.Select", ns);
                    break;
                case Enum_Actions_Object.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Chart action writer, naming cht from the ChartObjects loop. Here Visible takes plain
        /// True and False.
        /// </summary>
        private static void AddCodeForChartAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_Object)action.ActIndex) {
                case Enum_Actions_Object.Delete: // Delete
                    strCode = strCode.AddCode("cht.Delete", ns);
                    break;
                case Enum_Actions_Object.Rename: // Rename
                    strCode = strCode.AddCode("cht.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Object.Show: // Show
                    strCode = strCode.AddCode("cht.Visible = True", ns);
                    break;
                case Enum_Actions_Object.Hide: // Hide
                    strCode = strCode.AddCode("cht.Visible = False", ns);
                    break;
                case Enum_Actions_Object.Select: // Select
                    strCode = strCode.AddCode("cht.Select", ns);
                    break;
                case Enum_Actions_Object.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Pivot table action writer, naming pvt. The Delete choice is written as pvt.ClearTable,
        /// and Select selects TableRange1, the range the table covers.
        /// </summary>
        private static void AddCodeForPivotTableAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_PivotTable)action.ActIndex) {
                case Enum_Actions_PivotTable.Delete: // Delete
                    strCode = strCode.AddCode("pvt.ClearTable", ns);
                    break;
                case Enum_Actions_PivotTable.Rename: // Rename
                    strCode = strCode.AddCode("pvt.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_PivotTable.Show: // Show
                    strCode = strCode.AddCode("pvt.Hidden = False", ns);
                    break;
                case Enum_Actions_PivotTable.Hide: // Hide
                    strCode = strCode.AddCode("pvt.Hidden = True", ns);
                    break;
                case Enum_Actions_PivotTable.Select: // Select
                    strCode = strCode.AddCode("pvt.TableRange1.Select", ns);
                    break;
                case Enum_Actions_PivotTable.Refresh: // Refresh
                    strCode = strCode.AddCode("pvt.RefreshTable", ns);
                    break;
                case Enum_Actions_PivotTable.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Table action writer for ListObjects, reusing Enum_Actions_Object. Its Show and Hide
        /// cases switch the totals row through ShowTotals.
        /// </summary>
        private static void AddCodeForTableAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }

            switch ((Enum_Actions_Object)action.ActIndex) {
                case Enum_Actions_Object.Delete: // Delete
                    strCode = strCode.AddCode("tbl.Delete", ns);
                    break;
                case Enum_Actions_Object.Rename: // Rename
                    strCode = strCode.AddCode("tbl.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_Object.Show: // Show
                    strCode = strCode.AddCode("tbl.ShowTotals = True", ns);
                    break;
                case Enum_Actions_Object.Hide: // Hide
                    strCode = strCode.AddCode("tbl.ShowTotals = False", ns);
                    break;
                case Enum_Actions_Object.Select: // Select
                    strCode = strCode.AddCode("tbl.Range.Select", ns);
                    break;
                case Enum_Actions_Object.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Number action writer. Count adds one to the counter that GenerateCode declared, for
        /// example m3 = m3 + 1. Both places build the name from action.No, so the names match.
        /// </summary>
        private static void AddCodeForNumberAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_Number)action.ActIndex) {
                case Enum_Actions_Number.Count: // Count
                    strCode = strCode.AddCode("m" + action.No + " = m" + action.No + " + 1", ns);
                    break;
                case Enum_Actions_Number.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Array item action writer, working on MyArray(x).
        /// </summary>
        private static void AddCodeForArrayItemAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            // A value that counts as numeric goes in bare, and anything else is quoted: 5 gives
            // MyArray(x) = 5, and abc gives MyArray(x) = "abc".
            string strValue = StringUtils.IsNumeric(action.ActValue) ? action.ActValue : StringUtils.PutQuote(action.ActValue);
            switch ((Enum_Actions_ArrayItem)action.ActIndex) {
                case Enum_Actions_ArrayItem.SetValue: // Set Value
                    strCode = strCode.AddCode("MyArray(x) = " + strValue, ns);
                    break;
                case Enum_Actions_ArrayItem.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Named-range action writer, naming nm from the Names loop.
        /// </summary>
        private static void AddCodeForNamedRangesAction(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_NamedRanges)action.ActIndex) {
                case Enum_Actions_NamedRanges.Delete: // Delete
                    strCode = strCode.AddCode("nm.Delete", ns);
                    break;
                case Enum_Actions_NamedRanges.DeleteError: // Delete if Refers to NULL
                    // Checks the name's value text for #REF!, which a name shows once the cells it
                    // points to have been deleted. The delete line sits 4 deeper than the If.
                    strCode = strCode.AddCode("If InStr(nm.Value, " + StringUtils.PutQuote("#REF!") + ") > 0 Then", ns);
                    strCode = strCode.AddCode("nm.Delete", ns + 4);
                    strCode = strCode.AddCode("End If", ns);
                    break;
                case Enum_Actions_NamedRanges.SetCellValue: // Set Cell Value
                    // Writes ActValue, quoted, into the cells the name refers to.
                    strCode = strCode.AddCode("nm.RefersToRange.Value = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;
                case Enum_Actions_NamedRanges.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// External link action writer. ar(i) is the path of the current link.
        /// </summary>
        private static void AddCodeForExternalLinks(AutoMacro.UserCtrl.LoopAction action, int ns) {
            if (!action.Enabled) {
                return;
            }
            switch ((Enum_Actions_ExternalLinks)action.ActIndex) {
                case Enum_Actions_ExternalLinks.BreakLink: // Break Link
                    strCode = strCode.AddCode("ActiveWorkbook.BreakLink ar(i), xlLinkTypeExcelLinks", ns);
                    break;
                case Enum_Actions_ExternalLinks.FindAndReplace: // Find And Replace
                    // The replacement happens in VBA on the path text, and ChangeLink swaps the
                    // old link for the result. A link C:\data\old.xlsx with find old and replace
                    // new becomes C:\data\new.xlsx.
                    strCode = strCode.AddCode("ActiveWorkbook.ChangeLink ar(i), Replace(ar(i), " + StringUtils.PutQuote(action.ActFindString) + ", " + StringUtils.PutQuote(action.ActReplaceString) + ")", ns);
                    break;
                case Enum_Actions_ExternalLinks.RunMacro: // Run Macro
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Builds the condition text for the cell loop, naming Cell. It returns an empty string
        /// when the criterion is off, which GenerateCrtCode treats as no test. It returns text and
        /// does not write to strCode.
        /// </summary>
        private static string MakeCrtCodeForCell(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "";
            string crtValue = criteria.CrtValue;
            // Numeric values are compared bare and others quoted: 5 gives Cell.Value > 5, and abc
            // gives Cell.Value = "abc". The Like cases put the raw text inside their pattern
            // instead.
            string strValue = StringUtils.IsNumeric(crtValue) ? crtValue : StringUtils.PutQuote(crtValue);
            switch ((Enum_Criteria_Item_Cell)criteria.CrtIndex) {
                case Enum_Criteria_Item_Cell.Value:
                    crtPartial = "Cell.Value";
                    switch ((Enum_Comparison_Value)criteria.CmpIndex) {
                        case Enum_Comparison_Value.Equals: // Equals
                            crtCode = crtPartial + " = " + strValue;
                            break;
                        case Enum_Comparison_Value.DoesNotEqual: // Does not Equal
                            crtCode = crtPartial + " <> " + strValue;
                            break;
                        case Enum_Comparison_Value.Large: // Large than
                            crtCode = crtPartial + " > " + strValue;
                            break;
                        case Enum_Comparison_Value.LargeOrEqual: // Large than or Equal
                            crtCode = crtPartial + " >= " + strValue;
                            break;
                        case Enum_Comparison_Value.Small: // Small than
                            crtCode = crtPartial + " < " + strValue;
                            break;
                        case Enum_Comparison_Value.SmallOrEqual: // Small than or Equal
                            crtCode = crtPartial + " <= " + strValue;
                            break;
                        case Enum_Comparison_Value.IsText: // Text
                            crtCode = "WorksheetFunction.IsText(" + crtPartial + ")";
                            break;
                        case Enum_Comparison_Value.BeginsWith: // Begins With
                            // The Like patterns use *: for ab, Begins With tests "ab*", Ends With
                            // tests "*ab" and Contains tests "*ab*". Each Not form puts Not in
                            // front of the whole Like test.
                            crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotBeginWith: // Does not Begin With
                            crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.EndsWith: // Ends With
                            crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.DoesNotEndWith: // Does not End With
                            crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.Contains: // Contains
                            crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotContain: // Does not Contains
                            crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                    }
                    break;
                case Enum_Criteria_Item_Cell.Odd: // Odd Number
                    // Odd, Even and nth test the cell's row number on the sheet, not its position
                    // inside the range.
                    crtCode = "Cell.Row Mod 2 = 1";
                    break;
                case Enum_Criteria_Item_Cell.Even: // Even Number
                    crtCode = "Cell.Row Mod 2 = 0";
                    break;
                case Enum_Criteria_Item_Cell.nth: // Input Number
                    // CrtNth is inserted as given. With 3 the test is Cell.Row Mod 3 = 0, which is
                    // true in rows 3, 6, 9 and so on.
                    crtCode = "Cell.Row Mod " + criteria.CrtNth + " = 0";
                    break;
                case Enum_Criteria_Item_Cell.Hidden: // Hidden
                    // A cell counts as hidden when its column has width 0 or its row has height 0.
                    // Visible needs both to be above 0.
                    crtCode = "Cell.ColumnWidth = 0 Or Cell.RowHeight = 0";
                    break;
                case Enum_Criteria_Item_Cell.Visible: // Visible
                    crtCode = "Cell.ColumnWidth > 0 And Cell.RowHeight > 0";
                    break;
                case Enum_Criteria_Item_Cell.Comment: // Comment
                    crtCode = "Not Cell.Comment Is Nothing";
                    break;
                case Enum_Criteria_Item_Cell.Number: // Numbers
                    crtCode = "IsNumeric(Cell.Value) = True";
                    break;
                case Enum_Criteria_Item_Cell.Date: // Dates
                    crtCode = "IsDate(Cell.Value) = True";
                    break;
                case Enum_Criteria_Item_Cell.Text: // Text
                    crtCode = "WorksheetFunction.IsText(Cell.Value)";
                    break;
                case Enum_Criteria_Item_Cell.Errors: // Errors
                    crtCode = "WorksheetFunction.IsError(Cell.Value)";
                    break;
                case Enum_Criteria_Item_Cell.Dups: // Duplicate Values
                    // {myRange} is a placeholder. GenerateCode replaces it with ws.Range of the
                    // looped range text, so a value counts as a duplicate when it appears more
                    // than once in that range.
                    crtCode = "WorksheetFunction.CountIf({myRange}, Cell.Value) > 1";
                    break;
                case Enum_Criteria_Item_Cell.Style: // Style, compared by name
                    // Style is matched by its name using the shared name comparisons, so CmpIndex
                    // is read as Enum_Comparison_Name here.
                    crtCode = MakeNameComparison("Cell.Style.Name", criteria.CmpIndex, crtValue);
                    break;
                case Enum_Criteria_Item_Cell.PositiveNumber: // Positive Numbers
                    // CountIf on a single cell returns 1 only when the cell holds a number above
                    // 0, so text never counts as positive. The negative test below works the same
                    // way.
                    crtCode = "WorksheetFunction.CountIf(Cell, \">0\") = 1";
                    break;
                case Enum_Criteria_Item_Cell.NegativeNumber: // Negative Numbers
                    crtCode = "WorksheetFunction.CountIf(Cell, \"<0\") = 1";
                    break;
                case Enum_Criteria_Item_Cell.MisspelledWords: // Misspelled Words
                    // Empty cells are ruled out before CheckSpelling is asked about the cell's
                    // displayed text.
                    crtCode = "Cell.Text <> \"\" And Not Application.CheckSpelling(Cell.Text)";
                    break;
            }
            return crtCode;
        }

        /// <summary>
        /// Shared condition builder for the row and column loops. bIsRow picks iRow or iCol as the
        /// object, and Row or Column for the position tests.
        /// </summary>
        private static string MakeCrtCodeForRowAndColumn(AutoMacro.UserCtrl.LoopCriteria criteria, int ns, bool bIsRow) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string strCellObj = bIsRow ? "iRow" : "iCol";
            string crtValue = criteria.CrtValue;
            string strValue = StringUtils.IsNumeric(crtValue) ? crtValue : StringUtils.PutQuote(crtValue);
            switch ((Enum_Criteria_Item_RowsAndColumns)criteria.CrtIndex) {
                case Enum_Criteria_Item_RowsAndColumns.Value: // Value
                    if (bIsRow) {
                        // For rows, the value tested is the cell in column CrtNth of the row
                        // range; for columns, the cell in row CrtNth. With CrtNth 2, a row test
                        // reads iRow.Cells(1, 2).
                        strCellObj = "iRow.Cells(1, " + criteria.CrtNth + ")";
                    } else {
                        strCellObj = "iCol.Cells(" + criteria.CrtNth + ", 1)";
                    }
                    switch ((Enum_Comparison_Value)criteria.CmpIndex) {
                        case Enum_Comparison_Value.Equals: // Equals
                            crtCode = strCellObj + " = " + strValue;
                            break;
                        case Enum_Comparison_Value.DoesNotEqual: // Does not Equal
                            crtCode = strCellObj + " <> " + strValue;
                            break;
                        case Enum_Comparison_Value.Large: // Large than
                            crtCode = strCellObj + " > " + strValue;
                            break;
                        case Enum_Comparison_Value.LargeOrEqual: // Large than or Equal
                            crtCode = strCellObj + " >= " + strValue;
                            break;
                        case Enum_Comparison_Value.Small: // Small than
                            crtCode = strCellObj + " < " + strValue;
                            break;
                        case Enum_Comparison_Value.SmallOrEqual: // Small than or Equal
                            crtCode = strCellObj + " <= " + strValue;
                            break;
                        case Enum_Comparison_Value.IsText: // Text
                            crtCode = "WorksheetFunction.IsText(" + strCellObj + ")";
                            break;
                        case Enum_Comparison_Value.BeginsWith: // Begins With
                            crtCode = strCellObj + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotBeginWith: // Does not Begin With
                            crtCode = "Not " + strCellObj + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.EndsWith: // Ends With
                            crtCode = strCellObj + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.DoesNotEndWith: // Does not End With
                            crtCode = "Not " + strCellObj + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.Contains: // Contains
                            crtCode = strCellObj + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotContain: // Does not Contains
                            crtCode = "Not " + strCellObj + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                    }
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Blank: // Blank
                    // Only the Value case changes strCellObj, so here it is still iRow or iCol,
                    // and CountA counts the non-empty cells in that whole row or column of the
                    // range.
                    crtCode = "Application.WorksheetFunction.CountA(" + strCellObj + ") = 0";
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Odd: // Odd Number
                    // Position tests use the sheet row or column number, for example iRow.Row Mod
                    // 2 = 1 for odd rows.
                    crtCode = strCellObj + (bIsRow ? ".Row" : ".Column") + " Mod 2 = 1";
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Even: // Even Number
                    crtCode = strCellObj + (bIsRow ? ".Row" : ".Column") + " Mod 2 = 0";
                    break;
                case Enum_Criteria_Item_RowsAndColumns.nth: // Input Number
                    crtValue = criteria.CrtNth;
                    // A blank or non-numeric input falls back to 3. That 3 is stored back on the
                    // criteria object, so later reads of CrtNth see it too.
                    if (crtValue.Trim() == "" || !StringUtils.IsNumeric(crtValue)) {
                        crtValue = "3";
                        criteria.CrtNth = crtValue;
                    }
                    if (bIsRow) {
                        crtCode = "iRow.Row Mod " + crtValue + " = 0";
                    } else {
                        crtCode = "iCol.Column Mod " + crtValue + " = 0";
                    }
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Hidden: // Hidden
                    // Hidden and Visible look only at the height of a row or the width of a
                    // column.
                    crtCode = bIsRow ? "iRow.RowHeight = 0" : "iCol.ColumnWidth = 0";
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Visible: // Visible
                    crtCode = bIsRow ? "iRow.RowHeight > 0" : "iCol.ColumnWidth > 0";
                    break;
            }
            return crtCode;
        }

        /// <summary>
        /// This wrapper and the next one fix bIsRow, so the row and column branches can each pass a
        /// builder with the usual two-argument shape.
        /// </summary>
        private static string MakeCrtCodeForRow(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            return MakeCrtCodeForRowAndColumn(criteria, ns, true);
        }

        private static string MakeCrtCodeForCol(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            return MakeCrtCodeForRowAndColumn(criteria, ns, false);
        }

        /// <summary>
        /// Builds the condition for the sheet loop, naming ws. Criteria that are not about the name
        /// return at once. The rest fall through to name comparisons, where CmpIndex is read as
        /// Enum_Comparison_Name.
        /// </summary>
        private static string MakeCrtCodeForSheet(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "ws.Name";
            string crtValue = criteria.CrtValue;
            switch ((Enum_Criteria_Item_Sheet)criteria.CrtIndex) {
                case Enum_Criteria_Item_Sheet.SheetByPosition: // position, compared as a number
                    // The position is compared as ws.Index against the value written bare, joined
                    // by the comparison text that GetComparisonName gives for CmpIndex.
                    return "ws.Index " + criteria.GetComparisonName((Enum_Comparison_Value)criteria.CmpIndex) + " " + crtValue;
                case Enum_Criteria_Item_Sheet.AllSheets: // every sheet: no test
                    return "";
                case Enum_Criteria_Item_Sheet.AllExceptActive:
                    return "ws.Name <> ActiveSheet.Name";
                case Enum_Criteria_Item_Sheet.EmptySheets:
                    // CountA over all cells is 0 only when no cell on the sheet has any content.
                    return "WorksheetFunction.CountA(ws.Cells) = 0";
                case Enum_Criteria_Item_Sheet.NonEmptySheets:
                    return "WorksheetFunction.CountA(ws.Cells) > 0";
            }
            // Names from the sheet picker ("Sheet1, Sheet3"): equal to one of them, or to none.
            if (crtValue.Contains(",") && (criteria.CmpIndex == (int)Enum_Comparison_Name.Equals || criteria.CmpIndex == (int)Enum_Comparison_Name.DoesNotEqual)) {
                // Each listed name is trimmed and quoted: Sheet1, Sheet3 with Equals gives Not
                // IsError(Application.Match(ws.Name, Array("Sheet1", "Sheet3"), 0)). Match returns
                // an error value when ws.Name is not in the array, so Does Not Equal, which leaves
                // out Not, picks the sheets outside the list.
                string strList = string.Join(", ", crtValue.Split(',').Select(x => StringUtils.PutQuote(x.Trim())));
                return (criteria.CmpIndex == (int)Enum_Comparison_Name.Equals ? "Not " : "") + "IsError(Application.Match(ws.Name, Array(" + strList + "), 0))";
            }
            // A single name, or any comparison other than Equals and Does Not Equal, uses the
            // patterns below. With such a comparison, a list is matched as one piece of text,
            // commas included.
            switch ((Enum_Comparison_Name)criteria.CmpIndex) {
                case Enum_Comparison_Name.Equals: // Equals
                    crtCode = crtPartial + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual: // Does not Equal
                    crtCode = crtPartial + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith: // Begins With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith: // Does not Begin With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith: // Ends With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith: // Does not End With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains: // Contains
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain: // Does not Contains
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return crtCode;
        }

        /// <summary>
        /// Builds the condition for the workbook loop, naming wb. The three scope criteria return
        /// at once, and all other criteria compare wb.Name.
        /// </summary>
        private static string MakeCrtCodeForWorkbook(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "wb.Name";
            string crtValue = criteria.CrtValue;
            switch ((Enum_Criteria_Item_WorkBook)criteria.CrtIndex) {
                case Enum_Criteria_Item_WorkBook.AllWorkbook: // every workbook: no test
                    return "";
                case Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook:
                    // ThisWorkbook is the workbook that holds the running macro, so this test
                    // skips it.
                    return "wb.Name <> ThisWorkbook.Name";
                case Enum_Criteria_Item_WorkBook.AllExceptActiveWorkbook:
                    return "wb.Name <> ActiveWorkbook.Name";
            }
            switch ((Enum_Comparison_Name)criteria.CmpIndex) {
                case Enum_Comparison_Name.Equals: // Equals
                    crtCode = crtPartial + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual: // Does not Equal
                    crtCode = crtPartial + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith: // Begins With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith: // Does not Begin With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith: // Ends With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith: // Does not End With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains: // Contains
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain: // Does not Contains
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return crtCode;
        }

        /// <summary>
        /// Builds the shape condition, either by name with the usual patterns or by type through a
        /// fixed list. Any other criterion gives an empty string, so the action is written with no
        /// If.
        /// </summary>
        private static string MakeCrtCodeForShape(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial;
            string crtValue = criteria.CrtValue;
            if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.Name) { // Name
                crtPartial = "shp.Name";
                switch ((Enum_Comparison_Name)criteria.CmpIndex) {
                    case Enum_Comparison_Name.Equals: // Equals
                        crtCode = crtPartial + " = " + StringUtils.PutQuote(crtValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEqual: // Does not Equal
                        crtCode = crtPartial + " <> " + StringUtils.PutQuote(crtValue);
                        break;
                    case Enum_Comparison_Name.BeginsWith: // Begins With
                        crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotBeginWith: // Does not Begin With
                        crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                        break;
                    case Enum_Comparison_Name.EndsWith: // Ends With
                        crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEndWith: // Does not End With
                        crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                        break;
                    case Enum_Comparison_Name.Contains: // Contains
                        crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotContain: // Does not Contains
                        crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                        break;
                }
            } else if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.Type) { // Type
                crtPartial = "shp.Type";
                // Maps each type choice to the name of the matching Office constant. A choice that
                // matches no case leaves crtValue as the typed text.
                switch ((Enum_Comparison_Type)criteria.CmpIndex) {
                    case Enum_Comparison_Type.AutoShape: // AutoShape
                        crtValue = "msoAutoShape";
                        break;
                    case Enum_Comparison_Type.Callout: // Callout
                        crtValue = "msoCallout";
                        break;
                    case Enum_Comparison_Type.Canvas: // Canvas
                        crtValue = "msoCanvas";
                        break;
                    case Enum_Comparison_Type.Chart: // Chart
                        crtValue = "msoChart";
                        break;
                    case Enum_Comparison_Type.Comment: // Comment
                        crtValue = "msoComment";
                        break;
                    case Enum_Comparison_Type.ContentOfficeAddin: // Content Office Add-in
                        crtValue = "msoContentApp";
                        break;
                    case Enum_Comparison_Type.Diagram: // Diagram
                        crtValue = "msoDiagram";
                        break;
                    case Enum_Comparison_Type.EmbeddedOLEobject: // Embedded OLE Object
                        crtValue = "msoEmbeddedOLEObject";
                        break;
                    case Enum_Comparison_Type.FormControl: // Form Control
                        crtValue = "msoFormControl";
                        break;
                    case Enum_Comparison_Type.Freeform: // Freform
                        crtValue = "msoFreeform";
                        break;
                    case Enum_Comparison_Type.Graphic: // Graphic
                        crtValue = "msoGraphic";
                        break;
                    case Enum_Comparison_Type.Group: // Group
                        crtValue = "msoGroup";
                        break;
                    case Enum_Comparison_Type.SmartArtGraphic: // SmartArt Graphic
                        crtValue = "msoIgxGraphic";
                        break;
                    case Enum_Comparison_Type.Ink: // Ink
                        crtValue = "msoInk";
                        break;
                    case Enum_Comparison_Type.InkComment: // Ink Comment
                        crtValue = "msoInkComment";
                        break;
                    case Enum_Comparison_Type.Line: // Line
                        crtValue = "msoLine";
                        break;
                    case Enum_Comparison_Type.LinkedGraphic: // Linked Graphic
                        crtValue = "msoLinkedGraphic";
                        break;
                    case Enum_Comparison_Type.LinkedOLEobject: // Linked OLE Object
                        crtValue = "msoLinkedOLEObject";
                        break;
                    case Enum_Comparison_Type.LinkedPicture: // Linked Picture
                        crtValue = "msoLinkedPicture";
                        break;
                    case Enum_Comparison_Type.Media: // Media
                        crtValue = "msoMedia";
                        break;
                    case Enum_Comparison_Type.OLEControlObject: // OLE Control Object
                        crtValue = "msoOLEControlObject";
                        break;
                    case Enum_Comparison_Type.Picture: // Picture
                        crtValue = "msoPicture";
                        break;
                    case Enum_Comparison_Type.Placeholder: // Placeholder
                        crtValue = "msoPlaceholder";
                        break;
                    case Enum_Comparison_Type.ScriptAnchor: // Script Anchor
                        crtValue = "msoScriptAnchor";
                        break;
                    case Enum_Comparison_Type.MixedShapeType: // Mixed Shape Type
                        crtValue = "msoShapeTypeMixed";
                        break;
                    case Enum_Comparison_Type.Table: // Table
                        crtValue = "msoTable";
                        break;
                    case Enum_Comparison_Type.TextBox: // Text Box
                        crtValue = "msoTextBox";
                        break;
                    case Enum_Comparison_Type.TextEffect: // Text Effect
                        crtValue = "msoTextEffect";
                        break;
                    case Enum_Comparison_Type.WebVideo: // Web Video
                        crtValue = "msoWebVideo";
                        break;
                }
                // The type test is always an equality, for example shp.Type = msoPicture.
                crtCode = crtPartial + " = " + crtValue;
            }
            return crtCode;
        }

        /// <summary>
        /// Chart condition on cht.Name. There is no switch on the criterion item, so CrtIndex is
        /// not read here.
        /// </summary>
        private static string MakeCrtCodeForChart(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "cht.Name";
            string crtValue = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex) {
                case Enum_Comparison_Name.Equals: // Equals
                    crtCode = crtPartial + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual: // Does not Equal
                    crtCode = crtPartial + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith: // Begins With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith: // Does not Begin With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith: // Ends With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith: // Does not End With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains: // Contains
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain: // Does not Contains
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return crtCode;
        }

        /// <summary>
        /// Pivot table condition on pvt.Name, built with the same name patterns as the chart
        /// condition.
        /// </summary>
        private static string MakeCrtCodeForPivotTable(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "pvt.Name";
            string crtValue = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex) {
                case Enum_Comparison_Name.Equals: // Equals
                    crtCode = crtPartial + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual: // Does not Equal
                    crtCode = crtPartial + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith: // Begins With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith: // Does not Begin With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith: // Ends With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith: // Does not End With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains: // Contains
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain: // Does not Contains
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return crtCode;
        }

        /// <summary>
        /// Table condition on tbl.Name, built with the same name patterns.
        /// </summary>
        private static string MakeCrtCodeForTable(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "tbl.Name";
            string crtValue = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex) {
                case Enum_Comparison_Name.Equals: // Equals
                    crtCode = crtPartial + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual: // Does not Equal
                    crtCode = crtPartial + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith: // Begins With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith: // Does not Begin With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith: // Ends With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith: // Does not End With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains: // Contains
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain: // Does not Contains
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return crtCode;
        }

        /// <summary>
        /// Number condition on n. The value is written bare, for example n &gt;= 5, so it has to
        /// read as a number in VBA. Comparison indexes outside these six cases give an empty
        /// string, meaning no test.
        /// </summary>
        private static string MakeCrtCodeForNumber(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "n";
            string crtValue = criteria.CrtValue;
            switch ((Enum_Comparison_Value)criteria.CmpIndex) {
                case Enum_Comparison_Value.Equals: // Equals
                    crtCode = crtPartial + " = " + crtValue;
                    break;
                case Enum_Comparison_Value.DoesNotEqual: // Does not Equal
                    crtCode = crtPartial + " <> " + crtValue;
                    break;
                case Enum_Comparison_Value.Large: // Large than
                    crtCode = crtPartial + " > " + crtValue;
                    break;
                case Enum_Comparison_Value.LargeOrEqual: // Large than or Equal
                    crtCode = crtPartial + " >= " + crtValue;
                    break;
                case Enum_Comparison_Value.Small: // Small than
                    crtCode = crtPartial + " < " + crtValue;
                    break;
                case Enum_Comparison_Value.SmallOrEqual: // Small than or Equal
                    crtCode = crtPartial + " <= " + crtValue;
                    break;
            }
            return crtCode;
        }

        /// <summary>
        /// Array item condition on MyArray(x). It has the same cases as the cell value test.
        /// </summary>
        private static string MakeCrtCodeForArrayItem(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "MyArray(x)";
            string crtValue = criteria.CrtValue;
            // Quoting follows the same rule as the array action writer: bare if numeric, quoted
            // otherwise.
            string strValue = StringUtils.IsNumeric(crtValue) ? crtValue : StringUtils.PutQuote(crtValue);
            switch ((Enum_Comparison_Value)criteria.CmpIndex) {
                case Enum_Comparison_Value.Equals: // Equals
                    crtCode = crtPartial + " = " + strValue;
                    break;
                case Enum_Comparison_Value.DoesNotEqual: // Does not Equal
                    crtCode = crtPartial + " <> " + strValue;
                    break;
                case Enum_Comparison_Value.Large: // Large than
                    crtCode = crtPartial + " > " + strValue;
                    break;
                case Enum_Comparison_Value.LargeOrEqual: // Large than or Equal
                    crtCode = crtPartial + " >= " + strValue;
                    break;
                case Enum_Comparison_Value.Small: // Small than
                    crtCode = crtPartial + " < " + strValue;
                    break;
                case Enum_Comparison_Value.SmallOrEqual: // Small than or Equal
                    crtCode = crtPartial + " <= " + strValue;
                    break;
                case Enum_Comparison_Value.IsText: // Text
                    crtCode = "WorksheetFunction.IsText(" + crtPartial + ")";
                    break;
                case Enum_Comparison_Value.BeginsWith: // Begins With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Value.DoesNotBeginWith: // Does not Begin With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Value.EndsWith: // Ends With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Value.DoesNotEndWith: // Does not End With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Value.Contains: // Contains
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Value.DoesNotContain: // Does not Contains
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return crtCode;
        }


        /// <summary>
        /// Named range condition on nm.Name. For a sheet-level name, Name starts with the sheet
        /// part, so a Begins With test sees that part first.
        /// </summary>
        private static string MakeCrtCodeForNamedRange(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "nm.Name";
            string crtValue = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex) {
                case Enum_Comparison_Name.Equals: // Equals
                    crtCode = crtPartial + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual: // Does not Equal
                    crtCode = crtPartial + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith: // Begins With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith: // Does not Begin With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith: // Ends With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith: // Does not End With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains: // Contains
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain: // Does not Contains
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return crtCode;
        }

        /// <summary>
        /// External link condition on ar(i), the full link path, so Contains can match any part of
        /// the path.
        /// </summary>
        private static string MakeCrtCodeForExternalLink(AutoMacro.UserCtrl.LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string crtCode = "";
            string crtPartial = "ar(i)";
            string crtValue = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex) {
                case Enum_Comparison_Name.Equals: // Equals
                    crtCode = crtPartial + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual: // Does not Equal
                    crtCode = crtPartial + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith: // Begins With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith: // Does not Begin With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith: // Ends With
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith: // Does not End With
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains: // Contains
                    crtCode = crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain: // Does not Contains
                    crtCode = "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return crtCode;
        }

        /// <summary>A name compared as the Enum_Comparison_Name lists it.</summary>
        private static string MakeNameComparison(string crtPartial, int nCmpIndex, string crtValue) {
            // Returns the pattern text straight away. A CmpIndex outside the eight cases returns
            // an empty string, which GenerateCrtCode treats as no test.
            switch ((Enum_Comparison_Name)nCmpIndex) {
                case Enum_Comparison_Name.Equals: return crtPartial + " = " + StringUtils.PutQuote(crtValue);
                case Enum_Comparison_Name.DoesNotEqual: return crtPartial + " <> " + StringUtils.PutQuote(crtValue);
                case Enum_Comparison_Name.BeginsWith: return crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                case Enum_Comparison_Name.DoesNotBeginWith: return "Not " + crtPartial + " Like " + StringUtils.PutQuote(crtValue + "*");
                case Enum_Comparison_Name.EndsWith: return crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                case Enum_Comparison_Name.DoesNotEndWith: return "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue);
                case Enum_Comparison_Name.Contains: return crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                case Enum_Comparison_Name.DoesNotContain: return "Not " + crtPartial + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
            }
            return "";
        }

        /// <summary>
        /// Appends the action at ns. When "Define criterias" is checked and the condition text is
        /// not empty, the action is wrapped in If ... Then and End If and written 4 deeper. The
        /// method returns true when strCode changed; it returns false, for example, for a disabled
        /// action with no criterion.
        /// </summary>
        private static bool GenerateCrtCode(string strCrtCode, LoopThrough through, AutoMacro.UserCtrl.LoopAction action, int ns, DelegateAddCodeForAction AddCodeForAction) {
            // A copy of the buffer taken before writing, so the return value can tell whether
            // anything was appended.
            string strOldCode = strCode;
            if (!through.ChkDefineCriteriaChecked || strCrtCode == "") { // if "Define criterias" is not checked, or the criteria picks every item
                AddCodeForAction.Invoke(action, ns);
            } else { // if "Define criterias" is checked
                strCode = strCode.AddCode("If " + strCrtCode + " Then", ns);
                AddCodeForAction.Invoke(action, ns + 4);
                strCode = strCode.AddCode("End If", ns);
            }
            return strCode != strOldCode;
        }
    }
}
