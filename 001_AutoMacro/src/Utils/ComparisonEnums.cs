namespace AutoMacro.Utils
{
    // The loop criteria's comparison lists. LoopCriteria fills cbxComparison with (Enum)i for
    // i = 0, 1, 2 … and CsLoopBuilder casts CmpIndex back, so the members run from 0 in display
    // order.

    /// <summary>
    /// Comparisons of a value. The numeric ones come first: Numbers list only 0 to 5.
    /// </summary>
    public enum Enum_Comparison_Value
    {
        Equals,
        DoesNotEqual,
        Large,
        LargeOrEqual,
        Small,
        SmallOrEqual,
        IsText,
        BeginsWith,
        DoesNotBeginWith,
        EndsWith,
        DoesNotEndWith,
        Contains,
        DoesNotContain
    }

    /// <summary>
    /// Comparisons of a name; LoopCriteria selects Contains (6) by default.
    /// </summary>
    public enum Enum_Comparison_Name
    {
        Equals,
        DoesNotEqual,
        BeginsWith,
        DoesNotBeginWith,
        EndsWith,
        DoesNotEndWith,
        Contains,
        DoesNotContain
    }

    /// <summary>
    /// Shape types (Excel's MsoShapeType), for Shapes by type.
    /// </summary>
    public enum Enum_Comparison_Type
    {
        AutoShape,
        Callout,
        Canvas,
        Chart,
        Comment,
        ContentOfficeAddin,
        Diagram,
        EmbeddedOLEobject,
        FormControl,
        Freeform,
        Graphic,
        Group,
        SmartArtGraphic,
        Ink,
        InkComment,
        Line,
        LinkedGraphic,
        LinkedOLEobject,
        LinkedPicture,
        Media,
        OLEControlObject,
        Picture,
        Placeholder,
        ScriptAnchor,
        MixedShapeType,
        Table,
        TextBox,
        TextEffect,
        WebVideo
    }
}
