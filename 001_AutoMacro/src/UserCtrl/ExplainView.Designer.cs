namespace AutoMacro.UserCtrl
{
    partial class ExplainView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplainView));
            this.radCollapsiblePanelExplanation = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.richTextBoxExplain = new System.Windows.Forms.RichTextBox();
            this.radCommandBar = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdCopyBtn = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdInsertBtn = new Telerik.WinControls.UI.CommandBarButton();
            this.radGroupVBACode = new Telerik.WinControls.UI.RadGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radPanelButtons = new Telerik.WinControls.UI.RadPanel();
            this.btnInsert = new Telerik.WinControls.UI.RadButton();
            this.btnCopy = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.radSyntaxEditorVBACode = new Telerik.WinControls.UI.RadSyntaxEditor();
            this.commandBarRowElement2 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.office2019LightTheme1 = new Telerik.WinControls.Themes.Office2019LightTheme();
            this.tableLayoutPanelDescribeCodeRoot = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDescribeCodeButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSend = new Telerik.WinControls.UI.RadButton();
            this.radGroupDescribe = new Telerik.WinControls.UI.RadGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanelExplanation)).BeginInit();
            this.radCollapsiblePanelExplanation.PanelContainer.SuspendLayout();
            this.radCollapsiblePanelExplanation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupVBACode)).BeginInit();
            this.radGroupVBACode.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.radPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSyntaxEditorVBACode)).BeginInit();
            this.tableLayoutPanelDescribeCodeRoot.SuspendLayout();
            this.tableLayoutPanelDescribeCodeButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupDescribe)).BeginInit();
            this.radGroupDescribe.SuspendLayout();
            this.SuspendLayout();
            // 
            // radCollapsiblePanelExplanation
            // 
            this.radCollapsiblePanelExplanation.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCollapsiblePanelExplanation.Location = new System.Drawing.Point(0, 0);
            this.radCollapsiblePanelExplanation.Name = "radCollapsiblePanelExplanation";
            // 
            // radCollapsiblePanelExplanation.PanelContainer
            // 
            this.radCollapsiblePanelExplanation.PanelContainer.Controls.Add(this.richTextBoxExplain);
            this.radCollapsiblePanelExplanation.PanelContainer.Size = new System.Drawing.Size(348, 133);
            this.radCollapsiblePanelExplanation.PanelContainer.SizeChanged += new System.EventHandler(this.ExplanationPanelContainer_SizeChanged);
            this.radCollapsiblePanelExplanation.Size = new System.Drawing.Size(350, 158);
            this.radCollapsiblePanelExplanation.TabIndex = 0;
            this.radCollapsiblePanelExplanation.ThemeName = "Office2019Light";
            // 
            // richTextBoxExplain
            // 
            this.richTextBoxExplain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxExplain.Enabled = false;
            this.richTextBoxExplain.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxExplain.Name = "richTextBoxExplain";
            this.richTextBoxExplain.Size = new System.Drawing.Size(348, 133);
            this.richTextBoxExplain.TabIndex = 2;
            this.richTextBoxExplain.Text = "";
            // 
            // radCommandBar
            // 
            this.radCommandBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radCommandBar.Location = new System.Drawing.Point(267, 326);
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
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdCopyBtn,
            this.cmdInsertBtn});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // cmdCopyBtn
            // 
            this.cmdCopyBtn.AccessibleDescription = "cmdCopyBtn";
            this.cmdCopyBtn.AccessibleName = "cmdCopyBtn";
            this.cmdCopyBtn.DisplayName = "commandBarButton1";
            this.cmdCopyBtn.Image = ((System.Drawing.Image)(resources.GetObject("cmdCopyBtn.Image")));
            this.cmdCopyBtn.Name = "cmdCopyBtn";
            this.cmdCopyBtn.Text = "commandBarButton1";
            this.cmdCopyBtn.Click += new System.EventHandler(this.BtnCopy);
            // 
            // cmdInsertBtn
            // 
            this.cmdInsertBtn.AccessibleDescription = "cmdInsertBtn";
            this.cmdInsertBtn.AccessibleName = "cmdInsertBtn";
            this.cmdInsertBtn.DisplayName = "commandBarButton2";
            this.cmdInsertBtn.Image = ((System.Drawing.Image)(resources.GetObject("cmdInsertBtn.Image")));
            this.cmdInsertBtn.Name = "cmdInsertBtn";
            this.cmdInsertBtn.Text = "commandBarButton2";
            this.cmdInsertBtn.Click += new System.EventHandler(this.BtnInsert);
            // 
            // radGroupVBACode
            // 
            this.radGroupVBACode.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupVBACode.Controls.Add(this.tableLayoutPanel1);
            this.radGroupVBACode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupVBACode.HeaderMargin = new System.Windows.Forms.Padding(1);
            this.radGroupVBACode.HeaderText = "VBA Code";
            this.radGroupVBACode.Location = new System.Drawing.Point(0, 158);
            this.radGroupVBACode.Name = "radGroupVBACode";
            this.radGroupVBACode.Size = new System.Drawing.Size(350, 379);
            this.radGroupVBACode.TabIndex = 2;
            this.radGroupVBACode.Text = "VBA Code";
            this.radGroupVBACode.ThemeName = "Office2019Light";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.radPanelButtons, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radSyntaxEditorVBACode, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(346, 359);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnInsert
            // 
            this.btnInsert.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInsert.Location = new System.Drawing.Point(265, 0);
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
            // radPanelButtons
            // 
            this.radPanelButtons.Controls.Add(this.btnInsert);
            this.radPanelButtons.Controls.Add(this.btnCopy);
            this.radPanelButtons.Controls.Add(this.btnSave);
            this.radPanelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanelButtons.Location = new System.Drawing.Point(3, 326);
            this.radPanelButtons.Name = "radPanelButtons";
            this.radPanelButtons.Size = new System.Drawing.Size(340, 30);
            this.radPanelButtons.TabIndex = 0;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelButtons.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // radSyntaxEditorVBACode
            // 
            this.radSyntaxEditorVBACode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSyntaxEditorVBACode.Enabled = false;
            this.radSyntaxEditorVBACode.Location = new System.Drawing.Point(3, 3);
            this.radSyntaxEditorVBACode.Name = "radSyntaxEditorVBACode";
            this.radSyntaxEditorVBACode.Size = new System.Drawing.Size(340, 317);
            this.radSyntaxEditorVBACode.TabIndex = 1;
            this.radSyntaxEditorVBACode.Text = "radSyntaxEditor1";
            this.radSyntaxEditorVBACode.ThemeName = "Office2019Light";
            // 
            // commandBarRowElement2
            // 
            this.commandBarRowElement2.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement2.Name = "commandBarRowElement2";
            // 
            // tableLayoutPanelDescribeCodeRoot
            // 
            this.tableLayoutPanelDescribeCodeRoot.ColumnCount = 1;
            this.tableLayoutPanelDescribeCodeRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDescribeCodeRoot.Controls.Add(this.tableLayoutPanelDescribeCodeButtons, 0, 0);
            this.tableLayoutPanelDescribeCodeRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDescribeCodeRoot.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanelDescribeCodeRoot.Name = "tableLayoutPanelDescribeCodeRoot";
            this.tableLayoutPanelDescribeCodeRoot.RowCount = 1;
            this.tableLayoutPanelDescribeCodeRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDescribeCodeRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelDescribeCodeRoot.Size = new System.Drawing.Size(346, 43);
            this.tableLayoutPanelDescribeCodeRoot.TabIndex = 0;
            // 
            // tableLayoutPanelDescribeCodeButtons
            // 
            this.tableLayoutPanelDescribeCodeButtons.ColumnCount = 3;
            this.tableLayoutPanelDescribeCodeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelDescribeCodeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanelDescribeCodeButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanelDescribeCodeButtons.Controls.Add(this.btnSend, 2, 0);
            this.tableLayoutPanelDescribeCodeButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDescribeCodeButtons.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelDescribeCodeButtons.Name = "tableLayoutPanelDescribeCodeButtons";
            this.tableLayoutPanelDescribeCodeButtons.RowCount = 1;
            this.tableLayoutPanelDescribeCodeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDescribeCodeButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDescribeCodeButtons.Size = new System.Drawing.Size(340, 37);
            this.tableLayoutPanelDescribeCodeButtons.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSend.Location = new System.Drawing.Point(229, 3);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(108, 31);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "Explain";
            this.btnSend.ThemeName = "Office2019Light";
            this.btnSend.Click += new System.EventHandler(this.BtnSubmit_Generator_Click);
            // 
            // radGroupDescribe
            // 
            this.radGroupDescribe.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupDescribe.Controls.Add(this.tableLayoutPanelDescribeCodeRoot);
            this.radGroupDescribe.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radGroupDescribe.HeaderMargin = new System.Windows.Forms.Padding(1);
            this.radGroupDescribe.HeaderText = "";
            this.radGroupDescribe.Location = new System.Drawing.Point(0, 537);
            this.radGroupDescribe.Name = "radGroupDescribe";
            this.radGroupDescribe.Size = new System.Drawing.Size(350, 63);
            this.radGroupDescribe.TabIndex = 1;
            this.radGroupDescribe.ThemeName = "Office2019Light";
            // 
            // ExplainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.radGroupVBACode);
            this.Controls.Add(this.radGroupDescribe);
            this.Controls.Add(this.radCollapsiblePanelExplanation);
            this.Name = "ExplainView";
            this.Size = new System.Drawing.Size(350, 600);
            this.radCollapsiblePanelExplanation.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanelExplanation)).EndInit();
            this.radCollapsiblePanelExplanation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupVBACode)).EndInit();
            this.radGroupVBACode.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelButtons)).EndInit();
            this.radPanelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSyntaxEditorVBACode)).EndInit();
            this.tableLayoutPanelDescribeCodeRoot.ResumeLayout(false);
            this.tableLayoutPanelDescribeCodeButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupDescribe)).EndInit();
            this.radGroupDescribe.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanelExplanation;
        private Telerik.WinControls.UI.RadGroupBox radGroupVBACode;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton cmdCopyBtn;
        private Telerik.WinControls.UI.CommandBarButton cmdInsertBtn;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadSyntaxEditor radSyntaxEditorVBACode;
        private System.Windows.Forms.RichTextBox richTextBoxExplain;
        private Telerik.WinControls.Themes.Office2019LightTheme office2019LightTheme1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDescribeCodeRoot;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDescribeCodeButtons;
        private Telerik.WinControls.UI.RadButton btnSend;
        private Telerik.WinControls.UI.RadGroupBox radGroupDescribe;
        private Telerik.WinControls.UI.RadButton btnInsert;
        private Telerik.WinControls.UI.RadButton btnCopy;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadPanel radPanelButtons;
    }
}
