namespace AutoMacro.UserCtrl
{
    partial class LoopAction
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblAction = new System.Windows.Forms.Label();
            this.cbxAction = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.txtValue2 = new System.Windows.Forms.TextBox();
            this.lblRow = new System.Windows.Forms.Label();
            this.nudRow = new System.Windows.Forms.NumericUpDown();
            this.lblCol = new System.Windows.Forms.Label();
            this.nudCol = new System.Windows.Forms.NumericUpDown();
            this.btnColor = new System.Windows.Forms.Button();
            this.cbxBeforeAfter = new System.Windows.Forms.ComboBox();
            this.cbxByWhat = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCol)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAction
            // 
            this.lblAction.Location = new System.Drawing.Point(0, 6);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(62, 17);
            this.lblAction.TabIndex = 0;
            this.lblAction.Text = "Action 1";
            // 
            // cbxAction
            // 
            this.cbxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAction.DropDownWidth = 200;
            this.cbxAction.FormattingEnabled = true;
            this.cbxAction.Location = new System.Drawing.Point(64, 3);
            this.cbxAction.Name = "cbxAction";
            this.cbxAction.Size = new System.Drawing.Size(158, 21);
            this.cbxAction.TabIndex = 1;
            this.cbxAction.SelectedIndexChanged += new System.EventHandler(this.CbxAction_SelectedIndexChanged);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(228, 6);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(62, 17);
            this.lblValue.TabIndex = 2;
            this.lblValue.Text = "Value";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(292, 3);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(160, 20);
            this.txtValue.TabIndex = 3;
            this.txtValue.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblValue2
            // 
            this.lblValue2.Location = new System.Drawing.Point(334, 6);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(20, 17);
            this.lblValue2.TabIndex = 4;
            this.lblValue2.Text = "by";
            // 
            // txtValue2
            // 
            this.txtValue2.Location = new System.Drawing.Point(356, 3);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Size = new System.Drawing.Size(96, 20);
            this.txtValue2.TabIndex = 5;
            this.txtValue2.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblRow
            // 
            this.lblRow.Location = new System.Drawing.Point(322, 6);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(30, 17);
            this.lblRow.TabIndex = 6;
            this.lblRow.Text = "Row";
            // 
            // nudRow
            // 
            this.nudRow.Location = new System.Drawing.Point(352, 3);
            this.nudRow.Maximum = new decimal(new int[] { 1048575, 0, 0, 0 });
            this.nudRow.Minimum = new decimal(new int[] { 1048575, 0, 0, -2147483648 });
            this.nudRow.Name = "nudRow";
            this.nudRow.Size = new System.Drawing.Size(44, 20);
            this.nudRow.TabIndex = 7;
            this.nudRow.ValueChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblCol
            // 
            this.lblCol.Location = new System.Drawing.Point(398, 6);
            this.lblCol.Name = "lblCol";
            this.lblCol.Size = new System.Drawing.Size(26, 17);
            this.lblCol.TabIndex = 8;
            this.lblCol.Text = "Col";
            // 
            // nudCol
            // 
            this.nudCol.Location = new System.Drawing.Point(408, 3);
            this.nudCol.Maximum = new decimal(new int[] { 16383, 0, 0, 0 });
            this.nudCol.Minimum = new decimal(new int[] { 16383, 0, 0, -2147483648 });
            this.nudCol.Name = "nudCol";
            this.nudCol.Size = new System.Drawing.Size(44, 20);
            this.nudCol.TabIndex = 9;
            this.nudCol.ValueChanged += new System.EventHandler(this.Input_Changed);
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.Yellow;
            this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColor.Location = new System.Drawing.Point(292, 3);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(60, 21);
            this.btnColor.TabIndex = 10;
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this.BtnColor_Click);
            // 
            // cbxBeforeAfter
            // 
            this.cbxBeforeAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBeforeAfter.FormattingEnabled = true;
            this.cbxBeforeAfter.Items.AddRange(new object[] { "Before", "After" });
            this.cbxBeforeAfter.Location = new System.Drawing.Point(228, 3);
            this.cbxBeforeAfter.Name = "cbxBeforeAfter";
            this.cbxBeforeAfter.Size = new System.Drawing.Size(62, 21);
            this.cbxBeforeAfter.TabIndex = 11;
            this.cbxBeforeAfter.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // cbxByWhat
            // 
            this.cbxByWhat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxByWhat.FormattingEnabled = true;
            this.cbxByWhat.Items.AddRange(new object[] { "Sheet name", "Position" });
            this.cbxByWhat.Location = new System.Drawing.Point(294, 3);
            this.cbxByWhat.Name = "cbxByWhat";
            this.cbxByWhat.Size = new System.Drawing.Size(80, 21);
            this.cbxByWhat.TabIndex = 12;
            this.cbxByWhat.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // LoopAction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.cbxAction);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblValue2);
            this.Controls.Add(this.txtValue2);
            this.Controls.Add(this.lblRow);
            this.Controls.Add(this.nudRow);
            this.Controls.Add(this.lblCol);
            this.Controls.Add(this.nudCol);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.cbxBeforeAfter);
            this.Controls.Add(this.cbxByWhat);
            this.Name = "LoopAction";
            this.Size = new System.Drawing.Size(456, 28);
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.ComboBox cbxAction;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblValue2;
        private System.Windows.Forms.TextBox txtValue2;
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.NumericUpDown nudRow;
        private System.Windows.Forms.Label lblCol;
        private System.Windows.Forms.NumericUpDown nudCol;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.ComboBox cbxBeforeAfter;
        private System.Windows.Forms.ComboBox cbxByWhat;
    }
}
