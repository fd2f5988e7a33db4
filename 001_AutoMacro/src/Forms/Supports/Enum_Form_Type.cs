namespace AutoMacro.Forms.Supports
{
    /// <summary>
    /// The builder that handed its code to FrmCustomProc ("Insert as Macro").
    /// </summary>
    public enum Enum_Form_Type
    {
        FrmLoops,
        FrmCopyPasteBuilder,
        FrmFileDialogBoxBuilder,
        FrmFileProcessWizard,
        FrmSelectBoxBuilder
    }
}
