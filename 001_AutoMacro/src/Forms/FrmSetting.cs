/*
 * Fills the dialog's controls from the current settings when it is built, and the OK handler
 * writes them back. Menu visibility is read and set through the Connect instance passed in. All
 * other values go to and from RegEdit. ShowDlg picks the starting tab, then shows the dialog
 * modally.
 */
using System;
using System.Windows.Forms;
using AutoMacro.Utils;

namespace AutoMacro.Forms
{
    /// <summary>
    /// The add-in's settings: the menu items the user wants to see, the clipboard history toolbar,
    /// the addresses of the AI and GitHub services, and the AI views (tab 3). OK writes them to the settings store.
    /// </summary>
    public partial class FrmSetting : Form
    {
        private readonly Connect connect;

        public FrmSetting(Connect connect)
        {
            InitializeComponent();
            this.connect = connect;

            // Items are added in the order Enum.GetValues returns, which is ascending value;
            // BtnOK_Click later reads each one back by casting its member to a list index.
            foreach (SH_MenuItem item in Enum.GetValues(typeof(SH_MenuItem)))
            {
                lstMenuItems.Items.Add(item.ToString() + " (" + connect.GetMenuTier(item) + ")", connect.GetMenuVisible(item));
            }
            chkHideClipboardHistory.Checked = RegEdit.GetHideClipboardHistory();
            cbxChatDock.SelectedItem = RegEdit.GetChatDock();
            txtChatFontSize.Text = RegEdit.GetChatFontSize();
            txtEditorFontSize.Text = RegEdit.GetEditorFontSize();
            txtChatHistory.Text = RegEdit.GetChatHistory();
            chkAISyntaxNumbers.Checked = RegEdit.GetAISyntaxNumbers();
            chkAIAutoInsert.Checked = RegEdit.GetAIAutoInsert();
            txtAIServiceUrl.Text = RegEdit.GetAIServiceUrl();
            txtGithubApiUrl.Text = RegEdit.GetGithubApiUrl();
        }

        public void ShowDlg(int nTab)
        {
            tabSettings.SelectedIndex = nTab;
            ShowDialog();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            foreach (SH_MenuItem item in Enum.GetValues(typeof(SH_MenuItem)))
            {
                // Relies on the members running 0, 1, 2… without gaps, so that a member's value is
                // its row in lstMenuItems.
                bool bVisible = lstMenuItems.GetItemChecked((int)item);
                // Only menu items whose ticked state differs from the current one are passed to
                // SetMenuVisible.
                if (bVisible != connect.GetMenuVisible(item))
                {
                    connect.SetMenuVisible(item, bVisible);
                }
            }
            RegEdit.SetHideClipboardHistory(chkHideClipboardHistory.Checked);
            RegEdit.SetChatDock(cbxChatDock.Text);
            RegEdit.SetChatFontSize(txtChatFontSize.Text);
            RegEdit.SetEditorFontSize(txtEditorFontSize.Text);
            RegEdit.SetChatHistory(txtChatHistory.Text);
            RegEdit.SetAISyntaxNumbers(chkAISyntaxNumbers.Checked);
            RegEdit.SetAIAutoInsert(chkAIAutoInsert.Checked);
            // All trailing slashes are removed, so a typed value such as "abc//" is stored as
            // "abc".
            RegEdit.SetAIServiceUrl(txtAIServiceUrl.Text.TrimEnd('/'));
            RegEdit.SetGithubApiUrl(txtGithubApiUrl.Text.TrimEnd('/'));
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Only digits are taken in the number boxes.</summary>
        private void TxtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the keystroke; control keys such as Backspace still pass, so
            // the box stays editable.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
