using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using MyCompany.Interop.VBAExtensibility;
using AutoMacro.Forms;
using AutoMacro.Utils;

namespace AutoMacro
{
    /// <summary>
    /// The message box / input box / select box / file dialog builder (FrmMsgBoxBuilder): the
    /// buttons that open it, the insert callback, and the select-box user forms it builds.
    /// </summary>
    public partial class Connect
    {
        /// <summary>
        /// Created on first use and kept: closing the builder only hides it.
        /// </summary>
        internal FrmMsgBoxBuilder dlgMsgboxBuilder;

        // Tab pages of FrmMsgBoxBuilder.
        private const int CI_TabMessageBox = 0;
        private const int CI_TabInputBox = 1;
        private const int CI_TabSelectBox = 2;
        private const int CI_TabFileDialogBox = 3;

        private void _buttonMessageBox_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowMsgBoxBuilder(CI_TabMessageBox);
        }

        private void _buttonInputBox_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowMsgBoxBuilder(CI_TabInputBox);
        }

        private void _buttonSelectBox_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowMsgBoxBuilder(CI_TabSelectBox);
        }

        private void _buttonSelectFileBox_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowMsgBoxBuilder(CI_TabFileDialogBox, Enum_FileDialogBox_Type.FilePicker);
        }

        private void _buttonSelectFilesBox_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowMsgBoxBuilder(CI_TabFileDialogBox, Enum_FileDialogBox_Type.OpenFiles);
        }

        private void _buttonSelectFolderBox_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowMsgBoxBuilder(CI_TabFileDialogBox, Enum_FileDialogBox_Type.FolderPicker);
        }

        private void _buttonSaveAsDialogBox_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowMsgBoxBuilder(CI_TabFileDialogBox, Enum_FileDialogBox_Type.SaveAs);
        }

        /// <summary>
        /// Opens the builder on the tab; for the file dialog tab, preset to the dialog type.
        /// </summary>
        private void ShowMsgBoxBuilder(int nTabIndex, Enum_FileDialogBox_Type? fileDlgType = null)
        {
            if (dlgMsgboxBuilder == null || dlgMsgboxBuilder.IsDisposed)
            {
                dlgMsgboxBuilder = new FrmMsgBoxBuilder();
            }
            dlgMsgboxBuilder.TabControlIndex = nTabIndex;
            if (fileDlgType != null)
            {
                dlgMsgboxBuilder.FileDlgTypeIndex = (int)fileDlgType;
            }
            dlgMsgboxBuilder.ShowModeless(this);
        }

        /// <summary>
        /// For "sb-...-action" ids: the select box tab, listing the worksheets, with the action
        /// preset. ShowModeless refills the action combo, so the action is set after it.
        /// </summary>
        public void SheetSelectBox(int nID)
        {
            ShowMsgBoxBuilder(CI_TabSelectBox);
            dlgMsgboxBuilder.SetSheetSelectBox(nID);
        }

        /// <summary>
        /// The builder's Insert on the message box, input box and file dialog tabs: its code goes
        /// in at the cursor of the active code pane and the builder is hidden.
        /// </summary>
        public void DlgMsgboxBuilderDone()
        {
            if (dlgMsgboxBuilder == null || !dlgMsgboxBuilder.bInsert)
            {
                return;
            }
            dlgMsgboxBuilder.bInsert = false;
            InsertBuilderCode(dlgMsgboxBuilder.GeneratedCode, dlgMsgboxBuilder);
        }

        /// <summary>
        /// VBA run on each picked worksheet (the variable ws) inside the select box's OK handler,
        /// nIndent spaces deep. Empty for no action.
        /// </summary>
        public string GetCodeForSheetAction(Enum_Actions_Sheet_ForSelectBox action, int nIndent)
        {
            string strCode = "";
            switch (action)
            {
                case Enum_Actions_Sheet_ForSelectBox.Activate:
                    strCode = strCode.AddCode("ws.Activate", nIndent);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetVisible:
                    strCode = strCode.AddCode("ws.Visible = xlSheetVisible", nIndent);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetHidden:
                    strCode = strCode.AddCode("ws.Visible = xlSheetHidden", nIndent);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetVeryHidden:
                    strCode = strCode.AddCode("ws.Visible = xlSheetVeryHidden", nIndent);
                    break;
            }
            return strCode;
        }

        /// <summary>
        /// A select box listing the cells of a range (empty sheet name: the active sheet), empty
        /// cells and excluded values left out.
        /// </summary>
        public void CreateUserFormForSelectBoxFromRange(string strFormName, string strTitle, string strPrompt,
            bool bMultiSelection, string strSheetName, string strRange, string strDefault, List<string> lstExclude)
        {
            string strSource = strSheetName == "" ? "ActiveSheet" : "Worksheets(" + StringUtils.VbaString(strSheetName) + ")";
            strSource += ".Range(" + StringUtils.VbaString(strRange.Replace("$", "")) + ").Cells";

            string strInit = "";
            strInit = strInit.AddCode("Dim cell As Range", 4);
            strInit = strInit.AddCode("Dim strValue As String", 4, 2);
            strInit = strInit.AddCode("arrExclude = " + VbaArray(lstExclude), 4);
            strInit = strInit.AddCode("For Each cell In " + strSource, 4);
            strInit = strInit.AddCode("strValue = CStr(cell.Value)", 8);
            strInit = strInit.AddCode("If strValue <> \"\" And Not IsExcluded(strValue) Then lstItem.AddItem strValue", 8);
            strInit = strInit.AddCode("Next cell", 4);

            CreateSelectBox(strFormName, strTitle, strPrompt, bMultiSelection, strInit, strDefault, "", "", true);
        }

        /// <summary>
        /// A select box listing the items of a comma-separated list (trimmed, empty items dropped).
        /// </summary>
        public void CreateUserFormForSelectBoxFromCommaSeparatedList(string strFormName, string strTitle, string strPrompt,
            bool bMultiSelection, string csl, string strDefault)
        {
            List<string> lstItems = new List<string>(StringUtils.SplitByComma(StringUtils.RemoveLineBreaks(csl)));

            string strInit = "";
            strInit = strInit.AddCode("Dim vItem As Variant", 4, 2);
            strInit = strInit.AddCode("For Each vItem In " + VbaArray(lstItems), 4);
            strInit = strInit.AddCode("lstItem.AddItem vItem", 8);
            strInit = strInit.AddCode("Next vItem", 4);

            CreateSelectBox(strFormName, strTitle, strPrompt, bMultiSelection, strInit, strDefault, "", "", false);
        }

        /// <summary>
        /// A select box listing the worksheets of the active workbook but the excluded ones; the
        /// template (from GetCodeForSheetAction) runs on each picked sheet.
        /// </summary>
        public void CreateUserFormForSelectBoxFromWorksheets(string strFormName, string strTitle, string strPrompt,
            bool bMultiSelection, Enum_Actions_Sheet_ForSelectBox action, string template, string strDefault, List<string> lstExclude)
        {
            string strInit = "";
            strInit = strInit.AddCode("Dim ws As Worksheet", 4, 2);
            strInit = strInit.AddCode("arrExclude = " + VbaArray(lstExclude), 4);
            strInit = strInit.AddCode("For Each ws In Worksheets", 4);
            strInit = strInit.AddCode("If Not IsExcluded(ws.Name) Then lstItem.AddItem ws.Name", 8);
            strInit = strInit.AddCode("Next ws", 4);

            string strAction = "";
            if (template != null && template.Trim() != "")
            {
                strAction = strAction.AddCode("Set ws = Worksheets(lstItem.List(i))", 12);
                strAction += template;
            }
            CreateSelectBox(strFormName, strTitle, strPrompt, bMultiSelection, strInit, strDefault,
                strAction == "" ? "" : "Dim ws As Worksheet", strAction, true);
        }

        /// <summary>
        /// A select box listing the named ranges of the active workbook but the excluded ones;
        /// nAction is an Enum_Actions_SelectNamedRange value run on each picked name.
        /// </summary>
        public void CreateUserFormForSelectBoxFromNamedRanges(string strFormName, string strTitle, string strPrompt,
            bool bMultiSelection, int nAction, string strDefault, List<string> lstExclude)
        {
            string strInit = "";
            strInit = strInit.AddCode("Dim nm As Name", 4, 2);
            strInit = strInit.AddCode("arrExclude = " + VbaArray(lstExclude), 4);
            strInit = strInit.AddCode("For Each nm In ActiveWorkbook.Names", 4);
            strInit = strInit.AddCode("If Not IsExcluded(nm.Name) Then lstItem.AddItem nm.Name", 8);
            strInit = strInit.AddCode("Next nm", 4);

            string strAction = "";
            if (nAction == (int)Enum_Actions_SelectNamedRange.Select)
            {
                strAction = strAction.AddCode("Application.Goto ActiveWorkbook.Names(lstItem.List(i)).RefersToRange", 12);
            }
            CreateSelectBox(strFormName, strTitle, strPrompt, bMultiSelection, strInit, strDefault, "", strAction, true);
        }

        /// <summary>
        /// The code that shows the select box UserForm and goes through the picked items.
        /// </summary>
        public string GetCodeToShowSelectBox(string strFormName)
        {
            string strCode = "";
            strCode = strCode.AddCode("Dim vSelected As Variant", 0, 2);
            strCode = strCode.AddCode(strFormName + ".Show", 0);
            strCode = strCode.AddCode("For Each vSelected In " + strFormName + ".SelectedItems", 0);
            strCode = strCode.AddCode("' vSelected is one picked item", 4);
            strCode = strCode.AddCode("Next vSelected", 0);
            strCode = strCode.AddCode("Unload " + strFormName, 0);
            return strCode;
        }

        /// <summary>
        /// "Insert as Macro" on the select box tab: makes the UserForm from the values the builder
        /// stored under RibtoAM\SelectBox, as its Insert does, and returns the code that shows it.
        /// </summary>
        public string CreateSelectBoxFromRegValues()
        {
            string strFormName = GetNewUserFormName(RegEdit.GetSelectBoxValue("strUserFormName"));
            string strTitle = RegEdit.GetSelectBoxValue("strTitle");
            string strPrompt = RegEdit.GetSelectBoxValue("strPrompt");
            string strDefault = RegEdit.GetSelectBoxValue("strDefault");
            bool bMultiSelection = RegEdit.GetSelectBoxValue("bIsMultipleSelection") == true.ToString();
            List<string> lstExclude = new List<string>(RegEdit.GetSelectBoxValue("exclude").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            switch (RegEdit.GetSelectBoxValue("opt"))
            {
                case "optFromRange":
                    CreateUserFormForSelectBoxFromRange(strFormName, strTitle, strPrompt, bMultiSelection,
                        RegEdit.GetSelectBoxValue("strSheet"), RegEdit.GetSelectBoxValue("strRange"), strDefault, lstExclude);
                    break;
                case "optCommaSeparatedList":
                    CreateUserFormForSelectBoxFromCommaSeparatedList(strFormName, strTitle, strPrompt, bMultiSelection,
                        RegEdit.GetSelectBoxValue("strValues"), strDefault);
                    break;
                case "optListWorksheets":
                    Enum_Actions_Sheet_ForSelectBox action = (Enum_Actions_Sheet_ForSelectBox)int.Parse(RegEdit.GetSelectBoxValue("action"));
                    CreateUserFormForSelectBoxFromWorksheets(strFormName, strTitle, strPrompt, bMultiSelection,
                        action, GetCodeForSheetAction(action, 12), strDefault, lstExclude);
                    break;
                case "optListNameRanges":
                    CreateUserFormForSelectBoxFromNamedRanges(strFormName, strTitle, strPrompt, bMultiSelection,
                        int.Parse(RegEdit.GetSelectBoxValue("nAction")), strDefault, lstExclude);
                    break;
            }
            return GetCodeToShowSelectBox(strFormName);
        }

        /// <summary>
        /// The name a new select-box UserForm gets (Insert and Insert as Macro): without the
        /// characters a VBA name cannot hold, and UserForm1, UserForm2... when it is empty or taken
        /// in the active project (names are compared without case, as VBA does).
        /// </summary>
        public string GetNewUserFormName(string strName)
        {
            strName = StringUtils.RemoveInvalidChars(strName);
            if (strName == "") strName = "UserForm1";
            List<string> lst = GetComponentsOnActiveProject();
            for (int i = 1; lst.Exists(s => s.Equals(strName, StringComparison.OrdinalIgnoreCase)); i++) strName = string.Format("UserForm{0}", i);
            return strName;
        }

        /// <summary>
        /// Builds the UserForm through CreateUserFormForSelectBox, gives it its code, and goes back
        /// to the pane the user was in (the caller writes the code that shows it). strInit fills lstItem in UserForm_Initialize;
        /// strAction runs on each picked item (index i) in btnOK_Click, after strActionDim.
        /// </summary>
        private void CreateSelectBox(string strFormName, string strTitle, string strPrompt, bool bMultiSelection,
            string strInit, string strDefault, string strActionDim, string strAction, bool bExclude)
        {
            string strCode = "";
            strCode = strCode.AddCode("' Filled when OK is clicked with the picked item(s); empty when cancelled.", 0);
            strCode = strCode.AddCode("Public SelectedItems As New Collection", 0);
            if (bExclude)
            {
                strCode = strCode.AddCode("Private arrExclude As Variant", 0);
            }
            strCode = strCode.AddCode("", 0);

            strCode = strCode.AddCode("Private Sub UserForm_Initialize()", 0);
            strCode += strInit;
            if (strDefault != null && strDefault != "")
            {
                strCode = strCode.AddCode("", 0);
                strCode = strCode.AddCode("Dim i As Long", 4);
                strCode = strCode.AddCode("For i = 0 To lstItem.ListCount - 1", 4);
                strCode = strCode.AddCode("If lstItem.List(i) = " + StringUtils.VbaString(strDefault) + " Then", 8);
                strCode = strCode.AddCode("lstItem.Selected(i) = True", 12);
                strCode = strCode.AddCode("Exit For", 12);
                strCode = strCode.AddCode("End If", 8);
                strCode = strCode.AddCode("Next i", 4);
            }
            strCode = strCode.AddCode("End Sub", 0, 2);

            if (bExclude)
            {
                strCode = strCode.AddCode("Private Function IsExcluded(ByVal strItem As String) As Boolean", 0);
                strCode = strCode.AddCode("Dim vItem As Variant", 4);
                strCode = strCode.AddCode("For Each vItem In arrExclude", 4);
                strCode = strCode.AddCode("If vItem = strItem Then", 8);
                strCode = strCode.AddCode("IsExcluded = True", 12);
                strCode = strCode.AddCode("Exit Function", 12);
                strCode = strCode.AddCode("End If", 8);
                strCode = strCode.AddCode("Next vItem", 4);
                strCode = strCode.AddCode("End Function", 0, 2);
            }

            strCode = strCode.AddCode("Private Sub btnOK_Click()", 0);
            strCode = strCode.AddCode("Dim i As Long", 4);
            if (strActionDim != "")
            {
                strCode = strCode.AddCode(strActionDim, 4);
            }
            strCode = strCode.AddCode("", 0);
            strCode = strCode.AddCode("Set SelectedItems = New Collection", 4);
            strCode = strCode.AddCode("For i = 0 To lstItem.ListCount - 1", 4);
            strCode = strCode.AddCode("If lstItem.Selected(i) Then", 8);
            strCode = strCode.AddCode("SelectedItems.Add lstItem.List(i)", 12);
            strCode += strAction;
            strCode = strCode.AddCode("End If", 8);
            strCode = strCode.AddCode("Next i", 4);
            strCode = strCode.AddCode("Me.Hide", 4);
            strCode = strCode.AddCode("End Sub", 0, 2);

            strCode = strCode.AddCode("Private Sub btnCancel_Click()", 0);
            strCode = strCode.AddCode("Set SelectedItems = New Collection", 4);
            strCode = strCode.AddCode("Me.Hide", 4);
            strCode = strCode.AddCode("End Sub", 0, 2);

            strCode = strCode.AddCode("Private Sub UserForm_QueryClose(Cancel As Integer, CloseMode As Integer)", 0);
            strCode = strCode.AddCode("' The window's close box counts as Cancel; the form stays loaded for the caller.", 4);
            strCode = strCode.AddCode("If CloseMode = vbFormControlMenu Then", 4);
            strCode = strCode.AddCode("Cancel = True", 8);
            strCode = strCode.AddCode("btnCancel_Click", 8);
            strCode = strCode.AddCode("End If", 4);
            strCode = strCode.AddCode("End Sub", 0);

            // The code that shows the form goes to the pane the user was in, whichever window
            // adding the form brings up.
            CodePane paneUser = VBE.ActiveCodePane;

            CreateUserFormForSelectBox(strFormName, strTitle, strPrompt, bMultiSelection);

            // CreateUserFormForSelectBox leaves the new form in comp.
            CodeModule formCode = comp.CodeModule;
            formCode.AddFromString(strCode);
            if (Marshal.IsComObject(formCode))
            {
                Marshal.ReleaseComObject(formCode);
            }

            if (paneUser != null)
            {
                VBE.ActiveCodePane = paneUser;
            }
            if (paneUser != null && Marshal.IsComObject(paneUser))
            {
                Marshal.ReleaseComObject(paneUser);
            }
        }

        /// <summary>
        /// Array("a", "b") of the items; Array() when there are none.
        /// </summary>
        private static string VbaArray(List<string> lst)
        {
            List<string> lstQuoted = new List<string>();
            if (lst != null)
            {
                foreach (string item in lst)
                {
                    lstQuoted.Add(StringUtils.VbaString(item));
                }
            }
            return "Array(" + string.Join(", ", lstQuoted) + ")";
        }
    }
}
