/*
 * Builds one action row: setting LoopType fills the action list from that loop's action enum, and
 * the chosen action then decides which inputs ArrangeInputs shows and where. The Act* properties
 * read those inputs back, and ActionChanged tells listeners whenever the list, the choice or an
 * input changes. A combo index stands for an enum value, so GetInputKind casts the index straight
 * to the loop's enum. The bLoading flag keeps the list rebuild from raising events partway
 * through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AutoMacro.Forms;

namespace AutoMacro.UserCtrl
{
    /// <summary>
    /// One action row of the loop builder ("Action N"): the actions of the current loop type, in
    /// the order of their Enum_Actions_* list, and the inputs the chosen action needs.
    /// CsLoopBuilder reads the Act* members.
    /// </summary>
    public partial class LoopAction : UserControl
    {
        #region "Global"
        /// <summary>
        /// Which group of inputs an action needs; ArrangeInputs has one layout for each kind, and
        /// None shows no inputs at all.
        /// </summary>
        private enum InputKind { None, Value, ValueOffset, Offset, Color, MoveCopy, FindReplace, Macro }

        private string _No = "1";
        private Enum_Loops _loopType;
        /// <summary>
        /// True only while LoadActions rebuilds the list, so the change handlers skip the events
        /// that Items.Clear and the first selection raise.
        /// </summary>
        private bool bLoading = false;

        /// <summary>Names the plain word split of an enum member reads badly.</summary>
        private static readonly Dictionary<string, string> ActionNames = new Dictionary<string, string>
        {
            { "ValueOffset", "Value + Offset" },
            { "FormulaOffset", "Formula + Offset" },
            { "FormulaR1C1", "FormulaR1C1" },
            { "FormulaR1C1Offset", "FormulaR1C1 + Offset" },
            { "RowDelete_Loop", "Row Delete (Bottom Up)" },
            { "ColumnDelete_Loop", "Column Delete (Right to Left)" },
            { "SaveAsPDFandEmail", "Save As PDF and Email" },
            { "SaveAsOwnXLSX", "Save As Own XLSX" },
            { "SaveASOwnXLSXEmail", "Save As Own XLSX and Email" },
            { "UnFreezePanes", "Unfreeze Panes" },
            { "DeleteError", "Delete if Refers to #REF!" },
            { "AutoFit", "AutoFit" },
        };

        /// <summary>
        /// Raised after the list reloads, after a new action is chosen, after any input is edited
        /// and after a colour is accepted. It is not raised when the colour dialog is cancelled.
        /// </summary>
        public event EventHandler ActionChanged;
        #endregion

        #region "Creators"
        public LoopAction()
        {
            InitializeComponent();
            // Defaults to "After" and "Position". LoadActions then lists the actions of the
            // default loop type, so the row is usable before LoopType is set.
            cbxBeforeAfter.SelectedIndex = 1;
            cbxByWhat.SelectedIndex = 1;
            LoadActions();
        }
        #endregion

        #region "Property"
        /// <summary>
        /// The chosen action, cast by CsLoopBuilder to the Enum_Actions_* of the loop type. An index
        /// the list does not have (Shapes' CopyAndPaste) selects no action.
        /// </summary>
        public int ActIndex
        {
            get { return cbxAction.SelectedIndex; }
            // An index outside the list clears the selection. For example, 5 on a 3-item list
            // gives -1, GetInputKind finds no case for -1, and every input is hidden.
            set { cbxAction.SelectedIndex = (value >= 0 && value < cbxAction.Items.Count) ? value : -1; }
        }

        /// <summary>The action's display name ("" when none is chosen).</summary>
        public string ActString
        {
            get { return cbxAction.SelectedItem == null ? "" : cbxAction.SelectedItem.ToString(); }
        }

        public string ActStyle { get; set; } = "";

        /// <summary>Setting the loop type lists its actions and selects the first.</summary>
        public Enum_Loops LoopType
        {
            get { return _loopType; }
            set
            {
                _loopType = value;
                // Reloads even when the value is unchanged. This always resets the choice to the
                // first action and raises ActionChanged.
                LoadActions();
            }
        }

        /// <summary>"1" to "3"; CsLoopBuilder also names the Numbers counter after it (m1, m2…).</summary>
        public string No
        {
            get { return _No; }
            set
            {
                _No = value;
                // Trim affects only the caption; No keeps the value exactly as it was set.
                lblAction.Text = "Action " + _No.Trim();
            }
        }

        /// <summary>The statement Run Macro writes.</summary>
        public string Macro
        {
            // A blank box gives "Call MyMacro", and " Foo " gives "Call Foo".
            get { return "Call " + (txtValue.Text.Trim() == "" ? "MyMacro" : txtValue.Text.Trim()); }
        }

        public string ActValue { get { return txtValue.Text; } }

        /// <summary>The highlight colour as a VBA expression, e.g. RGB(255, 255, 0).</summary>
        public string ActColor
        {
            // Only the red, green and blue parts are written; the alpha of the chosen colour is
            // dropped.
            get { return string.Format("RGB({0}, {1}, {2})", btnColor.BackColor.R, btnColor.BackColor.G, btnColor.BackColor.B); }
        }

        /// <summary>
        /// The designer limits rows to ±1048575 and columns to ±16383, and the cast drops any
        /// fraction.
        /// </summary>
        public int ActRowOffset { get { return (int)nudRow.Value; } }
        public int ActColOffset { get { return (int)nudCol.Value; } }

        /// <summary>Where a moved or copied sheet goes: "Before" or "After".</summary>
        public string ActBeforeOrAfter { get { return cbxBeforeAfter.SelectedIndex == 0 ? "Before" : "After"; } }

        /// <summary>True: the target sheet is named; false: it is a position or "last sheet".</summary>
        public bool ActByWhat { get { return cbxByWhat.SelectedIndex == 0; } }

        /// <summary>
        /// txtValue holds the value, the target sheet or the find text, depending on the action;
        /// these three properties return the same box under different names.
        /// </summary>
        public string ActByWhichsheet { get { return txtValue.Text; } }
        public string ActFindString { get { return txtValue.Text; } }
        public string ActReplaceString { get { return txtValue2.Text; } }
        #endregion

        #region "Methods"
        /// <summary>The Enum_Actions_* list of a loop type.</summary>
        private static Type GetActionType(Enum_Loops loop)
        {
            // Shapes, Charts and Tables share one action list. Cells, and any loop type not
            // listed, fall to the cell actions.
            switch (loop)
            {
                case Enum_Loops.Rows: return typeof(Enum_Actions_Row);
                case Enum_Loops.Columns: return typeof(Enum_Actions_Column);
                case Enum_Loops.Sheets: return typeof(Enum_Actions_Sheet);
                case Enum_Loops.Workbooks: return typeof(Enum_Actions_Workbook);
                case Enum_Loops.Shapes:
                case Enum_Loops.Charts:
                case Enum_Loops.Tables: return typeof(Enum_Actions_Object);
                case Enum_Loops.PivotTables: return typeof(Enum_Actions_PivotTable);
                case Enum_Loops.NamedRanges: return typeof(Enum_Actions_NamedRanges);
                case Enum_Loops.ExternalLinks: return typeof(Enum_Actions_ExternalLinks);
                case Enum_Loops.Numbers: return typeof(Enum_Actions_Number);
                case Enum_Loops.ArrayItems: return typeof(Enum_Actions_ArrayItem);
                default: return typeof(Enum_Actions_Cell);
            }
        }

        /// <summary>"ClearContents" reads "Clear Contents"; the odd ones come from ActionNames.</summary>
        private static string GetActionName(string strMember)
        {
            string s;
            // The table wins over the regex for names that the regex would split badly.
            if (ActionNames.TryGetValue(strMember, out s))
                return s;
            // Inserts a space only where a lowercase letter is followed by an uppercase one.
            // "SaveAsPDFandEmail" would give "Save As PDFand Email", which is why such names are
            // in ActionNames.
            return Regex.Replace(strMember, "(?<=[a-z])(?=[A-Z])", " ");
        }

        private void LoadActions()
        {
            bLoading = true;
            cbxAction.Items.Clear();
            // Enum.GetValues returns members in order of value. GetInputKind casts the combo index
            // back to the enum, so that cast holds only while each member's value equals its
            // position.
            foreach (object value in Enum.GetValues(GetActionType(_loopType)))
                cbxAction.Items.Add(GetActionName(value.ToString()));
            // Chosen while bLoading is still true, so the handler does nothing; the layout and the
            // event follow once, below.
            cbxAction.SelectedIndex = 0;
            bLoading = false;
            ArrangeInputs();
            // Raised after the layout so listeners read the inputs of the new list.
            ActionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The inputs the chosen action needs and the caption of its value box.</summary>
        private InputKind GetInputKind(out string strLabel)
        {
            // This is the caption unless a case replaces it; SetCellValue and SetValue keep
            // "Value".
            strLabel = "Value";
            // n is -1 when nothing is selected, and -1 matches no case below.
            int n = ActIndex;
            switch (_loopType)
            {
                case Enum_Loops.Cells:
                    switch ((Enum_Actions_Cell)n)
                    {
                        case Enum_Actions_Cell.Highlight: strLabel = "Colour"; return InputKind.Color;
                        case Enum_Actions_Cell.Value: return InputKind.Value;
                        case Enum_Actions_Cell.Formula:
                        case Enum_Actions_Cell.FormulaR1C1: strLabel = "Formula"; return InputKind.Value;
                        case Enum_Actions_Cell.ValueOffset:
                        case Enum_Actions_Cell.FormulaOffset:
                        case Enum_Actions_Cell.FormulaR1C1Offset: return InputKind.ValueOffset;
                        case Enum_Actions_Cell.RunMacro: strLabel = "Macro"; return InputKind.Macro;
                    }
                    // Any action not matched in a case, such as a cell action with no inputs,
                    // falls through to None.
                    break;
                case Enum_Loops.Rows:
                    if (n == (int)Enum_Actions_Row.Highlight) { strLabel = "Colour"; return InputKind.Color; }
                    if (n == (int)Enum_Actions_Row.Resize) { strLabel = "Height"; return InputKind.Value; }
                    break;
                case Enum_Loops.Sheets:
                    switch ((Enum_Actions_Sheet)n)
                    {
                        case Enum_Actions_Sheet.Move:
                        case Enum_Actions_Sheet.Copy: return InputKind.MoveCopy;
                        case Enum_Actions_Sheet.Rename: strLabel = "New name"; return InputKind.Value;
                        case Enum_Actions_Sheet.Protect:
                        case Enum_Actions_Sheet.Unprotect: strLabel = "Password"; return InputKind.Value;
                        case Enum_Actions_Sheet.FreezePanes: return InputKind.Offset;
                        case Enum_Actions_Sheet.RunMacro: strLabel = "Macro"; return InputKind.Macro;
                    }
                    break;
                case Enum_Loops.Workbooks:
                    if (n == (int)Enum_Actions_Workbook.SaveAndEmail) { strLabel = "Send to"; return InputKind.Value; }
                    if (n == (int)Enum_Actions_Workbook.RunMacro) { strLabel = "Macro"; return InputKind.Macro; }
                    break;
                case Enum_Loops.Shapes:
                case Enum_Loops.Charts:
                case Enum_Loops.Tables:
                    if (n == (int)Enum_Actions_Object.Rename) { strLabel = "New name"; return InputKind.Value; }
                    if (n == (int)Enum_Actions_Object.RunMacro) { strLabel = "Macro"; return InputKind.Macro; }
                    break;
                case Enum_Loops.PivotTables:
                    if (n == (int)Enum_Actions_PivotTable.Rename) { strLabel = "New name"; return InputKind.Value; }
                    if (n == (int)Enum_Actions_PivotTable.RunMacro) { strLabel = "Macro"; return InputKind.Macro; }
                    break;
                case Enum_Loops.NamedRanges:
                    if (n == (int)Enum_Actions_NamedRanges.SetCellValue) return InputKind.Value;
                    if (n == (int)Enum_Actions_NamedRanges.RunMacro) { strLabel = "Macro"; return InputKind.Macro; }
                    break;
                case Enum_Loops.ExternalLinks:
                    if (n == (int)Enum_Actions_ExternalLinks.FindAndReplace) { strLabel = "Find"; return InputKind.FindReplace; }
                    if (n == (int)Enum_Actions_ExternalLinks.RunMacro) { strLabel = "Macro"; return InputKind.Macro; }
                    break;
                case Enum_Loops.Numbers:
                    if (n == (int)Enum_Actions_Number.RunMacro) { strLabel = "Macro"; return InputKind.Macro; }
                    break;
                case Enum_Loops.ArrayItems:
                    if (n == (int)Enum_Actions_ArrayItem.SetValue) return InputKind.Value;
                    if (n == (int)Enum_Actions_ArrayItem.RunMacro) { strLabel = "Macro"; return InputKind.Macro; }
                    break;
            }
            // None hides every input.
            return InputKind.None;
        }

        /// <summary>Shows and places the inputs of the chosen action right of the action list.</summary>
        private void ArrangeInputs()
        {
            string strLabel;
            InputKind kind = GetInputKind(out strLabel);

            SuspendLayout();
            // Hides all inputs first, so only the chosen kind's controls are visible. Text typed
            // earlier stays in hidden boxes and shows again when a kind that uses them returns.
            foreach (Control ctl in new Control[] { lblValue, txtValue, lblValue2, txtValue2, lblRow, nudRow, lblCol, nudCol, btnColor, cbxBeforeAfter, cbxByWhat })
                ctl.Visible = false;
            // Set even when lblValue stays hidden, as it does for the Offset and MoveCopy kinds.
            lblValue.Text = strLabel;

            switch (kind)
            {
                case InputKind.Value:
                case InputKind.Macro:
                    Place(lblValue, 228, 62);
                    Place(txtValue, 292, 160);
                    break;
                case InputKind.Color:
                    Place(lblValue, 228, 62);
                    Place(btnColor, 292, 60);
                    break;
                case InputKind.ValueOffset:
                    // No caption here; the value box starts at the caption's place and is
                    // narrower, to leave room for the row and column spinners.
                    Place(txtValue, 228, 84);
                    lblRow.Text = "Row";
                    Place(lblRow, 314, 28);
                    Place(nudRow, 342, 42);
                    lblCol.Text = "Col";
                    Place(lblCol, 386, 24);
                    Place(nudCol, 410, 42);
                    break;
                case InputKind.Offset:
                    // Plural captions mark FreezePanes counts, as opposed to the offsets of
                    // ValueOffset.
                    lblRow.Text = "Rows";
                    Place(lblRow, 228, 36);
                    Place(nudRow, 266, 50);
                    lblCol.Text = "Cols";
                    Place(lblCol, 322, 34);
                    Place(nudCol, 358, 50);
                    break;
                case InputKind.MoveCopy:
                    Place(cbxBeforeAfter, 228, 62);
                    Place(cbxByWhat, 294, 80);
                    Place(txtValue, 378, 74);
                    // Filling a blank box raises TextChanged, so Input_Changed fires ActionChanged
                    // before the caller raises it again.
                    if (txtValue.Text.Trim() == "")
                        txtValue.Text = "last sheet";
                    break;
                case InputKind.FindReplace:
                    Place(lblValue, 228, 32);
                    Place(txtValue, 262, 84);
                    lblValue2.Text = "with";
                    Place(lblValue2, 348, 30);
                    Place(txtValue2, 380, 72);
                    break;
            }
            ResumeLayout();
        }

        private static void Place(Control ctl, int x, int width)
        {
            // Labels sit at y 6 and other controls at y 3, the tops the designer uses, so text
            // lines up. Each control keeps its own height.
            ctl.SetBounds(x, ctl is Label ? 6 : 3, width, ctl.Height);
            ctl.Visible = true;
        }
        #endregion

        #region "Events"
        private void CbxAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the changes made while LoadActions rebuilds the list, which does the layout
            // and raises the event itself.
            if (bLoading) return;
            ArrangeInputs();
            ActionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Input_Changed(object sender, EventArgs e)
        {
            // Spinners, boxes and the Before/After and by-what combos share this handler; none of
            // them changes the layout.
            if (bLoading) return;
            ActionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void BtnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                // Opens on the current colour, so a cancelled dialog leaves it as it was.
                dlg.Color = btnColor.BackColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The button's back colour is the value store that ActColor reads.
                    btnColor.BackColor = dlg.Color;
                    ActionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
