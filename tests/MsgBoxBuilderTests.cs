/*
 * Checks the builder behind the message box, input box, select box and file dialog buttons, which
 * all open the one form at host.Connect.dlgMsgboxBuilder on their own tab: 0, 1, 2 and 3. The form
 * keeps its settings between openings, so later steps of a test build on earlier ones, and
 * switching file dialog type reuses the filters already added. Results are read from GeneratedCode
 * before insertion, or from the module after btnInsert; select-box inserts also add a UserForm
 * component with its own code. Line endings are turned into "\n" before comparing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoMacro.Forms;
using AutoMacro.Utils;
using MyCompany.Interop.VBAExtensibility;
using Xunit;

/// <summary>
/// The message box / input box / select box / file dialog builder, started from its command-bar
/// buttons in the VBE stand-in, filled in as a user does and inserted into the module.
/// </summary>
[Collection("Host")]
public class MsgBoxBuilderTests
{
    /// <summary>
    /// A workbook folder: sheets Data (a list in A1:A3), Home and Jan.
    /// </summary>
    static string Workbook() => HostFixture.Workbook("Data=apple\npear\npeach\n", "Home=\n", "Jan=\n");

    /// <summary>
    /// Single throws unless exactly one control has the name; anything that is not a radio button
    /// is cast to Button.
    /// </summary>
    static void Click(Form form, string name)
    {
        Control c = form.Controls.Find(name, true).Single();
        if (c is RadioButton rad) rad.PerformClick();
        else ((Button)c).PerformClick();
    }

    static string ModuleText(CodeModule module)
    {
        // An empty module returns "" without asking it for lines.
        return module.CountOfLines == 0 ? "" : module.get_Lines(1, module.CountOfLines).Replace("\r\n", "\n");
    }

    [Fact]
    public void MessageBox_InsertsTheMsgBoxWithIconButtonsDefaultAndSelectCase()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonMessageBox.Execute();
        FrmMsgBoxBuilder form = host.Connect.dlgMsgboxBuilder;
        Assert.Equal(0, form.TabControlIndex);

        HostFixture.Find<TextBox>(form, "txtMsgBoxTitle").Text = "Confirm";
        // Embedded quotes are doubled and each line break becomes vbNewLine, with a line
        // continuation splitting the statement.
        HostFixture.Find<TextBox>(form, "txtMsgBoxText").Text = "Save \"Book1\"?\r\n\r\nAll sheets";
        HostFixture.Find<TextBox>(form, "txtMessageBoxReturnValue").Text = "nAnswer";
        Click(form, "btnExclamation");
        Click(form, "radYesNoCancel");
        // No is the second button of Yes/No/Cancel, which gives vbDefaultButton2.
        Click(form, "btnNoAtYesNoCancel");
        Click(form, "btnInsert");

        string code = host.Code.Replace("\r\n", "\n");
        Assert.Contains("Dim nAnswer As Integer", code);
        Assert.Contains("nAnswer = MsgBox(\"Save \"\"Book1\"\"?\" + vbNewLine + vbNewLine +  _\n\"All sheets\", "
            + "vbExclamation + vbYesNoCancel + vbDefaultButton2, \"Confirm\")", code);
        // A return variable gets a Select Case with one Case per button of the set.
        Assert.Contains("Select Case nAnswer\n    Case vbYes\n    Case vbNo\n    Case vbCancel\nEnd Select", code);
        Assert.False(form.Visible);
    }

    [Fact]
    public void MessageBox_ButtonSetResetsTheDefault_AndOKOnlyHasNoSelectCase()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonMessageBox.Execute();
        FrmMsgBoxBuilder form = host.Connect.dlgMsgboxBuilder;

        // Clicking a default button also selects its set; Ignore is third, giving
        // vbDefaultButton3, and the icon stays at vbInformation.
        Click(form, "btnIgnoreAtAbortRetryIgnore");
        Assert.Contains("vbInformation + vbAbortRetryIgnore + vbDefaultButton3)", form.GeneratedCode);
        Assert.Contains("Case vbIgnore", form.GeneratedCode);

        // A new set starts again from its first button; the first button adds nothing.
        Click(form, "radRetryCancel");
        Assert.Contains("vbInformation + vbRetryCancel)", form.GeneratedCode);

        // btnNone removes the icon; OK only has no answer to branch on, so no Select Case is
        // written, and the variable keeps the name "answer".
        Click(form, "btnNone");
        Click(form, "radOKOnly");
        Assert.Contains("answer = MsgBox(\"\", vbOKOnly)", form.GeneratedCode);
        Assert.DoesNotContain("Select Case", form.GeneratedCode);

        // Showing the builder again keeps what was built.
        host.Connect._buttonMessageBox.Execute();
        Assert.Contains("answer = MsgBox(\"\", vbOKOnly)", form.GeneratedCode);
    }

    [Fact]
    public void InputBox_InsertsTheInputBoxOfTheChosenType()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonInputBox.Execute();
        FrmMsgBoxBuilder form = host.Connect.dlgMsgboxBuilder;
        // The input box button opens the same form on tab 1.
        Assert.Equal(1, form.TabControlIndex);

        HostFixture.Find<TextBox>(form, "txtInputBoxTitle").Text = "Year";
        HostFixture.Find<TextBox>(form, "txtInputBoxText").Text = "Enter the year";
        HostFixture.Find<TextBox>(form, "txtDefaultValue").Text = "2024";
        // The default value is written as a quoted string even for the number type.
        Click(form, "radNumber");
        Click(form, "btnInsert");

        string code = host.Code.Replace("\r\n", "\n");
        Assert.Contains("Dim answer As Double", code);
        Assert.Contains("answer = Application.InputBox(\"Enter the year\", \"Year\", \"2024\", Type:=1)", code);
    }

    [Fact]
    public void InputBox_EachTypeGivesItsVariableTypeAndNumber_OnlyRangeIsSet()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonInputBox.Execute();
        FrmMsgBoxBuilder form = host.Connect.dlgMsgboxBuilder;

        // Each radio maps to Excel's InputBox Type number and a matching variable type.
        var cases = new[] {
            ("radFormula", "Variant", 0), ("radNumber", "Double", 1), ("radText", "String", 2),
            ("radLogical", "Boolean", 4), ("radRange", "Range", 8), ("radError", "Variant", 16), ("radArray", "Variant", 64) };
        foreach (var (rad, type, n) in cases)
        {
            Click(form, rad);
            string code = form.GeneratedCode;
            Assert.Contains("Dim answer As " + type, code);
            Assert.Contains("Application.InputBox(\"\", \"\", \"\", Type:=" + n + ")", code);
            // Only Range returns an object, so only it uses Set and turns screen updating back on.
            Assert.Equal(rad == "radRange", code.Contains("Set answer = "));
            Assert.Equal(rad == "radRange", code.Contains("Application.ScreenUpdating = True"));
        }
    }

    [Fact]
    public void FileDialog_EachButtonOpensItsType_FiltersOnlyForFileDialogs()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonSelectFilesBox.Execute();
        FrmMsgBoxBuilder form = host.Connect.dlgMsgboxBuilder;
        // The file box button opens tab 3 with the open-files type chosen.
        Assert.Equal(3, form.TabControlIndex);
        Assert.Equal((int)Enum_FileDialogBox_Type.OpenFiles, form.FileDlgTypeIndex);

        HostFixture.Find<TextBox>(form, "txtFileDialogBoxTitle").Text = "Open reports";
        HostFixture.Find<CheckBox>(form, "chkAddFilter").Checked = true;
        HostFixture.Find<TextBox>(form, "txtFilterName").Text = "CSV";
        HostFixture.Find<TextBox>(form, "txtFilterCriteria").Text = "*.csv";
        Click(form, "btnAddFilter");
        // A filter with an empty name uses its criteria as the name, giving "*.txt", "*.txt".
        HostFixture.Find<TextBox>(form, "txtFilterName").Text = "";
        HostFixture.Find<TextBox>(form, "txtFilterCriteria").Text = "*.txt";
        Click(form, "btnAddFilter");
        Click(form, "btnInsert");

        string code = host.Code.Replace("\r\n", "\n");
        Assert.Contains("With Application.FileDialog(msoFileDialogOpen)", code);
        Assert.Contains("    .Title = \"Open reports\"", code);
        Assert.Contains("    .Filters.Clear\n    .Filters.Add \"CSV\", \"*.csv\"\n    .Filters.Add \"*.txt\", \"*.txt\"", code);
        Assert.Contains("    .Execute", code);

        // Same form, folder picker: a button name and a loop over SelectedItems, but no filters.
        host.Connect._buttonSelectFolderBox.Execute();
        Assert.Equal((int)Enum_FileDialogBox_Type.FolderPicker, form.FileDlgTypeIndex);
        Assert.Contains("With Application.FileDialog(msoFileDialogFolderPicker)", form.GeneratedCode);
        Assert.Contains(".ButtonName = ", form.GeneratedCode);
        Assert.DoesNotContain(".Filters", form.GeneratedCode);
        Assert.Contains("        FilePath = .SelectedItems(i)\n", form.GeneratedCode.Replace("\r\n", "\n"));

        // The file picker shows the filters added earlier; unticking chkAddFilter hides them
        // without losing them.
        host.Connect._buttonSelectFileBox.Execute();
        Assert.Contains("msoFileDialogFilePicker", form.GeneratedCode);
        Assert.Contains(".Filters.Add \"CSV\", \"*.csv\"", form.GeneratedCode);
        HostFixture.Find<CheckBox>(form, "chkAddFilter").Checked = false;
        Assert.DoesNotContain(".Filters", form.GeneratedCode);
        HostFixture.Find<CheckBox>(form, "chkAddFilter").Checked = true;
        Assert.Contains(".Filters.Add \"CSV\", \"*.csv\"", form.GeneratedCode);

        // Save As leaves out filters and multi-select even though filters exist.
        host.Connect._buttonSaveAsDialogBox.Execute();
        Assert.Contains("msoFileDialogSaveAs", form.GeneratedCode);
        Assert.DoesNotContain(".Filters", form.GeneratedCode);
        Assert.DoesNotContain(".AllowMultiSelect", form.GeneratedCode);
    }

    [Fact]
    public void SelectBox_FromWorksheets_AddsTheUserFormWithItsCodeAndTheCodeThatShowsIt()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonSelectBox.Execute();
        FrmMsgBoxBuilder form = host.Connect.dlgMsgboxBuilder;
        // The select box opens on tab 2.
        Assert.Equal(2, form.TabControlIndex);

        HostFixture.Find<TextBox>(form, "txtSelectBoxTitle").Text = "Hide sheets";
        HostFixture.Find<TextBox>(form, "txtSelectBoxText").Text = "Pick the sheets to hide";
        form.AllowMultiSelection1 = true;
        HostFixture.Find<ComboBox>(form, "cbxActionForWorksheet").SelectedIndex = (int)Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetHidden;
        // With the exclude list on, btnDown moves the selected sheet out of the candidate list; it
        // reappears in the form code as arrExclude.
        HostFixture.Find<CheckBox>(form, "chkExcludeList").Checked = true;
        ListBox candidates = HostFixture.Find<ListBox>(form, "lstSelectBox");
        candidates.SelectedItems.Add("Home");
        Click(form, "btnDown");
        Assert.DoesNotContain("Home", candidates.Items.Cast<string>());
        Click(form, "btnInsert");

        // The first select box form gets the default name UserForm1.
        VBComponent userForm = host.Vbe.ActiveVBProject.VBComponents.Item("UserForm1");
        Assert.Equal(vbext_ComponentType.vbext_ct_MSForm, userForm.Type);
        Assert.Equal("Hide sheets", userForm.Properties.Item("Caption").Value);
        string formCode = ModuleText(userForm.CodeModule);
        Assert.Contains("arrExclude = Array(\"Home\")", formCode);
        Assert.Contains("For Each ws In Worksheets", formCode);
        Assert.Contains("            Set ws = Worksheets(lstItem.List(i))\n            ws.Visible = xlSheetHidden\n", formCode);

        string code = host.Code.Replace("\r\n", "\n");
        // The module code shows the form, reads its SelectedItems and then unloads it.
        Assert.Contains("UserForm1.Show\nFor Each vSelected In UserForm1.SelectedItems", code);
        Assert.Contains("Unload UserForm1", code);
        Assert.False(form.Visible);
    }

    [Fact]
    public void SelectBox_FromListAndFromRange_FillTheListAndSelectTheDefault()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonSelectBox.Execute();
        FrmMsgBoxBuilder form = host.Connect.dlgMsgboxBuilder;

        HostFixture.Find<RadioButton>(form, "optCommaSeparatedList").Checked = true;
        // Items are trimmed, empty ones are dropped and quotes are doubled, giving three items.
        HostFixture.Find<TextBox>(form, "txtCommaSeparatedList").Text = "red, \"dark\" blue,,green";
        HostFixture.Find<ComboBox>(form, "cbxDefault1").SelectedItem = "green";
        Click(form, "btnInsert");
        string listCode = ModuleText(host.Vbe.ActiveVBProject.VBComponents.Item("UserForm1").CodeModule);
        Assert.Contains("For Each vItem In Array(\"red\", \"\"\"dark\"\" blue\", \"green\")", listCode);
        Assert.Contains("If lstItem.List(i) = \"green\" Then", listCode);

        // The form name box refuses what is not a VBA name.
        host.Connect._buttonSelectBox.Execute();
        HostFixture.Find<TextBox>(form, "txtUserFormName").Text = "2nd pick-form";
        // The digit, space and hyphen of the typed name are dropped as it is entered.
        Assert.Equal("ndpickform", HostFixture.Find<TextBox>(form, "txtUserFormName").Text);

        HostFixture.Find<RadioButton>(form, "optFromRange").Checked = true;
        HostFixture.Find<ComboBox>(form, "cbxWorksheet0").SelectedItem = "Data";
        HostFixture.Find<TextBox>(form, "txtRange").Text = "A1:A3";
        // The default list is filled from the cells of Data!A1:A3.
        Assert.Equal(new[] { "apple", "pear", "peach" }, HostFixture.Find<ComboBox>(form, "cbxDefault0").Items.Cast<string>());
        Click(form, "btnInsert");
        string rangeCode = ModuleText(host.Vbe.ActiveVBProject.VBComponents.Item("ndpickform").CodeModule);
        Assert.Contains("For Each cell In Worksheets(\"Data\").Range(\"A1:A3\").Cells", rangeCode);

        // Insert as Macro: OK makes the UserForm from the stored choices and the macro shows it.
        host.Connect._buttonSelectBox.Execute();
        // Insert as Macro opens the custom procedure dialog; its OK creates UserForm2 and a macro
        // that shows it, and any dialog raised meanwhile is closed.
        Click(form, "btnInsertAsMacro");
        HostFixture.WithDialogs(() => Click(host.Connect.dlgCustomProc, "btnOK"), f => f.Close());
        Assert.Contains("For Each cell In Worksheets(\"Data\").Range(\"A1:A3\").Cells",
            ModuleText(host.Vbe.ActiveVBProject.VBComponents.Item("UserForm2").CodeModule));
        Assert.Matches(@"Sub ShowSelectBox_FromRange\(\)\n(.*\n)*    UserForm2\.Show\n    For Each vSelected In UserForm2\.SelectedItems\n", host.Code.Replace("\r\n", "\n"));

        // A name taken in other case gets a free one; a name VBA refuses leaves no form behind.
        VBComponents comps = host.Vbe.ActiveVBProject.VBComponents;
        // The component count is taken before the two naming cases.
        int nCount = comps.Count;
        host.Connect._buttonSelectBox.Execute();
        // VBA names ignore case, so an upper-case copy of an existing name gets the next free
        // default name.
        HostFixture.Find<TextBox>(form, "txtUserFormName").Text = "NDPICKFORM";
        Click(form, "btnInsert");
        Assert.Equal(nCount + 1, comps.Count);
        Assert.Contains("UserForm3.Show", host.Code);
        host.Connect._buttonSelectBox.Execute();
        // VBA rejects this name; the insert throws and the component count is unchanged.
        HostFixture.Find<TextBox>(form, "txtUserFormName").Text = new string('x', 40);
        Assert.ThrowsAny<Exception>(() => Click(form, "btnInsert"));
        Assert.Equal(nCount + 1, comps.Count);
    }

    [Fact]
    public void SheetSelectBox_OpensTheWorksheetListWithTheAction()
    {
        using var host = HostFixture.Start(Workbook());
        // Opens tab 2 listing worksheets, with the given sheet action already selected.
        host.Connect.SheetSelectBox((int)Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetVeryHidden);
        FrmMsgBoxBuilder form = host.Connect.dlgMsgboxBuilder;
        Assert.Equal(2, form.TabControlIndex);
        Assert.True(HostFixture.Find<RadioButton>(form, "optListWorksheets").Checked);
        Assert.Equal((int)Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetVeryHidden,
            HostFixture.Find<ComboBox>(form, "cbxActionForWorksheet").SelectedIndex);
        // The action's line of code ends in CRLF.
        Assert.Equal("ws.Visible = xlSheetVeryHidden\r\n",
            host.Connect.GetCodeForSheetAction(Enum_Actions_Sheet_ForSelectBox.Visible_xlSheetVeryHidden, 0));
    }
}
