namespace AutoMacro.Forms
{
    partial class FrmIE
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIE));
            this.label1 = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.btnExtractElements = new System.Windows.Forms.Button();
            this.lvProperty = new System.Windows.Forms.ListView();
            this.col_Property = new System.Windows.Forms.ColumnHeader();
            this.col_Value = new System.Windows.Forms.ColumnHeader();
            this.txtElement = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabElement = new System.Windows.Forms.TabControl();
            this.tabElementAll = new System.Windows.Forms.TabPage();
            this.lvElementAll = new System.Windows.Forms.ListView();
            this.col_Index_A = new System.Windows.Forms.ColumnHeader();
            this.col_Category_A = new System.Windows.Forms.ColumnHeader();
            this.col_ID_A = new System.Windows.Forms.ColumnHeader();
            this.col_Name_A = new System.Windows.Forms.ColumnHeader();
            this.col_Tag_A = new System.Windows.Forms.ColumnHeader();
            this.tabElementInteractive = new System.Windows.Forms.TabPage();
            this.lvElementInteractive = new System.Windows.Forms.ListView();
            this.col_Index_I = new System.Windows.Forms.ColumnHeader();
            this.col_Category_I = new System.Windows.Forms.ColumnHeader();
            this.col_ID_I = new System.Windows.Forms.ColumnHeader();
            this.col_Name_I = new System.Windows.Forms.ColumnHeader();
            this.col_Tag_I = new System.Windows.Forms.ColumnHeader();
            this.tabElementData = new System.Windows.Forms.TabPage();
            this.lvElementData = new System.Windows.Forms.ListView();
            this.col_Index_D = new System.Windows.Forms.ColumnHeader();
            this.col_Category_D = new System.Windows.Forms.ColumnHeader();
            this.col_ID_D = new System.Windows.Forms.ColumnHeader();
            this.col_Name_D = new System.Windows.Forms.ColumnHeader();
            this.col_Tag_D = new System.Windows.Forms.ColumnHeader();
            this.dgvSelectedElement = new System.Windows.Forms.DataGridView();
            this.col_SearchType_DG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SearchValue_DG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Index_DG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearchValue = new System.Windows.Forms.TextBox();
            this.cbxSearchType = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnRemoveAction = new System.Windows.Forms.Button();
            this.btnAddAction = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lvActions = new AutoMacro.UserCtrl.ListViewEx();
            this.col_SearchType = new System.Windows.Forms.ColumnHeader();
            this.col_SearchValue = new System.Windows.Forms.ColumnHeader();
            this.col_Index = new System.Windows.Forms.ColumnHeader();
            this.col_Action = new System.Windows.Forms.ColumnHeader();
            this.col_ActionValue = new System.Windows.Forms.ColumnHeader();
            this.tabAction = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtActionText = new System.Windows.Forms.TextBox();
            this.cbxActionInteractive = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cbxActionData = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.chkMakeIEInvisible = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.tabElement.SuspendLayout();
            this.tabElementAll.SuspendLayout();
            this.tabElementInteractive.SuspendLayout();
            this.tabElementData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectedElement)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabAction.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtURL
            // 
            resources.ApplyResources(this.txtURL, "txtURL");
            this.txtURL.Name = "txtURL";
            this.txtURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtURL_KeyDown);
            // 
            // btnExtractElements
            // 
            resources.ApplyResources(this.btnExtractElements, "btnExtractElements");
            this.btnExtractElements.Name = "btnExtractElements";
            this.btnExtractElements.UseVisualStyleBackColor = true;
            this.btnExtractElements.Click += new System.EventHandler(this.BtnExtractElements_Click);
            // 
            // lvProperty
            // 
            this.lvProperty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Property,
            this.col_Value});
            this.lvProperty.FullRowSelect = true;
            this.lvProperty.GridLines = true;
            this.lvProperty.HideSelection = false;
            resources.ApplyResources(this.lvProperty, "lvProperty");
            this.lvProperty.MultiSelect = false;
            this.lvProperty.Name = "lvProperty";
            this.lvProperty.UseCompatibleStateImageBehavior = false;
            this.lvProperty.View = System.Windows.Forms.View.Details;
            // 
            // col_Property
            // 
            resources.ApplyResources(this.col_Property, "col_Property");
            // 
            // col_Value
            // 
            resources.ApplyResources(this.col_Value, "col_Value");
            // 
            // txtElement
            // 
            resources.ApplyResources(this.txtElement, "txtElement");
            this.txtElement.Name = "txtElement";
            this.txtElement.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabElement);
            this.groupBox1.Controls.Add(this.dgvSelectedElement);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtElement);
            this.groupBox1.Controls.Add(this.txtSearchValue);
            this.groupBox1.Controls.Add(this.cbxSearchType);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tabElement
            // 
            this.tabElement.Controls.Add(this.tabElementAll);
            this.tabElement.Controls.Add(this.tabElementInteractive);
            this.tabElement.Controls.Add(this.tabElementData);
            resources.ApplyResources(this.tabElement, "tabElement");
            this.tabElement.Name = "tabElement";
            this.tabElement.SelectedIndex = 0;
            // 
            // tabElementAll
            // 
            this.tabElementAll.Controls.Add(this.lvElementAll);
            resources.ApplyResources(this.tabElementAll, "tabElementAll");
            this.tabElementAll.Name = "tabElementAll";
            this.tabElementAll.UseVisualStyleBackColor = true;
            // 
            // lvElementAll
            // 
            resources.ApplyResources(this.lvElementAll, "lvElementAll");
            this.lvElementAll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Index_A,
            this.col_Category_A,
            this.col_ID_A,
            this.col_Name_A,
            this.col_Tag_A});
            this.lvElementAll.FullRowSelect = true;
            this.lvElementAll.GridLines = true;
            this.lvElementAll.HideSelection = false;
            this.lvElementAll.MultiSelect = false;
            this.lvElementAll.Name = "lvElementAll";
            this.lvElementAll.UseCompatibleStateImageBehavior = false;
            this.lvElementAll.View = System.Windows.Forms.View.Details;
            this.lvElementAll.SelectedIndexChanged += new System.EventHandler(this.LvAllElements_SelectedIndexChanged);
            // 
            // col_Index_A
            // 
            resources.ApplyResources(this.col_Index_A, "col_Index_A");
            // 
            // col_Category_A
            // 
            resources.ApplyResources(this.col_Category_A, "col_Category_A");
            // 
            // col_ID_A
            // 
            resources.ApplyResources(this.col_ID_A, "col_ID_A");
            // 
            // col_Name_A
            // 
            resources.ApplyResources(this.col_Name_A, "col_Name_A");
            // 
            // col_Tag_A
            // 
            resources.ApplyResources(this.col_Tag_A, "col_Tag_A");
            // 
            // tabElementInteractive
            // 
            this.tabElementInteractive.Controls.Add(this.lvElementInteractive);
            resources.ApplyResources(this.tabElementInteractive, "tabElementInteractive");
            this.tabElementInteractive.Name = "tabElementInteractive";
            this.tabElementInteractive.UseVisualStyleBackColor = true;
            // 
            // lvElementInteractive
            // 
            resources.ApplyResources(this.lvElementInteractive, "lvElementInteractive");
            this.lvElementInteractive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Index_I,
            this.col_Category_I,
            this.col_ID_I,
            this.col_Name_I,
            this.col_Tag_I});
            this.lvElementInteractive.FullRowSelect = true;
            this.lvElementInteractive.GridLines = true;
            this.lvElementInteractive.HideSelection = false;
            this.lvElementInteractive.MultiSelect = false;
            this.lvElementInteractive.Name = "lvElementInteractive";
            this.lvElementInteractive.UseCompatibleStateImageBehavior = false;
            this.lvElementInteractive.View = System.Windows.Forms.View.Details;
            this.lvElementInteractive.SelectedIndexChanged += new System.EventHandler(this.LvAllElements_SelectedIndexChanged);
            // 
            // col_Index_I
            // 
            resources.ApplyResources(this.col_Index_I, "col_Index_I");
            // 
            // col_Category_I
            // 
            resources.ApplyResources(this.col_Category_I, "col_Category_I");
            // 
            // col_ID_I
            // 
            resources.ApplyResources(this.col_ID_I, "col_ID_I");
            // 
            // col_Name_I
            // 
            resources.ApplyResources(this.col_Name_I, "col_Name_I");
            // 
            // col_Tag_I
            // 
            resources.ApplyResources(this.col_Tag_I, "col_Tag_I");
            // 
            // tabElementData
            // 
            this.tabElementData.Controls.Add(this.lvElementData);
            resources.ApplyResources(this.tabElementData, "tabElementData");
            this.tabElementData.Name = "tabElementData";
            this.tabElementData.UseVisualStyleBackColor = true;
            // 
            // lvElementData
            // 
            resources.ApplyResources(this.lvElementData, "lvElementData");
            this.lvElementData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Index_D,
            this.col_Category_D,
            this.col_ID_D,
            this.col_Name_D,
            this.col_Tag_D});
            this.lvElementData.FullRowSelect = true;
            this.lvElementData.GridLines = true;
            this.lvElementData.HideSelection = false;
            this.lvElementData.MultiSelect = false;
            this.lvElementData.Name = "lvElementData";
            this.lvElementData.UseCompatibleStateImageBehavior = false;
            this.lvElementData.View = System.Windows.Forms.View.Details;
            this.lvElementData.SelectedIndexChanged += new System.EventHandler(this.LvAllElements_SelectedIndexChanged);
            // 
            // col_Index_D
            // 
            resources.ApplyResources(this.col_Index_D, "col_Index_D");
            // 
            // col_Category_D
            // 
            resources.ApplyResources(this.col_Category_D, "col_Category_D");
            // 
            // col_ID_D
            // 
            resources.ApplyResources(this.col_ID_D, "col_ID_D");
            // 
            // col_Name_D
            // 
            resources.ApplyResources(this.col_Name_D, "col_Name_D");
            // 
            // col_Tag_D
            // 
            resources.ApplyResources(this.col_Tag_D, "col_Tag_D");
            // 
            // dgvSelectedElement
            // 
            this.dgvSelectedElement.AllowUserToAddRows = false;
            this.dgvSelectedElement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelectedElement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_SearchType_DG,
            this.col_SearchValue_DG,
            this.col_Index_DG});
            resources.ApplyResources(this.dgvSelectedElement, "dgvSelectedElement");
            this.dgvSelectedElement.Name = "dgvSelectedElement";
            // 
            // col_SearchType_DG
            // 
            resources.ApplyResources(this.col_SearchType_DG, "col_SearchType_DG");
            this.col_SearchType_DG.Name = "col_SearchType_DG";
            // 
            // col_SearchValue_DG
            // 
            resources.ApplyResources(this.col_SearchValue_DG, "col_SearchValue_DG");
            this.col_SearchValue_DG.Name = "col_SearchValue_DG";
            // 
            // col_Index_DG
            // 
            resources.ApplyResources(this.col_Index_DG, "col_Index_DG");
            this.col_Index_DG.Name = "col_Index_DG";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // txtSearchValue
            // 
            resources.ApplyResources(this.txtSearchValue, "txtSearchValue");
            this.txtSearchValue.Name = "txtSearchValue";
            // 
            // cbxSearchType
            // 
            this.cbxSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSearchType.FormattingEnabled = true;
            this.cbxSearchType.Items.AddRange(new object[] {
            resources.GetString("cbxSearchType.Items"),
            resources.GetString("cbxSearchType.Items1"),
            resources.GetString("cbxSearchType.Items2")});
            resources.ApplyResources(this.cbxSearchType, "cbxSearchType");
            this.cbxSearchType.Name = "cbxSearchType";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.lvProperty);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnRemoveAction);
            this.groupBox4.Controls.Add(this.btnAddAction);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.lvActions);
            this.groupBox4.Controls.Add(this.tabAction);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnRemoveAction
            // 
            resources.ApplyResources(this.btnRemoveAction, "btnRemoveAction");
            this.btnRemoveAction.Name = "btnRemoveAction";
            this.btnRemoveAction.UseVisualStyleBackColor = true;
            this.btnRemoveAction.Click += new System.EventHandler(this.BtnRemoveAction_Click);
            // 
            // btnAddAction
            // 
            resources.ApplyResources(this.btnAddAction, "btnAddAction");
            this.btnAddAction.Name = "btnAddAction";
            this.btnAddAction.UseVisualStyleBackColor = true;
            this.btnAddAction.Click += new System.EventHandler(this.BtnAddAction_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lvActions
            // 
            this.lvActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_SearchType,
            this.col_SearchValue,
            this.col_Index,
            this.col_Action,
            this.col_ActionValue});
            this.lvActions.FullRowSelect = true;
            this.lvActions.HideSelection = false;
            this.lvActions.LineAfter = -1;
            this.lvActions.LineBefore = -1;
            resources.ApplyResources(this.lvActions, "lvActions");
            this.lvActions.MultiSelect = false;
            this.lvActions.Name = "lvActions";
            this.lvActions.UseCompatibleStateImageBehavior = false;
            this.lvActions.View = System.Windows.Forms.View.Details;
            this.lvActions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LvActions_MouseDown);
            this.lvActions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LvActions_MouseMove);
            this.lvActions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LvActions_MouseUp);
            // 
            // col_SearchType
            // 
            resources.ApplyResources(this.col_SearchType, "col_SearchType");
            // 
            // col_SearchValue
            // 
            resources.ApplyResources(this.col_SearchValue, "col_SearchValue");
            // 
            // col_Index
            // 
            resources.ApplyResources(this.col_Index, "col_Index");
            // 
            // col_Action
            // 
            resources.ApplyResources(this.col_Action, "col_Action");
            // 
            // col_ActionValue
            // 
            resources.ApplyResources(this.col_ActionValue, "col_ActionValue");
            // 
            // tabAction
            // 
            resources.ApplyResources(this.tabAction, "tabAction");
            this.tabAction.Controls.Add(this.tabPage1);
            this.tabAction.Controls.Add(this.tabPage2);
            this.tabAction.Multiline = true;
            this.tabAction.Name = "tabAction";
            this.tabAction.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtActionText);
            this.tabPage1.Controls.Add(this.cbxActionInteractive);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtActionText
            // 
            resources.ApplyResources(this.txtActionText, "txtActionText");
            this.txtActionText.Name = "txtActionText";
            // 
            // cbxActionInteractive
            // 
            this.cbxActionInteractive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxActionInteractive.FormattingEnabled = true;
            this.cbxActionInteractive.Items.AddRange(new object[] {
            resources.GetString("cbxActionInteractive.Items"),
            resources.GetString("cbxActionInteractive.Items1")});
            resources.ApplyResources(this.cbxActionInteractive, "cbxActionInteractive");
            this.cbxActionInteractive.Name = "cbxActionInteractive";
            this.cbxActionInteractive.SelectedIndexChanged += new System.EventHandler(this.CbxActionInteractive_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cbxActionData);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cbxActionData
            // 
            this.cbxActionData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxActionData.FormattingEnabled = true;
            this.cbxActionData.Items.AddRange(new object[] {
            resources.GetString("cbxActionData.Items"),
            resources.GetString("cbxActionData.Items1"),
            resources.GetString("cbxActionData.Items2")});
            resources.ApplyResources(this.cbxActionData, "cbxActionData");
            this.cbxActionData.Name = "cbxActionData";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tslStatus
            // 
            this.tslStatus.Name = "tslStatus";
            resources.ApplyResources(this.tslStatus, "tslStatus");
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCode);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // chkMakeIEInvisible
            // 
            resources.ApplyResources(this.chkMakeIEInvisible, "chkMakeIEInvisible");
            this.chkMakeIEInvisible.Name = "chkMakeIEInvisible";
            this.chkMakeIEInvisible.UseVisualStyleBackColor = true;
            this.chkMakeIEInvisible.CheckedChanged += new System.EventHandler(this.ChkMakeIEInvisible_CheckedChanged);
            // 
            // FrmIE
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.chkMakeIEInvisible);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExtractElements);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIE";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmIE_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmIE_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabElement.ResumeLayout(false);
            this.tabElementAll.ResumeLayout(false);
            this.tabElementInteractive.ResumeLayout(false);
            this.tabElementData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectedElement)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tabAction.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Button btnExtractElements;
        private System.Windows.Forms.ListView lvProperty;
        private System.Windows.Forms.ColumnHeader col_Property;
        private System.Windows.Forms.ColumnHeader col_Value;
        private System.Windows.Forms.TextBox txtElement;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbxSearchType;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearchValue;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListView lvElementAll;
        private System.Windows.Forms.ColumnHeader col_Index_A;
        private System.Windows.Forms.ColumnHeader col_Category_A;
        private System.Windows.Forms.ColumnHeader col_ID_A;
        private System.Windows.Forms.ColumnHeader col_Name_A;
        private System.Windows.Forms.ColumnHeader col_Tag_A;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tslStatus;
        private AutoMacro.UserCtrl.ListViewEx lvActions;
        private System.Windows.Forms.TabControl tabAction;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox cbxActionInteractive;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtActionText;
        private System.Windows.Forms.Button btnRemoveAction;
        private System.Windows.Forms.Button btnAddAction;
        private System.Windows.Forms.ComboBox cbxActionData;
        private System.Windows.Forms.ColumnHeader col_SearchType;
        private System.Windows.Forms.ColumnHeader col_SearchValue;
        private System.Windows.Forms.ColumnHeader col_Index;
        private System.Windows.Forms.ColumnHeader col_Action;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvSelectedElement;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SearchType_DG;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SearchValue_DG;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Index_DG;
        private System.Windows.Forms.ColumnHeader col_ActionValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.CheckBox chkMakeIEInvisible;
        private System.Windows.Forms.TabControl tabElement;
        private System.Windows.Forms.TabPage tabElementAll;
        private System.Windows.Forms.TabPage tabElementInteractive;
        private System.Windows.Forms.ListView lvElementInteractive;
        private System.Windows.Forms.ColumnHeader col_Index_I;
        private System.Windows.Forms.ColumnHeader col_Category_I;
        private System.Windows.Forms.ColumnHeader col_ID_I;
        private System.Windows.Forms.ColumnHeader col_Name_I;
        private System.Windows.Forms.ColumnHeader col_Tag_I;
        private System.Windows.Forms.TabPage tabElementData;
        private System.Windows.Forms.ListView lvElementData;
        private System.Windows.Forms.ColumnHeader col_Index_D;
        private System.Windows.Forms.ColumnHeader col_Category_D;
        private System.Windows.Forms.ColumnHeader col_ID_D;
        private System.Windows.Forms.ColumnHeader col_Name_D;
        private System.Windows.Forms.ColumnHeader col_Tag_D;
    }
}
