using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AutoMacro.UserCtrl
{
    /// <summary>The "X" of the borderless dialogs: a click closes the form it sits on.</summary>
    public partial class CloseButton : UserControl
    {
        private bool bHover = false;

        public CloseButton()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.FindForm()?.Close();
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e)
        {
            bHover = true;
            Invalidate();
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e)
        {
            bHover = false;
            Invalidate();
        }

        /// <summary>Draws the cross in the middle, red while the mouse is over it.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int n = Math.Max(4, Math.Min(Width, Height) / 3);
            int x = (Width - n) / 2, y = (Height - n) / 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(bHover ? Color.Red : Color.DimGray, 2))
            {
                e.Graphics.DrawLine(pen, x, y, x + n, y + n);
                e.Graphics.DrawLine(pen, x + n, y, x, y + n);
            }
        }
    }
}
