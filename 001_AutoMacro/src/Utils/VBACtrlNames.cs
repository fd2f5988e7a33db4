namespace AutoMacro.Utils
{
    /// <summary>
    /// The MSForms type names of the controls a generated VBA user form can hold.
    /// </summary>
    public static class VBACtrlNames
    {
        public const string Label = "Label";
        public const string TextBox = "TextBox";
        public const string ComboBox = "ComboBox";
        public const string ListBox = "ListBox";
        public const string CheckBox = "CheckBox";
        public const string OptionButton = "OptionButton";
        public const string ToggleButton = "ToggleButton";
        public const string CommandButton = "CommandButton";
        public const string Image = "Image";
    }
}
