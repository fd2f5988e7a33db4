// Stand-in for Telerik UI for WinForms (not served here): the syntax editor — RadSyntaxEditor and
// RadSyntaxEditorElement (a RichTextBox with a line-number gutter showing and editing a TextDocument),
// its SelectAll/Delete commands, the tagger registry with ClassificationTag, and the Visual Basic
// tagger that colours keywords, comments and strings. Written from the add-in's callers only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Input;
using Telerik.WinControls;
using Telerik.WinForms.Controls.SyntaxEditor.Utilities;
using Telerik.WinForms.SyntaxEditor.Core.Tagging;
using Telerik.WinForms.SyntaxEditor.Core.Text;

namespace Telerik.WinControls.UI
{
    public class RadSyntaxEditor : RadControl
    {
        private string text = "";

        public RadSyntaxEditor()
        {
            SyntaxEditorElement = new RadSyntaxEditorElement();
            RootElement.Children.Add(SyntaxEditorElement);
            SyntaxEditorElement.View.Dock = DockStyle.Fill;
            Controls.Add(SyntaxEditorElement.View);
        }

        public RadSyntaxEditorElement SyntaxEditorElement { get; }
        public TaggersRegistry TaggersRegistry => SyntaxEditorElement.TaggersRegistry;
        public SyntaxEditorCommands Commands => SyntaxEditorElement.Commands;
        /// <summary>
        /// Only stored in this stub, and nothing reads it; in Telerik controls it turns on support
        /// for Coded UI tests.
        /// </summary>
        public bool EnableCodedUITests { get; set; }

        public TextDocument Document
        {
            get => SyntaxEditorElement.Document;
            set => SyntaxEditorElement.Document = value;
        }

        public bool ShowLineNumbers
        {
            get => SyntaxEditorElement.ShowLineNumbers;
            set => SyntaxEditorElement.ShowLineNumbers = value;
        }

        /// <summary>A string of the control's own; the shown text is the Document.</summary>
        public override string Text
        {
            get => text;
            set => text = value ?? "";
        }

        protected override Size DefaultSize => new Size(300, 200);

        protected override void Select(bool directed, bool forward) => SyntaxEditorElement.FocusEditor();
    }

    /// <summary>The editor: keeps a RichTextBox and its Document in step and colours the text with the registered taggers.</summary>
    public class RadSyntaxEditorElement : RadElement
    {
        private static readonly Dictionary<string, Color> colors = new Dictionary<string, Color>
        {
            [ClassificationTag.Keyword] = Color.Blue,
            [ClassificationTag.Comment] = Color.Green,
            [ClassificationTag.StringLiteral] = Color.FromArgb(163, 21, 21),
        };

        private readonly RichTextBox box = new RichTextBox
        {
            BorderStyle = BorderStyle.None, WordWrap = false, DetectUrls = false, AcceptsTab = true,
            HideSelection = false, ScrollBars = RichTextBoxScrollBars.Both, Dock = DockStyle.Fill, BackColor = SystemColors.Window,
        };
        private readonly Gutter gutter = new Gutter { Dock = DockStyle.Left, BackColor = Color.FromArgb(245, 245, 245) };
        private TextDocument document = new TextDocument("");
        private Telerik.WinControls.SyntaxEditor.UI.FontFamily fontFamily;
        private double fontSize = 10;
        private bool showLineNumbers = true;
        private string shown = "";      // the text in the box
        private bool updating;          // the box is being changed from here
        private bool fromBox;           // the document is being changed from the box

        public RadSyntaxEditorElement()
        {
            TaggersRegistry = new TaggersRegistry(() => Colour(0, shown.Length));
            Commands = new SyntaxEditorCommands(this);
            document.Changed += DocumentChanged;
            box.TextChanged += BoxTextChanged;
            // Colours set before the box had a window are lost when it gets one: colour again once it has.
            box.HandleCreated += (s, e) => box.BeginInvoke((Action)(() => Colour(0, shown.Length)));
            box.VScroll += (s, e) => gutter.Invalidate();
            box.Resize += (s, e) => gutter.Invalidate();
            gutter.Paint += PaintGutter;
            ApplyFont();
        }

        public TaggersRegistry TaggersRegistry { get; }
        public SyntaxEditorCommands Commands { get; }
        public SyntaxEditorMargins Margins { get; } = new SyntaxEditorMargins();

        public TextDocument Document
        {
            get => document;
            set
            {
                document.Changed -= DocumentChanged;
                document = value ?? new TextDocument("");
                document.Changed += DocumentChanged;
                Show(Normalize(document.Text));
            }
        }

        public bool IsReadOnly
        {
            get => box.ReadOnly;
            set { box.ReadOnly = value; box.BackColor = SystemColors.Window; }
        }

        public bool ShowLineNumbers
        {
            get => showLineNumbers;
            set { showLineNumbers = value; UpdateGutter(); }
        }

        public double EditorFontSize
        {
            get => fontSize;
            set { fontSize = value; ApplyFont(); }
        }

        public Telerik.WinControls.SyntaxEditor.UI.FontFamily EditorFontFamily
        {
            get => fontFamily;
            set { fontFamily = value; ApplyFont(); }
        }

        internal override Control CreateView()
        {
            var view = new Panel { Padding = new Padding(1) };
            view.Controls.Add(box);
            view.Controls.Add(gutter);
            view.Paint += (s, e) => e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, view.Width - 1, view.Height - 1);
            return view;
        }

        internal void FocusEditor() => box.Focus();

        internal void SelectAll() => box.SelectAll();

        /// <summary>Deletes the selection, or the character after the caret when nothing is selected.</summary>
        internal void DeleteSelection()
        {
            int start = box.SelectionStart;
            if (start >= shown.Length)
                return;
            int length = Math.Min(Math.Max(box.SelectionLength, 1), shown.Length - start);
            int from = ToDocumentIndex(start);
            document.Replace(from, ToDocumentIndex(start + length) - from, "");
        }

        // The box holds "\n" line ends; the document keeps whatever it was given ("\r\n" counts twice there).
        private static string Normalize(string text) => text.Replace("\r\n", "\n").Replace('\r', '\n');

        private int ToDocumentIndex(int boxIndex)
        {
            string text = document.Text;
            int d = 0;
            for (int b = 0; b < boxIndex && d < text.Length; b++)
                d += text[d] == '\r' && d + 1 < text.Length && text[d + 1] == '\n' ? 2 : 1;
            return d;
        }

        private void DocumentChanged(int position, int removed, string inserted)
        {
            if (!fromBox)
                Show(Normalize(document.Text));
        }

        /// <summary>Shows text in the box; text that only grows (a streamed reply) is appended.</summary>
        private void Show(string text)
        {
            string old = shown;
            updating = true;
            if (old.Length > 0 && text.StartsWith(old, StringComparison.Ordinal))
                box.AppendText(text.Substring(old.Length));
            else
                box.Text = text;
            updating = false;
            shown = box.Text;
            Recolour(old, shown);
        }

        private void BoxTextChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            string old = shown;
            shown = box.Text;
            fromBox = true;
            document.Replace(0, document.Text.Length, shown);
            fromBox = false;
            Recolour(old, shown);
        }

        /// <summary>Colours the whole lines that differ between the old and the new text.</summary>
        private void Recolour(string old, string now)
        {
            int p = 0;
            while (p < old.Length && p < now.Length && old[p] == now[p])
                p++;
            int s = 0;
            while (s < old.Length - p && s < now.Length - p && old[old.Length - 1 - s] == now[now.Length - 1 - s])
                s++;
            int start = p == 0 ? 0 : now.LastIndexOf('\n', Math.Min(p, now.Length) - 1) + 1;
            int end = now.IndexOf('\n', now.Length - s);
            Colour(start, end < 0 ? now.Length : end);
            UpdateGutter();
        }

        private void Colour(int start, int end)
        {
            if (end <= start)
                return;
            var snapshot = new TextSnapshot(shown.Substring(start, end - start));
            List<TagSpan<ClassificationTag>> tags = TaggersRegistry.Taggers<ClassificationTag>().SelectMany(t => t.GetTags(snapshot)).ToList();
            int selectionStart = box.SelectionStart, selectionLength = box.SelectionLength;
            updating = true;
            box.Select(start, end - start);
            box.SelectionColor = box.ForeColor;
            foreach (TagSpan<ClassificationTag> tag in tags)
                if (colors.TryGetValue(tag.Tag.ClassificationType, out Color color))
                {
                    box.Select(start + tag.Start, tag.Length);
                    box.SelectionColor = color;
                }
            box.Select(selectionStart, selectionLength);
            updating = false;
        }

        private void ApplyFont()
        {
            // "Courier New (Western)": the script in brackets is not part of the family name.
            string name = Regex.Replace(fontFamily?.Name ?? "Courier New", @"\s*\([^)]*\)\s*$", "");
            box.Font = new Font(name, (float)(fontSize > 0 ? fontSize : 10));
            gutter.Font = box.Font;
            Colour(0, shown.Length);
            UpdateGutter();
        }

        private int LineCount => shown.Count(c => c == '\n') + 1;

        private void UpdateGutter()
        {
            gutter.Visible = showLineNumbers;
            gutter.Width = TextRenderer.MeasureText(new string('9', Math.Max(2, LineCount.ToString().Length)), box.Font).Width + 10;
            gutter.Invalidate();
        }

        private void PaintGutter(object sender, PaintEventArgs e)
        {
            int lines = LineCount;
            int first = shown.Length == 0 ? 0 : box.GetLineFromCharIndex(box.GetCharIndexFromPosition(new Point(1, 1)));
            for (int line = Math.Max(0, first); line < lines; line++)
            {
                int index = box.GetFirstCharIndexFromLine(line);
                if (index < 0)
                    break;
                int y = box.GetPositionFromCharIndex(index).Y;
                if (y > gutter.Height)
                    break;
                TextRenderer.DrawText(e.Graphics, (line + 1).ToString(), box.Font, new Rectangle(0, y, gutter.Width - 6, box.Font.Height),
                    Color.Gray, TextFormatFlags.Right);
            }
        }

        private sealed class Gutter : Control
        {
            public Gutter()
            {
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            }
        }
    }

    /// <summary>The editor's left margins: [0] the line numbers, [1] the gap before the text.</summary>
    public class SyntaxEditorMargins
    {
        /// <summary>
        /// These two elements are never drawn or read here, so changing them does not affect the
        /// gutter; in Telerik these margins are the elements shown beside the text.
        /// </summary>
        public IList<RadElement> ScrollableLeft { get; } = new List<RadElement> { new RadElement(), new RadElement() };
    }

    public class SyntaxEditorCommands
    {
        internal SyntaxEditorCommands(RadSyntaxEditorElement editor)
        {
            SelectAllCommand = new Command(p => editor.SelectAll());
            DeleteCommand = new Command(p => editor.DeleteSelection());
        }

        public ICommand SelectAllCommand { get; }
        public ICommand DeleteCommand { get; }

        private sealed class Command : ICommand
        {
            private readonly Action<object> action;

            public Command(Action<object> action)
            {
                this.action = action;
            }

            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute(object parameter) => true;
            public void Execute(object parameter) => action(parameter);
        }
    }
}

namespace Telerik.WinControls.SyntaxEditor.UI
{
    /// <summary>The name of the editor's font family.</summary>
    public class FontFamily
    {
        public FontFamily(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }
}

namespace Telerik.WinForms.SyntaxEditor.Core.Text
{
    /// <summary>The editor's text: Insert changes it, CurrentSnapshot reads it, and the editor follows every change.</summary>
    public class TextDocument
    {
        private string text;
        private TextSnapshot snapshot;

        public TextDocument(string text)
        {
            this.text = text ?? "";
        }

        public TextSnapshot CurrentSnapshot => snapshot ?? (snapshot = new TextSnapshot(text));

        public void Insert(int position, string text) => Replace(position, 0, text);

        internal string Text => text;

        /// <summary>Raised after every change with the position, the removed length and the inserted text.</summary>
        internal event Action<int, int, string> Changed;

        internal void Replace(int position, int length, string newText)
        {
            text = text.Remove(position, length).Insert(position, newText ?? "");
            snapshot = null;
            Changed?.Invoke(position, length, newText ?? "");
        }
    }

    public class TextSnapshot
    {
        private readonly string text;

        internal TextSnapshot(string text)
        {
            this.text = text;
        }

        public string GetText() => text;
    }
}

namespace Telerik.WinForms.SyntaxEditor.Core.Tagging
{
    public interface ITag
    {
    }

    /// <summary>Finds the tagged spans of a text.</summary>
    public interface ITagger<T> where T : ITag
    {
        IEnumerable<TagSpan<T>> GetTags(TextSnapshot snapshot);
    }

    public class TagSpan<T> where T : ITag
    {
        public TagSpan(int start, int length, T tag)
        {
            Start = start;
            Length = length;
            Tag = tag;
        }

        public int Start { get; }
        public int Length { get; }
        public T Tag { get; }
    }

    /// <summary>Says what kind of text a span is; the editor colours by it.</summary>
    public class ClassificationTag : ITag
    {
        internal const string Keyword = "Keyword";
        internal const string Comment = "Comment";
        internal const string StringLiteral = "StringLiteral";

        public ClassificationTag(string classificationType)
        {
            ClassificationType = classificationType;
        }

        public string ClassificationType { get; }
    }

    /// <summary>The editor's taggers; registering a tagger of a type already present replaces it.</summary>
    public class TaggersRegistry
    {
        private readonly List<object> taggers = new List<object>();
        private readonly Action changed;

        internal TaggersRegistry(Action changed)
        {
            this.changed = changed;
        }

        public void RegisterTagger<T>(ITagger<T> tagger) where T : ITag
        {
            taggers.RemoveAll(t => t.GetType() == tagger.GetType());
            taggers.Add(tagger);
            changed();
        }

        internal IEnumerable<ITagger<T>> Taggers<T>() where T : ITag => taggers.OfType<ITagger<T>>();
    }
}

namespace Telerik.WinForms.Controls.SyntaxEditor.Taggers
{
    using Telerik.WinControls.UI;

    /// <summary>Visual Basic (VBA) classification: keywords, ' and Rem comments, "string" literals.</summary>
    public class VisualBasicTagger : ITagger<ClassificationTag>
    {
        private static readonly Regex tokens = new Regex(
            @"(?<comment>'.*$|(?<=^[ \t]*|:[ \t]*)\bRem\b.*$)|(?<string>""(?:[^""\n]|"""")*""?)|(?<word>\b[A-Za-z_][A-Za-z0-9_]*\b)",
            RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly ClassificationTag keyword = new ClassificationTag(ClassificationTag.Keyword);
        private static readonly ClassificationTag comment = new ClassificationTag(ClassificationTag.Comment);
        private static readonly ClassificationTag literal = new ClassificationTag(ClassificationTag.StringLiteral);

        public VisualBasicTagger(RadSyntaxEditorElement editor)
        {
            Editor = editor;
        }

        internal RadSyntaxEditorElement Editor { get; }

        public IEnumerable<TagSpan<ClassificationTag>> GetTags(TextSnapshot snapshot)
        {
            foreach (Match m in tokens.Matches(snapshot.GetText()))
            {
                ClassificationTag tag = m.Groups["comment"].Success ? comment
                    : m.Groups["string"].Success ? literal
                    : VisualBasicKeywords.Words.Contains(m.Value) ? keyword : null;
                if (tag != null)
                    yield return new TagSpan<ClassificationTag>(m.Index, m.Length, tag);
            }
        }
    }
}

namespace Telerik.WinForms.Controls.SyntaxEditor.Utilities
{
    internal static class VisualBasicKeywords
    {
        internal static readonly HashSet<string> Words = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AddressOf", "And", "As", "Attribute", "Boolean", "ByRef", "Byte", "ByVal", "Call", "Case", "Const", "Currency",
            "Date", "Declare", "Dim", "Do", "Double", "Each", "Else", "ElseIf", "End", "Enum", "Erase", "Error", "Event",
            "Exit", "Explicit", "False", "For", "Friend", "Function", "Get", "GoSub", "GoTo", "If", "Implements", "In",
            "Integer", "Is", "Let", "Like", "Long", "LongLong", "LongPtr", "Loop", "Me", "Mod", "New", "Next", "Not",
            "Nothing", "Object", "On", "Option", "Optional", "Or", "ParamArray", "Preserve", "Private", "Property",
            "PtrSafe", "Public", "RaiseEvent", "ReDim", "Resume", "Return", "Select", "Set", "Single", "Static", "Step",
            "Stop", "String", "Sub", "Then", "To", "True", "Type", "TypeOf", "Until", "Variant", "Wend", "While", "With",
            "WithEvents", "Xor",
        };
    }
}
