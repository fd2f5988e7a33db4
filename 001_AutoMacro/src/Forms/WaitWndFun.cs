using System;
using System.Windows.Forms;

namespace AutoMacro.Forms
{
    /// <summary>
    /// The "please wait" window shown over a form while a web request runs. It is shown modeless
    /// (Show(owner)) and closed by the caller when the request has finished.
    /// </summary>
    public partial class WaitWndFun : Form
    {
        public WaitWndFun()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Centres the window over its owner, or over the screen without one.
        /// </summary>
        private void WaitWndFun_Load(object sender, EventArgs e)
        {
            if (Owner != null)
            {
                Left = Owner.Left + (Owner.Width - Width) / 2;
                Top = Owner.Top + (Owner.Height - Height) / 2;
            }
            else
            {
                CenterToScreen();
            }
        }
    }
}
