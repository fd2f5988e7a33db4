namespace AutoMacro.UserCtrl
{
    partial class CloseButton
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "CloseButton";
            this.Size = new System.Drawing.Size(30, 30);
            this.Click += new System.EventHandler(this.CloseButton_Click);
            this.MouseEnter += new System.EventHandler(this.CloseButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CloseButton_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
