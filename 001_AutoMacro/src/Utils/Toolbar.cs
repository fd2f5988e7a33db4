namespace AutoMacro.Utils
{
    /// <summary>The add-in's toolbars, as their positions are stored.</summary>
    public enum Toolbar
    {
        CodeLibraryBasic_Beginner,
        CodeLibraryBasic_Developer,
        CodeBuilders,
        Tools,
        CustomCode,
        ClipboardHistory,
        Loops,
        Github
    }
}
