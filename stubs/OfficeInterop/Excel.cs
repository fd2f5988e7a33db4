// Stands in for the Excel object model (Microsoft.Office.Interop.Excel) reduced to what the add-in
// reads: the application, workbooks, sheets, cells held per sheet, ranges over them, named ranges,
// the selection and Application.InputBox, plus the enums of Utils/XLUtils.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }
    public enum XlLineStyle { xlContinuous = 1, xlDash = -4115, xlDashDot = 4, xlDashDotDot = 5, xlDot = -4118, xlDouble = -4119, xlSlantDashDot = 13, xlLineStyleNone = -4142 }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlPattern { xlPatternSolid = 1, xlPatternNone = -4142 }

    public class Application
    {
        /// <summary>Host side: asks the user for InputBox text (pickRange: a range address picked on the grid); null = Cancel.</summary>
        internal Func<string, string, string, bool, string> InputBoxHandler;
        /// <summary>Raised when the active workbook, sheet or selection changes (the host moves its grid).</summary>
        internal event EventHandler ViewChanged;
        /// <summary>Raised when cells of a sheet change (the host redraws it).</summary>
        internal event Action<Worksheet> CellsChanged;

        internal Application() { Workbooks = new Workbooks(); }

        public string Name => "Microsoft Excel";
        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook { get; internal set; }
        public dynamic ActiveSheet => ActiveWorkbook?.ActiveSheet;
        public dynamic Selection => ((Worksheet)ActiveWorkbook?.ActiveSheet)?.SelectedRange;

        public dynamic InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null,
            object HelpFile = null, object HelpContextID = null, object Type = null)
        {
            int nType = Type != null && !(Type is Missing) ? Convert.ToInt32(Type) : 2;
            string strTitle = Title != null && !(Title is Missing) ? Convert.ToString(Title) : "Input";
            string strDefault = Default != null && !(Default is Missing) ? Convert.ToString(Default) : "";
            bool bRange = (nType & 8) != 0;
            while (true)
            {
                string strText = InputBoxHandler?.Invoke(Prompt, strTitle, strDefault, bRange);
                if (strText == null) return false;
                if (bRange)
                {
                    var rng = ((Worksheet)ActiveSheet)?.Resolve(strText, null);
                    if (rng != null) return rng;
                }
                else if ((nType & 1) != 0)
                {
                    // With a Type that sums text and a number (3) or text and a boolean (6), Excel
                    // takes any text, but here the number or boolean test runs first and text that
                    // fails it is asked for again instead of being returned.
                    if (double.TryParse(strText, NumberStyles.Float, CultureInfo.CurrentCulture, out double d)) return d;
                }
                else if ((nType & 4) != 0)
                {
                    if (bool.TryParse(strText, out bool b)) return b;
                }
                else return strText;
                strDefault = strText; // not valid for this Type: ask again, as Excel does
            }
        }

        internal void OnViewChanged() => ViewChanged?.Invoke(this, EventArgs.Empty);
        internal void OnCellsChanged(Worksheet ws) => CellsChanged?.Invoke(ws);
    }

    public interface _Workbook
    {
        string Name { get; }
        string FullName { get; }
        Sheets Worksheets { get; }
        Sheets Sheets { get; }
        dynamic ActiveSheet { get; }
        Names Names { get; }
        Application Application { get; }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app, string name, string fullName)
        {
            Application = app;
            Name = name;
            FullName = fullName;
            Worksheets = new Sheets();
            Names = new Names(this);
        }

        public string Name { get; }
        public string FullName { get; }
        public Sheets Worksheets { get; }
        public Sheets Sheets => Worksheets;
        public dynamic ActiveSheet { get; internal set; }
        public Names Names { get; }
        public Application Application { get; }

        internal Worksheet AddSheet(string name)
        {
            var ws = new Worksheet(this, name);
            Worksheets.Add(ws);
            if (ActiveSheet == null) ActiveSheet = ws;
            return ws;
        }
    }

    public class Workbooks : IEnumerable
    {
        private readonly List<Workbook> _list = new List<Workbook>();
        public int Count => _list.Count;
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Workbook this[object index] => Item(index);

        public Workbook Item(object index)
        {
            // A name or index that matches no workbook throws ArgumentException here, whereas
            // Excel's interop raises a COMException.
            if (index is string s)
                return _list.FirstOrDefault(w => string.Equals(w.Name, s, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("No workbook named " + s);
            int i = Convert.ToInt32(index);
            if (i < 1 || i > _list.Count) throw new ArgumentException("No workbook at index " + i);
            return _list[i - 1];
        }

        internal void Add(Workbook wb) => _list.Add(wb);
        public IEnumerator GetEnumerator() => _list.ToArray().GetEnumerator();
    }

    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> _list = new List<Worksheet>();

        internal Sheets() { Item = new SheetsItem(this); }

        public int Count => _list.Count;
        public SheetsItem Item { get; }
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public dynamic this[object index] => Find(index);

        internal Worksheet Find(object index)
        {
            // As in Workbooks.Item, a missing sheet throws ArgumentException here rather than the
            // COMException that Excel's interop raises.
            if (index is string s)
                return _list.FirstOrDefault(w => string.Equals(w.Name, s, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("No sheet named " + s);
            int i = Convert.ToInt32(index);
            if (i < 1 || i > _list.Count) throw new ArgumentException("No sheet at index " + i);
            return _list[i - 1];
        }

        internal int IndexOf(Worksheet ws) => _list.IndexOf(ws) + 1;
        internal void Add(Worksheet ws) => _list.Add(ws);
        public IEnumerator GetEnumerator() => _list.ToArray().GetEnumerator();
    }

    /// <summary>The COM indexed property Sheets.Item[index] (1-based or sheet name).</summary>
    public class SheetsItem
    {
        private readonly Sheets _sheets;
        internal SheetsItem(Sheets sheets) { _sheets = sheets; }
        public object this[object index] => _sheets.Find(index);
    }

    public class Worksheet
    {
        internal const int MaxRow = 1048576, MaxCol = 16384;
        private readonly Dictionary<(int, int), object> _cells = new Dictionary<(int, int), object>();

        internal Worksheet(Workbook parent, string name)
        {
            Parent = parent;
            Name = name;
            Range = new RangeIndexer(this);
            SelectedRange = new Range(this, 1, 1, 1, 1);
        }

        public string Name { get; }
        public Workbook Parent { get; }
        public int Index => Parent.Worksheets.IndexOf(this);
        public RangeIndexer Range { get; }
        public Range Cells => new Range(this, 1, 1, MaxRow, MaxCol);
        public Range Rows => new Range(this, 1, 1, MaxRow, MaxCol, RangeMode.Rows);
        public Range Columns => new Range(this, 1, 1, MaxRow, MaxCol, RangeMode.Columns);
        /// <summary>This sheet's selected cells (Application.Selection while the sheet is active).</summary>
        internal Range SelectedRange { get; set; }

        public Range UsedRange
        {
            get
            {
                // Only cells that hold a value are stored, so a cell with formatting alone never
                // widens UsedRange here, though in Excel it can.
                var keys = _cells.Keys.ToList();
                if (keys.Count == 0) return new Range(this, 1, 1, 1, 1);
                return new Range(this, keys.Min(k => k.Item1), keys.Min(k => k.Item2), keys.Max(k => k.Item1), keys.Max(k => k.Item2));
            }
        }

        public void Activate()
        {
            Parent.ActiveSheet = this;
            Parent.Application.ActiveWorkbook = Parent;
            Parent.Application.OnViewChanged();
        }

        public void Select() => Activate();

        private readonly Buttons _buttons = new Buttons();
        /// <summary>The sheet's form buttons, or the one at the 1-based index.</summary>
        public object Buttons(object Index = null) => Index == null || Index == Type.Missing ? (object)_buttons : _buttons[Convert.ToInt32(Index)];

        internal object GetCell(int row, int col) => _cells.TryGetValue((row, col), out object v) ? v : null;

        internal void SetCell(int row, int col, object value)
        {
            if (value is Missing || value is DBNull || value is string s && s.Length == 0) value = null;
            else if (value is int || value is long || value is short || value is byte || value is float || value is decimal) value = Convert.ToDouble(value);
            if (value == null) _cells.Remove((row, col));
            else _cells[(row, col)] = value;
        }

        internal void OnCellsChanged() => Parent.Application.OnCellsChanged(this);

        /// <summary>
        /// A reference as Range["…"] takes it: a defined name, "A1", "$A$1:$B$3", "A:B", "1:3", optionally
        /// "Sheet!" or "'My Sheet'!" in front. Returns null when the text is no reference.
        /// </summary>
        internal Range Resolve(string text, Range fallback)
        {
            text = (text ?? "").Trim().TrimStart('=');
            var name = Parent.Names.Find(text);
            if (name != null) return name.RefersToRange;
            // Only one cell or one rectangular area in A1 style matches, so a union such as
            // "A1,C3" or an R1C1 reference gives the fallback here, while Excel's Range accepts a
            // union.
            var m = Regex.Match(text, @"^(?:(?:'((?:[^']|'')+)'|([^!']+))!)?(\$?[A-Z]{1,3}\$?\d+|\$?[A-Z]{1,3}|\$?\d+)(?::(\$?[A-Z]{1,3}\$?\d+|\$?[A-Z]{1,3}|\$?\d+))?$",
                RegexOptions.IgnoreCase);
            if (!m.Success) return fallback;
            var ws = this;
            string strSheet = m.Groups[1].Success ? m.Groups[1].Value.Replace("''", "'") : m.Groups[2].Success ? m.Groups[2].Value : null;
            if (strSheet != null)
            {
                ws = Parent.Worksheets.Cast<Worksheet>().FirstOrDefault(w => string.Equals(w.Name, strSheet, StringComparison.OrdinalIgnoreCase));
                if (ws == null) return fallback;
            }
            var a = ParseRef(m.Groups[3].Value);
            var b = m.Groups[4].Success ? ParseRef(m.Groups[4].Value) : a;
            if (a == null || b == null || !m.Groups[4].Success && (a.Value.r1 != a.Value.r2 || a.Value.c1 != a.Value.c2)) return fallback;
            return new Range(ws, Math.Min(a.Value.r1, b.Value.r1), Math.Min(a.Value.c1, b.Value.c1), Math.Max(a.Value.r2, b.Value.r2), Math.Max(a.Value.c2, b.Value.c2));
        }

        private static (int r1, int c1, int r2, int c2)? ParseRef(string s)
        {
            var m = Regex.Match(s.Replace("$", ""), @"^([A-Z]*)(\d*)$", RegexOptions.IgnoreCase);
            int c = 0, r = 0;
            foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) c = c * 26 + ch - 'A' + 1;
            if (m.Groups[2].Value != "" && !int.TryParse(m.Groups[2].Value, out r)) return null;
            if (c > MaxCol || r > MaxRow || m.Groups[2].Value != "" && r < 1) return null;
            if (c == 0) return (r, 1, r, MaxCol);   // whole row
            if (r == 0) return (1, c, MaxRow, c);   // whole column
            return (r, c, r, c);
        }

        internal static string ColumnLetters(int c)
        {
            string s = "";
            for (; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s;
            return s;
        }
    }

    /// <summary>The COM indexed property Worksheet.Range[Cell1, Cell2].</summary>
    /// <summary>The form buttons on a sheet; a button runs the macro named by OnAction.</summary>
    public class Buttons : IEnumerable
    {
        private readonly List<Button> _list = new List<Button>();
        public int Count => _list.Count;
        public Button this[int index] => _list[index - 1];
        public Button Add(double Left, double Top, double Width, double Height)
        {
            var b = new Button { Left = Left, Top = Top, Width = Width, Height = Height };
            _list.Add(b);
            return b;
        }
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    public class Button
    {
        public double Left, Top, Width, Height;
        public string Caption { get; set; } = "";
        public string OnAction { get; set; } = "";
    }

    public class RangeIndexer
    {
        private readonly Worksheet _ws;
        internal RangeIndexer(Worksheet ws) { _ws = ws; }

        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                Range a = ToRange(Cell1), b = Cell2 == null || Cell2 is Missing ? a : ToRange(Cell2);
                return new Range(a.Worksheet, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column), Math.Max(a.LastRow, b.LastRow), Math.Max(a.LastColumn, b.LastColumn));
            }
        }

        private Range ToRange(object cell) => cell as Range
            ?? _ws.Resolve(Convert.ToString(cell), null)
            ?? throw new ArgumentException("Method 'Range' of object '_Worksheet' failed: " + cell);
    }

    internal enum RangeMode { Cells, Rows, Columns }

    public class Range : IEnumerable
    {
        private readonly int _r1, _c1, _r2, _c2;
        private readonly RangeMode _mode;

        internal Range(Worksheet ws, int r1, int c1, int r2, int c2, RangeMode mode = RangeMode.Cells)
        {
            Worksheet = ws;
            _r1 = r1; _c1 = c1; _r2 = r2; _c2 = c2;
            _mode = mode;
        }

        public Worksheet Worksheet { get; }
        public object Parent => Worksheet;
        public int Row => _r1;
        public int Column => _c1;
        internal int LastRow => _r2;
        internal int LastColumn => _c2;
        private int RowCount => _r2 - _r1 + 1;
        private int ColCount => _c2 - _c1 + 1;

        /// <summary>
        /// Whole-sheet cell counts are capped at int.MaxValue here; in Excel, Count overflows and
        /// raises an error for a range that large.
        /// </summary>
        public int Count => _mode == RangeMode.Rows ? RowCount : _mode == RangeMode.Columns ? ColCount
            : (int)Math.Min((long)RowCount * ColCount, int.MaxValue);

        public Range Rows => new Range(Worksheet, _r1, _c1, _r2, _c2, RangeMode.Rows);
        public Range Columns => new Range(Worksheet, _r1, _c1, _r2, _c2, RangeMode.Columns);
        public Range Cells => new Range(Worksheet, _r1, _c1, _r2, _c2);

        /// <summary>Item(i): the i-th row of Rows, column of Columns, or cell (row by row) of a cell range.</summary>
        public Range this[int index]
        {
            get
            {
                if (index < 1) throw new ArgumentException("Index must be 1 or more.");
                if (_mode == RangeMode.Rows) return new Range(Worksheet, _r1 + index - 1, _c1, _r1 + index - 1, _c2);
                if (_mode == RangeMode.Columns) return new Range(Worksheet, _r1, _c1 + index - 1, _r2, _c1 + index - 1);
                return this[(index - 1) / ColCount + 1, (index - 1) % ColCount + 1];
            }
        }

        /// <summary>Item(row, column), relative to the range's top-left cell.</summary>
        public Range this[int RowIndex, int ColumnIndex]
        {
            get
            {
                int r = _r1 + RowIndex - 1, c = _c1 + ColumnIndex - 1;
                if (r < 1 || c < 1 || r > Worksheet.MaxRow || c > Worksheet.MaxCol) throw new ArgumentException("Cell outside the sheet.");
                return new Range(Worksheet, r, c, r, c);
            }
        }

        public object Value
        {
            get
            {
                if (_r1 == _r2 && _c1 == _c2) return Worksheet.GetCell(_r1, _c1);
                var arr = (object[,])Array.CreateInstance(typeof(object), new[] { RowCount, ColCount }, new[] { 1, 1 });
                for (int r = 1; r <= RowCount; r++)
                    for (int c = 1; c <= ColCount; c++)
                        arr[r, c] = Worksheet.GetCell(_r1 + r - 1, _c1 + c - 1);
                return arr;
            }
            set
            {
                if (value is Array a && a.Rank == 2)
                {
                    // A 2-D array smaller than the range leaves the remaining cells unchanged
                    // here, while Excel fills them with #N/A; a larger array is cut to the range
                    // in both.
                    for (int r = 0; r < Math.Min(RowCount, a.GetLength(0)); r++)
                        for (int c = 0; c < Math.Min(ColCount, a.GetLength(1)); c++)
                            Worksheet.SetCell(_r1 + r, _c1 + c, a.GetValue(a.GetLowerBound(0) + r, a.GetLowerBound(1) + c));
                }
                else
                {
                    // A one-dimensional array is not spread here; the array object itself is
                    // stored in every cell, whereas Excel writes its items along the row.
                    for (int r = _r1; r <= _r2; r++)
                        for (int c = _c1; c <= _c2; c++)
                            Worksheet.SetCell(r, c, value);
                }
                Worksheet.OnCellsChanged();
            }
        }

        public object Value2 { get => Value; set => Value = value; }

        /// <summary>The displayed text; for several cells, their common text or null.</summary>
        public string Text
        {
            get
            {
                var texts = this.Cast<Range>().Select(r => Display(Worksheet.GetCell(r.Row, r.Column))).Distinct().Take(2).ToList();
                return texts.Count == 1 ? texts[0] : null;
            }
        }

        /// <summary>
        /// Number formats and column widths are ignored, so 0.5 always shows as "0.5" in
        /// current-culture G15 form; Excel shows the cell's number format and "####" in a column
        /// too narrow for the number.
        /// </summary>
        internal static string Display(object v)
        {
            switch (v)
            {
                case null: return "";
                case double d: return d.ToString("G15", CultureInfo.CurrentCulture);
                case bool b: return b ? "TRUE" : "FALSE";
                case DateTime dt: return dt.ToString("d", CultureInfo.CurrentCulture);
                default: return Convert.ToString(v, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>"$A$1:$B$3" (whole rows "$1:$3", whole columns "$A:$B"); External adds "[Book]Sheet!". ReferenceStyle and RelativeTo are not supported (A1 only).</summary>
        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, object ReferenceStyle = null, object External = null, object RelativeTo = null)
        {
            bool bRowAbs = RowAbsolute == null || RowAbsolute is Missing || Convert.ToBoolean(RowAbsolute);
            bool bColAbs = ColumnAbsolute == null || ColumnAbsolute is Missing || Convert.ToBoolean(ColumnAbsolute);
            string R(int r) => (bRowAbs ? "$" : "") + r;
            string C(int c) => (bColAbs ? "$" : "") + Worksheet.ColumnLetters(c);
            string s;
            if (_c1 == 1 && _c2 == Worksheet.MaxCol) s = R(_r1) + ":" + R(_r2);
            else if (_r1 == 1 && _r2 == Worksheet.MaxRow) s = C(_c1) + ":" + C(_c2);
            else s = C(_c1) + R(_r1) + (_r1 == _r2 && _c1 == _c2 ? "" : ":" + C(_c2) + R(_r2));
            if (External != null && !(External is Missing) && Convert.ToBoolean(External))
            {
                string strPrefix = "[" + Worksheet.Parent.Name + "]" + Worksheet.Name;
                s = (Regex.IsMatch(strPrefix, @"^[\w\[\].]+$") ? strPrefix : "'" + strPrefix.Replace("'", "''") + "'") + "!" + s;
            }
            return s;
        }

        public string get_AddressLocal(object RowAbsolute = null, object ColumnAbsolute = null, object ReferenceStyle = null, object External = null, object RelativeTo = null)
            => get_Address(RowAbsolute, ColumnAbsolute, ReferenceStyle, External, RelativeTo);

        public void Select()
        {
            // Selecting a range on a sheet that is not active first activates that sheet here,
            // whereas Excel fails with a run-time error in that case.
            if ((object)Worksheet.Parent.ActiveSheet != Worksheet) Worksheet.Activate();
            Worksheet.SelectedRange = Cells;
            Worksheet.Parent.Application.OnViewChanged();
        }

        public IEnumerator GetEnumerator()
        {
            int n = Count;
            for (int i = 1; i <= n; i++) yield return this[i];
        }
    }

    public class Names : IEnumerable
    {
        private readonly List<Name> _list = new List<Name>();
        private readonly Workbook _wb;

        internal Names(Workbook wb) { _wb = wb; }

        public int Count => _list.Count;

        public Name Item(object index)
        {
            if (index is string s) return Find(s) ?? throw new ArgumentException("No name " + s);
            int i = Convert.ToInt32(index);
            if (i < 1 || i > _list.Count) throw new ArgumentException("No name at index " + i);
            return _list[i - 1];
        }

        internal Name Find(string name) => _list.FirstOrDefault(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>Defines a name; refersTo is "=Sheet1!$A$1:$B$3" (the "=" may be left out).</summary>
        internal Name Add(string name, string refersTo)
        {
            if (!Regex.IsMatch(name ?? "", @"^[A-Za-z_\\][\w.]*$")) throw new ArgumentException("Invalid name: " + name);
            var ws = (Worksheet)_wb.ActiveSheet;
            var rng = ws?.Resolve(refersTo, null) ?? throw new ArgumentException("Invalid reference: " + refersTo);
            string strSheet = rng.Worksheet.Name;
            if (!Regex.IsMatch(strSheet, @"^\w+$")) strSheet = "'" + strSheet.Replace("'", "''") + "'";
            var n = new DefinedName(name, "=" + strSheet + "!" + rng.get_Address(), rng);
            _list.Add(n);
            return n;
        }

        public IEnumerator GetEnumerator() => _list.ToArray().GetEnumerator();
    }

    /// <summary>A defined name (an interface, as in the Excel PIA, so that it can have a member called Name).</summary>
    public interface Name
    {
        string Name { get; }
        string RefersTo { get; }
        Range RefersToRange { get; }
    }

    internal class DefinedName : Name
    {
        internal DefinedName(string name, string refersTo, Range range)
        {
            Name = name;
            RefersTo = refersTo;
            RefersToRange = range;
        }

        public string Name { get; }
        public string RefersTo { get; }
        public Range RefersToRange { get; }
    }
}
