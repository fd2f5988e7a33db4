namespace AutoMacro.Utils
{
    /// <summary>
    /// Tooltip texts of the builders' options.
    /// </summary>
    public static class TooltipUtils
    {
        // Common buttons
        public const string Tooltip_Insert = "Insert the code at the cursor in the active code window.";
        /// <summary>
        /// These are const, so their text is compiled into every assembly that uses them. Other
        /// assemblies see a change only after they are rebuilt.
        /// </summary>
        public const string Tooltip_Copy = "Copy the code to the clipboard.";
        public const string Tooltip_InsertAsMacro = "Insert the code as a new macro, optionally with a button that runs it.";

        // Array / Collection / Dictionary builder
        public const string Tooltip_ArrayBuilder_DeclareType = "How the variable is declared: a fixed size, or a size set at run time.";
        /// <summary>
        /// Reset replaces the text with the range currently selected in Excel.
        /// </summary>
        public const string Tooltip_ArrayBuilder_Range = "The worksheet range to read, e.g. A1:B5. Reset takes the range selected in Excel.";
        /// <summary>
        /// Read when the macro runs. Later changes to the sheet are picked up.
        /// </summary>
        public const string Tooltip_ArrayBuilder_ReadExcelRange = "The code reads the values of the range when the macro runs.";
        /// <summary>
        /// Read once, when the code is built. The generated code no longer depends on the sheet.
        /// </summary>
        public const string Tooltip_ArrayBuilder_ReadExcelRangeAndHardcodeValues = "The values in the range now are written into the code as literals.";
        /// <summary>
        /// Used when the variable is only declared and sized from the bounds.
        /// </summary>
        public const string Tooltip_ArrayBuilder_DoNotPopulate = "Only declare the variable; set its size with the bounds below.";

        // Procedure builder
        public const string Tooltip_ProcedureBuilder_Name = "The name of the procedure: letters, digits and underscores, starting with a letter.";
        public const string Tooltip_ProcedureBuilder_Description = "A comment written above the procedure to say what it does.";
        public const string Tooltip_ProcedureBuilder_SubOrFunc = "A Sub performs actions; a Function also returns a value.";
        public const string Tooltip_ProcedureBuilder_HiddenPrivateSub = "Declare it Private so it does not appear in the Macros list.";
        public const string Tooltip_ProcedureBuilder_DisableScrUpdating = "Turn off screen updating while the macro runs, which makes it faster.";
        /// <summary>
        /// Calculation is restored to automatic when the macro ends, not to its previous mode.
        /// </summary>
        public const string Tooltip_ProcedureBuilder_DisableAutoCalc = "Set calculation to manual while the macro runs, and back to automatic at the end.";
        public const string Tooltip_ProcedureBuilder_DisableAlerts = "Suppress Excel's prompts and warnings while the macro runs.";
        public const string Tooltip_ProcedureBuilder_DisplayMsgBox = "Show a message box with this text when the macro has finished.";
        public const string Tooltip_ProcedureBuilder_DisableEvents = "Turn off events so the macro does not trigger other event macros.";
        public const string Tooltip_ProcedureBuilder_ErrorHandling = "What the procedure does when a run-time error occurs.";
        /// <summary>
        /// One tooltip for each error-handling choice offered under
        /// Tooltip_ProcedureBuilder_ErrorHandling. Default means no On Error line is added.
        /// </summary>
        public const string Tooltip_ProcedureBuilder_Default = "No error handling: VBA stops and shows the error.";
        public const string Tooltip_ProcedureBuilder_OnErrorResumeNext = "On Error Resume Next: skip the failing line and go on.";
        /// <summary>
        /// The two GoTo choices differ only in their target: a handler that reports the error, or
        /// the procedure's end, which leaves silently.
        /// </summary>
        public const string Tooltip_ProcedureBuilder_OnErrorGotoErrorHandle = "On Error GoTo: jump to an error handler that reports the error.";
        public const string Tooltip_ProcedureBuilder_OnErrorGotoEnd = "On Error GoTo: jump to the end of the procedure and leave quietly.";
    }
}
