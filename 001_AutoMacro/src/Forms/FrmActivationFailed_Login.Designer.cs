namespace AutoMacro.Forms
{
    partial class FrmActivationFailed_Login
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmActivationFailed_Login));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlDescription = new System.Windows.Forms.Panel();
            this.lblLearnMore = new System.Windows.Forms.Label();
            this.lblDescription1 = new System.Windows.Forms.Label();
            this.pnlSigninEmail = new System.Windows.Forms.Panel();
            this.btnGetSubscription = new System.Windows.Forms.Button();
            this.pnlSignInGoogle = new System.Windows.Forms.Panel();
            this.pnlOr = new System.Windows.Forms.Panel();
            this.lblOr = new System.Windows.Forms.Label();
            this.pnlPassword = new System.Windows.Forms.Panel();
            this.btnSignin = new System.Windows.Forms.Button();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.closeButton1 = new AutoMacro.UserCtrl.CloseButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tblMain.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.pnlDescription.SuspendLayout();
            this.pnlSigninEmail.SuspendLayout();
            this.pnlOr.SuspendLayout();
            this.pnlPassword.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.Controls.Add(this.pnlLogo, 0, 1);
            this.tblMain.Controls.Add(this.pnlTitle, 0, 2);
            this.tblMain.Controls.Add(this.pnlDescription, 0, 3);
            this.tblMain.Controls.Add(this.pnlSigninEmail, 0, 4);
            this.tblMain.Controls.Add(this.pnlSignInGoogle, 0, 7);
            this.tblMain.Controls.Add(this.pnlOr, 0, 6);
            this.tblMain.Controls.Add(this.pnlPassword, 0, 5);
            this.tblMain.Controls.Add(this.pnlClose, 0, 0);
            this.tblMain.Name = "tblMain";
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
            // pnlTitle
            // 
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Name = "pnlTitle";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlDescription
            // 
            resources.ApplyResources(this.pnlDescription, "pnlDescription");
            this.pnlDescription.Controls.Add(this.lblLearnMore);
            this.pnlDescription.Controls.Add(this.lblDescription1);
            this.pnlDescription.Name = "pnlDescription";
            // 
            // lblLearnMore
            // 
            resources.ApplyResources(this.lblLearnMore, "lblLearnMore");
            this.lblLearnMore.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblLearnMore.Name = "lblLearnMore";
            this.lblLearnMore.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // lblDescription1
            // 
            resources.ApplyResources(this.lblDescription1, "lblDescription1");
            this.lblDescription1.Name = "lblDescription1";
            this.lblDescription1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlSigninEmail
            // 
            resources.ApplyResources(this.pnlSigninEmail, "pnlSigninEmail");
            this.pnlSigninEmail.Controls.Add(this.linkLabel1);
            this.pnlSigninEmail.Controls.Add(this.btnGetSubscription);
            this.pnlSigninEmail.Name = "pnlSigninEmail";
            this.pnlSigninEmail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnGetSubscription
            // 
            resources.ApplyResources(this.btnGetSubscription, "btnGetSubscription");
            this.btnGetSubscription.Name = "btnGetSubscription";
            this.btnGetSubscription.UseVisualStyleBackColor = true;
            this.btnGetSubscription.Click += new System.EventHandler(this.btnGetSubscription_Click);
            // 
            // pnlSignInGoogle
            // 
            resources.ApplyResources(this.pnlSignInGoogle, "pnlSignInGoogle");
            this.pnlSignInGoogle.Name = "pnlSignInGoogle";
            this.pnlSignInGoogle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlOr
            // 
            resources.ApplyResources(this.pnlOr, "pnlOr");
            this.pnlOr.Controls.Add(this.lblOr);
            this.pnlOr.Name = "pnlOr";
            this.pnlOr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // lblOr
            // 
            resources.ApplyResources(this.lblOr, "lblOr");
            this.lblOr.Name = "lblOr";
            this.lblOr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlPassword
            // 
            resources.ApplyResources(this.pnlPassword, "pnlPassword");
            this.pnlPassword.Controls.Add(this.btnSignin);
            this.pnlPassword.Name = "pnlPassword";
            this.pnlPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnSignin
            // 
            resources.ApplyResources(this.btnSignin, "btnSignin");
            this.btnSignin.Name = "btnSignin";
            this.btnSignin.UseVisualStyleBackColor = true;
            this.btnSignin.Click += new System.EventHandler(this.btnSignIn_Click);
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
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            // 
            // FrmActivationFailed_Login
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.tblMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmActivationFailed_Login";
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlDescription.ResumeLayout(false);
            this.pnlDescription.PerformLayout();
            this.pnlSigninEmail.ResumeLayout(false);
            this.pnlSigninEmail.PerformLayout();
            this.pnlOr.ResumeLayout(false);
            this.pnlPassword.ResumeLayout(false);
            this.pnlClose.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlDescription;
        private System.Windows.Forms.Label lblLearnMore;
        private System.Windows.Forms.Panel pnlSignInGoogle;
        private System.Windows.Forms.Panel pnlSigninEmail;
        private System.Windows.Forms.Button btnGetSubscription;
        private System.Windows.Forms.Panel pnlOr;
        private System.Windows.Forms.Label lblOr;
        private System.Windows.Forms.Panel pnlPassword;
        private System.Windows.Forms.Button btnSignin;
        private System.Windows.Forms.Panel pnlClose;
        private AutoMacro.UserCtrl.CloseButton closeButton1;
        private System.Windows.Forms.Label lblDescription1;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
