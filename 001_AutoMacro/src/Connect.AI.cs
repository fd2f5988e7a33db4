using System;
using System.IO;
using System.Windows.Forms;
using AutoMacro.Properties;
using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using Microsoft.Office.Core;
using MyCompany.Interop.VBAExtensibility;

namespace AutoMacro
{
    /// <summary>
    /// The AI pane (chat, generate, explain, comment and fix views) and the chat window, and the
    /// code window's right-click buttons that hand the selected code to them.
    /// </summary>
    public partial class Connect
    {
        /// <summary>The AI pane's tool window and the pane in it.</summary>
        private Window _hfChat;
        private OpenAI_cs _ucChat;
        public OpenAI_cs AIView => _ucChat;

        /// <summary>
        /// Shows the AI pane docked in the editor, creating its tool window on first use; false when
        /// it was there already.
        /// </summary>
        public bool ShowCodeView()
        {
            bool bCreated = _hfChat == null;
            if (bCreated)
            {
                object docObj = null;
                _hfChat = VBE.Windows.CreateToolWindow(addInInstance, "AutoMacro.UserCtrl.OpenAI_cs", Resources.OpenAIChat_Title,
                    "{A95A1BB4-AC59-40A4-B17B-CB400FB9AFAE}", ref docObj);
                _ucChat = (OpenAI_cs)docObj;
                _ucChat.SetConnect(this);
            }
            _hfChat.Visible = true;
            return bCreated;
        }

        /// <summary>Shows the AI pane; a pane that was open before checks the AI licence again.</summary>
        private void _buttonChat_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (!ShowCodeView())
            {
                AIView.ShowFormandCheck();
            }
        }

        /// <summary>Generates code from the selected comment lines, or from the procedure at the cursor.</summary>
        private void _buttonR_AI_Generate_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            string strPrompt = GetSelection();
            bool bProcedure = strPrompt.Trim() == "";
            string strProcedure = "";
            if (bProcedure && GetProcedureByName(GetCurrentProcedure(), out strProcedure, out _, out _))
            {
                strPrompt = strProcedure;
            }
            ShowCodeView();
            AIView.CodeGen_RightClick(strPrompt, bProcedure, strProcedure, "");
            ReleaseVBE_COMs();
        }

        private void _buttonR_AI_Explain_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowCodeView();
            AIView.Explain_RightClick(GetSelectionOrProcedure());
            ReleaseVBE_COMs();
        }

        private void _buttonR_AI_Comment_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowCodeView();
            AIView.Comment_RightClick(GetSelectionOrProcedure());
            ReleaseVBE_COMs();
        }

        private string GetSelectionOrProcedure()
        {
            string strCode = GetSelection();
            if (strCode.Trim() == "" && GetProcedureByName(GetCurrentProcedure(), out string strProcedure, out _, out _))
            {
                strCode = strProcedure;
            }
            return strCode;
        }

        /// <summary>Opens the settings on the given tab (3: the AI views); each view reads them when it next uses them.</summary>
        public void SettingShow(int tabIndex)
        {
            using (Forms.FrmSetting dlg = new Forms.FrmSetting(this))
            {
                dlg.ShowDlg(tabIndex);
            }
        }

        private void _buttonSetting_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            SettingShow(0);
        }

        /// <summary>Keeps the pane sized to its tool window (a Windows message hook; nothing elsewhere).</summary>
        public void SetHOOK_AI()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && AIView != null)
            {
                AIView.HookStart();
            }
        }

        /// <summary>The prompt boxes take Enter themselves, so no hook is set for it here.</summary>
        public void SetHOOK_AIenter()
        {
        }

        /// <summary>Saves AI-generated code as a new file in the custom-code folder.</summary>
        public void SaveCustomCode_AI(string code)
        {
            Setting setting = LoadSetting();
            string folder = string.IsNullOrEmpty(setting.CustomCodeFolder)
                ? Path.Combine(Path.GetDirectoryName(Setting.Path), "CustomCode")
                : setting.CustomCodeFolder;
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "AI_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bas");
            File.WriteAllText(file, code);
            MessageBox.Show(file, "AutoMacro");
        }
    }
}
