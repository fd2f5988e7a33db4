using System;
using AutoMacro.Forms;
using AutoMacro.Utils;
using Microsoft.Office.Core;

namespace AutoMacro
{
    /// <summary>
    /// The Procedure, Class and Format builders, the copy-paste builder, the file-processing
    /// wizard and "Insert as Macro" (FrmCustomProc). Each builder is made once and reused; closing
    /// one only hides it.
    /// </summary>
    public partial class Connect
    {
        internal FrmCustomProc dlgCustomProc;
        internal FrmCopyPasteBuilder dlgCopyAndPaste;
        internal FrmFileProcessWizard dlgFile;
        internal FrmProcedure dlgProcedure;
        internal FrmClassBuilder dlgClassBuilder;
        internal FrmFormatBuilder dlgFormat;

        private void _buttonProcedure_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (dlgProcedure == null)
                dlgProcedure = new FrmProcedure();

            // The saved defaults, or a fresh Setting when none were saved yet.
            dlgProcedure.Init(LoadSetting());
            dlgProcedure.ShowModeless(this);
        }

        /// <summary>
        /// The procedure builder was closed. The pane it wrote to is let go, so the next builder
        /// takes the pane that is active then.
        /// </summary>
        public void DlgProcedureDone()
        {
            ReleaseVBE_COMs();
        }

        private void _buttonClassBuilder_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (dlgClassBuilder == null)
                dlgClassBuilder = new FrmClassBuilder();

            dlgClassBuilder.Init(this);
            dlgClassBuilder.Show();
            dlgClassBuilder.BringToFront();
        }

        private void _buttonFormat_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (dlgFormat == null)
                dlgFormat = new FrmFormatBuilder();

            dlgFormat.ShowModeless(this);
        }

        /// <summary>
        /// Insert from the Format builder: its Format(...) expression goes in at the cursor.
        /// </summary>
        public void DlgFormatClickDone()
        {
            if (dlgFormat == null || !dlgFormat.bInsert) return;
            dlgFormat.bInsert = false;

            string strCode = dlgFormat.GeneratedCode;
            GetActiveCodePane();
            if (codeMod == null || strCode.Trim() == "") return;
            pane.GetSelection(out int nLine, out int nCol, out _, out _);
            // Past the last line (an empty module) the line is made first.
            if (nLine > codeMod.CountOfLines) codeMod.InsertLines(nLine, "");
            string strLine = codeMod.get_Lines(nLine, 1);
            codeMod.ReplaceLine(nLine, strLine.Insert(Math.Min(nCol - 1, strLine.Length), strCode));
            pane.SetSelection(nLine, nCol + strCode.Length, nLine, nCol + strCode.Length);
            dlgFormat.Visible = false;
        }

        private void _buttonCopyAndPaste_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // The "cp" branch: the builder needs a code pane to write to.
            if (pane == null)
                GetActiveCodePane();
            OpenLoopsOrCustomProc("cp");
        }

        private void _buttonFileWzd_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            FilesClick();
        }

        /// <summary>
        /// Opens the file-processing wizard (id "fp-workbook-open" and the File button).
        /// </summary>
        public void FilesClick()
        {
            if (dlgFile == null)
                dlgFile = new FrmFileProcessWizard();

            dlgFile.Init(this);
            dlgFile.Show();
            dlgFile.BringToFront();
        }

        /// <summary>
        /// A builder that hands its code to "Insert as Macro" was closed: the dialog goes with it.
        /// </summary>
        public void CloseCustomProc()
        {
            if (dlgCustomProc != null && !dlgCustomProc.IsDisposed)
                dlgCustomProc.Close();
        }
    }
}
