namespace AutoMacro.Forms
{
    partial class WaitWndFun
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lblWait = new System.Windows.Forms.Label();
            this.pbWait = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblWait
            // 
            this.lblWait.Location = new System.Drawing.Point(12, 12);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(236, 20);
            this.lblWait.TabIndex = 0;
            this.lblWait.Text = "Please wait...";
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbWait
            // 
            this.pbWait.Location = new System.Drawing.Point(12, 38);
            this.pbWait.MarqueeAnimationSpeed = 30;
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new System.Drawing.Size(236, 16);
            this.pbWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbWait.TabIndex = 1;
            // 
            // WaitWndFun
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 66);
            this.ControlBox = false;
            this.Controls.Add(this.pbWait);
            this.Controls.Add(this.lblWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WaitWndFun";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AutoMacro";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.WaitWndFun_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.ProgressBar pbWait;
    }
}
