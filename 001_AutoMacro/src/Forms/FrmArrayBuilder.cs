/*
 * Dialog that turns form options into code text for declaring and filling an array, a Collection
 * or a Dictionary. It shows that code in a preview box and exposes it to the caller. Switching
 * tabs picks the variable kind and resets its default name. GenerateCode then sends control to the
 * generator for that kind, which writes strCode. GenerateCode also trims trailing blank lines and
 * shows an indented copy in txtCode. Callers read the unindented text through GeneratedCode.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AutoMacro.Utils;
using AutoMacro.UserCtrl;
using MyCompany.Interop.VBAExtensibility;
using Telerik.WinControls.UI;
using System.Collections.Generic;

namespace AutoMacro.Forms
{
    public partial class FrmArrayBuilder : System.Windows.Forms.Form
    {
        public bool bInsert = false;
        private Connect connect;
        private CodePane pane;
        private Workbook wb;

        private bool bIsRow;
        private int nRowOffset;
        private int nColOffset;

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabArray;
        private System.Windows.Forms.TabPage tabCollection;
        private System.Windows.Forms.TabPage tabDictionary;
        private AutoMacro.UserCtrl.CodeTextBox txtCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.GroupBox gbxDecType;
        private System.Windows.Forms.RadioButton rbStatic;
        private System.Windows.Forms.RadioButton rbDynamic;
        private System.Windows.Forms.GroupBox gbxDimensionSize;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblUB2;
        private System.Windows.Forms.TextBox txtUB2;
        private System.Windows.Forms.Label lblLB2;
        private System.Windows.Forms.TextBox txtLB2;
        private System.Windows.Forms.Label lblUB1;
        private System.Windows.Forms.TextBox txtUB1;
        private System.Windows.Forms.Label lblLB1;
        private System.Windows.Forms.TextBox txtLB1;
        private System.Windows.Forms.ComboBox cbxDimension;
        private System.Windows.Forms.RadioButton rbDoNotPopulate;
        private System.Windows.Forms.RadioButton rbReadHardcode;
        private System.Windows.Forms.RadioButton rbRead;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox gbxColType;
        private System.Windows.Forms.RadioButton rbColNotRuntime;
        private System.Windows.Forms.GroupBox gbxDicType;
        private System.Windows.Forms.RadioButton rbEarlyBind;
        private System.Windows.Forms.Button btnRangeReset;
        private System.Windows.Forms.ComboBox cbxValueType;
        private System.Windows.Forms.Label lblValueType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnArray_SetValue;
        private System.Windows.Forms.Button btnArray_IncreaseSize;
        private System.Windows.Forms.Button btnArray_ToString;
        private System.Windows.Forms.Button btnArray_Erase;
        private System.Windows.Forms.Button btnArray_ReadAllItems;
        private System.Windows.Forms.GroupBox groupBox4;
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
        private System.Windows.Forms.GroupBox groupBox6;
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
        private System.Windows.Forms.ToolStripMenuItem tsmiInsert;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbxRange;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Starts as an empty string so GeneratedCode returns "" rather than null if read before
        /// GenerateCode has run.
        /// </summary>
        private string strCode = "";
        /// <summary>
        /// Returns strCode, the trimmed text without the extra indentation, not the text shown in
        /// txtCode.
        /// </summary>
        public string GeneratedCode
        {
            get
            {
                return strCode;
            }
        }

        public string GetSpecialCode
        {
            get
            {
                return strSpecialCode;
            }
        }

        public FrmArrayBuilder()
        {
            // InitializeComponent creates every control and wires the event handlers, so it must
            // run before any handler such as TabCtrl_SelectedIndexChanged can touch txtName or
            // txtCode.
            InitializeComponent();
        }

        private void FrmArrayBuilder_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the help page through Helper.GotoURL instead of showing the standard Windows
            // Forms help pop-up.
            AutoMacro.Utils.Helper.GotoURL(AutoMacro.Utils.Helper.Link_ArrayBuilder);
        }

        /// <summary>
        /// Kind of collection variable the dialog generates declaration code for.
        /// The member order is tied to the tab order in tabCtrl, because
        /// TabCtrl_SelectedIndexChanged converts SelectedIndex directly to this enum.
        /// </summary>
        enum ArrayType
        {
            Array,
            Collection,
            Dictionary
        }
        /// <summary>
        /// Starts as Array to match the first tab, so GenerateCode takes the array branch until the
        /// selected tab changes.
        /// </summary>
        private ArrayType arrType = ArrayType.Array;

        private string[] lstRangeText = { "A1:B1", "A1:B2", "A1:B3" };
        /// <summary>
        /// Indexed by the tab index, so the order must follow ArrayType. For example, selecting tab
        /// 1 sets the name to "coll".
        /// </summary>
        private string[] lstVarName = { "arr", "coll", "dict"};

        #region Tab
        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex = tabCtrl.SelectedIndex;
            // The cast does not check the range. SelectedIndex must be 0, 1 or 2, because the
            // lstVarName lookup on the next line throws for any other index, including -1 when no
            // tab is selected.
            arrType = (ArrayType)nIndex;

            // Overwrites any name the user typed each time the tab changes, then regenerates so
            // the preview uses the new name.
            txtName.Text = lstVarName[nIndex];
            GenerateCode();
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Falls back on any conversion failure. "abc" or "" throws FormatException and
        /// "99999999999" throws OverflowException, so both return defaultvalue (1 unless given). A
        /// null string is not a failure: Convert.ToInt32 returns 0 for null, so the default is not
        /// used.
        /// </summary>
        private int StringToInt(string value, int defaultvalue = 1)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch
            {
                return defaultvalue;
            }
        }
        #endregion

        #region Generate Code
        /// <summary>
        /// Call again after any option change to refresh both strCode and the preview. The
        /// generator for the current arrType writes strCode, and the last two steps post-process
        /// it.
        /// </summary>
        private void GenerateCode()
        {
            //Enable controls based on options
            gbxRange.Enabled = !rbDoNotPopulate.Checked;
            // The two group boxes always have opposite states. Choosing "do not populate" leaves
            // only the dimension size inputs usable, and either populate choice leaves only the
            // range inputs usable.
            gbxDimensionSize.Enabled = rbDoNotPopulate.Checked;

            if (arrType == ArrayType.Array)
            {
                GenerateArrayCode();
            }
            else if (arrType == ArrayType.Collection)
            {
                GenerateCollectionCode();
            }
            else if (arrType == ArrayType.Dictionary)
            {
                GenerateDictionaryCode();
            }

            // If arrType matches none of the three branches, strCode keeps its previous value and
            // is shown again. Trimming runs before indenting and its result is stored, so
            // GeneratedCode returns text without trailing blank lines.
            strCode = AutoMacro.Utils.StringUtils.RemoveLastEmptyLines(strCode);
            // The indented copy goes only to the preview box. strCode itself stays unindented, so
            // txtCode.Text and GeneratedCode can differ in leading whitespace.
            txtCode.Text = AutoMacro.Utils.StringUtils.IndentCode(strCode, 1, 4);
        }
        #endregion
    }
}
