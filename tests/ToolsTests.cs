/*
 * Drives the add-in's tool dialogs through the host fixture as a user would: a test presses a
 * command-bar button, sets the form's controls found by name, and checks the generated VBA text or
 * the code inserted into the host's module. Protected event handlers and private members are
 * reached by reflection where no public path raises them, and browser elements are faked with a
 * remoting proxy. The GitHub test serves a temporary folder tree from a local server on a free
 * loopback port, points the GithubApiUrl registry value at it, and puts the old URL and
 * synchronization context back in finally. A second class checks the time, price, Excel enum and
 * control colour helpers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AutoMacro.Forms;
using AutoMacro.Properties;
using AutoMacro.Utils;
using GithubServer;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Xunit;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;

/// <summary>
/// The tool builders started from their command-bar buttons in the VBE stand-in: the array /
/// collection / dictionary builder, the IE automation builder, the clipboard preview and the
/// GitHub code search (against the local GitHub stand-in, stubs/GithubServer).
/// </summary>
[Collection("Host")]
public class ToolsTests
{
    /// <summary>A workbook folder: sheet Data with a header row and three rows of two columns.</summary>
    static string Workbook() => HostFixture.Workbook("Data=Fruit,Qty\nApple,3\nPear,5\nPlum,7\n");

    /// <summary>
    /// Looks up the protected On method by name on the control's runtime type and invokes it with
    /// the given arguments, so the control reacts as it would to real input.
    /// </summary>
    static void Raise(Control control, string onEvent, EventArgs e)
    {
        control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }

    [Fact]
    public void ArrayBuilder_HardCodesTheSelectedRange_AndInsertsItAndASnippet()
    {
        // The Data sheet has a header and three rows, so A2:B4 is a 3-by-2 block, giving the
        // bounds 1 To 3 and 1 To 2 below.
        using var host = HostFixture.Start(Workbook());
        ((Worksheet)host.Excel.ActiveWorkbook.Worksheets["Data"]).Range["A2:B4"].Select();
        host.Connect._buttonArray.Execute();
        FrmArrayBuilder form = host.Connect.dlgArrayBuilder;

        // Reset pulls the current selection into the range box; hard-code mode then writes each
        // cell as its own assignment.
        HostFixture.Find<Button>(form, "btnRangeReset").PerformClick();
        HostFixture.Find<RadioButton>(form, "rbReadHardcode").Checked = true;
        Assert.Equal("A2:B4", HostFixture.Find<TextBox>(form, "txtRange").Text);
        HostFixture.Find<Button>(form, "btnInsert").PerformClick();

        // Line breaks are reduced to \n so the expected text does not depend on the break style of
        // the inserted code.
        string code = host.Code.Replace("\r\n", "\n");
        Assert.Contains("Dim arr(1 To 3, 1 To 2) As Variant\narr(1, 1) = \"Apple\"\narr(1, 2) = \"3\"\n", code);
        Assert.Contains("arr(3, 1) = \"Plum\"\narr(3, 2) = \"7\"", code);
        // Insert from the array tab closes the form, unlike the snippet buttons further down.
        Assert.False(form.Visible);

        // The dictionary tab hard-codes the same cells, each value with its counting key.
        host.Connect._buttonArray.Execute();
        // Index 2 is the dictionary tab; keys count from 1 through the cells row by row, so Apple
        // is 1, the 3 beside it is 2, and Pear is 3.
        HostFixture.Find<TabControl>(form, "tabCtrl").SelectedIndex = 2;
        HostFixture.Find<Button>(form, "btnRangeReset").PerformClick();
        HostFixture.Find<RadioButton>(form, "rbReadHardcode").Checked = true;
        Assert.StartsWith("Dim dict As New Scripting.Dictionary\ndict.Add 1, \"Apple\"\ndict.Add 2, \"3\"\ndict.Add 3, \"Pear\"\n", form.GeneratedCode.Replace("\r\n", "\n"));

        // A snippet of the collection tab: pointing at its button previews it, a click inserts it;
        // a click on another button inserts that button's own snippet.
        HostFixture.Find<TabControl>(form, "tabCtrl").SelectedIndex = 1;
        Button snippet = HostFixture.Find<Button>(form, "btnColleciton_AddAfter");
        // Hover is raised by reflection because nothing public raises it; the snippet shows in
        // txtSpecialCode before any click.
        Raise(snippet, "OnMouseHover", EventArgs.Empty);
        Assert.Equal("coll.Add \"Value\", After:=1", HostFixture.Find<TextBox>(form, "txtSpecialCode").Text);
        snippet.PerformClick();
        Assert.Contains("coll.Add \"Value\", After:=1", host.Code);
        HostFixture.Find<Button>(form, "btnColleciton_GetNumberOfItems").PerformClick();
        Assert.Contains("coll.Count", host.Code);
        // Snippet clicks leave the form open.
        Assert.True(form.Visible);

        // A quote inside a hard-coded text is doubled; an empty cell of a numeric type is Empty,
        // in the array of either shape, the collection and the dictionary alike.
        Worksheet sheet = (Worksheet)host.Excel.ActiveWorkbook.Worksheets["Data"];
        // The cells change while the form is open; the reset below reads them again.
        sheet.Range["A3"].Value = "Pear \"Comice\"";
        sheet.Range["B3"].Value = null;
        TabControl tabs = HostFixture.Find<TabControl>(form, "tabCtrl");
        ComboBox valueType = HostFixture.Find<ComboBox>(form, "cbxValueType");
        tabs.SelectedIndex = 0;
        HostFixture.Find<Button>(form, "btnRangeReset").PerformClick();
        Assert.Contains("arr(2, 1) = \"Pear \"\"Comice\"\"\"\n", form.GeneratedCode.Replace("\r\n", "\n"));
        // A new value type rebuilds the code without another reset: under Integer the emptied B3
        // becomes Empty, whereas under Variant, further down, it becomes "".
        valueType.SelectedItem = "Integer";
        Assert.Contains("arr(2, 2) = Empty\n", form.GeneratedCode.Replace("\r\n", "\n"));
        // A one-column selection gives a one-dimensional array, arr(1) to arr(3), with the numbers
        // unquoted under Integer.
        sheet.Range["B2:B4"].Select();
        HostFixture.Find<Button>(form, "btnRangeReset").PerformClick();
        Assert.EndsWith("arr(1) = 3\narr(2) = Empty\narr(3) = 7", form.GeneratedCode.Replace("\r\n", "\n"));

        // Bounds from 0 are filled from the range's first cell on, when the macro reads it and
        // when the values are hard-coded.
        HostFixture.Find<RadioButton>(form, "rbDoNotPopulate").Checked = true;
        HostFixture.Find<TextBox>(form, "txtLB1").Text = "0";
        HostFixture.Find<TextBox>(form, "txtUB1").Text = "2";
        HostFixture.Find<RadioButton>(form, "rbRead").Checked = true;
        // The counter starts one below the lower bound, -1 for 0, before the loop over the cells
        // of B2:B4.
        Assert.Contains("cellIndex = -1\nFor Each cell In Range(\"B2:B4\").Cells\n", form.GeneratedCode.Replace("\r\n", "\n"));
        HostFixture.Find<RadioButton>(form, "rbReadHardcode").Checked = true;
        Assert.Equal("Dim arr(0 To 2) As Integer\narr(0) = 3\narr(1) = Empty\narr(2) = 7", form.GeneratedCode.Replace("\r\n", "\n"));
        // The collection and the dictionary hard-code the same three values; the dictionary keys
        // still count from 1, not from the array's lower bound.
        tabs.SelectedIndex = 1;
        Assert.Equal("Dim coll As New Collection\ncoll.Add 3\ncoll.Add Empty\ncoll.Add 7", form.GeneratedCode.Replace("\r\n", "\n"));
        tabs.SelectedIndex = 2;
        Assert.Equal("Dim dict As New Scripting.Dictionary\ndict.Add 1, 3\ndict.Add 2, Empty\ndict.Add 3, 7", form.GeneratedCode.Replace("\r\n", "\n"));
        tabs.SelectedIndex = 0;
        // Back on the array tab with the two-column range, both dimensions get 0-based bounds: 0
        // To 2 for rows and 0 To 1 for columns.
        sheet.Range["A2:B4"].Select();
        HostFixture.Find<Button>(form, "btnRangeReset").PerformClick();
        HostFixture.Find<RadioButton>(form, "rbDoNotPopulate").Checked = true;
        HostFixture.Find<TextBox>(form, "txtLB1").Text = "0";
        HostFixture.Find<TextBox>(form, "txtUB1").Text = "2";
        HostFixture.Find<TextBox>(form, "txtLB2").Text = "0";
        HostFixture.Find<TextBox>(form, "txtUB2").Text = "1";
        HostFixture.Find<RadioButton>(form, "rbRead").Checked = true;
        // Both the row and column counters start at -1, the column counter inside the loop over
        // rows.
        Assert.Matches("rowIndex = -1\n *For Each row In Range\\(\"A2:B4\"\\)\\.Rows\n.*\n *colIndex = -1\n", form.GeneratedCode.Replace("\r\n", "\n"));
        HostFixture.Find<RadioButton>(form, "rbReadHardcode").Checked = true;
        valueType.SelectedItem = "Variant";
        // Under Variant every cell is quoted text, so the emptied B3 at (1, 1) becomes "" and A3's
        // quotes are doubled.
        Assert.Contains("arr(0, 0) = \"Apple\"\narr(0, 1) = \"3\"\narr(1, 0) = \"Pear \"\"Comice\"\"\"\narr(1, 1) = \"\"\n", form.GeneratedCode.Replace("\r\n", "\n"));
    }

    [Fact]
    public void ArrayBuilder_OutsideExcel_OnlyDeclares()
    {
        // With the host started as Word, both read modes are disabled and only a default 1 To 5
        // Variant array is declared.
        using var host = HostFixture.Start(app: "Word");
        host.Connect._buttonArray.Execute();
        FrmArrayBuilder form = host.Connect.dlgArrayBuilder;

        Assert.True(HostFixture.Find<RadioButton>(form, "rbDoNotPopulate").Checked);
        Assert.False(HostFixture.Find<RadioButton>(form, "rbRead").Enabled);
        Assert.False(HostFixture.Find<RadioButton>(form, "rbReadHardcode").Enabled);
        Assert.Equal("Dim arr(1 To 5) As Variant", form.GeneratedCode);
    }

    [Fact]
    public void IEBuilder_GeneratesTheActionsInTheOrderTheyAreDraggedTo()
    {
        using var host = HostFixture.Start(Workbook());
        host.Connect._buttonIE.Execute();
        FrmIE form = host.Connect.dlgIE;
        HostFixture.Find<TextBox>(form, "txtURL").Text = "https://example.com/login";

        // The element a user picks from the page lands in the grid; Add Action queues it.
        DataGridView element = HostFixture.Find<DataGridView>(form, "dgvSelectedElement");
        // Each call replaces the picked-element grid with one row of search type, search value and
        // index 1, sets the action and its text, and queues it; the index shows up as
        // objCollection(1) in a search by name.
        void AddAction(string searchType, string searchValue, string action, string text)
        {
            element.Rows.Clear();
            element.Rows.Add(searchType, searchValue, "1");
            HostFixture.Find<ComboBox>(form, "cbxActionInteractive").SelectedItem = action;
            HostFixture.Find<TextBox>(form, "txtActionText").Text = text;
            HostFixture.Find<Button>(form, "btnAddAction").PerformClick();
        }
        AddAction("ID", "user", "Enter Value", "alice");
        AddAction("Name", "login", "Click", "");

        // Drag the second row onto the upper half of the first.
        ListView actions = HostFixture.Find<ListView>(form, "lvActions");
        // The second item is selected and dragged with a point 2 pixels below the first item's
        // top, inside its upper half.
        actions.Items[1].Selected = true;
        Rectangle first = actions.Items[0].GetBounds(ItemBoundsPortion.Entire);
        var mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, first.Top + 2, 0);
        Raise(actions, "OnMouseDown", mouse);
        Raise(actions, "OnMouseMove", mouse);
        // During the move the list marks its drop line before item 0, and the drop then moves the
        // Name action ahead of the ID action.
        Assert.Equal(0, ((AutoMacro.UserCtrl.ListViewEx)actions).LineBefore);
        Raise(actions, "OnMouseUp", mouse);
        // The code box follows the list's order; (?s) lets the dot match across lines.
        Assert.Matches("(?s)GetElementsByName.*GetElementById", HostFixture.Find<TextBox>(form, "txtCode").Text);

        // A page is listed, and an element picked from it is queued by its 0-based place in
        // Document.all; an element whose opening tag is no well-formed XML is picked all the same.
        ListPage(form, Element("HTML", "<html>"), Element("HEAD", "<head>"), Element("BODY", "<body>"),
            Element("INPUT", "<input id=\"user\" type=\"text\">", id: "user"), Element("A", "<a href=/help class=nav>"));
        ListView all = HostFixture.Find<ListView>(form, "lvElementAll");
        // Only the INPUT and A elements are listed, not HTML, HEAD or BODY; sub-item 4 holds the
        // tag.
        Assert.Equal(new[] { "INPUT", "A" }, all.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));
        // Each listed element is selected alone and queued as a Click; counting from HTML at 0,
        // INPUT sits at 3 and A at 4 in Document.all, which the code below shows.
        foreach (ListViewItem listed in all.Items)
        {
            listed.Selected = true;
            HostFixture.Find<ComboBox>(form, "cbxActionInteractive").SelectedItem = "Click";
            HostFixture.Find<Button>(form, "btnAddAction").PerformClick();
            listed.Selected = false;
        }

        // Insert writes the whole macro into the host's module and closes the form.
        HostFixture.Find<Button>(form, "btnInsert").PerformClick();
        string code = host.Code.Replace("\r\n", "\n");
        // Without multiline mode, ^ anchors at the very start, so the API declaration must open
        // the inserted code, ahead of the Automate_IE sub.
        Assert.Matches("^Private Declare PtrSafe Function SetForegroundWindow Lib \"user32\" .*\n(.*\n)*Sub Automate_IE\\(\\)\n", code);
        Assert.Contains("Dim URL As String", code);
        Assert.Contains("URL = \"https://example.com/login\"", code);
        // The dragged order holds in the output: the name search with index 1 runs before the id
        // search.
        Assert.Contains("Set objCollection = IE.Document.GetElementsByName(\"login\")\n    Set objElement = objCollection(1)\n    objElement.Click\n"
            + "    Set objElement = IE.Document.GetElementById(\"user\")\n    objElement.Value = \"alice\"\n", code);
        // The Document.all actions come after the earlier ones, each fetching the collection
        // again.
        Assert.Contains("    objElement.Value = \"alice\"\n    Set objCollection = IE.Document.all\n    Set objElement = objCollection(3)\n    objElement.Click\n"
            + "    Set objCollection = IE.Document.all\n    Set objElement = objCollection(4)\n    objElement.Click\n", code);
        Assert.False(form.Visible);
    }

    /// <summary>
    /// Lists the elements as a completed page load does (there is no page engine under Mono): each
    /// one through the builder's own AddElement, then the lists take selections.
    /// </summary>
    static void ListPage(FrmIE form, params HtmlElement[] elements)
    {
        // AddElement is private and is called once per element in the given order, which is also
        // the order the page's Document.all indices follow.
        foreach (HtmlElement element in elements)
        {
            typeof(FrmIE).GetMethod("AddElement", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { element });
        }
        // The private flag is set only after all elements are added.
        typeof(FrmIE).GetField("bSelectionMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
    }

    /// <summary>A page element with its tag, opening tag and id, as the browser hands it over.</summary>
    static HtmlElement Element(string tag, string outerHtml, string id = "")
    {
        // Single fails unless exactly one assembly that HtmlElement's assembly references is named
        // Mono.WebBrowser; the DOM interface type is then loaded from it by name.
        AssemblyName engine = typeof(HtmlElement).Assembly.GetReferencedAssemblies().Single(a => a.Name == "Mono.WebBrowser");
        Type type = Assembly.Load(engine).GetType("Mono.WebBrowser.DOM.IElement", true);
        // The proxy poses as that interface, and HtmlElement's single non-public constructor wraps
        // it, with its first two arguments left null.
        object dom = new DomElement(type, tag, outerHtml, id).GetTransparentProxy();
        return (HtmlElement)typeof(HtmlElement).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic).Single().Invoke(new object[] { null, null, dom });
    }

    /// <summary>
    /// Answers calls on the DOM interface from three fixed strings: the tag, the opening tag and
    /// the id.
    /// </summary>
    class DomElement : System.Runtime.Remoting.Proxies.RealProxy
    {
        readonly string strTag, strOuterHtml, strId;

        public DomElement(Type type, string tag, string outerHtml, string id) : base(type)
        {
            strTag = tag;
            strOuterHtml = outerHtml;
            strId = id;
        }

        public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
        {
            var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
            // Only the TagName and OuterHTML getters and GetAttribute return something;
            // GetAttribute gives the id for "id" and an empty string for any other name, and any
            // other member returns null.
            object ret = call.MethodName == "get_TagName" ? strTag
                : call.MethodName == "get_OuterHTML" ? strOuterHtml
                : call.MethodName == "GetAttribute" ? ((string)call.Args[0] == "id" ? strId : "")
                : null;
            // The result goes back as the call's return value, with no out arguments.
            return new System.Runtime.Remoting.Messaging.ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
        }
    }

    [Fact]
    public void ClipboardPreview_ShowsTheClipboardText_AndTheButtonTogglesIt()
    {
        using var host = HostFixture.Start(Workbook());
        // The clipboard is filled before the button is pressed, so the preview shows this text
        // when it opens.
        Clipboard.SetText("Range(\"A1\").Value = 1");
        CommandBarButton button = host.Connect._buttonPreviewClipboard;

        // The button state tracks the preview: down while it is shown, up once the second press
        // hides it.
        button.Execute();
        FrmClipboardPreview preview = host.Connect.dlgClipboardPreview;
        Assert.True(preview.Visible);
        Assert.Equal("Range(\"A1\").Value = 1", HostFixture.Find<TextBox>(preview, "txtPreview").Text);
        Assert.Equal(MsoButtonState.msoButtonDown, button.State);

        button.Execute();
        Assert.False(preview.Visible);
        Assert.Equal(MsoButtonState.msoButtonUp, button.State);
    }

    [Fact]
    public void Github_SearchOpenFolderShowFileAndInsert_AgainstTheLocalService()
    {
        // A temporary tree of owner and repository folders that the local server serves as search
        // results.
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(root, "alice", "sheet-tools", "Modules"));
        Directory.CreateDirectory(Path.Combine(root, "bob", "logger"));
        File.WriteAllText(Path.Combine(root, "alice", "sheet-tools", "Modules", "SheetTools.bas"),
            "Attribute VB_Name = \"SheetTools\"\nOption Explicit\n\nPublic Sub ClearSheet(ws As Worksheet)\n    ws.Cells.Clear\nEnd Sub\n");
        File.WriteAllText(Path.Combine(root, "bob", "logger", "Logger.cls"),
            "VERSION 1.0 CLASS\nBEGIN\n  MultiUse = -1  'True\nEND\nAttribute VB_Name = \"Logger\"\nPublic Sub Log(ws As Worksheet)\nEnd Sub\n");
        // Eleven timer repositories: two pages of results.
        for (int i = 1; i <= 11; i++)
        {
            Directory.CreateDirectory(Path.Combine(root, "carol", string.Format("timer-{0:00}", i)));
            File.WriteAllText(Path.Combine(root, "carol", string.Format("timer-{0:00}", i), "Timer.bas"), "Public Sub Tick()\nEnd Sub\n");
        }

        // Port 0 lets the system choose a free loopback port; the probe is stopped so the server
        // can bind that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // The old URL and synchronization context are kept so that finally can put them back,
        // since the registry value outlives the test.
        string strOldUrl = RegEdit.GetGithubApiUrl();
        SynchronizationContext oldContext = SynchronizationContext.Current;
        using var server = new RepoServer(root);
        server.Start(port);
        // Pointing GithubApiUrl at the local server sends the form's requests there.
        RegEdit.SetValue("", "GithubApiUrl", server.BaseUrl, true);
        // A Windows Forms synchronization context makes the form's awaited continuations post to
        // the message loop, where WaitFor pumps them.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        using var host = HostFixture.Start(Workbook());
        try
        {
            host.Connect._buttonGithub.Execute();
            FrmGithub form = host.Connect.dlgGithub;
            ListBox repos = HostFixture.Find<ListBox>(form, "lstGitName");
            TreeView tree = HostFixture.Find<TreeView>(form, "tvContent");

            HostFixture.Find<TextBox>(form, "txtKeyword").Text = "worksheet";
            HostFixture.Find<Button>(form, "btnSearch").PerformClick();
            // The search finishes asynchronously; matching ignores case, so the two files
            // mentioning Worksheet are found and none of the timer repositories are.
            WaitFor(() => repos.Items.Count == 2 && tree.Nodes.Count > 0);
            Assert.Equal(new[] { "alice/sheet-tools", "bob/logger" }, repos.Items.Cast<ExListBoxItem>().Select(i => i.Title));
            // The navigator starts on page 1.
            Assert.Equal("1", form.Controls.Find("tsNavigator", true).Cast<ToolStrip>().Single().Items["txtPosition"].Text);

            // Clicking a folder loads its children; Modules holds one file.
            TreeNode folder = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Modules");
            Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(folder, MouseButtons.Left, 1, 0, 0));
            WaitFor(() => folder.Nodes.Count == 1);
            // More file views than the connections a host may hold: each lets its connection go.
            RichTextBox file = HostFixture.Find<RichTextBox>(form, "txtFile");
            for (int i = 0; i < 3; i++)
            {
                // The text is cleared before each click so that the wait sees that fetch finish.
                file.Text = "";
                Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(folder.Nodes[0], MouseButtons.Left, 1, 0, 0));
                WaitFor(() => file.Text != "");
            }
            Assert.StartsWith("Attribute VB_Name = \"SheetTools\"", file.Text);

            // Insert drops the Attribute header lines and keeps the rest of the file.
            HostFixture.Find<Button>(form, "btnInsert").PerformClick();
            string code = host.Code.Replace("\r\n", "\n");
            Assert.Contains("Option Explicit\n\nPublic Sub ClearSheet(ws As Worksheet)\n    ws.Cells.Clear\nEnd Sub", code);
            Assert.DoesNotContain("Attribute", code);

            // A file that can no longer be fetched: the wait window closes and the error is shown.
            File.Delete(Path.Combine(root, "alice", "sheet-tools", "Modules", "SheetTools.bas"));
            // One error box is expected, closed by Dialogs as soon as it appears.
            Assert.Equal(new[] { Resources._Error }, Dialogs(() => Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(folder.Nodes[0], MouseButtons.Left, 1, 0, 0))));
            // The wait window must be hidden again after the failure.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is WaitWndFun && f.Visible);

            // Paging while the service cannot be reached: the error is shown, and the navigator stays
            // on the page listed; a new search that fails leaves paging on the search listed.
            ToolStrip navigator = form.Controls.Find("tsNavigator", true).Cast<ToolStrip>().Single();
            HostFixture.Find<TextBox>(form, "txtKeyword").Text = "timer";
            HostFixture.Find<Button>(form, "btnSearch").PerformClick();
            // Eleven timer repositories fill the first page with ten, so the total shows two
            // pages.
            WaitFor(() => repos.Items.Count == 10);
            Assert.Equal("of 2", navigator.Items["lblTotalCount"].Text);
            // Starting and stopping the probe again yields a port with nothing listening, so
            // requests to it fail.
            probe.Start();
            int closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            RegEdit.SetValue("", "GithubApiUrl", "http://127.0.0.1:" + closedPort, true);
            Assert.Equal(new[] { Resources._Error }, Dialogs(() => navigator.Items["btnMoveNext"].PerformClick()));
            // The failed page move leaves position 1, the first page's repositories and the open
            // file as they were.
            Assert.Equal("1", navigator.Items["txtPosition"].Text);
            Assert.Equal("carol/timer-01", repos.Items.Cast<ExListBoxItem>().First().Title);
            Assert.StartsWith("Attribute VB_Name = \"SheetTools\"", file.Text);
            HostFixture.Find<TextBox>(form, "txtKeyword").Text = "worksheet";
            // A new search that fails also shows one error, and the later move to page 2 shows
            // that paging stayed on the timer search.
            Assert.Equal(new[] { Resources._Error }, Dialogs(() => HostFixture.Find<Button>(form, "btnSearch").PerformClick()));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is WaitWndFun && f.Visible);
            // With the server reachable again, page 2 holds the eleventh repository alone.
            RegEdit.SetValue("", "GithubApiUrl", server.BaseUrl, true);
            navigator.Items["btnMoveNext"].PerformClick();
            WaitFor(() => repos.Items.Count == 1);
            Assert.Equal("carol/timer-11", repos.Items.Cast<ExListBoxItem>().Single().Title);
            Assert.Equal("2", navigator.Items["txtPosition"].Text);

            HostFixture.Find<TextBox>(form, "txtKeyword").Text = "nothing-like-this";
            HostFixture.Find<Button>(form, "btnSearch").PerformClick();
            // A search with no match empties the list and disables the navigator.
            WaitFor(() => repos.Items.Count == 0);
            Assert.False(navigator.Enabled);
            form.Dispose();
        }
        finally
        {
            // Runs even when an assertion fails, so later tests see the old context and URL and no
            // temporary folders.
            SynchronizationContext.SetSynchronizationContext(oldContext);
            RegEdit.SetValue("", "GithubApiUrl", strOldUrl, true);
            Directory.Delete(root, true);
        }
    }

    /// <summary>Runs action; the captions of the modal dialogs it opens, each closed once seen.</summary>
    static System.Collections.Generic.List<string> Dialogs(Action action)
    {
        // The Contains check stops a form passed to the handler more than once from being counted
        // twice; WaitFor keeps action's caller waiting until at least one dialog has appeared.
        var seen = new System.Collections.Generic.List<Form>();
        HostFixture.WithDialogs(() =>
        {
            action();
            WaitFor(() => seen.Count > 0);
        }, f => { if (!seen.Contains(f)) seen.Add(f); f.Close(); });
        // Captions are read from the forms after they have been closed.
        return seen.Select(f => f.Text).ToList();
    }

    /// <summary>Runs the window messages (and the form's awaited continuations) until done.</summary>
    static void WaitFor(Func<bool> done)
    {
        // Each pass pumps messages and sleeps 5 ms; the test fails once 20 seconds have passed.
        var watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }
}

/// <summary>
/// The utility classes' rules: time zones and the next weekday, the price table, the Excel enum
/// mapping, and the default colours of generated user-form controls by UI style.
/// </summary>
public class UtilityRulesTests
{
    [Fact]
    public void TimeUtils_ConvertsToEasternAndPacificWithSummerTime_AndFindsTheNextWeekday()
    {
        // Noon UTC is 7:00 in January at UTC-5 and 8:00 in July at UTC-4 with summer time; Pacific
        // summer time, UTC-7, gives 5:00.
        Assert.Equal(new DateTime(2024, 1, 15, 7, 0, 0), TimeUtils.ConvertUTCToESTDate(new DateTime(2024, 1, 15, 12, 0, 0, DateTimeKind.Utc)));
        Assert.Equal(new DateTime(2024, 7, 15, 8, 0, 0), TimeUtils.ConvertUTCToESTDate(new DateTime(2024, 7, 15, 12, 0, 0, DateTimeKind.Utc)));
        Assert.Equal(new DateTime(2024, 7, 15, 5, 0, 0), TimeUtils.ConvertUTCToPSTDate(new DateTime(2024, 7, 15, 12, 0, 0, DateTimeKind.Utc)));
        // Friday 2024-03-08: the next Wednesday is the 13th; a Friday is its own next Friday.
        Assert.Equal(new DateTime(2024, 3, 13, 9, 30, 0), TimeUtils.GetNextWednesday(new DateTime(2024, 3, 8, 9, 30, 0)));
        // The time of day is kept, as the 9:30 above shows; a Saturday, the 9th, moves on to
        // Friday the 15th.
        Assert.Equal(new DateTime(2024, 3, 8), TimeUtils.GetNextFriday(new DateTime(2024, 3, 8)));
        Assert.Equal(new DateTime(2024, 3, 15), TimeUtils.GetNextFriday(new DateTime(2024, 3, 9)));
    }

    [Fact]
    public void SalePrice_TakesTheCountrysRow_AndAnUnknownCountryThrows()
    {
        // nCountryCode is shared static state, so it is saved and Init rerun in finally, leaving
        // the table as other tests expect.
        int nOld = SalePriceRelative.nCountryCode;
        try
        {
            SalePriceRelative.nCountryCode = 44;
            SalePriceRelative.Init();
            // The price strings keep a trailing space.
            Assert.Equal("£20 ", SalePriceRelative.SalePriceForDollar30);
            Assert.Equal("£30 ", SalePriceRelative.SalePriceForDollar40);
            Assert.Equal("GBP", SalePriceRelative.dicSalePrice[44].sCurrency);

            SalePriceRelative.nCountryCode = 999;
            // An unknown code makes Init throw KeyNotFoundException.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => SalePriceRelative.Init());
        }
        finally
        {
            SalePriceRelative.nCountryCode = nOld;
            SalePriceRelative.Init();
        }
    }

    [Fact]
    public void XLUtils_MapsNamesToExcelEnums_AndUnknownNamesToNone()
    {
        Assert.Equal(XlBordersIndex.xlEdgeTop, XLUtils.GetBorderIndex("Top"));
        Assert.Equal(XlLineStyle.xlDashDot, XLUtils.GetLineStyle("DashDot"));
        // An unknown line style name gives xlLineStyleNone and an unknown pattern gives
        // xlPatternNone, as the Gradient case also shows.
        Assert.Equal(XlLineStyle.xlLineStyleNone, XLUtils.GetLineStyle("Wavy"));
        Assert.Equal(XlBorderWeight.xlThick, XLUtils.GetBorderWeight("2"));
        Assert.Equal(XlBorderWeight.xlHairline, XLUtils.GetBorderWeight("9"));
        Assert.Equal(XlPattern.xlPatternNone, XLUtils.GetPattern("Gradient"));
        // OLE colours put red in the low byte, so #FF0000 becomes 0x0000FF.
        Assert.Equal(0x0000FF, XLUtils.ColorStringToOle("#FF0000"));
    }

    [Fact]
    public void ControlDefaultColors_DependOnTheUIStyle()
    {
        // A command button in the online style turns on a hover colour; the office style does not
        // and uses a light grey back colour.
        ColorsOfControl online = ControlDefaultColors.GetControlColors(VBACtrlNames.CommandButton, UserFormUIStyle.ExcelOnlineUI);
        ColorsOfControl office = ControlDefaultColors.GetControlColors(VBACtrlNames.CommandButton, UserFormUIStyle.ExcelOfficeUI);
        Assert.True(online.bCheckedHoverColor);
        Assert.Equal(Color.FromArgb(211, 240, 224), online.hovercolor);
        Assert.False(office.bCheckedHoverColor);
        Assert.Equal(Color.FromArgb(240, 240, 240), office.backcolor);

        // GetDefaultColors takes the control name as a string; an Image offers a border colour but
        // no fore colour, while a Frame offers a fore colour.
        ColorsOfControl image = ControlDefaultColors.GetDefaultColors(VBACtrlNames.Image);
        Assert.True(image.bAvailableBorderColor);
        Assert.False(image.bAvailableForeColor);
        Assert.True(ControlDefaultColors.GetDefaultColors("Frame").bAvailableForeColor);
        // 240, 240, 240 packs as 240 + 240 × 256 + 240 × 65536 = 15790320.
        Assert.Equal(15790320, ColorUtils.ColorToInt(office.backcolor));
    }
}
