namespace AutoMacro.Forms
{
    partial class FrmCopyPasteBuilder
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
            this.gbxAction = new System.Windows.Forms.GroupBox();
            this.radCopy = new System.Windows.Forms.RadioButton();
            this.radCut = new System.Windows.Forms.RadioButton();
            this.gbxCopyFrom = new System.Windows.Forms.GroupBox();
            this.lblCopyWorkbook = new System.Windows.Forms.Label();
            this.cbxCopyWorkbook = new System.Windows.Forms.ComboBox();
            this.lblCopyWorksheet = new System.Windows.Forms.Label();
            this.cbxCopyWorksheet = new System.Windows.Forms.ComboBox();
            this.lblCopyRange = new System.Windows.Forms.Label();
            this.txtCopyRange = new System.Windows.Forms.TextBox();
            this.btnSelectCopyRange = new System.Windows.Forms.Button();
            this.gbxPasteTo = new System.Windows.Forms.GroupBox();
            this.lblPasteWorkbook = new System.Windows.Forms.Label();
            this.cbxPasteWorkbook = new System.Windows.Forms.ComboBox();
            this.lblPasteWorksheet = new System.Windows.Forms.Label();
            this.cbxPasteWorksheet = new System.Windows.Forms.ComboBox();
            this.lblPasteRange = new System.Windows.Forms.Label();
            this.txtPasteRange = new System.Windows.Forms.TextBox();
            this.btnSelectPasteRange = new System.Windows.Forms.Button();
            this.lblPasteMode = new System.Windows.Forms.Label();
            this.cbxPasteMode = new System.Windows.Forms.ComboBox();
            this.gbxPasteSpecial = new System.Windows.Forms.GroupBox();
            this.chkPasteSpecial = new System.Windows.Forms.CheckBox();
            this.chkSkipBlanks = new System.Windows.Forms.CheckBox();
            this.chkTranspose = new System.Windows.Forms.CheckBox();
            this.lblPasteSpecial = new System.Windows.Forms.Label();
            this.cbxPasteSpecial = new System.Windows.Forms.ComboBox();
            this.lblPasteOperation = new System.Windows.Forms.Label();
            this.cbxPasteOperation = new System.Windows.Forms.ComboBox();
            this.gbxCode = new System.Windows.Forms.GroupBox();
            this.txtCode = new AutoMacro.UserCtrl.CodeTextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnInsertAsMacro = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbxAction.SuspendLayout();
            this.gbxCopyFrom.SuspendLayout();
            this.gbxPasteTo.SuspendLayout();
            this.gbxPasteSpecial.SuspendLayout();
            this.gbxCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxAction
            // 
            this.gbxAction.Controls.Add(this.radCopy);
            this.gbxAction.Controls.Add(this.radCut);
            this.gbxAction.Location = new System.Drawing.Point(12, 12);
            this.gbxAction.Name = "gbxAction";
            this.gbxAction.Size = new System.Drawing.Size(536, 45);
            this.gbxAction.TabIndex = 0;
            this.gbxAction.TabStop = false;
            this.gbxAction.Text = "Action";
            // 
            // radCopy
            // 
            this.radCopy.AutoSize = true;
            this.radCopy.Checked = true;
            this.radCopy.Location = new System.Drawing.Point(15, 18);
            this.radCopy.Name = "radCopy";
            this.radCopy.Size = new System.Drawing.Size(49, 17);
            this.radCopy.TabIndex = 0;
            this.radCopy.TabStop = true;
            this.radCopy.Text = "Copy";
            this.radCopy.UseVisualStyleBackColor = true;
            this.radCopy.CheckedChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // radCut
            // 
            this.radCut.AutoSize = true;
            this.radCut.Location = new System.Drawing.Point(100, 18);
            this.radCut.Name = "radCut";
            this.radCut.Size = new System.Drawing.Size(41, 17);
            this.radCut.TabIndex = 1;
            this.radCut.Text = "Cut";
            this.radCut.UseVisualStyleBackColor = true;
            this.radCut.CheckedChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // gbxCopyFrom
            // 
            this.gbxCopyFrom.Controls.Add(this.lblCopyWorkbook);
            this.gbxCopyFrom.Controls.Add(this.cbxCopyWorkbook);
            this.gbxCopyFrom.Controls.Add(this.lblCopyWorksheet);
            this.gbxCopyFrom.Controls.Add(this.cbxCopyWorksheet);
            this.gbxCopyFrom.Controls.Add(this.lblCopyRange);
            this.gbxCopyFrom.Controls.Add(this.txtCopyRange);
            this.gbxCopyFrom.Controls.Add(this.btnSelectCopyRange);
            this.gbxCopyFrom.Location = new System.Drawing.Point(12, 63);
            this.gbxCopyFrom.Name = "gbxCopyFrom";
            this.gbxCopyFrom.Size = new System.Drawing.Size(265, 137);
            this.gbxCopyFrom.TabIndex = 1;
            this.gbxCopyFrom.TabStop = false;
            this.gbxCopyFrom.Text = "Copy from";
            // 
            // lblCopyWorkbook
            // 
            this.lblCopyWorkbook.AutoSize = true;
            this.lblCopyWorkbook.Location = new System.Drawing.Point(10, 25);
            this.lblCopyWorkbook.Name = "lblCopyWorkbook";
            this.lblCopyWorkbook.Size = new System.Drawing.Size(59, 13);
            this.lblCopyWorkbook.TabIndex = 0;
            this.lblCopyWorkbook.Text = "Workbook:";
            // 
            // cbxCopyWorkbook
            // 
            this.cbxCopyWorkbook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCopyWorkbook.Location = new System.Drawing.Point(80, 22);
            this.cbxCopyWorkbook.Name = "cbxCopyWorkbook";
            this.cbxCopyWorkbook.Size = new System.Drawing.Size(175, 21);
            this.cbxCopyWorkbook.TabIndex = 1;
            this.cbxCopyWorkbook.SelectedIndexChanged += new System.EventHandler(this.CbxCopyWorkbook_SelectedIndexChanged);
            // 
            // lblCopyWorksheet
            // 
            this.lblCopyWorksheet.AutoSize = true;
            this.lblCopyWorksheet.Location = new System.Drawing.Point(10, 52);
            this.lblCopyWorksheet.Name = "lblCopyWorksheet";
            this.lblCopyWorksheet.Size = new System.Drawing.Size(62, 13);
            this.lblCopyWorksheet.TabIndex = 2;
            this.lblCopyWorksheet.Text = "Worksheet:";
            // 
            // cbxCopyWorksheet
            // 
            this.cbxCopyWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCopyWorksheet.Location = new System.Drawing.Point(80, 49);
            this.cbxCopyWorksheet.Name = "cbxCopyWorksheet";
            this.cbxCopyWorksheet.Size = new System.Drawing.Size(175, 21);
            this.cbxCopyWorksheet.TabIndex = 3;
            this.cbxCopyWorksheet.SelectedIndexChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // lblCopyRange
            // 
            this.lblCopyRange.AutoSize = true;
            this.lblCopyRange.Location = new System.Drawing.Point(10, 79);
            this.lblCopyRange.Name = "lblCopyRange";
            this.lblCopyRange.Size = new System.Drawing.Size(42, 13);
            this.lblCopyRange.TabIndex = 4;
            this.lblCopyRange.Text = "Range:";
            // 
            // txtCopyRange
            // 
            this.txtCopyRange.Location = new System.Drawing.Point(80, 76);
            this.txtCopyRange.Name = "txtCopyRange";
            this.txtCopyRange.Size = new System.Drawing.Size(140, 20);
            this.txtCopyRange.TabIndex = 5;
            this.txtCopyRange.TextChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // btnSelectCopyRange
            // 
            this.btnSelectCopyRange.Location = new System.Drawing.Point(225, 75);
            this.btnSelectCopyRange.Name = "btnSelectCopyRange";
            this.btnSelectCopyRange.Size = new System.Drawing.Size(30, 22);
            this.btnSelectCopyRange.TabIndex = 6;
            this.btnSelectCopyRange.Text = "...";
            this.btnSelectCopyRange.UseVisualStyleBackColor = true;
            this.btnSelectCopyRange.Click += new System.EventHandler(this.BtnSelectCopyRange_Click);
            // 
            // gbxPasteTo
            // 
            this.gbxPasteTo.Controls.Add(this.lblPasteWorkbook);
            this.gbxPasteTo.Controls.Add(this.cbxPasteWorkbook);
            this.gbxPasteTo.Controls.Add(this.lblPasteWorksheet);
            this.gbxPasteTo.Controls.Add(this.cbxPasteWorksheet);
            this.gbxPasteTo.Controls.Add(this.lblPasteRange);
            this.gbxPasteTo.Controls.Add(this.txtPasteRange);
            this.gbxPasteTo.Controls.Add(this.btnSelectPasteRange);
            this.gbxPasteTo.Controls.Add(this.lblPasteMode);
            this.gbxPasteTo.Controls.Add(this.cbxPasteMode);
            this.gbxPasteTo.Location = new System.Drawing.Point(283, 63);
            this.gbxPasteTo.Name = "gbxPasteTo";
            this.gbxPasteTo.Size = new System.Drawing.Size(265, 137);
            this.gbxPasteTo.TabIndex = 2;
            this.gbxPasteTo.TabStop = false;
            this.gbxPasteTo.Text = "Paste to";
            // 
            // lblPasteWorkbook
            // 
            this.lblPasteWorkbook.AutoSize = true;
            this.lblPasteWorkbook.Location = new System.Drawing.Point(10, 25);
            this.lblPasteWorkbook.Name = "lblPasteWorkbook";
            this.lblPasteWorkbook.Size = new System.Drawing.Size(59, 13);
            this.lblPasteWorkbook.TabIndex = 0;
            this.lblPasteWorkbook.Text = "Workbook:";
            // 
            // cbxPasteWorkbook
            // 
            this.cbxPasteWorkbook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPasteWorkbook.Location = new System.Drawing.Point(80, 22);
            this.cbxPasteWorkbook.Name = "cbxPasteWorkbook";
            this.cbxPasteWorkbook.Size = new System.Drawing.Size(175, 21);
            this.cbxPasteWorkbook.TabIndex = 1;
            this.cbxPasteWorkbook.SelectedIndexChanged += new System.EventHandler(this.CbxPasteWorkbook_SelectedIndexChanged);
            // 
            // lblPasteWorksheet
            // 
            this.lblPasteWorksheet.AutoSize = true;
            this.lblPasteWorksheet.Location = new System.Drawing.Point(10, 52);
            this.lblPasteWorksheet.Name = "lblPasteWorksheet";
            this.lblPasteWorksheet.Size = new System.Drawing.Size(62, 13);
            this.lblPasteWorksheet.TabIndex = 2;
            this.lblPasteWorksheet.Text = "Worksheet:";
            // 
            // cbxPasteWorksheet
            // 
            this.cbxPasteWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPasteWorksheet.Location = new System.Drawing.Point(80, 49);
            this.cbxPasteWorksheet.Name = "cbxPasteWorksheet";
            this.cbxPasteWorksheet.Size = new System.Drawing.Size(175, 21);
            this.cbxPasteWorksheet.TabIndex = 3;
            this.cbxPasteWorksheet.SelectedIndexChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // lblPasteRange
            // 
            this.lblPasteRange.AutoSize = true;
            this.lblPasteRange.Location = new System.Drawing.Point(10, 79);
            this.lblPasteRange.Name = "lblPasteRange";
            this.lblPasteRange.Size = new System.Drawing.Size(42, 13);
            this.lblPasteRange.TabIndex = 4;
            this.lblPasteRange.Text = "Range:";
            // 
            // txtPasteRange
            // 
            this.txtPasteRange.Location = new System.Drawing.Point(80, 76);
            this.txtPasteRange.Name = "txtPasteRange";
            this.txtPasteRange.Size = new System.Drawing.Size(140, 20);
            this.txtPasteRange.TabIndex = 5;
            this.txtPasteRange.TextChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // btnSelectPasteRange
            // 
            this.btnSelectPasteRange.Location = new System.Drawing.Point(225, 75);
            this.btnSelectPasteRange.Name = "btnSelectPasteRange";
            this.btnSelectPasteRange.Size = new System.Drawing.Size(30, 22);
            this.btnSelectPasteRange.TabIndex = 6;
            this.btnSelectPasteRange.Text = "...";
            this.btnSelectPasteRange.UseVisualStyleBackColor = true;
            this.btnSelectPasteRange.Click += new System.EventHandler(this.BtnSelectPasteRange_Click);
            // 
            // lblPasteMode
            // 
            this.lblPasteMode.AutoSize = true;
            this.lblPasteMode.Location = new System.Drawing.Point(10, 106);
            this.lblPasteMode.Name = "lblPasteMode";
            this.lblPasteMode.Size = new System.Drawing.Size(50, 13);
            this.lblPasteMode.TabIndex = 7;
            this.lblPasteMode.Text = "Paste at:";
            // 
            // cbxPasteMode
            // 
            this.cbxPasteMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPasteMode.Items.AddRange(new object[] {
            "Range",
            "Next empty row"});
            this.cbxPasteMode.Location = new System.Drawing.Point(80, 103);
            this.cbxPasteMode.Name = "cbxPasteMode";
            this.cbxPasteMode.Size = new System.Drawing.Size(175, 21);
            this.cbxPasteMode.TabIndex = 8;
            this.cbxPasteMode.SelectedIndexChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // gbxPasteSpecial
            // 
            this.gbxPasteSpecial.Controls.Add(this.chkPasteSpecial);
            this.gbxPasteSpecial.Controls.Add(this.chkSkipBlanks);
            this.gbxPasteSpecial.Controls.Add(this.chkTranspose);
            this.gbxPasteSpecial.Controls.Add(this.lblPasteSpecial);
            this.gbxPasteSpecial.Controls.Add(this.cbxPasteSpecial);
            this.gbxPasteSpecial.Controls.Add(this.lblPasteOperation);
            this.gbxPasteSpecial.Controls.Add(this.cbxPasteOperation);
            this.gbxPasteSpecial.Location = new System.Drawing.Point(12, 206);
            this.gbxPasteSpecial.Name = "gbxPasteSpecial";
            this.gbxPasteSpecial.Size = new System.Drawing.Size(536, 80);
            this.gbxPasteSpecial.TabIndex = 3;
            this.gbxPasteSpecial.TabStop = false;
            this.gbxPasteSpecial.Text = "Paste Special";
            // 
            // chkPasteSpecial
            // 
            this.chkPasteSpecial.AutoSize = true;
            this.chkPasteSpecial.Location = new System.Drawing.Point(10, 20);
            this.chkPasteSpecial.Name = "chkPasteSpecial";
            this.chkPasteSpecial.Size = new System.Drawing.Size(113, 17);
            this.chkPasteSpecial.TabIndex = 0;
            this.chkPasteSpecial.Text = "Use Paste Special";
            this.chkPasteSpecial.UseVisualStyleBackColor = true;
            this.chkPasteSpecial.CheckedChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // chkSkipBlanks
            // 
            this.chkSkipBlanks.AutoSize = true;
            this.chkSkipBlanks.Location = new System.Drawing.Point(160, 20);
            this.chkSkipBlanks.Name = "chkSkipBlanks";
            this.chkSkipBlanks.Size = new System.Drawing.Size(81, 17);
            this.chkSkipBlanks.TabIndex = 1;
            this.chkSkipBlanks.Text = "Skip blanks";
            this.chkSkipBlanks.UseVisualStyleBackColor = true;
            this.chkSkipBlanks.CheckedChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // chkTranspose
            // 
            this.chkTranspose.AutoSize = true;
            this.chkTranspose.Location = new System.Drawing.Point(280, 20);
            this.chkTranspose.Name = "chkTranspose";
            this.chkTranspose.Size = new System.Drawing.Size(76, 17);
            this.chkTranspose.TabIndex = 2;
            this.chkTranspose.Text = "Transpose";
            this.chkTranspose.UseVisualStyleBackColor = true;
            this.chkTranspose.CheckedChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // lblPasteSpecial
            // 
            this.lblPasteSpecial.AutoSize = true;
            this.lblPasteSpecial.Location = new System.Drawing.Point(10, 50);
            this.lblPasteSpecial.Name = "lblPasteSpecial";
            this.lblPasteSpecial.Size = new System.Drawing.Size(37, 13);
            this.lblPasteSpecial.TabIndex = 3;
            this.lblPasteSpecial.Text = "Paste:";
            // 
            // cbxPasteSpecial
            // 
            this.cbxPasteSpecial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPasteSpecial.Items.AddRange(new object[] {
            "xlPasteAll",
            "xlPasteValues",
            "xlPasteFormats",
            "xlPasteFormulas",
            "xlPasteComments",
            "xlPasteValidation",
            "xlPasteAllExceptBorders",
            "xlPasteColumnWidths",
            "xlPasteFormulasAndNumberFormats",
            "xlPasteValuesAndNumberFormats"});
            this.cbxPasteSpecial.Location = new System.Drawing.Point(60, 47);
            this.cbxPasteSpecial.Name = "cbxPasteSpecial";
            this.cbxPasteSpecial.Size = new System.Drawing.Size(200, 21);
            this.cbxPasteSpecial.TabIndex = 4;
            this.cbxPasteSpecial.SelectedIndexChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // lblPasteOperation
            // 
            this.lblPasteOperation.AutoSize = true;
            this.lblPasteOperation.Location = new System.Drawing.Point(275, 50);
            this.lblPasteOperation.Name = "lblPasteOperation";
            this.lblPasteOperation.Size = new System.Drawing.Size(56, 13);
            this.lblPasteOperation.TabIndex = 5;
            this.lblPasteOperation.Text = "Operation:";
            // 
            // cbxPasteOperation
            // 
            this.cbxPasteOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPasteOperation.Items.AddRange(new object[] {
            "xlPasteSpecialOperationNone",
            "xlPasteSpecialOperationAdd",
            "xlPasteSpecialOperationSubtract",
            "xlPasteSpecialOperationMultiply",
            "xlPasteSpecialOperationDivide"});
            this.cbxPasteOperation.Location = new System.Drawing.Point(340, 47);
            this.cbxPasteOperation.Name = "cbxPasteOperation";
            this.cbxPasteOperation.Size = new System.Drawing.Size(185, 21);
            this.cbxPasteOperation.TabIndex = 6;
            this.cbxPasteOperation.SelectedIndexChanged += new System.EventHandler(this.Ctrl_Changed);
            // 
            // gbxCode
            // 
            this.gbxCode.Controls.Add(this.txtCode);
            this.gbxCode.Location = new System.Drawing.Point(12, 292);
            this.gbxCode.Name = "gbxCode";
            this.gbxCode.Padding = new System.Windows.Forms.Padding(6);
            this.gbxCode.Size = new System.Drawing.Size(536, 200);
            this.gbxCode.TabIndex = 4;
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
            this.btnInsert.Location = new System.Drawing.Point(261, 500);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 25);
            this.btnInsert.TabIndex = 5;
            this.btnInsert.Text = "Insert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // btnInsertAsMacro
            // 
            this.btnInsertAsMacro.Location = new System.Drawing.Point(342, 500);
            this.btnInsertAsMacro.Name = "btnInsertAsMacro";
            this.btnInsertAsMacro.Size = new System.Drawing.Size(120, 25);
            this.btnInsertAsMacro.TabIndex = 6;
            this.btnInsertAsMacro.Text = "Insert as Macro";
            this.btnInsertAsMacro.UseVisualStyleBackColor = true;
            this.btnInsertAsMacro.Click += new System.EventHandler(this.BtnInsertAsMacro_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(473, 500);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmCopyPasteBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(560, 537);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInsertAsMacro);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.gbxCode);
            this.Controls.Add(this.gbxPasteSpecial);
            this.Controls.Add(this.gbxPasteTo);
            this.Controls.Add(this.gbxCopyFrom);
            this.Controls.Add(this.gbxAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyPasteBuilder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Copy and Paste Builder";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCopyPasteBuilder_FormClosing);
            this.gbxAction.ResumeLayout(false);
            this.gbxAction.PerformLayout();
            this.gbxCopyFrom.ResumeLayout(false);
            this.gbxCopyFrom.PerformLayout();
            this.gbxPasteTo.ResumeLayout(false);
            this.gbxPasteTo.PerformLayout();
            this.gbxPasteSpecial.ResumeLayout(false);
            this.gbxPasteSpecial.PerformLayout();
            this.gbxCode.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbxAction;
        private System.Windows.Forms.RadioButton radCopy;
        private System.Windows.Forms.RadioButton radCut;
        private System.Windows.Forms.GroupBox gbxCopyFrom;
        private System.Windows.Forms.Label lblCopyWorkbook;
        private System.Windows.Forms.ComboBox cbxCopyWorkbook;
        private System.Windows.Forms.Label lblCopyWorksheet;
        private System.Windows.Forms.ComboBox cbxCopyWorksheet;
        private System.Windows.Forms.Label lblCopyRange;
        private System.Windows.Forms.TextBox txtCopyRange;
        private System.Windows.Forms.Button btnSelectCopyRange;
        private System.Windows.Forms.GroupBox gbxPasteTo;
        private System.Windows.Forms.Label lblPasteWorkbook;
        private System.Windows.Forms.ComboBox cbxPasteWorkbook;
        private System.Windows.Forms.Label lblPasteWorksheet;
        private System.Windows.Forms.ComboBox cbxPasteWorksheet;
        private System.Windows.Forms.Label lblPasteRange;
        private System.Windows.Forms.TextBox txtPasteRange;
        private System.Windows.Forms.Button btnSelectPasteRange;
        private System.Windows.Forms.Label lblPasteMode;
        private System.Windows.Forms.ComboBox cbxPasteMode;
        private System.Windows.Forms.GroupBox gbxPasteSpecial;
        private System.Windows.Forms.CheckBox chkPasteSpecial;
        private System.Windows.Forms.CheckBox chkSkipBlanks;
        private System.Windows.Forms.CheckBox chkTranspose;
        private System.Windows.Forms.Label lblPasteSpecial;
        private System.Windows.Forms.ComboBox cbxPasteSpecial;
        private System.Windows.Forms.Label lblPasteOperation;
        private System.Windows.Forms.ComboBox cbxPasteOperation;
        private System.Windows.Forms.GroupBox gbxCode;
        private AutoMacro.UserCtrl.CodeTextBox txtCode;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnInsertAsMacro;
        private System.Windows.Forms.Button btnClose;
    }
}
