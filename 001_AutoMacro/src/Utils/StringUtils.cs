using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using MyCompany.Interop.VBAExtensibility;

namespace AutoMacro.Utils
{
    /// <summary>
    /// Text helpers for the VBA code the builders write. Generated lines end with vbCrLf ("\r\n"),
    /// the line break of a VBA code module, whatever the platform.
    /// </summary>
    public static class StringUtils
    {
        private const string strCrLf = "\r\n";

        /// <summary>
        /// Longest identifier VBA accepts.
        /// </summary>
        private const int nMaxNameLength = 255;

        /// <summary>
        /// Appends line, indented by nIndent spaces, and nNewLines line breaks (2 leaves one blank
        /// line after it, 0 leaves the text open for more on the same line).
        /// </summary>
        public static string AddCode(this string strCode, string strLine, int nIndent, int nNewLines = 1)
        {
            StringBuilder sb = new StringBuilder(strCode ?? "");
            sb.Append(Space(nIndent));
            sb.Append(strLine);
            for (int i = 0; i < nNewLines; i++)
            {
                sb.Append(strCrLf);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Wraps the text in double quotes as a VBA string literal. Quotes inside are left as they
        /// are: free text goes through VbaString.
        /// </summary>
        public static string PutQuote(string str)
        {
            return "\"" + str + "\"";
        }

        /// <summary>
        /// A VBA string literal of free text: inner quotes doubled.
        /// </summary>
        public static string VbaString(string str)
        {
            return PutQuote((str ?? "").Replace("\"", "\"\""));
        }

        /// <summary>
        /// Whether streamed text ends in the start of a "```vba" fence that the next chunk may
        /// complete.
        /// </summary>
        public static bool EndsInVbaFenceStart(string str)
        {
            return Array.Exists(new[] { "`", "``", "```", "```v", "```vb" }, str.EndsWith);
        }

        /// <summary>
        /// A VBA identifier: a letter first, then letters, digits or underscores, at most 255
        /// characters.
        /// </summary>
        public static bool IsValidName(this string strName)
        {
            if (string.IsNullOrEmpty(strName) || strName.Length > nMaxNameLength)
            {
                return false;
            }
            if (!char.IsLetter(strName[0]))
            {
                return false;
            }
            foreach (char c in strName)
            {
                if (!IsNameChar(c)) return false;
            }
            return true;
        }

        /// <summary>
        /// Drops every character an identifier cannot hold, then the digits and underscores that
        /// would start it, and cuts it to 255 characters. "1st my-name" becomes "stmyname". The
        /// result is either empty or a valid name.
        /// </summary>
        public static string RemoveInvalidChars(string strName)
        {
            if (strName == null) return "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in strName)
            {
                if (IsNameChar(c))
                {
                    // Nothing but a letter may come first.
                    if (sb.Length == 0 && !char.IsLetter(c)) continue;
                    sb.Append(c);
                }
            }
            string ret = sb.ToString();
            if (ret.Length > nMaxNameLength) ret = ret.Substring(0, nMaxNameLength);
            return ret;
        }

        private static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>
        /// True when the trimmed text reads as a number ("12", "-3.5", "1E3"), read with "." as
        /// the decimal point as in VBA code.
        /// </summary>
        public static bool IsNumeric(string str)
        {
            if (str == null) return false;
            str = str.Trim();
            if (str == "") return false;
            return double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
        }

        /// <summary>
        /// Keeps only the digits 0-9, so "-1a2" becomes "12".
        /// </summary>
        public static string GetNumbers_PosOnly(string str)
        {
            if (str == null) return "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                if (c >= '0' && c <= '9') sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// n spaces; none for n below 1.
        /// </summary>
        public static string Space(int n)
        {
            return n > 0 ? new string(' ', n) : "";
        }

        /// <summary>
        /// Splits at any line break (CRLF, CR or LF). An empty text gives one empty line.
        /// </summary>
        public static string[] GetLines(string str)
        {
            return (str ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        }

        public static string RemoveLineBreaks(string str)
        {
            return (str ?? "").Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Splits at commas and trims each item; empty items are dropped. "a, b,,c " gives
        /// a, b, c.
        /// </summary>
        public static string[] SplitByComma(string str)
        {
            List<string> lst = new List<string>();
            foreach (string item in (str ?? "").Split(','))
            {
                string s = item.Trim();
                if (s != "") lst.Add(s);
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Drops the blank lines (and the line break) at the end, so the text ends with its last
        /// non-blank line.
        /// </summary>
        public static string RemoveLastEmptyLines(string strCode)
        {
            List<string> lst = new List<string>(GetLines(strCode));
            while (lst.Count > 0 && lst[lst.Count - 1].Trim() == "")
            {
                lst.RemoveAt(lst.Count - 1);
            }
            return string.Join(strCrLf, lst);
        }

        /// <summary>
        /// Indents code as the body of a procedure: each non-blank line gets nLevel *
        /// nSpacesPerLevel more spaces, except the lines that open or close a procedure
        /// (Sub/Function/Property ... End Sub) and line labels ("endmacro:"), which VBA keeps at
        /// the left margin. Blank lines stay empty; lines are joined with vbCrLf.
        /// </summary>
        public static string IndentCode(string strCode, int nLevel, int nSpacesPerLevel)
        {
            string strIndent = Space(nLevel * nSpacesPerLevel);
            string[] lines = GetLines(strCode);
            for (int i = 0; i < lines.Length; i++)
            {
                string strLine = lines[i];
                if (strLine.Trim() == "") {
                    lines[i] = "";
                } else if (!rxProcEdge.IsMatch(strLine) && !rxLabel.IsMatch(strLine)) {
                    lines[i] = strIndent + strLine;
                }
            }
            return string.Join(strCrLf, lines);
        }

        private static readonly Regex rxProcEdge = new Regex(
            @"^\s*((Public|Private|Friend)\s+)?(Static\s+)?(Sub|Function|Property\s+(Get|Let|Set))\s|^\s*End\s+(Sub|Function|Property)\b",
            RegexOptions.IgnoreCase);
        private static readonly Regex rxLabel = new Regex(@"^[A-Za-z]\w*:\s*$");

        /// <summary>
        /// A1-style single cell, with or without $: "B7", "$B$7". Columns A to XFD, rows 1 to
        /// 1048576.
        /// </summary>
        public static bool IsCell(string str)
        {
            Match m = rxCell.Match((str ?? "").Trim());
            return m.Success && IsInSheet(m.Groups[1].Value, m.Groups[2].Value);
        }

        /// <summary>
        /// Two A1-style cells joined by a colon: "A1:B5", "$A$1:$B$5".
        /// </summary>
        public static bool IsRange(string str)
        {
            string[] parts = (str ?? "").Trim().Split(':');
            return parts.Length == 2 && IsCell(parts[0]) && IsCell(parts[1]);
        }

        private static readonly Regex rxCell = new Regex(@"^\$?([A-Za-z]{1,3})\$?([0-9]{1,7})$");

        private static bool IsInSheet(string strCol, string strRow)
        {
            int nCol = 0;
            foreach (char c in strCol.ToUpperInvariant())
            {
                nCol = nCol * 26 + (c - 'A' + 1);
            }
            long nRow = long.Parse(strRow);
            return nCol <= 16384 && nRow >= 1 && nRow <= 1048576;
        }

        /// <summary>
        /// Prefix of the private field that holds a property of this VBA type ("String" gives
        /// "str", so the field is strName). Types not listed are objects: "obj".
        /// </summary>
        public static string GetPrefixOfType(this string strType)
        {
            switch ((strType ?? "").Trim().ToLowerInvariant())
            {
                case "string": return "str";
                case "byte": return "byt";
                case "boolean": return "bln";
                case "integer": return "int";
                case "long": return "lng";
                case "single": return "sng";
                case "double": return "dbl";
                case "currency": return "cur";
                case "date": return "dt";
                case "decimal": return "dec";
                case "variant": return "var";
                case "range": return "rng";
                case "workbook": return "wb";
                case "worksheet": return "ws";
                case "sheets": return "shts";
                case "application": return "app";
                case "collection": return "col";
                default: return "obj";
            }
        }

        /// <summary>
        /// How a property of this VBA type is assigned: "Let" for value types, "Set" for the
        /// objects the class builder lists, and "NA" when it cannot be told (Variant, or a type
        /// not known here).
        /// </summary>
        public static string GetAssignType(this string strType)
        {
            switch ((strType ?? "").Trim().ToLowerInvariant())
            {
                case "string":
                case "byte":
                case "boolean":
                case "integer":
                case "long":
                case "longlong":
                case "longptr":
                case "single":
                case "double":
                case "currency":
                case "date":
                case "decimal":
                    return "Let";
                case "object":
                case "collection":
                case "property":
                case "application":
                case "range":
                case "workbook":
                case "worksheet":
                case "sheets":
                case "border":
                case "comment":
                case "font":
                case "name":
                case "page":
                case "areas":
                case "window":
                    return "Set";
                default:
                    return "NA";
            }
        }

        /// <summary>
        /// A procedure name not yet used in the active code module: invalid characters are removed
        /// ("Macro" when nothing is left), and a name already used gets the next free number,
        /// so "Macro1" becomes "Macro2" and "Report" becomes "Report1". VBA names are compared
        /// without regard to case.
        /// </summary>
        public static string GetNewMacroName(string strProposed, Connect connect)
        {
            string strName = RemoveInvalidChars(strProposed);
            if (strName == "") strName = "Macro";

            HashSet<string> used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (connect != null)
            {
                connect.GetActiveCodePane();
                CodeModule? codeMod = connect.codeMod;
                if (codeMod != null)
                {
                    int nCount = codeMod.CountOfLines;
                    for (int i = codeMod.CountOfDeclarationLines + 1; i <= nCount; i++)
                    {
                        string strProc = codeMod.get_ProcOfLine(i, out vbext_ProcKind kind);
                        if (!string.IsNullOrEmpty(strProc)) used.Add(strProc);
                    }
                }
            }
            if (!used.Contains(strName)) return strName;

            // A trailing number of up to 9 digits is counted on from; a longer one is kept as text.
            Match m = Regex.Match(strName, @"^(.*?)(\d{1,9})$");
            string strBase = m.Success ? m.Groups[1].Value : strName;
            long n = m.Success ? long.Parse(m.Groups[2].Value) + 1 : 1;
            while (used.Contains(strBase + n.ToString()))
            {
                n++;
            }
            return strBase + n.ToString();
        }
    }
}
