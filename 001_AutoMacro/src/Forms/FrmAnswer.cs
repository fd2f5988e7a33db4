/*
 * Shows a modal, topmost dialog with an exercise text and its answer, and reports whether the user
 * pressed Next. ShowAnswer restores designer resources, clears the flag, sizes the answer label,
 * fills both texts, then blocks in ShowDialog; callers read IsNext after it returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutoMacro.Forms
{
    public partial class FrmAnswer : Telerik.WinControls.UI.ShapedForm
    {
        /// <summary>
        /// Reset by each ShowAnswer, and only BtnNext_Click sets it to true.
        /// </summary>
        private bool bNext;

        public FrmAnswer()
        {
            InitializeComponent();
        }

        public bool IsNext => bNext;

        public void ShowAnswer(IWin32Window window, string strExercise, string strAnswer)
        {
            // Runs before the sizing below, which reads pnlAnswer.Width as the resources leave it.
            ReApplyResources();
            // A close from the title bar is no Next, whatever an earlier showing answered.
            bNext = false;
            // Pins the label width at 40 pixels less than the panel's; a height of 0 sets no
            // height limit. A 500-pixel panel gives 460.
            lblAnswer.MinimumSize = new Size(pnlAnswer.Width - 40, 0);
            lblAnswer.MaximumSize = new Size(pnlAnswer.Width - 40, 0);
            lblExerciseText.Text = strExercise;
            lblAnswer.Text = strAnswer;

            AcceptButton = btnNext;
            TopMost = true;
            BringToFront();
            // Blocks until a button or the title bar closes the form.
            ShowDialog(window);
        }


        public void ReApplyResources()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmAnswer));
            resources.ApplyResources(radTitleBar1, "radTitleBar1");
            resources.ApplyResources(pnlQuestion, "pnlQuestion");
            resources.ApplyResources(pnlAnswer, "pnlAnswer");
            resources.ApplyResources(lblAnswer, "lblAnswer");
            resources.ApplyResources(pnlExercise, "pnlExercise");
            resources.ApplyResources(lblExerciseText, "lblExerciseText");
            resources.ApplyResources(pnlButton, "pnlButton");
            resources.ApplyResources(btnExit, "btnExit");
            resources.ApplyResources(btnNext, "btnNext");
            resources.ApplyResources(this, "$this");
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            bNext = false;
            Close();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            bNext = true;
            Close();
        }

        private void FrmAnswer_Activated(object sender, EventArgs e)
        {
            // Runs on each activation, so Enter and keystrokes go to Next.
            btnNext.Focus();
        }
    }
}
