/*
 * Each builder dialog is opened through its command-bar button on a freshly started host. The
 * tests fill its controls as a user would and press its buttons, then check the VBA text written
 * to the code pane, the component list or the active sheet. Every test opens its host with a using
 * declaration, so the host is disposed when the test ends. Membership in the "Host" collection
 * makes xUnit run these tests one at a time with the other classes in that collection. The Click
 * and Text helpers keep the assertions short.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AutoMacro.Forms;
using MyCompany.Interop.VBAExtensibility;
using Xunit;

/// <summary>
/// The Procedure, Class and Format builders, the copy-paste builder, the file-processing wizard and
/// "Insert as Macro", started from their command-bar buttons in the VBE stand-in and used as a
/// user does.
/// </summary>
[Collection("Host")]
public class BuilderTests
{
    /// <summary>
    /// A workbook folder: sheets Data (A1:A3 filled) and Home.
    /// </summary>
    static string Workbook() => HostFixture.Workbook("Data=1\n2\n3\n", "Home=\n");

    /// <summary>
    /// Finds the button by its control name and calls PerformClick, so the button's Click handlers
    /// run the same way they would for a mouse click.
    /// </summary>
    static void Click(Form form, string name)
    {
        HostFixture.Find<Button>(form, name).PerformClick();
    }

    static string Text(CodeModule module)
    {
        return module.CountOfLines == 0 ? "" : module.get_Lines(1, module.CountOfLines).Replace("\r\n", "\n");
    }

    [Fact]
    public void Procedure_InsertsSubWithErrorHandlerAndMessage()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonProcedure.Execute();
        FrmProcedure form = host.Connect.dlgProcedure;

        // The name contains a space that must disappear: "Monthly Report" is expected to start the
        // code as "Sub MonthlyReport ()".
        HostFixture.Find<TextBox>(form, "tb_name").Text = "Monthly Report";
        HostFixture.Find<RadioButton>(form, "rb_sub").Checked = true;
        HostFixture.Find<CheckBox>(form, "cb_hidden").Checked = false;
        HostFixture.Find<RadioButton>(form, "rb_err_handle").Checked = true;
        HostFixture.Find<CheckBox>(form, "cb_screen_upd").Checked = true;
        HostFixture.Find<CheckBox>(form, "cb_complete").Checked = true;
        HostFixture.Find<TextBox>(form, "tb_complete").Text = "Done";
        Click(form, "btn_Ok");

        string code = host.Code.Replace("\r\n", "\n");
        Assert.Matches(@"^Sub MonthlyReport \(\)\n", code);
        Assert.Contains("Application.ScreenUpdating = False", code);
        Assert.Contains("On Error GoTo err_handle", code);
        // Only blank lines may separate "GoTo endmacro" from the err_handle label, so the normal
        // path jumps past the handler block.
        Assert.Matches(@"GoTo endmacro\n(\s*\n)*err_handle:", code);
        Assert.Contains("MsgBox \"Done\"", code);
        Assert.EndsWith("End Sub", code.TrimEnd());
        // After OK the dialog hides instead of staying open.
        Assert.False(form.Visible);
    }

    [Fact]
    public void Procedure_SaveDefault_OpensTheBuilderInTheNextSession()
    {
        // Saving defaults writes to the settings file at Setting.Path. The file's earlier text is
        // kept here (null when there was no file) and restored in finally, so the test leaves the
        // settings as it found them.
        string strPath = AutoMacro.Utils.Setting.Path;
        string strBefore = File.Exists(strPath) ? File.ReadAllText(strPath) : null;
        try
        {
            using (var host = HostFixture.Start(Workbook()))
            {
                host.Connect._buttonProcedure.Execute();
                FrmProcedure form = host.Connect.dlgProcedure;
                HostFixture.Find<TextBox>(form, "tb_descr").Text = "Nightly import";
                HostFixture.Find<RadioButton>(form, "rb_func").Checked = true;
                // Saving defaults raises a dialog, and the callback closes it so the click can
                // return.
                HostFixture.WithDialogs(() => Click(form, "btn_saveDefault"), dlg => dlg.Close());
            }

            // A second, separate host must read the saved description and the Function choice back
            // when the Procedure builder opens.
            using var again = HostFixture.Start(Workbook());
            again.Connect._buttonProcedure.Execute();
            Assert.Equal("Nightly import", HostFixture.Find<TextBox>(again.Connect.dlgProcedure, "tb_descr").Text);
            Assert.True(HostFixture.Find<RadioButton>(again.Connect.dlgProcedure, "rb_func").Checked);
        }
        finally
        {
            if (strBefore == null) File.Delete(strPath);
            else File.WriteAllText(strPath, strBefore);
        }
    }

    [Fact]
    public void ClassBuilder_CreatesClassWithLetAndSetProperties_AndRefusesATakenName()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonClassBuilder.Execute();
        FrmClassBuilder form = host.Connect.dlgClassBuilder;

        // The space is dropped from the class name as well, so the module is looked up below as
        // "ShapeInfo".
        HostFixture.Find<TextBox>(form, "txtClassName").Text = "Shape Info";
        var grid = HostFixture.Find<DataGridView>(form, "dgvFields");
        // Mono commits the empty row that the grid starts editing when the form opens.
        grid.Rows.Clear();
        grid.Rows.Add("Width", "Double");
        grid.Rows.Add("Target", "Range");
        // A type picked with no name: the row is passed over.
        grid.Rows.Add(null, "Long");
        // The grid now holds two named rows and one unnamed row, so two properties are expected.
        Click(form, "btnCreate");

        VBComponents comps = host.Vbe.ActiveVBProject.VBComponents;
        VBComponent cls = comps.Item("ShapeInfo");
        Assert.Equal(vbext_ComponentType.vbext_ct_ClassModule, cls.Type);
        string code = Text(cls.CodeModule);
        // The backing field may carry any prefix before "Width", so only word characters are
        // allowed in front of it.
        Assert.Matches(@"Private \w*Width As Double", code);
        // A value type such as Double gets a Property Let, while an object type such as Range gets
        // a Property Set, and its Get uses Set to return the field.
        Assert.Contains("Public Property Let Width(rData As Double)", code);
        Assert.Contains("Public Property Set Target(rData As Range)", code);
        Assert.Matches(@"Set Target = \w*Target", code);
        // The row with a type but no name was skipped, so no member may be declared As Long.
        Assert.DoesNotContain("As Long", code);

        // The same name again: a warning, and no second module.
        int nCount = comps.Count;
        HostFixture.WithDialogs(() => Click(form, "btnCreate"), dlg => dlg.Close());
        // Creating a class whose name is already taken must leave the component count unchanged.
        Assert.Equal(nCount, comps.Count);
    }

    [Fact]
    public void Format_PreviewFollowsTheFormat_AndInsertWritesFormatCall()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonFormat.Execute();
        FrmFormatBuilder form = host.Connect.dlgFormat;

        HostFixture.Find<TextBox>(form, "txtValue").Text = "0.25";
        var formats = HostFixture.Find<ComboBox>(form, "cbxNamedFormats");
        var preview = HostFixture.Find<Label>(form, "lblFormattedValue");
        formats.SelectedIndex = 4;   // Percent
        string strPercent = preview.Text;
        formats.SelectedIndex = 2;   // Fixed
        Assert.NotEqual(strPercent, preview.Text);
        // 0.25 in Percent is 25.00%, and switching to Fixed must change the preview text.
        Assert.Equal("25.00%", strPercent);

        // The expression goes in at the cursor, after "s = " on its line.
        host.Vbe.ActiveCodePane.CodeModule.InsertLines(1, "Sub T()\r\n    s = \r\nEnd Sub");
        host.Vbe.ActiveCodePane.SetSelection(2, 9, 2, 9);
        Click(form, "btnInsert");

        Assert.Contains("\r\n    s = Format(\"0.25\", \"Fixed\")\r\nEnd Sub", host.Code);
        Assert.False(form.Visible);

        // A custom format with a quoted label stays a number, and its quotes are doubled in the code.
        host.Connect._buttonFormat.Execute();
        // With "#,##0" the value 1234.4 rounds to 1,234, and the quoted label is added after it,
        // giving "1,234 units".
        HostFixture.Find<TextBox>(form, "txtValue").Text = "1234.4";
        HostFixture.Find<RadioButton>(form, "radCustomFormats").Checked = true;
        HostFixture.Find<ComboBox>(form, "cbxCustomFormats").Text = "#,##0 \"units\"";
        Assert.Equal("1,234 units", preview.Text);
        // Inside a VBA string literal each inner quote is doubled, so "units" turns into ""units""
        // in the generated code.
        Assert.Equal("Format(\"1234.4\", \"#,##0 \"\"units\"\"\")", form.GeneratedCode);
    }

    [Fact]
    public void Answer_IsNextOnlyWhenNextIsClickedInThatShowing()
    {
        // IsNext must reflect only the latest showing: Next in the first showing and a title-bar
        // close in the second must leave it false.
        using var form = new FrmAnswer();
        HostFixture.WithDialogs(() => form.ShowAnswer(null, "Sum of A1:A3", "=SUM(A1:A3)"), f => Click(f, "btnNext"));
        Assert.True(form.IsNext);

        // Shown again and closed from its title bar: no Next.
        HostFixture.WithDialogs(() => form.ShowAnswer(null, "Sum of A1:A3", "=SUM(A1:A3)"), f => f.Close());
        Assert.False(form.IsNext);
    }

    /// <summary>
    /// Each row gives the Cut, Paste Special, Skip Blanks and Transpose settings, followed by the
    /// line expected in the code. The second row turns Paste Special on with Cut and still expects
    /// a plain Cut.
    /// </summary>
    [Theory]
    [InlineData(false, false, false, false, "rngCopy.Copy Destination:=rngPaste")]
    [InlineData(true, true, false, false, "rngCopy.Cut Destination:=rngPaste")]
    [InlineData(false, true, true, false, "rngPaste.PasteSpecial Paste:=xlPasteValues, Operation:=xlPasteSpecialOperationNone, SkipBlanks:=True, Transpose:=False")]
    [InlineData(false, true, false, true, "rngPaste.PasteSpecial Paste:=xlPasteValues, Operation:=xlPasteSpecialOperationNone, SkipBlanks:=False, Transpose:=True")]
    public void CopyPaste_InsertsCodeForTheOptions(bool bCut, bool bSpecial, bool bSkipBlanks, bool bTranspose, string strExpected)
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonCopyAndPaste.Execute();
        FrmCopyPasteBuilder form = host.Connect.dlgCopyAndPaste;

        HostFixture.Find<RadioButton>(form, bCut ? "radCut" : "radCopy").Checked = true;
        HostFixture.Find<ComboBox>(form, "cbxCopyWorksheet").SelectedItem = "Data";
        HostFixture.Find<TextBox>(form, "txtCopyRange").Text = "A1:A3";
        HostFixture.Find<ComboBox>(form, "cbxPasteWorksheet").SelectedItem = "Home";
        HostFixture.Find<TextBox>(form, "txtPasteRange").Text = "C1";
        HostFixture.Find<CheckBox>(form, "chkPasteSpecial").Checked = bSpecial;
        // The paste type is chosen in every row, so it may appear in the code only when the Paste
        // Special box is ticked.
        HostFixture.Find<ComboBox>(form, "cbxPasteSpecial").SelectedItem = "xlPasteValues";
        HostFixture.Find<CheckBox>(form, "chkSkipBlanks").Checked = bSkipBlanks;
        HostFixture.Find<CheckBox>(form, "chkTranspose").Checked = bTranspose;
        Click(form, "btnInsert");

        string code = host.Code;
        // Both ranges are declared on ActiveWorkbook by sheet name and address, whatever the
        // options are.
        Assert.Contains("Set rngCopy = ActiveWorkbook.Worksheets(\"Data\").Range(\"A1:A3\")", code);
        Assert.Contains("Set rngPaste = ActiveWorkbook.Worksheets(\"Home\").Range(\"C1\")", code);
        Assert.Contains(strExpected, code);
        // Excel has no PasteSpecial after Cut.
        Assert.Equal(bSpecial && !bCut, code.Contains("PasteSpecial"));
    }

    [Fact]
    public void FileWizard_InsertAsMacro_WritesNamedSubAndSheetButton()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonFileWzd.Execute();
        FrmFileProcessWizard wizard = host.Connect.dlgFile;

        HostFixture.Find<TextBox>(wizard, "txtFolder").Text = @"C:\Data";
        HostFixture.Find<TextBox>(wizard, "txtPattern").Text = "Sales*.xlsx";
        HostFixture.Find<TextBox>(wizard, "txtMacroName").Text = "ImportSales";
        // Insert as Macro opens FrmCustomProc and fills both the macro name and the button name
        // from the wizard's macro name.
        Click(wizard, "btnInsertAsMacro");

        FrmCustomProc dlg = host.Connect.dlgCustomProc;
        Assert.Equal("ImportSales", HostFixture.Find<TextBox>(dlg, "txtMacroName").Text);
        Assert.Equal("ImportSales", HostFixture.Find<TextBox>(dlg, "txtButtonName").Text);
        // The callback closes the dialog that pressing OK brings up, so Click can return.
        HostFixture.WithDialogs(() => Click(dlg, "btnOK"), f => f.Close());

        string code = host.Code.Replace("\r\n", "\n");
        // (?s) lets .* span lines. The whole module must be one Sub that starts with its Action
        // comment and ends the text with End Sub.
        Assert.Matches(@"(?s)^Sub ImportSales\(\)\n    'Action: Process Files\n.*\nEnd Sub$", code);
        Assert.Contains("    strFolder = \"C:\\Data\"", code);
        Assert.Contains("    strFile = Dir(strFolder & \"Sales*.xlsx\")", code);
        Assert.Contains("        Set wb = Workbooks.Open(strFolder & strFile)", code);
        // The connect object drops its reference to the dialog once the macro has been inserted.
        Assert.Null(host.Connect.dlgCustomProc);

        // The sheet is late bound. Exactly one button must be added, with the macro name as its
        // caption and an OnAction qualified by the module name.
        dynamic sheet = host.Excel.ActiveSheet;
        Assert.Equal(1, (int)sheet.Buttons().Count);
        Assert.Equal("ImportSales", (string)sheet.Buttons(1).Caption);
        Assert.Equal("Module1.ImportSales", (string)sheet.Buttons(1).OnAction);
    }

    [Fact]
    public void CopyPaste_InsertAsMacro_NeedsAValidName_AndNeverReusesOne()
    {
        // The host opens with this .bas already imported, so Module1 already contains a Sub named
        // CopyAndPaste.
        string bas = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bas");
        File.WriteAllText(bas, "Attribute VB_Name = \"Module1\"\r\nSub CopyAndPaste()\r\nEnd Sub\r\n");
        using var host = HostFixture.Start(Workbook(), "Excel", bas);
        host.Connect._buttonCopyAndPaste.Execute();
        FrmCopyPasteBuilder form = host.Connect.dlgCopyAndPaste;
        HostFixture.Find<TextBox>(form, "txtCopyRange").Text = "A1:A3";
        HostFixture.Find<TextBox>(form, "txtPasteRange").Text = "C1";
        Click(form, "btnInsertAsMacro");

        FrmCustomProc dlg = host.Connect.dlgCustomProc;
        var name = HostFixture.Find<TextBox>(dlg, "txtMacroName");
        var ok = HostFixture.Find<Button>(dlg, "btnOK");
        // Because CopyAndPaste is taken, the suggested name gets the suffix 1.
        Assert.Equal("CopyAndPaste1", name.Text);
        Assert.Contains("Copy from: ActiveWorkbook, ActiveSheet, A1:A3", HostFixture.Find<TextBox>(dlg, "txtDescription").Text);
        // A name made only of digits is not kept: the box empties and OK is disabled.
        name.Text = "42";
        Assert.Equal("", name.Text);
        Assert.False(ok.Enabled);

        // The taken name is typed back in together with an empty button name before OK is pressed.
        name.Text = "CopyAndPaste";
        HostFixture.Find<TextBox>(dlg, "txtButtonName").Text = "";
        Click(dlg, "btnOK");

        // Collects the name of every Sub that starts a line, in order, so the check below covers
        // both the order and the count.
        string[] subs = Regex.Matches(host.Code, @"^Sub (\w+)\(\)", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        // The existing Sub stays as it was and the new macro is written as CopyAndPaste1, not as a
        // second CopyAndPaste.
        Assert.Equal(new[] { "CopyAndPaste", "CopyAndPaste1" }, subs);
        Assert.Contains("    rngCopy.Copy Destination:=rngPaste", host.Code);
    }
}
