/*
 * Builds a VBA macro that automates a web page, using a WinForms WebBrowser that is never shown to
 * load the URL and read its elements. Extract, Enter in the URL box and Search each set two flags
 * and call Navigate; the rest happens in WebBrowser_DocumentCompleted, which fills three list
 * views through AddElement, keeping only elements that GetCategory maps to Interactive or Data.
 * Selecting a row shows its opening tag and attributes and puts its search type, search value and
 * index in a one-row grid, and Add Action copies that row with the chosen action into lvActions,
 * whose rows can be reordered by dragging. GenerateCode rebuilds the macro text from lvActions
 * whenever the actions or the visibility checkbox change. Insert sets bInsert and calls the
 * Connect given to ShowModeless, and closing only hides the form.
 */
using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using MyCompany.Interop.VBAExtensibility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace AutoMacro.Forms
{
    public partial class FrmIE : Form
    {
        /// <summary>
        /// Only Insert sets this to true; Copy, Close and the FormClosing handler all set it back
        /// to false.
        /// </summary>
        public bool bInsert = false;
        /// <summary>
        /// Holds the text from the most recent GenerateCode call and is empty before the first
        /// call.
        /// </summary>
        public string GeneratedCode {  get { return strCode; } }
        /// <summary>
        /// Set by ShowModeless, which must run before Insert is clicked because BtnInsert_Click
        /// calls through it.
        /// </summary>
        private Connect connect;
        private CodePane pane;
        private string strCode = "";
        /// <summary>
        /// Never added to the form's controls, so it is not displayed. It only loads pages and
        /// raises DocumentCompleted.
        /// </summary>
        private WebBrowser webBrowser = new WebBrowser();
        /// <summary>
        /// The trimmed URL of the last navigation. GenerateCode reads txtURL directly rather than
        /// this field.
        /// </summary>
        private string webPageURL = "";
        /// <summary>
        /// When true, DocumentCompleted lists the whole document and the selection grid records
        /// "All". When false, it runs the search chosen in cbxSearchType.
        /// </summary>
        private bool bExtractAllElement = true;
        /// <summary>
        /// False from each navigation until its DocumentCompleted finishes, so list selections made
        /// before then are ignored.
        /// </summary>
        private bool bSelectionMode = false;
        /// <summary>
        /// Running position within the collection being walked. It is reset to 0 at each
        /// DocumentCompleted.
        /// </summary>
        private int nElementIndex = 0;
        /// <summary>
        /// Indexes of the selected action rows, along with their lowest and highest values. MouseUp
        /// and MoveItems refill them, starting minIndex at the item count and maxIndex at -1 so
        /// that any real index replaces both.
        /// </summary>
        private List<int> lstSelectedIndex = new List<int>();
        private int minIndex = -1;
        private int maxIndex = -1;
        /// <summary>
        /// Group labels returned by GetCategoryWithAll. GetCategory compares against these same
        /// fields, so the two stay in step even if a label's text changes.
        /// </summary>
        private string HtmlElement_MainRoot = "Main root";
        private string HtmlElement_DocumentMetadata = "Document metadata";
        private string HtmlElement_SectioningRoot = "Sectioning root";
        private string HtmlElement_ContentSectioning = "Content sectioning";
        private string HtmlElement_TextContent = "Text content";
        private string HtmlElement_InlineTextSemantics = "Inline text semantics";
        private string HtmlElement_ImageAndMultimedia = "Image and Multimedia";
        private string HtmlElement_EmbeddedContent = "Embedded content";
        private string HtmlElement_Scripting = "Scripting";
        private string HtmlElement_DemarcatingEdits = "Demarcating edits";
        private string HtmlElement_TableContent = "Table content";
        private string HtmlElement_Forms = "Forms";
        private string HtmlElement_InteractiveElements = "Interactive elements";
        private string HtmlElement_WebComponents = "Web Components";
        private string HtmlElement_ObsoleteAndDeprecatedElements = "Obsolete and deprecated elements";

        /// <summary>
        /// The only two categories that get listed. They are written to column 1 of each row and
        /// read back when a row is selected, to choose the action tab.
        /// </summary>
        private string Category_Interactive = "Interactive";
        private string Category_Data = "Data";

        /// <summary>
        /// Compared with cbxSearchType.Text and with the text stored in action rows, so they must
        /// equal the combo box item texts or no lookup branch runs.
        /// </summary>
        private string SearchTypeByID = "ID";
        private string SearchTypeByTag = "Tag";
        private string SearchTypeByName = "Name";

        /// <summary>
        /// Compared in GenerateCode with the text of the chosen combo item. An action whose text
        /// matches none of them adds no statement.
        /// </summary>
        private string Action_Click = "Click";
        private string Action_EnterValue = "Enter Value";
        private string Action_OnlyRead = "Only Read";
        private string Action_ReadToSheet = "Read To Sheet";
        private string Action_ReadToVariable = "Read To Variable";

        /// <summary>
        /// Each combo box gets an initial selection, because BtnAddAction_Click calls
        /// SelectedItem.ToString(). Setting cbxActionInteractive to 0 also fires its
        /// SelectedIndexChanged, which hides txtActionText.
        /// </summary>
        public FrmIE()
        {
            InitializeComponent();
            webBrowser.AllowNavigation = true;
            webBrowser.DocumentCompleted += WebBrowser_DocumentCompleted;
            cbxSearchType.SelectedIndex = 0;
            cbxActionInteractive.SelectedIndex = 0;
            cbxActionData.SelectedIndex = 0;
        }

        /// <summary>
        /// Can be called again after the form has been hidden, because closing never disposes it.
        /// The form is kept on top and shown without blocking.
        /// </summary>
        public void ShowModeless(Connect cnt)
        {
            this.connect = cnt;
            TopMost = true;
            Show();
            BringToFront();
        }

        /// <summary>
        /// A page is usable only if a document exists and its URL is not about:blank.
        /// </summary>
        private bool ValidateWebBrowser(WebBrowser wb)
        {
            if (wb.Document == null || (wb.Document != null && wb.Document.Url.AbsoluteUri == "about:blank"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The three lists are cleared before validation, so a page that fails the check leaves
        /// them empty with only the status text set.
        /// </summary>
        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            nElementIndex = 0;
            WebBrowser wbr = sender as WebBrowser;

            lvElementAll.Items.Clear();
            lvElementInteractive.Items.Clear();
            lvElementData.Items.Clear();

            if (!ValidateWebBrowser(wbr))
            {
                tslStatus.Text = "Invalidate URL.";
                return;
            }

            // Walks Document.All, so the indexes count every element in the document.
            if (bExtractAllElement)
            {
                ExtractAllElements(wbr.Document.All);
                tslStatus.Text = "Showing all elements.";
            }
            else
            {
                // The search value is trimmed before any of the three lookups, and keeps its case
                // as the generated macro does.
                string srchType = cbxSearchType.Text;
                string srchValue = txtSearchValue.Text.Trim();
                // GetElementById returns at most one element. A null result is ignored by
                // AddElement, which leads to the "No Exist." status.
                if (srchType == SearchTypeByID)
                {
                    HtmlElement elem = wbr.Document.GetElementById(srchValue);
                    AddElement(elem);
                }
                else if (srchType == SearchTypeByTag)
                {
                    // Indexes now count within the tag collection, which matches the
                    // GetElementsByTagName(...)(index) line the macro generates.
                    HtmlElementCollection collection = wbr.Document.GetElementsByTagName(srchValue);
                    ExtractAllElements(collection);
                    tslStatus.Text = "Showing some elements searched.";
                }
                else if (srchType == SearchTypeByName)
                {
                    HtmlElementCollection collection = wbr.Document.All.GetElementsByName(srchValue);
                    ExtractAllElements(collection);
                    tslStatus.Text = "Showing some elements searched.";
                }

                // lvElementAll holds every listed element of both categories. Elements outside
                // those categories are not counted, so a search that matches only unlisted tags
                // reports "No Exist.".
                int nElementCount = lvElementAll.Items.Count;
                if (nElementCount == 0)
                {
                    tslStatus.Text = "No Exist.";
                }
                else if (nElementCount == 1)
                {
                    tslStatus.Text = "An element is searched.";
                }
                else
                {
                    tslStatus.Text = string.Format("{0} elements are searched.", nElementCount);
                }
            }

            // Regenerates the macro with the current actions, then enables selection handling now
            // that the lists are filled.
            GenerateCode();
            bSelectionMode = true;
        }

        /// <summary>
        /// Missing name, id or tag values become empty strings, so GetCategory never receives null.
        /// An empty tag maps to no category, and the element is counted but not listed.
        /// </summary>
        private void AddElement(HtmlElement element)
        {
            if (element == null)
            {
                return;
            }

            string Name = element.Name == null ? "" : element.Name;
            string ID = element.Id == null ? "" : element.Id;
            string Tag = element.TagName == null ? "" : element.TagName;

            string strCategory = GetCategory(Tag);
            // The increment comes before the category filter, so skipped elements are counted
            // too, and the index is the element's 0-based position in the whole collection. For
            // example, html=0, head=1, body=2, and the first listed div might be 3. The generated
            // macro uses this number to pick the item from the same collection, which is 0-based.
            nElementIndex++;

            if (strCategory == "")
            {
                return;
            }

            // Columns are index, category, ID, name and tag. The selection handler reads column 0
            // as the index and column 1 as the category, so this order must hold.
            string[] strText = new string[] {
                (nElementIndex - 1).ToString(),
                strCategory,
                ID,
                Name,
                Tag
            };

            // Tag keeps the HtmlElement so its OuterHtml can be read on selection. Every kept
            // element appears in the All list and in exactly one of the Interactive or Data lists.
            lvElementAll.Items.Add(new ListViewItem(strText)).Tag = element;
            if (strCategory == Category_Interactive)
            {
                lvElementInteractive.Items.Add(new ListViewItem(strText)).Tag = element;
            }

            if (strCategory == Category_Data)
            {
                lvElementData.Items.Add(new ListViewItem(strText)).Tag = element;
            }
        }

        /// <summary>
        /// Elements are numbered in the order the collection enumerates them.
        /// </summary>
        private void ExtractAllElements(HtmlElementCollection htmlElementCollection)
        {
            foreach (HtmlElement element in htmlElementCollection)
            {
                AddElement(element);
            }
        }

        /// <summary>
        /// The tag is lowercased first, so "INPUT" and "input" both map to Forms. Any tag not
        /// listed returns "", and tag must not be null.
        /// </summary>
        private string GetCategoryWithAll(string tag)
        {
            tag = tag.ToLower();
            switch (tag)
            {
                case "html":
                    return HtmlElement_MainRoot;
                case "link":
                case "meta":
                case "style":
                case "title":
                    return HtmlElement_DocumentMetadata;
                case "body":
                    return HtmlElement_SectioningRoot;
                case "address":
                case "article":
                case "aside":
                case "footer":
                case "h1":
                case "h2":
                case "h3":
                case "h4":
                case "h5":
                case "h6":
                case "header":
                case "hgroup":
                case "main":
                case "nav":
                case "section":
                    return HtmlElement_ContentSectioning;
                case "blockquote":
                case "dd":
                case "div":
                case "dl":
                case "dt":
                case "figcaption":
                case "figure":
                case "hr":
                case "li":
                case "ol":
                case "p":
                case "pre":
                case "ul":
                case "dir":
                    return HtmlElement_TextContent;
                case "a":
                case "abbr":
                case "b":
                case "bdi":
                case "bdo":
                case "br":
                case "cite":
                case "code":
                case "data":
                case "dfn":
                case "em":
                case "i":
                case "kbd":
                case "mark":
                case "q":
                case "rb":
                case "rp":
                case "rt":
                case "rtc":
                case "ruby":
                case "s":
                case "samp":
                case "small":
                case "span":
                case "strong":
                case "sub":
                case "sup":
                case "time":
                case "tt":
                case "u":
                case "var":
                case "wbr":
                    return HtmlElement_InlineTextSemantics;
                case "area":
                case "audio":
                case "img":
                case "map":
                case "track":
                case "video":
                    return HtmlElement_ImageAndMultimedia;
                case "applet":
                case "embed":
                case "iframe":
                case "noembed":
                case "object":
                case "param":
                case "picture":
                case "source":
                    return HtmlElement_EmbeddedContent;
                case "canvas":
                case "noscript":
                case "script":
                    return HtmlElement_Scripting;
                case "del":
                case "ins":
                    return HtmlElement_DemarcatingEdits;
                case "caption":
                case "col":
                case "colgroup":
                case "table":
                case "tbody":
                case "td":
                case "tfoot":
                case "th":
                case "thead":
                case "tr":
                    return HtmlElement_TableContent;
                case "button":
                case "datalist":
                case "fieldset":
                case "form":
                case "input":
                case "label":
                case "legend":
                case "meter":
                case "optgroup":
                case "option":
                case "output":
                case "progress":
                case "select":
                case "textarea":
                    return HtmlElement_Forms;
                case "details":
                case "dialog":
                case "menu":
                case "menuitem":
                case "summary":
                    return HtmlElement_InteractiveElements;
                case "content":
                case "element":
                case "shadow":
                case "slot":
                case "template":
                    return HtmlElement_WebComponents;
                case "acronym":
                case "bgsound":
                case "big":
                case "blink":
                case "center":
                case "command":
                case "font":
                case "frame":
                case "frameset":
                case "image":
                case "isindex":
                case "keygen":
                case "listing":
                case "marquee":
                case "multicol":
                case "nextid":
                case "nobr":
                case "noframes":
                case "plaintext":
                case "spacer":
                case "strike":
                case "xmp":
                case "basefont":
                    return HtmlElement_ObsoleteAndDeprecatedElements;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Folds the detailed groups into two. Forms and interactive elements become Interactive,
        /// "a" is the only inline tag that does, and only "div" and "table" become Data. Every
        /// other tag gives "", so "span" and "td" are not listed.
        /// </summary>
        private string GetCategory(string tag)
        {
            string strCategory = GetCategoryWithAll(tag);
            if (strCategory == HtmlElement_Forms || strCategory == HtmlElement_InteractiveElements)
            {
                strCategory = Category_Interactive;
            }
            else if (strCategory == HtmlElement_InlineTextSemantics && tag.ToLower() == "a")
            {
                strCategory = Category_Interactive;
            }
            else if ((strCategory == HtmlElement_TextContent && tag.ToLower() == "div")
                || (strCategory == HtmlElement_TableContent && tag.ToLower() == "table"))
            {
                strCategory = Category_Data;
            }
            else
            {
                strCategory = "";
            }
            return strCategory;
        }

        private void FrmIE_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Helper.GotoURL(Helper.Link_IE);
        }

        /// <summary>
        /// Enter does the same as the Extract button. The lists are refilled later, in
        /// DocumentCompleted, once the page loads.
        /// </summary>
        private void TxtURL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                bSelectionMode = false;
                bExtractAllElement = true;
                webPageURL = txtURL.Text.Trim();
                webBrowser.Navigate(webPageURL);
            }
        }

        private void BtnExtractElements_Click(object sender, EventArgs e)
        {
            bSelectionMode = false;
            bExtractAllElement = true;
            webPageURL = txtURL.Text.Trim();
            webBrowser.Navigate(webPageURL);
        }

        /// <summary>
        /// An empty or blank search value falls back to listing all elements, and the grid then
        /// records "All".
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            bSelectionMode = false;
            bExtractAllElement = txtSearchValue.Text.Trim() == "";
            webPageURL = txtURL.Text.Trim();
            webBrowser.Navigate(webPageURL);
        }

        /// <summary>
        /// Always cancels the close and hides instead, so the lists, actions and generated code
        /// stay for the next ShowModeless.
        /// </summary>
        private void FrmIE_FormClosing(object sender, FormClosingEventArgs e)
        {
            bInsert = false;
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Shared by all three element lists, so it reads the list from sender.
        /// </summary>
        private void LvAllElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lvw = sender as ListView;
            if (!bSelectionMode || lvw.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = lvw.SelectedItems[0];
            if (item.Tag == null)
            {
                return;
            }

            string strOuter = (item.Tag as HtmlElement).OuterHtml;
            var xml = new XmlDocument();
            // Cuts OuterHtml down to its opening tag and makes it self-closing so XmlDocument can
            // parse it alone. For example, <a href="x">Go</a> becomes <a href="x"> and then <a
            // href="x"/>. A tag already ending in "/>" is left as it is.
            int nFirstGT = strOuter.IndexOf(">");
            strOuter = strOuter.Substring(0, nFirstGT + 1);
            if (strOuter.Substring(strOuter.Length - 2) != "/>")
            {
                strOuter = strOuter.Substring(0, strOuter.Length - 1) + "/>";
            }

            txtElement.Text = strOuter;

            // The property list is cleared before parsing. If the tag is not well-formed XML, e.g.
            // unquoted attribute values, the list stays empty, but the element is still selected
            // below.
            lvProperty.Items.Clear();
            try
            {
                xml.LoadXml(strOuter);
                foreach (XmlAttribute attribute in xml.DocumentElement.Attributes)
                {
                    string[] strText = new string[] {
                        attribute.Name,
                        attribute.Value
                    };
                    lvProperty.Items.Add(new ListViewItem(strText));
                }
            }
            catch
            {
            }

            // Interactive rows switch the action area to tab 0 and Data rows to tab 1.
            string strCategory = item.SubItems[1].Text;
            if (strCategory == Category_Interactive)
            {
                tabAction.SelectedIndex = 0;
            }
            else if (strCategory == Category_Data)
            {
                tabAction.SelectedIndex = 1;
            }

            // The grid always holds one row describing the current selection: the search type or
            // "All", the trimmed search value or "", and the element index from column 0.
            dgvSelectedElement.Rows.Clear();
            dgvSelectedElement.Rows.Add();
            DataGridViewRow row = dgvSelectedElement.Rows[0];
            row.Cells[0].Value = bExtractAllElement ? "All" : cbxSearchType.SelectedItem.ToString();
            row.Cells[1].Value = bExtractAllElement ? "" : txtSearchValue.Text.Trim();
            row.Cells[2].Value = item.SubItems[0].Text;
        }

        /// <summary>
        /// The text box is shown only for the second interactive action, the one whose value is
        /// copied into the action row.
        /// </summary>
        private void CbxActionInteractive_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtActionText.Visible = cbxActionInteractive.SelectedIndex == 1;
        }

        /// <summary>
        /// Needs the grid row, which exists only after an element has been selected. The five
        /// values line up with lvActions' columns, and GenerateCode reads them back by position.
        /// </summary>
        private void BtnAddAction_Click(object sender, EventArgs e)
        {
            if (dgvSelectedElement.Rows.Count == 0)
            {
                return;
            }

            string[] strText = new string[5];
            DataGridViewRow row = dgvSelectedElement.Rows[0];
            strText[0] = row.Cells[0].Value.ToString();
            strText[1] = row.Cells[1].Value.ToString();
            strText[2] = row.Cells[2].Value.ToString();
            // The open tab decides the action type. Only interactive index 1 keeps the typed text,
            // and data actions always store "".
            if (tabAction.SelectedIndex == 0)
            {
                strText[3] = cbxActionInteractive.SelectedItem.ToString();
                if (cbxActionInteractive.SelectedIndex == 1)
                {
                    strText[4] = txtActionText.Text;
                }
                else
                {
                    strText[4] = "";
                }
            }
            else
            {
                strText[3] = cbxActionData.SelectedItem.ToString();
                strText[4] = "";
            }

            lvActions.Items.Add(new ListViewItem(strText));
            GenerateCode();
        }

        /// <summary>
        /// Removes only the first selected row and then regenerates.
        /// </summary>
        private void BtnRemoveAction_Click(object sender, EventArgs e)
        {
            if (lvActions.SelectedItems.Count == 0)
            {
                return;
            }

            lvActions.Items.Remove(lvActions.SelectedItems[0]);
            GenerateCode();
        }

        private void LvActions_MouseDown(object sender, MouseEventArgs e)
        {
            lstSelectedIndex.Clear();
        }

        /// <summary>
        /// Runs only while the left button is held and the list has rows. It draws an insertion
        /// marker through ListViewEx's LineBefore and LineAfter, and MouseUp restores the default
        /// cursor.
        /// </summary>
        private void LvActions_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (lvActions.SelectedItems == null || lvActions.Items.Count == 0)
            {
                return;
            }

            Cursor = Cursors.Hand;
            // Clamps y to one pixel above the last row's bottom, so dragging below the list
            // targets the last row. With three 20-pixel rows starting at 0, y=90 becomes 59, which
            // is row 2. GetItemAt uses x=0, so only height matters.
            var y = Math.Min(e.Y, lvActions.Items[lvActions.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
            ListViewItem item = lvActions.GetItemAt(0, y);
            if (item == null)
            {
                return;
            }

            Rectangle rc = item.GetBounds(ItemBoundsPortion.Entire);
            // The upper half of a row marks a drop before it and the lower half marks a drop after
            // it.
            if (e.Y < rc.Top + rc.Height / 2)
            {
                this.lvActions.LineBefore = item.Index;
                this.lvActions.LineAfter = -1;
            }
            else
            {
                this.lvActions.LineBefore = -1;
                this.lvActions.LineAfter = item.Index;
            }

            this.lvActions.Invalidate();
        }

        /// <summary>
        /// A plain click also ends here. For one selected row k, the drop index is k or k+1, and
        /// MoveItems leaves the row where it is.
        /// </summary>
        private void LvActions_MouseUp(object sender, MouseEventArgs e)
        {
            lstSelectedIndex.Clear();

            minIndex = lvActions.Items.Count;
            maxIndex = -1;
            foreach (ListViewItem selItem in lvActions.SelectedItems)
            {
                this.lstSelectedIndex.Add(selItem.Index);
                this.minIndex = Math.Min(this.minIndex, selItem.Index);
                this.maxIndex = Math.Max(this.maxIndex, selItem.Index);
            }
            if (this.lstSelectedIndex.Count == 0)
            {
                return;
            }
            try
            {
                var y = Math.Min(e.Y, this.lvActions.Items[this.lvActions.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
                ListViewItem dragToItem = lvActions.GetItemAt(0, y);
                if (dragToItem == null)
                {
                    return;
                }

                Rectangle rc = dragToItem.GetBounds(ItemBoundsPortion.Entire);
                int dropIndex = dragToItem.Index;
                // Lower half means insert after the row. For a row with top 40 and height 20, y=45
                // gives index 2 and y=55 gives index 3.
                if (e.Y >= rc.Top + rc.Height / 2)
                {
                    dropIndex++;
                }

                MoveItems(dropIndex);
                GenerateCode();
                this.lvActions.LineAfter = this.lvActions.LineBefore = -1;
                this.lvActions.Invalidate();
            }
            finally
            {
                // Restores the cursor on every path through the try, including the early return
                // when no row is under the pointer.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Recomputes the selection itself rather than relying on MouseUp's copy. Drops that fall
        /// between minIndex and maxIndex move nothing.
        /// </summary>
        private void MoveItems(int newIndex)
        {
            lstSelectedIndex.Clear();

            minIndex = lvActions.Items.Count;
            maxIndex = -1;
            foreach (ListViewItem selItem in lvActions.SelectedItems)
            {
                this.lstSelectedIndex.Add(selItem.Index);
                this.minIndex = Math.Min(this.minIndex, selItem.Index);
                this.maxIndex = Math.Max(this.maxIndex, selItem.Index);
            }
            if (this.lstSelectedIndex.Count == 0)
            {
                return;
            }

            if (newIndex < this.minIndex)
            {
                // Moving up: rows are reinserted in ascending order at successive positions. With
                // A B C D and D selected, a drop at 1 removes D and inserts it at 1, giving A D B
                // C.
                for (int i = 0; i < this.lstSelectedIndex.Count; ++i)
                {
                    int idx = this.lstSelectedIndex[i];
                    ListViewItem move = this.lvActions.Items[idx];
                    this.lvActions.Items.Remove(move);
                    this.lvActions.Items.Insert(newIndex++, move);
                }
            }
            else if (newIndex > this.maxIndex)
            {
                // Moving down: removing a row above the target shifts the target up by one. With A
                // B C D and A selected, a drop after C gives 3, then 2, and the result is B C A D.
                --newIndex;
                for (int i = this.lstSelectedIndex.Count - 1; i >= 0; --i)
                {
                    int idx = this.lstSelectedIndex[i];
                    ListViewItem move = this.lvActions.Items[idx];
                    this.lvActions.Items.Remove(move);
                    this.lvActions.Items.Insert(newIndex--, move);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole macro on each call from txtURL, the checkbox and lvActions, then
        /// stores it in strCode and txtCode. nSpace indents the body by 4 and returns to 0 at End
        /// Sub.
        /// </summary>
        private string GenerateCode()
        {
            strCode = "";
            string SubName = "Automate_IE";
            string URL = txtURL.Text.Trim();
            int nSpace = 0;

            strCode = StringUtils.AddCode(strCode, string.Format("Sub {0}()", SubName), nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "Dim IE As Object", nSpace += 4, 1);
            strCode = StringUtils.AddCode(strCode, "Dim objCollection As Object", nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "Dim objElement As Object", nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "Dim URL As String", nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "Dim HWNDSrc As Long", nSpace, 2);
            strCode = StringUtils.AddCode(strCode, "Set IE = CreateObject(\"InternetExplorer.Application\")", nSpace, 1);
            // A checked box produces IE.Visible = False.
            strCode = StringUtils.AddCode(strCode, "IE.Visible = " + (chkMakeIEInvisible.Checked ? "False" : "True"), nSpace, 2);
            // The URL and the search values are placed between quotes exactly as typed.
            strCode = StringUtils.AddCode(strCode, string.Format("URL = \"{0}\"", URL), nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "IE.Navigate URL", nSpace, 2);
            strCode = StringUtils.AddCode(strCode, "Application.StatusBar = URL & \" is loading. Please wait...\"", nSpace, 2);
            strCode = StringUtils.AddCode(strCode, "Do While IE.ReadyState = 4: DoEvents: Loop", nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "Do Until IE.ReadyState = 4: DoEvents: Loop", nSpace, 2);
            strCode = StringUtils.AddCode(strCode, "Application.StatusBar = URL & \" Loaded\"", nSpace, 2);
            strCode = StringUtils.AddCode(strCode, "HWNDSrc = IE.HWND", nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "SetForegroundWindow HWNDSrc", nSpace, 2);

            foreach (ListViewItem item in lvActions.Items)
            {
                string SearchType = item.SubItems[0].Text;
                string SearchValue = item.SubItems[1].Text;
                string ElementIndex = item.SubItems[2].Text;
                string Action = item.SubItems[3].Text;
                string ActionValue = item.SubItems[4].Text;

                // An empty search value marks a row made in "All" mode. It indexes document.all
                // with the number AddElement assigned, counting every element.
                if (SearchValue == "")
                {
                    strCode = StringUtils.AddCode(strCode, "Set objCollection = IE.Document.all", nSpace, 1);
                    strCode = StringUtils.AddCode(strCode, string.Format("Set objElement = objCollection({0})", ElementIndex), nSpace, 1);
                }
                else if (SearchType == SearchTypeByID)
                {
                    // ID lookups use no index, because GetElementById yields a single element.
                    strCode = StringUtils.AddCode(strCode, string.Format("Set objElement = IE.Document.GetElementById(\"{0}\")", SearchValue), nSpace, 1);
                }
                else if (SearchType == SearchTypeByTag)
                {
                    strCode = StringUtils.AddCode(strCode, string.Format("Set objCollection = IE.Document.GetElementsByTagName(\"{0}\")", SearchValue), nSpace, 1);
                    strCode = StringUtils.AddCode(strCode, string.Format("Set objElement = objCollection({0})", ElementIndex), nSpace, 1);
                }
                else if (SearchType == SearchTypeByName)
                {
                    strCode = StringUtils.AddCode(strCode, string.Format("Set objCollection = IE.Document.GetElementsByName(\"{0}\")", SearchValue), nSpace, 1);
                    strCode = StringUtils.AddCode(strCode, string.Format("Set objElement = objCollection({0})", ElementIndex), nSpace, 1);
                }

                // Click and Enter Value produce statements. The three read actions add only a VBA
                // comment line.
                if (Action == Action_Click)
                {
                    strCode = StringUtils.AddCode(strCode, "objElement.Click", nSpace, 1);
                }
                else if (Action == Action_EnterValue)
                {
                    // Only the action value goes through StringUtils.VbaString before it is placed
                    // after the equals sign.
                    strCode = StringUtils.AddCode(strCode, "objElement.Value = " + StringUtils.VbaString(ActionValue), nSpace, 1);
                }
                else if (Action == Action_OnlyRead)
                {
                    strCode = StringUtils.AddCode(strCode, "' objElement.Value - Only Read", nSpace, 1);
                }
                else if (Action == Action_ReadToSheet)
                {
                    strCode = StringUtils.AddCode(strCode, "' objElement.Value - Read To Sheet", nSpace, 1);
                }
                else if (Action == Action_ReadToVariable)
                {
                    strCode = StringUtils.AddCode(strCode, "' objElement.Value - Read To Variable", nSpace, 1);
                }
            }

            strCode = StringUtils.AddCode(strCode, "Set IE = Nothing", nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "Set objElement = Nothing", nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "Set objCollection = Nothing", nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "End Sub", nSpace -= 4, 1);
            txtCode.Text = strCode;

            return strCode;
        }

        /// <summary>
        /// Regenerates first so strCode reflects the current state before Connect is called.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            bInsert = true;
            GenerateCode();
            connect.AddAutomatedIECode();
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            // Copies the code from the last generation. Actions, removals, reordering and the
            // checkbox already regenerate it.
            Clipboard.SetText(strCode);
            bInsert = false;
        }

        /// <summary>
        /// Escape also lands here, because btnClose is the form's CancelButton. Close is then
        /// turned into a hide by FrmIE_FormClosing.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            bInsert = false;
            Close();
        }

        /// <summary>
        /// Regenerates the macro so its IE.Visible line follows the checkbox.
        /// </summary>
        private void ChkMakeIEInvisible_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }
    }
}
