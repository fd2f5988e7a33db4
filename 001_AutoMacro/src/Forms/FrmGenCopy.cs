/*
 * Borderless window that gets the machine code from LicService, copies it to the clipboard and
 * shows it with a request to email support; left presses on its panels drag the window.
 */
using AutoMacro.Properties;
using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using System;
using System.Threading;
using System.Windows.Forms;

namespace AutoMacro.Forms {
    public partial class FrmGenCopy : Form {
        public FrmGenCopy() {
            InitializeComponent();
        }

        private void Control_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                API.ReleaseCapture();
                // Posting a caption hit makes Windows drag the borderless form as if its title bar
                // were held.
                API.SendMessage(this.Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }

        private void BtnGenAndCopy_Click(object sender, EventArgs e) {
            string strMachineCode = LicService.GetMachineCode();
            // Clipboard access needs an STA thread, hence the new thread set to STA before Start.
            Thread thread = new Thread(() => Clipboard.SetText(strMachineCode));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            MessageBox.Show(
                        Resources.Code_copied_to_the_clipboard + Resources.Your_Machine_Code + strMachineCode + "\n" + Resources.Please_email_this_code_to_supp,
                        Resources.Send_machine_code);
        }

        private void BtnGoBack_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
