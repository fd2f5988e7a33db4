/*
 * Shows a modal choice of trial edition and leaves it in trialTier for the caller to read after
 * ShowDlg returns: Developer or Beginner when Start Trial is pressed, otherwise Nothing.
 */
using System;
using System.Windows.Forms;
using AutoMacro.Utils;

namespace AutoMacro.Forms
{
    /// <summary>Asks which edition the trial is for; trialTier stays Nothing when closed without a choice.</summary>
    public partial class FrmTrialBegOrDev : Form
    {
        public Tiers trialTier = Tiers.Nothing;

        public FrmTrialBegOrDev()
        {
            InitializeComponent();
        }

        public void ShowDlg()
        {
            // Reset on each showing, so a cancelled dialog does not report a choice made in an
            // earlier showing.
            trialTier = Tiers.Nothing;
            this.ShowDialog();
        }

        private void BtnStartTrial_Click(object sender, EventArgs e)
        {
            trialTier = rdoDeveloper.Checked ? Tiers.Developer : Tiers.Beginner;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
