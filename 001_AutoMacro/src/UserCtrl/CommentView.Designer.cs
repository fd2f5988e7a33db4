namespace AutoMacro.UserCtrl
{
    partial class CommentView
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutMaster = new System.Windows.Forms.TableLayoutPanel();
            this.radGroupBoxAddCommenToCode = new Telerik.WinControls.UI.RadGroupBox();
            this.radSyntaxEditorAddCommentToCode = new Telerik.WinControls.UI.RadSyntaxEditor();
            this.radPanelButtons = new Telerik.WinControls.UI.RadPanel();
            this.btnInsertSmall = new Telerik.WinControls.UI.RadButton();
            this.btnCopy = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.tableLayoutPanelCommand = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDropDownMenues = new System.Windows.Forms.TableLayoutPanel();
            this.lblCommentDetailLevel = new Telerik.WinControls.UI.RadLabel();
            this.lblCommentFrequency = new Telerik.WinControls.UI.RadLabel();
            this.dropDownListCommentFrequenzy = new Telerik.WinControls.UI.RadDropDownList();
            this.srcCommentFrequency = new System.Windows.Forms.BindingSource(this.components);
            this.dropDownListCommentDetailLevel = new Telerik.WinControls.UI.RadDropDownList();
            this.srcCommentDetailLevel = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCommentHighlightCode = new Telerik.WinControls.UI.RadButton();
            this.btnCommentProcedure = new Telerik.WinControls.UI.RadButton();
            this.btnInsert = new Telerik.WinControls.UI.RadButton();
            this.office2019LightTheme1 = new Telerik.WinControls.Themes.Office2019LightTheme();
            this.tableLayoutMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxAddCommenToCode)).BeginInit();
            this.radGroupBoxAddCommenToCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSyntaxEditorAddCommentToCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelButtons)).BeginInit();
            this.radPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnInsertSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.tableLayoutPanelCommand.SuspendLayout();
            this.tableLayoutPanelDropDownMenues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentDetailLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommentFrequenzy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srcCommentFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommentDetailLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srcCommentDetailLevel)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommentHighlightCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommentProcedure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutMaster
            // 
            this.tableLayoutMaster.ColumnCount = 1;
            this.tableLayoutMaster.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMaster.Controls.Add(this.radGroupBoxAddCommenToCode, 0, 0);
            this.tableLayoutMaster.Controls.Add(this.tableLayoutPanelCommand, 0, 1);
            this.tableLayoutMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMaster.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMaster.Name = "tableLayoutMaster";
            this.tableLayoutMaster.RowCount = 2;
            this.tableLayoutMaster.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutMaster.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutMaster.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMaster.Size = new System.Drawing.Size(350, 600);
            this.tableLayoutMaster.TabIndex = 0;
            // 
            // radGroupBoxAddCommenToCode
            // 
            this.radGroupBoxAddCommenToCode.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxAddCommenToCode.Controls.Add(this.radSyntaxEditorAddCommentToCode);
            this.radGroupBoxAddCommenToCode.Controls.Add(this.radPanelButtons);
            this.radGroupBoxAddCommenToCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxAddCommenToCode.HeaderMargin = new System.Windows.Forms.Padding(1);
            this.radGroupBoxAddCommenToCode.HeaderText = "Add Comment to Code";
            this.radGroupBoxAddCommenToCode.Location = new System.Drawing.Point(3, 3);
            this.radGroupBoxAddCommenToCode.Name = "radGroupBoxAddCommenToCode";
            this.radGroupBoxAddCommenToCode.Size = new System.Drawing.Size(344, 444);
            this.radGroupBoxAddCommenToCode.TabIndex = 2;
            this.radGroupBoxAddCommenToCode.Text = "Add Comment to Code";
            this.radGroupBoxAddCommenToCode.ThemeName = "Office2019Light";
            // 
            // radSyntaxEditorAddCommentToCode
            // 
            this.radSyntaxEditorAddCommentToCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSyntaxEditorAddCommentToCode.EnableCodedUITests = true;
            this.radSyntaxEditorAddCommentToCode.Location = new System.Drawing.Point(2, 18);
            this.radSyntaxEditorAddCommentToCode.Name = "radSyntaxEditorAddCommentToCode";
            this.radSyntaxEditorAddCommentToCode.Size = new System.Drawing.Size(340, 394);
            this.radSyntaxEditorAddCommentToCode.TabIndex = 0;
            this.radSyntaxEditorAddCommentToCode.Text = "radSyntaxEditor1";
            this.radSyntaxEditorAddCommentToCode.ThemeName = "Office2019Light";
            ((Telerik.WinControls.UI.RadSyntaxEditorElement)(this.radSyntaxEditorAddCommentToCode.GetChildAt(0))).IsReadOnly = false;
            // 
            // radPanelButtons
            // 
            this.radPanelButtons.Controls.Add(this.btnInsertSmall);
            this.radPanelButtons.Controls.Add(this.btnCopy);
            this.radPanelButtons.Controls.Add(this.btnSave);
            this.radPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanelButtons.Location = new System.Drawing.Point(2, 412);
            this.radPanelButtons.Name = "radPanelButtons";
            this.radPanelButtons.RootElement.BorderHighlightThickness = 0;
            this.radPanelButtons.Size = new System.Drawing.Size(340, 30);
            this.radPanelButtons.TabIndex = 0;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelButtons.GetChildAt(0))).BorderHighlightThickness = 0;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelButtons.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelButtons.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            // 
            // btnInsertSmall
            // 
            this.btnInsertSmall.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInsertSmall.Location = new System.Drawing.Point(265, 0);
            this.btnInsertSmall.Name = "btnInsertSmall";
            this.btnInsertSmall.Size = new System.Drawing.Size(25, 30);
            this.btnInsertSmall.TabIndex = 3;
            this.btnInsertSmall.Text = "\uE01D";
            this.btnInsertSmall.Click += new System.EventHandler(this.BtnInsert);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnInsertSmall.GetChildAt(0))).Text = "\uE01D";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnInsertSmall.GetChildAt(0))).ToolTipText = "Insert Code";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnInsertSmall.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnInsertSmall.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // btnCopy
            // 
            this.btnCopy.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCopy.Location = new System.Drawing.Point(290, 0);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(25, 30);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "\uE65F";
            this.btnCopy.Click += new System.EventHandler(this.BtnCopy);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCopy.GetChildAt(0))).Text = "\uE65F";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCopy.GetChildAt(0))).ToolTipText = "Copy Code";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCopy.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCopy.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Location = new System.Drawing.Point(315, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(25, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "\uE109";
            this.btnSave.Click += new System.EventHandler(this.BtnSave);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnSave.GetChildAt(0))).Text = "\uE109";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnSave.GetChildAt(0))).ToolTipText = "Save to Code Library";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnSave.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnSave.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // tableLayoutPanelCommand
            // 
            this.tableLayoutPanelCommand.ColumnCount = 1;
            this.tableLayoutPanelCommand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCommand.Controls.Add(this.tableLayoutPanelDropDownMenues, 0, 0);
            this.tableLayoutPanelCommand.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanelCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCommand.Location = new System.Drawing.Point(3, 453);
            this.tableLayoutPanelCommand.Name = "tableLayoutPanelCommand";
            this.tableLayoutPanelCommand.RowCount = 2;
            this.tableLayoutPanelCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCommand.Size = new System.Drawing.Size(344, 144);
            this.tableLayoutPanelCommand.TabIndex = 1;
            // 
            // tableLayoutPanelDropDownMenues
            // 
            this.tableLayoutPanelDropDownMenues.ColumnCount = 4;
            this.tableLayoutPanelDropDownMenues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelDropDownMenues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tableLayoutPanelDropDownMenues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tableLayoutPanelDropDownMenues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanelDropDownMenues.Controls.Add(this.lblCommentDetailLevel, 1, 1);
            this.tableLayoutPanelDropDownMenues.Controls.Add(this.lblCommentFrequency, 1, 0);
            this.tableLayoutPanelDropDownMenues.Controls.Add(this.dropDownListCommentFrequenzy, 2, 0);
            this.tableLayoutPanelDropDownMenues.Controls.Add(this.dropDownListCommentDetailLevel, 2, 1);
            this.tableLayoutPanelDropDownMenues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDropDownMenues.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelDropDownMenues.Name = "tableLayoutPanelDropDownMenues";
            this.tableLayoutPanelDropDownMenues.RowCount = 2;
            this.tableLayoutPanelDropDownMenues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDropDownMenues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDropDownMenues.Size = new System.Drawing.Size(338, 66);
            this.tableLayoutPanelDropDownMenues.TabIndex = 0;
            // 
            // lblCommentDetailLevel
            // 
            this.lblCommentDetailLevel.AutoSize = false;
            this.lblCommentDetailLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCommentDetailLevel.Location = new System.Drawing.Point(30, 36);
            this.lblCommentDetailLevel.Name = "lblCommentDetailLevel";
            this.lblCommentDetailLevel.Size = new System.Drawing.Size(135, 27);
            this.lblCommentDetailLevel.TabIndex = 1;
            this.lblCommentDetailLevel.Text = "lbl Comment Detail Level";
            this.lblCommentDetailLevel.ThemeName = "Office2019Light";
            // 
            // lblCommentFrequency
            // 
            this.lblCommentFrequency.AutoSize = false;
            this.lblCommentFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCommentFrequency.Location = new System.Drawing.Point(30, 3);
            this.lblCommentFrequency.Name = "lblCommentFrequency";
            this.lblCommentFrequency.Size = new System.Drawing.Size(135, 27);
            this.lblCommentFrequency.TabIndex = 0;
            this.lblCommentFrequency.Text = "lbl Comment Frequency";
            this.lblCommentFrequency.ThemeName = "Office2019Light";
            // 
            // dropDownListCommentFrequenzy
            // 
            this.dropDownListCommentFrequenzy.AutoSize = false;
            this.dropDownListCommentFrequenzy.DataSource = this.srcCommentFrequency;
            this.dropDownListCommentFrequenzy.DisplayMember = "Name";
            this.dropDownListCommentFrequenzy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dropDownListCommentFrequenzy.DropDownAnimationEnabled = true;
            this.dropDownListCommentFrequenzy.Location = new System.Drawing.Point(171, 3);
            this.dropDownListCommentFrequenzy.Name = "dropDownListCommentFrequenzy";
            this.dropDownListCommentFrequenzy.Size = new System.Drawing.Size(135, 27);
            this.dropDownListCommentFrequenzy.TabIndex = 2;
            this.dropDownListCommentFrequenzy.ThemeName = "Office2019Light";
            this.dropDownListCommentFrequenzy.ValueMember = "Id";
            this.dropDownListCommentFrequenzy.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.dropDownListCommentFrequenzy_SelectedIndexChanged);
            // 
            // dropDownListCommentDetailLevel
            // 
            this.dropDownListCommentDetailLevel.AutoSize = false;
            this.dropDownListCommentDetailLevel.DataSource = this.srcCommentDetailLevel;
            this.dropDownListCommentDetailLevel.DisplayMember = "Name";
            this.dropDownListCommentDetailLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dropDownListCommentDetailLevel.DropDownAnimationEnabled = true;
            this.dropDownListCommentDetailLevel.Location = new System.Drawing.Point(171, 36);
            this.dropDownListCommentDetailLevel.Name = "dropDownListCommentDetailLevel";
            this.dropDownListCommentDetailLevel.Size = new System.Drawing.Size(135, 27);
            this.dropDownListCommentDetailLevel.TabIndex = 3;
            this.dropDownListCommentDetailLevel.ThemeName = "Office2019Light";
            this.dropDownListCommentDetailLevel.ValueMember = "Id";
            this.dropDownListCommentDetailLevel.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.dropDownListCommentDetailLevel_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.btnCommentHighlightCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCommentProcedure, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnInsert, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 75);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(338, 66);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnCommentHighlightCode
            // 
            this.btnCommentHighlightCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCommentHighlightCode.Location = new System.Drawing.Point(3, 3);
            this.btnCommentHighlightCode.Name = "btnCommentHighlightCode";
            this.btnCommentHighlightCode.Size = new System.Drawing.Size(106, 60);
            this.btnCommentHighlightCode.TabIndex = 0;
            this.btnCommentHighlightCode.Text = "Comment\r\nHighlighted Code";
            this.btnCommentHighlightCode.ThemeName = "Office2019Light";
            this.btnCommentHighlightCode.Click += new System.EventHandler(this.BtnCommentSelected);
            // 
            // btnCommentProcedure
            // 
            this.btnCommentProcedure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCommentProcedure.Location = new System.Drawing.Point(115, 3);
            this.btnCommentProcedure.Name = "btnCommentProcedure";
            this.btnCommentProcedure.Size = new System.Drawing.Size(106, 60);
            this.btnCommentProcedure.TabIndex = 1;
            this.btnCommentProcedure.Text = "Comment\r\n Procedure";
            this.btnCommentProcedure.ThemeName = "Office2019Light";
            this.btnCommentProcedure.Click += new System.EventHandler(this.BtnCommentProcedure);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnCommentProcedure.GetChildAt(0))).Text = "Comment\r\n Procedure";
            // 
            // btnInsert
            // 
            this.btnInsert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInsert.Enabled = false;
            this.btnInsert.Location = new System.Drawing.Point(227, 3);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(108, 60);
            this.btnInsert.TabIndex = 2;
            this.btnInsert.Text = "Insert";
            this.btnInsert.ThemeName = "Office2019Light";
            this.btnInsert.Click += new System.EventHandler(this.BtnInsertCode);
            // 
            // CommentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutMaster);
            this.Name = "CommentView";
            this.Size = new System.Drawing.Size(350, 600);
            this.tableLayoutMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxAddCommenToCode)).EndInit();
            this.radGroupBoxAddCommenToCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSyntaxEditorAddCommentToCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelButtons)).EndInit();
            this.radPanelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnInsertSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.tableLayoutPanelCommand.ResumeLayout(false);
            this.tableLayoutPanelDropDownMenues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentDetailLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommentFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommentFrequenzy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srcCommentFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommentDetailLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srcCommentDetailLevel)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCommentHighlightCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommentProcedure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutMaster;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCommand;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDropDownMenues;
        private Telerik.WinControls.UI.RadLabel lblCommentFrequency;
        private Telerik.WinControls.UI.RadLabel lblCommentDetailLevel;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxAddCommenToCode;
        private Telerik.WinControls.UI.RadSyntaxEditor radSyntaxEditorAddCommentToCode;
        private Telerik.WinControls.UI.RadDropDownList dropDownListCommentFrequenzy;
        private Telerik.WinControls.UI.RadDropDownList dropDownListCommentDetailLevel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadButton btnCommentHighlightCode;
        private Telerik.WinControls.UI.RadButton btnCommentProcedure;
        private Telerik.WinControls.UI.RadButton btnInsert;
        private System.Windows.Forms.BindingSource srcCommentFrequency;
        private System.Windows.Forms.BindingSource srcCommentDetailLevel;
        private Telerik.WinControls.Themes.Office2019LightTheme office2019LightTheme1;
        private Telerik.WinControls.UI.RadButton btnInsertSmall;
        private Telerik.WinControls.UI.RadButton btnCopy;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadPanel radPanelButtons;
    }
}
