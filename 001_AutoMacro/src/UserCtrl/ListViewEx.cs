using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoMacro.UserCtrl
{
    /// <summary>
    /// A details list that can show where dragged rows will drop: a line above the row LineBefore
    /// or below the row LineAfter (-1 shows none). The rows are owner-drawn so the line is drawn
    /// over them.
    /// </summary>
    public class ListViewEx : ListView
    {
        private int nLineBefore = -1;
        private int nLineAfter = -1;

        public ListViewEx()
        {
            OwnerDraw = true;
            DoubleBuffered = true;
        }

        [DefaultValue(-1)]
        public int LineBefore
        {
            get { return nLineBefore; }
            set { nLineBefore = value; }
        }

        [DefaultValue(-1)]
        public int LineAfter
        {
            get { return nLineAfter; }
            set { nLineAfter = value; }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Only the details view draws its cells in OnDrawSubItem; the other views keep the
            // default look.
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            bool bSelected = e.Item.Selected;
            Color backColor = bSelected ? SystemColors.Highlight : e.Item.BackColor;
            Color foreColor = bSelected ? SystemColors.HighlightText : e.Item.ForeColor;
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, e.Bounds, foreColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

            // The line is drawn once per row, with the last cell, across the whole width.
            if (e.ColumnIndex == Columns.Count - 1)
            {
                Rectangle rc = e.Item.GetBounds(ItemBoundsPortion.Entire);
                if (e.ItemIndex == nLineBefore)
                {
                    DrawDropLine(e.Graphics, rc.Top);
                }
                if (e.ItemIndex == nLineAfter)
                {
                    DrawDropLine(e.Graphics, rc.Bottom - 2);
                }
            }
            base.OnDrawSubItem(e);
        }

        private void DrawDropLine(Graphics g, int y)
        {
            using (Pen pen = new Pen(SystemColors.HotTrack, 2))
            {
                g.DrawLine(pen, 0, y + 1, ClientSize.Width, y + 1);
            }
        }
    }
}
