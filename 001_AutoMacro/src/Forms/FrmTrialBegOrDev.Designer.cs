namespace AutoMacro.Forms
{
    partial class FrmTrialBegOrDev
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.rdoBeginner = new System.Windows.Forms.RadioButton();
            this.lblBeginner = new System.Windows.Forms.Label();
            this.rdoDeveloper = new System.Windows.Forms.RadioButton();
            this.lblDeveloper = new System.Windows.Forms.Label();
            this.btnStartTrial = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(15, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(370, 28);
            this.lblTitle.Text = "Which edition would you like to try?";
            // 
            // rdoBeginner
            // 
            this.rdoBeginner.AutoSize = true;
            this.rdoBeginner.Checked = true;
            this.rdoBeginner.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoBeginner.Location = new System.Drawing.Point(20, 50);
            this.rdoBeginner.Name = "rdoBeginner";
            this.rdoBeginner.TabIndex = 0;
            this.rdoBeginner.TabStop = true;
            this.rdoBeginner.Text = "Beginner";
            this.rdoBeginner.UseVisualStyleBackColor = true;
            // 
            // lblBeginner
            // 
            this.lblBeginner.Location = new System.Drawing.Point(38, 74);
            this.lblBeginner.Name = "lblBeginner";
            this.lblBeginner.Size = new System.Drawing.Size(347, 34);
            this.lblBeginner.Text = "The code library and builders for learning VBA.";
            // 
            // rdoDeveloper
            // 
            this.rdoDeveloper.AutoSize = true;
            this.rdoDeveloper.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.rdoDeveloper.Location = new System.Drawing.Point(20, 112);
            this.rdoDeveloper.Name = "rdoDeveloper";
            this.rdoDeveloper.TabIndex = 1;
            this.rdoDeveloper.Text = "Developer";
            this.rdoDeveloper.UseVisualStyleBackColor = true;
            // 
            // lblDeveloper
            // 
            this.lblDeveloper.Location = new System.Drawing.Point(38, 136);
            this.lblDeveloper.Name = "lblDeveloper";
            this.lblDeveloper.Size = new System.Drawing.Size(347, 34);
            this.lblDeveloper.Text = "Everything in Beginner plus the developer tools, custom code and clipboard history.";
            // 
            // btnStartTrial
            // 
            this.btnStartTrial.Location = new System.Drawing.Point(190, 182);
            this.btnStartTrial.Name = "btnStartTrial";
            this.btnStartTrial.Size = new System.Drawing.Size(95, 28);
            this.btnStartTrial.TabIndex = 2;
            this.btnStartTrial.Text = "Start Trial";
            this.btnStartTrial.UseVisualStyleBackColor = true;
            this.btnStartTrial.Click += new System.EventHandler(this.BtnStartTrial_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(295, 182);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmTrialBegOrDev
            // 
            this.AcceptButton = this.btnStartTrial;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 225);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rdoBeginner);
            this.Controls.Add(this.lblBeginner);
            this.Controls.Add(this.rdoDeveloper);
            this.Controls.Add(this.lblDeveloper);
            this.Controls.Add(this.btnStartTrial);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTrialBegOrDev";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Start Trial - AutoMacro";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.RadioButton rdoBeginner;
        private System.Windows.Forms.Label lblBeginner;
        private System.Windows.Forms.RadioButton rdoDeveloper;
        private System.Windows.Forms.Label lblDeveloper;
        private System.Windows.Forms.Button btnStartTrial;
        private System.Windows.Forms.Button btnCancel;
    }
}
