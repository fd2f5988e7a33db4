using System;
using System.Windows.Forms;
using AutoMacro.Utils;

namespace AutoMacro.Forms
{
    /// <summary>
    /// File-processing wizard: builds the VBA that opens, in turn, every workbook in a folder whose
    /// name matches a pattern. Insert writes it at the cursor; Insert as Macro hands it to
    /// Connect.ShowCustomProcForFileProcessingWizard. Closing only hides the form, which Connect
    /// keeps in dlgFile.
    /// </summary>
    public partial class FrmFileProcessWizard : Form
    {
        private Connect connect;
        private string strCode = "";

        public string GeneratedCode { get { return strCode; } }

        public FrmFileProcessWizard()
        {
            InitializeComponent();
        }

        public void Init(Connect cnt)
        {
            connect = cnt;
            GenerateCode();
        }

        private void GenerateCode()
        {
            string strFolder = txtFolder.Text.Trim();
            string strPattern = txtPattern.Text.Trim();
            // A folder and a pattern are needed before there is anything to insert; the macro
            // name only for Insert as Macro.
            bool bReady = strFolder != "" && strPattern != "";
            btnInsert.Enabled = bReady;
            btnInsertAsMacro.Enabled = bReady && txtMacroName.Text.Trim() != "";
            if (!bReady)
            {
                strCode = "";
                txtCode.Text = "";
                return;
            }

            string code = "";
            code = code.AddCode("Dim strFolder As String", 0);
            code = code.AddCode("Dim strFile As String", 0);
            code = code.AddCode("Dim wb As Workbook", 0, 2);
            code = code.AddCode("strFolder = " + StringUtils.PutQuote(strFolder), 0);
            code = code.AddCode("If Right(strFolder, 1) <> Application.PathSeparator Then strFolder = strFolder & Application.PathSeparator", 0, 2);
            code = code.AddCode("Application.ScreenUpdating = False", 0);
            code = code.AddCode("strFile = Dir(strFolder & " + StringUtils.PutQuote(strPattern) + ")", 0);
            code = code.AddCode("Do While strFile <> \"\"", 0);
            code = code.AddCode("Set wb = Workbooks.Open(strFolder & strFile)", 4, 2);
            code = code.AddCode("'Process the workbook here", 4, 2);
            code = code.AddCode("wb.Close SaveChanges:=" + (chkSaveChanges.Checked ? "True" : "False"), 4);
            code = code.AddCode("strFile = Dir", 4);
            code = code.AddCode("Loop", 0);
            code = code.AddCode("Application.ScreenUpdating = True", 0);

            strCode = code;
            txtCode.Text = strCode;
        }

        private void Ctrl_Changed(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void TxtMacroName_TextChanged(object sender, EventArgs e)
        {
            if (txtMacroName.Text != "" && !StringUtils.IsValidName(txtMacroName.Text))
            {
                // Raises TextChanged again with the cleaned text.
                txtMacroName.Text = StringUtils.RemoveInvalidChars(txtMacroName.Text);
                txtMacroName.SelectionStart = txtMacroName.Text.Length;
                return;
            }
            GenerateCode();
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = txtFolder.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtFolder.Text = dlg.SelectedPath;
            }
        }

        private void BtnInsert_Click(object sender, EventArgs e)
        {
            connect.InsertLine(strCode, 0, true);
        }

        private void BtnInsertAsMacro_Click(object sender, EventArgs e)
        {
            // Hidden while FrmCustomProc is open; its Back shows this form again.
            Visible = false;
            connect.ShowCustomProcForFileProcessingWizard(connect, strCode, txtMacroName.Text.Trim());
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmFileProcessWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            connect?.CloseCustomProc();
            Hide();
            e.Cancel = true;
        }
    }
}
