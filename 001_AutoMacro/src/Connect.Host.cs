using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AutoMacro.Utils;
using Microsoft.Office.Interop.Excel;
using MyCompany.Interop.VBAExtensibility;

namespace AutoMacro
{
    /// <summary>
    /// What the builders and views use to read and write the code of the active pane and to reach
    /// the host's workbooks.
    /// </summary>
    public partial class Connect
    {
        public CodePane pane;
        public CodeModule codeMod;
        public VBComponent comp;
        public VBComponents comps;
        public Workbook wbAct;

        /// <summary>Takes the active code pane, its module and the components of the active project.</summary>
        public void GetActiveCodePane()
        {
            pane = VBE.ActiveCodePane;
            codeMod = pane?.CodeModule;
            comps = VBE.ActiveVBProject?.VBComponents;
        }

        /// <summary>Drops the references taken by GetActiveCodePane, so the next use fetches them again.</summary>
        public void ReleaseVBE_COMs()
        {
            foreach (object o in new object[] { pane, codeMod, comp, comps })
            {
                if (o != null && Marshal.IsComObject(o)) Marshal.ReleaseComObject(o);
            }
            pane = null;
            codeMod = null;
            comp = null;
            comps = null;
        }

        /// <summary>
        /// Inserts the code before the cursor's line moved by n lines; with bMoveCursor the cursor then
        /// stands on the line after the inserted code.
        /// </summary>
        public void InsertLine(string code, int n, bool bMoveCursor)
        {
            GetActiveCodePane();
            if (codeMod == null) return;
            pane.GetSelection(out int startLine, out _, out _, out _);
            int line = Math.Min(Math.Max(1, startLine + n), codeMod.CountOfLines + 1);
            string text = code.TrimEnd('\r', '\n');
            codeMod.InsertLines(line, text);
            if (bMoveCursor)
            {
                int next = line + text.Split('\n').Length;
                pane.SetSelection(next, 1, next, 1);
            }
        }

        /// <summary>A builder's Insert: its code goes in at the cursor and the builder is hidden.</summary>
        private void InsertBuilderCode(string strCode, Form dlgBuilder)
        {
            if (strCode.Trim() == "") return;
            InsertLine(strCode, 0, true);
            if (dlgBuilder != null) dlgBuilder.Visible = false;
        }

        /// <summary>The stored settings, or the defaults when none were saved.</summary>
        private static Setting LoadSetting()
        {
            return (File.Exists(Setting.Path) ? XmlServices.DeSerialize<Setting>(Setting.Path) : null) ?? new Setting();
        }

        /// <summary>The whole lines that the selection of the active pane touches; "" with no code pane or only a caret.</summary>
        public string GetSelection()
        {
            GetActiveCodePane();
            if (codeMod == null) return "";
            pane.GetSelection(out int startLine, out int startCol, out int endLine, out int endCol);
            if (startLine == endLine && startCol == endCol) return "";
            return codeMod.get_Lines(startLine, endLine - startLine + 1);
        }

        /// <summary>The name of the procedure at the cursor, or "" in the declarations.</summary>
        public string GetCurrentProcedure()
        {
            GetActiveCodePane();
            if (codeMod == null) return "";
            pane.GetSelection(out int startLine, out _, out _, out _);
            return codeMod.get_ProcOfLine(startLine, out _) ?? "";
        }

        /// <summary>The text and the line range of a procedure of the active module; false if it has none by that name.</summary>
        public bool GetProcedureByName(string name, out string code, out int startLine, out int endLine)
        {
            code = "";
            startLine = endLine = 0;
            GetActiveCodePane();
            if (codeMod == null || string.IsNullOrEmpty(name)) return false;
            foreach (vbext_ProcKind kind in Enum.GetValues(typeof(vbext_ProcKind)))
            {
                try
                {
                    startLine = codeMod.get_ProcStartLine(name, kind);
                    int count = codeMod.get_ProcCountLines(name, kind);
                    endLine = startLine + count - 1;
                    code = codeMod.get_Lines(startLine, count);
                    return true;
                }
                catch (ArgumentException)
                {
                }
            }
            return false;
        }

        /// <summary>Puts the code in place of the lines startLine to endLine of the active module.</summary>
        public void ReplaceSelection(string code, int startLine, int endLine)
        {
            GetActiveCodePane();
            if (codeMod == null) return;
            codeMod.DeleteLines(startLine, endLine - startLine + 1);
            codeMod.InsertLines(startLine, code.TrimEnd('\r', '\n'));
        }

        public List<string> GetComponentsOnActiveProject()
        {
            List<string> names = new List<string>();
            foreach (VBComponent component in VBE.ActiveVBProject.VBComponents)
            {
                names.Add(component.Name);
            }
            return names;
        }

        /// <summary>Adds a class module with the given name and code, and shows it.</summary>
        public void CreateClass(string className, string classCode)
        {
            GetActiveCodePane();
            VBComponent component = comps.Add(vbext_ComponentType.vbext_ct_ClassModule);
            component.Name = className;
            component.CodeModule.AddFromString(classCode);
            component.Activate();
        }

        /// <summary>wbAct becomes the host's active workbook, or null outside Excel.</summary>
        public void GetActiveWorkbook()
        {
            wbAct = ExcelApp?.ActiveWorkbook;
        }

        /// <summary>
        /// The worksheet names of the named workbook, or of the active one when the name is "".
        /// With bWithScopes the entries "ActiveSheet" and "All Sheets In Workbook" come first, as the
        /// loop builder lists them.
        /// </summary>
        public List<string> GetSheets(string workbookName, bool bWithScopes)
        {
            List<string> sheets = bWithScopes ? new List<string> { "ActiveSheet", "All Sheets In Workbook" } : new List<string>();
            if (ExcelApp == null) return sheets;
            Workbook wb = workbookName == "" ? ExcelApp.ActiveWorkbook : ExcelApp.Workbooks[workbookName];
            if (wb == null) return sheets;
            foreach (Worksheet ws in wb.Worksheets)
            {
                sheets.Add(ws.Name);
            }
            return sheets;
        }

        public List<string> GetNamedRanges(Workbook wb)
        {
            List<string> names = new List<string>();
            if (wb == null) return names;
            foreach (Name name in wb.Names)
            {
                names.Add(name.Name);
            }
            return names;
        }

        /// <summary>The host's selection when it is a range, else null.</summary>
        public Range RangeSelection()
        {
            return ExcelApp?.Selection as Range;
        }

        /// <summary>
        /// Lets the user pick a range in the host, starting on the given sheet; null when cancelled.
        /// </summary>
        public Range SelectRange(Workbook wb, string sheetName, Range current)
        {
            if (ExcelApp == null) return null;
            if (wb != null && sheetName != "")
            {
                ((Worksheet)wb.Worksheets[sheetName]).Activate();
            }
            object result = ExcelApp.InputBox("Select a range", "AutoMacro", current?.get_Address(), Type.Missing, Type.Missing, Type.Missing, Type.Missing, 8);
            return result as Range;
        }
    }
}
