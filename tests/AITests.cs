using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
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
/// licence would (OpenAI_cs.bActivated), which the views receive through CheckActivation. Each test
/// checks the request the add-in sends (the service keeps it) and where the add-in puts the reply,
/// read from the service's own answer to that request.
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
    public void Chat_RefusedWithoutLicence_ThenSendsThePrompt_AndShowsSavesAndReloadsTheReply()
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
        chat.ChatElement.InputTextBox.TextBoxItem.TextBoxControl.Text = "List the sheets";
        Descendants(chat).OfType<Button>().Single(b => b.Text == "Send").PerformClick();
        WaitFor(() => File.Exists("ChatHistory.txt") && File.ReadAllLines("ChatHistory.txt").Length == 4);

        Assert.Equal("List the sheets", Sent()[1]);
        // The text before the code, the code and the text after it are three bubbles, a line each
        // in the history, and the code comes back when the history is loaded.
        string[] parts = Parts(Reply());
        string[] saved = File.ReadAllLines("ChatHistory.txt");
        Assert.Equal("User: List the sheets", saved[0]);
        Assert.EndsWith(": " + parts[0].TrimEnd('\n').Replace("\n", "/zyd@"), saved[1]);
        Assert.Equal("VBA: " + parts[1].TrimEnd('\n').Replace("\n", "/zyd@"), saved[2]);
        Assert.EndsWith(": " + parts[2].Replace("\n", ""), saved[3]);
        Assert.Contains(Descendants(chat).OfType<RadSyntaxEditor>(), e => e.Text.Trim() == parts[1].Trim());

        var again = new ChatView(pane);
        toDispose.Add(again);
        Assert.Equal(parts[1].Trim(), Descendants(Field<RadChat>(again, "radChat1")).OfType<RadSyntaxEditor>().Single().Text.Trim());

        // A reply without code, with inline backticks and another language's fence, is all text,
        // to its last backtick.
        string[] prose = { "Use ", "`", "Range", "`", ", not Python's\n\n", "```", "python", "\nprint(1)\n", "```", "\n\nor ", "`", "Cells", "`" };
        server.Answer = m => prose;
        chat.ChatElement.InputTextBox.TextBoxItem.TextBoxControl.Text = "Read a cell\nthen another";
        Descendants(chat).OfType<Button>().Single(b => b.Text == "Send").PerformClick();
        WaitFor(() => File.ReadAllLines("ChatHistory.txt").Length == 8);
        saved = File.ReadAllLines("ChatHistory.txt");
        Assert.Equal("User: Read a cell/zyd@then another", saved[4]);
        Assert.EndsWith(": " + string.Concat(prose).Replace("\n", "/zyd@"), saved[5]);
        Assert.Equal("VBA: ", saved[6]);

        // A reply that starts with the code, whose first line holds a backtick.
        string[] code = { "```", "vba", "\n' Press `F5`\n", "Sub A()\n", "End Sub\n", "```", "\n\nDone." };
        server.Answer = m => code;
        chat.ChatElement.InputTextBox.TextBoxItem.TextBoxControl.Text = "Write A";
        Descendants(chat).OfType<Button>().Single(b => b.Text == "Send").PerformClick();
        WaitFor(() => File.ReadAllLines("ChatHistory.txt").Length == 12);
        Assert.Equal("' Press `F5`\nSub A()\nEnd Sub", Descendants(chat).OfType<RadSyntaxEditor>().Last().Text.Trim());
        saved = File.ReadAllLines("ChatHistory.txt");
        Assert.EndsWith(": ", saved[9]);
        Assert.Equal("VBA: /zyd@' Press `F5`/zyd@Sub A()/zyd@End Sub", saved[10]);
        Assert.EndsWith(": Done.", saved[11]);

        // Loaded again, the multi-line prompt is whole, and the lines an exchange saved empty show no bubble.
        again = new ChatView(pane);
        toDispose.Add(again);
        Control[] bubbles = Descendants(Field<RadChat>(again, "radChat1")).Where(c => c is RadSyntaxEditor || c is TextBox t && t.ReadOnly).ToArray();
        Assert.Equal(new[] { " List the sheets", " " + parts[0].TrimEnd('\n'), parts[1].Trim(), " " + parts[2].Replace("\n", ""),
            " Read a cell\nthen another", " " + string.Concat(prose), " Write A", "' Press `F5`\nSub A()\nEnd Sub", " Done." },
            bubbles.Select(b => b is RadSyntaxEditor ? b.Text.Trim() : b.Text.Replace("\r\n", "\n")));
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
    public void Generate_EmptyDescriptionSendsNothing_ADescriptionShowsCodeAndText_InsertAndSaveWriteTheCode()
    {
        var host = Start();
        OpenAI_cs pane = OpenPane(host);
        Click(pane, "cmdGenerateCodeBtn");
        GenerateCodeView view = Field<GenerateCodeView>(pane, "generateCodeView");
        Click(view, "btnSend");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));
        Assert.Empty(server.Requests);

        Field<RichTextBox>(view, "richTextBoxDescribeCode").Text = "Copy A1:B5 from Sheet1 to Sheet2";
        Click(view, "btnSend");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));
        Assert.Equal("Copy A1:B5 from Sheet1 to Sheet2", Sent()[1]);
        Assert.DoesNotContain("inserted into a procedure", Sent()[0]);

        // The code goes to the code box, the text around it to the explanation.
        string[] parts = Parts(Reply());
        string code = Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode").Document.CurrentSnapshot.GetText();
        Assert.Equal(parts[1], code);
        Assert.Equal(parts[0].TrimEnd('\n') + parts[2], Field<RichTextBox>(view, "richTextBoxExplain").Text);

        string before = host.Code;
        host.Vbe.ActiveCodePane.SetSelection(15, 1, 15, 1);
        Click(view, "btnInsert");
        string[] lines = before.Split(new[] { "\r\n" }, StringSplitOptions.None);
        Assert.Equal(string.Join("\r\n", lines.Take(14).Concat(code.TrimEnd('\n').Split('\n')).Concat(lines.Skip(14))), host.Code);

        // Save writes the code to a new file of the custom-code folder.
        Setting setting = File.Exists(Setting.Path) ? XmlServices.DeSerialize<Setting>(Setting.Path) : null;
        string folder = string.IsNullOrEmpty(setting?.CustomCodeFolder) ? Path.Combine(Path.GetDirectoryName(Setting.Path), "CustomCode") : setting.CustomCodeFolder;
        string[] old = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
        HostFixture.WithDialogs(() => Click(view, "btnSave"), f => f.Close());
        string file = Directory.GetFiles(folder).Except(old).Single();
        toDispose.Add(new Restore(() => File.Delete(file)));
        Assert.Equal(code, File.ReadAllText(file));

        // The last code line may come with the backtick that starts the closing fence.
        string[] reply = { "Here:\n\n", "```", "vba", "\nSub A()\n", "End Sub\n`", "``", "\n\nDone." };
        server.Answer = m => reply;
        Field<RichTextBox>(view, "richTextBoxDescribeCode").Text = "Write A";
        Click(view, "btnSend");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));
        Assert.Equal("\nSub A()\nEnd Sub\n", Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode").Document.CurrentSnapshot.GetText());
        Assert.Equal("Here:\n\nDone.", Field<RichTextBox>(view, "richTextBoxExplain").Text);

        // A reply without code, with inline backticks and another language's fence, is all
        // explanation, to its last backtick, and shows as it comes.
        string[] prose = { "Use ", "`", "Range", "`", ", not Python's\n", "```", "python", "\nprint(1)\n", "```", "\nor ", "`", "Cells", "`" };
        var gate = new ManualResetEventSlim();
        toDispose.Add(new Restore(gate.Set));
        IEnumerable<string> Held() { foreach (string chunk in prose.Take(5)) yield return chunk; gate.Wait(); foreach (string chunk in prose.Skip(5)) yield return chunk; }
        server.Answer = m => Held();
        Field<RichTextBox>(view, "richTextBoxDescribeCode").Text = "Read a cell";
        Click(view, "btnSend");
        WaitFor(() => Field<RichTextBox>(view, "richTextBoxExplain").Text == string.Concat(prose.Take(5)));
        gate.Set();
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));
        Assert.Equal(string.Concat(prose), Field<RichTextBox>(view, "richTextBoxExplain").Text);
        Assert.Equal("", Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode").Document.CurrentSnapshot.GetText());

        // A request that fails says so and leaves the view ready for the next one.
        server.Dispose();
        var dialogs = new List<Form>();
        Field<RichTextBox>(view, "richTextBoxDescribeCode").Text = "Write B";
        HostFixture.WithDialogs(() => { Click(view, "btnSend"); WaitFor(() => !Field<bool>(view, "bChatStarted_Gen")); }, f => { dialogs.Add(f); f.Close(); });
        Assert.Single(dialogs);
        Assert.True(Field<RichTextBox>(view, "richTextBoxDescribeCode").Enabled);
    }

    [Fact]
    public void Explain_RightClickWithACaret_SendsTheProcedureAtTheCursor_AndShowsTheReply()
    {
        var host = Start();
        OpenAI_cs pane = OpenPane(host);
        // The procedure with the blank line above it, which is its first line in the module.
        string procedure = host.Vbe.ActiveCodePane.CodeModule.get_Lines(4, 11);
        host.Vbe.ActiveCodePane.SetSelection(8, 9, 8, 9);
        host.Connect._buttonR_AI_Explain.Execute();
        ExplainView view = Field<ExplainView>(pane, "explainView");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Exp"));

        Assert.StartsWith("\r\nSub ShowTotals", procedure);
        Assert.Equal(procedure, Sent()[1]);
        Assert.Equal(Reply(), Field<RichTextBox>(view, "richTextBoxExplain").Text);
        Assert.Equal(procedure, Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode").Document.CurrentSnapshot.GetText());
    }

    [Fact]
    public void Comment_SelectionOrRightClick_InsertReplacesExactlyThoseLines_AndRefusesWhenTheSelectionMoved()
    {
        var host = Start();
        OpenAI_cs pane = OpenPane(host);
        Click(pane, "cmdCommentCodeBtn");
        CommentView view = Field<CommentView>(pane, "commentView");
        string before = host.Code;
        host.Vbe.ActiveCodePane.SetSelection(8, 5, 12, 14);
        Click(view, "btnCommentHighlightCode");
        WaitFor(() => Field<RadButton>(view, "btnInsert").Enabled);

        string[] lines = before.Split(new[] { "\r\n" }, StringSplitOptions.None);
        // The lines go as they are, quotes too: the chat library escapes the request itself.
        Assert.Equal(string.Join("\n", lines.Skip(7).Take(5)), Sent()[1]);
        string commented = Reply();
        Assert.Equal(commented, Field<RadSyntaxEditor>(view, "radSyntaxEditorAddCommentToCode").Document.CurrentSnapshot.GetText());
        Click(view, "btnInsert");
        string expected = string.Join("\r\n", lines.Take(7).Concat(commented.Split('\n')).Concat(lines.Skip(12)));
        Assert.Equal(expected, host.Code);

        var dialogs = new List<Form>();
        host.Vbe.ActiveCodePane.SetSelection(3, 1, 3, 1);
        HostFixture.WithDialogs(() => Click(view, "btnInsert"), f => { dialogs.Add(f); f.Close(); });
        Assert.Single(dialogs);
        Assert.Equal(expected, host.Code);

        // The right-click keeps the range it sends, so Insert with the same selection replaces it.
        lines = expected.Split(new[] { "\r\n" }, StringSplitOptions.None);
        int start = Array.IndexOf(lines, "Sub ListSheets()") + 1;
        host.Vbe.ActiveCodePane.SetSelection(start, 1, start + 3, 8);
        host.Connect._buttonR_AI_Comment.Execute();
        WaitFor(() => Field<RadButton>(view, "btnInsert").Enabled);
        Assert.Equal(CommentView.FormatForChatGPT(string.Join("\r\n", lines.Skip(start - 1).Take(4))), Sent()[1]);
        HostFixture.WithDialogs(() => Click(view, "btnInsert"), f => { dialogs.Add(f); f.Close(); });
        Assert.Single(dialogs);
        Assert.Equal(string.Join("\r\n", lines.Take(start - 1).Concat(Reply().Split('\n')).Concat(lines.Skip(start + 3))), host.Code);

        // A reply's entries number the lines as sent, in ascending order; a comment line it inserts
        // moves none of the later entries, whether the reply is read whole or streamed.
        string code = "Sub Fill()\nFor i = 1 To 3\nCells(i, 1).Value = i\nNext i\nEnd Sub";
        string reply = "{}\n===END_JSON===\n2i, ' Fill rows 1 to 3\n3, ' the row number\n4i, ' Next row\n5, ' done";
        string commentedCode = "Sub Fill()\n' Fill rows 1 to 3\nFor i = 1 To 3\nCells(i, 1).Value = i ' the row number\n' Next row\nNext i\nEnd Sub ' done";
        Assert.Equal(commentedCode, CommentView.InsertCommentsIntoCode(reply, code));
        var streamed = view.StreamAndInsertCommentsAsync(new StringContent(reply), code);
        WaitFor(() => streamed.IsCompleted);
        Assert.Equal(commentedCode, Field<RadSyntaxEditor>(view, "radSyntaxEditorAddCommentToCode").Document.CurrentSnapshot.GetText());
    }

    [Fact]
    public void Fix_SendsTheCodeAndTheDescribedIssue_AndShowsTheResult()
    {
        var host = Start();
        OpenAI_cs pane = OpenPane(host);
        Click(pane, "cmdbtnFixer");
        aiCodeFixer view = Field<aiCodeFixer>(pane, "fixView");
        RadSyntaxEditor editor = Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode");
        editor.Document.Insert(0, "Sub Fill()\nFor i = 1 To 3\nCells(i, 1).Value = i\nNext i\nEnd Sub");
        Field<RichTextBox>(view, "richTextBoxDescribeCode").Text = "It stops with an error sometimes";
        Click(view, "btnSend");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));

        Assert.Equal("Sub Fill()\nFor i = 1 To 3\nCells(i, 1).Value = i\nNext i\nEnd Sub\n\nIt stops with an error sometimes", Sent()[1]);
        Assert.Equal(Reply(), editor.Document.CurrentSnapshot.GetText());

        // With the service down the user is told, the code stays in the editor and the inputs take
        // a new request: once the service is back, Debug sends the code again.
        string code = editor.Document.CurrentSnapshot.GetText();
        server.Dispose();
        var dialogs = new List<Form>();
        HostFixture.WithDialogs(() => { Click(view, "btnSend"); WaitFor(() => !Field<bool>(view, "bChatStarted_Gen")); }, f => { dialogs.Add(f); f.Close(); });
        Assert.Single(dialogs);
        Assert.Equal(code, editor.Document.CurrentSnapshot.GetText());
        Assert.True(Field<RichTextBox>(view, "richTextBoxDescribeCode").Enabled);
        var again = new ChatServer(new Uri(server.Url).Port);
        toDispose.Add(again);
        Click(view, "btnSend");
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));
        Assert.Equal(code + "\n\n", again.Requests.Single().Last(m => m.Key == "user").Value);
    }

    [Fact]
    public void GenerateRightClick_OutsideAnyProcedure_SendsNothing_AndWithACaretInAProcedure_InsertsTheBody()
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
        Assert.Empty(server.Requests);
        Assert.Equal("", Field<RadSyntaxEditor>(view, "radSyntaxEditorVBACode").Document.CurrentSnapshot.GetText());

        // A caret on the procedure's comment selects nothing: the procedure is the request, and
        // the body the reply brings goes in at the cursor.
        RegEdit.SetAIAutoInsert(true);
        string before = host.Code;
        host.Vbe.ActiveCodePane.SetSelection(17, 5, 17, 5);
        host.Connect._buttonR_AI_Generate.Execute();
        WaitFor(() => !Field<bool>(view, "bChatStarted_Gen"));
        string[] lines = before.Split(new[] { "\r\n" }, StringSplitOptions.None);
        Assert.Equal(string.Join("\r\n", lines.Skip(14).Take(5)), Sent()[1]);
        Assert.Contains("inserted into a procedure", Sent()[0]);
        string body = Parts(Reply())[1];
        Assert.Equal(string.Join("\r\n", lines.Take(16).Concat(body.TrimEnd('\n').Split('\n')).Concat(lines.Skip(16))), host.Code);
    }

    // ---------------------------------------------------------------- helpers

    /// <summary>The system prompt and the last user message of the last request the service got.</summary>
    private string[] Sent()
    {
        List<KeyValuePair<string, string>> messages = server.Requests.Last();
        return new[] { messages.First(m => m.Key == "system").Value, messages.Last(m => m.Key == "user").Value };
    }

    /// <summary>The service's reply to the last request, as one text.</summary>
    private string Reply() => string.Concat(Replies.Answer(server.Requests.Last()));

    /// <summary>A fenced reply's text before the ```vba fence, its code and the text after the closing fence.</summary>
    private static string[] Parts(string reply)
    {
        int a = reply.IndexOf("```vba"), b = reply.IndexOf("```", a + 6);
        return new[] { reply.Substring(0, a), reply.Substring(a + 6, b - a - 6), reply.Substring(b + 3) };
    }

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
