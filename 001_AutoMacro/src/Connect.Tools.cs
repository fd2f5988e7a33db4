using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using AutoMacro.Forms;

namespace AutoMacro
{
    /// <summary>
    /// The tool builders: the array / collection / dictionary builder (FrmArrayBuilder), the IE
    /// automation builder (FrmIE), the clipboard preview (FrmClipboardPreview) and the GitHub code
    /// search (FrmGithub): the buttons that open them and the callbacks that insert their code.
    /// </summary>
    public partial class Connect
    {
        /// <summary>
        /// Created on first use and kept: closing these forms only hides them.
        /// </summary>
        internal FrmArrayBuilder dlgArrayBuilder;
        internal FrmIE dlgIE;
        internal FrmClipboardPreview dlgClipboardPreview;
        internal FrmGithub dlgGithub;

        /// <summary>
        /// Disposes the tool forms when the add-in disconnects. Under Mono a form left to the
        /// finalizer can fail there (FrmGithub's page box lays itself out on the finalizer thread).
        /// </summary>
        internal void DisposeToolForms()
        {
            foreach (Form form in new Form[] { dlgArrayBuilder, dlgIE, dlgClipboardPreview, dlgGithub })
            {
                form?.Dispose();
            }
            dlgArrayBuilder = null;
            dlgIE = null;
            dlgClipboardPreview = null;
            dlgGithub = null;
        }

        private void _buttonArray_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (dlgArrayBuilder == null || dlgArrayBuilder.IsDisposed)
            {
                dlgArrayBuilder = new FrmArrayBuilder();
            }
            // The builder reads the selection and the active sheet of this workbook.
            GetActiveWorkbook();
            dlgArrayBuilder.ShowModeless(this, wbAct);
        }

        /// <summary>
        /// The array builder's Insert: its declaration and fill code go in at the cursor of the
        /// active code pane and the builder is hidden.
        /// </summary>
        public void DlgArrayBuilderDone()
        {
            if (dlgArrayBuilder == null || !dlgArrayBuilder.bInsert)
            {
                return;
            }
            dlgArrayBuilder.bInsert = false;
            InsertBuilderCode(dlgArrayBuilder.GeneratedCode, dlgArrayBuilder);
        }

        /// <summary>
        /// A snippet button of the array builder (Erase, Add, Exists...): the snippet goes in at the
        /// cursor and the builder stays open for the next one.
        /// </summary>
        public void InsertSpecialCodeFromArrayBuilder()
        {
            if (dlgArrayBuilder == null || !dlgArrayBuilder.bInsert)
            {
                return;
            }
            dlgArrayBuilder.bInsert = false;
            InsertBuilderCode(dlgArrayBuilder.GetSpecialCode, null);
        }

        private void _buttonIE_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (dlgIE == null || dlgIE.IsDisposed)
            {
                dlgIE = new FrmIE();
            }
            dlgIE.ShowModeless(this);
        }

        /// <summary>
        /// The IE builder's Insert: the Automate_IE macro goes in at the cursor and the builder is
        /// hidden.
        /// </summary>
        public void AddAutomatedIECode()
        {
            if (dlgIE == null || !dlgIE.bInsert)
            {
                return;
            }
            dlgIE.bInsert = false;
            InsertBuilderCode(dlgIE.GeneratedCode, dlgIE);

            // The macro calls SetForegroundWindow, which the module declares once.
            if (codeMod != null && !codeMod.get_Lines(1, codeMod.CountOfLines).Contains("Function SetForegroundWindow Lib"))
                codeMod.InsertLines(codeMod.CountOfDeclarationLines + 1,
                    "Private Declare PtrSafe Function SetForegroundWindow Lib \"user32\" (ByVal hWnd As LongPtr) As Long");
        }

        /// <summary>
        /// Shows the clipboard's text in the preview window, or hides the window when it is shown.
        /// The button stays pressed while the preview is shown.
        /// </summary>
        private void _buttonPreviewClipboard_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (dlgClipboardPreview == null || dlgClipboardPreview.IsDisposed)
            {
                dlgClipboardPreview = new FrmClipboardPreview(this);
            }
            if (dlgClipboardPreview.Visible)
            {
                // The form cancels its closing, hides itself and calls PreviewClosed.
                dlgClipboardPreview.Close();
                return;
            }
            dlgClipboardPreview.SetText(Clipboard.ContainsText() ? Clipboard.GetText() : "");
            dlgClipboardPreview.Show();
            _buttonPreviewClipboard.State = MsoButtonState.msoButtonDown;
        }

        /// <summary>
        /// The preview window was closed: the button is released.
        /// </summary>
        public void PreviewClosed()
        {
            if (_buttonPreviewClipboard != null)
            {
                _buttonPreviewClipboard.State = MsoButtonState.msoButtonUp;
            }
        }

        private void _buttonGithub_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (dlgGithub == null || dlgGithub.IsDisposed)
            {
                dlgGithub = new FrmGithub(this);
            }
            dlgGithub.Show();
            dlgGithub.BringToFront();
        }

        /// <summary>
        /// Inserts a file, or the selected part of it, found on GitHub at the cursor. The lines of
        /// an exported module that the code window does not take are left out: the class header
        /// (VERSION 1.0 CLASS, BEGIN ... END) and the Attribute lines.
        /// </summary>
        public void InsertCodeFromGithub(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            string[] lines = code.Replace("\r\n", "\n").Split('\n');
            int nStart = 0;
            if (lines[0].Trim().StartsWith("VERSION ", StringComparison.OrdinalIgnoreCase))
            {
                nStart = 1;
                if (nStart < lines.Length && lines[nStart].Trim().Equals("BEGIN", StringComparison.OrdinalIgnoreCase))
                {
                    while (nStart < lines.Length && !lines[nStart].Trim().Equals("END", StringComparison.OrdinalIgnoreCase))
                    {
                        nStart++;
                    }
                    nStart++;
                }
            }
            string strCode = string.Join("\r\n", lines.Skip(nStart)
                .Where(line => !line.TrimStart().StartsWith("Attribute ", StringComparison.OrdinalIgnoreCase)));
            if (strCode.Trim() == "")
            {
                return;
            }
            InsertLine(strCode, 0, true);
        }
    }
}
