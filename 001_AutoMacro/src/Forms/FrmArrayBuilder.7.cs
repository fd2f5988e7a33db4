using System;
using System.Windows.Forms;

namespace AutoMacro.Forms;

public partial class FrmArrayBuilder : Form
{
    /// <summary>
    /// Kind of collection variable the dialog generates declaration code for.
    /// </summary>
    enum ArrayType
    {
        Array,
        Collection,
        Dictionary
    }
}
