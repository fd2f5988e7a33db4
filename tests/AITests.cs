using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AIServer;
using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The AI pane and its views against the local AI service (stubs/AIServer), which the tests start
/// and point the add-in's AIServiceUrl setting at. The licence stand-in refuses the AI licence, so
/// each test opens the pane as a user does and then sets the pane's activation the way a valid
/// licence would (OpenAI_cs.bActivated), which the views receive through CheckActivation.
/// </summary>
[Collection("Host")]
public sealed class AITests : IDisposable
{
    private static readonly string Module = HostFixture.DataDir("ai/AIModule.bas");
    private readonly ChatServer server;
    private readonly string strOldUrl = RegEdit.GetAIServiceUrl();
    private readonly string strOldDir = Environment.CurrentDirectory;
    private readonly SynchronizationContext oldContext = SynchronizationContext.Current;
    private readonly PumpContext context = new PumpContext();
    private readonly List<IDisposable> toDispose = new List<IDisposable>();

    public AITests()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = new ChatServer(port);
        RegEdit.SetValue("", "AIServiceUrl", server.Url, true);
        // ChatView keeps its history in ChatHistory.txt of the working directory.
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "AITests_" + Guid.NewGuid().ToString("N"))).FullName;
        SynchronizationContext.SetSynchronizationContext(context);
    }

    public void Dispose()
    {
        toDispose.Reverse();
        toDispose.ForEach(d => d.Dispose());
        SynchronizationContext.SetSynchronizationContext(oldContext);
        string strDir = Environment.CurrentDirectory;
        Environment.CurrentDirectory = strOldDir;
        Directory.Delete(strDir, true);
        RegEdit.SetValue("", "AIServiceUrl", strOldUrl, true);
        server.Dispose();
    }

    [Fact]
    public void Chat_RefusedWithoutLicence_ThenStreamsAnswerIntoBubbles_SavesAndReloadsIt()
    {
        var host = Start();
        var dialogs = new List<Form>();
        HostFixture.WithDialogs(() => host.Connect._buttonChat.Execute(), f => { dialogs.Add(f); f.Close(); });
        OpenAI_cs pane = host.Connect.AIView;
        RadChat chat = Field<RadChat>(Field<ChatView>(pane, "chatView"), "radChat1");
        Assert.NotEmpty(dialogs);
        Assert.False(chat.Enabled);

        Show(pane);
        pane.bActivated = true;
        Click(pane, "cmdChatBtn");
        Assert.True(chat.Enabled);
        chat.ChatElement.InputTextBox.TextBoxItem.TextBoxControl.Text = "Loop through all sheets and show each name in a message box";
        Descendants(chat).OfType<Button>().Single(b => b.Text == "Send").PerformClick();
        WaitFor(() => File.Exists("ChatHistory.txt") && File.ReadAllLines("ChatHistory.txt").Length == 4);

        // Prose, the code between the fences and the text after them are three messages.
        string[] saved = File.ReadAllLines("ChatHistory.txt");
        Assert.Equal("User: Loop through all sheets and show each name in a message box", saved[0]);
        Assert.StartsWith("Telerik.WinControls.UI.Author: Here is a macro that loops through every worksheet", saved[1]);
        Assert.StartsWith("VBA: /zyd@Sub LoopThroughSheets()/zyd@", saved[2]);
        Assert.Contains("For Each ws In ThisWorkbook.Worksheets/zyd@        MsgBox ws.Name/zyd@    Next ws/zyd@End Sub", saved[2]);
        Assert.EndsWith(": Run it with F5 in the editor, or from the Macros dialog (Alt+F8) as `LoopThroughSheets`.", saved[3]);
        Assert.DoesNotContain(saved, l => l.Contains("```"));
        Assert.Contains(Descendants(chat).OfType<RadSyntaxEditor>(), e => e.Text.Contains("Sub LoopThroughSheets()"));

        var again = new ChatView(pane);
        toDispose.Add(again);
        RadSyntaxEditor reloaded = Descendants(Field<RadChat>(again, "radChat1")).OfType<RadSyntaxEditor>().Single();
        Assert.Contains("For Each ws In ThisWorkbook.Worksheets", reloaded.Text);
    }

    [Fact]
    public void ChatHistory_KeepsWholeExchanges_WithinTheSetting()
    {
        string strOld = RegEdit.GetChatHistory();
        RegEdit.SetChatHistory("8");
        try
        {
            for (int i = 1; i <= 3; i++)
            {
                ChatView.SaveChatHistory("question " + i, "User");
                ChatView.SaveChatHistory("answer\nline two\n", "Bot");
                ChatView.SaveChatHistory("", "VBA");
                ChatView.SaveChatHistory("", "Bot");
                ChatView.RemoveOldChatHistory();
            }
            string[] lines = File.ReadAllLines("ChatHistory.txt");
            Assert.Equal(new[] { "User: question 2", "Bot: answer/zyd@line two", "VBA: ", "Bot: ", "User: question 3" }, lines.Take(5));
            Assert.Equal(8, lines.Length);
        }
        finally
        {
            RegEdit.SetChatHistory(strOld);
        }
    }

    [Fact]
    public void Generate_TypedDescription_ShowsCodeAndExplanation_AndInsertPutsItAtTheCursor()
    {
        var host = Start();
        OpenAI_cs pane = OpenPane(host);
        Click(pane, "cmdGenerateCodeBtn");
        GenerateCodeView view = Field<GenerateCodeView>(pane, "generateCodeView");
        Field<RichTextBox>(view, "richTextBoxDescribeCode").Text = "Copy A1:B5 from Sheet1 to Sheet2";
        Click(view, "btnSend");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));

        string code = Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode").Document.CurrentSnapshot.GetText();
        Assert.Equal("\nSub CopyRange()\n    ThisWorkbook.Worksheets(\"Sheet1\").Range(\"A1:B5\").Copy Destination:=ThisWorkbook.Worksheets(\"Sheet2\").Range(\"A1\")\nEnd Sub\n", code);
        string explain = Field<RichTextBox>(view, "richTextBoxExplain").Text;
        Assert.StartsWith("Here is a macro that copies A1:B5 of Sheet1 to A1 of Sheet2:", explain);
        Assert.EndsWith("as `CopyRange`.", explain);

        host.Vbe.ActiveCodePane.SetSelection(15, 1, 15, 1);
        Click(view, "btnInsert");
        Assert.Contains("End Sub\r\n\r\nSub CopyRange()\r\n    ThisWorkbook.Worksheets(\"Sheet1\")", host.Code);
    }

    [Fact]
    public void Explain_RightClickOnSelection_ExplainsTheSelectedCode()
    {
        var host = Start();
        OpenAI_cs pane = OpenPane(host);
        host.Vbe.ActiveCodePane.SetSelection(5, 1, 14, 8);
        host.Connect._buttonR_AI_Explain.Execute();
        ExplainView view = Field<ExplainView>(pane, "explainView");
        RichTextBox explain = Field<RichTextBox>(view, "richTextBoxExplain");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Exp"));

        Assert.StartsWith("This code holds one procedure: Sub ShowTotals.", explain.Text);
        Assert.Contains("Sub ShowTotals takes one parameter, ByVal nMax As Long.", explain.Text);
        Assert.Contains("- It loops over each cell in Worksheets(\"Sheet1\").Range(\"A1:A10\").", explain.Text);
        Assert.Contains("- It checks whether cell.Value > nMax", explain.Text);
        Assert.Contains("- It shows a message box with \"Total: \" & total.", explain.Text);
        Assert.StartsWith("Sub ShowTotals(ByVal nMax As Long)", Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode").Document.CurrentSnapshot.GetText());
    }

    [Fact]
    public void Comment_Selection_InsertReplacesExactlyThoseLines_AndRefusesWhenTheSelectionMoved()
    {
        string strOldFrequency = RegEdit.GetCommentFrequency(), strOldDetail = RegEdit.GetCommentDetail();
        RegEdit.SetCommentFrequency("5");
        RegEdit.SetCommentDetail("5");
        toDispose.Add(new Restore(() => { RegEdit.SetCommentFrequency(strOldFrequency); RegEdit.SetCommentDetail(strOldDetail); }));
        var host = Start();
        OpenAI_cs pane = OpenPane(host);
        Click(pane, "cmdCommentCodeBtn");
        CommentView view = Field<CommentView>(pane, "commentView");
        string before = host.Code;
        host.Vbe.ActiveCodePane.SetSelection(8, 5, 12, 14);
        Click(view, "btnCommentHighlightCode");
        WaitFor(() => Field<RadButton>(view, "btnInsert").Enabled);

        string commented = "    ' Go through each cell in Worksheets(\"Sheet1\").Range(\"A1:A10\").\n" +
            "    For Each cell In Worksheets(\"Sheet1\").Range(\"A1:A10\")\n" +
            "        ' Check whether cell.Value > nMax.\n" +
            "        If cell.Value > nMax Then\n" +
            "            total = total + cell.Value\n" +
            "        End If\n" +
            "    Next cell";
        Assert.Equal(commented, Field<RadSyntaxEditor>(view, "radSyntaxEditorAddCommentToCode").Document.CurrentSnapshot.GetText());
        Click(view, "btnInsert");
        string[] lines = before.Split(new[] { "\r\n" }, StringSplitOptions.None);
        string expected = string.Join("\r\n", lines.Take(7).Concat(commented.Split('\n')).Concat(lines.Skip(12)));
        Assert.Equal(expected, host.Code);

        var dialogs = new List<Form>();
        host.Vbe.ActiveCodePane.SetSelection(3, 1, 3, 1);
        HostFixture.WithDialogs(() => Click(view, "btnInsert"), f => { dialogs.Add(f); f.Close(); });
        Assert.Single(dialogs);
        Assert.Equal(expected, host.Code);
    }

    [Fact]
    public void Fix_CodeAndDescribedIssue_GiveImprovedCode()
    {
        var host = Start();
        OpenAI_cs pane = OpenPane(host);
        Click(pane, "cmdbtnFixer");
        aiCodeFixer view = Field<aiCodeFixer>(pane, "fixView");
        RadSyntaxEditor editor = Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode");
        editor.Document.Insert(0, "Sub Fill()\nFor i = 1 To 3\nCells(i, 1).Value = i\nEnd Sub");
        Field<RichTextBox>(view, "richTextBoxDescribeCode").Text = "It stops with an error sometimes, add error handling";
        Click(view, "btnSend");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));

        Assert.Equal("' Improved: added Option Explicit; closed blocks that were left open; declared i; added error handling; indented the blocks; described each procedure in a comment.\n" +
            "Option Explicit\n\n" +
            "' Fill: Counts i from 1 to 3 and writes Cells(i, 1).Value.\n" +
            "Sub Fill()\n" +
            "    Dim i As Long\n" +
            "    On Error GoTo ErrHandler\n" +
            "    For i = 1 To 3\n" +
            "        Cells(i, 1).Value = i\n" +
            "    Next i\n" +
            "    Exit Sub\n" +
            "ErrHandler:\n" +
            "    MsgBox \"Error \" & Err.Number & \": \" & Err.Description, vbExclamation, \"Fill\"\n" +
            "End Sub", editor.Document.CurrentSnapshot.GetText());
    }

    [Fact]
    public void GenerateRightClick_OutsideAnyProcedure_SendsNothing_AndInAProcedure_InsertsTheBody()
    {
        bool bOldAutoInsert = RegEdit.GetAIAutoInsert();
        RegEdit.SetAIAutoInsert(false);
        toDispose.Add(new Restore(() => RegEdit.SetAIAutoInsert(bOldAutoInsert)));
        var host = Start();
        OpenAI_cs pane = OpenPane(host);
        host.Vbe.ActiveCodePane.SetSelection(2, 1, 2, 1);
        host.Connect._buttonR_AI_Generate.Execute();
        GenerateCodeView view = Field<GenerateCodeView>(pane, "generateCodeView");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));
        Assert.Equal("", Field<RichTextBox>(view, "richTextBoxExplain").Text);
        Assert.Equal("", Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode").Document.CurrentSnapshot.GetText());

        // A caret on the procedure's comment selects nothing: the procedure is the request, and
        // the reply is the body, inserted at the cursor.
        RegEdit.SetAIAutoInsert(true);
        host.Vbe.ActiveCodePane.SetSelection(17, 5, 17, 5);
        host.Connect._buttonR_AI_Generate.Execute();
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));
        Assert.StartsWith("Here is the code to add to your procedure; it loops through every worksheet", Field<RichTextBox>(view, "richTextBoxExplain").Text);
        Assert.EndsWith("Sub ListSheets()\r\n\r\n    Dim ws As Worksheet\r\n\r\n    For Each ws In ThisWorkbook.Worksheets\r\n        MsgBox ws.Name\r\n    Next ws\r\n" +
            "    ' loop through all sheets and show each name in a message box\r\n\r\nEnd Sub", host.Code);
    }

    // ---------------------------------------------------------------- helpers

    private HostFixture Start()
    {
        HostFixture host = HostFixture.Start(modules: Module);
        toDispose.Add(host);
        return host;
    }

    /// <summary>Chat opens the pane (its licence dialogs closed as a user would); then the activation a valid licence gives.</summary>
    private OpenAI_cs OpenPane(HostFixture host)
    {
        HostFixture.WithDialogs(() => host.Connect._buttonChat.Execute(), f => f.Close());
        OpenAI_cs pane = host.Connect.AIView;
        pane.bActivated = true;
        Show(pane);
        return pane;
    }

    /// <summary>The pane in a shown window, as the host's side panel shows it, so its buttons take clicks.</summary>
    private void Show(Control pane)
    {
        var form = new Form { Width = 480, Height = 800 };
        form.Controls.Add(pane);
        form.Show();
        toDispose.Add(form);
    }

    private static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

    private static void Click(object owner, string button) => Field<Button>(owner, button).PerformClick();

    private static IEnumerable<Control> Descendants(Control control) =>
        control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

    /// <summary>Runs the views' awaited continuations and the window messages until done.</summary>
    private void WaitFor(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        do
        {
            Application.DoEvents();
            context.Run();
            Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
            Thread.Sleep(5);
        }
        while (!done());
        context.Run();
    }

    private sealed class Restore : IDisposable
    {
        private readonly Action undo;
        public Restore(Action undo) => this.undo = undo;
        public void Dispose() => undo();
    }

    /// <summary>Queues what the views post after an await, to run on the test's thread in WaitFor.</summary>
    private sealed class PumpContext : SynchronizationContext
    {
        private readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> queue = new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

        public override void Post(SendOrPostCallback d, object state) => queue.Enqueue(Tuple.Create(d, state));

        public override SynchronizationContext CreateCopy() => this;

        public void Run()
        {
            while (queue.TryDequeue(out var work))
                work.Item1(work.Item2);
        }
    }
}
