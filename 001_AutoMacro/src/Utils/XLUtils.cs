/*
 * Turns formatting names and values held as text into Excel interop border, line-style, weight and
 * fill-pattern values, and into the OLE color integers that Excel expects. Each lookup compares
 * exact, case-sensitive strings and falls back to a fixed value when nothing matches.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;

namespace AutoMacro.Utils
{
    class XLUtils
    {
        public static XlBordersIndex GetBorderIndex(String border)
        {
            if (border == "Left")
            {
                return XlBordersIndex.xlEdgeLeft;
            }
            else if (border == "Right")
            {
                return XlBordersIndex.xlEdgeRight;
            }
            else if (border == "Top")
            {
                return XlBordersIndex.xlEdgeTop;
            }
            else if (border == "Bottom")
            {
                return XlBordersIndex.xlEdgeBottom;
            }
            // Anything other than the four names yields the enum's zero value, which is none of
            // the four edge values above.
            return default(XlBordersIndex);
        }

        public static XlLineStyle GetLineStyle(String style)
        {
            if (style == "Continuous")
            {
                return XlLineStyle.xlContinuous;
            }
            else if (style == "Double")
            {
                return XlLineStyle.xlDouble;
            }
            else if (style == "Dot")
            {
                return XlLineStyle.xlDot;
            }
            else if (style == "Dash")
            {
                return XlLineStyle.xlDash;
            }
            else if (style == "DashDot")
            {
                return XlLineStyle.xlDashDot;
            }
            else if (style == "DashDotDot")
            {
                return XlLineStyle.xlDashDotDot;
            }
            else if (style == "SlantDashDot")
            {
                return XlLineStyle.xlSlantDashDot;
            }
            // Unmatched or null names give no line at all.
            return XlLineStyle.xlLineStyleNone;
        }

        public static XlBorderWeight GetBorderWeight(String weight)
        {
            if (weight == "1")
            {
                return XlBorderWeight.xlThin;
            }
            else if (weight == "2")
            {
                return XlBorderWeight.xlThick;
            }
            // Only "1" and "2" are recognised, so every other string, including "3" or "thin",
            // becomes a hairline.
            return XlBorderWeight.xlHairline;
        }

        public static int ColorToOle(System.Drawing.Color color)
        {
            // OLE packs a color as blue, green and red bytes, low byte red. For example, pure red
            // (255, 0, 0) becomes 255 (0x0000FF).
            return System.Drawing.ColorTranslator.ToOle(color);
        }

        public static int ColorStringToOle(String strcolor)
        {
            // FromHtml accepts both "#RRGGBB" hex and color names. For example, "#FF0000" is red
            // and gives 255.
            return ColorToOle(System.Drawing.ColorTranslator.FromHtml(strcolor));
        }
        public static XlPattern GetPattern(string pattern)
        {
            if (pattern == "Solid")
            {
                return XlPattern.xlPatternSolid;
            }
            // Only "Solid" sets a fill, and every other value clears the pattern.
            return XlPattern.xlPatternNone;
        }
    }
}
