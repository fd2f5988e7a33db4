using System;
using System.Windows.Forms;

namespace AutoMacro.Forms
{
    /// <summary>Tells the user why the licence did not activate; the detail box shows only when there is a detail.</summary>
    public partial class frmActivationFailed : Form
    {
        public frmActivationFailed(string message, string detail)
        {
            InitializeComponent();
            lblMessage.Text = message;
            txtDetail.Text = detail;
            txtDetail.Visible = !string.IsNullOrEmpty(detail);
        }

        public void ShowDlg()
        {
            this.ShowDialog();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
