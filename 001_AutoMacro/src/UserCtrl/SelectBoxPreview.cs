namespace AutoMacro.UserCtrl
{
    /// <summary>
    /// Draws the select box UserForm that Connect.CreateUserFormForSelectBox builds: the caption,
    /// the prompt label, the list with the default item selected, OK and Cancel, at the same
    /// places (points there, pixels here at 4/3).
    /// </summary>
    public class SelectBoxPreview : DialogPreview
    {
        private string strTitle = "";
        private string strPrompt = "";
        private List<string> lstItems = new List<string>();
        private string strSelected = "";

        // Captions the UserForm gets when title or prompt is empty.
        private const string strDefaultTitle = "Select Item";
        private const string strDefaultPrompt = "Prompt";

        // Layout of the UserForm in points (Connect.CreateUserFormForSelectBox).
        private static readonly RectangleF rcLabel = new RectangleF(6, 6, 222, 30);
        private static readonly RectangleF rcList = new RectangleF(6, 42, 222, 72);
        private static readonly RectangleF rcOK = new RectangleF(72, 126, 72, 24);
        private static readonly RectangleF rcCancel = new RectangleF(156, 126, 72, 24);
        private static readonly SizeF szClient = new SizeF(234, 156);

        public void SetTitle(string title)
        {
            strTitle = title ?? "";
            Invalidate();
        }

        public void SetPrompt(string prompt)
        {
            strPrompt = prompt ?? "";
            Invalidate();
        }

        /// <summary>
        /// The list shows source's items but the excluded ones (exclude may be null) and the empty
        /// ones, as the generated form does; source's text is the default, shown selected.
        /// </summary>
        public void SetList(ComboBox source, List<string>? exclude)
        {
            lstItems = new List<string>();
            foreach (object item in source.Items)
            {
                string s = item?.ToString() ?? "";
                if (s == "") continue;
                if (exclude != null && exclude.Contains(s)) continue;
                lstItems.Add(s);
            }
            strSelected = source.Text;
            Invalidate();
        }

        protected override string GetTitle()
        {
            return strTitle == "" ? strDefaultTitle : strTitle;
        }

        /// <summary>
        /// Pixels per point: 4/3, less when the control is too small for the form.
        /// </summary>
        private float GetScale()
        {
            float s = 4f / 3f;
            float sx = (Width - 10) / szClient.Width;
            float sy = (Height - 10 - nTitleHeight) / szClient.Height;
            return Math.Max(0.5f, Math.Min(s, Math.Min(sx, sy)));
        }

        private static Rectangle Scale(RectangleF rc, float s, Point org)
        {
            return new Rectangle(org.X + (int)(rc.X * s), org.Y + (int)(rc.Y * s), (int)(rc.Width * s), (int)(rc.Height * s));
        }

        protected override Size GetWindowSize(Graphics g)
        {
            float s = GetScale();
            return new Size((int)(szClient.Width * s) + 2, (int)(szClient.Height * s) + nTitleHeight + 2);
        }

        protected override void PaintClient(Graphics g, Rectangle rcClient)
        {
            float s = GetScale();
            using (Brush br = new SolidBrush(clrFace))
            {
                g.FillRectangle(br, rcClient);
            }
            Point org = rcClient.Location;
            DrawText(g, strPrompt == "" ? strDefaultPrompt : strPrompt, Font, clrText, Scale(rcLabel, s, org),
                StringAlignment.Near, StringAlignment.Near, true);

            Rectangle rcLst = Scale(rcList, s, org);
            g.FillRectangle(Brushes.White, rcLst);
            using (Pen pen = new Pen(clrBorder, 1))
            {
                g.DrawRectangle(pen, rcLst.X, rcLst.Y, rcLst.Width - 1, rcLst.Height - 1);
            }
            int nItemHeight = Font.Height + 1;
            int y = rcLst.Y + 2;
            Region old = g.Clip;
            g.SetClip(Rectangle.Intersect(rcLst, rcClient));
            foreach (string item in lstItems)
            {
                if (y > rcLst.Bottom) break;
                Rectangle rcItem = new Rectangle(rcLst.X + 2, y, rcLst.Width - 4, nItemHeight);
                bool bSelected = item == strSelected;
                if (bSelected)
                {
                    using (Brush br = new SolidBrush(clrSelection))
                    {
                        g.FillRectangle(br, rcItem);
                    }
                }
                DrawText(g, item, Font, bSelected ? Color.White : clrText, rcItem,
                    StringAlignment.Near, StringAlignment.Center, false);
                y += nItemHeight;
            }
            g.Clip = old;

            DrawButton(g, Scale(rcOK, s, org), "OK", false);
            DrawButton(g, Scale(rcCancel, s, org), "Cancel", false);
        }
    }
}
