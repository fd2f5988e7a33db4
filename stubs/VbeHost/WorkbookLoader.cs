// Reads the host's workbooks from plain files: a folder of CSV files (one sheet each, in name order)
// or one CSV file, and named ranges from a names.txt of "Name=Sheet1!$A$1:$B$3" lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;

namespace VbeHost
{
    public static class WorkbookLoader
    {
        public static Excel.Workbook AddEmpty(Excel.Application app, string name)
        {
            var wb = new Excel.Workbook(app, name, name);
            wb.AddSheet("Sheet1");
            app.Workbooks.Add(wb);
            return wb;
        }

        public static Excel.Workbook Load(Excel.Application app, string path)
        {
            string strFull = Path.GetFullPath(path);
            Excel.Workbook wb;
            if (Directory.Exists(strFull))
            {
                var files = Directory.GetFiles(strFull, "*.csv").OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase).ToList();
                if (files.Count == 0) throw new FileNotFoundException("No .csv file in workbook folder " + strFull);
                wb = new Excel.Workbook(app, Path.GetFileName(strFull.TrimEnd(Path.DirectorySeparatorChar)), strFull);
                foreach (string f in files) FillSheet(wb.AddSheet(Path.GetFileNameWithoutExtension(f)), f);
            }
            else if (File.Exists(strFull))
            {
                wb = new Excel.Workbook(app, Path.GetFileName(strFull), strFull);
                FillSheet(wb.AddSheet(Path.GetFileNameWithoutExtension(strFull)), strFull);
            }
            else throw new FileNotFoundException("Workbook not found: " + strFull);
            app.Workbooks.Add(wb);
            return wb;
        }

        /// <summary>Adds the names of a names.txt file (blank lines and lines starting with # or ' are skipped).</summary>
        public static void LoadNames(Excel.Workbook wb, string path)
        {
            int nLine = 0;
            foreach (string strRaw in File.ReadAllLines(path))
            {
                nLine++;
                string s = strRaw.Trim();
                if (s == "" || s.StartsWith("#") || s.StartsWith("'")) continue;
                int n = s.IndexOf('=');
                if (n <= 0) throw new FormatException($"{path}:{nLine}: expected Name=Sheet1!$A$1:$B$3");
                try { wb.Names.Add(s.Substring(0, n).Trim(), s.Substring(n + 1).Trim()); }
                catch (ArgumentException ex) { throw new FormatException($"{path}:{nLine}: {ex.Message}"); }
            }
        }

        private static void FillSheet(Excel.Worksheet ws, string file)
        {
            int nRow = 0;
            foreach (var fields in ReadCsv(File.ReadAllText(file, Encoding.UTF8)))
            {
                nRow++;
                for (int c = 0; c < fields.Count; c++)
                    ws.SetCell(nRow, c + 1, ToValue(fields[c]));
            }
        }

        /// <summary>Text that reads as a number becomes a double, as Excel stores it.</summary>
        internal static object ToValue(string text)
        {
            // Only numbers in invariant-culture notation become doubles; Excel, opening a CSV
            // itself, also follows the user's locale and reads dates and percentages, which stay
            // text here.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) && !double.IsInfinity(d) && !double.IsNaN(d))
                return d;
            return text;
        }

        /// <summary>RFC 4180 records: comma-separated, fields in double quotes may hold commas, quotes ("") and line breaks.</summary>
        internal static IEnumerable<List<string>> ReadCsv(string text)
        {
            var record = new List<string>();
            var field = new StringBuilder();
            bool bQuoted = false, bAny = false;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (bQuoted)
                {
                    if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (ch == '"') bQuoted = false;
                    else field.Append(ch);
                    continue;
                }
                if (ch == '"') { bQuoted = true; bAny = true; }
                else if (ch == ',') { record.Add(field.ToString()); field.Clear(); bAny = true; }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    record.Add(field.ToString());
                    field.Clear();
                    yield return record;
                    record = new List<string>();
                    bAny = false;
                }
                else { field.Append(ch); bAny = true; }
            }
            if (bAny || field.Length > 0)
            {
                record.Add(field.ToString());
                yield return record;
            }
        }
    }
}
