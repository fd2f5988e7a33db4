namespace AutoMacro.Forms
{
    partial class FrmArrayBuilder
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

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbxDimensionSize;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cbxDimension;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbxValueType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnArray_SetValue;
        private System.Windows.Forms.Button btnArray_IncreaseSize;
        private System.Windows.Forms.Button btnArray_ToString;
        private System.Windows.Forms.Button btnArray_Erase;
        private System.Windows.Forms.Button btnArray_ReadAllItems;
        private System.Windows.Forms.Button btnDictionary_MakeKeyCaseInsensitive;
        private System.Windows.Forms.Button btnDictionary_MakeKeyCaseSensitive;
        private System.Windows.Forms.Button btnDictionary_GetNumberOfItems;
        private System.Windows.Forms.Button btnDictionary_GoThruAllItems;
        private System.Windows.Forms.Button btnDictionary_RemoveAllItems;
        private System.Windows.Forms.Button btnDictionary_RemoveItem;
        private System.Windows.Forms.Button btnDictionary_CheckIfKeyExists;
        private System.Windows.Forms.Button btnDictionary_GetValueUsingKey;
        private System.Windows.Forms.Button btnDictionary_ChangeValueAtKey;
        private System.Windows.Forms.Button btnDictionary_AddItem;
        private System.Windows.Forms.Button btnCollection_RemoveItem;
        private System.Windows.Forms.Button btnCollection_RemoveAllItems;
        private System.Windows.Forms.Button btnCollection_AccessAllItems;
        private System.Windows.Forms.Button btnColleciton_GetNumberOfItems;
        private System.Windows.Forms.Button btnCollection_AccessItem;
        private System.Windows.Forms.Button btnColleciton_AddAfter;
        private System.Windows.Forms.Button btnCollection_AddBefore;
        private System.Windows.Forms.Button btnCollection_AddItem;
        private System.Windows.Forms.TextBox txtSpecialCode;
        private System.Windows.Forms.ContextMenuStrip cmsSpecialButton;
        private System.Windows.Forms.GroupBox gbxRange;
    }
}
