/*
 * Shows a modal box with a title, a message and an OK button that closes it.
 */
using System;
using System.Windows.Forms;

namespace AutoMacro.Forms
{
    /// <summary>A message with an OK button.</summary>
    public partial class FrmOK : Form
    {
        public FrmOK()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the title and message before ShowDialog, which blocks until the box closes.
        /// </summary>
        public void ShowDlg(string message, string title)
        {
            this.Text = title;
            lblMessage.Text = message;
            this.ShowDialog();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
