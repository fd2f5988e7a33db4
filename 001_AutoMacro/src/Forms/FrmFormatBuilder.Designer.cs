namespace AutoMacro.Forms
{
  partial class FrmFormatBuilder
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFormatBuilder));
            this.label1 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.cbxNamedFormats = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radCustomFormats = new System.Windows.Forms.RadioButton();
            this.cbxCustomFormats = new System.Windows.Forms.ComboBox();
            this.radNamedFormats = new System.Windows.Forms.RadioButton();
            this.lblFmtValue = new System.Windows.Forms.Label();
            this.lblFormattedValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGeneratedCode = new AutoMacro.UserCtrl.CodeTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.lblExpValue = new System.Windows.Forms.Label();
            this.txtExampleValue = new System.Windows.Forms.TextBox();
            this.tblFormattedValue = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.tblFormattedValue.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.TextChanged += new System.EventHandler(this.TxtValue_TextChanged);
            // 
            // cbxNamedFormats
            // 
            this.cbxNamedFormats.FormattingEnabled = true;
            resources.ApplyResources(this.cbxNamedFormats, "cbxNamedFormats");
            this.cbxNamedFormats.Name = "cbxNamedFormats";
            this.cbxNamedFormats.SelectedValueChanged += new System.EventHandler(this.CbxFormats_SelectedValueChanged);
            this.cbxNamedFormats.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxNamedFormats_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radCustomFormats);
            this.groupBox1.Controls.Add(this.cbxCustomFormats);
            this.groupBox1.Controls.Add(this.radNamedFormats);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbxNamedFormats);
            this.groupBox1.Controls.Add(this.txtValue);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radCustomFormats
            // 
            resources.ApplyResources(this.radCustomFormats, "radCustomFormats");
            this.radCustomFormats.Name = "radCustomFormats";
            this.radCustomFormats.TabStop = true;
            this.radCustomFormats.UseVisualStyleBackColor = true;
            this.radCustomFormats.Click += new System.EventHandler(this.RadFormats_Click);
            // 
            // cbxCustomFormats
            // 
            this.cbxCustomFormats.FormattingEnabled = true;
            resources.ApplyResources(this.cbxCustomFormats, "cbxCustomFormats");
            this.cbxCustomFormats.Name = "cbxCustomFormats";
            this.cbxCustomFormats.SelectedValueChanged += new System.EventHandler(this.CbxFormats_SelectedValueChanged);
            this.cbxCustomFormats.TextChanged += new System.EventHandler(this.CbxCustomFormats_TextChanged);
            // 
            // radNamedFormats
            // 
            resources.ApplyResources(this.radNamedFormats, "radNamedFormats");
            this.radNamedFormats.Name = "radNamedFormats";
            this.radNamedFormats.TabStop = true;
            this.radNamedFormats.UseVisualStyleBackColor = true;
            this.radNamedFormats.Click += new System.EventHandler(this.RadFormats_Click);
            // 
            // lblFmtValue
            // 
            resources.ApplyResources(this.lblFmtValue, "lblFmtValue");
            this.lblFmtValue.Name = "lblFmtValue";
            // 
            // lblFormattedValue
            // 
            resources.ApplyResources(this.lblFormattedValue, "lblFormattedValue");
            this.lblFormattedValue.Name = "lblFormattedValue";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtGeneratedCode
            // 
            this.txtGeneratedCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtGeneratedCode, "txtGeneratedCode");
            this.txtGeneratedCode.Name = "txtGeneratedCode";
            this.txtGeneratedCode.ReadOnly = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // lblExpValue
            // 
            resources.ApplyResources(this.lblExpValue, "lblExpValue");
            this.lblExpValue.Name = "lblExpValue";
            // 
            // txtExampleValue
            // 
            resources.ApplyResources(this.txtExampleValue, "txtExampleValue");
            this.txtExampleValue.Name = "txtExampleValue";
            this.txtExampleValue.TextChanged += new System.EventHandler(this.TxtExampleValue_TextChanged);
            // 
            // tblFormattedValue
            // 
            resources.ApplyResources(this.tblFormattedValue, "tblFormattedValue");
            this.tblFormattedValue.Controls.Add(this.panel1, 0, 0);
            this.tblFormattedValue.Controls.Add(this.panel2, 0, 1);
            this.tblFormattedValue.Controls.Add(this.panel3, 1, 0);
            this.tblFormattedValue.Controls.Add(this.panel4, 1, 1);
            this.tblFormattedValue.Name = "tblFormattedValue";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblExpValue);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblFmtValue);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtExampleValue);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblFormattedValue);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // FrmFormatBuilder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.tblFormattedValue);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.txtGeneratedCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFormatBuilder";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmFormatBuilder_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFormatBuilder_FormClosing);
            this.Load += new System.EventHandler(this.FrmFormatBuilder_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tblFormattedValue.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtValue;
    private System.Windows.Forms.ComboBox cbxNamedFormats;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label lblFmtValue;
    private System.Windows.Forms.Label lblFormattedValue;
    private System.Windows.Forms.Label label4;
    private AutoMacro.UserCtrl.CodeTextBox txtGeneratedCode;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Button btnCopy;
    private System.Windows.Forms.Button btnInsert;
    private System.Windows.Forms.RadioButton radNamedFormats;
    private System.Windows.Forms.RadioButton radCustomFormats;
    private System.Windows.Forms.ComboBox cbxCustomFormats;
    private System.Windows.Forms.Label lblExpValue;
    private System.Windows.Forms.TextBox txtExampleValue;
    private System.Windows.Forms.TableLayoutPanel tblFormattedValue;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel4;
  }
}
