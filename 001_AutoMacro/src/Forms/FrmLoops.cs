using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using AutoMacro.Forms.Supports;

namespace AutoMacro.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        delegate void DelegateAddCodeForAction(LoopAction action, int ns);


        private static bool bIsOneDim = false;//記錄變數生成時是否是一維數組。


        private static bool bIsOneDimRow = true;//記錄變數生成時是否是一維，並且使用了Row參數。

        #region Helper 功能
        private void BtnHelp_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_Loops);
        }
        #endregion


        /// <summary>
        /// 顯示下一個控件的值
        /// </summary>
        public string NextControlValue(string originalValue, int selectStart, int selectLength, string keyChar)
        {
            // Predicts the text after a key press; keyChar "\b" is Backspace. With the caret past
            // the end, a key is appended and Backspace changes nothing.
            if (originalValue.Length < selectStart)
            {
                if (keyChar == "\b")
                {
                    return originalValue;
                }
                else
                {
                    return originalValue + keyChar;//輸入的字符
                }

            }
            else
            {
                // The selection is removed first; other keys then recurse with no selection.
                // Example: "abcd", start 1, length 2, key "x" gives "ad", then "axd". Start plus
                // length must stay within the text, or Remove throws.
                if (selectLength > 0)//該段文字包括有已選取文字
                {
                    //原始文字已選取文字移除
                    originalValue = originalValue.Remove(selectStart, selectLength);
                    //如果是鍵盤Backspace
                    if (keyChar == "\b")
                    {
                        return originalValue;
                    }
                    //遞迴
                    return NextControlValue(originalValue, selectStart, 0, keyChar);
                }
                else
                {
                    if (keyChar == "\b")
                    {
                        if (selectStart == 0)
                        {
                            return originalValue;
                        }
                        else
                        {
                            // Backspace deletes the character before the caret: "abc" with start 2
                            // gives "ac".
                            return originalValue.Remove(selectStart - 1, 1);
                        }

                    }
                    else
                    {
                        return originalValue.Insert(selectStart, keyChar);//將輸入的字母插入當前位置
                    }

                }
            }
        }

        private void TxtCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void lblReset_Click(object sender, EventArgs e)
        {
            this.Connect.LoopsReset();
        }

        #region "Global"
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;

        /// <summary>The sheet list as Connect gives it: "ActiveSheet", "All Sheets In Workbook", then the names.</summary>
        private List<string> lstSheets = new List<string> { "ActiveSheet", "All Sheets In Workbook" };

        /// <summary>The scopes of named ranges, in the order CsLoopBuilder reads CbxSheetSelectedIndex.</summary>
        private static readonly string[] NameScopes = { "Names of a Sheet", "Names of the Workbook", "All Names" };

        /// <summary>The end-cell choice that keeps the range typed in the start box.</summary>
        private const string strAsTyped = "Range as Typed";

        /// <summary>Set while several controls change at once; the code is built once afterwards.</summary>
        private bool bUpdating = false;

        /// <summary>A disabled action row that is never shown: the loop it gives has no action.</summary>
        private readonly LoopAction actProbe = new LoopAction { Enabled = false };

        private bool bDragging = false;
        private Point ptDrag;
        #endregion

        #region "Creators"
        public FrmLoops()
        {
            InitializeComponent();

            bUpdating = true;
            foreach (Enum_Loops loop in Enum.GetValues(typeof(Enum_Loops)))
                cbxLoops.Items.Add(GetLoopName(loop));
            textBox2.ReadOnly = textBox3.ReadOnly = true;
            textBox2.TabStop = textBox3.TabStop = false;
            loopCriteria2.Enabled = loopCriteria3.Enabled = false;
            txtRange.Text = "A1";
            txtStartNumber.Text = "1";
            txtEndNumber.Text = "10";
            txtStep.Text = "1";
            toolTip.SetToolTip(chkMatchAction, "Ticked: rule 2 runs action 2 and rule 3 runs action 3. Not ticked: action 1 runs where all the ticked rules hold.");
            toolTip.SetToolTip(lblReset, "Start again with the default settings");
            lblReset.Cursor = Cursors.Hand;
            cbxLoops.SelectedIndex = 0;
            bUpdating = false;

            ApplyLoopType();
            ApplyCriteriaMode();
            Disposed += (s, e) =>
            {
                Application.RemoveMessageFilter(this);
                actProbe.Dispose();
            };
        }
        #endregion

        #region "Property"
        /// <summary>The add-in that opened the builder; set by ShowModeless and ShowOnly.</summary>
        public Connect Connect { get; private set; }

        /// <summary>"ActiveSheet", "All Sheets In Workbook", then the worksheet names.</summary>
        public List<string> Sheets
        {
            set
            {
                lstSheets = value ?? new List<string>();
                FillSheetList();
            }
        }

        public int IndexOfLoop
        {
            set
            {
                if (value >= 0 && value < cbxLoops.Items.Count)
                    cbxLoops.SelectedIndex = value;
            }
        }

        public int IndexOfAction
        {
            set { loopAction1.ActIndex = value; }
        }

        /// <summary>
        /// Rule 1's criteria; -1 keeps the loop type's default. Shapes' AllInWorkbook, which the
        /// list does not hold, is all shapes of every sheet.
        /// </summary>
        public int IndexOfCriteria
        {
            set
            {
                int n = value;
                if (LoopKind == Enum_Loops.Shapes && n == (int)Enum_Criteria_Item_Shape.AllInWorkbook)
                {
                    cbxSheet.SelectedIndex = 1;
                    n = (int)Enum_Criteria_Item_Shape.AllOnActiveSheet;
                }
                if (n < 0)
                    return;
                try
                {
                    loopCriteria1.CrtIndex = n;
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Not in this loop type's list: the default stays.
                }
            }
        }

        /// <summary>"Define criteria": with it the actions run only where their rules hold.</summary>
        public bool EnableCriteria
        {
            set { chkDefineCriteria.Checked = value; }
        }

        public string ValueOfCriteria
        {
            set { loopCriteria1.CrtValue = value; }
        }

        /// <summary>True once a preset id has set the builder up; the preview shows its loop.</summary>
        public bool OpenWithOptions
        {
            get { return bOpenWithOptions; }
            set
            {
                bOpenWithOptions = value;
                UpdateCode();
            }
        }
        private bool bOpenWithOptions = false;

        public string LoopString
        {
            get { return cbxLoops.SelectedItem == null ? "" : cbxLoops.SelectedItem.ToString(); }
        }

        public string ActString
        {
            get { return loopAction1.ActString; }
        }

        /// <summary>Rule 1's criteria, or "All …" when there are no criteria.</summary>
        public string CrtString
        {
            get { return chkDefineCriteria.Checked ? loopCriteria1.CrtString : "All " + LoopString; }
        }

        /// <summary>The VBA loop of the current settings.</summary>
        public string GeneratedCode
        {
            get { return BuildCode(); }
        }

        private Enum_Loops LoopKind
        {
            get { return (Enum_Loops)Math.Max(0, cbxLoops.SelectedIndex); }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Called by Connect for a preset id. The loop and action are already set; bReset clears
        /// what an earlier use left in the rules. Without bNeedToPopulate the form stays hidden:
        /// Connect takes the code straight to "Insert as Macro".
        /// </summary>
        public void ShowModeless(Connect cnt, bool bNeedToPopulate, bool bReset)
        {
            Connect = cnt;
            if (bReset)
            {
                // The lists of the loop type start again from their defaults; the action stays.
                int nAction = loopAction1.ActIndex;
                bUpdating = true;
                chkCriteria2.Checked = chkCriteria3.Checked = chkMatchAction.Checked = false;
                foreach (LoopCriteria criteria in new[] { loopCriteria1, loopCriteria2, loopCriteria3 })
                    criteria.CrtValue = criteria.CrtNth = "";
                txtRange.Text = "A1";
                if (cbxSheet.Items.Count > 0)
                    cbxSheet.SelectedIndex = 0;
                bUpdating = false;
                ApplyLoopType();
                loopAction1.ActIndex = nAction;
                if (cbxEndCell.Items.Count > 0)
                    cbxEndCell.SelectedIndex = 0;
            }
            if (bNeedToPopulate)
                ShowForm(Visible ? Location : Point.Empty);
        }

        /// <summary>Opens the builder as it was left, at location (centred for Point.Empty).</summary>
        public void ShowOnly(Connect cnt, Point location)
        {
            Connect = cnt;
            if (cnt != null)
                Sheets = cnt.GetSheets("", true);
            ShowForm(location);
        }

        private void ShowForm(Point location)
        {
            if (location.IsEmpty)
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                location = new Point(area.Left + Math.Max(0, (area.Width - Width) / 2), area.Top + Math.Max(0, (area.Height - Height) / 2));
            }
            StartPosition = FormStartPosition.Manual;
            Location = location;
            TopMost = true;
            Show();
            BringToFront();
            Activate();
            // After Show: the preview colours its code once its window exists.
            UpdateCode();
        }

        /// <summary>Where the loop runs, for the macro's description ("Sheet1, A1 to …").</summary>
        public string GetOutput()
        {
            string strSheet = cbxSheet.SelectedItem == null ? "" : cbxSheet.SelectedItem.ToString();
            switch (LoopKind)
            {
                case Enum_Loops.Cells:
                case Enum_Loops.Rows:
                case Enum_Loops.Columns:
                    string strEnd = cbxEndCell.SelectedItem == null ? strAsTyped : cbxEndCell.SelectedItem.ToString();
                    string strRange = txtRange.Text.Trim() == "" ? "Used Range" : txtRange.Text.Trim();
                    return strSheet + ", " + strRange + (strEnd == strAsTyped ? "" : " to " + strEnd);
                case Enum_Loops.Shapes:
                case Enum_Loops.Charts:
                case Enum_Loops.PivotTables:
                case Enum_Loops.Tables:
                case Enum_Loops.NamedRanges:
                    return strSheet;
                case Enum_Loops.Numbers:
                    return string.Format("{0} to {1} step {2}", txtStartNumber.Text.Trim(), txtEndNumber.Text.Trim(), txtStep.Text.Trim());
            }
            return "";
        }

        private static string GetLoopName(Enum_Loops loop)
        {
            switch (loop)
            {
                case Enum_Loops.PivotTables: return "Pivot Tables";
                case Enum_Loops.NamedRanges: return "Named Ranges";
                case Enum_Loops.ArrayItems: return "Array Items";
                case Enum_Loops.ExternalLinks: return "External Links";
                default: return loop.ToString();
            }
        }

        /// <summary>The "Loop through" group as CsLoopBuilder reads it.</summary>
        private LoopThrough GetLoopThrough(bool bCriteria)
        {
            return new LoopThrough
            {
                CbxLoopsSelectedIndex = (int)LoopKind,
                CbxSheetSelectedIndex = Math.Max(0, cbxSheet.SelectedIndex),
                CbxSheetText = cbxSheet.SelectedItem == null ? "" : cbxSheet.SelectedItem.ToString(),
                TxtRangeText = txtRange.Text,
                CbxEndCellText = cbxEndCell.SelectedItem == null ? "" : cbxEndCell.SelectedItem.ToString(),
                ChkDefineCriteriaChecked = bCriteria,
                TxtStartNumberText = txtStartNumber.Text,
                TxtEndNumberText = txtEndNumber.Text,
                TxtStepText = txtStep.Text
            };
        }

        /// <summary>
        /// The rules in force: rule 1, then the ticked rules 2 and 3 when criteria are defined.
        /// A rule runs its own action when "match action" is ticked, otherwise action 1.
        /// </summary>
        private List<(LoopAction action, LoopCriteria criteria)> GetRules()
        {
            var rules = new List<(LoopAction action, LoopCriteria criteria)> { (loopAction1, loopCriteria1) };
            if (chkDefineCriteria.Checked)
            {
                if (chkCriteria2.Checked)
                    rules.Add((chkMatchAction.Checked ? loopAction2 : loopAction1, loopCriteria2));
                if (chkCriteria3.Checked)
                    rules.Add((chkMatchAction.Checked ? loopAction3 : loopAction1, loopCriteria3));
            }
            return rules;
        }

        /// <summary>
        /// One loop for up to three rules. Each rule is generated on its own; the loop of rule 1
        /// holds what each rule writes inside it. With "match action" each rule keeps its own
        /// If … End If; otherwise action 1 runs under one If that joins the rules with And.
        /// </summary>
        private string BuildCode()
        {
            LoopThrough plain = GetLoopThrough(false);
            if (!chkDefineCriteria.Checked)
                return CsLoopBuilder.GenerateCode(plain, loopAction1, loopCriteria1);

            LoopThrough through = GetLoopThrough(true);
            var rules = GetRules();
            if (rules.Count == 1)
                return CsLoopBuilder.GenerateCode(through, loopAction1, loopCriteria1);

            int nBody;
            List<string> skeleton = GetSkeleton(plain, loopAction1, loopCriteria1, out nBody);
            List<string> header = skeleton.GetRange(0, nBody);
            List<string> footer = skeleton.GetRange(nBody, skeleton.Count - nBody);
            int nIndent = GetBodyIndent(footer);
            List<string> body = new List<string>();

            if (chkMatchAction.Checked)
            {
                foreach (var rule in rules)
                {
                    int n;
                    List<string> other = GetSkeleton(plain, rule.action, rule.criteria, out n);
                    MergeHeader(header, other.GetRange(0, n));
                    List<string> lines = GetBody(CsLoopBuilder.GenerateCode(through, rule.action, rule.criteria), other, n);
                    body.AddRange(Reindent(lines, nIndent - GetBodyIndent(other.GetRange(n, other.Count - n))));
                }
            }
            else
            {
                List<string> conditions = new List<string>();
                foreach (var rule in rules)
                {
                    string strCondition = GetCondition(through, rule.criteria);
                    if (strCondition != "")
                        conditions.Add(strCondition);
                }
                List<string> lines = GetBody(CsLoopBuilder.GenerateCode(plain, loopAction1, loopCriteria1), skeleton, nBody);
                if (conditions.Count == 0)
                {
                    body.AddRange(lines);
                }
                else
                {
                    string strJoined = conditions.Count == 1 ? conditions[0] : "(" + string.Join(") And (", conditions) + ")";
                    body.Add("".AddCode("If " + strJoined + " Then", nIndent, 0));
                    body.AddRange(Reindent(lines, 4));
                    body.Add("".AddCode("End If", nIndent, 0));
                }
            }
            return string.Join("\r\n", header.Concat(body).Concat(footer));
        }

        private static List<string> SplitLines(string strCode)
        {
            return strCode.Replace("\r\n", "\n").Split('\n').ToList();
        }

        /// <summary>
        /// The loop of a rule with nothing inside it; nBody is where the inside goes, the first
        /// line that closes the innermost block (Next … or End If).
        /// </summary>
        private List<string> GetSkeleton(LoopThrough plain, LoopAction action, LoopCriteria criteria, out int nBody)
        {
            if (actProbe.LoopType != action.LoopType)
                actProbe.LoopType = action.LoopType;
            actProbe.ActIndex = action.ActIndex;
            actProbe.No = action.No;
            List<string> lines = SplitLines(CsLoopBuilder.GenerateCode(plain, actProbe, criteria));
            nBody = lines.FindIndex(l => l.Trim().StartsWith("Next") || l.Trim() == "End If");
            if (nBody < 0)
                nBody = lines.Count;
            return lines;
        }

        /// <summary>The lines a rule writes: its loop less the empty loop.</summary>
        private static List<string> GetBody(string strCode, List<string> skeleton, int nBody)
        {
            List<string> lines = SplitLines(strCode);
            return lines.GetRange(nBody, Math.Max(0, lines.Count - skeleton.Count));
        }

        /// <summary>The inside of a loop is one level in from the line that closes it.</summary>
        private static int GetBodyIndent(List<string> footer)
        {
            if (footer.Count == 0)
                return 2;
            return footer[0].Length - footer[0].TrimStart().Length + 4;
        }

        private static List<string> Reindent(List<string> lines, int nDelta)
        {
            return lines.Select(l => nDelta >= 0 ? new string(' ', nDelta) + l : l.Substring(Math.Min(-nDelta, l.Length - l.TrimStart().Length))).ToList();
        }

        /// <summary>The test a rule's criteria writes ("" when it picks every item).</summary>
        private string GetCondition(LoopThrough through, LoopCriteria criteria)
        {
            int nBody;
            List<string> skeleton = GetSkeleton(GetLoopThrough(false), loopAction1, criteria, out nBody);
            List<string> lines = GetBody(CsLoopBuilder.GenerateCode(through, actProbe, criteria), skeleton, nBody);
            if (lines.Count == 0)
                return "";
            string strIf = lines[0].Trim();
            if (strIf.StartsWith("If ") && strIf.EndsWith(" Then"))
                return strIf.Substring(3, strIf.Length - 8);
            return "";
        }

        /// <summary>
        /// What another rule's loop declares beyond rule 1's: the variables it adds to a Dim line
        /// that starts alike, and its counters set to 0 (Numbers' m2, m3). The loop itself stays
        /// rule 1's.
        /// </summary>
        private static void MergeHeader(List<string> header, List<string> other)
        {
            for (int i = 0; i < other.Count; i++)
            {
                string line = other[i];
                if (header.Contains(line))
                    continue;
                string strTrim = line.TrimStart();
                if (strTrim.StartsWith("Dim "))
                {
                    string strFirst = strTrim.Split(',')[0];
                    int k = header.FindIndex(h => h.TrimStart().Split(',')[0] == strFirst);
                    if (k < 0)
                        continue;
                    List<string> have = header[k].Split(',').Select(d => d.Trim()).ToList();
                    foreach (string strDecl in strTrim.Substring(4).Split(',').Select(d => d.Trim()))
                    {
                        if (!have.Contains(strDecl) && !have.Contains("Dim " + strDecl))
                            header[k] += ", " + strDecl;
                    }
                }
                else if (Regex.IsMatch(strTrim, @"^\w+ = 0$") && i + 1 < other.Count)
                {
                    int k = header.IndexOf(other[i + 1]);
                    if (k >= 0)
                        header.Insert(k, line);
                }
            }
        }

        /// <summary>Lists the actions and criteria of the loop type and shows its inputs.</summary>
        private void ApplyLoopType()
        {
            Enum_Loops loop = LoopKind;
            bUpdating = true;
            foreach (LoopAction action in new[] { loopAction1, loopAction2, loopAction3 })
                action.LoopType = loop;
            foreach (LoopCriteria criteria in new[] { loopCriteria1, loopCriteria2, loopCriteria3 })
            {
                criteria.LoopType = loop;
                // Numbers and array items have one criteria, which LoopCriteria leaves unselected.
                if ((loop == Enum_Loops.Numbers || loop == Enum_Loops.ArrayItems) && criteria.CrtIndex == -1)
                    criteria.CrtIndex = 0;
                // Rows and columns compare the cell with this number in the row or column.
                if ((loop == Enum_Loops.Rows || loop == Enum_Loops.Columns) && criteria.CrtNth.Trim() == "")
                    criteria.CrtNth = "1";
            }

            bool bRange = loop == Enum_Loops.Cells || loop == Enum_Loops.Rows || loop == Enum_Loops.Columns;
            bool bSheet = bRange || loop == Enum_Loops.Shapes || loop == Enum_Loops.Charts || loop == Enum_Loops.PivotTables
                || loop == Enum_Loops.Tables || loop == Enum_Loops.NamedRanges;
            lblSheet.Text = loop == Enum_Loops.NamedRanges ? "Scope" : "Sheet";
            lblSheet.Visible = cbxSheet.Visible = bSheet;
            lblStart.Visible = txtRange.Visible = lblEnd.Visible = cbxEndCell.Visible = bRange;
            pnlLoopNumber.Visible = loop == Enum_Loops.Numbers;
            FillSheetList();
            FillEndCellList();
            bUpdating = false;
            UpdateRuleControls();
            UpdateCode();
        }

        /// <summary>The sheets, or for named ranges their scopes; the choice is kept when it is still there.</summary>
        private void FillSheetList()
        {
            string strOld = cbxSheet.SelectedItem == null ? "" : cbxSheet.SelectedItem.ToString();
            bool bOld = bUpdating;
            bUpdating = true;
            cbxSheet.Items.Clear();
            foreach (string strItem in LoopKind == Enum_Loops.NamedRanges ? NameScopes.ToList() : lstSheets)
                cbxSheet.Items.Add(strItem);
            int n = cbxSheet.Items.IndexOf(strOld);
            if (cbxSheet.Items.Count > 0)
                cbxSheet.SelectedIndex = n >= 0 ? n : 0;
            bUpdating = bOld;
            UpdateCode();
        }

        /// <summary>Where a cell range ends; rows and columns run to the last used cell or as typed.</summary>
        private void FillEndCellList()
        {
            string strOld = cbxEndCell.SelectedItem == null ? "" : cbxEndCell.SelectedItem.ToString();
            cbxEndCell.Items.Clear();
            cbxEndCell.Items.Add(AutoMacro.Properties.Resources.Last_Used_Cell_in_Sheet);
            if (LoopKind == Enum_Loops.Cells)
            {
                cbxEndCell.Items.Add(AutoMacro.Properties.Resources.Last_Row_in_Start_Cell_Column);
                cbxEndCell.Items.Add(AutoMacro.Properties.Resources.Last_Column_in_Start_Cell_Row);
            }
            cbxEndCell.Items.Add(strAsTyped);
            int n = cbxEndCell.Items.IndexOf(strOld);
            cbxEndCell.SelectedIndex = n >= 0 ? n : 0;
        }

        /// <summary>Shows the criteria part or the plain buttons, and fits the form around it.</summary>
        private void ApplyCriteriaMode()
        {
            bool bCriteria = chkDefineCriteria.Checked;
            SuspendLayout();
            pnlCriteria.Visible = lblCriteria.Visible = lblBorderCriteria.Visible = bCriteria;
            pnlButton.Visible = lblNoCriteria.Visible = lblBorderNoCriteria.Visible = !bCriteria;
            ClientSize = new Size(ClientSize.Width, bCriteria ? lblBorderCriteria.Bottom : lblBorderNoCriteria.Bottom);
            ResumeLayout();
            UpdateRuleControls();
        }

        /// <summary>Rules 2 and 3 follow their boxes; actions 2 and 3 only serve matched rules.</summary>
        private void UpdateRuleControls()
        {
            bool bCriteria = chkDefineCriteria.Checked;
            bool bMatch = chkMatchAction.Checked;
            loopCriteria2.Enabled = chkCriteria2.Checked;
            loopCriteria3.Enabled = chkCriteria3.Checked;
            loopAction2.Enabled = bCriteria && bMatch && chkCriteria2.Checked;
            loopAction3.Enabled = bCriteria && bMatch && chkCriteria3.Checked;
            textBox2.Text = chkCriteria2.Checked ? (bMatch ? "runs Action 2" : "also required for Action 1") : "";
            textBox3.Text = chkCriteria3.Checked ? (bMatch ? "runs Action 3" : "also required for Action 1") : "";
        }

        /// <summary>Rebuilds the preview; a note shows what the code still needs.</summary>
        private void UpdateCode()
        {
            if (bUpdating)
                return;
            txtLoopCode.Text = BuildCode();

            string strWarning = "";
            if (LoopKind == Enum_Loops.Cells && txtRange.Text.Trim() == "")
                strWarning = "Enter the start cell or the range to loop through.";
            else if (LoopKind == Enum_Loops.ArrayItems)
                strWarning = "MyArray stands for your array: rename it in the code.";
            lblWarning.Text = strWarning;
            lblWarning.Visible = strWarning != "";
        }
        #endregion

        #region "Events"
        public bool PreFilterMessage(ref Message m)
        {
            // The borderless form is moved by its title bar. Windows moves it as a caption drag;
            // elsewhere the form follows the mouse until the button is let go.
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                    if (Visible && Titlebar.IsHandleCreated && m.HWnd == Titlebar.Handle)
                    {
                        if (API.ReleaseCapture())
                        {
                            API.SendMessage(Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
                            return true;
                        }
                        bDragging = true;
                        ptDrag = new Point(Cursor.Position.X - Left, Cursor.Position.Y - Top);
                    }
                    break;
                case WM_MOUSEMOVE:
                    if (bDragging)
                        Location = new Point(Cursor.Position.X - ptDrag.X, Cursor.Position.Y - ptDrag.Y);
                    break;
                case WM_LBUTTONUP:
                    bDragging = false;
                    break;
            }
            return false;
        }

        private void FrmLoops_Load(object sender, EventArgs e)
        {
            Application.AddMessageFilter(this);
        }

        /// <summary>Closing only hides the builder; it keeps its settings for the next time.</summary>
        private void FrmLoops_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void BtnInsert_Click(object sender, EventArgs e)
        {
            if (Connect == null)
                return;
            Connect.InsertLine(GeneratedCode, 0, true);
            Hide();
        }

        private void BtnInsertAsMacro_Click(object sender, EventArgs e)
        {
            if (Connect == null)
                return;
            bool bCriteria = chkDefineCriteria.Checked;
            bool bRule2 = bCriteria && chkCriteria2.Checked;
            bool bRule3 = bCriteria && chkCriteria3.Checked;
            string strAct = ActString;
            string strCrt = CrtString;
            Connect.ShowCustomProcForLoop(Connect, GeneratedCode, Enum_Form_Type.FrmLoops,
                String.Format("{0} - {1}", strAct, strCrt), String.Format("{0} {1}", strAct, strCrt),
                strAct,
                bRule2 && chkMatchAction.Checked ? loopAction2.ActString : "",
                bRule3 && chkMatchAction.Checked ? loopAction3.ActString : "",
                strCrt,
                bRule2 ? loopCriteria2.CrtString : "",
                bRule3 ? loopCriteria3.CrtString : "",
                GetOutput());
            Hide();
        }

        private void CbxLoops_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
                ApplyLoopType();
        }

        private void CbxLoops_KeyPress(object sender, KeyPressEventArgs e)
        {
            // remove whatever char was typed
            e.Handled = true;
        }

        private void CbxSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCode();
        }

        private void TxtControl_TextChanged(object sender, EventArgs e)
        {
            UpdateCode();
        }

        /// <summary>Wired to chkDefineCriteria: ticked means the criteria are defined.</summary>
        private void ChkNoCriteria_CheckedChanged(object sender, EventArgs e)
        {
            ApplyCriteriaMode();
            UpdateCode();
        }

        private void ChkCriteria2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRuleControls();
            UpdateCode();
        }

        private void ChkCriteria3_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRuleControls();
            UpdateCode();
        }

        private void ChkMatchAction_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRuleControls();
            UpdateCode();
        }

        private void LoopCriteria_CriteriaChanged(object sender, EventArgs e)
        {
            UpdateCode();
        }

        private void LoopAction_ActionChanged(object sender, EventArgs e)
        {
            UpdateCode();
        }

        private void PicClose_MouseHover(object sender, EventArgs e)
        {
            picClose.BackColor = Color.FromArgb(232, 17, 35);
        }

        private void PicClose_MouseLeave(object sender, EventArgs e)
        {
            picClose.BackColor = Color.White;
        }
        #endregion
    }
}
