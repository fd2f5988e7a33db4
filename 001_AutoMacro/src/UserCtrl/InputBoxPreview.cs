/*
 * Paints a preview of an InputBox inside the DialogPreview frame. The setters store text and
 * repaint, GetWindowSize sizes the window from the wrapped prompt, and PaintClient draws the
 * prompt, edit box and buttons from top to bottom. Both measure the prompt at GetTextWidth, so the
 * height that is counted matches the height that is drawn.
 */
namespace AutoMacro.UserCtrl
{
    /// <summary>
    /// Draws the Application.InputBox the builder's code shows: title, prompt, the edit box
    /// holding the default value, OK and Cancel.
    /// </summary>
    public class InputBoxPreview : DialogPreview
    {
        private string strTitle = "";
        private string strPrompt = "";
        private string strDefault = "";

        /// <summary>
        /// Title Excel shows when the InputBox is given none.
        /// </summary>
        private const string strDefaultTitle = "Input";

        private const int nMargin = 12;
        private const int nWindowWidth = 300;

        public void SetTitle(string title)
        {
            // Null is stored as "", so measuring and GetTitle never see null, and Invalidate
            // repaints with the new text.
            strTitle = title ?? "";
            Invalidate();
        }

        public void SetPrompt(string prompt)
        {
            strPrompt = prompt ?? "";
            Invalidate();
        }

        public void SetDefaultValue(string value)
        {
            strDefault = value ?? "";
            Invalidate();
        }

        protected override string GetTitle()
        {
            // An empty title, whether set from null or "", shows "Input" instead.
            return strTitle == "" ? strDefaultTitle : strTitle;
        }

        private int GetTextWidth()
        {
            // The window is at most 300 wide and kept 8 px inside the control; take off 2 and a
            // margin each side: Width 500 gives 300 - 2 - 24 = 274, and Width 200 gives 192 - 26 =
            // 166.
            return Math.Min(nWindowWidth, Width - 8) - 2 - 2 * nMargin;
        }

        protected override Size GetWindowSize(Graphics g)
        {
            Size szText = MeasureText(g, strPrompt, GetTextWidth());
            // Sums the rows PaintClient draws in the same order: title, border, margin, prompt, 8,
            // edit box, 12, buttons, margin. A change to one layout needs the other to match.
            int nHeight = nTitleHeight + 2 + nMargin + szText.Height + 8 + nButtonHeight + 12 + nButtonHeight + nMargin;
            return new Size(Math.Min(nWindowWidth, Width - 8), nHeight);
        }

        protected override void PaintClient(Graphics g, Rectangle rcClient)
        {
            using (Brush br = new SolidBrush(clrFace))
            {
                g.FillRectangle(br, rcClient);
            }
            int x = rcClient.X + nMargin;
            int y = rcClient.Y + nMargin;
            Size szText = MeasureText(g, strPrompt, GetTextWidth());
            DrawText(g, strPrompt, Font, clrText, new Rectangle(x, y, GetTextWidth(), szText.Height),
                StringAlignment.Near, StringAlignment.Near, true);
            y += szText.Height + 8;

            DrawTextBox(g, new Rectangle(x, y, rcClient.Width - 2 * nMargin, nButtonHeight), strDefault);
            y += nButtonHeight + 12;

            // Right-aligns OK and Cancel with an 8 px gap between them.
            int bx = rcClient.Right - nMargin - 2 * nButtonWidth - 8;
            DrawButton(g, new Rectangle(bx, y, nButtonWidth, nButtonHeight), "OK", true);
            DrawButton(g, new Rectangle(bx + nButtonWidth + 8, y, nButtonWidth, nButtonHeight), "Cancel", false);
        }
    }
}
