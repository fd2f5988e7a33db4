using System;
using AutoMacro.Forms;

namespace AutoMacro.RibbonMenus
{
    /// <summary>
    /// Reads the segments of the button and ribbon ids ("lp-&lt;loop&gt;-&lt;action&gt;-&lt;criteria&gt;",
    /// "sb-…-&lt;action&gt;"). A segment is the enum member's name in any case ("rowdelete_loop",
    /// "allsheets"). Anything else, such as "defined" and "selectonce" in the criteria place, gives
    /// the first member (0), which is the criteria index Connect then sets for those two.
    /// </summary>
    public static class RibbonIdParser
    {
        private static T Parse<T>(string str) where T : struct
        {
            T value;
            if (str != null && Enum.TryParse(str.Trim(), true, out value) && Enum.IsDefined(typeof(T), value))
            {
                return value;
            }
            return default(T);
        }

        public static Enum_Loops GetEnumLoopFromString(this string str) => Parse<Enum_Loops>(str);

        public static Enum_Actions_Cell GetEnumActionCellFromString(this string str) => Parse<Enum_Actions_Cell>(str);

        public static Enum_Criteria_Item_Cell GetEnumCriteriaCellFromString(this string str) => Parse<Enum_Criteria_Item_Cell>(str);

        public static Enum_Actions_Row GetEnumActionRowFromString(this string str) => Parse<Enum_Actions_Row>(str);

        public static Enum_Actions_Column GetEnumActionColumnFromString(this string str) => Parse<Enum_Actions_Column>(str);

        public static Enum_Criteria_Item_RowsAndColumns GetEnumCriteriaRowAndColumnFromString(this string str) => Parse<Enum_Criteria_Item_RowsAndColumns>(str);

        public static Enum_Actions_Sheet GetEnumActionSheetFromString(this string str) => Parse<Enum_Actions_Sheet>(str);

        public static Enum_Criteria_Item_Sheet GetEnumCriteriaSheetFromString(this string str) => Parse<Enum_Criteria_Item_Sheet>(str);

        public static Enum_Actions_Workbook GetEnumActionWorkbookFromString(this string str) => Parse<Enum_Actions_Workbook>(str);

        public static Enum_Criteria_Item_WorkBook GetEnumCriteriaWorkbookFromString(this string str) => Parse<Enum_Criteria_Item_WorkBook>(str);

        public static Enum_Actions_Shape GetEnumActionShapeFromString(this string str) => Parse<Enum_Actions_Shape>(str);

        public static Enum_Criteria_Item_Shape GetEnumCriteriaShapeFromString(this string str) => Parse<Enum_Criteria_Item_Shape>(str);

        public static Enum_Actions_Sheet_ForSelectBox GetEnumActionSheetSBFromString(this string str) => Parse<Enum_Actions_Sheet_ForSelectBox>(str);
    }
}
