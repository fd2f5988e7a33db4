namespace AutoMacro.Utils
{
    /// <summary>
    /// The look of a generated VBA user form: the desktop Office look or the lighter Excel Online look.
    /// </summary>
    public enum UserFormUIStyle
    {
        ExcelOfficeUI,
        ExcelOnlineUI
    }
}
