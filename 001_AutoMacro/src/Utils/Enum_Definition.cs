using AutoMacro.Forms;
using AutoMacro.Properties;

namespace AutoMacro.Utils
{
    /// <summary>
    /// The Office application that hosts the VBE (Connect.MainAppType).
    /// </summary>
    public enum ApplicationType
    {
        Excel,
        Access,
        PowerPoint,
        Word
    }

    /// <summary>
    /// The four kinds of Application.FileDialog the builder writes. The values are the indexes of
    /// the builder's type combo, in this order.
    /// </summary>
    public enum Enum_FileDialogBox_Type
    {
        FilePicker = 0,
        FolderPicker = 1,
        OpenFiles = 2,
        SaveAs = 3
    }

    /// <summary>
    /// Display texts for the enums whose members fill the builder's combos.
    /// </summary>
    public static class Enum_Definition
    {
        public static int GetCountOfEnumType(Type enumType)
        {
            return Enum.GetNames(enumType).Length;
        }

        public static string GetFileDialogBoxType(Enum_FileDialogBox_Type type)
        {
            switch (type)
            {
                case Enum_FileDialogBox_Type.FolderPicker: return Resources.Select_Folder_Dialog_Box;
                case Enum_FileDialogBox_Type.OpenFiles: return Resources.Open_File_s_Dialog_Box;
                case Enum_FileDialogBox_Type.SaveAs: return Resources.Save_As_Dialog_Box;
                default: return Resources.Select_File_s_Dialog_Box;
            }
        }

        public static string GetActionName(Enum_Actions_SelectNamedRange action)
        {
            switch (action)
            {
                case Enum_Actions_SelectNamedRange.Select: return "Select the named range(s)";
                default: return "No action (return the selection)";
            }
        }

        public static string GetActionName(Enum_Actions_Sheet_ForSelectBox action)
        {
            switch (action)
            {
                case Enum_Actions_Sheet_ForSelectBox.Activate: return "Activate the sheet";
                case Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetVisible: return "Unhide the sheet(s)";
                case Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetHidden: return "Hide the sheet(s)";
                case Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetVeryHidden: return "Make the sheet(s) very hidden";
                default: return "No action (return the selection)";
            }
        }
    }
}

namespace AutoMacro.Forms
{
    /// <summary>
    /// What the select box does with each picked worksheet. Values are the indexes of the
    /// builder's action combo and are stored as such (registry "action", ribbon "sb-" ids).
    /// </summary>
    public enum Enum_Actions_Sheet_ForSelectBox
    {
        None = 0,
        Activate = 1,
        Visible_xlSheetVisible = 2,
        Visible_xlSheetHidden = 3,
        Visible_xlSheetVeryHidden = 4
    }

    /// <summary>
    /// What the select box does with each picked named range; values are the action combo's
    /// indexes (registry "nAction").
    /// </summary>
    public enum Enum_Actions_SelectNamedRange
    {
        None = 0,
        Select = 1
    }
}
