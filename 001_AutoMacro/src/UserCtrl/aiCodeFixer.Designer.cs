namespace AutoMacro.UserCtrl
{
    partial class aiCodeFixer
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

        #region Code générique du Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBoxExplain = new System.Windows.Forms.RichTextBox();
            this.radGroupDescribe = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanelDescribeCodeRoot = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDescribeCodeButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSend = new Telerik.WinControls.UI.RadButton();
            this.richTextBoxDescribeCode = new System.Windows.Forms.RichTextBox();
            this.radCommandBar = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.radGroupVBACode = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanelVBA = new System.Windows.Forms.TableLayoutPanel();
            this.radPanelButtons = new Telerik.WinControls.UI.RadPanel();
            this.btnInsert = new Telerik.WinControls.UI.RadButton();
            this.btnCopy = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.radSyntaxEditorVBACode = new Telerik.WinControls.UI.RadSyntaxEditor();
            this.commandBarRowElement2 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.office2019LightTheme1 = new Telerik.WinControls.Themes.Office2019LightTheme();
            this.radCollapsiblePanelExplanation = new Telerik.WinControls.UI.RadCollapsiblePanel();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupDescribe)).BeginInit();
            this.radGroupDescribe.SuspendLayout();
            this.tableLayoutPanelDescribeCodeRoot.SuspendLayout();
            this.tableLayoutPanelDescribeCodeButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupVBACode)).BeginInit();
            this.radGroupVBACode.SuspendLayout();
            this.tableLayoutPanelVBA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelButtons)).BeginInit();
            this.radPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSyntaxEditorVBACode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanelExplanation)).BeginInit();
            this.radCollapsiblePanelExplanation.PanelContainer.SuspendLayout();
            this.radCollapsiblePanelExplanation.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBoxExplain
            // 
            this.richTextBoxExplain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxExplain.Enabled = false;
            this.richTextBoxExplain.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxExplain.Name = "richTextBoxExplain";
            this.richTextBoxExplain.Size = new System.Drawing.Size(0, 0);
            this.richTextBoxExplain.TabIndex = 2;
            this.richTextBoxExplain.Text = "";
            // 
            // radGroupDescribe
            // 
            this.radGroupDescribe.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupDescribe.Controls.Add(this.tableLayoutPanelDescribeCodeRoot);
            this.radGroupDescribe.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radGroupDescribe.HeaderMargin = new System.Windows.Forms.Padding(1);
            this.radGroupDescribe.HeaderText = "Describe Issues (Optional)";
            this.radGroupDescribe.Location = new System.Drawing.Point(0, 462);
            this.radGroupDescribe.Name = "radGroupDescribe";
            this.radGroupDescribe.Size = new System.Drawing.Size(350, 138);
            this.radGroupDescribe.TabIndex = 1;
            this.radGroupDescribe.Text = "Describe Issues (Optional)";
            this.radGroupDescribe.ThemeName = "Office2019Light";
            // 
            // tableLayoutPanelDescribeCodeRoot
            // 
            this.tableLayoutPanelDescribeCodeRoot.ColumnCount = 1;
            this.tableLayoutPanelDescribeCodeRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDescribeCodeRoot.Controls.Add(this.tableLayoutPanelDescribeCodeButtons, 0, 1);
            this.tableLayoutPanelDescribeCodeRoot.Controls.Add(this.richTextBoxDescribeCode, 0, 0);
            this.tableLayoutPanelDescribeCodeRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDescribeCodeRoot.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanelDescribeCodeRoot.Name = "tableLayoutPanelDescribeCodeRoot";
            this.tableLayoutPanelDescribeCodeRoot.RowCount = 2;
            this.tableLayoutPanelDescribeCodeRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelDescribeCodeRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanelDescribeCodeRoot.Size = new System.Drawing.Size(346, 118);
            this.tableLayoutPanelDescribeCodeRoot.TabIndex = 0;
            // 
            // tableLayoutPanelDescribeCodeButtons
            // 
            this.tableLayoutPanelDescribeCodeButtons.ColumnCount = 1;
            this.tableLayoutPanelDescribeCodeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDescribeCodeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelDescribeCodeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelDescribeCodeButtons.Controls.Add(this.btnSend, 0, 0);
            this.tableLayoutPanelDescribeCodeButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDescribeCodeButtons.Location = new System.Drawing.Point(3, 79);
            this.tableLayoutPanelDescribeCodeButtons.Name = "tableLayoutPanelDescribeCodeButtons";
            this.tableLayoutPanelDescribeCodeButtons.RowCount = 1;
            this.tableLayoutPanelDescribeCodeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDescribeCodeButtons.Size = new System.Drawing.Size(340, 36);
            this.tableLayoutPanelDescribeCodeButtons.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSend.Location = new System.Drawing.Point(3, 3);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(334, 30);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "Debug";
            this.btnSend.ThemeName = "Office2019Light";
            this.btnSend.Click += new System.EventHandler(this.BtnSubmit_Generator_Click);
            // 
            // richTextBoxDescribeCode
            // 
            this.richTextBoxDescribeCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxDescribeCode.Location = new System.Drawing.Point(3, 3);
            this.richTextBoxDescribeCode.Name = "richTextBoxDescribeCode";
            this.richTextBoxDescribeCode.Size = new System.Drawing.Size(340, 70);
            this.richTextBoxDescribeCode.TabIndex = 1;
            this.richTextBoxDescribeCode.Text = "";
            this.richTextBoxDescribeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPromptChat_KeyDown);
            // 
            // radCommandBar
            // 
            this.radCommandBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radCommandBar.Location = new System.Drawing.Point(267, 251);
            this.radCommandBar.Name = "radCommandBar";
            this.radCommandBar.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.radCommandBar.Size = new System.Drawing.Size(76, 30);
            this.radCommandBar.TabIndex = 0;
            this.radCommandBar.ThemeName = "Office2019Light";
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Name = "commandBarRowElement1";
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
            // 
            // radGroupVBACode
            // 
            this.radGroupVBACode.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupVBACode.Controls.Add(this.tableLayoutPanelVBA);
            this.radGroupVBACode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupVBACode.HeaderMargin = new System.Windows.Forms.Padding(1);
            this.radGroupVBACode.HeaderText = "VBA Code";
            this.radGroupVBACode.Location = new System.Drawing.Point(0, 23);
            this.radGroupVBACode.Name = "radGroupVBACode";
            this.radGroupVBACode.Size = new System.Drawing.Size(350, 439);
            this.radGroupVBACode.TabIndex = 2;
            this.radGroupVBACode.Text = "VBA Code";
            this.radGroupVBACode.ThemeName = "Office2019Light";
            // 
            // tableLayoutPanelVBA
            // 
            this.tableLayoutPanelVBA.ColumnCount = 1;
            this.tableLayoutPanelVBA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelVBA.Controls.Add(this.radPanelButtons, 0, 1);
            this.tableLayoutPanelVBA.Controls.Add(this.radSyntaxEditorVBACode, 0, 0);
            this.tableLayoutPanelVBA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelVBA.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanelVBA.Name = "tableLayoutPanelVBA";
            this.tableLayoutPanelVBA.RowCount = 2;
            this.tableLayoutPanelVBA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelVBA.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelVBA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelVBA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelVBA.Size = new System.Drawing.Size(346, 419);
            this.tableLayoutPanelVBA.TabIndex = 0;
            // 
            // radPanelButtons
            // 
            this.radPanelButtons.Controls.Add(this.btnInsert);
            this.radPanelButtons.Controls.Add(this.btnCopy);
            this.radPanelButtons.Controls.Add(this.btnSave);
            this.radPanelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanelButtons.ForeColor = System.Drawing.Color.Transparent;
            this.radPanelButtons.Location = new System.Drawing.Point(0, 389);
            this.radPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.radPanelButtons.Name = "radPanelButtons";
            this.radPanelButtons.RootElement.BorderHighlightThickness = 0;
            this.radPanelButtons.RootElement.FocusBorderWidth = 0;
            this.radPanelButtons.RootElement.ShadowDepth = 0;
            this.radPanelButtons.Size = new System.Drawing.Size(346, 30);
            this.radPanelButtons.TabIndex = 0;
            this.radPanelButtons.UseCompatibleTextRendering = false;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelButtons.GetChildAt(0))).ShadowDepth = 0;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelButtons.GetChildAt(0))).FocusBorderWidth = 0;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelButtons.GetChildAt(0))).BorderHighlightThickness = 0;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelButtons.GetChildAt(0))).Margin = new System.Windows.Forms.Padding(3);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelButtons.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelButtons.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            // 
            // btnInsert
            // 
            this.btnInsert.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInsert.Location = new System.Drawing.Point(271, 0);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(25, 30);
            this.btnInsert.TabIndex = 3;
            this.btnInsert.Text = "\uE01D";
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnInsert.GetChildAt(0))).Text = "\uE01D";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnInsert.GetChildAt(0))).ToolTipText = "Insert Code";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnInsert.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnInsert.GetChildAt(0))).CustomFontSize = 16F;
            // 
            // btnCopy
            // 
            this.btnCopy.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCopy.Location = new System.Drawing.Point(296, 0);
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
            this.btnSave.Location = new System.Drawing.Point(321, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(25, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "\uE109";
            this.btnSave.Click += new System.EventHandler(this.BtnSave);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnSave.GetChildAt(0))).Text = "\uE109";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnSave.GetChildAt(0))).ToolTipText = "Save to Code Library";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnSave.GetChildAt(0))).CustomFont = "TelerikWebUI";
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnSave.GetChildAt(0))).CustomFontSize = 16F;
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnSave.GetChildAt(0))).UseCompatibleTextRendering = false;
            // 
            // radSyntaxEditorVBACode
            // 
            this.radSyntaxEditorVBACode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSyntaxEditorVBACode.Location = new System.Drawing.Point(3, 3);
            this.radSyntaxEditorVBACode.Name = "radSyntaxEditorVBACode";
            this.radSyntaxEditorVBACode.ShowLineNumbers = false;
            this.radSyntaxEditorVBACode.Size = new System.Drawing.Size(340, 383);
            this.radSyntaxEditorVBACode.TabIndex = 2;
            this.radSyntaxEditorVBACode.Text = "radSyntaxEditor1";
            this.radSyntaxEditorVBACode.ThemeName = "Office2019Light";
            this.radSyntaxEditorVBACode.Visible = false;
            // 
            // commandBarRowElement2
            // 
            this.commandBarRowElement2.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement2.Name = "commandBarRowElement2";
            // 
            // radCollapsiblePanelExplanation
            // 
            this.radCollapsiblePanelExplanation.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCollapsiblePanelExplanation.IsExpanded = false;
            this.radCollapsiblePanelExplanation.Location = new System.Drawing.Point(0, 0);
            this.radCollapsiblePanelExplanation.Name = "radCollapsiblePanelExplanation";
            this.radCollapsiblePanelExplanation.OwnerBoundsCache = new System.Drawing.Rectangle(0, 0, 350, 158);
            // 
            // radCollapsiblePanelExplanation.PanelContainer
            // 
            this.radCollapsiblePanelExplanation.PanelContainer.Controls.Add(this.richTextBoxExplain);
            this.radCollapsiblePanelExplanation.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.radCollapsiblePanelExplanation.PanelContainer.SizeChanged += new System.EventHandler(this.ExplanationPanelContainer_SizeChanged);
            this.radCollapsiblePanelExplanation.RootElement.Enabled = false;
            this.radCollapsiblePanelExplanation.Size = new System.Drawing.Size(350, 23);
            this.radCollapsiblePanelExplanation.TabIndex = 0;
            this.radCollapsiblePanelExplanation.ThemeName = "Office2019Light";
            // 
            // aiCodeFixer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.radGroupVBACode);
            this.Controls.Add(this.radGroupDescribe);
            this.Controls.Add(this.radCollapsiblePanelExplanation);
            this.Name = "aiCodeFixer";
            this.Size = new System.Drawing.Size(350, 600);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupDescribe)).EndInit();
            this.radGroupDescribe.ResumeLayout(false);
            this.tableLayoutPanelDescribeCodeRoot.ResumeLayout(false);
            this.tableLayoutPanelDescribeCodeButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupVBACode)).EndInit();
            this.radGroupVBACode.ResumeLayout(false);
            this.tableLayoutPanelVBA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelButtons)).EndInit();
            this.radPanelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSyntaxEditorVBACode)).EndInit();
            this.radCollapsiblePanelExplanation.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanelExplanation)).EndInit();
            this.radCollapsiblePanelExplanation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanelExplanation;
        private Telerik.WinControls.UI.RadGroupBox radGroupDescribe;
        private Telerik.WinControls.UI.RadGroupBox radGroupVBACode;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdCopyBtn;
        private Telerik.WinControls.UI.CommandBarButton cmdInsertBtn;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDescribeCodeRoot;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDescribeCodeButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVBA;
        private Telerik.WinControls.UI.RadSyntaxEditor radSyntaxEditorVBACode;
        private Telerik.WinControls.UI.RadButton btnSend;
        private System.Windows.Forms.RichTextBox richTextBoxDescribeCode;
        private System.Windows.Forms.RichTextBox richTextBoxExplain;
        private Telerik.WinControls.Themes.Office2019LightTheme office2019LightTheme1;
        private Telerik.WinControls.UI.CommandBarButton cmdSavebtn;
        private Telerik.WinControls.UI.RadButton btnInsert;
        private Telerik.WinControls.UI.RadButton btnCopy;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadPanel radPanelButtons;
    }
}
