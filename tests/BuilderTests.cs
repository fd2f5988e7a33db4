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
    static string Workbook()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "Data.csv"), "1\n2\n3\n");
        File.WriteAllText(Path.Combine(dir, "Home.csv"), "\n");
        return dir;
    }

    static T Ctl<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    static void Click(Form form, string name)
    {
        Ctl<Button>(form, name).PerformClick();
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

        Ctl<TextBox>(form, "tb_name").Text = "Monthly Report";
        Ctl<RadioButton>(form, "rb_sub").Checked = true;
        Ctl<CheckBox>(form, "cb_hidden").Checked = false;
        Ctl<RadioButton>(form, "rb_err_handle").Checked = true;
        Ctl<CheckBox>(form, "cb_screen_upd").Checked = true;
        Ctl<CheckBox>(form, "cb_complete").Checked = true;
        Ctl<TextBox>(form, "tb_complete").Text = "Done";
        Click(form, "btn_Ok");

        string code = host.Code.Replace("\r\n", "\n");
        Assert.Matches(@"^Sub MonthlyReport \(\)\n", code);
        Assert.Contains("Application.ScreenUpdating = False", code);
        Assert.Contains("On Error GoTo err_handle", code);
        Assert.Matches(@"GoTo endmacro\n(\s*\n)*err_handle:", code);
        Assert.Contains("MsgBox \"Done\"", code);
        Assert.EndsWith("End Sub", code.TrimEnd());
        Assert.False(form.Visible);
    }

    [Fact]
    public void Procedure_SaveDefault_OpensTheBuilderInTheNextSession()
    {
        string strPath = AutoMacro.Utils.Setting.Path;
        string strBefore = File.Exists(strPath) ? File.ReadAllText(strPath) : null;
        try
        {
            using (var host = HostFixture.Start(Workbook()))
            {
                host.Connect._buttonProcedure.Execute();
                FrmProcedure form = host.Connect.dlgProcedure;
                Ctl<TextBox>(form, "tb_descr").Text = "Nightly import";
                Ctl<RadioButton>(form, "rb_func").Checked = true;
                HostFixture.WithDialogs(() => Click(form, "btn_saveDefault"), dlg => dlg.Close());
            }

            using var again = HostFixture.Start(Workbook());
            again.Connect._buttonProcedure.Execute();
            Assert.Equal("Nightly import", Ctl<TextBox>(again.Connect.dlgProcedure, "tb_descr").Text);
            Assert.True(Ctl<RadioButton>(again.Connect.dlgProcedure, "rb_func").Checked);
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

        Ctl<TextBox>(form, "txtClassName").Text = "Shape Info";
        var grid = Ctl<DataGridView>(form, "dgvFields");
        // Mono commits the empty row that the grid starts editing when the form opens.
        grid.Rows.Clear();
        grid.Rows.Add("Width", "Double");
        grid.Rows.Add("Target", "Range");
        Click(form, "btnCreate");

        VBComponents comps = host.Vbe.ActiveVBProject.VBComponents;
        VBComponent cls = comps.Item("ShapeInfo");
        Assert.Equal(vbext_ComponentType.vbext_ct_ClassModule, cls.Type);
        string code = Text(cls.CodeModule);
        Assert.Matches(@"Private \w*Width As Double", code);
        Assert.Contains("Public Property Let Width(rData As Double)", code);
        Assert.Contains("Public Property Set Target(rData As Range)", code);
        Assert.Matches(@"Set Target = \w*Target", code);

        // The same name again: a warning, and no second module.
        int nCount = comps.Count;
        HostFixture.WithDialogs(() => Click(form, "btnCreate"), dlg => dlg.Close());
        Assert.Equal(nCount, comps.Count);
    }

    [Fact]
    public void Format_PreviewFollowsTheFormat_AndInsertWritesFormatCall()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonFormat.Execute();
        FrmFormatBuilder form = host.Connect.dlgFormat;

        Ctl<TextBox>(form, "txtValue").Text = "0.25";
        var formats = Ctl<ComboBox>(form, "cbxNamedFormats");
        var preview = Ctl<Label>(form, "lblFormattedValue");
        formats.SelectedIndex = 4;   // Percent
        string strPercent = preview.Text;
        formats.SelectedIndex = 2;   // Fixed
        Assert.NotEqual(strPercent, preview.Text);
        Assert.EndsWith("%", strPercent);

        Click(form, "btnInsert");

        Assert.Contains("Format(\"0.25\", \"Fixed\")", host.Code);
        Assert.False(form.Visible);
    }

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

        Ctl<RadioButton>(form, bCut ? "radCut" : "radCopy").Checked = true;
        Ctl<ComboBox>(form, "cbxCopyWorksheet").SelectedItem = "Data";
        Ctl<TextBox>(form, "txtCopyRange").Text = "A1:A3";
        Ctl<ComboBox>(form, "cbxPasteWorksheet").SelectedItem = "Home";
        Ctl<TextBox>(form, "txtPasteRange").Text = "C1";
        Ctl<CheckBox>(form, "chkPasteSpecial").Checked = bSpecial;
        Ctl<ComboBox>(form, "cbxPasteSpecial").SelectedItem = "xlPasteValues";
        Ctl<CheckBox>(form, "chkSkipBlanks").Checked = bSkipBlanks;
        Ctl<CheckBox>(form, "chkTranspose").Checked = bTranspose;
        Click(form, "btnInsert");

        string code = host.Code;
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

        Ctl<TextBox>(wizard, "txtFolder").Text = @"C:\Data";
        Ctl<TextBox>(wizard, "txtPattern").Text = "Sales*.xlsx";
        Ctl<TextBox>(wizard, "txtMacroName").Text = "ImportSales";
        Click(wizard, "btnInsertAsMacro");

        FrmCustomProc dlg = host.Connect.dlgCustomProc;
        Assert.Equal("ImportSales", Ctl<TextBox>(dlg, "txtMacroName").Text);
        Assert.Equal("ImportSales", Ctl<TextBox>(dlg, "txtButtonName").Text);
        HostFixture.WithDialogs(() => Click(dlg, "btnOK"), f => f.Close());

        string code = host.Code.Replace("\r\n", "\n");
        Assert.Matches(@"(?s)^Sub ImportSales\(\)\n    'Action: Process Files\n.*\nEnd Sub$", code);
        Assert.Contains("    strFolder = \"C:\\Data\"", code);
        Assert.Contains("    strFile = Dir(strFolder & \"Sales*.xlsx\")", code);
        Assert.Contains("        Set wb = Workbooks.Open(strFolder & strFile)", code);
        Assert.Null(host.Connect.dlgCustomProc);

        dynamic sheet = host.Excel.ActiveSheet;
        Assert.Equal(1, (int)sheet.Buttons().Count);
        Assert.Equal("ImportSales", (string)sheet.Buttons(1).Caption);
        Assert.Equal("Module1.ImportSales", (string)sheet.Buttons(1).OnAction);
    }

    [Fact]
    public void CopyPaste_InsertAsMacro_NeedsAValidName_AndNeverReusesOne()
    {
        string bas = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bas");
        File.WriteAllText(bas, "Attribute VB_Name = \"Module1\"\r\nSub CopyAndPaste()\r\nEnd Sub\r\n");
        using var host = HostFixture.Start(Workbook(), "Excel", bas);
        host.Connect._buttonCopyAndPaste.Execute();
        FrmCopyPasteBuilder form = host.Connect.dlgCopyAndPaste;
        Ctl<TextBox>(form, "txtCopyRange").Text = "A1:A3";
        Ctl<TextBox>(form, "txtPasteRange").Text = "C1";
        Click(form, "btnInsertAsMacro");

        FrmCustomProc dlg = host.Connect.dlgCustomProc;
        var name = Ctl<TextBox>(dlg, "txtMacroName");
        var ok = Ctl<Button>(dlg, "btnOK");
        Assert.Equal("CopyAndPaste1", name.Text);
        Assert.Contains("Copy from: ActiveWorkbook, ActiveSheet, A1:A3", Ctl<TextBox>(dlg, "txtDescription").Text);
        name.Text = "42";
        Assert.Equal("", name.Text);
        Assert.False(ok.Enabled);

        name.Text = "CopyAndPaste";
        Ctl<TextBox>(dlg, "txtButtonName").Text = "";
        Click(dlg, "btnOK");

        string[] subs = Regex.Matches(host.Code, @"^Sub (\w+)\(\)", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(new[] { "CopyAndPaste", "CopyAndPaste1" }, subs);
        Assert.Contains("    rngCopy.Copy Destination:=rngPaste", host.Code);
    }
}
