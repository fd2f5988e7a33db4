// Stands in for the VBIDE code module and code pane: a module's text held as lines, edited through
// the VBIDE calls, with its procedures parsed from the text the way the VBE reports them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace MyCompany.Interop.VBAExtensibility
{
    public class CodeModule
    {
        private static readonly Regex s_rxHeader = new Regex(
            @"^\s*(?:(?:Public|Private|Friend)\s+)?(?:Static\s+)?(Sub|Function|Property\s+(Get|Let|Set))\s+([A-Za-z_]\w*)",
            RegexOptions.IgnoreCase);
        private static readonly Regex s_rxEnd = new Regex(@"^\s*End\s+(Sub|Function|Property)\b", RegexOptions.IgnoreCase);

        private readonly List<string> _lines = new List<string>();
        private List<Proc> _procs;
        private int _nDeclLines;

        private class Proc
        {
            public string Name;
            public vbext_ProcKind Kind;
            public int Start, Body, End, Last; // 1-based; Last = last line counted to the procedure
        }

        public event EventHandler Changed;

        internal CodeModule(VBComponent parent)
        {
            Parent = parent;
            CodePane = new CodePane(this);
        }

        public VBComponent Parent { get; }
        public string Name => Parent.Name;
        public CodePane CodePane { get; }
        public int CountOfLines => _lines.Count;
        public int CountOfDeclarationLines { get { Parse(); return _nDeclLines; } }

        /// <summary>The whole text, lines joined by CRLF (host side: the editor reads and writes it).</summary>
        internal string Text
        {
            get => string.Join("\r\n", _lines);
            set
            {
                _lines.Clear();
                if (!string.IsNullOrEmpty(value)) _lines.AddRange(SplitLines(value));
                OnChanged();
            }
        }

        public string Lines(int StartLine, int Count)
        {
            if (StartLine < 1 || Count < 0) throw new ArgumentException("Invalid line range.");
            if (StartLine > _lines.Count) return "";
            return string.Join("\r\n", _lines.Skip(StartLine - 1).Take(Count));
        }

        public string get_Lines(int StartLine, int Count) => Lines(StartLine, Count);

        public void InsertLines(int Line, string Code)
        {
            if (Line < 1) throw new ArgumentException("Invalid line number: " + Line);
            _lines.InsertRange(Math.Min(Line - 1, _lines.Count), SplitLines(Code));
            OnChanged();
        }

        public void DeleteLines(int StartLine, int Count = 1)
        {
            if (StartLine < 1 || Count < 0 || StartLine + Count - 1 > _lines.Count)
                throw new ArgumentException("Invalid line range.");
            _lines.RemoveRange(StartLine - 1, Count);
            OnChanged();
        }

        public void ReplaceLine(int Line, string Code)
        {
            if (Line < 1 || Line > _lines.Count) throw new ArgumentException("Invalid line number: " + Line);
            _lines.RemoveAt(Line - 1);
            _lines.InsertRange(Line - 1, SplitLines(Code));
            OnChanged();
        }

        /// <summary>Inserts the text before the first procedure, or at the end when there is none.</summary>
        public void AddFromString(string s)
        {
            Parse();
            _lines.InsertRange(_procs.Count > 0 ? _procs[0].Start - 1 : _lines.Count, SplitLines(s));
            OnChanged();
        }

        public string ProcOfLine(int Line, out vbext_ProcKind ProcKind)
        {
            Parse();
            var p = _procs.FirstOrDefault(x => Line >= x.Start && Line <= x.Last);
            ProcKind = p?.Kind ?? vbext_ProcKind.vbext_pk_Proc;
            return p?.Name ?? "";
        }

        public string get_ProcOfLine(int Line, out vbext_ProcKind ProcKind) => ProcOfLine(Line, out ProcKind);
        public int ProcStartLine(string ProcName, vbext_ProcKind ProcKind) => Find(ProcName, ProcKind).Start;
        public int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind) => ProcStartLine(ProcName, ProcKind);
        public int ProcBodyLine(string ProcName, vbext_ProcKind ProcKind) => Find(ProcName, ProcKind).Body;
        public int get_ProcBodyLine(string ProcName, vbext_ProcKind ProcKind) => ProcBodyLine(ProcName, ProcKind);
        public int ProcCountLines(string ProcName, vbext_ProcKind ProcKind) { var p = Find(ProcName, ProcKind); return p.Last - p.Start + 1; }
        public int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind) => ProcCountLines(ProcName, ProcKind);

        private Proc Find(string name, vbext_ProcKind kind)
        {
            Parse();
            return _procs.FirstOrDefault(p => p.Kind == kind && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("Sub or Function not defined: " + name);
        }

        private static IEnumerable<string> SplitLines(string s) => (s ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');

        private void OnChanged()
        {
            _procs = null;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Finds the procedures: a header line (after joining " _" continuations) up to its End line.
        /// As in the VBE, a procedure starts right after the previous one (or after the last declaration),
        /// so the blank and comment lines above it are its own, and lines after the last End belong to the last one.
        /// </summary>
        private void Parse()
        {
            if (_procs != null) return;
            var procs = new List<Proc>();
            Proc open = null;
            int nDecl = 0;
            for (int i = 0; i < _lines.Count; i++)
            {
                int nFirst = i;
                string strLogical = _lines[i];
                while (strLogical.TrimEnd().EndsWith(" _") && i + 1 < _lines.Count)
                    strLogical = strLogical.TrimEnd().TrimEnd('_') + " " + _lines[++i];
                string t = strLogical.Trim();
                if (t == "" || t.StartsWith("'") || Regex.IsMatch(t, @"^Rem(\s|$)", RegexOptions.IgnoreCase)) continue;
                var m = s_rxHeader.Match(strLogical);
                if (m.Success)
                {
                    if (open != null) open.End = nFirst; // unterminated: ends before this header
                    string strKind = m.Groups[2].Value.ToLowerInvariant();
                    open = new Proc
                    {
                        Name = m.Groups[3].Value,
                        Kind = strKind == "get" ? vbext_ProcKind.vbext_pk_Get : strKind == "let" ? vbext_ProcKind.vbext_pk_Let
                            : strKind == "set" ? vbext_ProcKind.vbext_pk_Set : vbext_ProcKind.vbext_pk_Proc,
                        Body = nFirst + 1,
                    };
                    procs.Add(open);
                }
                else if (open != null && s_rxEnd.IsMatch(strLogical))
                {
                    open.End = i + 1;
                    open = null;
                }
                else if (procs.Count == 0) nDecl = i + 1;
            }
            if (open != null) open.End = _lines.Count;
            for (int k = 0; k < procs.Count; k++)
            {
                procs[k].Start = k == 0 ? nDecl + 1 : procs[k - 1].End + 1;
                procs[k].Last = k + 1 < procs.Count ? procs[k].End : _lines.Count;
            }
            _nDeclLines = nDecl;
            _procs = procs;
        }
    }

    public class CodePane
    {
        private int _nStartLine = 1, _nStartCol = 1, _nEndLine = 1, _nEndCol = 1, _nTopLine = 1;

        /// <summary>Raised when the add-in moves the selection or the top line (the host moves its editor).</summary>
        internal event EventHandler SelectionChanged;

        internal CodePane(CodeModule module)
        {
            CodeModule = module;
            Window = new Window(null) { CaptionSource = () => module.Parent.Collection.Parent.Name + " - " + module.Name + " (Code)" };
        }

        public CodeModule CodeModule { get; }
        public Window Window { get; }
        /// <summary>
        /// This stays at 30 unless the host sets it. In the VBE it follows the height of the code
        /// window, so SetSelection here scrolls only by this fixed count when it decides whether
        /// the new start line is already visible.
        /// </summary>
        public int CountOfVisibleLines { get; internal set; } = 30;

        public int TopLine
        {
            get => _nTopLine;
            set
            {
                _nTopLine = Math.Max(1, Math.Min(value, Math.Max(1, CodeModule.CountOfLines)));
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void GetSelection(out int StartLine, out int StartColumn, out int EndLine, out int EndColumn)
        {
            int nMax = Math.Max(1, CodeModule.CountOfLines);
            StartLine = Math.Min(_nStartLine, nMax);
            EndLine = Math.Min(_nEndLine, nMax);
            StartColumn = _nStartCol;
            EndColumn = _nEndCol;
        }

        public void SetSelection(int StartLine, int StartColumn, int EndLine, int EndColumn)
        {
            if (StartLine < 1 || StartColumn < 1 || EndLine < StartLine || EndColumn < 1 || (EndLine == StartLine && EndColumn < StartColumn))
                throw new ArgumentException("Invalid selection.");
            SetSelectionFromHost(StartLine, StartColumn, EndLine, EndColumn);
            if (_nStartLine < _nTopLine || _nStartLine >= _nTopLine + CountOfVisibleLines) _nTopLine = _nStartLine;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The host's editor reports its caret or selection (no event back).</summary>
        internal void SetSelectionFromHost(int startLine, int startCol, int endLine, int endCol)
        {
            int nMax = Math.Max(1, CodeModule.CountOfLines);
            _nStartLine = Math.Min(startLine, nMax);
            _nEndLine = Math.Min(endLine, nMax);
            _nStartCol = startCol;
            _nEndCol = endCol;
        }

        internal void SetTopLineFromHost(int line) => _nTopLine = Math.Max(1, line);

        public void Show()
        {
            Window.Visible = true;
            CodeModule.Parent.VBE.ActiveCodePane = this;
        }
    }
}
