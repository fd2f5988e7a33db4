namespace AutoMacro.Forms
{
    partial class FrmFileProcessWizard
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
            this.gbxFolder = new System.Windows.Forms.GroupBox();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.gbxFiles = new System.Windows.Forms.GroupBox();
            this.lblPattern = new System.Windows.Forms.Label();
            this.txtPattern = new System.Windows.Forms.TextBox();
            this.lblPatternHint = new System.Windows.Forms.Label();
            this.chkSaveChanges = new System.Windows.Forms.CheckBox();
            this.gbxMacro = new System.Windows.Forms.GroupBox();
            this.lblMacroName = new System.Windows.Forms.Label();
            this.txtMacroName = new System.Windows.Forms.TextBox();
            this.gbxCode = new System.Windows.Forms.GroupBox();
            this.txtCode = new AutoMacro.UserCtrl.CodeTextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnInsertAsMacro = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbxFolder.SuspendLayout();
            this.gbxFiles.SuspendLayout();
            this.gbxMacro.SuspendLayout();
            this.gbxCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxFolder
            // 
            this.gbxFolder.Controls.Add(this.txtFolder);
            this.gbxFolder.Controls.Add(this.btnBrowse);
            this.gbxFolder.Location = new System.Drawing.Point(12, 12);
            this.gbxFolder.Name = "gbxFolder";
            this.gbxFolder.Size = new System.Drawing.Size(496, 55);
            this.gbxFolder.TabIndex = 0;
            this.gbxFolder.TabStop = false;
            this.gbxFolder.Text = "1. Folder";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(10, 22);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(440, 20);
            this.txtFolder.TabIndex = 0;
            this.txtFolder.TextChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(456, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 22);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // gbxFiles
            // 
            this.gbxFiles.Controls.Add(this.lblPattern);
            this.gbxFiles.Controls.Add(this.txtPattern);
            this.gbxFiles.Controls.Add(this.lblPatternHint);
            this.gbxFiles.Controls.Add(this.chkSaveChanges);
            this.gbxFiles.Location = new System.Drawing.Point(12, 73);
            this.gbxFiles.Name = "gbxFiles";
            this.gbxFiles.Size = new System.Drawing.Size(496, 75);
            this.gbxFiles.TabIndex = 1;
            this.gbxFiles.TabStop = false;
            this.gbxFiles.Text = "2. Files";
            // 
            // lblPattern
            // 
            this.lblPattern.AutoSize = true;
            this.lblPattern.Location = new System.Drawing.Point(10, 25);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(95, 13);
            this.lblPattern.TabIndex = 0;
            this.lblPattern.Text = "File name pattern:";
            // 
            // txtPattern
            // 
            this.txtPattern.Location = new System.Drawing.Point(120, 22);
            this.txtPattern.Name = "txtPattern";
            this.txtPattern.Size = new System.Drawing.Size(150, 20);
            this.txtPattern.TabIndex = 1;
            this.txtPattern.Text = "*.xlsx";
            this.txtPattern.TextChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // lblPatternHint
            // 
            this.lblPatternHint.AutoSize = true;
            this.lblPatternHint.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblPatternHint.Location = new System.Drawing.Point(280, 25);
            this.lblPatternHint.Name = "lblPatternHint";
            this.lblPatternHint.Size = new System.Drawing.Size(130, 13);
            this.lblPatternHint.TabIndex = 2;
            this.lblPatternHint.Text = "e.g. *.xlsx, Sales*.xls*";
            // 
            // chkSaveChanges
            // 
            this.chkSaveChanges.AutoSize = true;
            this.chkSaveChanges.Checked = true;
            this.chkSaveChanges.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveChanges.Location = new System.Drawing.Point(10, 50);
            this.chkSaveChanges.Name = "chkSaveChanges";
            this.chkSaveChanges.Size = new System.Drawing.Size(200, 17);
            this.chkSaveChanges.TabIndex = 3;
            this.chkSaveChanges.Text = "Save each workbook when closing it";
            this.chkSaveChanges.UseVisualStyleBackColor = true;
            this.chkSaveChanges.CheckedChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // gbxMacro
            // 
            this.gbxMacro.Controls.Add(this.lblMacroName);
            this.gbxMacro.Controls.Add(this.txtMacroName);
            this.gbxMacro.Location = new System.Drawing.Point(12, 154);
            this.gbxMacro.Name = "gbxMacro";
            this.gbxMacro.Size = new System.Drawing.Size(496, 52);
            this.gbxMacro.TabIndex = 2;
            this.gbxMacro.TabStop = false;
            this.gbxMacro.Text = "3. Macro";
            // 
            // lblMacroName
            // 
            this.lblMacroName.AutoSize = true;
            this.lblMacroName.Location = new System.Drawing.Point(10, 23);
            this.lblMacroName.Name = "lblMacroName";
            this.lblMacroName.Size = new System.Drawing.Size(72, 13);
            this.lblMacroName.TabIndex = 0;
            this.lblMacroName.Text = "Macro name:";
            // 
            // txtMacroName
            // 
            this.txtMacroName.Location = new System.Drawing.Point(120, 20);
            this.txtMacroName.Name = "txtMacroName";
            this.txtMacroName.Size = new System.Drawing.Size(200, 20);
            this.txtMacroName.TabIndex = 1;
            this.txtMacroName.Text = "ProcessFiles";
            this.txtMacroName.TextChanged += new System.EventHandler(this.TxtMacroName_TextChanged);
            // 
            // gbxCode
            // 
            this.gbxCode.Controls.Add(this.txtCode);
            this.gbxCode.Location = new System.Drawing.Point(12, 212);
            this.gbxCode.Name = "gbxCode";
            this.gbxCode.Padding = new System.Windows.Forms.Padding(6);
            this.gbxCode.Size = new System.Drawing.Size(496, 230);
            this.gbxCode.TabIndex = 3;
            this.gbxCode.TabStop = false;
            this.gbxCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCode.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.TabIndex = 0;
            this.txtCode.WordWrap = false;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(221, 450);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 25);
            this.btnInsert.TabIndex = 4;
            this.btnInsert.Text = "Insert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // btnInsertAsMacro
            // 
            this.btnInsertAsMacro.Location = new System.Drawing.Point(302, 450);
            this.btnInsertAsMacro.Name = "btnInsertAsMacro";
            this.btnInsertAsMacro.Size = new System.Drawing.Size(120, 25);
            this.btnInsertAsMacro.TabIndex = 5;
            this.btnInsertAsMacro.Text = "Insert as Macro";
            this.btnInsertAsMacro.UseVisualStyleBackColor = true;
            this.btnInsertAsMacro.Click += new System.EventHandler(this.BtnInsertAsMacro_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(433, 450);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmFileProcessWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 487);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInsertAsMacro);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.gbxCode);
            this.Controls.Add(this.gbxMacro);
            this.Controls.Add(this.gbxFiles);
            this.Controls.Add(this.gbxFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFileProcessWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Processing Wizard";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFileProcessWizard_FormClosing);
            this.gbxFolder.ResumeLayout(false);
            this.gbxFolder.PerformLayout();
            this.gbxFiles.ResumeLayout(false);
            this.gbxFiles.PerformLayout();
            this.gbxMacro.ResumeLayout(false);
            this.gbxMacro.PerformLayout();
            this.gbxCode.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbxFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.GroupBox gbxFiles;
        private System.Windows.Forms.Label lblPattern;
        private System.Windows.Forms.TextBox txtPattern;
        private System.Windows.Forms.Label lblPatternHint;
        private System.Windows.Forms.CheckBox chkSaveChanges;
        private System.Windows.Forms.GroupBox gbxMacro;
        private System.Windows.Forms.Label lblMacroName;
        private System.Windows.Forms.TextBox txtMacroName;
        private System.Windows.Forms.GroupBox gbxCode;
        private AutoMacro.UserCtrl.CodeTextBox txtCode;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnInsertAsMacro;
        private System.Windows.Forms.Button btnClose;
    }
}
