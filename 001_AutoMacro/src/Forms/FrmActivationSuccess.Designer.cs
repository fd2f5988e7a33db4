namespace AutoMacro.Forms
{
    partial class FrmActivationSuccess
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmActivationSuccess));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlEnterLicense = new System.Windows.Forms.Panel();
            this.btnStartTrialLink = new System.Windows.Forms.Button();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.closeButton1 = new AutoMacro.UserCtrl.CloseButton();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlLabel1 = new System.Windows.Forms.Panel();
            this.lblSignInSuccess = new System.Windows.Forms.Label();
            this.pnlSignIn = new System.Windows.Forms.Panel();
            this.pnlLabel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAutoMacro_GetSub = new System.Windows.Forms.LinkLabel();
            this.lblAI_GetSub = new System.Windows.Forms.LinkLabel();
            this.lblAutoMacro_Status = new System.Windows.Forms.Label();
            this.lblAI_Status = new System.Windows.Forms.Label();
            this.lblAutoMacro = new System.Windows.Forms.Label();
            this.lblAI = new System.Windows.Forms.Label();
            this.lblFeatures = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lbl_AM_end = new System.Windows.Forms.Label();
            this.lbl_AI_end = new System.Windows.Forms.Label();
            this.lblNoCodeFound = new System.Windows.Forms.Label();
            this.pnlContinue = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.tblMain.SuspendLayout();
            this.pnlEnterLicense.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlLabel1.SuspendLayout();
            this.pnlLabel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlContinue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.Controls.Add(this.pnlEnterLicense, 0, 5);
            this.tblMain.Controls.Add(this.pnlClose, 0, 0);
            this.tblMain.Controls.Add(this.pnlLogo, 0, 1);
            this.tblMain.Controls.Add(this.pnlLabel1, 0, 2);
            this.tblMain.Controls.Add(this.pnlSignIn, 0, 5);
            this.tblMain.Controls.Add(this.pnlLabel2, 0, 3);
            this.tblMain.Controls.Add(this.pnlContinue, 0, 4);
            this.tblMain.Name = "tblMain";
            // 
            // pnlEnterLicense
            // 
            resources.ApplyResources(this.pnlEnterLicense, "pnlEnterLicense");
            this.pnlEnterLicense.Controls.Add(this.btnStartTrialLink);
            this.pnlEnterLicense.Name = "pnlEnterLicense";
            this.pnlEnterLicense.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnStartTrialLink
            // 
            this.btnStartTrialLink.BackColor = System.Drawing.Color.FromArgb(255, 119, 0);
            this.btnStartTrialLink.ForeColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnStartTrialLink, "btnStartTrialLink");
            this.btnStartTrialLink.Name = "btnStartTrialLink";
            this.btnStartTrialLink.UseVisualStyleBackColor = false;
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
            this.closeButton1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.closeButton1, "closeButton1");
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
            this.picLogo.BackgroundImage = AutoMacro.Properties.Resources.logo;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            this.picLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlLabel1
            // 
            resources.ApplyResources(this.pnlLabel1, "pnlLabel1");
            this.pnlLabel1.Controls.Add(this.lblSignInSuccess);
            this.pnlLabel1.Name = "pnlLabel1";
            this.pnlLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // lblSignInSuccess
            // 
            resources.ApplyResources(this.lblSignInSuccess, "lblSignInSuccess");
            this.lblSignInSuccess.Name = "lblSignInSuccess";
            this.lblSignInSuccess.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlSignIn
            // 
            resources.ApplyResources(this.pnlSignIn, "pnlSignIn");
            this.pnlSignIn.Name = "pnlSignIn";
            this.pnlSignIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlLabel2
            // 
            resources.ApplyResources(this.pnlLabel2, "pnlLabel2");
            this.pnlLabel2.Controls.Add(this.tableLayoutPanel1);
            this.pnlLabel2.Controls.Add(this.lblNoCodeFound);
            this.pnlLabel2.Name = "pnlLabel2";
            this.pnlLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblAutoMacro_GetSub, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAI_GetSub, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAutoMacro_Status, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAI_Status, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAutoMacro, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAI, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblFeatures, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblEndDate, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_AM_end, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_AI_end, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblAutoMacro_GetSub
            // 
            resources.ApplyResources(this.lblAutoMacro_GetSub, "lblAutoMacro_GetSub");
            this.lblAutoMacro_GetSub.Name = "lblAutoMacro_GetSub";
            this.lblAutoMacro_GetSub.TabStop = true;
            this.lblAutoMacro_GetSub.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAutoMacro_GetSub_LinkClicked);
            // 
            // lblAI_GetSub
            // 
            resources.ApplyResources(this.lblAI_GetSub, "lblAI_GetSub");
            this.lblAI_GetSub.Name = "lblAI_GetSub";
            this.lblAI_GetSub.TabStop = true;
            this.lblAI_GetSub.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAI_GetSub_LinkClicked);
            // 
            // lblAutoMacro_Status
            // 
            resources.ApplyResources(this.lblAutoMacro_Status, "lblAutoMacro_Status");
            this.lblAutoMacro_Status.Name = "lblAutoMacro_Status";
            // 
            // lblAI_Status
            // 
            resources.ApplyResources(this.lblAI_Status, "lblAI_Status");
            this.lblAI_Status.Name = "lblAI_Status";
            // 
            // lblAutoMacro
            // 
            resources.ApplyResources(this.lblAutoMacro, "lblAutoMacro");
            this.lblAutoMacro.Name = "lblAutoMacro";
            // 
            // lblAI
            // 
            resources.ApplyResources(this.lblAI, "lblAI");
            this.lblAI.Name = "lblAI";
            // 
            // lblFeatures
            // 
            resources.ApplyResources(this.lblFeatures, "lblFeatures");
            this.lblFeatures.Name = "lblFeatures";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblEndDate
            // 
            resources.ApplyResources(this.lblEndDate, "lblEndDate");
            this.lblEndDate.Name = "lblEndDate";
            // 
            // lbl_AM_end
            // 
            resources.ApplyResources(this.lbl_AM_end, "lbl_AM_end");
            this.lbl_AM_end.Name = "lbl_AM_end";
            // 
            // lbl_AI_end
            // 
            resources.ApplyResources(this.lbl_AI_end, "lbl_AI_end");
            this.lbl_AI_end.Name = "lbl_AI_end";
            // 
            // lblNoCodeFound
            // 
            resources.ApplyResources(this.lblNoCodeFound, "lblNoCodeFound");
            this.lblNoCodeFound.Name = "lblNoCodeFound";
            this.lblNoCodeFound.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlContinue
            // 
            this.pnlContinue.Controls.Add(this.button1);
            resources.ApplyResources(this.pnlContinue, "pnlContinue");
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightGray;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // FrmActivationSuccess
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.tblMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmActivationSuccess";
            this.TopMost = true;
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlEnterLicense.ResumeLayout(false);
            this.pnlClose.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlLabel1.ResumeLayout(false);
            this.pnlLabel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlContinue.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlClose;
        private AutoMacro.UserCtrl.CloseButton closeButton1;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel pnlLabel1;
        private System.Windows.Forms.Label lblSignInSuccess;
        private System.Windows.Forms.Panel pnlSignIn;
        private System.Windows.Forms.Panel pnlLabel2;
        private System.Windows.Forms.Panel pnlContinue;
        private System.Windows.Forms.Label lblNoCodeFound;
        private System.Windows.Forms.Panel pnlEnterLicense;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnStartTrialLink;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.LinkLabel lblAutoMacro_GetSub;
        private System.Windows.Forms.LinkLabel lblAI_GetSub;
        private System.Windows.Forms.Label lblAutoMacro_Status;
        private System.Windows.Forms.Label lblAI_Status;
        private System.Windows.Forms.Label lblAutoMacro;
        private System.Windows.Forms.Label lblAI;
        private System.Windows.Forms.Label lblFeatures;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lbl_AM_end;
        private System.Windows.Forms.Label lbl_AI_end;
    }
}
