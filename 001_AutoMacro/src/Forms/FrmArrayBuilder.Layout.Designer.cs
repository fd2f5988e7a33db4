using System.Windows.Forms;
using AutoMacro.UserCtrl;

namespace AutoMacro.Forms
{
    public partial class FrmArrayBuilder : Form
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmArrayBuilder));
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabArray = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnArray_SetValue = new System.Windows.Forms.Button();
            this.btnArray_IncreaseSize = new System.Windows.Forms.Button();
            this.btnArray_ToString = new System.Windows.Forms.Button();
            this.btnArray_Erase = new System.Windows.Forms.Button();
            this.btnArray_ReadAllItems = new System.Windows.Forms.Button();
            this.cbxValueType = new System.Windows.Forms.ComboBox();
            this.lblValueType = new System.Windows.Forms.Label();
            this.gbxDimensionSize = new System.Windows.Forms.GroupBox();
            this.lblUB2 = new System.Windows.Forms.Label();
            this.cbxDimension = new System.Windows.Forms.ComboBox();
            this.txtUB2 = new System.Windows.Forms.TextBox();
            this.txtLB1 = new System.Windows.Forms.TextBox();
            this.lblLB1 = new System.Windows.Forms.Label();
            this.lblLB2 = new System.Windows.Forms.Label();
            this.txtUB1 = new System.Windows.Forms.TextBox();
            this.lblUB1 = new System.Windows.Forms.Label();
            this.txtLB2 = new System.Windows.Forms.TextBox();
            this.gbxDecType = new System.Windows.Forms.GroupBox();
            this.rbStatic = new System.Windows.Forms.RadioButton();
            this.rbDynamic = new System.Windows.Forms.RadioButton();
            this.tabCollection = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnCollection_RemoveItem = new System.Windows.Forms.Button();
            this.btnCollection_RemoveAllItems = new System.Windows.Forms.Button();
            this.btnCollection_AccessAllItems = new System.Windows.Forms.Button();
            this.btnColleciton_GetNumberOfItems = new System.Windows.Forms.Button();
            this.btnCollection_AccessItem = new System.Windows.Forms.Button();
            this.btnColleciton_AddAfter = new System.Windows.Forms.Button();
            this.btnCollection_AddBefore = new System.Windows.Forms.Button();
            this.btnCollection_AddItem = new System.Windows.Forms.Button();
            this.gbxColType = new System.Windows.Forms.GroupBox();
            this.rbColNotRuntime = new System.Windows.Forms.RadioButton();
            this.tabDictionary = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnDictionary_GetNumberOfItems = new System.Windows.Forms.Button();
            this.btnDictionary_MakeKeyCaseInsensitive = new System.Windows.Forms.Button();
            this.btnDictionary_MakeKeyCaseSensitive = new System.Windows.Forms.Button();
            this.btnDictionary_GoThruAllItems = new System.Windows.Forms.Button();
            this.btnDictionary_RemoveAllItems = new System.Windows.Forms.Button();
            this.btnDictionary_RemoveItem = new System.Windows.Forms.Button();
            this.btnDictionary_CheckIfKeyExists = new System.Windows.Forms.Button();
            this.btnDictionary_GetValueUsingKey = new System.Windows.Forms.Button();
            this.btnDictionary_ChangeValueAtKey = new System.Windows.Forms.Button();
            this.btnDictionary_AddItem = new System.Windows.Forms.Button();
            this.gbxDicType = new System.Windows.Forms.GroupBox();
            this.rbEarlyBind = new System.Windows.Forms.RadioButton();
            this.rbDoNotPopulate = new System.Windows.Forms.RadioButton();
            this.rbReadHardcode = new System.Windows.Forms.RadioButton();
            this.rbRead = new System.Windows.Forms.RadioButton();
            this.txtCode = new AutoMacro.UserCtrl.CodeTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnRangeReset = new System.Windows.Forms.Button();
            this.txtSpecialCode = new System.Windows.Forms.TextBox();
            this.cmsSpecialButton = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.gbxRange = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabCtrl.SuspendLayout();
            this.tabArray.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxDimensionSize.SuspendLayout();
            this.gbxDecType.SuspendLayout();
            this.tabCollection.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gbxColType.SuspendLayout();
            this.tabDictionary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.gbxDicType.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.cmsSpecialButton.SuspendLayout();
            this.gbxRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabArray);
            this.tabCtrl.Controls.Add(this.tabCollection);
            this.tabCtrl.Controls.Add(this.tabDictionary);
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tabArray
            // 
            this.tabArray.BackColor = System.Drawing.SystemColors.Control;
            this.tabArray.Controls.Add(this.groupBox1);
            this.tabArray.Controls.Add(this.cbxValueType);
            this.tabArray.Controls.Add(this.lblValueType);
            this.tabArray.Controls.Add(this.gbxDimensionSize);
            this.tabArray.Controls.Add(this.gbxDecType);
            resources.ApplyResources(this.tabArray, "tabArray");
            this.tabArray.Name = "tabArray";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnArray_SetValue);
            this.groupBox1.Controls.Add(this.btnArray_IncreaseSize);
            this.groupBox1.Controls.Add(this.btnArray_ToString);
            this.groupBox1.Controls.Add(this.btnArray_Erase);
            this.groupBox1.Controls.Add(this.btnArray_ReadAllItems);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnArray_SetValue
            // 
            resources.ApplyResources(this.btnArray_SetValue, "btnArray_SetValue");
            this.btnArray_SetValue.Name = "btnArray_SetValue";
            this.btnArray_SetValue.UseVisualStyleBackColor = true;
            this.btnArray_SetValue.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnArray_SetValue.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnArray_SetValue.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnArray_IncreaseSize
            // 
            resources.ApplyResources(this.btnArray_IncreaseSize, "btnArray_IncreaseSize");
            this.btnArray_IncreaseSize.Name = "btnArray_IncreaseSize";
            this.btnArray_IncreaseSize.UseVisualStyleBackColor = true;
            this.btnArray_IncreaseSize.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnArray_IncreaseSize.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnArray_IncreaseSize.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnArray_ToString
            // 
            resources.ApplyResources(this.btnArray_ToString, "btnArray_ToString");
            this.btnArray_ToString.Name = "btnArray_ToString";
            this.btnArray_ToString.UseVisualStyleBackColor = true;
            this.btnArray_ToString.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnArray_ToString.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnArray_ToString.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnArray_Erase
            // 
            resources.ApplyResources(this.btnArray_Erase, "btnArray_Erase");
            this.btnArray_Erase.Name = "btnArray_Erase";
            this.btnArray_Erase.UseVisualStyleBackColor = true;
            this.btnArray_Erase.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnArray_Erase.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnArray_Erase.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnArray_ReadAllItems
            // 
            resources.ApplyResources(this.btnArray_ReadAllItems, "btnArray_ReadAllItems");
            this.btnArray_ReadAllItems.Name = "btnArray_ReadAllItems";
            this.btnArray_ReadAllItems.UseVisualStyleBackColor = true;
            this.btnArray_ReadAllItems.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnArray_ReadAllItems.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnArray_ReadAllItems.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // cbxValueType
            // 
            this.cbxValueType.FormattingEnabled = true;
            this.cbxValueType.Items.AddRange(new object[] {
            resources.GetString("cbxValueType.Items"),
            resources.GetString("cbxValueType.Items1"),
            resources.GetString("cbxValueType.Items2"),
            resources.GetString("cbxValueType.Items3"),
            resources.GetString("cbxValueType.Items4"),
            resources.GetString("cbxValueType.Items5"),
            resources.GetString("cbxValueType.Items6"),
            resources.GetString("cbxValueType.Items7"),
            resources.GetString("cbxValueType.Items8"),
            resources.GetString("cbxValueType.Items9"),
            resources.GetString("cbxValueType.Items10"),
            resources.GetString("cbxValueType.Items11")});
            resources.ApplyResources(this.cbxValueType, "cbxValueType");
            this.cbxValueType.Name = "cbxValueType";
            this.cbxValueType.SelectedIndexChanged += new System.EventHandler(this.CbxValueType_SelectedIndexChanged);
            // 
            // lblValueType
            // 
            resources.ApplyResources(this.lblValueType, "lblValueType");
            this.lblValueType.BackColor = System.Drawing.SystemColors.Control;
            this.lblValueType.Name = "lblValueType";
            // 
            // gbxDimensionSize
            // 
            this.gbxDimensionSize.Controls.Add(this.lblUB2);
            this.gbxDimensionSize.Controls.Add(this.cbxDimension);
            this.gbxDimensionSize.Controls.Add(this.txtUB2);
            this.gbxDimensionSize.Controls.Add(this.txtLB1);
            this.gbxDimensionSize.Controls.Add(this.lblLB1);
            this.gbxDimensionSize.Controls.Add(this.lblLB2);
            this.gbxDimensionSize.Controls.Add(this.txtUB1);
            this.gbxDimensionSize.Controls.Add(this.lblUB1);
            this.gbxDimensionSize.Controls.Add(this.txtLB2);
            resources.ApplyResources(this.gbxDimensionSize, "gbxDimensionSize");
            this.gbxDimensionSize.Name = "gbxDimensionSize";
            this.gbxDimensionSize.TabStop = false;
            // 
            // lblUB2
            // 
            resources.ApplyResources(this.lblUB2, "lblUB2");
            this.lblUB2.Name = "lblUB2";
            // 
            // cbxDimension
            // 
            this.cbxDimension.FormattingEnabled = true;
            this.cbxDimension.Items.AddRange(new object[] {
            resources.GetString("cbxDimension.Items"),
            resources.GetString("cbxDimension.Items1")});
            resources.ApplyResources(this.cbxDimension, "cbxDimension");
            this.cbxDimension.Name = "cbxDimension";
            this.cbxDimension.SelectedIndexChanged += new System.EventHandler(this.CbxDimension_SelectedIndexChanged);
            // 
            // txtUB2
            // 
            resources.ApplyResources(this.txtUB2, "txtUB2");
            this.txtUB2.Name = "txtUB2";
            this.txtUB2.TextChanged += new System.EventHandler(this.TxtUB2_TextChanged);
            // 
            // txtLB1
            // 
            resources.ApplyResources(this.txtLB1, "txtLB1");
            this.txtLB1.Name = "txtLB1";
            this.txtLB1.TextChanged += new System.EventHandler(this.TxtLB1_TextChanged);
            // 
            // lblLB1
            // 
            resources.ApplyResources(this.lblLB1, "lblLB1");
            this.lblLB1.Name = "lblLB1";
            // 
            // lblLB2
            // 
            resources.ApplyResources(this.lblLB2, "lblLB2");
            this.lblLB2.Name = "lblLB2";
            // 
            // txtUB1
            // 
            resources.ApplyResources(this.txtUB1, "txtUB1");
            this.txtUB1.Name = "txtUB1";
            this.txtUB1.TextChanged += new System.EventHandler(this.TxtUB1_TextChanged);
            // 
            // lblUB1
            // 
            resources.ApplyResources(this.lblUB1, "lblUB1");
            this.lblUB1.Name = "lblUB1";
            // 
            // txtLB2
            // 
            resources.ApplyResources(this.txtLB2, "txtLB2");
            this.txtLB2.Name = "txtLB2";
            this.txtLB2.TextChanged += new System.EventHandler(this.TxtLB2_TextChanged);
            // 
            // gbxDecType
            // 
            this.gbxDecType.Controls.Add(this.rbStatic);
            this.gbxDecType.Controls.Add(this.rbDynamic);
            resources.ApplyResources(this.gbxDecType, "gbxDecType");
            this.gbxDecType.Name = "gbxDecType";
            this.gbxDecType.TabStop = false;
            // 
            // rbStatic
            // 
            resources.ApplyResources(this.rbStatic, "rbStatic");
            this.rbStatic.Checked = true;
            this.rbStatic.Name = "rbStatic";
            this.rbStatic.TabStop = true;
            this.rbStatic.UseVisualStyleBackColor = true;
            this.rbStatic.CheckedChanged += new System.EventHandler(this.RbStatic_CheckedChanged);
            // 
            // rbDynamic
            // 
            resources.ApplyResources(this.rbDynamic, "rbDynamic");
            this.rbDynamic.Name = "rbDynamic";
            this.rbDynamic.UseVisualStyleBackColor = true;
            // 
            // tabCollection
            // 
            this.tabCollection.BackColor = System.Drawing.SystemColors.Control;
            this.tabCollection.Controls.Add(this.groupBox6);
            this.tabCollection.Controls.Add(this.gbxColType);
            resources.ApplyResources(this.tabCollection, "tabCollection");
            this.tabCollection.Name = "tabCollection";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnCollection_RemoveItem);
            this.groupBox6.Controls.Add(this.btnCollection_RemoveAllItems);
            this.groupBox6.Controls.Add(this.btnCollection_AccessAllItems);
            this.groupBox6.Controls.Add(this.btnColleciton_GetNumberOfItems);
            this.groupBox6.Controls.Add(this.btnCollection_AccessItem);
            this.groupBox6.Controls.Add(this.btnColleciton_AddAfter);
            this.groupBox6.Controls.Add(this.btnCollection_AddBefore);
            this.groupBox6.Controls.Add(this.btnCollection_AddItem);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // btnCollection_RemoveItem
            // 
            resources.ApplyResources(this.btnCollection_RemoveItem, "btnCollection_RemoveItem");
            this.btnCollection_RemoveItem.Name = "btnCollection_RemoveItem";
            this.btnCollection_RemoveItem.UseVisualStyleBackColor = true;
            this.btnCollection_RemoveItem.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnCollection_RemoveItem.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnCollection_RemoveItem.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnCollection_RemoveAllItems
            // 
            resources.ApplyResources(this.btnCollection_RemoveAllItems, "btnCollection_RemoveAllItems");
            this.btnCollection_RemoveAllItems.Name = "btnCollection_RemoveAllItems";
            this.btnCollection_RemoveAllItems.UseVisualStyleBackColor = true;
            this.btnCollection_RemoveAllItems.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnCollection_RemoveAllItems.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnCollection_RemoveAllItems.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnCollection_AccessAllItems
            // 
            resources.ApplyResources(this.btnCollection_AccessAllItems, "btnCollection_AccessAllItems");
            this.btnCollection_AccessAllItems.Name = "btnCollection_AccessAllItems";
            this.btnCollection_AccessAllItems.UseVisualStyleBackColor = true;
            this.btnCollection_AccessAllItems.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnCollection_AccessAllItems.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnCollection_AccessAllItems.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnColleciton_GetNumberOfItems
            // 
            resources.ApplyResources(this.btnColleciton_GetNumberOfItems, "btnColleciton_GetNumberOfItems");
            this.btnColleciton_GetNumberOfItems.Name = "btnColleciton_GetNumberOfItems";
            this.btnColleciton_GetNumberOfItems.UseVisualStyleBackColor = true;
            this.btnColleciton_GetNumberOfItems.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnColleciton_GetNumberOfItems.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnColleciton_GetNumberOfItems.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnCollection_AccessItem
            // 
            resources.ApplyResources(this.btnCollection_AccessItem, "btnCollection_AccessItem");
            this.btnCollection_AccessItem.Name = "btnCollection_AccessItem";
            this.btnCollection_AccessItem.UseVisualStyleBackColor = true;
            this.btnCollection_AccessItem.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnCollection_AccessItem.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnCollection_AccessItem.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnColleciton_AddAfter
            // 
            resources.ApplyResources(this.btnColleciton_AddAfter, "btnColleciton_AddAfter");
            this.btnColleciton_AddAfter.Name = "btnColleciton_AddAfter";
            this.btnColleciton_AddAfter.UseVisualStyleBackColor = true;
            this.btnColleciton_AddAfter.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnColleciton_AddAfter.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnColleciton_AddAfter.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnCollection_AddBefore
            // 
            resources.ApplyResources(this.btnCollection_AddBefore, "btnCollection_AddBefore");
            this.btnCollection_AddBefore.Name = "btnCollection_AddBefore";
            this.btnCollection_AddBefore.UseVisualStyleBackColor = true;
            this.btnCollection_AddBefore.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnCollection_AddBefore.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnCollection_AddBefore.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnCollection_AddItem
            // 
            resources.ApplyResources(this.btnCollection_AddItem, "btnCollection_AddItem");
            this.btnCollection_AddItem.Name = "btnCollection_AddItem";
            this.btnCollection_AddItem.UseVisualStyleBackColor = true;
            this.btnCollection_AddItem.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnCollection_AddItem.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnCollection_AddItem.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // gbxColType
            // 
            this.gbxColType.Controls.Add(this.rbColNotRuntime);
            resources.ApplyResources(this.gbxColType, "gbxColType");
            this.gbxColType.Name = "gbxColType";
            this.gbxColType.TabStop = false;
            // 
            // rbColNotRuntime
            // 
            resources.ApplyResources(this.rbColNotRuntime, "rbColNotRuntime");
            this.rbColNotRuntime.Checked = true;
            this.rbColNotRuntime.Name = "rbColNotRuntime";
            this.rbColNotRuntime.TabStop = true;
            this.rbColNotRuntime.UseVisualStyleBackColor = true;
            this.rbColNotRuntime.CheckedChanged += new System.EventHandler(this.RbColNotRuntime_CheckedChanged);
            // 
            // tabDictionary
            // 
            this.tabDictionary.BackColor = System.Drawing.SystemColors.Control;
            this.tabDictionary.Controls.Add(this.pictureBox1);
            this.tabDictionary.Controls.Add(this.label1);
            this.tabDictionary.Controls.Add(this.groupBox4);
            this.tabDictionary.Controls.Add(this.gbxDicType);
            resources.ApplyResources(this.tabDictionary, "tabDictionary");
            this.tabDictionary.Name = "tabDictionary";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::AutoMacro.Properties.Resources.exclamation1;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnDictionary_GetNumberOfItems);
            this.groupBox4.Controls.Add(this.btnDictionary_MakeKeyCaseInsensitive);
            this.groupBox4.Controls.Add(this.btnDictionary_MakeKeyCaseSensitive);
            this.groupBox4.Controls.Add(this.btnDictionary_GoThruAllItems);
            this.groupBox4.Controls.Add(this.btnDictionary_RemoveAllItems);
            this.groupBox4.Controls.Add(this.btnDictionary_RemoveItem);
            this.groupBox4.Controls.Add(this.btnDictionary_CheckIfKeyExists);
            this.groupBox4.Controls.Add(this.btnDictionary_GetValueUsingKey);
            this.groupBox4.Controls.Add(this.btnDictionary_ChangeValueAtKey);
            this.groupBox4.Controls.Add(this.btnDictionary_AddItem);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnDictionary_GetNumberOfItems
            // 
            resources.ApplyResources(this.btnDictionary_GetNumberOfItems, "btnDictionary_GetNumberOfItems");
            this.btnDictionary_GetNumberOfItems.Name = "btnDictionary_GetNumberOfItems";
            this.btnDictionary_GetNumberOfItems.UseVisualStyleBackColor = true;
            this.btnDictionary_GetNumberOfItems.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_GetNumberOfItems.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_GetNumberOfItems.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnDictionary_MakeKeyCaseInsensitive
            // 
            resources.ApplyResources(this.btnDictionary_MakeKeyCaseInsensitive, "btnDictionary_MakeKeyCaseInsensitive");
            this.btnDictionary_MakeKeyCaseInsensitive.Name = "btnDictionary_MakeKeyCaseInsensitive";
            this.btnDictionary_MakeKeyCaseInsensitive.UseVisualStyleBackColor = true;
            this.btnDictionary_MakeKeyCaseInsensitive.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_MakeKeyCaseInsensitive.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_MakeKeyCaseInsensitive.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnDictionary_MakeKeyCaseSensitive
            // 
            resources.ApplyResources(this.btnDictionary_MakeKeyCaseSensitive, "btnDictionary_MakeKeyCaseSensitive");
            this.btnDictionary_MakeKeyCaseSensitive.Name = "btnDictionary_MakeKeyCaseSensitive";
            this.btnDictionary_MakeKeyCaseSensitive.UseVisualStyleBackColor = true;
            this.btnDictionary_MakeKeyCaseSensitive.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_MakeKeyCaseSensitive.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_MakeKeyCaseSensitive.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnDictionary_GoThruAllItems
            // 
            resources.ApplyResources(this.btnDictionary_GoThruAllItems, "btnDictionary_GoThruAllItems");
            this.btnDictionary_GoThruAllItems.Name = "btnDictionary_GoThruAllItems";
            this.btnDictionary_GoThruAllItems.UseVisualStyleBackColor = true;
            this.btnDictionary_GoThruAllItems.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_GoThruAllItems.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_GoThruAllItems.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnDictionary_RemoveAllItems
            // 
            resources.ApplyResources(this.btnDictionary_RemoveAllItems, "btnDictionary_RemoveAllItems");
            this.btnDictionary_RemoveAllItems.Name = "btnDictionary_RemoveAllItems";
            this.btnDictionary_RemoveAllItems.UseVisualStyleBackColor = true;
            this.btnDictionary_RemoveAllItems.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_RemoveAllItems.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_RemoveAllItems.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnDictionary_RemoveItem
            // 
            resources.ApplyResources(this.btnDictionary_RemoveItem, "btnDictionary_RemoveItem");
            this.btnDictionary_RemoveItem.Name = "btnDictionary_RemoveItem";
            this.btnDictionary_RemoveItem.UseVisualStyleBackColor = true;
            this.btnDictionary_RemoveItem.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_RemoveItem.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_RemoveItem.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnDictionary_CheckIfKeyExists
            // 
            resources.ApplyResources(this.btnDictionary_CheckIfKeyExists, "btnDictionary_CheckIfKeyExists");
            this.btnDictionary_CheckIfKeyExists.Name = "btnDictionary_CheckIfKeyExists";
            this.btnDictionary_CheckIfKeyExists.UseVisualStyleBackColor = true;
            this.btnDictionary_CheckIfKeyExists.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_CheckIfKeyExists.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_CheckIfKeyExists.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnDictionary_GetValueUsingKey
            // 
            resources.ApplyResources(this.btnDictionary_GetValueUsingKey, "btnDictionary_GetValueUsingKey");
            this.btnDictionary_GetValueUsingKey.Name = "btnDictionary_GetValueUsingKey";
            this.btnDictionary_GetValueUsingKey.UseVisualStyleBackColor = true;
            this.btnDictionary_GetValueUsingKey.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_GetValueUsingKey.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_GetValueUsingKey.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnDictionary_ChangeValueAtKey
            // 
            resources.ApplyResources(this.btnDictionary_ChangeValueAtKey, "btnDictionary_ChangeValueAtKey");
            this.btnDictionary_ChangeValueAtKey.Name = "btnDictionary_ChangeValueAtKey";
            this.btnDictionary_ChangeValueAtKey.UseVisualStyleBackColor = true;
            this.btnDictionary_ChangeValueAtKey.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_ChangeValueAtKey.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_ChangeValueAtKey.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // btnDictionary_AddItem
            // 
            resources.ApplyResources(this.btnDictionary_AddItem, "btnDictionary_AddItem");
            this.btnDictionary_AddItem.Name = "btnDictionary_AddItem";
            this.btnDictionary_AddItem.UseVisualStyleBackColor = true;
            this.btnDictionary_AddItem.Click += new System.EventHandler(this.BtnSpecialCode_Click);
            this.btnDictionary_AddItem.MouseLeave += new System.EventHandler(this.BtnSpecialCode_MouseLeave);
            this.btnDictionary_AddItem.MouseHover += new System.EventHandler(this.BtnSpecialCode_MouseHover);
            // 
            // gbxDicType
            // 
            this.gbxDicType.Controls.Add(this.rbEarlyBind);
            resources.ApplyResources(this.gbxDicType, "gbxDicType");
            this.gbxDicType.Name = "gbxDicType";
            this.gbxDicType.TabStop = false;
            // 
            // rbEarlyBind
            // 
            resources.ApplyResources(this.rbEarlyBind, "rbEarlyBind");
            this.rbEarlyBind.Checked = true;
            this.rbEarlyBind.Name = "rbEarlyBind";
            this.rbEarlyBind.TabStop = true;
            this.rbEarlyBind.UseVisualStyleBackColor = true;
            // 
            // rbDoNotPopulate
            // 
            resources.ApplyResources(this.rbDoNotPopulate, "rbDoNotPopulate");
            this.rbDoNotPopulate.Name = "rbDoNotPopulate";
            this.rbDoNotPopulate.UseVisualStyleBackColor = true;
            // 
            // rbReadHardcode
            // 
            resources.ApplyResources(this.rbReadHardcode, "rbReadHardcode");
            this.rbReadHardcode.Name = "rbReadHardcode";
            this.rbReadHardcode.UseVisualStyleBackColor = true;
            this.rbReadHardcode.CheckedChanged += new System.EventHandler(this.RbReadHardcode_CheckedChanged);
            // 
            // rbRead
            // 
            this.rbRead.Checked = true;
            resources.ApplyResources(this.rbRead, "rbRead");
            this.rbRead.Name = "rbRead";
            this.rbRead.TabStop = true;
            this.rbRead.UseVisualStyleBackColor = true;
            this.rbRead.CheckedChanged += new System.EventHandler(this.RbRead_CheckedChanged);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BackColor = System.Drawing.SystemColors.Control;
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.TxtName_TextChanged);
            // 
            // txtRange
            // 
            this.txtRange.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtRange, "txtRange");
            this.txtRange.Name = "txtRange";
            this.txtRange.TextChanged += new System.EventHandler(this.TxtRange_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.rbRead);
            this.groupBox3.Controls.Add(this.rbReadHardcode);
            this.groupBox3.Controls.Add(this.rbDoNotPopulate);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnRangeReset
            // 
            resources.ApplyResources(this.btnRangeReset, "btnRangeReset");
            this.btnRangeReset.Name = "btnRangeReset";
            this.btnRangeReset.UseVisualStyleBackColor = true;
            this.btnRangeReset.Click += new System.EventHandler(this.BtnRangeReset_Click);
            // 
            // txtSpecialCode
            // 
            this.txtSpecialCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(236)))));
            resources.ApplyResources(this.txtSpecialCode, "txtSpecialCode");
            this.txtSpecialCode.Name = "txtSpecialCode";
            this.txtSpecialCode.ReadOnly = true;
            // 
            // cmsSpecialButton
            // 
            this.cmsSpecialButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInsert,
            this.tsmiCopy});
            this.cmsSpecialButton.Name = "cmsSpecialButton";
            resources.ApplyResources(this.cmsSpecialButton, "cmsSpecialButton");
            this.cmsSpecialButton.MouseLeave += new System.EventHandler(this.CmsSpecialButton_MouseLeave);
            // 
            // tsmiInsert
            // 
            this.tsmiInsert.Name = "tsmiInsert";
            resources.ApplyResources(this.tsmiInsert, "tsmiInsert");
            this.tsmiInsert.Click += new System.EventHandler(this.TsmiInsert_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            resources.ApplyResources(this.tsmiCopy, "tsmiCopy");
            this.tsmiCopy.Click += new System.EventHandler(this.TsmiCopy_Click);
            // 
            // gbxRange
            // 
            this.gbxRange.Controls.Add(this.btnRangeReset);
            this.gbxRange.Controls.Add(this.txtRange);
            resources.ApplyResources(this.gbxRange, "gbxRange");
            this.gbxRange.Name = "gbxRange";
            this.gbxRange.TabStop = false;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 1000000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // FrmArrayBuilder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.gbxRange);
            this.Controls.Add(this.txtSpecialCode);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.tabCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmArrayBuilder";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmArrayBuilder_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmArrayBuilder_FormClosing);
            this.Load += new System.EventHandler(this.FrmArrayBuilder_Load);
            this.tabCtrl.ResumeLayout(false);
            this.tabArray.ResumeLayout(false);
            this.tabArray.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.gbxDimensionSize.ResumeLayout(false);
            this.gbxDimensionSize.PerformLayout();
            this.gbxDecType.ResumeLayout(false);
            this.gbxDecType.PerformLayout();
            this.tabCollection.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.gbxColType.ResumeLayout(false);
            this.gbxColType.PerformLayout();
            this.tabDictionary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.gbxDicType.ResumeLayout(false);
            this.gbxDicType.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.cmsSpecialButton.ResumeLayout(false);
            this.gbxRange.ResumeLayout(false);
            this.gbxRange.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
