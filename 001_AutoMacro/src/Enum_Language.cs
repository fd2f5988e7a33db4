namespace AutoMacro
{
    /// <summary>The languages of the add-in's menus.</summary>
    public enum Enum_Language
    {
        English,
        German,
        French,
        Spanish,
        Portuguese,
        Japanese,
        Korean
    }
}
