using System.Drawing;

namespace AutoMacro.Utils
{
    /// <summary>
    /// The colours of one control of a generated VBA user form, and which colour options the
    /// control offers (bAvailable...) or has switched on (bChecked...). The defaults are the
    /// MSForms ones: button-face back colour, button-text fore colour, window-frame border.
    /// </summary>
    public class ColorsOfControl
    {
        public Color backcolor = SystemColors.Control;
        public Color forecolor = SystemColors.ControlText;
        public Color bordercolor = SystemColors.WindowFrame;
        public Color hovercolor = SystemColors.Control;

        public bool bAvailableBorderColor = false;
        public bool bAvailableForeColor = true;
        public bool bAvailableHoverColor = false;
        public bool bCheckedBorderColor = false;
        public bool bCheckedHoverColor = false;
    }
}
