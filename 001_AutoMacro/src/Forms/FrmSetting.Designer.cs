namespace AutoMacro.Forms
{
    partial class FrmSetting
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
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabMenus = new System.Windows.Forms.TabPage();
            this.lstMenuItems = new System.Windows.Forms.CheckedListBox();
            this.tabToolbars = new System.Windows.Forms.TabPage();
            this.chkHideClipboardHistory = new System.Windows.Forms.CheckBox();
            this.tabServices = new System.Windows.Forms.TabPage();
            this.lblAIServiceUrl = new System.Windows.Forms.Label();
            this.txtAIServiceUrl = new System.Windows.Forms.TextBox();
            this.lblGithubApiUrl = new System.Windows.Forms.Label();
            this.txtGithubApiUrl = new System.Windows.Forms.TextBox();
            this.tabAI = new System.Windows.Forms.TabPage();
            this.lblChatDock = new System.Windows.Forms.Label();
            this.cbxChatDock = new System.Windows.Forms.ComboBox();
            this.lblChatFontSize = new System.Windows.Forms.Label();
            this.txtChatFontSize = new System.Windows.Forms.TextBox();
            this.lblEditorFontSize = new System.Windows.Forms.Label();
            this.txtEditorFontSize = new System.Windows.Forms.TextBox();
            this.lblChatHistory = new System.Windows.Forms.Label();
            this.txtChatHistory = new System.Windows.Forms.TextBox();
            this.chkAISyntaxNumbers = new System.Windows.Forms.CheckBox();
            this.chkAIAutoInsert = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabSettings.SuspendLayout();
            this.tabMenus.SuspendLayout();
            this.tabToolbars.SuspendLayout();
            this.tabServices.SuspendLayout();
            this.tabAI.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabMenus);
            this.tabSettings.Controls.Add(this.tabToolbars);
            this.tabSettings.Controls.Add(this.tabServices);
            this.tabSettings.Controls.Add(this.tabAI);
            this.tabSettings.Location = new System.Drawing.Point(8, 8);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(384, 300);
            this.tabSettings.TabIndex = 0;
            // 
            // tabMenus
            // 
            this.tabMenus.Controls.Add(this.lstMenuItems);
            this.tabMenus.Name = "tabMenus";
            this.tabMenus.Text = "Menus";
            // 
            // lstMenuItems
            // 
            this.lstMenuItems.CheckOnClick = true;
            this.lstMenuItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMenuItems.Name = "lstMenuItems";
            this.lstMenuItems.TabIndex = 0;
            // 
            // tabToolbars
            // 
            this.tabToolbars.Controls.Add(this.chkHideClipboardHistory);
            this.tabToolbars.Name = "tabToolbars";
            this.tabToolbars.Text = "Toolbars";
            // 
            // chkHideClipboardHistory
            // 
            this.chkHideClipboardHistory.AutoSize = true;
            this.chkHideClipboardHistory.Location = new System.Drawing.Point(12, 16);
            this.chkHideClipboardHistory.Name = "chkHideClipboardHistory";
            this.chkHideClipboardHistory.Text = "Hide the clipboard history toolbar";
            this.chkHideClipboardHistory.TabIndex = 0;
            // 
            // tabServices
            // 
            this.tabServices.Controls.Add(this.lblAIServiceUrl);
            this.tabServices.Controls.Add(this.txtAIServiceUrl);
            this.tabServices.Controls.Add(this.lblGithubApiUrl);
            this.tabServices.Controls.Add(this.txtGithubApiUrl);
            this.tabServices.Name = "tabServices";
            this.tabServices.Text = "Services";
            // 
            // lblAIServiceUrl
            // 
            this.lblAIServiceUrl.Location = new System.Drawing.Point(12, 16);
            this.lblAIServiceUrl.Name = "lblAIServiceUrl";
            this.lblAIServiceUrl.Size = new System.Drawing.Size(350, 20);
            this.lblAIServiceUrl.Text = "AI service address";
            // 
            // txtAIServiceUrl
            // 
            this.txtAIServiceUrl.Location = new System.Drawing.Point(12, 38);
            this.txtAIServiceUrl.Name = "txtAIServiceUrl";
            this.txtAIServiceUrl.Size = new System.Drawing.Size(350, 20);
            this.txtAIServiceUrl.TabIndex = 0;
            // 
            // lblGithubApiUrl
            // 
            this.lblGithubApiUrl.Location = new System.Drawing.Point(12, 72);
            this.lblGithubApiUrl.Name = "lblGithubApiUrl";
            this.lblGithubApiUrl.Size = new System.Drawing.Size(350, 20);
            this.lblGithubApiUrl.Text = "GitHub API address";
            // 
            // txtGithubApiUrl
            // 
            this.txtGithubApiUrl.Location = new System.Drawing.Point(12, 94);
            this.txtGithubApiUrl.Name = "txtGithubApiUrl";
            this.txtGithubApiUrl.Size = new System.Drawing.Size(350, 20);
            this.txtGithubApiUrl.TabIndex = 1;
            // 
            // tabAI
            // 
            this.tabAI.Controls.Add(this.lblChatDock);
            this.tabAI.Controls.Add(this.cbxChatDock);
            this.tabAI.Controls.Add(this.lblChatFontSize);
            this.tabAI.Controls.Add(this.txtChatFontSize);
            this.tabAI.Controls.Add(this.lblEditorFontSize);
            this.tabAI.Controls.Add(this.txtEditorFontSize);
            this.tabAI.Controls.Add(this.lblChatHistory);
            this.tabAI.Controls.Add(this.txtChatHistory);
            this.tabAI.Controls.Add(this.chkAISyntaxNumbers);
            this.tabAI.Controls.Add(this.chkAIAutoInsert);
            this.tabAI.Name = "tabAI";
            this.tabAI.Text = "AI";
            // 
            // lblChatDock
            // 
            this.lblChatDock.Location = new System.Drawing.Point(12, 19);
            this.lblChatDock.Name = "lblChatDock";
            this.lblChatDock.Size = new System.Drawing.Size(200, 20);
            this.lblChatDock.Text = "Chat pane side";
            // 
            // cbxChatDock
            // 
            this.cbxChatDock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChatDock.Items.AddRange(new object[] { "left", "right" });
            this.cbxChatDock.Location = new System.Drawing.Point(220, 16);
            this.cbxChatDock.Name = "cbxChatDock";
            this.cbxChatDock.Size = new System.Drawing.Size(140, 21);
            this.cbxChatDock.TabIndex = 0;
            // 
            // lblChatFontSize
            // 
            this.lblChatFontSize.Location = new System.Drawing.Point(12, 51);
            this.lblChatFontSize.Name = "lblChatFontSize";
            this.lblChatFontSize.Size = new System.Drawing.Size(200, 20);
            this.lblChatFontSize.Text = "Chat font size";
            // 
            // txtChatFontSize
            // 
            this.txtChatFontSize.Location = new System.Drawing.Point(220, 48);
            this.txtChatFontSize.Name = "txtChatFontSize";
            this.txtChatFontSize.Size = new System.Drawing.Size(60, 20);
            this.txtChatFontSize.TabIndex = 1;
            this.txtChatFontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumber_KeyPress);
            // 
            // lblEditorFontSize
            // 
            this.lblEditorFontSize.Location = new System.Drawing.Point(12, 83);
            this.lblEditorFontSize.Name = "lblEditorFontSize";
            this.lblEditorFontSize.Size = new System.Drawing.Size(200, 20);
            this.lblEditorFontSize.Text = "Code editor font size";
            // 
            // txtEditorFontSize
            // 
            this.txtEditorFontSize.Location = new System.Drawing.Point(220, 80);
            this.txtEditorFontSize.Name = "txtEditorFontSize";
            this.txtEditorFontSize.Size = new System.Drawing.Size(60, 20);
            this.txtEditorFontSize.TabIndex = 2;
            this.txtEditorFontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumber_KeyPress);
            // 
            // lblChatHistory
            // 
            this.lblChatHistory.Location = new System.Drawing.Point(12, 115);
            this.lblChatHistory.Name = "lblChatHistory";
            this.lblChatHistory.Size = new System.Drawing.Size(200, 20);
            this.lblChatHistory.Text = "Chat history lines (0 = off)";
            // 
            // txtChatHistory
            // 
            this.txtChatHistory.Location = new System.Drawing.Point(220, 112);
            this.txtChatHistory.Name = "txtChatHistory";
            this.txtChatHistory.Size = new System.Drawing.Size(60, 20);
            this.txtChatHistory.TabIndex = 3;
            this.txtChatHistory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNumber_KeyPress);
            // 
            // chkAISyntaxNumbers
            // 
            this.chkAISyntaxNumbers.AutoSize = true;
            this.chkAISyntaxNumbers.Location = new System.Drawing.Point(12, 147);
            this.chkAISyntaxNumbers.Name = "chkAISyntaxNumbers";
            this.chkAISyntaxNumbers.Text = "Line numbers in the code editors";
            this.chkAISyntaxNumbers.TabIndex = 4;
            // 
            // chkAIAutoInsert
            // 
            this.chkAIAutoInsert.AutoSize = true;
            this.chkAIAutoInsert.Location = new System.Drawing.Point(12, 175);
            this.chkAIAutoInsert.Name = "chkAIAutoInsert";
            this.chkAIAutoInsert.Text = "Insert generated code automatically";
            this.chkAIAutoInsert.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(236, 316);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(317, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmSetting
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 350);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.tabSettings.ResumeLayout(false);
            this.tabMenus.ResumeLayout(false);
            this.tabToolbars.ResumeLayout(false);
            this.tabToolbars.PerformLayout();
            this.tabServices.ResumeLayout(false);
            this.tabServices.PerformLayout();
            this.tabAI.ResumeLayout(false);
            this.tabAI.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabMenus;
        private System.Windows.Forms.CheckedListBox lstMenuItems;
        private System.Windows.Forms.TabPage tabToolbars;
        private System.Windows.Forms.CheckBox chkHideClipboardHistory;
        private System.Windows.Forms.TabPage tabServices;
        private System.Windows.Forms.Label lblAIServiceUrl;
        private System.Windows.Forms.TextBox txtAIServiceUrl;
        private System.Windows.Forms.Label lblGithubApiUrl;
        private System.Windows.Forms.TextBox txtGithubApiUrl;
        private System.Windows.Forms.TabPage tabAI;
        private System.Windows.Forms.Label lblChatDock;
        private System.Windows.Forms.ComboBox cbxChatDock;
        private System.Windows.Forms.Label lblChatFontSize;
        private System.Windows.Forms.TextBox txtChatFontSize;
        private System.Windows.Forms.Label lblEditorFontSize;
        private System.Windows.Forms.TextBox txtEditorFontSize;
        private System.Windows.Forms.Label lblChatHistory;
        private System.Windows.Forms.TextBox txtChatHistory;
        private System.Windows.Forms.CheckBox chkAISyntaxNumbers;
        private System.Windows.Forms.CheckBox chkAIAutoInsert;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
