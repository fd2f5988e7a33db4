using System.Drawing.Drawing2D;

namespace AutoMacro.UserCtrl
{
    /// <summary>
    /// Base of the builder previews: each draws, on its BackColor (the desktop), the window the
    /// generated VBA will show. Subclasses lay out and paint the window's content.
    /// </summary>
    public abstract class DialogPreview : UserControl
    {
        protected static readonly Color clrFrame = Color.FromArgb(0, 120, 215);
        protected static readonly Color clrFace = Color.FromArgb(240, 240, 240);
        protected static readonly Color clrBorder = Color.FromArgb(173, 173, 173);
        protected static readonly Color clrText = Color.Black;
        protected static readonly Color clrGrayText = Color.FromArgb(109, 109, 109);
        protected static readonly Color clrSelection = Color.FromArgb(0, 120, 215);

        protected const int nTitleHeight = 30;
        protected const int nButtonWidth = 75;
        protected const int nButtonHeight = 23;

        protected DialogPreview()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Size of the window (title bar and border included) for the current content.
        /// </summary>
        protected abstract Size GetWindowSize(Graphics g);

        /// <summary>
        /// Paints the window's content inside its client rectangle (below the title bar).
        /// </summary>
        protected abstract void PaintClient(Graphics g, Rectangle rcClient);

        /// <summary>
        /// Text of the title bar.
        /// </summary>
        protected abstract string GetTitle();

        /// <summary>
        /// Icon drawn at the left of the title bar; null for none.
        /// </summary>
        protected virtual void PaintTitleIcon(Graphics g, Rectangle rc) { }

        protected virtual bool HasTitleIcon => false;

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.None;

            Size sz = GetWindowSize(g);
            // Centred, but never above or left of the control's corner when larger than it.
            int x = Math.Max(4, (Width - sz.Width) / 2);
            int y = Math.Max(4, (Height - sz.Height) / 2);
            Rectangle rcWnd = new Rectangle(x, y, sz.Width, sz.Height);

            using (Brush br = new SolidBrush(Color.FromArgb(60, 0, 0, 0)))
            {
                g.FillRectangle(br, rcWnd.X + 3, rcWnd.Y + 3, rcWnd.Width, rcWnd.Height);
            }
            g.FillRectangle(Brushes.White, rcWnd);

            // Title bar: icon, title, close box.
            Rectangle rcTitle = new Rectangle(rcWnd.X + 1, rcWnd.Y + 1, rcWnd.Width - 2, nTitleHeight);
            int nTextLeft = rcTitle.X + 8;
            if (HasTitleIcon)
            {
                PaintTitleIcon(g, new Rectangle(rcTitle.X + 8, rcTitle.Y + (nTitleHeight - 16) / 2, 16, 16));
                nTextLeft += 22;
            }
            Rectangle rcClose = new Rectangle(rcTitle.Right - 40, rcTitle.Y, 40, nTitleHeight);
            DrawText(g, GetTitle(), Font, clrText,
                new Rectangle(nTextLeft, rcTitle.Y, rcClose.X - nTextLeft, nTitleHeight),
                StringAlignment.Near, StringAlignment.Center, false);
            using (Pen pen = new Pen(clrText, 1))
            {
                int cx = rcClose.X + rcClose.Width / 2;
                int cy = rcClose.Y + rcClose.Height / 2;
                g.DrawLine(pen, cx - 5, cy - 5, cx + 5, cy + 5);
                g.DrawLine(pen, cx - 5, cy + 5, cx + 5, cy - 5);
            }

            Rectangle rcClient = new Rectangle(rcWnd.X + 1, rcTitle.Bottom, rcWnd.Width - 2, rcWnd.Height - nTitleHeight - 2);
            Region old = g.Clip;
            g.SetClip(rcClient);
            PaintClient(g, rcClient);
            g.Clip = old;

            using (Pen pen = new Pen(clrFrame, 1))
            {
                g.DrawRectangle(pen, rcWnd.X, rcWnd.Y, rcWnd.Width - 1, rcWnd.Height - 1);
            }
        }

        protected static void DrawText(Graphics g, string text, Font font, Color color, Rectangle rc,
            StringAlignment align, StringAlignment lineAlign, bool bWrap)
        {
            using (StringFormat sf = new StringFormat())
            using (Brush br = new SolidBrush(color))
            {
                sf.Alignment = align;
                sf.LineAlignment = lineAlign;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                if (!bWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text ?? "", font, br, rc, sf);
            }
        }

        /// <summary>
        /// Size of wrapped text no wider than nMaxWidth.
        /// </summary>
        protected Size MeasureText(Graphics g, string text, int nMaxWidth)
        {
            if (string.IsNullOrEmpty(text)) return new Size(0, Font.Height);
            SizeF sz = g.MeasureString(text, Font, nMaxWidth);
            return new Size((int)Math.Ceiling(sz.Width), (int)Math.Ceiling(sz.Height));
        }

        /// <summary>
        /// A push button; the default one has the accent-coloured double border.
        /// </summary>
        protected void DrawButton(Graphics g, Rectangle rc, string text, bool bDefault)
        {
            using (Brush br = new SolidBrush(Color.FromArgb(225, 225, 225)))
            {
                g.FillRectangle(br, rc);
            }
            using (Pen pen = new Pen(bDefault ? clrFrame : clrBorder, 1))
            {
                g.DrawRectangle(pen, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                if (bDefault)
                {
                    g.DrawRectangle(pen, rc.X + 1, rc.Y + 1, rc.Width - 3, rc.Height - 3);
                }
            }
            DrawText(g, text, Font, clrText, rc, StringAlignment.Center, StringAlignment.Center, false);
        }

        /// <summary>
        /// A single-line edit box showing text.
        /// </summary>
        protected void DrawTextBox(Graphics g, Rectangle rc, string text)
        {
            g.FillRectangle(Brushes.White, rc);
            using (Pen pen = new Pen(Color.FromArgb(122, 122, 122), 1))
            {
                g.DrawRectangle(pen, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
            }
            DrawText(g, text, Font, clrText, new Rectangle(rc.X + 3, rc.Y, rc.Width - 6, rc.Height),
                StringAlignment.Near, StringAlignment.Center, false);
        }

        /// <summary>
        /// A drop-down box showing text, with its arrow.
        /// </summary>
        protected void DrawComboBox(Graphics g, Rectangle rc, string text)
        {
            DrawTextBox(g, rc, text);
            int cx = rc.Right - 10;
            int cy = rc.Y + rc.Height / 2;
            using (Brush br = new SolidBrush(clrText))
            {
                g.FillPolygon(br, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
            }
        }
    }
}
