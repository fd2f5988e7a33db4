namespace AutoMacro.Forms
{
    partial class FrmGithub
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGithub));
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.tvContent = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtFile = new System.Windows.Forms.RichTextBox();
            this.lstGitName = new AutoMacro.Utils.ExListBox();
            this.tsNavigator = new System.Windows.Forms.ToolStrip();
            this.btnMoveFirst = new System.Windows.Forms.ToolStripButton();
            this.btnMovePrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtPosition = new System.Windows.Forms.ToolStripTextBox();
            this.lblTotalCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMoveNext = new System.Windows.Forms.ToolStripButton();
            this.btnMoveLast = new System.Windows.Forms.ToolStripButton();
            this.gbxGithub = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnCopySelection = new System.Windows.Forms.Button();
            this.btnInsertSelection = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tsNavigator.SuspendLayout();
            this.gbxGithub.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // txtKeyword
            // 
            resources.ApplyResources(this.txtKeyword, "txtKeyword");
            this.txtKeyword.Name = "txtKeyword";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblResult
            // 
            resources.ApplyResources(this.lblResult, "lblResult");
            this.lblResult.Name = "lblResult";
            // 
            // tvContent
            // 
            resources.ApplyResources(this.tvContent, "tvContent");
            this.tvContent.ImageList = this.imageList1;
            this.tvContent.Name = "tvContent";
            this.tvContent.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvContent_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder (1).png");
            this.imageList1.Images.SetKeyName(1, "folder_open.png");
            this.imageList1.Images.SetKeyName(2, "text_block.png");
            this.imageList1.Images.SetKeyName(3, "text.png");
            // 
            // txtFile
            // 
            resources.ApplyResources(this.txtFile, "txtFile");
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.SelectionChanged += new System.EventHandler(this.TxtFile_SelectionChanged);
            this.txtFile.TextChanged += new System.EventHandler(this.TxtFile_TextChanged);
            // 
            // lstGitName
            // 
            this.lstGitName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstGitName.FormattingEnabled = true;
            resources.ApplyResources(this.lstGitName, "lstGitName");
            this.lstGitName.Name = "lstGitName";
            this.lstGitName.SelectedIndexChanged += new System.EventHandler(this.LstGitName_SelectedIndexChanged);
            // 
            // tsNavigator
            // 
            resources.ApplyResources(this.tsNavigator, "tsNavigator");
            this.tsNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMoveFirst,
            this.btnMovePrev,
            this.toolStripSeparator1,
            this.txtPosition,
            this.lblTotalCount,
            this.toolStripSeparator2,
            this.btnMoveNext,
            this.btnMoveLast});
            this.tsNavigator.Name = "tsNavigator";
            // 
            // btnMoveFirst
            // 
            this.btnMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnMoveFirst, "btnMoveFirst");
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.Click += new System.EventHandler(this.BtnMoveFirst_Click);
            // 
            // btnMovePrev
            // 
            this.btnMovePrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnMovePrev, "btnMovePrev");
            this.btnMovePrev.Name = "btnMovePrev";
            this.btnMovePrev.Click += new System.EventHandler(this.BtnMovePrev_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // txtPosition
            // 
            resources.ApplyResources(this.txtPosition, "txtPosition");
            this.txtPosition.Name = "txtPosition";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Name = "lblTotalCount";
            resources.ApplyResources(this.lblTotalCount, "lblTotalCount");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnMoveNext, "btnMoveNext");
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.Click += new System.EventHandler(this.BtnMoveNext_Click);
            // 
            // btnMoveLast
            // 
            this.btnMoveLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnMoveLast, "btnMoveLast");
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.Click += new System.EventHandler(this.BtnMoveLast_Click);
            // 
            // gbxGithub
            // 
            this.gbxGithub.Controls.Add(this.label3);
            this.gbxGithub.Controls.Add(this.label2);
            this.gbxGithub.Controls.Add(this.lblDescription);
            this.gbxGithub.Controls.Add(this.tvContent);
            this.gbxGithub.Controls.Add(this.txtFile);
            resources.ApplyResources(this.gbxGithub, "gbxGithub");
            this.gbxGithub.Name = "gbxGithub";
            this.gbxGithub.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // btnCopySelection
            // 
            resources.ApplyResources(this.btnCopySelection, "btnCopySelection");
            this.btnCopySelection.Name = "btnCopySelection";
            this.btnCopySelection.UseVisualStyleBackColor = true;
            this.btnCopySelection.Click += new System.EventHandler(this.BtnCopySelection_Click);
            // 
            // btnInsertSelection
            // 
            resources.ApplyResources(this.btnInsertSelection, "btnInsertSelection");
            this.btnInsertSelection.Name = "btnInsertSelection";
            this.btnInsertSelection.UseVisualStyleBackColor = true;
            this.btnInsertSelection.Click += new System.EventHandler(this.BtnInsertSelection_Click);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmGithub
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInsertSelection);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnCopySelection);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.gbxGithub);
            this.Controls.Add(this.tsNavigator);
            this.Controls.Add(this.lstGitName);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmGithub";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGithub_FormClosing);
            this.tsNavigator.ResumeLayout(false);
            this.tsNavigator.PerformLayout();
            this.gbxGithub.ResumeLayout(false);
            this.gbxGithub.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.TreeView tvContent;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.RichTextBox txtFile;
        private AutoMacro.Utils.ExListBox lstGitName;
        private System.Windows.Forms.ToolStrip tsNavigator;
        private System.Windows.Forms.ToolStripButton btnMoveFirst;
        private System.Windows.Forms.ToolStripButton btnMovePrev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox txtPosition;
        private System.Windows.Forms.ToolStripLabel lblTotalCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnMoveNext;
        private System.Windows.Forms.ToolStripButton btnMoveLast;
        private System.Windows.Forms.GroupBox gbxGithub;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnCopySelection;
        private System.Windows.Forms.Button btnInsertSelection;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
