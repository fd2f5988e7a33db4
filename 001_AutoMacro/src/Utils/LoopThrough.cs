namespace AutoMacro.Utils
{
    /// <summary>
    /// What FrmLoops' "Loop through" group holds, as CsLoopBuilder.GenerateCode reads it.
    /// </summary>
    public class LoopThrough
    {
        /// <summary>The loop kind, an Enum_Loops value (0 = Cells).</summary>
        public int CbxLoopsSelectedIndex { get; set; }

        /// <summary>
        /// 0 = the active sheet, 1 = every worksheet, higher = the sheet named CbxSheetText. For
        /// named ranges: 0 = names of a sheet, 1 = names of the workbook, 2 = all names.
        /// </summary>
        public int CbxSheetSelectedIndex { get; set; }

        public string CbxSheetText { get; set; } = "";

        /// <summary>The start cell, or the whole range ("A1:D20").</summary>
        public string TxtRangeText { get; set; } = "";

        /// <summary>Where the range ends: one of the Last_… resource texts, or anything else for "as typed".</summary>
        public string CbxEndCellText { get; set; } = "";

        /// <summary>With criteria each action is wrapped in If … End If.</summary>
        public bool ChkDefineCriteriaChecked { get; set; }

        public string TxtStartNumberText { get; set; } = "";
        public string TxtEndNumberText { get; set; } = "";
        public string TxtStepText { get; set; } = "";
    }
}
