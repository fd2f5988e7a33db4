using System;
using System.Drawing;
using AutoMacro.Forms;
using Microsoft.Office.Core;

namespace AutoMacro
{
    /// <summary>
    /// The loop builder: made once, reused, and hidden on close. The preset "lp-" buttons reach it
    /// through OpenLoopsOrCustomProc.
    /// </summary>
    public partial class Connect
    {
        internal FrmLoops dlgLoop;

        /// <summary>Opens the builder where it last stood, or centred the first time.</summary>
        private void _buttonLoops_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowLoopBuilder(this, dlgLoop != null && dlgLoop.Visible ? dlgLoop.Location : Point.Empty);
        }

        /// <summary>
        /// The builder's Reset: a new builder with its defaults takes the place of the old one.
        /// The old one is disposed after the click that asked for this has finished.
        /// </summary>
        public void LoopsReset()
        {
            Point location = Point.Empty;
            FrmLoops old = dlgLoop;
            if (old != null)
            {
                location = old.Location;
                old.Hide();
                if (old.IsHandleCreated)
                    old.BeginInvoke(new Action(old.Dispose));
                else
                    old.Dispose();
            }
            dlgLoop = new FrmLoops();
            dlgLoop.ShowOnly(this, location);
        }
    }
}
