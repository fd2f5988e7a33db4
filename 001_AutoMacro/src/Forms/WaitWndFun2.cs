using System.Windows.Forms;

namespace AutoMacro.Forms
{
    /// <summary>A small "please wait" window shown while a licence request runs.</summary>
    public partial class WaitWndFun2 : Form
    {
        public WaitWndFun2()
        {
            InitializeComponent();
        }
    }
}
