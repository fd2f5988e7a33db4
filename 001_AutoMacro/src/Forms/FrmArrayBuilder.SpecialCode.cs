/*
 * Builds short VBA snippets for arrays, collections and dictionaries and measures regions of the
 * form for screenshots. GenerateSpecialCode chooses a snippet from the Name of the button passed
 * as sender, using the typed name and the chosen dimension, and stores the text in strSpecialCode.
 * The mouse-leave handlers hide the context menu and txtSpecialCode together. The prepScreenShot
 * methods return a screen position and a size, and some of them switch tabs first, so later calls
 * measure whichever tab an earlier call left selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AutoMacro.Utils;

namespace AutoMacro.Forms
{
    public partial class FrmArrayBuilder : Form
    {
        /// <summary>
        /// Holds the last generated snippet. Every matched case overwrites it, and a button name
        /// that matches no case leaves the previous text in place.
        /// </summary>
        private string strSpecialCode = "";
        //Context Menu
        private bool IsContainMouseInMenuStrip(object sender)
        {
            // When the menu is hidden, the pointer cannot be over it, so leaving the button always
            // hides both the menu and the preview.
            if (cmsSpecialButton.Visible == false) { return false; }
            // Converts the menu's client rectangle to screen coordinates, because
            // Control.MousePosition is reported in screen coordinates.
            Rectangle rectControl = cmsSpecialButton.RectangleToScreen(new Rectangle(0, 0, cmsSpecialButton.Width, cmsSpecialButton.Height));
            Point pt = Control.MousePosition;
            if (rectControl.Contains(pt)) { return true; }
            return false;
        }
        /// <summary>
        /// Leaving the button hides both the menu and the code preview together, unless the pointer
        /// went onto the open menu, which then hides them when the pointer leaves it.
        /// </summary>
        private void BtnSpecialCode_MouseLeave(object sender, EventArgs e)
        {
            if (IsContainMouseInMenuStrip(sender)) { return; }
            cmsSpecialButton.Hide();
            txtSpecialCode.Visible = false;
        }
        /// <summary>
        /// Unlike the button handler, this hides the menu and preview unconditionally, since the
        /// pointer has left the menu itself.
        /// </summary>
        private void CmsSpecialButton_MouseLeave(object sender, EventArgs e)
        {
            cmsSpecialButton.Hide();
            txtSpecialCode.Visible = false;
        }
        /// <summary>
        /// The sender must be a Button, or the cast throws InvalidCastException. Cases are matched
        /// on the exact, case-sensitive Name string, so each case label must equal a button's Name
        /// on the form.
        /// </summary>
        private void GenerateSpecialCode(object sender)
        {
            string strButtonName = ((Button)sender).Name;
            // Removes every space, so " my arr " becomes "myarr" before it is put into the
            // snippet.
            string strName = txtName.Text.Trim().Replace(" ", "");
            string strValueType = cbxValueType.Text.Trim();
            // The indent is passed to StringUtils.AddCode. Cases change it inside the call
            // argument with =, += or -=, so each call receives the value after the change.
            int numIndent = 0;

            switch (strButtonName)
            {
                //Arrays
                case "btnArray_ReadAllItems":
                    strSpecialCode = "";
                    // Only a dimension text starting with "1" takes the one-dimensional loop, and
                    // any other first character builds nested loops. An empty dimension text makes
                    // Substring(0, 1) throw ArgumentOutOfRangeException.
                    if (cbxDimension.Text.Trim().Substring(0, 1) == "1")
                    {
                        strSpecialCode = StringUtils.AddCode(strSpecialCode, String.Format("For i = LBound({0}) To UBound({1})", strName, strName), numIndent, 1);
                        strSpecialCode = StringUtils.AddCode(strSpecialCode, "Next i", numIndent, 1);
                    }
                    else
                    {
                        strSpecialCode = StringUtils.AddCode(strSpecialCode, String.Format("For i = LBound({0}, 1) To UBound({1}, 1)", strName, strName), numIndent, 1);
                        // numIndent += 4 passes 4 for the inner For line and "Next j". The later
                        // -= 4 passes 0, so "Next i" lines up with the outer For.
                        strSpecialCode = StringUtils.AddCode(strSpecialCode, String.Format("For j = LBound({0}, 2) To UBound({1}, 2)", strName, strName), numIndent += 4, 1);
                        strSpecialCode = StringUtils.AddCode(strSpecialCode, "Next j", numIndent, 1);
                        strSpecialCode = StringUtils.AddCode(strSpecialCode, "Next i", numIndent -= 4, 1);
                    }
                    break;
                case "btnArray_Erase":
                    strSpecialCode = String.Format("Erase {0}", strName);
                    break;
                case "btnArray_ToString":
                    strSpecialCode = "Dim sName As String" + Environment.NewLine;
                    // The declaration line is written directly with its own newline, and the Join
                    // line is then added with an indent of 4.
                    strSpecialCode = StringUtils.AddCode(strSpecialCode, String.Format("sName = Join({0}, \":\")", strName), numIndent = 4);
                    break;
                case "btnArray_IncreaseSize":
                    strSpecialCode = String.Format("ReDim Preserve {0}(0 To 100)", strName);
                    break;
                case "btnArray_SetValue":
                    // For name "arr", a dimension starting with "1" gives "arr(1) = 22", and any
                    // other dimension gives "arr(1, 1) = 22".
                    strSpecialCode = String.Format("{0}(1{1}) = 22", strName, cbxDimension.Text.Trim().Substring(0, 1) == "1" ? "" : ", 1");
                    break;

                //Collections
                case "btnCollection_AddItem":
                    strSpecialCode = String.Format("{0}.Add \"Value\"", strName);
                    break;
                case "btnCollection_AddBefore":
                    strSpecialCode = String.Format("{0}.Add \"Value\", Before:=1", strName);
                    break;
                case "btnColleciton_AddAfter":
                    strSpecialCode = String.Format("{0}.Add \"Value\", After:=1", strName);
                    break;
                case "btnCollection_AccessItem":
                    // Both placeholders take the same name, so "col" gives "col(1) 'Or col(2)".
                    strSpecialCode = String.Format("{0}(1) 'Or {1}(2)", strName, strName);
                    break;
                case "btnColleciton_GetNumberOfItems":
                    strSpecialCode = String.Format("{0}.Count", strName);
                    break;
                case "btnCollection_AccessAllItems":
                    strSpecialCode = "Dim item As Variant" + Environment.NewLine;
                    strSpecialCode = StringUtils.AddCode(strSpecialCode, String.Format("For Each item In {0}", strName), numIndent);
                    // The loop body is passed 4, and "Next item" is passed 0 after the -= 4,
                    // matching the For Each line.
                    strSpecialCode = StringUtils.AddCode(strSpecialCode, "Debug.Print item", numIndent += 4);
                    strSpecialCode = StringUtils.AddCode(strSpecialCode, "Next item", numIndent -= 4);
                    break;
                case "btnCollection_RemoveItem":
                    strSpecialCode = String.Format("{0}.Remove(1)", strName);
                    break;
                case "btnCollection_RemoveAllItems":
                    // Clears the collection by assigning a new, empty Collection to the name,
                    // rather than removing items one by one.
                    strSpecialCode = String.Format("Set {0} = New Collection", strName);
                    break;

                //Dictionaries
                case "btnDictionary_AddItem":
                    strSpecialCode = String.Format("{0}.Add \"Key\", \"Value\"", strName);
                    break;
                case "btnDictionary_ChangeValueAtKey":
                    strSpecialCode = String.Format("{0}(\"Key\") = \"Value\"", strName);
                    break;
                case "btnDictionary_GetValueUsingKey":
                    strSpecialCode = "Dim value As Variant" + Environment.NewLine;
                    strSpecialCode = StringUtils.AddCode(strSpecialCode, String.Format("value = {0}(\"Key\")", strName), numIndent = 4);
                    break;
                case "btnDictionary_CheckIfKeyExists":
                    strSpecialCode = String.Format("If {0}.Exists(\"Key\") Then", strName) + Environment.NewLine;
                    strSpecialCode = StringUtils.AddCode(strSpecialCode, "End If", numIndent = 4);
                    break;
                case "btnDictionary_RemoveItem":
                    strSpecialCode = String.Format("{0}.Remove(\"Key\")", strName);
                    break;
                case "btnDictionary_RemoveAllItems":
                    strSpecialCode = String.Format("{0}.RemoveAll", strName);
                    break;
                case "btnDictionary_GoThruAllItems":
                    strSpecialCode = "Dim key As Variant" + Environment.NewLine;
                    strSpecialCode = StringUtils.AddCode(strSpecialCode, String.Format("For Each key in {0}.Keys", strName), numIndent);
                    // The key and its value are printed in the body at indent 4, and the following
                    // -= 4 brings "Next key" back to 0.
                    strSpecialCode = StringUtils.AddCode(strSpecialCode, String.Format("Debug.Print key, {0}(key)", strName), numIndent += 4);
                    strSpecialCode = StringUtils.AddCode(strSpecialCode, "Next key", numIndent -= 4);
                    break;
                case "btnDictionary_GetNumberOfItems":
                    strSpecialCode = String.Format("{0}.Count", strName);
                    break;
                case "btnDictionary_MakeKeyCaseSensitive":
                    strSpecialCode = String.Format("{0}.CompareMode = vbBinaryCompare", strName);
                    break;
                case "btnDictionary_MakeKeyCaseInsensitive":
                    strSpecialCode = String.Format("{0}.CompareMode = vbTextCompare", strName);
                    break;
            }
        }
        //Screenshot
        public void prepScreenShot1(out int x, out int y, out int w, out int h)
        {
            // x and y come from the control's top-left corner in screen coordinates. Width and
            // height are differences of Location values, which are relative to each control's
            // parent. For example, groupBox3 at X=300 with width 200 and lblName at X=10 give
            // w=490.
            Point pointLocation = lblName.PointToScreen(Point.Empty);
            x = pointLocation.X;
            y = pointLocation.Y;
            w = (groupBox3.Location.X + groupBox3.Width) - lblName.Location.X;
            h = (label3.Location.Y + label3.Height) - lblName.Location.Y;
        }
        public void prepScreenShot2(out int x, out int y, out int w, out int h)
        {
            // Spans from gbxRange across to the right edge of groupBox3 and down to the bottom of
            // gbxDimensionSize.
            Point pointLocation = gbxRange.PointToScreen(Point.Empty);
            x = pointLocation.X;
            y = pointLocation.Y;
            w = (groupBox3.Location.X + groupBox3.Width) - gbxRange.Location.X;
            h = (gbxDimensionSize.Location.Y + gbxDimensionSize.Height) - gbxRange.Location.Y;
        }
        public void prepScreenShot3(out int x, out int y, out int w, out int h)
        {
            // Does not change the tab, so it measures groupBox1 on whichever tab is currently
            // selected.
            Point pointLocation = groupBox1.PointToScreen(Point.Empty);
            x = pointLocation.X;
            y = pointLocation.Y;
            w = groupBox1.Width;
            h = groupBox1.Height;
        }
        public void prepScreenShot4(out int x, out int y, out int w, out int h)
        {
            // The tab index is taken from the ArrayType value, so the tab order must match the
            // enum. DoEvents processes pending messages so the newly selected page is laid out
            // before its coordinates are read.
            tabCtrl.SelectedIndex = (int)ArrayType.Collection;
            Application.DoEvents();
            Point pointLocation = lblName.PointToScreen(Point.Empty);
            x = pointLocation.X;
            y = pointLocation.Y;
            w = (groupBox3.Location.X + groupBox3.Width) - lblName.Location.X;
            h = (label3.Location.Y + label3.Height) - lblName.Location.Y;
        }
        public void prepScreenShot5(out int x, out int y, out int w, out int h)
        {
            // Measures gbxRange on the tab left selected by earlier calls, such as the Collection
            // tab after prepScreenShot4.
            Point pointLocation = gbxRange.PointToScreen(Point.Empty);
            x = pointLocation.X;
            y = pointLocation.Y;
            w = gbxRange.Width;
            h = gbxRange.Height;
        }
        public void prepScreenShot6(out int x, out int y, out int w, out int h)
        {
            // Same measurement as prepScreenShot3, but after prepScreenShot4 it reads groupBox1 on
            // the Collection tab.
            Point pointLocation = groupBox1.PointToScreen(Point.Empty);
            x = pointLocation.X;
            y = pointLocation.Y;
            w = groupBox1.Width;
            h = groupBox1.Height;
        }
        public void prepScreenShot7(out int x, out int y, out int w, out int h)
        {
            // Switches to the Dictionary tab and lets pending messages run before groupBox1 is
            // measured there.
            tabCtrl.SelectedIndex = (int)ArrayType.Dictionary;
            Application.DoEvents();
            Point pointLocation = groupBox1.PointToScreen(Point.Empty);
            x = pointLocation.X;
            y = pointLocation.Y;
            w = groupBox1.Width;
            h = groupBox1.Height;
        }
    }
}
