/*
 * Checks the loop builder: it is opened from the Loops button or from preset toolbar buttons in a
 * hosted workbook, or created on its own, and its loop type, action and criteria controls are set
 * as a user would set them. The result is compared as GeneratedCode, or as module text after
 * insertion, with CRLF turned into "\n" so the expected VBA can be written with single line
 * breaks. The helpers set the loop type before the action and turn a rule's checkbox on before
 * filling that rule. The last test checks how preset id segments are read as enum members.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoMacro.Forms;
using AutoMacro.RibbonMenus;
using AutoMacro.UserCtrl;
using Microsoft.Office.Core;
using Xunit;

/// <summary>
/// The loop builder (FrmLoops, CsLoopBuilder) started from its button and from the preset "lp-"
/// buttons of the Loops toolbar in the VBE stand-in, and the reading of those ids.
/// </summary>
[Collection("Host")]
public class LoopBuilderTests
{
    /// <summary>A workbook folder: sheets Data (A1:A3 filled) and Home.</summary>
    static string Workbook() => HostFixture.Workbook("Data=1\n2\n3\n", "Home=\n");

    /// <summary>
    /// Single throws unless exactly one toolbar control carries the id as its Tag; Execute acts as
    /// a click on it.
    /// </summary>
    static void Preset(HostFixture host, string strId)
    {
        host.Connect._toolbar7_Loops.Controls.Cast<CommandBarControl>().Single(c => c.Tag == strId).Execute();
    }

    static string Code(FrmLoops form)
    {
        // Line endings are normalised so expected strings can use "\n".
        return form.GeneratedCode.Replace("\r\n", "\n");
    }

    /// <summary>A builder of its own, set to a loop type with criteria defined or not.</summary>
    static FrmLoops Builder(Enum_Loops loop, int nAction, bool bCriteria)
    {
        // The form is never shown; its generated code can be read all the same.
        var form = new FrmLoops();
        // The action index belongs to the enum of the chosen loop type, so the loop type is set
        // first.
        HostFixture.Find<ComboBox>(form, "cbxLoops").SelectedIndex = (int)loop;
        HostFixture.Find<LoopAction>(form, "loopAction1").ActIndex = nAction;
        HostFixture.Find<CheckBox>(form, "chkDefineCriteria").Checked = bCriteria;
        return form;
    }

    static void SetRule(FrmLoops form, int nRule, int nCriteria, int nComparison = -1, string strValue = null)
    {
        // Rule N uses loopCriteriaN; every rule after the first is switched on by its chkCriteriaN
        // before its criterion is set.
        var criteria = HostFixture.Find<LoopCriteria>(form, "loopCriteria" + nRule);
        if (nRule > 1)
            HostFixture.Find<CheckBox>(form, "chkCriteria" + nRule).Checked = true;
        criteria.CrtIndex = nCriteria;
        // A negative comparison keeps the control's current operator, and a null value keeps the
        // current text.
        if (nComparison >= 0)
            HostFixture.Find<ComboBox>(criteria, "cbxComparison").SelectedIndex = nComparison;
        if (strValue != null)
            criteria.CrtValue = strValue;
    }

    [Fact]
    public void LoopsButton_RowsDeleteBlank_InsertsTheLoopAtTheCursor()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonLoops.Execute();
        FrmLoops form = host.Connect.dlgLoop;
        Assert.True(form.Visible);

        // Rows on sheet Data, deleting each row the Blank criterion picks; btnInsert2 writes the
        // code into the active module.
        HostFixture.Find<ComboBox>(form, "cbxLoops").SelectedIndex = (int)Enum_Loops.Rows;
        HostFixture.Find<ComboBox>(form, "cbxSheet").SelectedItem = "Data";
        HostFixture.Find<LoopAction>(form, "loopAction1").ActIndex = (int)Enum_Actions_Row.Delete;
        HostFixture.Find<CheckBox>(form, "chkDefineCriteria").Checked = true;
        SetRule(form, 1, (int)Enum_Criteria_Item_RowsAndColumns.Blank);
        HostFixture.Find<Button>(form, "btnInsert2").PerformClick();

        // The loop runs from the last row up (Step -1), so a deleted row does not shift the next
        // row to be checked; a row counts as blank when CountA is 0.
        Assert.Equal(
            "  Dim iRow As Range, ws As Worksheet, rng As Range, i As Long\n\n" +
            "  Set ws = Sheets(\"Data\")\n\n" +
            "  Set rng = ws.Range(\"A1\", ws.UsedRange.SpecialCells(xlCellTypeLastCell))\n" +
            "  For i = rng.Rows.Count To 1 Step -1\n" +
            "      Set iRow = rng.Rows(i)\n" +
            "      If Application.WorksheetFunction.CountA(iRow) = 0 Then\n" +
            "          iRow.EntireRow.Delete\n" +
            "      End If\n" +
            "  Next i",
            host.Code.Replace("\r\n", "\n").TrimEnd());
        // Inserting hides the builder.
        Assert.False(form.Visible);
    }

    [Fact]
    public void PresetWithoutInput_GoesStraightToInsertAsMacro()
    {
        using var host = HostFixture.Start(Workbook());
        // A preset that needs no choices skips the builder and fills the Insert as Macro dialog
        // with its button name, macro name and code.
        Preset(host, "lp-sheets-unhide-allsheets");

        Assert.False(host.Connect.dlgLoop.Visible);
        FrmCustomProc dlg = host.Connect.dlgCustomProc;
        Assert.Equal("Unhide - All Sheets", HostFixture.Find<TextBox>(dlg, "txtButtonName").Text);
        Assert.Equal("UnhideAllSheets", HostFixture.Find<TextBox>(dlg, "txtMacroName").Text);
        Assert.Contains("  For Each ws In Worksheets\n      ws.Visible = True\n  Next ws", dlg.Code.Replace("\r\n", "\n"));
    }

    [Fact]
    public void SelectOncePreset_AsksForSheets_AndLoopsOverThoseTicked()
    {
        using var host = HostFixture.Start(Workbook());
        // The select-once preset asks for sheets first; the ticked names end up in an Array tested
        // with Application.Match.
        HostFixture.WithDialogs(() => Preset(host, "lp-sheets-hide-selectonce"), f =>
        {
            var sheets = HostFixture.Find<CheckedListBox>(f, "clbSheets");
            sheets.SetItemChecked(sheets.Items.IndexOf("Data"), true);
            sheets.SetItemChecked(sheets.Items.IndexOf("Home"), true);
            HostFixture.Find<Button>(f, "btnOK").PerformClick();
        });

        FrmLoops form = host.Connect.dlgLoop;
        Assert.True(form.Visible);
        Assert.Contains(
            "  For Each ws In Worksheets\n" +
            "      If Not IsError(Application.Match(ws.Name, Array(\"Data\", \"Home\"), 0)) Then\n" +
            "          ws.Visible = False\n",
            Code(form));
    }

    /// <summary>
    /// Each row gives a loop type, an action index in that type's enum, a criterion index (-1 means
    /// no criteria) and a fragment the generated code must contain; the Cells row loops rows
    /// bottom-up and leaves the column loop once its row is deleted.
    /// </summary>
    [Theory]
    [InlineData(Enum_Loops.Columns, (int)Enum_Actions_Column.Hide, (int)Enum_Criteria_Item_RowsAndColumns.Hidden,
        "      Set iCol = rng.Columns(i)\n      If iCol.ColumnWidth = 0 Then\n          iCol.EntireColumn.Hidden = True\n")]
    [InlineData(Enum_Loops.Cells, (int)Enum_Actions_Cell.RowDelete_Loop, (int)Enum_Criteria_Item_Cell.Errors,
        "  For i = nLastRow To nStartRow Step -1\n      For j = nStartCol To nLastCol\n          Set Cell = ws.Cells(i, j)\n" +
        "          If WorksheetFunction.IsError(Cell.Value) Then\n              Cell.EntireRow.Delete\n              Exit For\n")]
    [InlineData(Enum_Loops.Workbooks, (int)Enum_Actions_Workbook.Save, (int)Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook,
        "  For Each wb In Workbooks\n      If wb.Name <> ThisWorkbook.Name Then\n          wb.Save\n")]
    [InlineData(Enum_Loops.Charts, (int)Enum_Actions_Object.Delete, 1,
        "  For Each cht In ws.ChartObjects\n      cht.Delete\n  Next cht")]
    [InlineData(Enum_Loops.Sheets, (int)Enum_Actions_Sheet.FreezePanes, -1,
        "  For Each ws In Worksheets\n      ws.Activate\n      With ActiveWindow\n")]
    [InlineData(Enum_Loops.PivotTables, (int)Enum_Actions_PivotTable.Refresh, -1,
        "  For Each pvt In ws.PivotTables\n      pvt.RefreshTable\n  Next pvt")]
    [InlineData(Enum_Loops.NamedRanges, (int)Enum_Actions_NamedRanges.DeleteError, -1,
        "          If TypeOf nm.Parent Is Worksheet Then\n              If InStr(nm.Value, \"#REF!\") > 0 Then\n                  nm.Delete\n")]
    public void GeneratedLoop_OfEachKind(Enum_Loops loop, int nAction, int nCriteria, string strExpected)
    {
        // The criteria checkbox is ticked only when a criterion is given.
        using (FrmLoops form = Builder(loop, nAction, nCriteria >= 0))
        {
            if (nCriteria >= 0)
                SetRule(form, 1, nCriteria);
            Assert.Contains(strExpected, Code(form));
        }
    }

    [Fact]
    public void CellsOnEveryWorksheet_EndAtTheLastColumnOfThatSheet()
    {
        using (FrmLoops form = Builder(Enum_Loops.Cells, (int)Enum_Actions_Cell.ClearContents, false))
        {
            // Index 1 of the sheet list makes the code loop over every worksheet.
            HostFixture.Find<ComboBox>(form, "cbxSheet").SelectedIndex = 1;
            HostFixture.Find<TextBox>(form, "txtRange").Text = "B2";
            HostFixture.Find<ComboBox>(form, "cbxEndCell").SelectedItem = AutoMacro.Properties.Resources.Last_Column_in_Start_Cell_Row;

            // The last column is found for each sheet from XFD in the start row (row 2 for B2),
            // and its letter is taken from the address: column 5 gives "$E$1", which splits on "$"
            // into "", "E", "1", so item 1 is "E".
            Assert.Contains(
                "  For Each ws In Worksheets\n" +
                "      Dim nLastCol As Long: nLastCol = ws.Range(\"XFD2\").End(xlToLeft).Column\n" +
                "      Dim colLetter as String\n" +
                "      colLetter = Split(ws.Cells(1, nLastCol).Address, \"$\")(1)\n" +
                "      For Each Cell In ws.Range(\"B2:\" & colLetter & \"2\")\n",
                Code(form));
        }
    }

    [Fact]
    public void SheetPosition_KeepsItsValueWhateverTheOperator()
    {
        using (FrmLoops form = Builder(Enum_Loops.Sheets, (int)Enum_Actions_Sheet.Hide, true))
        {
            // Visible reads false on controls of a form that is not shown, so the form is shown
            // before the value box is checked.
            form.Show();
            // Comparison index 2 gives ">" and the value 3 is kept as typed.
            SetRule(form, 1, (int)Enum_Criteria_Item_Sheet.SheetByPosition, 2, "3");

            Assert.True(HostFixture.Find<TextBox>(HostFixture.Find<LoopCriteria>(form, "loopCriteria1"), "txtValue").Visible);
            Assert.Contains("      If ws.Index > 3 Then\n          ws.Visible = False\n", Code(form));
        }
    }

    [Fact]
    public void RulesWithoutOwnActions_JoinWithAnd()
    {
        using (FrmLoops form = Builder(Enum_Loops.Cells, (int)Enum_Actions_Cell.ClearContents, true))
        {
            // Rules that share the one action are joined with And in a single If, each wrapped in
            // brackets.
            SetRule(form, 1, (int)Enum_Criteria_Item_Cell.Number);
            SetRule(form, 2, (int)Enum_Criteria_Item_Cell.Value, 2, "5");
            SetRule(form, 3, (int)Enum_Criteria_Item_Cell.Odd);

            Assert.Contains(
                "      If (IsNumeric(Cell.Value) = True) And (Cell.Value > 5) And (Cell.Row Mod 2 = 1) Then\n" +
                "          Cell.ClearContents\n" +
                "      End If\n" +
                "  Next Cell",
                Code(form));
        }
    }

    [Fact]
    public void RulesWithOwnActions_EachCountsInOneLoop()
    {
        using (FrmLoops form = Builder(Enum_Loops.Numbers, (int)Enum_Actions_Number.Count, true))
        {
            // With chkMatchAction each rule gets its own action; rule 2's action is set on
            // loopAction2.
            HostFixture.Find<CheckBox>(form, "chkMatchAction").Checked = true;
            // Comparison 4 gives "<" and 2 gives ">"; each rule gets its own counter, set to 0
            // before the single loop and raised inside its own If.
            SetRule(form, 1, 0, 4, "3");
            SetRule(form, 2, 0, 2, "7");
            HostFixture.Find<LoopAction>(form, "loopAction2").ActIndex = (int)Enum_Actions_Number.Count;

            Assert.Equal(
                "  Dim n As Long, m1 As Long, m2 As Long\n\n" +
                "  m1 = 0\n" +
                "  m2 = 0\n" +
                "  \n" +
                "  For n = 1 To 10\n" +
                "      If n < 3 Then\n" +
                "          m1 = m1 + 1\n" +
                "      End If\n" +
                "      If n > 7 Then\n" +
                "          m2 = m2 + 1\n" +
                "      End If\n" +
                "  Next n\n",
                Code(form));
        }
    }

    [Fact]
    public void PresetIdWithoutCriteria_OpensTheBuilderOnItsLoopAndAction()
    {
        using var host = HostFixture.Start(Workbook());
        // An id with no criteria segment opens the builder on the loop type and action its
        // segments name.
        host.Connect.OpenLoopsOrCustomProc("lp-sheets-hide");

        FrmLoops form = host.Connect.dlgLoop;
        Assert.True(form.Visible);
        Assert.Equal((int)Enum_Loops.Sheets, HostFixture.Find<ComboBox>(form, "cbxLoops").SelectedIndex);
        Assert.Equal((int)Enum_Actions_Sheet.Hide, HostFixture.Find<LoopAction>(form, "loopAction1").ActIndex);
        Assert.Contains("  For Each ws In Worksheets\n      ws.Visible = False\n  Next ws", Code(form));
    }

    [Fact]
    public void IdSegments_NameTheirMembers_DefinedAndSelectOnceTheFirst()
    {
        // Segments are lower-case member names; "defined" reads as the Value criterion and
        // "selectonce" as SheetByName.
        Assert.Equal(Enum_Loops.ExternalLinks, "externallinks".GetEnumLoopFromString());
        Assert.Equal(Enum_Actions_Cell.RowDelete_Loop, "rowdelete_loop".GetEnumActionCellFromString());
        Assert.Equal(Enum_Criteria_Item_Cell.Value, "defined".GetEnumCriteriaCellFromString());
        Assert.Equal(Enum_Criteria_Item_Sheet.SheetByName, "selectonce".GetEnumCriteriaSheetFromString());
        // Connect reads Shapes ids as Enum_Actions_Shape; the Shapes list is Enum_Actions_Object.
        Assert.Equal((int)Enum_Actions_Object.Hide, (int)"hide".GetEnumActionShapeFromString());
    }
}
