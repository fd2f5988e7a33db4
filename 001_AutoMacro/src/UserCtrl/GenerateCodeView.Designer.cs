using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace AutoMacro.UserCtrl
{
    partial class GenerateCodeView
    {
        private IContainer components;
        private RadCollapsiblePanel radCollapsiblePanelExplanation;
        private RadGroupBox radGroupDescribe;
        private RadGroupBox radGroupVBACode;
        private RadCommandBar radCommandBar;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        private CommandBarButton cmdCopyBtn;
        private CommandBarButton cmdInsertBtn;
        private CommandBarRowElement commandBarRowElement2;
        private TableLayoutPanel tableLayoutPanelDescribeCodeRoot;
        private TableLayoutPanel tableLayoutPanelDescribeCodeButtons;
        private TableLayoutPanel tableLayoutPanelVBA;
        private Telerik.WinControls.UI.RadSyntaxEditor radSyntaxEditorVBACode;
        private RadButton btnSend;
        private RichTextBox richTextBoxDescribeCode;
        private RichTextBox richTextBoxExplain;
        private Office2019LightTheme office2019LightTheme1;
        private CommandBarButton cmdSavebtn;
        private RadButton btnInsert;
        private RadButton btnCopy;
        private RadButton btnSave;
        private RadPanel radPanelButtons;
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
            radCollapsiblePanelExplanation = new Telerik.WinControls.UI.RadCollapsiblePanel();
            richTextBoxExplain = new RichTextBox();
            radGroupDescribe = new Telerik.WinControls.UI.RadGroupBox();
            tableLayoutPanelDescribeCodeRoot = new TableLayoutPanel();
            tableLayoutPanelDescribeCodeButtons = new TableLayoutPanel();
            btnSend = new RadButton();
            richTextBoxDescribeCode = new RichTextBox();
            radCommandBar = new Telerik.WinControls.UI.RadCommandBar();
            commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            radGroupVBACode = new Telerik.WinControls.UI.RadGroupBox();
            tableLayoutPanelVBA = new TableLayoutPanel();
            radSyntaxEditorVBACode = new Telerik.WinControls.UI.RadSyntaxEditor();
            radPanelButtons = new Telerik.WinControls.UI.RadPanel();
            btnInsert = new Telerik.WinControls.UI.RadButton();
            btnCopy = new Telerik.WinControls.UI.RadButton();
            btnSave = new Telerik.WinControls.UI.RadButton();
            commandBarRowElement2 = new Telerik.WinControls.UI.CommandBarRowElement();
            office2019LightTheme1 = new Telerik.WinControls.Themes.Office2019LightTheme();
            ((System.ComponentModel.ISupportInitialize)radCollapsiblePanelExplanation).BeginInit();
            radCollapsiblePanelExplanation.PanelContainer.SuspendLayout();
            radCollapsiblePanelExplanation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radGroupDescribe).BeginInit();
            radGroupDescribe.SuspendLayout();
            tableLayoutPanelDescribeCodeRoot.SuspendLayout();
            tableLayoutPanelDescribeCodeButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnSend).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radCommandBar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radGroupVBACode).BeginInit();
            radGroupVBACode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radSyntaxEditorVBACode).BeginInit();
            tableLayoutPanelVBA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radPanelButtons).BeginInit();
            radPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnInsert).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCopy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSave).BeginInit();
            SuspendLayout();
            // 
            // radCollapsiblePanelExplanation
            // 
            radCollapsiblePanelExplanation.Dock = DockStyle.Top;
            radCollapsiblePanelExplanation.Location = new Point(0, 0);
            radCollapsiblePanelExplanation.Name = "radCollapsiblePanelExplanation";
            // 
            // radCollapsiblePanelExplanation.PanelContainer
            // 
            radCollapsiblePanelExplanation.PanelContainer.Controls.Add(richTextBoxExplain);
            radCollapsiblePanelExplanation.PanelContainer.Size = new Size(348, 133);
            radCollapsiblePanelExplanation.PanelContainer.SizeChanged += ExplanationPanelContainer_SizeChanged;
            radCollapsiblePanelExplanation.Size = new Size(350, 158);
            radCollapsiblePanelExplanation.TabIndex = 0;
            radCollapsiblePanelExplanation.ThemeName = "Office2019Light";
            // 
            // richTextBoxExplain
            // 
            richTextBoxExplain.Dock = DockStyle.Fill;
            richTextBoxExplain.Enabled = false;
            richTextBoxExplain.Location = new Point(0, 0);
            richTextBoxExplain.Name = "richTextBoxExplain";
            richTextBoxExplain.Size = new Size(348, 133);
            richTextBoxExplain.TabIndex = 2;
            richTextBoxExplain.Text = "";
            // 
            // radGroupDescribe
            // 
            radGroupDescribe.AccessibleRole = AccessibleRole.Grouping;
            radGroupDescribe.Controls.Add(tableLayoutPanelDescribeCodeRoot);
            radGroupDescribe.Dock = DockStyle.Bottom;
            radGroupDescribe.HeaderMargin = new Padding(1);
            radGroupDescribe.HeaderText = "Describe Code";
            radGroupDescribe.Location = new Point(0, 462);
            radGroupDescribe.Name = "radGroupDescribe";
            radGroupDescribe.Size = new Size(350, 138);
            radGroupDescribe.TabIndex = 1;
            radGroupDescribe.Text = "Describe Code";
            radGroupDescribe.ThemeName = "Office2019Light";
            // 
            // tableLayoutPanelDescribeCodeRoot
            // 
            tableLayoutPanelDescribeCodeRoot.ColumnCount = 1;
            tableLayoutPanelDescribeCodeRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelDescribeCodeRoot.Controls.Add(tableLayoutPanelDescribeCodeButtons, 0, 1);
            tableLayoutPanelDescribeCodeRoot.Controls.Add(richTextBoxDescribeCode, 0, 0);
            tableLayoutPanelDescribeCodeRoot.Dock = DockStyle.Fill;
            tableLayoutPanelDescribeCodeRoot.Location = new Point(2, 18);
            tableLayoutPanelDescribeCodeRoot.Name = "tableLayoutPanelDescribeCodeRoot";
            tableLayoutPanelDescribeCodeRoot.RowCount = 2;
            tableLayoutPanelDescribeCodeRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 65F));
            tableLayoutPanelDescribeCodeRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            tableLayoutPanelDescribeCodeRoot.Size = new Size(346, 118);
            tableLayoutPanelDescribeCodeRoot.TabIndex = 0;
            // 
            // tableLayoutPanelDescribeCodeButtons
            // 
            tableLayoutPanelDescribeCodeButtons.ColumnCount = 1;
            tableLayoutPanelDescribeCodeButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelDescribeCodeButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelDescribeCodeButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelDescribeCodeButtons.Controls.Add(btnSend, 0, 0);
            tableLayoutPanelDescribeCodeButtons.Dock = DockStyle.Fill;
            tableLayoutPanelDescribeCodeButtons.Location = new Point(3, 79);
            tableLayoutPanelDescribeCodeButtons.Name = "tableLayoutPanelDescribeCodeButtons";
            tableLayoutPanelDescribeCodeButtons.RowCount = 1;
            tableLayoutPanelDescribeCodeButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelDescribeCodeButtons.Size = new Size(340, 36);
            tableLayoutPanelDescribeCodeButtons.TabIndex = 0;
            // 
            // btnSend
            // 
            btnSend.Dock = DockStyle.Fill;
            btnSend.Location = new Point(3, 3);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(334, 30);
            btnSend.TabIndex = 0;
            btnSend.Text = "Generate";
            btnSend.ThemeName = "Office2019Light";
            btnSend.Click += BtnSubmit_Generator_Click;
            // 
            // richTextBoxDescribeCode
            // 
            richTextBoxDescribeCode.Dock = DockStyle.Fill;
            richTextBoxDescribeCode.Location = new Point(3, 3);
            richTextBoxDescribeCode.Name = "richTextBoxDescribeCode";
            richTextBoxDescribeCode.Size = new Size(340, 70);
            richTextBoxDescribeCode.TabIndex = 1;
            richTextBoxDescribeCode.Text = "";
            richTextBoxDescribeCode.KeyDown += txtPromptChat_KeyDown;
            // 
            // radCommandBar
            // 
            radCommandBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            radCommandBar.Location = new Point(267, 251);
            radCommandBar.Name = "radCommandBar";
            radCommandBar.Rows.AddRange(new CommandBarRowElement[] { commandBarRowElement1 });
            radCommandBar.Size = new Size(76, 30);
            radCommandBar.TabIndex = 0;
            radCommandBar.ThemeName = "Office2019Light";
            commandBarRowElement1.MinSize = new Size(25, 25);
            commandBarRowElement1.Name = "commandBarRowElement1";
            commandBarStripElement1.DisplayName = "commandBarStripElement1";
            // 
            // radGroupVBACode
            // 
            radGroupVBACode.AccessibleRole = AccessibleRole.Grouping;
            radGroupVBACode.Controls.Add(tableLayoutPanelVBA);
            radGroupVBACode.Dock = DockStyle.Fill;
            radGroupVBACode.HeaderMargin = new Padding(1);
            radGroupVBACode.HeaderText = "VBA Code";
            radGroupVBACode.Location = new Point(0, 158);
            radGroupVBACode.Name = "radGroupVBACode";
            radGroupVBACode.Size = new Size(350, 304);
            radGroupVBACode.TabIndex = 2;
            radGroupVBACode.Text = "VBA Code";
            radGroupVBACode.ThemeName = "Office2019Light";
            // 
            // tableLayoutPanelVBA
            // 
            tableLayoutPanelVBA.ColumnCount = 1;
            tableLayoutPanelVBA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            radSyntaxEditorVBACode.Dock = DockStyle.Fill;
            radSyntaxEditorVBACode.Enabled = false;
            radSyntaxEditorVBACode.Location = new Point(3, 3);
            radSyntaxEditorVBACode.Name = "radSyntaxEditorVBACode";
            radSyntaxEditorVBACode.ShowLineNumbers = false;
            radSyntaxEditorVBACode.Size = new Size(340, 248);
            radSyntaxEditorVBACode.TabIndex = 2;
            radSyntaxEditorVBACode.Text = "radSyntaxEditor1";
            radSyntaxEditorVBACode.ThemeName = "Office2019Light";
            radSyntaxEditorVBACode.Visible = false;
            tableLayoutPanelVBA.Controls.Add(radPanelButtons, 0, 1);
            tableLayoutPanelVBA.Controls.Add(radSyntaxEditorVBACode, 0, 0);
            tableLayoutPanelVBA.Dock = DockStyle.Fill;
            tableLayoutPanelVBA.Location = new Point(2, 18);
            tableLayoutPanelVBA.Name = "tableLayoutPanelVBA";
            tableLayoutPanelVBA.RowCount = 2;
            tableLayoutPanelVBA.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelVBA.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanelVBA.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelVBA.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelVBA.Size = new Size(346, 284);
            tableLayoutPanelVBA.TabIndex = 0;
            // 
            // radPanelButtons
            // 
            radPanelButtons.Controls.Add(btnInsert);
            radPanelButtons.Controls.Add(btnCopy);
            radPanelButtons.Controls.Add(btnSave);
            radPanelButtons.Dock = DockStyle.Top;
            radPanelButtons.ForeColor = Color.Transparent;
            radPanelButtons.Location = new Point(0, 254);
            radPanelButtons.Margin = new Padding(0);
            radPanelButtons.Name = "radPanelButtons";
            // 
            // 
            // 
            radPanelButtons.RootElement.BorderHighlightThickness = 0;
            radPanelButtons.RootElement.FocusBorderWidth = 0;
            radPanelButtons.RootElement.ShadowDepth = 0;
            radPanelButtons.Size = new Size(346, 30);
            radPanelButtons.TabIndex = 0;
            radPanelButtons.UseCompatibleTextRendering = false;
            ((RadPanelElement)radPanelButtons.GetChildAt(0)).ShadowDepth = 0;
            ((RadPanelElement)radPanelButtons.GetChildAt(0)).FocusBorderWidth = 0;
            ((RadPanelElement)radPanelButtons.GetChildAt(0)).BorderHighlightThickness = 0;
            ((RadPanelElement)radPanelButtons.GetChildAt(0)).Margin = new Padding(3);
            ((Telerik.WinControls.Primitives.BorderPrimitive)radPanelButtons.GetChildAt(0).GetChildAt(1)).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)radPanelButtons.GetChildAt(0).GetChildAt(1)).BottomWidth = 0F;
            // 
            // btnInsert
            // 
            btnInsert.Dock = DockStyle.Right;
            btnInsert.Location = new Point(271, 0);
            btnInsert.Name = "btnInsert";
            btnInsert.Size = new Size(25, 30);
            btnInsert.TabIndex = 3;
            btnInsert.Text = "\uE01D";
            btnInsert.Click += BtnInsert;
            ((RadButtonElement)btnInsert.GetChildAt(0)).Text = "\uE01D";
            ((RadButtonElement)btnInsert.GetChildAt(0)).ToolTipText = "Insert Code";
            ((RadButtonElement)btnInsert.GetChildAt(0)).CustomFont = "TelerikWebUI";
            ((RadButtonElement)btnInsert.GetChildAt(0)).CustomFontSize = 16F;
            // 
            // btnCopy
            // 
            btnCopy.Dock = DockStyle.Right;
            btnCopy.Location = new Point(296, 0);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(25, 30);
            btnCopy.TabIndex = 3;
            btnCopy.Text = "\uE65F";
            btnCopy.Click += BtnCopy;
            ((RadButtonElement)btnCopy.GetChildAt(0)).Text = "\uE65F";
            ((RadButtonElement)btnCopy.GetChildAt(0)).ToolTipText = "Copy Code";
            ((RadButtonElement)btnCopy.GetChildAt(0)).CustomFont = "TelerikWebUI";
            ((RadButtonElement)btnCopy.GetChildAt(0)).CustomFontSize = 16F;
            // 
            // btnSave
            // 
            btnSave.Dock = DockStyle.Right;
            btnSave.Location = new Point(321, 0);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(25, 30);
            btnSave.TabIndex = 3;
            btnSave.Text = "\uE109";
            btnSave.Click += BtnSave;
            ((RadButtonElement)btnSave.GetChildAt(0)).Text = "\uE109";
            ((RadButtonElement)btnSave.GetChildAt(0)).ToolTipText = "Save to Code Library";
            ((RadButtonElement)btnSave.GetChildAt(0)).CustomFont = "TelerikWebUI";
            ((RadButtonElement)btnSave.GetChildAt(0)).CustomFontSize = 16F;
            ((RadButtonElement)btnSave.GetChildAt(0)).UseCompatibleTextRendering = false;
            // 
            // commandBarRowElement2
            // 
            commandBarRowElement2.MinSize = new Size(25, 25);
            commandBarRowElement2.Name = "commandBarRowElement2";
            // 
            // GenerateCodeView
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(radGroupVBACode);
            Controls.Add(radGroupDescribe);
            Controls.Add(radCollapsiblePanelExplanation);
            Name = "GenerateCodeView";
            Size = new Size(350, 600);
            radCollapsiblePanelExplanation.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radCollapsiblePanelExplanation).EndInit();
            radCollapsiblePanelExplanation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radGroupDescribe).EndInit();
            radGroupDescribe.ResumeLayout(false);
            tableLayoutPanelDescribeCodeRoot.ResumeLayout(false);
            tableLayoutPanelDescribeCodeButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnSend).EndInit();
            ((System.ComponentModel.ISupportInitialize)radCommandBar).EndInit();
            ((System.ComponentModel.ISupportInitialize)radGroupVBACode).EndInit();
            radGroupVBACode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radSyntaxEditorVBACode).EndInit();
            tableLayoutPanelVBA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radPanelButtons).EndInit();
            radPanelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnInsert).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCopy).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSave).EndInit();
            ResumeLayout(false);
        }
    }
}
