/*
 * Keeps the state of a message-box preview (title, prompt, optional icon, button captions and a
 * 1-based default button) and hands it to DialogPreview through the GetTitle, GetWindowSize and
 * PaintClient overrides. Each setter stores its value and then calls Invalidate. GetWindowSize and
 * PaintClient both measure the prompt against GetMaxTextWidth, so the computed size and the drawn
 * text agree. Whether an icon is set changes the text column, the content height and the text
 * position.
 */
namespace AutoMacro.UserCtrl
{
    /// <summary>
    /// Draws the MsgBox the builder's code shows: title, icon, prompt, and the button set with
    /// its default button.
    /// </summary>
    public class MsgBoxPreview : DialogPreview
    {
        private string strTitle = "";
        private string strPrompt = "";
        private Bitmap? bmpIcon;
        /// <summary>
        /// Button captions in display order; SetButtons always replaces the whole array.
        /// </summary>
        private string[] arrButtons = { "OK" };
        /// <summary>
        /// Kept within 1..arrButtons.Length by SetButtons; PaintClient compares it with i + 1.
        /// </summary>
        private int nDefaultButton = 1;
        private int nIconSize = 32;

        /// <summary>
        /// Title VBA shows when the MsgBox is given none.
        /// </summary>
        private const string strDefaultTitle = "Microsoft Excel";

        /// <summary>
        /// Scales the icon to the screen: 32 pixels at 96 dpi.
        /// </summary>
        public void SizeIcon()
        {
            using (Graphics g = CreateGraphics())
            {
                // Example: at 144 dpi, 32 * 144 / 96 = 48 pixels; at 120 dpi, 40.
                nIconSize = (int)Math.Round(32 * g.DpiX / 96f);
            }
            Invalidate();
        }

        public void SetTitle(string title)
        {
            // A null title becomes "", so GetTitle falls back to the default title.
            strTitle = title ?? "";
            Invalidate();
        }

        public void SetPrompt(string prompt)
        {
            strPrompt = prompt ?? "";
            Invalidate();
        }

        /// <summary>
        /// bmp is the icon's picture; one without a picture on it (null, transparent or of a
        /// single colour) stands for vbNone, which shows no icon.
        /// </summary>
        public void SetIcon(Bitmap bmp)
        {
            // Clearing bmpIcon also makes GetIconWidth 0, which drops the icon column from the
            // size and the layout.
            bmpIcon = IsBlank(bmp) ? null : bmp;
            Invalidate();
        }

        /// <summary>
        /// buttonsStyle is the VBA style without "vb" ("OKOnly", "YesNoCancel", ...);
        /// defaultButton is 1-based within the set.
        /// </summary>
        public void SetButtons(string buttonsStyle, int defaultButton)
        {
            // Any style not listed, OKOnly included, gives the single OK button.
            switch (buttonsStyle)
            {
                case "OKCancel": arrButtons = new[] { "OK", "Cancel" }; break;
                case "YesNo": arrButtons = new[] { "Yes", "No" }; break;
                case "YesNoCancel": arrButtons = new[] { "Yes", "No", "Cancel" }; break;
                case "AbortRetryIgnore": arrButtons = new[] { "Abort", "Retry", "Ignore" }; break;
                case "RetryCancel": arrButtons = new[] { "Retry", "Cancel" }; break;
                default: arrButtons = new[] { "OK" }; break;
            }
            // An out-of-range default falls back to the first button. For example, 3 with YesNo (2
            // buttons) becomes 1.
            nDefaultButton = (defaultButton >= 1 && defaultButton <= arrButtons.Length) ? defaultButton : 1;
            Invalidate();
        }

        /// <summary>
        /// Blank means every pixel is fully transparent, or every pixel has the same ARGB value as
        /// the top-left one. The scan stops as soon as both tests have failed.
        /// </summary>
        private static bool IsBlank(Bitmap? bmp)
        {
            if (bmp == null) return true;
            int nFirst = bmp.GetPixel(0, 0).ToArgb();
            bool bTransparent = true, bOneColour = true;
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.A != 0) bTransparent = false;
                    if (c.ToArgb() != nFirst) bOneColour = false;
                    if (!bTransparent && !bOneColour) return false;
                }
            }
            return true;
        }

        protected override string GetTitle()
        {
            return strTitle == "" ? strDefaultTitle : strTitle;
        }

        private const int nMargin = 24;
        private const int nButtonBarHeight = 42;

        /// <summary>
        /// The icon plus a 12-pixel gap before the prompt, or 0 without an icon.
        /// </summary>
        private int GetIconWidth()
        {
            return bmpIcon == null ? 0 : nIconSize + 12;
        }

        private int GetMaxTextWidth()
        {
            // Example: Width 400 with a 32-pixel icon gives 400 - 48 - 44 - 20 = 288. The result
            // is never below 100.
            return Math.Max(100, Width - 2 * nMargin - GetIconWidth() - 20);
        }

        protected override Size GetWindowSize(Graphics g)
        {
            Size szText = MeasureText(g, strPrompt, GetMaxTextWidth());
            // Each button takes nButtonWidth plus an 8-pixel gap, and 16 more is added for the
            // row.
            int nButtons = arrButtons.Length * (nButtonWidth + 8) + 16;
            int nWidth = Math.Max(nButtons, 2 * nMargin + GetIconWidth() + szText.Width);
            // The window is at least 160 pixels wide; 2 more are then added.
            nWidth = Math.Max(nWidth, 160) + 2;
            int nContent = Math.Max(szText.Height, bmpIcon == null ? 0 : nIconSize);
            // The height stacks the title bar plus 2, the top margin, the content, the bottom
            // margin and the button bar.
            int nHeight = nTitleHeight + 2 + nMargin + nContent + nMargin + nButtonBarHeight;
            return new Size(nWidth, nHeight);
        }

        protected override void PaintClient(Graphics g, Rectangle rcClient)
        {
            int x = rcClient.X + nMargin;
            int y = rcClient.Y + nMargin;
            Size szText = MeasureText(g, strPrompt, GetMaxTextWidth());
            if (bmpIcon != null)
            {
                g.DrawImage(bmpIcon, new Rectangle(x, y, nIconSize, nIconSize));
                x += GetIconWidth();
                // A one-line prompt is centred on the icon.
                if (szText.Height < nIconSize) y += (nIconSize - szText.Height) / 2;
            }
            DrawText(g, strPrompt, Font, clrText, new Rectangle(x, y, szText.Width + 1, szText.Height),
                StringAlignment.Near, StringAlignment.Near, true);

            Rectangle rcBar = new Rectangle(rcClient.X, rcClient.Bottom - nButtonBarHeight, rcClient.Width, nButtonBarHeight);
            using (Brush br = new SolidBrush(clrFace))
            {
                g.FillRectangle(br, rcBar);
            }
            // The row is right-aligned: the last button ends at rcBar.Right - 10, because the row
            // spans count * (width + 8) less the trailing 8-pixel gap.
            int bx = rcBar.Right - 10 - arrButtons.Length * (nButtonWidth + 8) + 8;
            // Centres the buttons vertically in the bar.
            int by = rcBar.Y + (nButtonBarHeight - nButtonHeight) / 2;
            for (int i = 0; i < arrButtons.Length; i++)
            {
                DrawButton(g, new Rectangle(bx, by, nButtonWidth, nButtonHeight), arrButtons[i], i + 1 == nDefaultButton);
                bx += nButtonWidth + 8;
            }
        }
    }
}
