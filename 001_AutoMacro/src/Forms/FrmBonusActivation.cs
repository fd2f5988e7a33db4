/*
 * Borderless dialog that asks for a bonus unlock code and checks it against a fixed string. On a
 * match it records the unlock in the registry and on a server, then closes with DialogResult.OK.
 * Callers can read that result or the public bBonusUnlocked flag. Dragging the labels, picture or
 * inner panel moves the window, since it has no title bar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AutoMacro.Properties;
using AutoMacro.Utils;

namespace AutoMacro.Forms
{
    public class FrmBonusActivation : Form
    {
        private IContainer components;

        /// <summary>
        /// Set true only after a successful unlock. It stays false on cancel or a wrong code.
        /// </summary>
        public bool bBonusUnlocked;

        private Label lblDescription;

        private TextBox txtUnlockCode;

        private Button btnUnlock;

        private Button btnCancel;

        private PictureBox pictureBox1;

        private Label label1;

        private Label label2;

        private Label label4;

        private Label label3;

        private TableLayoutPanel tblMain;

        private Panel pnlClose;

        private UserCtrl.CloseButton closeButton1;

        private Panel panel1;

        public FrmBonusActivation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releasing capture and then sending a non-client left-button-down on the caption lets
        /// Windows move the borderless form as if its title bar were dragged.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                API.ReleaseCapture();
                API.SendMessage(base.Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }

        private bool IsValidUnlockCode(string unlockCode)
        {
            // Exact, case-sensitive match. The caller trims the input first, so " amUnlock "
            // passes but "AMUNLOCK" does not.
            return unlockCode == "amUnlock";
        }

        private void BtnUnlock_Click(object sender, EventArgs e)
        {
            string unlockCode = txtUnlockCode.Text.Trim();
            // Whitespace-only input trims to empty and gets a prompt instead of the invalid-code
            // message.
            if (unlockCode == "")
            {
                MessageBox.Show(Resources.Please_input_the_code_to_unloc);
            }
            else if (IsValidUnlockCode(unlockCode))
            {
                bBonusUnlocked = true;
                RegEdit.SetUnlockBonusCode(unlockCode);
                RegEdit.SetBonusUnlocked(value: true);
                LsDatabase.StoreUnlockCodeToServer(unlockCode);
                FrmOK frmOK = new FrmOK();
                string title = Resources.Congratulations;
                string message = Resources.The_bonus_code_was_successfull;
                frmOK.ShowDlg(message, title);
                // Disabling the button before Close keeps a second click from repeating the
                // registry and server writes.
                btnUnlock.Enabled = false;
                base.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(Resources.Invalid_Code, Resources.Invalid_Code0);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Escape also lands here, because btnCancel is the form's CancelButton.
            base.DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmBonusActivation));
            lblDescription = new System.Windows.Forms.Label();
            txtUnlockCode = new System.Windows.Forms.TextBox();
            btnUnlock = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tblMain = new System.Windows.Forms.TableLayoutPanel();
            pnlClose = new System.Windows.Forms.Panel();
            closeButton1 = new AutoMacro.UserCtrl.CloseButton();
            panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tblMain.SuspendLayout();
            pnlClose.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(lblDescription, "lblDescription");
            lblDescription.Name = "lblDescription";
            lblDescription.MouseDown += new System.Windows.Forms.MouseEventHandler(Control_MouseDown);
            resources.ApplyResources(txtUnlockCode, "txtUnlockCode");
            txtUnlockCode.Name = "txtUnlockCode";
            resources.ApplyResources(btnUnlock, "btnUnlock");
            btnUnlock.Name = "btnUnlock";
            btnUnlock.UseVisualStyleBackColor = true;
            btnUnlock.Click += new System.EventHandler(BtnUnlock_Click);
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(BtnCancel_Click);
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(Control_MouseDown);
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            label1.MouseDown += new System.Windows.Forms.MouseEventHandler(Control_MouseDown);
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            label2.MouseDown += new System.Windows.Forms.MouseEventHandler(Control_MouseDown);
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            label4.MouseDown += new System.Windows.Forms.MouseEventHandler(Control_MouseDown);
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            label3.MouseDown += new System.Windows.Forms.MouseEventHandler(Control_MouseDown);
            tblMain.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(tblMain, "tblMain");
            tblMain.Controls.Add(pnlClose, 0, 0);
            tblMain.Controls.Add(panel1, 0, 1);
            tblMain.Name = "tblMain";
            pnlClose.Controls.Add(closeButton1);
            resources.ApplyResources(pnlClose, "pnlClose");
            pnlClose.Name = "pnlClose";
            resources.ApplyResources(closeButton1, "closeButton1");
            closeButton1.BackColor = System.Drawing.Color.White;
            closeButton1.Name = "closeButton1";
            panel1.Controls.Add(label1);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(lblDescription);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(txtUnlockCode);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(btnUnlock);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(pictureBox1);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(Control_MouseDown);
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            CancelButton = btnCancel;
            Controls.Add(tblMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmBonusActivation";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tblMain.ResumeLayout(false);
            pnlClose.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
