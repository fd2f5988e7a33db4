using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AutoMacro.Forms
{
    /// <summary>
    /// Lets the user tick worksheets of the active workbook; GetSelection gives their names for the
    /// loop builder's "Sheet(s) by Name" criteria.
    /// </summary>
    public partial class FrmSelectSheets : Form
    {
        private readonly Connect connect;

        public FrmSelectSheets(Connect cnt)
        {
            InitializeComponent();
            connect = cnt;
            if (connect != null)
            {
                foreach (string strSheet in connect.GetSheets("", false))
                    clbSheets.Items.Add(strSheet);
            }
        }

        /// <summary>The ticked sheet names, separated by ", " in workbook order.</summary>
        public string GetSelection()
        {
            List<string> names = new List<string>();
            foreach (object item in clbSheets.CheckedItems)
                names.Add(item.ToString());
            return string.Join(", ", names);
        }

        /// <summary>OK needs at least one sheet; ItemCheck comes before the count changes.</summary>
        private void ClbSheets_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int nChecked = clbSheets.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : -1);
            btnOK.Enabled = nChecked > 0;
        }
    }
}
