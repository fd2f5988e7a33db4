/*
 * Runs repository searches through Github.Search, lists one page of hits at a time, and lets the
 * user browse a chosen repository's folders and files in a tree and view a file's text. A search
 * or navigator click goes through GitSearch, which rebuilds the list and calls SetPage to update
 * the navigator. Selecting a list row loads that repository's top-level contents, and clicking
 * tree nodes loads folders on demand or fetches file text into txtFile. The viewed text can go to
 * the clipboard or to connect.InsertCodeFromGithub. Closing only hides the form, so its search
 * state lasts while the instance lives.
 */
using AutoMacro.Utils;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AutoMacro.Forms
{
    public partial class FrmGithub : Form

    {
        /// <summary>
        /// InitializeComponent creates the controls and wires every handler; connect is only used
        /// by the two insert buttons.
        /// </summary>
        public FrmGithub(Connect connect)
        {
            InitializeComponent();
            this.connect = connect;
        }
        private Connect connect;
        /// <summary>
        /// Holds the same items as lstGitName.Items in the same order, because GitSearch clears and
        /// refills both together; the selection handler uses its Count as a bound.
        /// </summary>
        private System.Collections.Generic.List<GitItem> lstGitItem = new System.Collections.Generic.List<GitItem>();
        /// <summary>
        /// Total hits over all pages from the last successful search, not just the current page;
        /// SetPage derives the page count from it.
        /// </summary>
        private int nTotalCount;
        /// <summary>
        /// Every search asks for this many items, and SetPage divides by it.
        /// </summary>
        private int nCountPerPage = 10;
        private int nPageCount = 0;
        /// <summary>
        /// The 1-based page the navigator shows; SetPage clamps it into 1..nPageCount whenever
        /// there is at least one page.
        /// </summary>
        private int nPageIndex;
        /// <summary>
        /// The page the list shows, i.e. that of the last search that succeeded.
        /// </summary>
        private int nShownPageIndex;
        /// <summary>
        /// Trimmed keyword of the last successful search; the four paging handlers search with it
        /// again.
        /// </summary>
        private string QueryText = "";

        /// <summary>
        /// nPageCount is a ceiling division, e.g. 23 hits at 10 per page gives 2 + 1 = 3 pages, and
        /// 20 hits gives exactly 2.
        /// </summary>
        private void SetPage(int index)
        {
            nPageIndex = index;
            nPageCount = nTotalCount / nCountPerPage + (nTotalCount % nCountPerPage != 0 ? 1 : 0);

            // With no pages the whole navigator is disabled, and nPageIndex keeps the index passed
            // in.
            if (nPageCount == 0)
            {
                lblTotalCount.Text = "of 0";
                txtPosition.Text = "0";
                tsNavigator.Enabled = false;

                return;
            }

            tsNavigator.Enabled = true;
            // A single page forces the index to 1 whatever was asked, and turns off every arrow.
            if (nPageCount == 1)
            {
                btnMoveFirst.Enabled = false;
                btnMovePrev.Enabled = false;
                btnMoveNext.Enabled = false;
                btnMoveLast.Enabled = false;
                lblTotalCount.Text = "of 1";
                txtPosition.Text = "1";
                nPageIndex = 1;
                return;
            }

            // Index 0, e.g. nShownPageIndex before any search succeeded, becomes page 1; an index
            // past the end, e.g. 5 with 3 pages, becomes the last page.
            if (nPageIndex == 0)
            {
                nPageIndex = 1;
            }

            if (nPageIndex > nPageCount)
            {
                nPageIndex = nPageCount;
            }
            lblTotalCount.Text = string.Format("of {0}", nPageCount);
            txtPosition.Text = nPageIndex.ToString();

            // The first page turns off the back arrows and the last page turns off the forward
            // arrows; a middle page keeps all four on.
            if (nPageIndex == 1)
            {
                btnMoveFirst.Enabled = false;
                btnMovePrev.Enabled = false;
                btnMoveNext.Enabled = true;
                btnMoveLast.Enabled = true;
            }
            else if (nPageIndex == nPageCount)
            {
                btnMoveFirst.Enabled = true;
                btnMovePrev.Enabled = true;
                btnMoveNext.Enabled = false;
                btnMoveLast.Enabled = false;
            }
            else
            {
                btnMoveFirst.Enabled = true;
                btnMovePrev.Enabled = true;
                btnMoveNext.Enabled = true;
                btnMoveLast.Enabled = true;
            }
        }

        /// <summary>
        /// A new search always starts at page 1; selecting row 0 raises
        /// LstGitName_SelectedIndexChanged, which loads that repository's contents.
        /// </summary>
        private async void BtnSearch_Click(object sender, EventArgs e)
        {
            // GitSearch stores the trimmed query once it succeeds, so that paging repeats the search
            // whose results are shown, even if the keyword box has been edited since.
            if (!await GitSearch(txtKeyword.Text.Trim(), 1, nCountPerPage))
            {
                return;
            }

            if (lstGitName.Items.Count > 0)
            {
                lstGitName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns true when results were shown or the total was zero, and false if the request or
        /// parsing threw; then the error is shown and the navigator goes back to the page listed.
        /// </summary>
        private async Task<bool> GitSearch(string q, int page, int per_page)
        {
            // The wait window is closed on both the success and the error path, before any message
            // box appears.
            WaitWndFun waitForm = new WaitWndFun();
            waitForm.Show(this);

            try
            {
                string jsonText = await Github.Search(q, page, nCountPerPage);
                SearchResult searchResult = JsonConvert.DeserializeObject<SearchResult>(jsonText);

                waitForm.Close();

                nTotalCount = searchResult.Total_Count;
                QueryText = q;

                // Only a count above 1 gets the plural, so 0 and 2 read "Results" but 1 reads
                // "Result".
                lblResult.Text = string.Format("{0} Repository Result{1}", nTotalCount, nTotalCount > 1 ? "s" : "");
                lstGitName.Items.Clear();
                lstGitItem.Clear();

                // With no hits both lists stay empty and SetPage disables the navigator.
                SetPage(page);
                // SetPage may have clamped the requested page, so the clamped value is what gets
                // recorded as shown.
                nShownPageIndex = nPageIndex;
                if (nTotalCount == 0)
                {
                    return true;
                }

                // Each row carries its GitItem in Tag; the selection handler reads the item back
                // from there.
                foreach (GitItem item in searchResult.items)
                {
                    ExListBoxItem listItem = new ExListBoxItem(item.id, item.full_name, item.description, null);
                    listItem.Tag = item;
                    lstGitName.Items.Add(listItem);
                    lstGitItem.Add(item);
                }
                return true;
            }
            catch (Exception error)
            {
                waitForm.Close();
                // Paging handlers move nPageIndex before searching, so this puts the navigator
                // back on the page still listed, e.g. Next from page 2 fails and the navigator
                // returns to 2.
                SetPage(nShownPageIndex);
                MessageBox.Show(error.Message, Properties.Resources._Error);
                return false;
            }
        }

        private async void LstGitName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstGitName.SelectedIndex == -1)
            {
                return;
            }

            // Skips a row that has no matching entry in lstGitItem.
            if (lstGitName.SelectedIndex > lstGitItem.Count - 1)
            {
                return;
            }
            // The old repository's nodes are removed before the request, so they are gone even if
            // it fails.
            tvContent.Nodes.Clear();

            WaitWndFun waitForm = new WaitWndFun();
            waitForm.Show(this);

            GitItem item = (GitItem)((ExListBoxItem)lstGitName.SelectedItem).Tag;

            gbxGithub.Text = item.full_name;
            lblDescription.Text = item.description;

            // A failed contents request or a reply that is no JSON listing closes the wait window
            // and shows the error.
            System.Collections.Generic.List<Content> treeresult;
            try
            {
                treeresult = JsonConvert.DeserializeObject<System.Collections.Generic.List<Content>>(await Github.GetResponseString(item.Contents_Url));
            }
            catch (Exception error)
            {
                waitForm.Close();
                MessageBox.Show(error.Message, Properties.Resources._Error);
                return;
            }

            // Two passes put folders (image 0) ahead of files (image 3); entries of any other type
            // get no node. Each node is keyed by its sha and keeps its Content in Tag.
            foreach (Content content in treeresult)
            {
                if (content.type == "dir")
                {
                    TreeNode node = tvContent.Nodes.Add(content.sha, content.name, 0);
                    node.Tag = content;
                }
            }
            foreach (Content content in treeresult)
            {
                if (content.type == "file")
                {
                    TreeNode node = tvContent.Nodes.Add(content.sha, content.name, 3);
                    node.Tag = content;
                }
            }

            waitForm.Close();
        }

        /// <summary>
        /// A folder's children are fetched on its first click and later clicks only expand or
        /// collapse it; a file click fetches its text into txtFile.
        /// </summary>
        private async void TvContent_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            WaitWndFun waitForm = new WaitWndFun();
            try
            {
                TreeNode node = e.Node;
                // Only a node without children can cause a request, so only then is the wait
                // window shown.
                if (node.Nodes.Count == 0)
                {
                    waitForm.Show(this);
                }

                Content content = (Content)node.Tag;
                // Clicking a folder turns off all four copy and insert buttons.
                if (content.type == "dir")
                {
                    btnCopy.Enabled = false;
                    btnCopySelection.Enabled = false;
                    btnInsert.Enabled = false;
                    btnInsertSelection.Enabled = false;
                    node.SelectedImageIndex = 0;
                    // Children are fetched when the node has none, so an empty folder requests its
                    // listing again on every click.
                    if (node.Nodes.Count == 0)
                    {
                        System.Collections.Generic.List<Content> treeresult = JsonConvert.DeserializeObject<System.Collections.Generic.List<Content>>(await Github.GetResponseString(content.url));
                        foreach (Content item in treeresult)
                        {
                            if (item.type == "dir")
                            {
                                TreeNode childNode = node.Nodes.Add(item.sha, item.name, 0);
                                childNode.Tag = item;
                            }
                        }
                        foreach (Content item in treeresult)
                        {
                            if (item.type == "file")
                            {
                                TreeNode childNode = node.Nodes.Add(item.sha, item.name, 3);
                                childNode.Tag = item;
                            }
                        }
                        node.Expand();
                    }
                    else
                    {
                        if (node.IsExpanded)
                        {
                            node.Collapse();
                        }
                        else
                        {
                            node.Expand();
                        }
                    }
                }
                else if (content.type == "file")
                {
                    // Only the extensions .cls, .bas and .vbs enable Insert; the == comparison is
                    // case-sensitive, so ".BAS" leaves it off.
                    string extName = Path.GetExtension(node.Text);
                    btnCopy.Enabled = true;
                    // The selection buttons start off; TxtFile_SelectionChanged turns them on once
                    // text is selected.
                    btnCopySelection.Enabled = false;
                    btnInsertSelection.Enabled = false;
                    if (extName == ".cls")
                    {
                        btnInsert.Enabled = true;
                    }
                    else if (extName == ".bas")
                    {
                        btnInsert.Enabled = true;
                    }
                    else if (extName == ".vbs")
                    {
                        btnInsert.Enabled = true;
                    }
                    else
                    {
                        btnInsert.Enabled = false;
                    }
                    node.SelectedImageIndex = 3;

                    // The file body is fetched from download_url rather than the contents API url
                    // used for folders.
                    // GetResponseString disposes the response and its reader, so no connection is held.
                    string strText = await Github.GetResponseString(content.download_url);

                    // Every line ending becomes CRLF; an LF that already follows a CR is kept as it is.
                    strText = strText.Replace("\r\n", "\n").Replace("\n", "\r\n");
                    // Setting Text raises TxtFile_TextChanged, which turns both insert buttons off
                    // when the file is empty.
                    txtFile.Text = strText;
                }

                waitForm.Close();

            }
            catch (Exception error)
            {
                waitForm.Close();
                MessageBox.Show(error.Message, Properties.Resources._Error);
            }
        }

        /// <summary>
        /// Each paging handler first moves the navigator to the target page, then searches
        /// QueryText at that page; on success it selects the first row and clears the file view.
        /// </summary>
        private async void BtnMoveFirst_Click(object sender, EventArgs e)
        {
            SetPage(1);
            if (!await GitSearch(QueryText, nPageIndex, nCountPerPage))
            {
                return;
            }
            lstGitName.SelectedIndex = 0;
            txtFile.Text = "";
        }

        private async void BtnMovePrev_Click(object sender, EventArgs e)
        {
            // Pre-decrement, so from page 3 this shows and requests page 2.
            SetPage(--nPageIndex);
            if (!await GitSearch(QueryText, nPageIndex, nCountPerPage))
            {
                return;
            }
            lstGitName.SelectedIndex = 0;
            txtFile.Text = "";
        }

        private async void BtnMoveNext_Click(object sender, EventArgs e)
        {
            SetPage(++nPageIndex);
            if (!await GitSearch(QueryText, nPageIndex, nCountPerPage))
            {
                return;
            }
            lstGitName.SelectedIndex = 0;
            txtFile.Text = "";
        }

        private async void BtnMoveLast_Click(object sender, EventArgs e)
        {
            // nPageCount comes from the last successful search's total.
            SetPage(nPageCount);
            if (!await GitSearch(QueryText, nPageIndex, nCountPerPage))
            {
                return;
            }
            lstGitName.SelectedIndex = 0;
            txtFile.Text = "";
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtFile.Text);
        }

        private void BtnCopySelection_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtFile.SelectedText);
        }

        private void BtnInsert_Click(object sender, EventArgs e)
        {
            // Hands the whole viewed text to connect; the button is only enabled for the three
            // script extensions.
            connect.InsertCodeFromGithub(txtFile.Text);
        }

        private void BtnInsertSelection_Click(object sender, EventArgs e)
        {
            connect.InsertCodeFromGithub(txtFile.SelectedText);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmGithub_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding the form keeps the instance, its results and its
            // tree for the next time it is shown; Esc goes through btnClose and ends here too.
            e.Cancel = true;
            Visible = false;
        }

        private void TxtFile_TextChanged(object sender, EventArgs e)
        {
            // Empty text disables both insert buttons. Otherwise the file's extension, checked
            // when it was clicked, decides whether Insert is enabled.
            if (txtFile.Text == "")
            {
                btnInsert.Enabled = false;
                btnInsertSelection.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// The two selection buttons follow whether any text is currently selected in txtFile.
        /// </summary>
        private void TxtFile_SelectionChanged(object sender, EventArgs e)
        {
            if (txtFile.SelectedText == "")
            {
                btnCopySelection.Enabled = false;
                btnInsertSelection.Enabled = false;
                return;
            }

            btnInsertSelection.Enabled = true;
            btnCopySelection.Enabled = true;
        }
    }
}
