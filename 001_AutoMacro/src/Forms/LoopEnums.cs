namespace AutoMacro.Forms
{
    // The loop builder's lists. Combo-box indexes are cast straight to these enums (FrmLoops,
    // LoopAction, LoopCriteria, CsLoopBuilder, Connect.IsNeedToPopulate), so every enum runs from 0
    // without gaps in display order, and a member's position is its meaning. Do not reorder.

    /// <summary>
    /// What the loop walks over; the value is the index of FrmLoops.cbxLoops (0 = Cells).
    /// </summary>
    public enum Enum_Loops
    {
        Cells,
        Rows,
        Columns,
        Sheets,
        Workbooks,
        Charts,
        PivotTables,
        Tables,
        NamedRanges,
        Shapes,
        Numbers,
        ArrayItems,
        ExternalLinks
    }

    /// <summary>
    /// Actions on each cell. The _Loop deletes walk the range backwards by row or column number
    /// instead of For Each.
    /// </summary>
    public enum Enum_Actions_Cell
    {
        Clear,
        ClearContents,
        Highlight,
        Value,
        ValueOffset,
        Formula,
        FormulaOffset,
        FormulaR1C1,
        FormulaR1C1Offset,
        RowInsert,
        RowDelete,
        RowDelete_Loop,
        RowHide,
        RowUnhide,
        ColumnInsert,
        ColumnDelete,
        ColumnDelete_Loop,
        ColumnHide,
        ColumnUnhide,
        RunMacro
    }

    public enum Enum_Actions_Row
    {
        DoNothing,
        Delete,
        Insert,
        Hide,
        Unhide,
        Clear,
        Highlight,
        AutoFit,
        Resize
    }

    public enum Enum_Actions_Column
    {
        Delete,
        Insert,
        Hide,
        Unhide,
        Clear,
        AutoFit
    }

    public enum Enum_Actions_Sheet
    {
        Delete,
        Move,
        Copy,
        Hide,
        Unhide,
        VeryHidden,
        Rename,
        Protect,
        Unprotect,
        SaveAsPDF,
        SaveAsPDFandEmail,
        SaveAsOwnXLSX,
        SaveASOwnXLSXEmail,
        FreezePanes,
        UnFreezePanes,
        Activate,
        RunMacro
    }

    public enum Enum_Actions_Workbook
    {
        Save,
        SaveAndEmail,
        SaveAsPDF,
        SaveAsPDFandEmail,
        MergeSheetsToThisWorkbook,
        MergeSheetsToActiveWorkbook,
        CloseWithSaving,
        CloseWithoutSaving,
        RunMacro
    }

    /// <summary>
    /// The action list of Shapes, Charts and Tables (what CsLoopBuilder writes).
    /// </summary>
    public enum Enum_Actions_Object
    {
        Delete,
        Rename,
        Show,
        Hide,
        Select,
        RunMacro
    }

    /// <summary>
    /// The Shapes actions as the "lp-shapes-…" ids and Connect.IsNeedToPopulate name them. The
    /// Shapes combo lists Enum_Actions_Object, so each member has the value of its namesake there.
    /// CopyAndPaste has no entry in that list: a value past its end, which selects no action.
    /// </summary>
    public enum Enum_Actions_Shape
    {
        Delete = Enum_Actions_Object.Delete,
        Rename = Enum_Actions_Object.Rename,
        Show = Enum_Actions_Object.Show,
        Hide = Enum_Actions_Object.Hide,
        Select = Enum_Actions_Object.Select,
        RunMacro = Enum_Actions_Object.RunMacro,
        CopyAndPaste
    }

    public enum Enum_Actions_PivotTable
    {
        Delete,
        Rename,
        Show,
        Hide,
        Select,
        Refresh,
        RunMacro
    }

    public enum Enum_Actions_NamedRanges
    {
        Delete,
        DeleteError,
        SetCellValue,
        RunMacro
    }

    public enum Enum_Actions_ExternalLinks
    {
        BreakLink,
        FindAndReplace,
        RunMacro
    }

    /// <summary>
    /// Count is 1 (CsLoopBuilder declares the counter for ActIndex 1).
    /// </summary>
    public enum Enum_Actions_Number
    {
        DoNothing,
        Count,
        RunMacro
    }

    public enum Enum_Actions_ArrayItem
    {
        SetValue,
        RunMacro
    }

    public enum Enum_Criteria_Item_Cell
    {
        Value,
        Odd,
        Even,
        nth,
        Hidden,
        Visible,
        Comment,
        Number,
        Date,
        Text,
        Style,
        Errors,
        Dups,
        PositiveNumber,
        NegativeNumber,
        MisspelledWords
    }

    /// <summary>
    /// One list for Rows and for Columns.
    /// </summary>
    public enum Enum_Criteria_Item_RowsAndColumns
    {
        Value,
        Blank,
        Odd,
        Even,
        nth,
        Hidden,
        Visible
    }

    public enum Enum_Criteria_Item_Sheet
    {
        SheetByName,
        SheetByPosition,
        AllSheets,
        AllExceptActive,
        EmptySheets,
        NonEmptySheets
    }

    public enum Enum_Criteria_Item_WorkBook
    {
        Name,
        AllWorkbook,
        AllExceptThisWorkbook,
        AllExceptActiveWorkbook
    }

    /// <summary>
    /// Shapes list the first three; Charts, PivotTables and Tables list Name and
    /// AllOnActiveSheet. AllInWorkbook is never listed: FrmLoops takes it as AllOnActiveSheet
    /// over all sheets.
    /// </summary>
    public enum Enum_Criteria_Item_Shape
    {
        Name,
        Type,
        AllOnActiveSheet,
        AllInWorkbook
    }

    /// <summary>
    /// The single criteria of Numbers and ArrayItems (Value), NamedRanges (Name) and ExternalLinks
    /// (Link).
    /// </summary>
    public enum Enum_Criteria_Item
    {
        Value,
        ValueOffsetCol,
        Name,
        Type,
        Link
    }
}
