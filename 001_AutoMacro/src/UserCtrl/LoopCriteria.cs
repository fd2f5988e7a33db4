/*
 * Provides one loop rule row: a criterion list, a comparison list, a value box with an optional
 * sheet picker, and an nth box, placed in the four columns of tblMain. Setting LoopType runs
 * LoadCriteria, which fills the criterion list through the enum-to-text helpers and then calls
 * RefreshCriteria once, while bDisableRefresh holds back the criterion combo's change handler.
 * RefreshCriteria uses the loop type and the selected index to pick the comparison list, the
 * visible fields and the column widths, then raises CriteriaChanged. Edits in either combo or text
 * box raise it too, always with null sender and arguments, so a handler gets no data from the
 * event and must read the properties.
 */
using System;
using System.Windows.Forms;
using AutoMacro.Forms;
using AutoMacro.Utils;
using MyCompany.Interop.VBAExtensibility;

namespace AutoMacro.UserCtrl
{
    public partial class LoopCriteria : UserControl
    {

        #region "Global"
        /// <summary>
        /// Backing value for No. It starts at "1", but the rule label is rewritten only when No is
        /// assigned, so the label keeps its resource text until then.
        /// </summary>
        private string _No = "1";
        /// <summary>
        /// Kind of collection the rule applies to. It is set only through LoopType, whose setter
        /// rebuilds the lists.
        /// </summary>
        private AutoMacro.Forms.Enum_Loops _loopType;
        /// <summary>
        /// While true, CbxCriteria_SelectedIndexChanged skips RefreshCriteria. LoadCriteria sets it
        /// around its rebuild so that clearing the list and picking the default index do not
        /// refresh a half-built list. The flag is public, so a host can hold back refreshes the
        /// same way, but it must set the flag back to false afterwards.
        /// </summary>
        public bool bDisableRefresh = false;

        /// <summary>
        /// Raised at the end of RefreshCriteria and by every combo or text change handler, with
        /// null sender and null EventArgs. One user action can raise it more than once, for example
        /// a refresh that also selects a comparison item.
        /// </summary>
        public event EventHandler CriteriaChanged;
        #endregion

        #region "Creators"
        public LoopCriteria()
        {
            InitializeComponent();

            // Lets the criterion drop-down open wider than the combo itself, so long entries stay
            // readable.
            cbxCriteria.DropDownWidth = 175;
        }
        #endregion

        #region "Property"
        /// <summary>
        /// Display text of the selected criterion, or whatever text the combo holds when nothing is
        /// selected.
        /// </summary>
        public string CrtString { get { return cbxCriteria.Text; } }
        /// <summary>
        /// This is a position in the criterion list, not an enum value. For Charts, PivotTables and
        /// Tables the list skips entries, so position 1 there maps to shape value 2. Setting it
        /// raises SelectedIndexChanged and refreshes the layout unless bDisableRefresh is set.
        /// Values outside -1 to Items.Count-1 make the ComboBox throw ArgumentOutOfRangeException.
        /// </summary>
        public int CrtIndex
        {
            get { return cbxCriteria.SelectedIndex; }
            set { cbxCriteria.SelectedIndex = value; }
        }
        /// <summary>
        /// Position in the comparison list, or -1 when nothing is selected. Its meaning depends on
        /// which list RefreshCriteria built: value, name or shape-type comparisons.
        /// </summary>
        public int CmpIndex { get { return cbxComparison.SelectedIndex; } }
        /// <summary>
        /// Setting this runs TxtValue_TextChanged. When the criterion index is 1, the text is
        /// passed through StringUtils.GetNumbers_PosOnly before it stays in the box, and
        /// CriteriaChanged fires.
        /// </summary>
        public string CrtValue
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }
        /// <summary>
        /// Setting this runs TxtNth_TextChanged, which filters non-numeric text through
        /// StringUtils.GetNumbers_PosOnly and raises CriteriaChanged.
        /// </summary>
        public string CrtNth
        {
            get { return txtNth.Text; }
            set { txtNth.Text = value; }
        }

        public string No
        {
            get
            {
                return _No;
            }
            set
            {
                _No = value;
                // The label ends up as "Rule " plus the trimmed number, so No = " 2 " shows "Rule
                // 2" while _No keeps " 2 ". A null value throws here because Trim is called on it.
                lblCriteria.Text = AutoMacro.Properties.Resources.Criteria + _No.Trim();
                lblCriteria.Text = "Rule " + _No.Trim();
            }
        }

        public bool bComp
        {
            get
            {
                // True only when the comparison label is both enabled and shown. Control.Visible
                // reports false while any parent is hidden, so this reads false before the control
                // is on screen, even if RefreshCriteria marked the label visible.
                if (lblComparison.Enabled && lblComparison.Visible)
                    return true;
                else
                    return false;
            }
        }

        public Enum_Loops LoopType
        {
            get
            {
                return _loopType;
            }
            set
            {
                _loopType = value;
                // Every assignment, even of the same value, clears and rebuilds the criterion list
                // and resets the selection to that loop type's default.
                LoadCriteria();
            }
        }


        #endregion

        #region "Methods"
        /// <summary>
        /// Maps the general criterion items to display text, and any value without a case returns
        /// an empty string. LoadCriteria uses it for the single entry of NamedRanges, Numbers,
        /// ArrayItems and ExternalLinks.
        /// </summary>
        public string GetCriteriaName(Enum_Criteria_Item value)
        {
            string s = "";

            switch (value)
            {
                case Enum_Criteria_Item.Value:
                    s = AutoMacro.Properties.Resources._Value; break;
                case Enum_Criteria_Item.ValueOffsetCol:
                    s = AutoMacro.Properties.Resources.Value_Offset_1_col; break; ;
                case Enum_Criteria_Item.Name:
                    s = AutoMacro.Properties.Resources.Name; break;
                case Enum_Criteria_Item.Type:
                    s = AutoMacro.Properties.Resources.Type; break;
                case Enum_Criteria_Item.Link:
                    s = AutoMacro.Properties.Resources.Link; break;
            }

            return s;
        }

        /// <summary>
        /// Returns labels for the first ten cell items only. Items such as Style, Errors or Dups
        /// get an empty string here, while GetCriteriaNameForCell, which LoadCriteria uses, covers
        /// them.
        /// </summary>
        public string GetCriteriaName_Cell(Enum_Criteria_Item_Cell value)
        {
            string s = "";
            switch (value)
            {
                case Enum_Criteria_Item_Cell.Value:
                    s = AutoMacro.Properties.Resources.Cells_with_Certain_Values; break;
                case Enum_Criteria_Item_Cell.Odd:
                    s = AutoMacro.Properties.Resources.Cells_in_Odd_Rows; break;
                case Enum_Criteria_Item_Cell.Even:
                    s = AutoMacro.Properties.Resources.Cells_in_Even_Rows; break;
                case Enum_Criteria_Item_Cell.nth:
                    s = AutoMacro.Properties.Resources.Every_nth_Cell; break;
                case Enum_Criteria_Item_Cell.Hidden:
                    s = AutoMacro.Properties.Resources.Hidden_Cells; break;
                case Enum_Criteria_Item_Cell.Visible:
                    s = AutoMacro.Properties.Resources.Visible_Cells; break;
                case Enum_Criteria_Item_Cell.Comment:
                    s = AutoMacro.Properties.Resources.Cells_with_Comments; break;
                case Enum_Criteria_Item_Cell.Number:
                    s = AutoMacro.Properties.Resources.Cells_with_Numbers; break;
                case Enum_Criteria_Item_Cell.Date:
                    s = AutoMacro.Properties.Resources.Cells_with_Dates; break;
                case Enum_Criteria_Item_Cell.Text:
                    s = AutoMacro.Properties.Resources.Cells_with_Text; break;
            }

            return s;
        }

        /// <summary>
        /// Operator text for value comparisons. The six relational cases get symbols, the
        /// text-matching cases come from resources, and unknown values give "". RefreshCriteria
        /// adds entries by casting 0, 1, 2 and so on to this enum, so the list order follows the
        /// enum's numeric values, and the numeric lists keep only values 0 to 5.
        /// </summary>
        public string GetComparisonName(Enum_Comparison_Value value)
        {
            string s = "";

            switch (value)
            {
                case Enum_Comparison_Value.Equals:
                    s = "="; break;
                case Enum_Comparison_Value.DoesNotEqual:
                    s = "<>"; break;
                case Enum_Comparison_Value.Large:
                    s = ">"; break;
                case Enum_Comparison_Value.LargeOrEqual:
                    s = ">="; break;
                case Enum_Comparison_Value.Small:
                    s = "<"; break;
                case Enum_Comparison_Value.SmallOrEqual:
                    s = "<="; break;
                // CbxComparison_SelectedIndexChanged compares the selected text with this same
                // resource to hide the value box, so the two must stay identical.
                case Enum_Comparison_Value.IsText:
                    s = AutoMacro.Properties.Resources.IsText; break;
                case Enum_Comparison_Value.BeginsWith:
                    s = AutoMacro.Properties.Resources.Begins_With; break;
                case Enum_Comparison_Value.DoesNotBeginWith:
                    s = AutoMacro.Properties.Resources.Does_Not_Begin_With; break;
                case Enum_Comparison_Value.EndsWith:
                    s = AutoMacro.Properties.Resources.Ends_With; break;
                case Enum_Comparison_Value.DoesNotEndWith:
                    s = AutoMacro.Properties.Resources.Does_Not_End_With; break;
                case Enum_Comparison_Value.Contains:
                    s = AutoMacro.Properties.Resources.Contains; break;
                case Enum_Comparison_Value.DoesNotContain:
                    s = AutoMacro.Properties.Resources.Does_Not_Contain; break;
            }
            return s;
        }

        /// <summary>
        /// Names for text comparisons used with string criteria. RefreshCriteria later selects by
        /// (int)Enum_Comparison_Name.Contains, which matches the list position only while the enum
        /// values run 0, 1, 2 and so on without gaps.
        /// </summary>
        public string GetComparisonName(Enum_Comparison_Name value)
        {
            string s = "";
            switch (value)
            {
                case Enum_Comparison_Name.Equals:
                    s = AutoMacro.Properties.Resources._Equals; break;
                case Enum_Comparison_Name.DoesNotEqual:
                    s = AutoMacro.Properties.Resources.Does_Not_Equal; break;
                case Enum_Comparison_Name.BeginsWith:
                    s = AutoMacro.Properties.Resources.Begins_With; break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    s = AutoMacro.Properties.Resources.Does_Not_Begin_With; break;
                case Enum_Comparison_Name.EndsWith:
                    s = AutoMacro.Properties.Resources.Ends_With; break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    s = AutoMacro.Properties.Resources.Does_Not_End_With; break;
                case Enum_Comparison_Name.Contains:
                    s = AutoMacro.Properties.Resources.Contains; break;
                case Enum_Comparison_Name.DoesNotContain:
                    s = AutoMacro.Properties.Resources.Does_Not_Contain; break;
            }
            return s;
        }
        /// <summary>
        /// Arrow keys and mouse clicks still change the selection because they do not raise
        /// KeyPress; only typed characters are dropped.
        /// </summary>
        private void CbxComparison_KeyPress(object sender, KeyPressEventArgs e)
        {
            // remove whatever char was typed
            e.Handled = true;
        }
        /// <summary>
        /// Labels for shape types, shown in place of operators when the Shapes rule filters by
        /// type. RefreshCriteria adds one entry per enum name by casting 0 up to the name count
        /// minus 1, so an enum value outside that range would get no entry.
        /// </summary>
        public string GetComparisonName(Enum_Comparison_Type value)
        {
            string s = "";

            switch (value)
            {
                case Enum_Comparison_Type.AutoShape:
                    s = AutoMacro.Properties.Resources.AutoShape; break;
                case Enum_Comparison_Type.Callout:
                    s = AutoMacro.Properties.Resources.Callout; break;
                case Enum_Comparison_Type.Canvas:
                    s = AutoMacro.Properties.Resources.Canvas; break;
                case Enum_Comparison_Type.Chart:
                    s = AutoMacro.Properties.Resources.Chart; break;
                case Enum_Comparison_Type.Comment:
                    s = AutoMacro.Properties.Resources.Comment; break;
                case Enum_Comparison_Type.ContentOfficeAddin:
                    s = AutoMacro.Properties.Resources.Content_Office_Add_in; break;
                case Enum_Comparison_Type.Diagram:
                    s = AutoMacro.Properties.Resources.Diagram; break;
                case Enum_Comparison_Type.EmbeddedOLEobject:
                    s = AutoMacro.Properties.Resources.Embedded_OLE_object; break;
                case Enum_Comparison_Type.FormControl:
                    s = AutoMacro.Properties.Resources.Form_Control; break;
                case Enum_Comparison_Type.Freeform:
                    s = AutoMacro.Properties.Resources.Freeform; break;
                case Enum_Comparison_Type.Graphic:
                    s = AutoMacro.Properties.Resources.Graphic; break;
                case Enum_Comparison_Type.Group:
                    s = AutoMacro.Properties.Resources._Group; break;
                case Enum_Comparison_Type.SmartArtGraphic:
                    s = AutoMacro.Properties.Resources.SmartArt_Graphic; break;
                case Enum_Comparison_Type.Ink:
                    s = AutoMacro.Properties.Resources.lnk; break;
                case Enum_Comparison_Type.InkComment:
                    s = AutoMacro.Properties.Resources.lnk_Comment; break;
                case Enum_Comparison_Type.Line:
                    s = AutoMacro.Properties.Resources.Line; break;
                case Enum_Comparison_Type.LinkedGraphic:
                    s = AutoMacro.Properties.Resources.Linked_Graphic; break;
                case Enum_Comparison_Type.LinkedOLEobject:
                    s = AutoMacro.Properties.Resources.Linked_OLE_object; break;
                case Enum_Comparison_Type.LinkedPicture:
                    s = AutoMacro.Properties.Resources.Linked_Picture; break;
                case Enum_Comparison_Type.Media:
                    s = AutoMacro.Properties.Resources.Media; break;
                case Enum_Comparison_Type.OLEControlObject:
                    s = AutoMacro.Properties.Resources.OLE_Control_Object; break;
                case Enum_Comparison_Type.Picture:
                    s = AutoMacro.Properties.Resources.Picture; break;
                case Enum_Comparison_Type.Placeholder:
                    s = AutoMacro.Properties.Resources.Placeholder; break;
                case Enum_Comparison_Type.ScriptAnchor:
                    s = AutoMacro.Properties.Resources.Script_Anchor; break;
                case Enum_Comparison_Type.MixedShapeType:
                    s = AutoMacro.Properties.Resources.Mixed_Shape_Type; break;
                case Enum_Comparison_Type.Table:
                    s = AutoMacro.Properties.Resources.Table; break;
                case Enum_Comparison_Type.TextBox:
                    s = AutoMacro.Properties.Resources.Text_Box; break;
                case Enum_Comparison_Type.TextEffect:
                    s = AutoMacro.Properties.Resources.Text_Effect; break;
                case Enum_Comparison_Type.WebVideo:
                    s = AutoMacro.Properties.Resources.Web_Video; break;
            }

            return s;
        }

        /// <summary>
        /// Sheet criteria labels, some from resources and the two "All" items as fixed English
        /// text. LoadCriteria adds every enum value in order, so IsCriteriaNumber can compare the
        /// list position directly with (int)SheetByPosition.
        /// </summary>
        public string GetCriteriaNameForSheet(Enum_Criteria_Item_Sheet item)
        {
            string s = "";
            switch (item)
            {
                case Enum_Criteria_Item_Sheet.SheetByName:
                    s = AutoMacro.Properties.Resources.Sheet_s_by_Name; break;
                case Enum_Criteria_Item_Sheet.SheetByPosition:
                    s = AutoMacro.Properties.Resources.Sheet_s_by_Position; break;
                case Enum_Criteria_Item_Sheet.AllSheets:
                    s = "All Sheets";
                    break;
                case Enum_Criteria_Item_Sheet.AllExceptActive:
                    s = "All Sheets Except Active";
                    break;
                case Enum_Criteria_Item_Sheet.EmptySheets:
                    s = AutoMacro.Properties.Resources.Empty_Sheets; break;
                case Enum_Criteria_Item_Sheet.NonEmptySheets:
                    s = AutoMacro.Properties.Resources.NonEmpty_Sheets; break;
            }

            return s;
        }

        /// <summary>
        /// Workbook criteria labels. Only position 0 leads to a name comparison in RefreshCriteria,
        /// and any later position hides every other field.
        /// </summary>
        public string GetCriteriaNameForWorkbook(Enum_Criteria_Item_WorkBook item)
        {
            string s = "";
            switch (item)
            {
                case Enum_Criteria_Item_WorkBook.Name:
                    s = AutoMacro.Properties.Resources.Workbook_s_by_Name; break;
                case Enum_Criteria_Item_WorkBook.AllWorkbook:
                    s = "All Workbooks";
                    break;
                case Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook:
                    s = "All Workbooks Except This Workbook";
                    break;
                case Enum_Criteria_Item_WorkBook.AllExceptActiveWorkbook:
                    s = "All Workbooks Except ActiveWorkbook";
                    s = AutoMacro.Properties.Resources.All_Except_ActiveWorkbook; break;
            }

            return s;
        }

        /// <summary>
        /// Shape criteria labels, also used for Charts, PivotTables and Tables, which add only
        /// values 0 and 2. Shapes adds values 0 up to the name count minus 2, so the last enum name
        /// never appears in that list.
        /// </summary>
        public string GetCriteriaNameForShape(Enum_Criteria_Item_Shape item)
        {
            string s = "";
            switch (item)
            {
                case Enum_Criteria_Item_Shape.Name:
                    s = AutoMacro.Properties.Resources.Shape_s_by_Name; break;
                case Enum_Criteria_Item_Shape.Type:
                    s = AutoMacro.Properties.Resources.Shape_s_by_Type; break;
                case Enum_Criteria_Item_Shape.AllOnActiveSheet:
                    s = "All Shapes on Sheet";  break;
                case Enum_Criteria_Item_Shape.AllInWorkbook:
                    s = AutoMacro.Properties.Resources.All_Shapes_in_Workbook; break;
            }

            return s;
        }
        /// <summary>
        /// Full cell criteria list used by LoadCriteria. Entries are added in enum value order, so
        /// list positions equal enum values while the values have no gaps. IsCriteriaString relies
        /// on this for Style, and RefreshCriteria relies on it for nth.
        /// </summary>
        public string GetCriteriaNameForCell(Enum_Criteria_Item_Cell item)
        {
            string s = "";
            switch (item)
            {
                case Enum_Criteria_Item_Cell.Value:
                    s = AutoMacro.Properties.Resources.Cells_with_Certain_Values; break;
                case Enum_Criteria_Item_Cell.Odd:
                    s = AutoMacro.Properties.Resources.Cells_in_Odd_Rows; break;
                case Enum_Criteria_Item_Cell.Even:
                    s = AutoMacro.Properties.Resources.Cells_in_Even_Rows; break;
                case Enum_Criteria_Item_Cell.nth:
                    s = AutoMacro.Properties.Resources.Every_nth_Cell; break;
                case Enum_Criteria_Item_Cell.Hidden:
                    s = AutoMacro.Properties.Resources.Hidden_Cells; break;
                case Enum_Criteria_Item_Cell.Visible:
                    s = AutoMacro.Properties.Resources.Visible_Cells; break;
                case Enum_Criteria_Item_Cell.Comment:
                    s = AutoMacro.Properties.Resources.Cells_with_Comments; break;
                case Enum_Criteria_Item_Cell.Number:
                    s = AutoMacro.Properties.Resources.Cells_with_Numbers; break;
                case Enum_Criteria_Item_Cell.Date:
                    s = AutoMacro.Properties.Resources.Cells_with_Dates; break;
                case Enum_Criteria_Item_Cell.Text:
                    s = AutoMacro.Properties.Resources.Cells_with_Text; break;
                case Enum_Criteria_Item_Cell.Style:
                    s = AutoMacro.Properties.Resources.Cells_with_Certain_Style; break;
                case Enum_Criteria_Item_Cell.Errors:
                    s = AutoMacro.Properties.Resources.Cells_with_Errors; break;
                case Enum_Criteria_Item_Cell.Dups:
                    s = AutoMacro.Properties.Resources.Duplicate_Values; break;
                case Enum_Criteria_Item_Cell.PositiveNumber:
                    s = AutoMacro.Properties.Resources.Cells_with_Positive_Numbers; break;
                case Enum_Criteria_Item_Cell.NegativeNumber:
                    s = AutoMacro.Properties.Resources.Cells_with_Negative_Numbers; break;
                case Enum_Criteria_Item_Cell.MisspelledWords:
                    s = AutoMacro.Properties.Resources.Cells_with_Misspelled_Words; break;
            }

            return s;
        }

        /// <summary>
        /// Row labels for the shared rows-and-columns enum. LoadCriteria adds them in enum value
        /// order, so the list position lines up with the (int)Enum_Criteria_Item_RowsAndColumns.nth
        /// check in RefreshCriteria.
        /// </summary>
        public string GetCriteriaNameForRow(Enum_Criteria_Item_RowsAndColumns item)
        {
            string s = "";
            switch (item)
            {
                case Enum_Criteria_Item_RowsAndColumns.Value:
                    s = AutoMacro.Properties.Resources.Rows_with_Certain_Cell_Values; break;
                    case Enum_Criteria_Item_RowsAndColumns.Blank:
                    s = AutoMacro.Properties.Resources.Blank_Rows; break;
                case Enum_Criteria_Item_RowsAndColumns.Odd:
                    s = AutoMacro.Properties.Resources.Odd_Rows; break;
                case Enum_Criteria_Item_RowsAndColumns.Even:
                    s = AutoMacro.Properties.Resources.Even_Rows; break;
                case Enum_Criteria_Item_RowsAndColumns.nth:
                    s = AutoMacro.Properties.Resources.Every_nth_Row; break;
                case Enum_Criteria_Item_RowsAndColumns.Hidden:
                    s = "Hidden Rows"; s = AutoMacro.Properties.Resources.Hidden_Row; break;
                case Enum_Criteria_Item_RowsAndColumns.Visible:
                    s = "Visible Rows"; s = AutoMacro.Properties.Resources.Visible_Row; break;
            }

            return s;
        }

        /// <summary>
        /// Column counterpart of GetCriteriaNameForRow over the same enum. The rows and columns
        /// lists therefore always have the same length and order and share the same index tests.
        /// </summary>
        public string GetCriteriaNameForCol(Enum_Criteria_Item_RowsAndColumns item)
        {
            string s = "";
            switch (item)
            {
                case Enum_Criteria_Item_RowsAndColumns.Value:
                    s = AutoMacro.Properties.Resources.Columns_with_Certain_Cell_Valu; break;
                case Enum_Criteria_Item_RowsAndColumns.Blank:
                    s = AutoMacro.Properties.Resources.Blank_Columns; break;
                case Enum_Criteria_Item_RowsAndColumns.Odd:
                    s = AutoMacro.Properties.Resources.Odd_Columns; break;
                case Enum_Criteria_Item_RowsAndColumns.Even:
                    s = AutoMacro.Properties.Resources.Even_Columns; break;
                case Enum_Criteria_Item_RowsAndColumns.nth:
                    s = AutoMacro.Properties.Resources.Every_nth_Column; break;
                case Enum_Criteria_Item_RowsAndColumns.Hidden:
                    s = "Hidden Columns";
                    s = AutoMacro.Properties.Resources.Hidden_Column; break;
                case Enum_Criteria_Item_RowsAndColumns.Visible:
                    s = "Visible Columns";
                    s = AutoMacro.Properties.Resources.Visible_Column; break;
            }

            return s;
        }

        /// <summary>
        /// Rebuilds the criterion list for the current _loopType, picks a default entry and runs
        /// one RefreshCriteria. A loop type with no case leaves the list empty. Numbers and
        /// ArrayItems add one entry without selecting it.
        /// </summary>
        public void LoadCriteria()
        {
            // Items.Clear and the SelectedIndex assignments below can raise SelectedIndexChanged.
            // With this flag set, that handler skips RefreshCriteria, so the layout is rebuilt
            // once, at the end, with a complete list.
            bDisableRefresh = true;
            cbxCriteria.Items.Clear();

            //set table layout width
            tblMain.ColumnStyles[0].Width = 156f;
            // Column 0 holds the criterion label and list, column 1 the nth label and box, column
            // 2 the comparison, and column 3 the value and sheet button; width 0 hides the nth
            // column. RefreshCriteria, called below, switches every column to percent sizing and
            // sets all four widths again.
            tblMain.ColumnStyles[1].Width = 0f;
            tblMain.ColumnStyles[2].Width = 156f;
            tblMain.ColumnStyles[3].Width = 208f;

            // Each default index must exist in the list just built, or the ComboBox throws
            // ArgumentOutOfRangeException. For example, Cells selects position 1, the second cell
            // item.
            switch (_loopType)
            {
                case Enum_Loops.Cells:
                    foreach (int i in Enum.GetValues(typeof(Enum_Criteria_Item_Cell)))
                        cbxCriteria.Items.Add(GetCriteriaNameForCell((Enum_Criteria_Item_Cell)i));
                    cbxCriteria.SelectedIndex = 1;
                    break;
                // Rows and Columns both start at position 2 of their lists, which are built from
                // the same enum.
                case Enum_Loops.Rows:
                    foreach (int i in Enum.GetValues(typeof(Enum_Criteria_Item_RowsAndColumns)))
                        cbxCriteria.Items.Add(GetCriteriaNameForRow((Enum_Criteria_Item_RowsAndColumns)i));
                    cbxCriteria.SelectedIndex = 2;
                    break;
                case Enum_Loops.Columns:
                    foreach (int i in Enum.GetValues(typeof(Enum_Criteria_Item_RowsAndColumns)))
                        cbxCriteria.Items.Add(GetCriteriaNameForCol((Enum_Criteria_Item_RowsAndColumns)i));
                    cbxCriteria.SelectedIndex = 2;
                    break;
                case Enum_Loops.Sheets:
                    foreach (int i in Enum.GetValues(typeof(Enum_Criteria_Item_Sheet)))
                        cbxCriteria.Items.Add(GetCriteriaNameForSheet((Enum_Criteria_Item_Sheet)i));
                    cbxCriteria.SelectedIndex = 2;
                    break;
                case Enum_Loops.Workbooks:
                    foreach (int i in Enum.GetValues(typeof(Enum_Criteria_Item_WorkBook)))
                        cbxCriteria.Items.Add(GetCriteriaNameForWorkbook((Enum_Criteria_Item_WorkBook)i));
                    cbxCriteria.SelectedIndex = 1;
                    break;
                // For Charts the loop runs k from 0 up to the shape name count minus 2 and keeps
                // only k = 0 and k = 2. This gives a two-entry list provided the enum has at least
                // four names, and position 1 then holds shape value 2. PivotTables and Tables
                // below build the same list.
                case Enum_Loops.Charts:
                    for (int i = Enum.GetNames(typeof(Enum_Criteria_Item_Shape)).Length - 1, k = 0; k < i; k++)
                    {
                        switch (k)
                        {
                            case 0:
                            case 2:
                                cbxCriteria.Items.Add(GetCriteriaNameForShape((Enum_Criteria_Item_Shape)k));
                                break;
                        }
                    }
                    cbxCriteria.SelectedIndex = 1;
                    break;
                case Enum_Loops.PivotTables:
                    for (int i = Enum.GetNames(typeof(Enum_Criteria_Item_Shape)).Length - 1, k = 0; k < i; k++)
                    {
                        switch (k)
                        {
                            case 0:
                            case 2:
                                cbxCriteria.Items.Add(GetCriteriaNameForShape((Enum_Criteria_Item_Shape)k)); break;
                        }
                    }
                    cbxCriteria.SelectedIndex = 1;
                    break;
                case Enum_Loops.Tables:
                    for (int i = Enum.GetNames(typeof(Enum_Criteria_Item_Shape)).Length - 1, k = 0; k < i; k++)
                    {
                        switch (k)
                        {
                            case 0:
                            case 2:
                                cbxCriteria.Items.Add(GetCriteriaNameForShape((Enum_Criteria_Item_Shape)k)); break;
                        }
                    }
                    cbxCriteria.SelectedIndex = 1;
                    break;
                // One fixed entry, selected at once. IsCriteriaString treats any NamedRanges
                // selection as a name criterion.
                case Enum_Loops.NamedRanges:
                    cbxCriteria.Items.Add(GetCriteriaName(Enum_Criteria_Item.Name));
                    cbxCriteria.SelectedIndex = 0;
                    break;
                case Enum_Loops.Shapes:
                    for (int i = Enum.GetNames(typeof(Enum_Criteria_Item_Shape)).Length - 1, k = 0; k < i; k++)
                        cbxCriteria.Items.Add(GetCriteriaNameForShape((Enum_Criteria_Item_Shape)k));
                    // Position 2 is shape value 2 here, because this list keeps every value from 0
                    // without skipping.
                    cbxCriteria.SelectedIndex = 2;
                    break;
                // Single entry with no selection, here and for ArrayItems. After Clear the index
                // stays -1, so IsCriteriaValue is false and the value fields stay hidden until the
                // entry is picked.
                case Enum_Loops.Numbers:
                    cbxCriteria.Items.Add(GetCriteriaName(Enum_Criteria_Item.Value));
                    break;
                case Enum_Loops.ArrayItems:
                    cbxCriteria.Items.Add(GetCriteriaName(Enum_Criteria_Item.Value));
                    break;
                // ExternalLinks has one entry, selected so that IsCriteriaString sees a string
                // criterion and the name comparisons are offered.
                case Enum_Loops.ExternalLinks:
                    cbxCriteria.Items.Add(GetCriteriaName(Enum_Criteria_Item.Link));
                    cbxCriteria.SelectedIndex = 0;
                    break;
            }

            // Runs while bDisableRefresh is still true. RefreshCriteria does not check the flag
            // itself, so the layout is built here regardless.
            RefreshCriteria();
            // Cleared afterwards so that later picks in the criterion list refresh the layout
            // again.
            bDisableRefresh = false;
        }

        /// <summary>
        /// Hides every field except the criterion label and list. The next RefreshCriteria, from a
        /// criterion change or a LoopType assignment, sets visibility again and can undo this.
        /// </summary>
        public void HideCriteriaContents()
        {
            lblComparison.Visible = lblValue.Visible = lblNth.Visible = false;
            txtNth.Visible =  cbxComparison.Visible = txtValue.Visible = btnSelectSheets.Visible = false;
        }
        #endregion

        /// <summary>
        /// Same typing block as the comparison list, so only arrow keys and the mouse change the
        /// criterion.
        /// </summary>
        private void CbxCriteria_KeyPress(object sender, KeyPressEventArgs e)
        {
            // remove whatever char was typed
            e.Handled = true;
        }
        /// <summary>
        /// True when position 0 is selected in a Cells, Rows, Columns, Numbers or ArrayItems list.
        /// RefreshCriteria tests bVal before the other three flags, so it takes priority over them.
        /// </summary>
        private bool IsCriteriaValue()
        {
            if ((LoopType == Enum_Loops.Cells && cbxCriteria.SelectedIndex == 0) | (LoopType == Enum_Loops.Rows && cbxCriteria.SelectedIndex == 0) |
                (LoopType == Enum_Loops.Columns && cbxCriteria.SelectedIndex == 0) | (LoopType == Enum_Loops.Numbers && cbxCriteria.SelectedIndex == 0) |
                (LoopType == Enum_Loops.ArrayItems && cbxCriteria.SelectedIndex == 0))
                return true;
            else
                return false;
        }

        /// <summary>
        /// True only for Sheets with the by-position item. RefreshCriteria then offers the first
        /// six value comparisons and tags the box as a number.
        /// </summary>
        private bool IsCriteriaNumber()
        {
            if ((LoopType == Enum_Loops.Sheets && cbxCriteria.SelectedIndex == (int)Enum_Criteria_Item_Sheet.SheetByPosition))
                return true;
            else
                return false;
        }

        /// <summary>
        /// True for Cells with the Style item, for position 0 of the Workbooks, Sheets, Shapes,
        /// Charts, PivotTables and Tables lists, and for any selection at all under NamedRanges and
        /// ExternalLinks. RefreshCriteria calls this a second time to decide whether to keep the
        /// comparison already chosen.
        /// </summary>
        private bool IsCriteriaString()
        {
            if ((LoopType == Enum_Loops.Cells && cbxCriteria.SelectedIndex == (int)Enum_Criteria_Item_Cell.Style) | (LoopType == Enum_Loops.Workbooks && cbxCriteria.SelectedIndex == 0) |
                (LoopType == Enum_Loops.Sheets && cbxCriteria.SelectedIndex == 0) | (LoopType == Enum_Loops.Shapes && cbxCriteria.SelectedIndex == 0) |
                (LoopType == Enum_Loops.Charts && cbxCriteria.SelectedIndex == 0) | (LoopType == Enum_Loops.PivotTables && cbxCriteria.SelectedIndex == 0) |
                (LoopType == Enum_Loops.NamedRanges) | (LoopType == Enum_Loops.ExternalLinks) | (LoopType == Enum_Loops.Tables && cbxCriteria.SelectedIndex == 0))
                return true;
            else
                return false;
        }

        /// <summary>
        /// True only for Shapes with the by-type item. The position equals the enum value because
        /// the Shapes list starts at value 0 without skipping.
        /// </summary>
        private bool IsCriteriaType()
        {
            if ((LoopType == Enum_Loops.Shapes && cbxCriteria.SelectedIndex == (int)Enum_Criteria_Item_Shape.Type))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Rebuilds the comparison list and sets visibility, column widths and numeric filtering
        /// for the current loop type and criterion, then raises CriteriaChanged. Later sections
        /// overwrite what earlier ones set, so the last section that touches a control decides
        /// whether it is visible.
        /// </summary>
        public void RefreshCriteria()
        {
            #region "Control variables"
            // Clearing first leaves only the list built below. If none of the four tests holds,
            // the list stays empty and the comparison box is disabled further down.
            cbxComparison.Items.Clear();
            int i = 0;

            // Hidden by default and shown again only for sheets chosen by name, both just below
            // and in the control settings.
            btnSelectSheets.Visible = false;
            // Computed once from the current loop type and index. The same four flags steer the
            // list, layout and visibility sections, with bVal tested before bNo, bSt and bTyp.
            bool bVal = IsCriteriaValue();
            bool bNo = IsCriteriaNumber();
            bool bSt = IsCriteriaString();
            bool bTyp = IsCriteriaType();

            // The shape-type branch renames this label to the Type resource. When a refresh leaves
            // that case, the label goes back to "Comparison".
            if (lblComparison.Text == AutoMacro.Properties.Resources.Type && !bTyp)
                lblComparison.Text = "Comparison";
            #endregion

            #region "Criteria description"

            // For every loop type, the nth label reads "Cell #" at position 0 and "nth" at every
            // other position. The check skips assigning text that is already there.
            if (cbxCriteria.SelectedIndex == 0)
            {
                if (lblNth.Text != "Cell #") 
                 { 
                    lblNth.Text = "Cell #";
                  }
            }
            else
            {
                if (lblNth.Text != "nth" ) 
                { lblNth.Text = "nth";
                }
            }

            // The sheet picker belongs to sheets chosen by name, which is position 0 of the Sheets
            // list.
            if (LoopType == Enum_Loops.Sheets && cbxCriteria.SelectedIndex == 0)
                btnSelectSheets.Visible = true; 
            else 
                btnSelectSheets.Visible = false;
            #endregion

            #region "Comparison lists"
            if (bVal)
            {
                lblValue.Visible = true; txtValue.Visible = true;

                // One entry per enum name, except that Numbers keeps only values 0 to 5 of the
                // enum.
                int nCrCount = System.Enum.GetNames(typeof(AutoMacro.Utils.Enum_Comparison_Value)).Length;

                if (LoopType == Enum_Loops.Numbers) 
                { 
                    nCrCount = 6; 
                }

                for (i = 0; i < nCrCount; i++)
                {
                    cbxComparison.Items.Add(GetComparisonName((Enum_Comparison_Value)i));
                }

                // Tag marks what kind of entry the value box expects: a value, a number or a name.
                txtValue.Tag = @AutoMacro.Properties.Resources._Value;
            }
            else if (bNo)
            {
                lblValue.Visible = true; txtValue.Visible = true;
              
                // Sheet positions get the same first six comparisons as the Numbers loop.
                for (i = 0; i < 6; i++)
                {
                    cbxComparison.Items.Add(GetComparisonName((Enum_Comparison_Value)i));
                }

                txtValue.Tag = @AutoMacro.Properties.Resources.Number;
            }
            else if (bSt)
            {
                lblValue.Visible = true; txtValue.Visible = true;

                int nCrCount = System.Enum.GetNames(typeof(AutoMacro.Utils.Enum_Comparison_Name)).Length;
                for (i = 0; i < nCrCount; i++)
                {
                    cbxComparison.Items.Add(GetComparisonName((Enum_Comparison_Name)i));
                }
                txtValue.Tag = @AutoMacro.Properties.Resources.Name;
                // Sheets start on the first name comparison, and every other string criterion
                // starts on Contains. Because this index is already set, the control settings
                // below skip their reset to 0 for string criteria.
                if (LoopType == Enum_Loops.Sheets)
                    cbxComparison.SelectedIndex = 0;
                else
                    cbxComparison.SelectedIndex = (int)Enum_Comparison_Name.Contains;
            }
            else if (bTyp)
            {
                // Shape types need no typed value; the type itself is chosen from the comparison
                // list, whose label becomes Type.
                lblValue.Visible = false; txtValue.Visible = false;

                int nCrCount = System.Enum.GetNames(typeof(AutoMacro.Utils.Enum_Comparison_Type)).Length;
                for (i = 0; i < nCrCount; i++)
                {
                    cbxComparison.Items.Add(GetComparisonName((Enum_Comparison_Type)i));
                }
                lblComparison.Text = @AutoMacro.Properties.Resources.Type;
            }
            #endregion

            #region "Table layout"
            // Resets the value box width on each refresh; sheets chosen by name widen it to 150
            // further down.
            txtValue.Width = 103;
            // All four columns switch to percent sizing, and percent columns split the width in
            // proportion to their values. For example, 26, 0, 26 and 35 give column 0 a share of
            // 26/87, about 30%.
            tblMain.ColumnStyles[0].SizeType = SizeType.Percent;
            tblMain.ColumnStyles[1].SizeType = SizeType.Percent;
            tblMain.ColumnStyles[2].SizeType = SizeType.Percent;
            tblMain.ColumnStyles[3].SizeType = SizeType.Percent;
            // Cells hide the nth and comparison fields first, then one of three branches decides
            // which come back.
            if (LoopType == Enum_Loops.Cells)
            {
                tblMain.ColumnStyles[0].Width = 26f;
                tblMain.ColumnStyles[1].Width = 26f;
                tblMain.ColumnStyles[2].Width = 0f;
                tblMain.ColumnStyles[3].Width = 0f;
                lblComparison.Visible = false;
                lblValue.Visible = false;
                cbxComparison.Visible = false;
                txtValue.Visible = false;
                lblNth.Visible = false;
                txtNth.Visible = false;

                // A comparison criterion drops the nth column to 0 and gives the value column 35
                // parts.
                if (bVal | bNo | bSt | bTyp)
                {
                    tblMain.ColumnStyles[0].Width = 26f;
                    tblMain.ColumnStyles[1].Width = 0f;
                    tblMain.ColumnStyles[2].Width = 26f;
                    tblMain.ColumnStyles[3].Width = 35f;
                    lblComparison.Visible = true;
                    lblValue.Visible = true;
                    cbxComparison.Visible = true;
                    txtValue.Visible = true;
                    cbxComparison.Enabled = true;
                }
                else if ((cbxCriteria.SelectedIndex == (int)Enum_Criteria_Item_Cell.nth))
                {
                    // Every nth cell shows only the nth box, and an empty or non-numeric count
                    // defaults to "3".
                    lblNth.Visible = true;
                    txtNth.Visible = true;
                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;

                    // Only this branch sets a default: a blank box or "x" becomes "3", while "5"
                    // is kept.
                    if (txtNth.Text.Trim() == "" || StringUtils.IsNumeric(txtNth.Text.Trim()) == false)
                        txtNth.Text = "3";
                }
                else
                {
                    lblNth.Visible = false;
                    txtNth.Visible = false;
                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                }
            }
            else if ((LoopType == Enum_Loops.Rows) | (LoopType == Enum_Loops.Columns))
            {
                // Rows and Columns always keep the nth column at 17 parts. A comparison criterion
                // shows the nth box together with the comparison fields.
                tblMain.ColumnStyles[0].Width = 26f;
                tblMain.ColumnStyles[1].Width = 17f;
                tblMain.ColumnStyles[2].Width = 26f;
                tblMain.ColumnStyles[3].Width = 18f;

                if (bVal | bNo | bSt | bTyp)
                {
                    lblNth.Visible = true;
                    txtNth.Visible = true;
                    lblComparison.Visible = true;
                    lblValue.Visible = true;
                    cbxComparison.Visible = true;
                    txtValue.Visible = true;
                }
                else if ((cbxCriteria.SelectedIndex == (int)Enum_Criteria_Item_RowsAndColumns.nth))
                {
                    lblNth.Visible = true;
                    txtNth.Visible = true;
                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                }
                else
                {
                    lblNth.Visible = false;
                    txtNth.Visible = false;
                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                }
            }
            else
            {
                // Every other loop type hides the nth column and starts with all comparison fields
                // hidden. The control settings below show them again when one of the four tests
                // holds.
                tblMain.ColumnStyles[0].Width = 26f;
                tblMain.ColumnStyles[1].Width = 0f;
                tblMain.ColumnStyles[2].Width = 26f;
                tblMain.ColumnStyles[3].Width = 35f;
                lblComparison.Visible = false;
                lblValue.Visible = false;
                cbxComparison.Visible = false;
                txtValue.Visible = false;
                lblNth.Visible = false;
                txtNth.Visible = false;
            }
            #endregion

            #region "Control settings"
            // An empty comparison list disables the box and clears leftover text, so no operator
            // from a previous list remains.
            if (cbxComparison.Items.Count == 0)
            {
                cbxComparison.Enabled = false;
                cbxComparison.Text = "";
            }
            else
            {
                cbxComparison.Enabled = true;
                // String criteria already picked their starting comparison above, and every other
                // list starts at position 0. This selection raises
                // CbxComparison_SelectedIndexChanged, which may hide the value box and raises
                // CriteriaChanged.
                if (IsCriteriaString() == false)
                    cbxComparison.SelectedIndex = 0;
            }
            // Re-shows the comparison and value fields that the layout section hid. For Sheets,
            // the picker button shows only with a name criterion.
            if (bVal | bNo | bSt)
            {
                if (LoopType == Enum_Loops.Sheets)
                {
                    btnSelectSheets.Visible = bSt;
                    if (bSt)
                    {
                        // Sheet names get a wider box than the 103 set above.
                        txtValue.Width = 150;
                    }
                }
                
                lblComparison.Visible = true;
                lblValue.Visible = true;
                cbxComparison.Visible = true;
                
                txtValue.Visible = true;
            }
            else if (bTyp)
            {
                lblComparison.Visible = true;
                lblValue.Visible = false;
                cbxComparison.Visible = true;
                txtValue.Visible = false;
            }
            else if (LoopType == Enum_Loops.Workbooks && cbxCriteria.SelectedIndex > 0)
            {
                // Workbook positions after 0 need no further input, so every optional field is
                // hidden.
                lblNth.Visible = false;
                txtNth.Visible = false;
                lblComparison.Visible = false;
                lblValue.Visible = false;
                cbxComparison.Visible = false;
                txtValue.Visible = false;
            }
            #endregion

            #region "Nth Textbox Control"
            // For every loop type, position 1 filters the value box as a number, and every other
            // position, including -1, filters the nth box instead. This runs on each refresh, so
            // text left from an earlier criterion is cut down when the selection changes.
            if ((cbxCriteria.SelectedIndex == 1))
            {
                if (!StringUtils.IsNumeric(txtValue.Text))
                {
                    txtValue.Text = StringUtils.GetNumbers_PosOnly(txtValue.Text);
                    // Puts the caret at the end of the filtered text.
                    txtValue.SelectionStart = txtValue.Text.Length + 1;
                }
            }
            else if (!StringUtils.IsNumeric(txtNth.Text))
            {
                txtNth.Text = StringUtils.GetNumbers_PosOnly(txtNth.Text);
                txtNth.SelectionStart = txtNth.Text.Length + 1;
            }
            #endregion
            // Raised once per refresh, in addition to any raised by the handlers triggered above.
            if (CriteriaChanged != null)
                CriteriaChanged(null, null);
        }

        /// <summary>
        /// Skips the refresh while bDisableRefresh is set, so LoadCriteria can clear the list and
        /// set its default selection without rebuilding the layout.
        /// </summary>
        private void CbxCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bDisableRefresh == false)
                RefreshCriteria();
        }

        /// <summary>
        /// Unlike the criterion handler, this one ignores bDisableRefresh, so selections made
        /// inside RefreshCriteria also run it and raise CriteriaChanged.
        /// </summary>
        private void CbxComparison_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value field is hidden when the chosen operator text equals the IsText resource,
            // which takes no value, or when the list holds shape types. This check compares
            // display text, so list entries must match the resource strings exactly.
            bool bFlg = (!(cbxComparison.Text == (AutoMacro.Properties.Resources.IsText))) && !IsCriteriaType();
            lblValue.Visible = bFlg;
            txtValue.Visible = bFlg;

            if (CriteriaChanged != null)
                CriteriaChanged(null, null);
        }

        /// <summary>
        /// Whenever StringUtils.IsNumeric rejects the text, the nth box is reduced to what
        /// StringUtils.GetNumbers_PosOnly keeps. Assigning different text raises TextChanged again,
        /// so the handler runs a second time and CriteriaChanged can fire twice for one keystroke.
        /// </summary>
        private void TxtNth_TextChanged(object sender, EventArgs e)
        {
            if ((StringUtils.IsNumeric(txtNth.Text) == false))
            {
                txtNth.Text = StringUtils.GetNumbers_PosOnly(txtNth.Text);
                txtNth.SelectionStart = txtNth.Text.Length + 1;
            }

            if (CriteriaChanged != null)
                CriteriaChanged(null, null);
        }

        private void TxtValue_TextChanged(object sender, EventArgs e)
        {
            // Only criterion position 1 filters the value box; at other positions the box accepts
            // any text. As with the nth box, assigning filtered text re-enters this handler.
            if ((cbxCriteria.SelectedIndex == 1) && (StringUtils.IsNumeric(txtValue.Text) == false))
            {
                txtValue.Text = StringUtils.GetNumbers_PosOnly(txtValue.Text);
                txtValue.SelectionStart = txtValue.Text.Length + 1;
            }

            if (CriteriaChanged != null)
                CriteriaChanged(null, null);
        }

        /// <summary>
        /// Walks Parent links up to the outermost control and returns it, or returns the control
        /// itself when it has no parent. The result is a Form only when the control sits on one.
        /// </summary>
        private Control GetParentForm(Control ctl)
        {
            while (true)
            {
                if (ctl.Parent == null)
                {
                    return ctl;
                }
                else
                {
                    ctl = ctl.Parent;
                }
            }
        }

        private void BtnSelectSheets_Click(object sender, EventArgs e)
        {
            // The direct cast throws InvalidCastException unless the outermost container is an
            // FrmLoops, whose Connect value the sheet dialog needs.
            FrmLoops form = ((AutoMacro.Forms.FrmLoops)GetParentForm(this));
            // The using block disposes the dialog once it closes, whatever the result.
            using (FrmSelectSheets frm = new FrmSelectSheets(form.Connect))
            {
                // The loops form owns the dialog, so the dialog stays in front of it. Cancel
                // leaves the value box as it was.
                if (frm.ShowDialog(form) == DialogResult.OK)
                {
                    // Assigning the selection raises TxtValue_TextChanged and so CriteriaChanged.
                    // The button shows only for position 0 of Sheets, so the numeric filter for
                    // position 1 does not apply here.
                    txtValue.Text = frm.GetSelection();
                }
            }
        }

       
    }
}
