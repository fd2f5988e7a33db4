/*
 * Pairs a list entry (title, details, optional image, caller's Tag) with a ListBox that measures
 * and paints such entries itself. OnMeasureItem and OnDrawItem share one layout: a 32-pixel image
 * at the left margin, text starting at TextLeft, and the details placed directly below the title's
 * measured height. Entries of other types keep the base height and are drawn as plain ToString
 * text. Heights are measured against ClientSize.Width at measure time.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AutoMacro.Utils
{
    /// <summary>
    /// One entry of an ExListBox: a bold title, a details line below it and an optional image on
    /// the left. Tag carries the caller's object.
    /// </summary>
    public class ExListBoxItem
    {
        public ExListBoxItem(int id, string title, string details, Image image)
        {
            Id = id;
            // Null title or details become "", so measuring can test Details == "".
            Title = title ?? "";
            Details = details ?? "";
            ItemImage = image;
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public string Details { get; set; }
        public Image ItemImage { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// ListBox uses this wherever it turns the item into text.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// An owner-drawn list box of ExListBoxItem entries (DrawMode OwnerDrawVariable): each item is
    /// as tall as its title and its wrapped details need.
    /// </summary>
    public class ExListBox : ListBox
    {
        private const int nMargin = 4;
        private const int nImageSize = 32;

        /// <summary>
        /// Each get creates a new Font, so callers dispose it with using.
        /// </summary>
        private Font TitleFont
        {
            get { return new Font(Font, FontStyle.Bold); }
        }

        private int TextLeft(ExListBoxItem item)
        {
            // Example: with an image, text starts at 4 + 32 + 4 = 40 pixels; without one, at 4.
            return nMargin + (item.ItemImage != null ? nImageSize + nMargin : 0);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Out-of-range indexes and foreign item types keep the height the base set.
            if (e.Index < 0 || e.Index >= Items.Count || !(Items[e.Index] is ExListBoxItem item))
            {
                return;
            }
            int nWidth = System.Math.Max(1, ClientSize.Width - TextLeft(item) - nMargin);
            using (Font titleFont = TitleFont)
            {
                // A proposed height of 0 with WordBreak measures the wrapped text at its full
                // height for the given width.
                int nTitle = TextRenderer.MeasureText(e.Graphics, item.Title, titleFont, new Size(nWidth, 0), TextFormatFlags.WordBreak).Height;
                int nDetails = item.Details == "" ? 0 : TextRenderer.MeasureText(e.Graphics, item.Details, Font, new Size(nWidth, 0), TextFormatFlags.WordBreak).Height;
                int nHeight = nMargin + nTitle + nDetails + nMargin;
                if (item.ItemImage != null)
                {
                    // An image row is at least 32 + 2 * 4 = 40 pixels tall.
                    nHeight = System.Math.Max(nHeight, nImageSize + 2 * nMargin);
                }
                // ListBox item heights cannot exceed 255, so longer text is cut. OnDrawItem's
                // EndEllipsis marks the cut details.
                e.ItemHeight = System.Math.Min(255, nHeight);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            // Fills the background with the selection colour when the item is selected.
            e.DrawBackground();
            if (Items[e.Index] is ExListBoxItem item)
            {
                bool bSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
                Color foreColor = bSelected ? SystemColors.HighlightText : ForeColor;
                Color detailsColor = bSelected ? SystemColors.HighlightText : SystemColors.GrayText;
                Rectangle bounds = e.Bounds;
                if (item.ItemImage != null)
                {
                    e.Graphics.DrawImage(item.ItemImage, bounds.Left + nMargin, bounds.Top + nMargin, nImageSize, nImageSize);
                }
                int nLeft = bounds.Left + TextLeft(item);
                int nWidth = System.Math.Max(1, bounds.Right - nLeft - nMargin);
                using (Font titleFont = TitleFont)
                {
                    Rectangle rcTitle = new Rectangle(nLeft, bounds.Top + nMargin, nWidth, bounds.Height - 2 * nMargin);
                    TextRenderer.DrawText(e.Graphics, item.Title, titleFont, rcTitle, foreColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                    // Measured again with the same width as in OnMeasureItem, so the details start
                    // exactly under the title.
                    int nTitle = TextRenderer.MeasureText(e.Graphics, item.Title, titleFont, new Size(nWidth, 0), TextFormatFlags.WordBreak).Height;
                    // The details get the rest of the item's height less the bottom margin, never
                    // negative.
                    Rectangle rcDetails = new Rectangle(nLeft, rcTitle.Top + nTitle, nWidth, System.Math.Max(0, bounds.Bottom - nMargin - rcTitle.Top - nTitle));
                    TextRenderer.DrawText(e.Graphics, item.Details, Font, rcDetails, detailsColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
                using (Pen pen = new Pen(SystemColors.ControlLight))
                {
                    // Separator line along the bottom pixel row of each item.
                    e.Graphics.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                }
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), Font, e.Bounds, ForeColor, TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            // The base call raises the DrawItem event for any subscribers.
            base.OnDrawItem(e);
        }
    }
}
