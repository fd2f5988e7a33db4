namespace AutoMacro.Forms {
    partial class FrmGenCopy {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGenCopy));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.closeButton1 = new AutoMacro.UserCtrl.CloseButton();
            this.pnlLicenseCode = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtActivationCode = new System.Windows.Forms.TextBox();
            this.pnlContinue = new System.Windows.Forms.Panel();
            this.btnGenAndCopy = new System.Windows.Forms.Button();
            this.pnlMachineCode = new System.Windows.Forms.Panel();
            this.btnGoBack = new System.Windows.Forms.Button();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.tblMain.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.pnlLicenseCode.SuspendLayout();
            this.pnlContinue.SuspendLayout();
            this.pnlMachineCode.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.Controls.Add(this.pnlClose, 0, 0);
            this.tblMain.Controls.Add(this.pnlLicenseCode, 0, 2);
            this.tblMain.Controls.Add(this.pnlContinue, 0, 3);
            this.tblMain.Controls.Add(this.pnlMachineCode, 0, 4);
            this.tblMain.Controls.Add(this.pnlLogo, 0, 1);
            this.tblMain.Name = "tblMain";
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
            // pnlLicenseCode
            // 
            resources.ApplyResources(this.pnlLicenseCode, "pnlLicenseCode");
            this.pnlLicenseCode.Controls.Add(this.textBox1);
            this.pnlLicenseCode.Controls.Add(this.txtActivationCode);
            this.pnlLicenseCode.Name = "pnlLicenseCode";
            this.pnlLicenseCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // txtActivationCode
            // 
            resources.ApplyResources(this.txtActivationCode, "txtActivationCode");
            this.txtActivationCode.BackColor = System.Drawing.Color.White;
            this.txtActivationCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtActivationCode.Name = "txtActivationCode";
            this.txtActivationCode.ReadOnly = true;
            this.txtActivationCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlContinue
            // 
            resources.ApplyResources(this.pnlContinue, "pnlContinue");
            this.pnlContinue.Controls.Add(this.btnGenAndCopy);
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnGenAndCopy
            // 
            resources.ApplyResources(this.btnGenAndCopy, "btnGenAndCopy");
            this.btnGenAndCopy.Name = "btnGenAndCopy";
            this.btnGenAndCopy.UseVisualStyleBackColor = true;
            this.btnGenAndCopy.Click += new System.EventHandler(this.BtnGenAndCopy_Click);
            // 
            // pnlMachineCode
            // 
            resources.ApplyResources(this.pnlMachineCode, "pnlMachineCode");
            this.pnlMachineCode.Controls.Add(this.btnGoBack);
            this.pnlMachineCode.Name = "pnlMachineCode";
            this.pnlMachineCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnGoBack
            // 
            resources.ApplyResources(this.btnGoBack, "btnGoBack");
            this.btnGoBack.BackColor = System.Drawing.Color.LightGray;
            this.btnGoBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.UseVisualStyleBackColor = false;
            this.btnGoBack.Click += new System.EventHandler(this.BtnGoBack_Click);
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
            // FrmGenCopy
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.CancelButton = this.btnGoBack;
            this.Controls.Add(this.tblMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGenCopy";
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlClose.ResumeLayout(false);
            this.pnlLicenseCode.ResumeLayout(false);
            this.pnlLicenseCode.PerformLayout();
            this.pnlContinue.ResumeLayout(false);
            this.pnlContinue.PerformLayout();
            this.pnlMachineCode.ResumeLayout(false);
            this.pnlMachineCode.PerformLayout();
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlClose;
        private AutoMacro.UserCtrl.CloseButton closeButton1;
        private System.Windows.Forms.Panel pnlLicenseCode;
        private System.Windows.Forms.TextBox txtActivationCode;
        private System.Windows.Forms.Panel pnlContinue;
        private System.Windows.Forms.Button btnGoBack;
        private System.Windows.Forms.Panel pnlMachineCode;
        private System.Windows.Forms.Button btnGenAndCopy;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.PictureBox picLogo;
    }
}
