/*
 * Declares the FrmLoops form's controls and its component container in a part of the partial class
 * of their own, so every other part of the class can reach them by name. This part holds no logic,
 * and every field is null until something assigns it.
 */
namespace AutoMacro.Forms
{
    // The controls FrmLoops.Designer.cs assigns in InitializeComponent.
    partial class FrmLoops
    {
        /// <summary>
        /// Set to null explicitly, so anything that disposes it must test for null first, as the
        /// Dispose methods of the other forms here do.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblLoop;
        private System.Windows.Forms.ComboBox cbxLoops;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.ComboBox cbxSheet;
        private System.Windows.Forms.Label lblSheet;
        private System.Windows.Forms.CheckBox chkDefineCriteria;
        /// <summary>
        /// The buttons ending in 1 and those ending in 2 below are distinct fields, so a change
        /// made through one set, such as enabling it, does not reach the other.
        /// </summary>
        private System.Windows.Forms.Button btnClose1;
        private System.Windows.Forms.Button btnInsertAsMacro1;
        private System.Windows.Forms.Button btnInsert1;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Panel pnlCriteria;
        private System.Windows.Forms.GroupBox gbxCriteria;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.CheckBox chkCriteria3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox chkCriteria2;
        /// <summary>
        /// Three LoopCriteria user controls, numbered 1 to 3 but declared in reverse order; the
        /// order of field declarations sets nothing about layout or tab order.
        /// </summary>
        private AutoMacro.UserCtrl.LoopCriteria loopCriteria3;
        private AutoMacro.UserCtrl.LoopCriteria loopCriteria2;
        private AutoMacro.UserCtrl.LoopCriteria loopCriteria1;
        private System.Windows.Forms.CheckBox chkMatchAction;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnInsert2;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Button btnInsertAsMacro2;
        private System.Windows.Forms.GroupBox gbxLoopThrough;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.ComboBox cbxEndCell;
        private System.Windows.Forms.Panel pnlLoopNumber;
        private System.Windows.Forms.TextBox txtStep;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Label lblEndNumber;
        private System.Windows.Forms.Label lblStartNumber;
        private System.Windows.Forms.TextBox txtEndNumber;
        private System.Windows.Forms.TextBox txtStartNumber;
        private System.Windows.Forms.GroupBox gbxAction;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Three LoopAction user controls, a further custom type this form depends on besides
        /// LoopCriteria and CodeTextBox.
        /// </summary>
        private AutoMacro.UserCtrl.LoopAction loopAction1;
        private AutoMacro.UserCtrl.LoopAction loopAction2;
        private AutoMacro.UserCtrl.LoopAction loopAction3;
        private System.Windows.Forms.Label lblBorderExt1;
        private System.Windows.Forms.Label Titlebar;
        private System.Windows.Forms.Label lblCriteria;
        private System.Windows.Forms.Label lblNoCriteria;
        private System.Windows.Forms.Label lblBorderCriteria;
        private System.Windows.Forms.Label lblBorderNoCriteria;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblBorderExt2;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Of the same CodeTextBox type the file-processing wizard uses for its read-only code
        /// preview.
        /// </summary>
        private AutoMacro.UserCtrl.CodeTextBox txtLoopCode;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblReset;
    }
}
