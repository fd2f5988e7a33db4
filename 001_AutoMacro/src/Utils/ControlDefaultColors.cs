/*
 * Builds ColorsOfControl presets for form controls identified by type-name strings.
 * GetDefaultColors sets only flags and a window back colour per type, GetFormColors gives the form
 * surface colours for a UI style, and GetControlColors combines a control type and a UI style into
 * full back, fore and border colours. Each call creates its own ColorsOfControl, so a caller can
 * change the result without affecting later calls. ColorUtils packs a Color into a 24-bit integer
 * with red in the low byte.
 */
using System.Drawing;

namespace AutoMacro.Utils
{   
    public class ControlDefaultColors
    {
        /// <summary>
        /// Compares type with the VBACtrlNames constants using string equality, which is
        /// case-sensitive, and stops at the first match. A type that matches none, including null,
        /// gets back the newly constructed instance with nothing changed.
        /// </summary>
        public static ColorsOfControl GetDefaultColors(string type)
        {
            ColorsOfControl ctrlColors = new ColorsOfControl();
            if (type == VBACtrlNames.Label)
            {
                ctrlColors.bAvailableBorderColor = true;
            }
            else if (type == VBACtrlNames.TextBox)
            {
                // The text-entry and list types use SystemColors.Window, so their back colour
                // follows the user's Windows colour scheme rather than a fixed RGB value.
                ctrlColors.backcolor = System.Drawing.SystemColors.Window;
                ctrlColors.bAvailableBorderColor = true;
            }
            else if (type == VBACtrlNames.ComboBox)
            {
                ctrlColors.backcolor = System.Drawing.SystemColors.Window;
                ctrlColors.bAvailableBorderColor = true;
            }
            else if (type == VBACtrlNames.ListBox)
            {
                ctrlColors.backcolor = System.Drawing.SystemColors.Window;
                ctrlColors.bAvailableBorderColor = true;
            }
            else if (type == VBACtrlNames.CheckBox ||
                type == VBACtrlNames.OptionButton ||
                type == VBACtrlNames.ToggleButton)
            {
            }
            else if (type == VBACtrlNames.CommandButton)
            {
                ctrlColors.bAvailableHoverColor = true;
            }
            else if (type == VBACtrlNames.Image)
            {
                // Image is the only type in this method that turns bAvailableForeColor off; every
                // other branch leaves it at the constructor's value.
                ctrlColors.bAvailableBorderColor = true;
                ctrlColors.bAvailableForeColor = false;
            }

            return ctrlColors;
        }

        /// <summary>
        /// Only ExcelOfficeUI and ExcelOnlineUI are handled here; any other style value returns the
        /// instance unchanged. GetControlColors differs: its else branches give every style that is
        /// not ExcelOnlineUI the Office look.
        /// </summary>
        public static ColorsOfControl GetFormColors(UserFormUIStyle uiStyle)
        {
            ColorsOfControl ctrlColors = new ColorsOfControl();
            if (uiStyle == UserFormUIStyle.ExcelOfficeUI)
            {
                ctrlColors.backcolor = Color.FromArgb(240, 240, 240);
                // The border is set equal to the back colour in both styles, so the form border
                // blends into its surface.
                ctrlColors.bordercolor = Color.FromArgb(240, 240, 240);
                ctrlColors.forecolor = Color.Black;
            }
            else if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
            {
                ctrlColors.backcolor = Color.White;
                ctrlColors.bordercolor = Color.White;
                // In the online look the fore colour is the dark grey its controls use.
                ctrlColors.forecolor = SystemColors.WindowFrame;
            }
            return ctrlColors;
        }

        /// <summary>
        /// Every type branch sets the same border colour, RGB(100,100,100), in both styles; the
        /// style only switches back and fore colours. ExcelOnlineUI gives a white back with
        /// SystemColors.WindowFrame text, and any other style falls to the else branch. For
        /// example, CheckBox with ExcelOfficeUI yields back (240,240,240), fore Black and border
        /// (100,100,100). Unmatched types return the unchanged instance.
        /// </summary>
        public static ColorsOfControl GetControlColors(string type, UserFormUIStyle uiStyle)
        {
            ColorsOfControl ctrlColors = new ColorsOfControl();
            if (type == VBACtrlNames.Label)
            {
                ctrlColors.bAvailableBorderColor = true;
                // Label clears bCheckedBorderColor in both styles, whereas TextBox, ComboBox,
                // ListBox and Image set it to true only under ExcelOnlineUI.
                ctrlColors.bCheckedBorderColor = false;
                if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
                {
                    ctrlColors.backcolor = Color.White;
                    ctrlColors.forecolor = SystemColors.WindowFrame;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
                else
                {
                    ctrlColors.backcolor = Color.FromArgb(240, 240, 240);
                    ctrlColors.forecolor = Color.Black;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
            }
            else if (type == VBACtrlNames.TextBox)
            {
                ctrlColors.bAvailableBorderColor = true;
                // TextBox, ComboBox and ListBox keep a white back colour in either style, so only
                // their fore colour and bCheckedBorderColor differ between the two looks.
                ctrlColors.backcolor = Color.White;
                if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
                {
                    ctrlColors.forecolor = SystemColors.WindowFrame;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                    ctrlColors.bCheckedBorderColor = true;
                }
                else
                {
                    ctrlColors.forecolor = Color.Black;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
            }
            else if (type == VBACtrlNames.ComboBox)
            {
                ctrlColors.bAvailableBorderColor = true;
                ctrlColors.backcolor = Color.White;
                if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
                {
                    ctrlColors.forecolor = SystemColors.WindowFrame;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                    ctrlColors.bCheckedBorderColor = true;
                }
                else
                {
                    ctrlColors.forecolor = Color.Black;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
            }
            else if (type == VBACtrlNames.ListBox)
            {
                ctrlColors.bAvailableBorderColor = true;
                ctrlColors.backcolor = Color.White;
                if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
                {
                    ctrlColors.forecolor = SystemColors.WindowFrame;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                    ctrlColors.bCheckedBorderColor = true;
                }
                else
                {
                    ctrlColors.forecolor = Color.Black;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
            }
            else if (type == VBACtrlNames.CheckBox)
            {
                if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
                {
                    ctrlColors.backcolor = Color.White;
                    ctrlColors.forecolor = SystemColors.WindowFrame;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
                else
                {
                    ctrlColors.backcolor = Color.FromArgb(240, 240, 240);
                    ctrlColors.forecolor = Color.Black;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
            }
            else if (type == VBACtrlNames.OptionButton)
            {
                if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
                {
                    ctrlColors.backcolor = Color.White;
                    ctrlColors.forecolor = SystemColors.WindowFrame;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
                else
                {
                    ctrlColors.backcolor = Color.FromArgb(240, 240, 240);
                    ctrlColors.forecolor = Color.Black;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
            }
            else if (type == VBACtrlNames.ToggleButton)
            {
                if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
                {
                    ctrlColors.backcolor = Color.White;
                    ctrlColors.forecolor = SystemColors.WindowFrame;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
                else
                {
                    ctrlColors.backcolor = Color.FromArgb(240, 240, 240);
                    ctrlColors.forecolor = Color.Black;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
            }
            else if (type == VBACtrlNames.CommandButton)
            {
                // CommandButton is the only type that enables hover. The hover colour
                // RGB(211,240,224) and bCheckedHoverColor are set only for ExcelOnlineUI, so the
                // Office look keeps whatever hovercolor the constructor gives.
                ctrlColors.bAvailableHoverColor = true;
                if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
                {
                    ctrlColors.backcolor = Color.White;
                    ctrlColors.forecolor = SystemColors.WindowFrame;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                    ctrlColors.bCheckedHoverColor = true;
                    ctrlColors.hovercolor = Color.FromArgb(211, 240, 224);
                }
                else
                {
                    ctrlColors.backcolor = Color.FromArgb(240, 240, 240);
                    ctrlColors.forecolor = Color.Black;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
            }
            else if (type == VBACtrlNames.Image)
            {
                ctrlColors.bAvailableBorderColor = true;
                // A fore colour is still assigned below even though bAvailableForeColor is off, so
                // the value is present but flagged as unavailable.
                ctrlColors.bAvailableForeColor = false;
                if (uiStyle == UserFormUIStyle.ExcelOnlineUI)
                {
                    ctrlColors.bCheckedBorderColor = true;
                    ctrlColors.backcolor = Color.White;
                    ctrlColors.forecolor = SystemColors.WindowFrame;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
                else
                {
                    ctrlColors.backcolor = Color.FromArgb(240, 240, 240);
                    ctrlColors.forecolor = Color.Black;
                    ctrlColors.bordercolor = Color.FromArgb(100, 100, 100);
                }
            }

            return ctrlColors;
        }
    }

    public class ColorUtils
    {
        public static int ColorToInt(System.Drawing.Color color)
        {
            // Packs red into the low byte, green into the next byte and blue into the third, and
            // ignores alpha: R + G*256 + B*65536. For example, RGB(1,2,3) gives 1 + (2 +
            // 3*256)*256 = 197121, which is hex 0x030201. The largest result, for white, is
            // 16777215, well inside int range.
            return color.R + (color.G + color.B * 256) * 256;
        }
    }
}
