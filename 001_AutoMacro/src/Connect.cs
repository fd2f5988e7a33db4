/*
 * Routes command ids from command-bar buttons and other callers to the add-in's builder dialogs,
 * and to the form that turns generated code into a macro. An id is split on '-': the first segment
 * picks the feature (lp loops, cp copy and paste, fp file processing, sb select box), and for
 * loops the next segments pick the loop kind, the action and the criteria. For loops, the active
 * workbook's sheet names are gathered and the loop dialog is preset. IsNeedToPopulate then decides
 * whether the dialog's code can go straight on to the custom procedure form. Every ShowCustomProc
 * variant first calls CreatedlgCustomProc, which keeps one custom procedure form alive until it
 * closes. Each variant then fills that form's properties and calls ShowModeless.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using IAssemblyName = MyCompany.Interop.VBAExtensibility.IAssemblyName;
using IReferences = MyCompany.Interop.VBAExtensibility.IReferences;
using IVBE = MyCompany.Interop.VBAExtensibility.IVBE;
using CommandBarButtonClass = Microsoft.Office.Core.CommandBarButton;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using AutoMacro.Utils;
using AutoMacro.Forms;
using AutoMacro.RibbonMenus;
using DockSide = MyCompany.Interop.VBAExtensibility.DockSide;
using WindowState = MyCompany.Interop.VBAExtensibility.WindowState;
using Telerik.WinControls.UI;
using System.Diagnostics;
using AutoMacro.Forms.Supports;
using Telerik.WinControls;
using System.Text.Json;
using MyCompany.Interop.Office16;
using RadioButton = System.Windows.Forms.RadioButton;

namespace AutoMacro
{
    public partial class Connect : object, MyCompany.Interop.Extensibility.IDTExtensibility2
    {
        /// <summary>
        /// Returns false when the chosen action and criteria together need no further input, so the
        /// caller can take the loop dialog's code as is. It returns true for every other
        /// combination, including any loop kind without a branch here. The integer indexes are cast
        /// to the enum that matches the loop kind, so the same number means different things in
        /// each branch. The caller passes -1 when the id has no criteria segment, and that value is
        /// cast and compared unchanged like any other.
        /// </summary>
        private bool IsNeedToPopulate(Enum_Loops loopThru, int nActionIndex, int nCriteriaIndex)
        {
            //--Return False if Not Applicable

            if (loopThru == Enum_Loops.Cells)
            {
                var act = (Enum_Actions_Cell)nActionIndex;
                var crt = (Enum_Criteria_Item_Cell)nCriteriaIndex;

                // Only these row, column and clearing actions combined with a listed criteria skip
                // population. Any other Cells action falls through to the final return true.
                if (act == Enum_Actions_Cell.ClearContents
                    || act == Enum_Actions_Cell.Clear
                    || act == Enum_Actions_Cell.RowInsert
                    || act == Enum_Actions_Cell.RowDelete
                    || act == Enum_Actions_Cell.RowHide
                    || act == Enum_Actions_Cell.RowUnhide
                    || act == Enum_Actions_Cell.ColumnInsert
                    || act == Enum_Actions_Cell.ColumnDelete
                    || act == Enum_Actions_Cell.ColumnHide
                    || act == Enum_Actions_Cell.ColumnUnhide)
                {
                    // crt == 0 compares against the enum's zero value, so a criteria index of 0
                    // counts as not needing population here. The other branches have no such
                    // check.
                    if (crt == 0
                        || crt == Enum_Criteria_Item_Cell.Odd
                        || crt == Enum_Criteria_Item_Cell.Even
                        || crt == Enum_Criteria_Item_Cell.Hidden
                        || crt == Enum_Criteria_Item_Cell.Visible
                        || crt == Enum_Criteria_Item_Cell.Comment
                        || crt == Enum_Criteria_Item_Cell.Number
                        || crt == Enum_Criteria_Item_Cell.Date
                        || crt == Enum_Criteria_Item_Cell.Text
                        || crt == Enum_Criteria_Item_Cell.Errors
                        || crt == Enum_Criteria_Item_Cell.Dups
                        || crt == Enum_Criteria_Item_Cell.PositiveNumber
                        || crt == Enum_Criteria_Item_Cell.NegativeNumber
                        || crt == Enum_Criteria_Item_Cell.MisspelledWords
                        )
                    {
                        return false;
                    }

                }
            }



            if (loopThru == Enum_Loops.Rows)
            {
                var act = (Enum_Actions_Row)nActionIndex;
                var crt = (Enum_Criteria_Item_RowsAndColumns)nCriteriaIndex;

                // Rows and Columns share one criteria enum, so the two branches test the same five
                // criteria against their own action enums.
                if (act == Enum_Actions_Row.Delete
                    || act == Enum_Actions_Row.Insert
                    || act == Enum_Actions_Row.Hide
                    || act == Enum_Actions_Row.Unhide
                    || act == Enum_Actions_Row.Clear
                    || act == Enum_Actions_Row.AutoFit)
                {
                    if (crt == Enum_Criteria_Item_RowsAndColumns.Blank
                        || crt == Enum_Criteria_Item_RowsAndColumns.Odd
                        || crt == Enum_Criteria_Item_RowsAndColumns.Even
                        || crt == Enum_Criteria_Item_RowsAndColumns.Hidden
                        || crt == Enum_Criteria_Item_RowsAndColumns.Visible
                        )
                    {
                        return false;
                    }

                }
            }



            if (loopThru == Enum_Loops.Columns)
            {
                var act = (Enum_Actions_Column)nActionIndex;
                var crt = (Enum_Criteria_Item_RowsAndColumns)nCriteriaIndex;

                if (act == Enum_Actions_Column.Delete
                    || act == Enum_Actions_Column.Insert
                    || act == Enum_Actions_Column.Hide
                    || act == Enum_Actions_Column.Unhide
                    || act == Enum_Actions_Column.Clear
                    || act == Enum_Actions_Column.AutoFit)
                {
                    if (crt == Enum_Criteria_Item_RowsAndColumns.Blank
                        || crt == Enum_Criteria_Item_RowsAndColumns.Odd
                        || crt == Enum_Criteria_Item_RowsAndColumns.Even
                        || crt == Enum_Criteria_Item_RowsAndColumns.Hidden
                        || crt == Enum_Criteria_Item_RowsAndColumns.Visible
                        )
                    {
                        return false;
                    }

                }
            }



            if (loopThru == Enum_Loops.Sheets)
            {
                var act = (Enum_Actions_Sheet)nActionIndex;
                var crt = (Enum_Criteria_Item_Sheet)nCriteriaIndex;

                // For sheets the skipping criteria are the whole-set choices (all sheets, all but
                // active, empty or non-empty). With these, the target sheets are known without a
                // value typed by the user.
                if (act == Enum_Actions_Sheet.Delete
                    || act == Enum_Actions_Sheet.Unhide
                    || act == Enum_Actions_Sheet.Hide
                    || act == Enum_Actions_Sheet.VeryHidden
                    || act == Enum_Actions_Sheet.SaveAsPDF
                    || act == Enum_Actions_Sheet.SaveAsPDFandEmail
                    || act == Enum_Actions_Sheet.SaveAsOwnXLSX
                    || act == Enum_Actions_Sheet.SaveASOwnXLSXEmail
                    || act == Enum_Actions_Sheet.FreezePanes
                    || act == Enum_Actions_Sheet.UnFreezePanes
                    || act == Enum_Actions_Sheet.Activate)
                {
                    if (crt == Enum_Criteria_Item_Sheet.AllSheets
                        || crt == Enum_Criteria_Item_Sheet.AllExceptActive
                        || crt == Enum_Criteria_Item_Sheet.EmptySheets
                        || crt == Enum_Criteria_Item_Sheet.NonEmptySheets
                        )
                    {
                        return false;
                    }

                }
            }

            if (loopThru == Enum_Loops.Workbooks)
            {
                var act = (Enum_Actions_Workbook)nActionIndex;
                var crt = (Enum_Criteria_Item_WorkBook)nCriteriaIndex;

                // For workbooks, only the "all" style criteria skip population, and only when
                // paired with one of these save, merge or close actions.
                if (act == Enum_Actions_Workbook.Save
                   || act == Enum_Actions_Workbook.SaveAndEmail
                    || act == Enum_Actions_Workbook.SaveAsPDF
                    || act == Enum_Actions_Workbook.SaveAsPDFandEmail
                    || act == Enum_Actions_Workbook.MergeSheetsToThisWorkbook
                    || act == Enum_Actions_Workbook.MergeSheetsToActiveWorkbook
                    || act == Enum_Actions_Workbook.CloseWithSaving
                    || act == Enum_Actions_Workbook.CloseWithoutSaving)
                {
                    if (crt == Enum_Criteria_Item_WorkBook.AllWorkbook
                        || crt == Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook
                        || crt == Enum_Criteria_Item_WorkBook.AllExceptActiveWorkbook
                        )
                    {
                        return false;
                    }

                }
            }


            if (loopThru == Enum_Loops.Shapes)
            {
                var act = (Enum_Actions_Shape)nActionIndex;
                var crt = (Enum_Criteria_Item_Shape)nCriteriaIndex;

                // For shapes, only the criteria Type, AllOnActiveSheet and AllInWorkbook skip
                // population. Every other shape criteria leads to the final return true.
                if (act == Enum_Actions_Shape.Delete
                    || act == Enum_Actions_Shape.Show
                    || act == Enum_Actions_Shape.Hide
                    || act == Enum_Actions_Shape.Select
                    || act == Enum_Actions_Shape.CopyAndPaste
                  )
                {
                    if (crt == Enum_Criteria_Item_Shape.Type
                        || crt == Enum_Criteria_Item_Shape.AllOnActiveSheet
                        || crt == Enum_Criteria_Item_Shape.AllInWorkbook
                       
                        )
                    {
                        return false;
                    }

                }
            }



            // Reached for any combination not matched above, meaning the loop dialog must be
            // filled in by the user.
            return true;
        }

        /// <summary>
        /// Handles a command-bar button click by passing the button's Tag on as a command id.
        /// cancelDefault is left untouched.
        /// </summary>
        private void _newCustomButton_Click(CommandBarButtonClass ctrl, ref bool cancelDefault)
        {
            if (ctrl == null) return;

            // The tag is lower-cased so that OpenLoopsOrCustomProc's lower-case comparisons ("lp",
            // "selectonce", "defined" and so on) match whatever case the tag was given.
            OpenLoopsOrCustomProc(ctrl.Tag.ToLower());


        }

        /// <summary>
        /// Parses a '-' separated command id and opens the matching builder. For example,
        /// "lp-cells-clear-odd" splits into four segments: "lp" picks the loop branch and the rest
        /// are turned into loop, action and criteria indexes by the string extension parsers.
        /// rbnActivated is accepted but not read in this method.
        /// </summary>
        public void OpenLoopsOrCustomProc(string strId, bool rbnActivated = false)
        {
            var ids = strId.Split('-');
            if (ids[0] == "lp")
            {
                // The sheet list always starts with the two fixed entries "ActiveSheet" and "All
                // Sheets In Workbook", followed by each worksheet name in workbook order.
                List<string> Sheets = new List<string> { "ActiveSheet" };
                Sheets.Add("All Sheets In Workbook");
                // wbAct is read right after this call and released at the end of this block, so it
                // has to be fetched again before every use.
                GetActiveWorkbook();
                Sheets wb_Sheets = null;

                wb_Sheets = wbAct.Worksheets;
                // Worksheets is 1-based in Excel's object model, hence Item[i + 1]. Each worksheet
                // COM object is released as soon as its name is read, so no reference to it is
                // held after the loop.
                for (int i = 0; i < wb_Sheets.Count; i++)
                {
                    Worksheet ws = null;
                    ws = (Worksheet)wb_Sheets.Item[i + 1];
                    Sheets.Add(ws.Name);
                    if (ws != null && Marshal.IsComObject(ws))
                        Marshal.ReleaseComObject(ws);
                }
                if (wb_Sheets != null && Marshal.IsComObject(wb_Sheets))
                    Marshal.ReleaseComObject(wb_Sheets);
                if (wbAct != null && Marshal.IsComObject(wbAct))
                    Marshal.ReleaseComObject(wbAct);

                // The loop dialog is created once and reused; each call replaces its sheet list
                // with the current workbook's names.
                if (dlgLoop == null)
                {
                    dlgLoop = new FrmLoops();
                }

                dlgLoop.Sheets = Sheets;

                // Defaults when segments are missing: the Cells loop, action 0, and criteria -1,
                // where -1 means no criteria. A bare "lp" id therefore opens the Cells loop at its
                // first action with the criteria control disabled.
                int nLoopIndex = 0;
                int nActIndex = 0;
                int nCrtIndex = -1;

                Enum_Loops currentLoop = Enum_Loops.Cells;
                if (ids.Count() > 1)
                {
                    // The second segment is parsed by an extension method into the loop kind. The
                    // switch below then uses the action and criteria parsers that belong to that
                    // kind.
                    currentLoop = ids[1].GetEnumLoopFromString();
                }
                nLoopIndex = (int)currentLoop;


                switch (currentLoop)
                {
                    // Every case reads the third segment as the action and the fourth as the
                    // criteria. An empty fourth segment, as in "lp-cells-clear-", keeps the
                    // criteria at -1.
                    case Enum_Loops.Cells:
                        {
                            if (ids.Count() > 2)
                            {
                                nActIndex = (int)ids[2].GetEnumActionCellFromString();
                            }
                            if (ids.Count() > 3)
                            {
                                if (ids[3] != "")
                                {
                                    // For the special words "defined" and "selectonce" the segment
                                    // still passes through the criteria parser here. The dialog's
                                    // criteria is overwritten below, but IsNeedToPopulate sees
                                    // whatever index the parser returned.
                                    nCrtIndex = (int)ids[3].GetEnumCriteriaCellFromString();
                                }
                            }
                            break;
                        }
                    case Enum_Loops.Rows:
                        {
                            if (ids.Count() > 2)
                            {
                                nActIndex = (int)ids[2].GetEnumActionRowFromString();
                            }
                            if (ids.Count() > 3)
                            {
                                if (ids[3] != "")
                                {
                                    nCrtIndex = (int)ids[3].GetEnumCriteriaRowAndColumnFromString();
                                }
                            }
                            break;
                        }
                    case Enum_Loops.Columns:
                        {
                            if (ids.Count() > 2)
                            {
                                nActIndex = (int)ids[2].GetEnumActionColumnFromString();
                            }
                            if (ids.Count() > 3)
                            {
                                if (ids[3] != "")
                                {
                                    nCrtIndex = (int)ids[3].GetEnumCriteriaRowAndColumnFromString();
                                }
                            }
                            break;
                        }
                    case Enum_Loops.Sheets:
                        {
                            if (ids.Count() > 2)
                            {
                                nActIndex = (int)ids[2].GetEnumActionSheetFromString();
                            }
                            if (ids.Count() > 3)
                            {
                                if (ids[3] != "")
                                {
                                    nCrtIndex = (int)ids[3].GetEnumCriteriaSheetFromString();
                                }
                            }
                            break;
                        }
                    case Enum_Loops.Workbooks:
                        {
                            if (ids.Count() > 2)
                            {
                                nActIndex = (int)ids[2].GetEnumActionWorkbookFromString();
                            }
                            if (ids.Count() > 3)
                            {
                                if (ids[3] != "")
                                {
                                    nCrtIndex = (int)ids[3].GetEnumCriteriaWorkbookFromString();
                                }
                            }

                            break;
                        }
                    case Enum_Loops.Shapes:
                        {
                            if (ids.Count() > 2)
                            {
                                nActIndex = (int)ids[2].GetEnumActionShapeFromString();
                            }
                            if (ids.Count() > 3)
                            {
                                if (ids[3] != "")
                                {
                                    nCrtIndex = (int)ids[3].GetEnumCriteriaShapeFromString();
                                }
                            }

                            break;
                        }
                }

                // Stays empty unless the sheet picker below is confirmed with OK.
                string strSelectedSheets = "";
                // A missing criteria segment is null from here on, so it matches no name below.
                if (ids.Length < 4) Array.Resize(ref ids, 4);
                if (ids[3] == "selectonce")
                {
                    // The picker is modal and disposed by the using block. Its selection string is
                    // kept only on OK, so Cancel leaves the criteria value empty.
                    using (FrmSelectSheets frmSelectSheets = new FrmSelectSheets(this))
                    {
                        if (frmSelectSheets.ShowDialog() == DialogResult.OK)
                        {
                            strSelectedSheets = frmSelectSheets.GetSelection();
                        }
                    }
                }

                // Decided before the dialog is shown, because it is passed to ShowModeless and
                // also chooses whether the code is forwarded at the end.
                bool bNeedToPopulate = IsNeedToPopulate(currentLoop, nActIndex, nCrtIndex);

                // The loop kind and action are set before the dialog is shown. The criteria index
                // and whether it can be edited are set after ShowModeless.
                dlgLoop.IndexOfLoop = nLoopIndex;
                dlgLoop.IndexOfAction = nActIndex;
                dlgLoop.ShowModeless(this, bNeedToPopulate, true);

                // "defined" fixes the criteria to its first entry and locks it. "selectonce" also
                // selects the first entry but fills in the picked sheets and leaves it editable.
                // Any other value uses the parsed index.
                if (ids[3] == "defined")
                {
                    dlgLoop.IndexOfCriteria = 0;
                    dlgLoop.EnableCriteria = false;
                }
                else if (ids[3] == "selectonce")
                {
                    dlgLoop.IndexOfCriteria = 0;
                    dlgLoop.ValueOfCriteria = strSelectedSheets;
                    dlgLoop.EnableCriteria = true;
                }
                else
                {
                    dlgLoop.IndexOfCriteria = nCrtIndex;
                    // The criteria control is enabled only when a criteria was parsed from the id,
                    // that is when the index is not -1.
                    dlgLoop.EnableCriteria = (nCrtIndex == -1) ? false : true;
                }


                dlgLoop.ResumeLayout();
                dlgLoop.OpenWithOptions = true;

                // When no further input is needed, the dialog's current action text, criteria
                // text, output description and generated code are sent directly to the custom
                // procedure form. For example, ActString "Delete" and CrtString "Blank" give the
                // button name "Delete - Blank" and the macro name "Delete Blank".
                if (bNeedToPopulate == false)
                {
                    string defaultButtonName = "";
                    string defaultMacroName = "";
                    string strAct = dlgLoop.ActString;
                    string strCrit = dlgLoop.CrtString;
                    string strOutput = dlgLoop.GetOutput();
                    string strCode = dlgLoop.GeneratedCode;

                    defaultButtonName = String.Format("{0} - {1}", strAct, strCrit);
                    defaultMacroName = String.Format("{0} {1}", strAct, strCrit);

                    ShowCustomProc(this, strCode, Enum_Form_Type.FrmLoops, defaultButtonName, defaultMacroName, strAct, strCrit, strOutput);
                }
            }
            else if (ids[0] == "cp")
            {
                // The copy and paste builder opens only when pane is set. Init is called with just
                // this on every open, so any earlier builder state is reset by Init, not carried
                // over from the id.
                if (pane != null)
                {
                    if (dlgCopyAndPaste == null)
                    {
                        dlgCopyAndPaste = new FrmCopyPasteBuilder();
                    }

                    dlgCopyAndPaste.Init(this);
                    dlgCopyAndPaste.Show();
                }

            }
            else if (ids[0] == "fp")
            {
                // Of the "fp" ids, only "fp-workbook-open" does anything; it calls FilesClick.
                // Other second or third segments are ignored.
                if (ids[1] == "workbook")
                {
                    if (ids[2] == "open")
                    {
                        FilesClick();
                    }
                }
            }
            else if (ids[0] == "sb")
            {
                // For "sb" ids the second segment is not read. The third is parsed into a
                // select-box action number, which is 0 when that segment is missing.
                int nID = 0;
                if (ids.Count() > 2)
                {
                    nID = (int)ids[2].GetEnumActionSheetSBFromString();
                }
                SheetSelectBox(nID);
            }
        }

        /// <summary>
        /// Shows the loop builder at a given screen point without presetting loop, action or
        /// criteria. The form is created on first use and reused after that.
        /// </summary>
        public void ShowLoopBuilder(Connect cnt, Point location)
        {
            if (dlgLoop == null)
            {
                dlgLoop = new FrmLoops();
            }
            dlgLoop.ShowOnly(cnt, location);
        }

        /// <summary>
        /// Unlike the other Show methods, this one creates nothing, so dlgMsgboxBuilder must
        /// already be assigned before it is called.
        /// </summary>
        public void ShowDialogBox()
        {
            dlgMsgboxBuilder.ShowOnly();
        }

        /// <summary>
        /// Opens the copy and paste builder preset with the given copy source, paste target and
        /// paste-special options.
        /// </summary>
        public void ShowCopyPasteBuilder(string CopyOrCut,
            string CopyLocation_Workbook,
            string CopyLocation_Worksheet,
            string CopyLocation_Range,
            string PasteLocation_Workbook,
            string PasteLocation_Worksheet,
            string PasteLocation_Range,
            string PasteMode,
            bool IsPasteSpecial,
            string PasteSpecial,
            string PasteOperation,
            bool IsSkipBlanks,
            bool IsTranspose)
        {
            // An existing builder is shown as it is and the method returns, so the parameters take
            // effect only on the call that first creates the form.
            if (dlgCopyAndPaste != null)
            {
                dlgCopyAndPaste.Show();
                return;
            }

            if (dlgCopyAndPaste == null)
            {
                dlgCopyAndPaste = new FrmCopyPasteBuilder();
            }

            dlgCopyAndPaste.Init(this, CopyOrCut, CopyLocation_Workbook, CopyLocation_Worksheet, CopyLocation_Range, PasteLocation_Workbook, PasteLocation_Worksheet, PasteLocation_Range, PasteMode, IsPasteSpecial, PasteSpecial, PasteOperation, IsSkipBlanks, IsTranspose);
            dlgCopyAndPaste.Show();

        }

        /// <summary>
        /// Only shows a file-processing wizard that already exists; when dlgFile is null nothing
        /// happens.
        /// </summary>
        public void ShowFileProcessingWizard()
        {
            if (dlgFile != null)
            {
                dlgFile.Show();
            }

        }

        /// <summary>
        /// Ensures dlgCustomProc refers to a live form, making a new one when the field is null or
        /// the form is disposed. The closed handler is attached only to a newly made form, so a
        /// reused form never gets the handler twice.
        /// </summary>
        public void CreatedlgCustomProc()
        {
            try
            {
                if (dlgCustomProc == null || dlgCustomProc.IsDisposed == true)
                {
                    dlgCustomProc = new FrmCustomProc();
                    dlgCustomProc.FormClosed += dlgCustomProcClosed;
                }
            }
            catch
            {
                // If reading IsDisposed throws, a new form is made anyway, so callers can always
                // use dlgCustomProc after this method returns.
                dlgCustomProc = new FrmCustomProc();
                dlgCustomProc.FormClosed += dlgCustomProcClosed;
            }
        }

        /// <summary>
        /// Clearing the field on close makes the next ShowCustomProc call build a fresh form
        /// instead of reusing a closed one. The handler is detached first so the closed form keeps
        /// no link back to this object.
        /// </summary>
        private void dlgCustomProcClosed(object sender, FormClosedEventArgs args)
        {
            dlgCustomProc.FormClosed -= dlgCustomProcClosed;
            dlgCustomProc = null;
        }


        /// <summary>
        /// Fills the single custom procedure form with generated code, its form type, default
        /// button and macro names, and the action and criteria texts, then shows it modelessly.
        /// </summary>
        public void ShowCustomProc(Connect cnt,
            string strCode,
            Enum_Form_Type FormType,
            string strDefaultButtonName,
            string strDefaultMacroName,
            string strAct,
            string strCrit,
            string strOutput,
            bool _bIsRibbon = false
            )
        {

            CreatedlgCustomProc();

            // Set before the other properties, so it is already in place while the form is being
            // filled in.
            dlgCustomProc.isRibbon = _bIsRibbon;

            // Layout is suspended while the properties are assigned and resumed only after
            // ShowModeless.
            dlgCustomProc.SuspendLayout();

            dlgCustomProc.Code = strCode;
            dlgCustomProc.FormType = FormType;
            dlgCustomProc.DefaultButtonName = strDefaultButtonName;
            dlgCustomProc.DefaultMacroName = strDefaultMacroName;

            dlgCustomProc.strAction = strAct;
            dlgCustomProc.strCriteria = strCrit;

            // The output text from the loop builder is stored as the range description.
            dlgCustomProc.strRangeDesc = strOutput;

            dlgCustomProc.ShowModeless(cnt);
            dlgCustomProc.ResumeLayout();
        }

        /// <summary>
        /// Same as ShowCustomProc, but carries up to three action and criteria pairs for a loop,
        /// each stored in its own numbered property.
        /// </summary>
        public void ShowCustomProcForLoop(Connect cnt,
            string strCode,
            Enum_Form_Type FormType,
            string strDefaultButtonName,
            string strDefaultMacroName,
            string strAct1,
            string strAct2,
            string strAct3,
            string strCrit1,
            string strCrit2,
            string strCrit3,
            string strOutput,
            bool _bIsRibbon = false
            )
        {

            CreatedlgCustomProc();

            dlgCustomProc.isRibbon = _bIsRibbon;

            dlgCustomProc.SuspendLayout();

            dlgCustomProc.Code = strCode;
            dlgCustomProc.FormType = FormType;
            dlgCustomProc.DefaultButtonName = strDefaultButtonName;
            dlgCustomProc.DefaultMacroName = strDefaultMacroName;

            dlgCustomProc.strAction = strAct1;
            dlgCustomProc.strAction2 = strAct2;
            dlgCustomProc.strAction3 = strAct3;

            dlgCustomProc.strCriteria = strCrit1;
            dlgCustomProc.strCriteria2 = strCrit2;
            dlgCustomProc.strCriteria3 = strCrit3;

            dlgCustomProc.strRangeDesc = strOutput;

            dlgCustomProc.ShowModeless(cnt);
            dlgCustomProc.ResumeLayout();
        }

        /// <summary>
        /// Prepares the custom procedure form for code from the copy and paste builder and stores
        /// every copy and paste setting on it. isRibbon and layout suspension are not handled here,
        /// so a reused form keeps the isRibbon value from its last call.
        /// </summary>
        public void ShowCustomProcForCopyPaste(Connect cnt,
            string strCode,
            string strDefaultButtonName,
            string strDefaultMacroName,
            string CopyOrCut,
            string CopyLocation_Workbook,
            string CopyLocation_Worksheet,
            string CopyLocation_Range,
            string PasteLocation_Workbook,
            string PasteLocation_Worksheet,
            string PasteLocation_Range,
            string PasteMode,
            bool IsPasteSpecial,
            string PasteSpecial,
            string PasteOperation,
            bool IsSkipBlanks,
            bool IsTranspose
            )
        {
            // GetActiveCodePane is called before the form is created or filled, as in the other
            // builder-specific variants below.
            GetActiveCodePane();

            CreatedlgCustomProc();

            dlgCustomProc.FormType = Enum_Form_Type.FrmCopyPasteBuilder;

            dlgCustomProc.Code = strCode;
            dlgCustomProc.DefaultButtonName = strDefaultButtonName;
            dlgCustomProc.DefaultMacroName = strDefaultMacroName;

            dlgCustomProc.CopyOrCut = CopyOrCut;
            dlgCustomProc.CopyLocation_Workbook = CopyLocation_Workbook;
            dlgCustomProc.CopyLocation_Worksheet = CopyLocation_Worksheet;
            dlgCustomProc.CopyLocation_Range = CopyLocation_Range;
            dlgCustomProc.PasteLocation_Workbook = PasteLocation_Workbook;
            dlgCustomProc.PasteLocation_Worksheet = PasteLocation_Worksheet;
            dlgCustomProc.PasteLocation_Range = PasteLocation_Range;
            dlgCustomProc.PasteMode = PasteMode;
            dlgCustomProc.IsPasteSpecial = IsPasteSpecial;
            dlgCustomProc.PasteSpecial = PasteSpecial;
            dlgCustomProc.PasteOperation = PasteOperation;
            dlgCustomProc.IsSkipBlanks = IsSkipBlanks;
            dlgCustomProc.IsTranspose = IsTranspose;

            // The action text is built from the copy mode. For example, "Cut" gives "Cut and
            // Paste".
            dlgCustomProc.strAction = CopyOrCut + " and Paste";
            dlgCustomProc.ShowModeless(cnt);
        }

        /// <summary>
        /// Prepares the custom procedure form for code from the file dialog builder. An empty
        /// button text or macro name falls back to "Show FileDialog" or "ShowFileDialog".
        /// </summary>
        public void ShowCustomProcForFileDialogBoxBuilder(Connect cnt,
            string strCode,
            string strDefaultButtonText = "",
            string strDefaultMacroName = "")
        {
            GetActiveCodePane();


            CreatedlgCustomProc();

            dlgCustomProc.FormType = Enum_Form_Type.FrmFileDialogBoxBuilder;




            dlgCustomProc.Code = strCode;

            if (strDefaultButtonText != "")
            {
                dlgCustomProc.DefaultButtonName = strDefaultButtonText;
            }
            else
            {
                dlgCustomProc.DefaultButtonName = "Show FileDialog";
            }

            if (strDefaultMacroName != "")
            {
                dlgCustomProc.DefaultMacroName = strDefaultMacroName;
            }
            else
            {
                dlgCustomProc.DefaultMacroName = "ShowFileDialog";
            }


            dlgCustomProc.strAction = "Create FileDialogBox";
            dlgCustomProc.ShowModeless(cnt);
        }

        /// <summary>
        /// Prepares the custom procedure form for file-processing code. The one macro name is used
        /// as both the default macro name and the default button name.
        /// </summary>
        public void ShowCustomProcForFileProcessingWizard(Connect cnt,
            string strCode,
            string strMacroName)
        {
            GetActiveCodePane();


            CreatedlgCustomProc();

            dlgCustomProc.FormType = Enum_Form_Type.FrmFileProcessWizard;




            dlgCustomProc.Code = strCode;

            dlgCustomProc.strAction = "Process Files";


            dlgCustomProc.DefaultMacroName = strMacroName;
            dlgCustomProc.DefaultButtonName = strMacroName;

            dlgCustomProc.ShowModeless(cnt);
        }

        /// <summary>
        /// Prepares the custom procedure form to show a select box. The input type goes into both
        /// default names; for example, "Range" gives "Show SelectBox - Range" and
        /// "ShowSelectBox_Range".
        /// </summary>
        public void ShowCustomProcForSelectBoxBuilder(Connect cnt,
          string strInputType)
        {
            GetActiveCodePane();

            CreatedlgCustomProc();

            dlgCustomProc.FormType = Enum_Form_Type.FrmSelectBoxBuilder;

            // The code shows the UserForm that OK makes from the values the builder stored
            // (CreateSelectBoxFromRegValues).
            dlgCustomProc.Code = GetCodeToShowSelectBox(GetNewUserFormName(RegEdit.GetSelectBoxValue("strUserFormName")));

            dlgCustomProc.DefaultButtonName = string.Format("Show SelectBox - {0}", strInputType);
            dlgCustomProc.DefaultMacroName = string.Format("ShowSelectBox_{0}", strInputType);

            // Set just before ShowModeless, like the other variants, so the form has its action
            // text when it appears.
            dlgCustomProc.strAction = "Create SelectBox";
            dlgCustomProc.ShowModeless(cnt);
        }
    }
}
