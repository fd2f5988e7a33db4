// The VBE stand-in's window: menus and toolbars drawn from the command bars, the project tree, the
// active code pane's text (kept in step with CodeModule / CodePane), the "Code Window" bar as its
// right-click menu, the active sheet's grid (its selection is Application.Selection) and a side panel
// for the add-in's tool windows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using MyCompany.Interop.Stdole;
using MyCompany.Interop.VBAExtensibility;
using Excel = Microsoft.Office.Interop.Excel;
using Window = MyCompany.Interop.VBAExtensibility.Window;

namespace VbeHost
{
    public class HostForm : Form
    {
        private readonly HostSession _session;
        private readonly VBE _vbe;
        private readonly MenuStrip _menu = new MenuStrip();
        private readonly FlowLayoutPanel _pnlBars = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly SplitContainer _splitMain = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
        private readonly SplitContainer _splitCenter = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly Label _lblPane = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        /// <summary>
        /// The code pane is a plain TextBox with no syntax colouring or IntelliSense, unlike the
        /// VBE's code window, and its text is copied to and from the CodeModule as a whole.
        /// </summary>
        private readonly TextBox _editor = new TextBox
        {
            Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, AcceptsTab = true,
            AcceptsReturn = true, HideSelection = false, Font = new Font(FontFamily.GenericMonospace, 10f),
        };
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.CellSelect, RowHeadersWidth = 56,
        };
        private readonly ToolStrip _sheetTabs = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
        private readonly Panel _pnlSide = new Panel { Dock = DockStyle.Right, Width = 360, Visible = false };
        private readonly TabControl _tools = new TabControl { Dock = DockStyle.Fill };
        private readonly StatusStrip _status = new StatusStrip();
        private readonly ToolStripStatusLabel _lblStatus = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ToolStripStatusLabel _lblPos = new ToolStripStatusLabel();
        private readonly ContextMenuStrip _ctxCode = new ContextMenuStrip(), _ctxProject = new ContextMenuStrip();
        private readonly Dictionary<Window, TabPage> _toolPages = new Dictionary<Window, TabPage>();
        private CodePane _pane;
        private readonly HashSet<Action> _pending = new HashSet<Action>();
        private bool _bSyncing, _bBuilding;
        private TextBox _txtRangePrompt;
        private Excel.Worksheet _wsPromptStart;

        public HostForm(HostSession session)
        {
            _session = session;
            _vbe = session.VBE;
            Text = _vbe.MainWindow.Caption;
            Size = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;

            _splitCenter.Panel1.Controls.Add(_editor);
            _splitCenter.Panel1.Controls.Add(_lblPane);
            _splitCenter.Panel2.Controls.Add(_grid);
            _splitCenter.Panel2.Controls.Add(_sheetTabs);
            _splitMain.Panel1.Controls.Add(_tree);
            _splitMain.Panel2.Controls.Add(_splitCenter);
            _pnlSide.Controls.Add(_tools);
            _status.Items.AddRange(new ToolStripItem[] { _lblStatus, _lblPos });
            Controls.Add(_splitMain);
            Controls.Add(new Splitter { Dock = DockStyle.Right });
            Controls.Add(_pnlSide);
            Controls.Add(_pnlBars);
            Controls.Add(_menu);
            Controls.Add(_status);
            MainMenuStrip = _menu;
            if (_session.Excel == null) _splitCenter.Panel2Collapsed = true;

            // Right-click menus are the "Code Window" and "Project Window" bars, shown by hand (Mono's TextBox has its own menu otherwise).
            _editor.ContextMenu = null;
            _editor.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowBarMenu(_ctxCode, "Code Window", _editor, e.Location); };
            _editor.TextChanged += (s, e) => OnEditorTextChanged();
            _editor.KeyUp += (s, e) => PushEditorSelection();
            _editor.MouseUp += (s, e) => PushEditorSelection();
            _editor.Resize += (s, e) => UpdateVisibleLines();
            _tree.NodeMouseDoubleClick += (s, e) => (e.Node.Tag as VBComponent)?.Activate();
            _tree.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) (_tree.SelectedNode?.Tag as VBComponent)?.Activate(); };
            _tree.NodeMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                _tree.SelectedNode = e.Node;
                ShowBarMenu(_ctxProject, "Project Window", _tree, e.Location);
            };
            _grid.SelectionChanged += (s, e) => OnGridSelectionChanged();
            _grid.CellEndEdit += (s, e) => OnGridCellEdited(e.RowIndex, e.ColumnIndex);

            CreateHandle();
            AddBuiltInControls();
            _vbe.CommandBars.Changed += (s, e) => Request(RedrawBars);
            _vbe.ActiveCodePaneChanged += (s, e) => OnUi(ShowActivePane);
            _vbe.Windows.ToolWindowCreated += w => OnUi(() => AddToolWindow(w));
            foreach (VBProject p in _vbe.VBProjects) p.VBComponents.Changed += (s, e) => Request(RefreshTree);
            if (_session.Excel != null)
            {
                _session.Excel.ViewChanged += (s, e) => Request(ShowSheet);
                _session.Excel.CellsChanged += ws => Request(ShowSheet);
                _session.Excel.InputBoxHandler = AskInput;
                ShowSheet();
            }
            RedrawBars();
            RefreshTree();
            ShowActivePane();
            Load += (s, e) =>
            {
                _splitMain.SplitterDistance = 220;
                _splitCenter.SplitterDistance = _splitCenter.Height * 11 / 20;
            };
            Shown += (s, e) => RunAddInCall("OnStartupComplete", _session.StartupComplete);
            FormClosing += (s, e) => RunAddInCall("OnBeginShutdown/OnDisconnection", _session.Shutdown);
        }

        private string AppName => (string)((dynamic)_session.Application).Name;

        public void SetStatus(string text) => OnUi(() => _lblStatus.Text = text);

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // In the VBA Extensibility library, Window.HWnd is read-only. Here the host writes its
            // own form handle into MainWindow.HWnd, truncating it to 32 bits with unchecked.
            _vbe.MainWindow.HWnd = unchecked((int)Handle.ToInt64());
        }

        private void RunAddInCall(string what, Action call)
        {
            try { call(); }
            catch (Exception ex)
            {
                Console.Error.WriteLine("The add-in's " + what + " failed: " + ex);
                SetStatus("Add-in error in " + what + ": " + ex.Message);
            }
        }

        /// <summary>Runs on the UI thread (the add-in may change the model from a worker thread).</summary>
        private void OnUi(Action a)
        {
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired) BeginInvoke(a);
            else a();
        }

        /// <summary>Schedules one redraw after the current burst of changes.</summary>
        private void Request(Action redraw)
        {
            lock (_pending)
                if (IsDisposed || !IsHandleCreated || !_pending.Add(redraw)) return;
            BeginInvoke((Action)(() =>
            {
                lock (_pending) _pending.Remove(redraw);
                // Closing removes the add-in's bars after the window began to go: nothing to draw then.
                if (!IsDisposed && !Disposing) redraw();
            }));
        }

        // ---------------------------------------------------------------- built-in command bar controls

        private void AddBuiltInControls()
        {
            var bars = _vbe.CommandBars;
            var menu = bars["Menu Bar"].Controls;
            CommandBarControls file = ((CommandBarPopup)menu["File"]).Controls, edit = ((CommandBarPopup)menu["Edit"]).Controls,
                view = ((CommandBarPopup)menu["View"]).Controls, insert = ((CommandBarPopup)menu["Insert"]).Controls,
                help = ((CommandBarPopup)menu["Help"]).Controls, code = bars["Code Window"].Controls,
                project = bars["Project Window"].Controls, standard = bars["Standard"].Controls;
            AddButton(file, "&Import File...", ImportFile);
            AddButton(file, "&Export File...", ExportFile);
            // This command closes the whole form, and FormClosing then runs the add-in's shutdown
            // calls. In Office, "Close and Return to" only hides the VBE, and add-ins stay
            // connected.
            AddButton(file, "&Close and Return to " + AppName, Close, true);
            foreach (var target in new[] { edit, code, standard })
            {
                AddButton(target, "Cu&t", () => _editor.Cut(), target == standard);
                AddButton(target, "&Copy", () => _editor.Copy());
                AddButton(target, "&Paste", () => _editor.Paste());
            }
            AddButton(edit, "Select &All", () => _editor.SelectAll(), true);
            AddButton(view, "&Code", () => _editor.Focus());
            AddButton(view, "Project E&xplorer", () => _splitMain.Panel1Collapsed = !_splitMain.Panel1Collapsed);
            foreach (var target in new[] { insert, project, standard })
            {
                string strPrefix = target == insert ? "" : "Insert ";
                if (target != project) AddButton(target, strPrefix + "&UserForm", () => InsertComponent(vbext_ComponentType.vbext_ct_MSForm), target == standard);
                AddButton(target, strPrefix + "&Module", () => InsertComponent(vbext_ComponentType.vbext_ct_StdModule), target == project);
                AddButton(target, strPrefix + "&Class Module", () => InsertComponent(vbext_ComponentType.vbext_ct_ClassModule));
            }
            AddButton(project, "&View Code", () => (_tree.SelectedNode?.Tag as VBComponent)?.Activate());
            AddButton(project, "&Remove", RemoveSelectedComponent, true);
            AddButton(help, "&About Microsoft Visual Basic for Applications", () =>
                MessageBox.Show(this, "VBE stand-in, version " + _vbe.Version, "About", MessageBoxButtons.OK, MessageBoxIcon.Information));
        }

        private static void AddButton(CommandBarControls target, string caption, Action action, bool beginGroup = false)
        {
            var b = (CommandBarButton)target.Add(MsoControlType.msoControlButton);
            b.Caption = caption;
            b.BeginGroup = beginGroup;
            b.Click += (CommandBarButton ctrl, ref bool cancel) => action();
        }

        private void InsertComponent(vbext_ComponentType type) => _vbe.ActiveVBProject.VBComponents.Add(type).Activate();

        private void RemoveSelectedComponent()
        {
            if (!(_tree.SelectedNode?.Tag is VBComponent comp)) return;
            try { comp.Collection.Remove(comp); }
            catch (ArgumentException ex) { SetStatus(ex.Message); }
        }

        private void ImportFile()
        {
            using (var dlg = new OpenFileDialog { Filter = "VBA files (*.bas;*.cls;*.frm)|*.bas;*.cls;*.frm|All files (*.*)|*.*" })
                if (dlg.ShowDialog(this) == DialogResult.OK) _vbe.ActiveVBProject.VBComponents.Import(dlg.FileName);
        }

        private void ExportFile()
        {
            var comp = _vbe.ActiveCodePane?.CodeModule.Parent;
            if (comp == null) return;
            string strExt = comp.Type == vbext_ComponentType.vbext_ct_StdModule ? ".bas" : comp.Type == vbext_ComponentType.vbext_ct_MSForm ? ".frm" : ".cls";
            using (var dlg = new SaveFileDialog { FileName = comp.Name + strExt })
                if (dlg.ShowDialog(this) == DialogResult.OK) comp.Export(dlg.FileName);
        }

        // ---------------------------------------------------------------- menus and toolbars

        private void RedrawBars()
        {
            _bBuilding = true;
            SuspendLayout();
            var bars = _vbe.CommandBars.Cast<CommandBar>().ToList();
            var old = _menu.Items.Cast<ToolStripItem>().ToList();
            _menu.Items.Clear();
            old.ForEach(i => i.Dispose());
            var menuBar = bars.FirstOrDefault(b => b.Type == MsoBarType.msoBarTypeMenuBar && b.Visible);
            if (menuBar != null) AddItems(_menu.Items, menuBar.Controls, true);
            _menu.Enabled = menuBar?.Enabled ?? false;

            var oldRows = _pnlBars.Controls.Cast<Control>().ToList();
            _pnlBars.Controls.Clear();
            oldRows.ForEach(c => c.Dispose());
            var toolbars = bars.Where(b => b.Type == MsoBarType.msoBarTypeNormal && b.Visible && b.Controls.Cast<CommandBarControl>().Any(c => c.Visible));
            foreach (var row in toolbars.GroupBy(b => b.RowIndex).OrderBy(g => g.Key))
            {
                var pnlRow = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
                foreach (var bar in row.OrderBy(b => b.Left))
                {
                    var ts = new ToolStrip { Dock = DockStyle.None, AutoSize = true, Enabled = bar.Enabled, Text = bar.Name, Name = bar.Name, Margin = new Padding(0, 0, 4, 0) };
                    AddItems(ts.Items, bar.Controls, false);
                    pnlRow.Controls.Add(ts);
                }
                _pnlBars.Controls.Add(pnlRow);
            }
            ResumeLayout(true);
            _bBuilding = false;
        }

        private void ShowBarMenu(ContextMenuStrip menu, string barName, Control owner, Point location)
        {
            PushEditorSelection();
            _bBuilding = true;
            var old = menu.Items.Cast<ToolStripItem>().ToList();
            menu.Items.Clear();
            old.ForEach(i => i.Dispose());
            AddItems(menu.Items, _vbe.CommandBars[barName].Controls, true);
            _bBuilding = false;
            if (menu.Items.Count > 0) menu.Show(owner, location);
        }

        private void AddItems(ToolStripItemCollection items, CommandBarControls controls, bool bMenu)
        {
            foreach (CommandBarControl c in controls)
            {
                if (!c.Visible) continue;
                if (c.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(BuildItem(c, bMenu));
            }
        }

        private ToolStripItem BuildItem(CommandBarControl c, bool bMenu)
        {
            ToolStripItem item;
            switch (c)
            {
                case CommandBarPopup popup:
                    var drop = bMenu ? (ToolStripDropDownItem)new ToolStripMenuItem(popup.Caption) : new ToolStripDropDownButton(popup.Caption);
                    AddItems(drop.DropDownItems, popup.Controls, true);
                    item = drop;
                    break;
                case CommandBarComboBox cbo:
                    var combo = new ToolStripComboBox { DropDownStyle = cbo.Type == MsoControlType.msoControlDropdown ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
                    for (int i = 1; i <= cbo.ListCount; i++) combo.Items.Add(cbo.get_List(i));
                    if (cbo.ListIndex > 0) combo.SelectedIndex = cbo.ListIndex - 1;
                    else if (combo.DropDownStyle != ComboBoxStyle.DropDownList) combo.Text = cbo.Text;
                    combo.SelectedIndexChanged += (s, e) =>
                    {
                        if (_bBuilding || combo.SelectedIndex < 0 || combo.SelectedIndex + 1 == cbo.ListIndex) return;
                        cbo.ListIndex = combo.SelectedIndex + 1;
                        Run(cbo);
                    };
                    combo.KeyDown += (s, e) =>
                    {
                        if (e.KeyCode != Keys.Enter) return;
                        cbo.Text = combo.Text;
                        Run(cbo);
                    };
                    item = combo;
                    break;
                case CommandBarButton btn:
                    var image = (btn.Picture as StdPicture)?.Image;
                    if (bMenu)
                        item = new ToolStripMenuItem(btn.Caption, image) { Checked = btn.State == MsoButtonState.msoButtonDown };
                    else
                    {
                        bool bImage = image != null && btn.Style != MsoButtonStyle.msoButtonCaption;
                        item = new ToolStripButton(btn.Caption, image)
                        {
                            Checked = btn.State == MsoButtonState.msoButtonDown,
                            DisplayStyle = !bImage ? ToolStripItemDisplayStyle.Text
                                : btn.Style == MsoButtonStyle.msoButtonIconAndCaption ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image,
                        };
                    }
                    item.Click += (s, e) => Run(btn);
                    break;
                default:
                    item = new ToolStripLabel(c.Caption);
                    break;
            }
            item.Enabled = c.Enabled;
            item.ToolTipText = string.IsNullOrEmpty(c.TooltipText) ? (c.Caption ?? "").Replace("&", "") : c.TooltipText;
            return item;
        }

        /// <summary>A click: the pane's selection is brought up to date first, then the control's Execute().</summary>
        private void Run(CommandBarControl c)
        {
            PushEditorSelection();
            try { c.Execute(); }
            catch (Exception ex)
            {
                Console.Error.WriteLine("'" + c.Caption + "' failed: " + ex);
                SetStatus("'" + (c.Caption ?? "").Replace("&", "") + "' failed: " + ex.Message);
            }
        }

        // ---------------------------------------------------------------- project tree

        private void RefreshTree()
        {
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            string strDocs = _session.Application is Excel.Application ? "Microsoft Excel Objects" : "Microsoft " + AppName.Replace("Microsoft ", "") + " Objects";
            foreach (VBProject p in _vbe.VBProjects)
            {
                var comps = p.VBComponents.Cast<VBComponent>().ToList();
                var doc = comps.FirstOrDefault(c => c.Name == "ThisWorkbook" || c.Name == "ThisDocument");
                var root = _tree.Nodes.Add(p.Name + (doc != null ? " (" + doc.Properties.Item("Name").Value + ")" : ""));
                foreach (var (type, strFolder) in new[] { (vbext_ComponentType.vbext_ct_Document, strDocs), (vbext_ComponentType.vbext_ct_MSForm, "Forms"),
                    (vbext_ComponentType.vbext_ct_StdModule, "Modules"), (vbext_ComponentType.vbext_ct_ClassModule, "Class Modules") })
                {
                    var list = comps.Where(c => c.Type == type).ToList();
                    if (list.Count == 0) continue;
                    var folder = root.Nodes.Add(strFolder);
                    foreach (var c in type == vbext_ComponentType.vbext_ct_Document ? list : list.OrderBy(x => x.Name).ToList())
                    {
                        string strLabel = type == vbext_ComponentType.vbext_ct_Document && c.Name != "ThisWorkbook" && c.Name != "ThisDocument" ? c.Name + " (" + c.Properties.Item("Name").Value + ")" : c.Name;
                        var node = folder.Nodes.Add(strLabel);
                        node.Tag = c;
                        if (_pane != null && c == _pane.CodeModule.Parent) _tree.SelectedNode = node;
                    }
                }
            }
            _tree.ExpandAll();
            _tree.EndUpdate();
            if (_pane != null) _lblPane.Text = _pane.Window.Caption;
        }

        // ---------------------------------------------------------------- code pane

        private void ShowActivePane()
        {
            if (_pane != null)
            {
                _pane.CodeModule.Changed -= OnModuleChanged;
                _pane.SelectionChanged -= OnPaneSelectionChanged;
            }
            _pane = _vbe.ActiveCodePane;
            _bSyncing = true;
            if (_pane == null)
            {
                _editor.Text = "";
                _editor.ReadOnly = true;
                _lblPane.Text = "(no code window)";
                _bSyncing = false;
                return;
            }
            _pane.CodeModule.Changed += OnModuleChanged;
            _pane.SelectionChanged += OnPaneSelectionChanged;
            _editor.ReadOnly = false;
            _lblPane.Text = _pane.Window.Caption;
            _editor.Lines = ModuleLines();
            _bSyncing = false;
            UpdateVisibleLines();
            ApplyPaneSelection();
            foreach (var node in AllNodes(_tree.Nodes))
                if (node.Tag == _pane.CodeModule.Parent) _tree.SelectedNode = node;
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
            => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));

        private string[] ModuleLines()
        {
            var m = _pane.CodeModule;
            return m.CountOfLines == 0 ? new string[0] : m.Lines(1, m.CountOfLines).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        private void OnModuleChanged(object sender, EventArgs e)
        {
            if (_bSyncing) return;
            OnUi(() =>
            {
                if (_pane == null || sender != _pane.CodeModule) return;
                _bSyncing = true;
                _editor.Lines = ModuleLines();
                _bSyncing = false;
                ApplyPaneSelection();
            });
        }

        private void OnPaneSelectionChanged(object sender, EventArgs e) => OnUi(ApplyPaneSelection);

        private void OnEditorTextChanged()
        {
            if (_bSyncing || _pane == null) return;
            _bSyncing = true;
            try { _pane.CodeModule.Text = string.Join("\r\n", _editor.Lines); }
            finally { _bSyncing = false; }
            PushEditorSelection();
        }

        // Positions are computed from the text itself: Mono's TextBox keeps "\n" breaks and numbers lines from 1 in GetLineFromCharIndex.
        private (int line, int col) EditorPosition(int index)
        {
            string t = _editor.Text;
            index = Math.Max(0, Math.Min(index, t.Length));
            int nLine = 1;
            for (int i = 0; i < index; i++) if (t[i] == '\n') nLine++;
            return (nLine, index - (index == 0 ? 0 : t.LastIndexOf('\n', index - 1) + 1) + 1);
        }

        private int EditorIndex(int line, int col)
        {
            string t = _editor.Text;
            int nStart = 0;
            for (int l = 1; l < line; l++)
            {
                int n = t.IndexOf('\n', nStart);
                if (n < 0) break;
                nStart = n + 1;
            }
            int nEnd = t.IndexOf('\n', nStart);
            int nLen = (nEnd < 0 ? t.Length : nEnd) - nStart;
            if (nLen > 0 && t[nStart + nLen - 1] == '\r') nLen--;
            return nStart + Math.Min(col - 1, nLen);
        }

        /// <summary>The editor's caret/selection becomes the CodePane's selection (1-based lines and columns).</summary>
        private void PushEditorSelection()
        {
            if (_pane == null || _bSyncing) return;
            var (l1, c1) = EditorPosition(_editor.SelectionStart);
            var (l2, c2) = EditorPosition(_editor.SelectionStart + _editor.SelectionLength);
            _pane.SetSelectionFromHost(l1, c1, l2, c2);
            _pane.SetTopLineFromHost(EditorPosition(_editor.GetCharIndexFromPosition(new Point(2, 2))).line);
            _lblPos.Text = $"Ln {l1}, Col {c1}";
        }

        private void ApplyPaneSelection()
        {
            if (_pane == null) return;
            _pane.GetSelection(out int l1, out int c1, out int l2, out int c2);
            int n1 = EditorIndex(l1, c1), n2 = EditorIndex(l2, c2);
            _bSyncing = true;
            _editor.Select(n1, Math.Max(0, n2 - n1));
            _editor.ScrollToCaret();
            _bSyncing = false;
            _lblPos.Text = $"Ln {l1}, Col {c1}";
        }

        private void UpdateVisibleLines()
        {
            // CountOfVisibleLines is read-only on a VBE CodePane. Here the host sets it from the
            // editor's height divided by the font height, at least 1. For example, 400 pixels over
            // a 16-pixel font gives 25 lines.
            if (_pane != null) _pane.CountOfVisibleLines = Math.Max(1, _editor.ClientSize.Height / Math.Max(1, _editor.Font.Height));
        }

        // ---------------------------------------------------------------- tool windows

        private void AddToolWindow(Window w)
        {
            if (!(w.UserControl is Control ctl)) return;
            ctl.Dock = DockStyle.Fill;
            var page = new TabPage(w.Caption);
            page.Controls.Add(ctl);
            _toolPages[w] = page;
            w.VisibleChanged += (s, e) => OnUi(() => UpdateToolWindow(w));
            UpdateToolWindow(w);
        }

        private void UpdateToolWindow(Window w)
        {
            // A tool window made by CreateToolWindow in the VBE can float or dock on its own. Here
            // every visible tool window becomes a tab in one right-hand panel, and the panel is
            // hidden once no tab is left.
            var page = _toolPages[w];
            page.Text = w.Caption;
            bool bShown = _tools.TabPages.Contains(page);
            if (w.Visible && !bShown)
            {
                _tools.TabPages.Add(page);
                w.HWnd = unchecked((int)page.Controls[0].Handle.ToInt64());
            }
            else if (!w.Visible && bShown) _tools.TabPages.Remove(page);
            if (w.Visible)
            {
                _tools.SelectedTab = page;
                // The panel width follows the window's Width, clamped to 250..700 pixels. A width
                // of 1000 gives 700, and 100 gives 250.
                _pnlSide.Width = Math.Max(250, Math.Min(700, w.Width));
            }
            _pnlSide.Visible = _tools.TabPages.Count > 0;
        }

        // ---------------------------------------------------------------- sheet grid

        private void ShowSheet()
        {
            var app = _session.Excel;
            var wb = app.ActiveWorkbook;
            var ws = (Excel.Worksheet)wb.ActiveSheet;
            _bSyncing = true;
            var used = ws.UsedRange;
            // The grid covers only the used range plus 10 rows and 3 columns, and never less than
            // 40 rows by 12 columns. An Excel sheet has 1,048,576 rows and 16,384 columns. For
            // example, a used range of A1:C5 gives max(1+5+10, 40) = 40 rows and max(1+3+3, 12) =
            // 12 columns.
            int nRows = Math.Max(used.Row + used.Rows.Count + 10, 40), nCols = Math.Max(used.Column + used.Columns.Count + 3, 12);
            var sel = ws.SelectedRange;
            // The grid grows to cover the selection, but only up to 5000 rows and 200 columns. A
            // selection starting past those limits leaves no grid cell selected, while Excel would
            // still select it.
            nRows = Math.Max(nRows, Math.Min(sel.Row + sel.Rows.Count, 5000));
            nCols = Math.Max(nCols, Math.Min(sel.Column + sel.Columns.Count, 200));
            if (_grid.ColumnCount != nCols)
            {
                _grid.ColumnCount = nCols;
                for (int c = 0; c < nCols; c++)
                {
                    _grid.Columns[c].HeaderText = Excel.Worksheet.ColumnLetters(c + 1);
                    _grid.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                    _grid.Columns[c].Width = 80;
                }
            }
            if (_grid.RowCount != nRows) _grid.RowCount = nRows;
            for (int r = 0; r < nRows; r++)
            {
                _grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
                for (int c = 0; c < nCols; c++)
                {
                    var v = ws.GetCell(r + 1, c + 1);
                    _grid[c, r].Value = Excel.Range.Display(v);
                    _grid[c, r].Style.Alignment = v is double ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                }
            }
            _grid.ClearSelection();
            int r1 = sel.Row - 1, c1 = sel.Column - 1, r2 = Math.Min(nRows, sel.Row + sel.Rows.Count - 1) - 1, c2 = Math.Min(nCols, sel.Column + sel.Columns.Count - 1) - 1;
            if (r1 < nRows && c1 < nCols)
            {
                _grid.CurrentCell = _grid[c1, r1];
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                        _grid[c, r].Selected = true;
            }
            _bSyncing = false;

            _sheetTabs.Items.Clear();
            if (app.Workbooks.Count > 1)
            {
                var books = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                foreach (Excel.Workbook b in app.Workbooks) books.Items.Add(b.Name);
                books.SelectedItem = wb.Name;
                books.SelectedIndexChanged += (s, e) => ((Excel.Worksheet)app.Workbooks[books.SelectedItem].ActiveSheet).Activate();
                _sheetTabs.Items.Add(books);
            }
            foreach (Excel.Worksheet sheet in wb.Worksheets)
            {
                var tab = new ToolStripButton(sheet.Name) { Checked = sheet == ws };
                tab.Click += (s, e) => sheet.Activate();
                _sheetTabs.Items.Add(tab);
            }
            _lblStatus.Text = wb.Name + " - " + ws.Name + "!" + sel.get_Address();
        }

        private void OnGridSelectionChanged()
        {
            if (_bSyncing || _session.Excel == null || _grid.SelectedCells.Count == 0) return;
            var ws = (Excel.Worksheet)_session.Excel.ActiveSheet;
            var cells = _grid.SelectedCells.Cast<DataGridViewCell>().ToList();
            ws.SelectedRange = ws.Range[ws.Cells[cells.Min(c => c.RowIndex) + 1, cells.Min(c => c.ColumnIndex) + 1],
                ws.Cells[cells.Max(c => c.RowIndex) + 1, cells.Max(c => c.ColumnIndex) + 1]];
            string strAddress = ws.SelectedRange.get_Address();
            _lblStatus.Text = ws.Parent.Name + " - " + ws.Name + "!" + strAddress;
            if (_txtRangePrompt != null) _txtRangePrompt.Text = ws == _wsPromptStart ? strAddress : ws.Name + "!" + strAddress;
        }

        private void OnGridCellEdited(int row, int col)
        {
            var ws = (Excel.Worksheet)_session.Excel.ActiveSheet;
            ws.Cells[row + 1, col + 1].Value = WorkbookLoader.ToValue(Convert.ToString(_grid[col, row].Value));
        }

        /// <summary>Application.InputBox: a prompt over the grid; for a range (Type 8) the grid stays usable and its selection fills the box.</summary>
        private string AskInput(string prompt, string title, string @default, bool bRange)
        {
            if (InvokeRequired) return (string)Invoke(new Func<string, string, string, bool, string>(AskInput), prompt, title, @default, bRange);
            using (var dlg = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, ClientSize = new Size(360, 120), StartPosition = FormStartPosition.Manual })
            {
                var lbl = new Label { Text = prompt, Location = new Point(8, 8), Size = new Size(260, 50) };
                var txt = new TextBox { Location = new Point(8, 84), Width = 344 };
                var ok = new Button { Text = "OK", Location = new Point(276, 8), Width = 76, DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", Location = new Point(276, 40), Width = 76, DialogResult = DialogResult.Cancel };
                dlg.Controls.AddRange(new Control[] { lbl, txt, ok, cancel });
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                dlg.Location = bRange ? _grid.PointToScreen(new Point(Math.Max(0, _grid.Width - dlg.Width - 30), 30))
                    : PointToScreen(new Point((ClientSize.Width - dlg.Width) / 2, (ClientSize.Height - dlg.Height) / 2));
                if (!bRange)
                {
                    txt.Text = @default;
                    return dlg.ShowDialog(this) == DialogResult.OK ? txt.Text : null;
                }
                var ws = (Excel.Worksheet)_session.Excel.ActiveSheet;
                txt.Text = @default != "" ? @default : ws.SelectedRange.get_Address();
                _txtRangePrompt = txt;
                _wsPromptStart = ws;
                _menu.Enabled = _pnlBars.Enabled = _splitMain.Panel1.Enabled = _splitCenter.Panel1.Enabled = _pnlSide.Enabled = false;
                var result = DialogResult.None;
                dlg.FormClosed += (s, e) => result = dlg.DialogResult;
                ok.Click += (s, e) => dlg.Close();
                cancel.Click += (s, e) => dlg.Close();
                dlg.Show(this);
                while (dlg.Visible && !IsDisposed) Application.DoEvents();
                _txtRangePrompt = null;
                _menu.Enabled = _pnlBars.Enabled = _splitMain.Panel1.Enabled = _splitCenter.Panel1.Enabled = _pnlSide.Enabled = true;
                return result == DialogResult.OK ? txt.Text : null;
            }
        }
    }
}
