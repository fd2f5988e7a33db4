/*
 * Draws a preview of the Application.FileDialog that the builder's code will show, on top of the
 * frame that DialogPreview paints. Each setter stores one builder choice and calls Invalidate, so
 * the base OnPaint runs again. The base then asks GetWindowSize, GetTitle and PaintTitleIcon for
 * the window frame, and PaintClient for the content. PaintClient lays its rows out from top to
 * bottom, all of them button-high and 6 px apart. The folder list takes whatever height the bottom
 * rows leave over.
 */
using AutoMacro.Utils;

namespace AutoMacro.UserCtrl
{
    /// <summary>
    /// Draws the Application.FileDialog the builder's code shows: the host's icon and the title,
    /// the initial folder, the file (or folder) name box, the filter list for the file dialogs,
    /// and the action button with Cancel.
    /// </summary>
    public class FileDialogBoxPreview : DialogPreview
    {
        private ApplicationType appType = ApplicationType.Excel;
        private Enum_FileDialogBox_Type dialogType = Enum_FileDialogBox_Type.FilePicker;
        private string strTitle = "";
        private string strButtonName = "Open";
        private string strFolderName = "";
        private string strFileName = "";
        /// <summary>
        /// Replaced as a whole by SetFilters; only its first item is ever drawn.
        /// </summary>
        private List<string> lstFilters = new List<string>();

        private const int nMargin = 10;
        /// <summary>
        /// Upper limits only: GetWindowSize shrinks the window when the control is too small to
        /// hold it.
        /// </summary>
        private const int nWindowWidth = 420;
        private const int nWindowHeight = 250;

        public void SetIcon(ApplicationType type)
        {
            appType = type;
            Invalidate();
        }

        public void SetDialogBoxType(Enum_FileDialogBox_Type type)
        {
            dialogType = type;
            Invalidate();
        }

        public void SetTitle(string title)
        {
            // Null is stored as "", so GetTitle's comparison and GetFolderLeaf's TrimEnd never
            // meet a null.
            strTitle = title ?? "";
            Invalidate();
        }

        public void SetButtonName(string name)
        {
            strButtonName = name ?? "";
            Invalidate();
        }

        public void SetFolderName(string name)
        {
            strFolderName = name ?? "";
            Invalidate();
        }

        public void SetFileName(string name)
        {
            strFileName = name ?? "";
            Invalidate();
        }

        /// <summary>
        /// The items of the builder's filter list ("Name (criteria)"); the dialog shows the first.
        /// </summary>
        public void SetFilters(ListBox filters)
        {
            // A fresh list is built, so items removed from the builder's ListBox also vanish from
            // the preview. Each item is shown as its ToString().
            lstFilters = new List<string>();
            foreach (object item in filters.Items)
            {
                lstFilters.Add(item.ToString());
            }
            Invalidate();
        }

        /// <summary>
        /// The title each dialog type shows when given none.
        /// </summary>
        protected override string GetTitle()
        {
            // An empty title falls back to the host's wording for the type. Open and Save As have
            // their own titles, and any other type, such as the pickers, gets "Browse".
            if (strTitle != "") return strTitle;
            switch (dialogType)
            {
                case Enum_FileDialogBox_Type.OpenFiles: return "Open";
                case Enum_FileDialogBox_Type.SaveAs: return "Save As";
                default: return "Browse";
            }
        }

        protected override bool HasTitleIcon => true;

        /// <summary>
        /// The host application's badge: its colour and initial.
        /// </summary>
        protected override void PaintTitleIcon(Graphics g, Rectangle rc)
        {
            Color clr;
            string strLetter;
            switch (appType)
            {
                case ApplicationType.Access: clr = Color.FromArgb(164, 55, 58); strLetter = "A"; break;
                case ApplicationType.PowerPoint: clr = Color.FromArgb(183, 71, 42); strLetter = "P"; break;
                case ApplicationType.Word: clr = Color.FromArgb(43, 87, 154); strLetter = "W"; break;
                default: clr = Color.FromArgb(33, 115, 70); strLetter = "X"; break;
            }
            using (Brush br = new SolidBrush(clr))
            {
                g.FillRectangle(br, rc);
            }
            using (Font f = new Font(Font.FontFamily, 7f, FontStyle.Bold))
            {
                DrawText(g, strLetter, f, Color.White, rc, StringAlignment.Center, StringAlignment.Center, false);
            }
        }

        protected override Size GetWindowSize(Graphics g)
        {
            // Leaves at least 12 px on each side of the window. A 300×200 control gives a 276×176
            // window, while a large control keeps 420×250.
            return new Size(Math.Min(nWindowWidth, Width - 24), Math.Min(nWindowHeight, Height - 24));
        }

        protected override void PaintClient(Graphics g, Rectangle rcClient)
        {
            bool bFolder = dialogType == Enum_FileDialogBox_Type.FolderPicker;
            bool bSaveAs = dialogType == Enum_FileDialogBox_Type.SaveAs;
            int nRow = nButtonHeight;

            // Address bar with the initial folder.
            int x = rcClient.X + nMargin;
            int y = rcClient.Y + 6;
            int w = rcClient.Width - 2 * nMargin;
            // With no initial folder, the address bar shows "This PC".
            DrawTextBox(g, new Rectangle(x, y, w, nRow), strFolderName == "" ? "This PC" : strFolderName);
            y += nRow + 6;

            // Navigation pane and the folder's content.
            int nBottomRows = bSaveAs ? 3 : 2;
            // Worked example for the full 250 px window: the client is 218 px high and y has moved
            // 35 px into it. SaveAs gives 218 − 35 − 3×29 − 6 = 90 px, and the file picker gives
            // 218 − 35 − 2×29 − 6 = 119 px.
            int nListHeight = rcClient.Bottom - y - nBottomRows * (nRow + 6) - 6;
            using (Brush br = new SolidBrush(clrFace))
            {
                g.FillRectangle(br, x, y, 90, nListHeight);
            }
            DrawText(g, "Desktop\nDocuments\nThis PC", Font, clrGrayText, new Rectangle(x + 6, y + 4, 84, nListHeight - 8),
                StringAlignment.Near, StringAlignment.Near, true);
            using (Pen pen = new Pen(clrBorder, 1))
            {
                g.DrawRectangle(pen, x, y, w - 1, nListHeight - 1);
            }
            DrawText(g, bFolder ? "(folders)" : "(files)", Font, clrGrayText,
                new Rectangle(x + 96, y, w - 96, nListHeight), StringAlignment.Center, StringAlignment.Center, false);
            y += nListHeight + 6;

            // Name box and, for the file dialogs, the filter list.
            int nLabel = 80;
            string strNameLabel = bFolder ? "Folder name:" : "File name:";
            // The folder picker's name box shows the last part of the initial folder, not the file
            // name.
            string strName = bFolder ? GetFolderLeaf() : strFileName;
            DrawText(g, strNameLabel, Font, clrText, new Rectangle(x, y, nLabel, nRow), StringAlignment.Near, StringAlignment.Center, false);
            // With no filters, the generic "All Files (*.*)" entry is shown.
            string strFilter = lstFilters.Count > 0 ? lstFilters[0] : "All Files (*.*)";
            if (bFolder || bSaveAs)
            {
                DrawTextBox(g, new Rectangle(x + nLabel, y, w - nLabel, nRow), strName);
            }
            else
            {
                // Splits the space after the label in half. At full width, w = 398, so the filter
                // box is 159 px and the name box is 398 − 80 − 159 − 6 = 153 px, with a 6 px gap
                // between them.
                int wFilter = (w - nLabel) / 2;
                DrawTextBox(g, new Rectangle(x + nLabel, y, w - nLabel - wFilter - 6, nRow), strName);
                DrawComboBox(g, new Rectangle(x + w - wFilter, y, wFilter, nRow), strFilter);
            }
            y += nRow + 6;
            if (bSaveAs)
            {
                DrawText(g, "Save as type:", Font, clrText, new Rectangle(x, y, nLabel, nRow), StringAlignment.Near, StringAlignment.Center, false);
                DrawComboBox(g, new Rectangle(x + nLabel, y, w - nLabel, nRow), GetSaveAsType());
                y += nRow + 6;
            }

            // Action button and Cancel at the bottom right.
            int bx = x + w - 2 * nButtonWidth - 8;
            // The action button is drawn as the default one, with the accent-coloured double
            // border.
            DrawButton(g, new Rectangle(bx, y, nButtonWidth, nRow), strButtonName, true);
            DrawButton(g, new Rectangle(bx + nButtonWidth + 8, y, nButtonWidth, nRow), "Cancel", false);
        }

        /// <summary>
        /// The first "Save as type" the host offers.
        /// </summary>
        private string GetSaveAsType()
        {
            switch (appType)
            {
                case ApplicationType.Access: return "Microsoft Access Database (*.accdb)";
                case ApplicationType.PowerPoint: return "PowerPoint Presentation (*.pptx)";
                case ApplicationType.Word: return "Word Document (*.docx)";
                default: return "Excel Workbook (*.xlsx)";
            }
        }

        /// <summary>
        /// The last part of the initial folder, which the folder picker puts in its name box.
        /// </summary>
        private string GetFolderLeaf()
        {
            // Trailing separators are dropped first, so "C:\Data\Reports\" yields "Reports" rather
            // than "". A path with no separator is returned whole.
            string s = strFolderName.TrimEnd('\\', '/');
            int n = Math.Max(s.LastIndexOf('\\'), s.LastIndexOf('/'));
            return n >= 0 ? s.Substring(n + 1) : s;
        }
    }
}
