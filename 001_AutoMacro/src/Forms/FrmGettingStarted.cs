/*
 * Borderless, topmost welcome window whose tutorial button and thumbnail open a help link chosen
 * by the bAI flag, and whose activate button closes it. Left-button presses on its panels drag the
 * window, and the thumbnail swaps to a mouse-over image while hovered. When its closing handler
 * runs and bAI is not set, it can ask whether to show the Project Explorer and store a Yes in the
 * registry.
 */
using AutoMacro.Properties;
using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using System;
using System.Windows.Forms;

namespace AutoMacro.Forms {
    public partial class FrmGettingStarted : Form {
        /// <summary>
        /// Picks the AI help link over the video tutorial link in both click handlers and skips the
        /// Project Explorer prompt on close; starts false.
        /// </summary>
        private bool bAI = false;
        public FrmGettingStarted() {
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

        private void BtnWatchVideoTutorials_Click(object sender, EventArgs e) {
            if (bAI == true) {
                //Open our AI help link
                Helper.GotoURL(Helper.Link_GettingStartedAI);
            } else {
                //Open our Video Tutorial link
                Helper.GotoURL(Helper.Link_GettingStarted);
            }
        }
        private void ButtonActivate_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void PicThumb_MouseHover(object sender, EventArgs e) {
            // PicThumb_MouseLeave restores the normal image once the pointer leaves.
            picThumb.BackgroundImage = Resources.automacro_video_tutorials_Mouseover;
        }

        private void PicThumb_MouseLeave(object sender, EventArgs e) {
            picThumb.BackgroundImage = Resources.automacro_video_tutorials;
        }

        private void PicThumb_Click(object sender, EventArgs e) {
            if (bAI == true) {
                //Open our AI help link
                Helper.GotoURL(Helper.Link_GettingStartedAI);
            } else {
                //Open our Video Tutorial link
                Helper.GotoURL(Helper.Link_GettingStarted);
            }
        }

        private void FrmGettingStarted_FormClosing(object sender, FormClosingEventArgs e) {
            // Hiding first keeps this TopMost window from covering the message boxes that follow.
            this.Visible = false;
            if (bAI == true) {
                return;
            } 
            // The prompt appears only while the registry says the explorer is hidden; answering No
            // leaves that setting unchanged.
            if (RegEdit.GetHideCodeExplorer()) {
                var shouldShowProjectExplorer = MessageBox.Show(
                    $"Do you wish to use AutoMacro's Project Explorer?" + 
                    Environment.NewLine +
                    Environment.NewLine +
                    "The Project Explorer can be resource intensive. If you don't plan to use the feature, we recommend choosing 'No'" +
                    Environment.NewLine +
                    Environment.NewLine +
                    "Note: You can also turn this feature on / off via the settings menu.",
                    "Show Project Explorer?",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                );

                if (shouldShowProjectExplorer == DialogResult.Yes) {
                    MessageBox.Show($"The Project Explorer will be visible next time you open the VBA Editor.");
                    RegEdit.SetHideCodeExplorer(false);
                }
            };
        }
    }
}
