namespace AutoMacro.Forms {
    partial class FrmGettingStarted {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGettingStarted));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlContinue = new System.Windows.Forms.Panel();
            this.buttonActivate = new System.Windows.Forms.Button();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.closeButton1 = new AutoMacro.UserCtrl.CloseButton();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlSignIn = new System.Windows.Forms.Panel();
            this.btnWatchVideoTutorials = new System.Windows.Forms.Button();
            this.pnlLicenseCode = new System.Windows.Forms.Panel();
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.tblMain.SuspendLayout();
            this.pnlContinue.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlSignIn.SuspendLayout();
            this.pnlLicenseCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.Controls.Add(this.pnlContinue, 0, 4);
            this.tblMain.Controls.Add(this.pnlClose, 0, 0);
            this.tblMain.Controls.Add(this.pnlLogo, 0, 1);
            this.tblMain.Controls.Add(this.pnlSignIn, 0, 3);
            this.tblMain.Controls.Add(this.pnlLicenseCode, 0, 2);
            this.tblMain.Name = "tblMain";
            // 
            // pnlContinue
            // 
            resources.ApplyResources(this.pnlContinue, "pnlContinue");
            this.pnlContinue.Controls.Add(this.buttonActivate);
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // buttonActivate
            // 
            this.buttonActivate.BackColor = System.Drawing.Color.LightGray;
            this.buttonActivate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonActivate, "buttonActivate");
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.UseVisualStyleBackColor = false;
            this.buttonActivate.Click += new System.EventHandler(this.ButtonActivate_Click);
            // 
            // pnlClose
            // 
            resources.ApplyResources(this.pnlClose, "pnlClose");
            this.pnlClose.Controls.Add(this.closeButton1);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // closeButton1
            // 
            resources.ApplyResources(this.closeButton1, "closeButton1");
            this.closeButton1.BackColor = System.Drawing.Color.White;
            this.closeButton1.Name = "closeButton1";
            // 
            // pnlLogo
            // 
            resources.ApplyResources(this.pnlLogo, "pnlLogo");
            this.pnlLogo.Controls.Add(this.picLogo);
            this.pnlLogo.Name = "pnlLogo";
            // 
            // picLogo
            // 
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.BackgroundImage = global::AutoMacro.Properties.Resources.logo;
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            this.picLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlSignIn
            // 
            resources.ApplyResources(this.pnlSignIn, "pnlSignIn");
            this.pnlSignIn.Controls.Add(this.btnWatchVideoTutorials);
            this.pnlSignIn.Name = "pnlSignIn";
            this.pnlSignIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnWatchVideoTutorials
            // 
            this.btnWatchVideoTutorials.BackColor = System.Drawing.Color.FromArgb(66, 132, 244);
            resources.ApplyResources(this.btnWatchVideoTutorials, "btnWatchVideoTutorials");
            this.btnWatchVideoTutorials.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnWatchVideoTutorials.Name = "btnWatchVideoTutorials";
            this.btnWatchVideoTutorials.UseVisualStyleBackColor = false;
            this.btnWatchVideoTutorials.Click += new System.EventHandler(this.BtnWatchVideoTutorials_Click);
            // 
            // pnlLicenseCode
            // 
            resources.ApplyResources(this.pnlLicenseCode, "pnlLicenseCode");
            this.pnlLicenseCode.Controls.Add(this.picThumb);
            this.pnlLicenseCode.Name = "pnlLicenseCode";
            this.pnlLicenseCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // picThumb
            // 
            this.picThumb.BackgroundImage = global::AutoMacro.Properties.Resources.automacro_video_tutorials;
            resources.ApplyResources(this.picThumb, "picThumb");
            this.picThumb.Name = "picThumb";
            this.picThumb.TabStop = false;
            this.picThumb.Click += new System.EventHandler(this.PicThumb_Click);
            this.picThumb.MouseLeave += new System.EventHandler(this.PicThumb_MouseLeave);
            this.picThumb.MouseHover += new System.EventHandler(this.PicThumb_MouseHover);
            // 
            // FrmGettingStarted
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.CancelButton = this.buttonActivate;
            this.Controls.Add(this.tblMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGettingStarted";
            this.TopMost = true;
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlContinue.ResumeLayout(false);
            this.pnlClose.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlSignIn.ResumeLayout(false);
            this.pnlLicenseCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlClose;
        private AutoMacro.UserCtrl.CloseButton closeButton1;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel pnlSignIn;
        private System.Windows.Forms.Button btnWatchVideoTutorials;
        private System.Windows.Forms.Panel pnlContinue;
        private System.Windows.Forms.Button buttonActivate;
        private System.Windows.Forms.Panel pnlLicenseCode;
        private System.Windows.Forms.PictureBox picThumb;
    }
}
