/*
 * Formats a numeric string using either a named format or a custom pattern, in the manner of the
 * Visual Basic Format function. The constructor only stores the number and format text, and
 * FormatNumber does all the work. FormatNumber parses the number as a double, then chooses a path:
 * named numeric formats go to Strings.Format, date names and date-like patterns treat the value as
 * an OLE Automation date, and patterns with a currency symbol put negatives in parentheses.
 * FormatNumber also rewrites the stored format when it replaces AM/PM with tt.
 */
using Microsoft.VisualBasic;
using System;
using System.Text.RegularExpressions;

namespace NumberFormatter
{
    public class NumberFormatter
    {
        private string _number;
        private string _format;
        public NumberFormatter(string number, string format)
        {
            _number = number;
            _format = format;
        }


        public string FormatNumber()
        {
            // Parsing follows the current culture, and the parsed double drives every branch
            // except the named formats.
            if (double.TryParse(_number, out double result))
            {
                switch (_format)
                {
                    case "General Number":
                    case "Currency":
                    case "Fixed":
                    case "Standard":
                    case "Percent":
                    case "Scientific":
                    case "Yes/No":
                    case "True/False":
                    case "On/Off":
                        // The original string, not the parsed double, is handed to Strings.Format.
                        return Strings.Format(_number, _format);
                    case "Short Date":
                        // The value counts days from 30 December 1899, so 1.5 gives noon on 31
                        // December 1899; values outside the OLE date range throw.
                        return DateTime.FromOADate(result).ToString("d");
                    case "Long Date":
                        return DateTime.FromOADate(result).ToString("D");
                    default:

                        if (_format.Contains("$") || _format.Contains("€") || _format.Contains("£"))
                        {
                            // Formatting the absolute value keeps a minus sign out of the
                            // parentheses, so -12.5 with "$#,##0.00" becomes "($12.50)".
                            if (result < 0)
                                return string.Format("({0:" + _format + "})", Math.Abs(result));
                            else
                                return string.Format("{0:" + _format + "}", result);
                        }
                        else
                        {
                            // This runs before the date test so that the .NET pattern gets tt as
                            // its AM/PM designator.
                            _format = _format.Replace("AM/PM", "tt");

                            // Any one of d, m, y, h, s or t outside a quoted literal routes to
                            // date formatting, so 0.00 "kg" or #,##0 "units" stays numeric.
                            if ((_format.Contains("d") || _format.Contains("m") ||
                                _format.Contains("y") || _format.Contains("h") ||
                                _format.Contains("s") || _format.Contains("t") ||
                                _format.Contains("AM/PM") || _format.Contains("yy") ||
                                _format.Contains("mm") || _format.Contains("dd") ||
                                _format.Contains("hh") || _format.Contains("ss") ||
                                _format.Contains("tt") || _format.Contains("AM") ||
                                _format.Contains("PM") || _format.Contains("m/d") ||
                                _format.Contains("d/m") || _format.Contains("m/y") ||
                                _format.Contains("d/y") || _format.Contains("m-d") ||
                                _format.Contains("d-m") || _format.Contains("m-y") ||
                                _format.Contains("y-m") || _format.Contains("h:m") ||
                                _format.Contains("m:s"))
                                && Regex.IsMatch(Regex.Replace(_format, "\"[^\"]*\"", ""), "[dmyhst]|AM|PM"))
                            {
                                // VBA's m is the month (.NET's M), but the minute where it follows h
                                // or comes before s, as in hh:mm and mm:ss.
                                string strFormat = Regex.Replace(_format, "m+", m =>
                                    Regex.IsMatch(_format.Substring(0, m.Index), "h[^a-zA-Z]*$", RegexOptions.IgnoreCase) ||
                                    Regex.IsMatch(_format.Substring(m.Index + m.Length), "^[^a-zA-Z]*s") ? m.Value : m.Value.ToUpper());
                                // Tracing "mm/dd/yyyy": the first m has no h before it and a d
                                // follows it, so it becomes "MM/dd/yyyy", while "hh:mm" keeps its
                                // mm as minutes.
                                return DateTime.FromOADate(result).ToString(strFormat);
                            }
                            else
                            {
                                // A plain custom numeric pattern, so "0.00" turns 3.14159 into
                                // "3.14".
                                return string.Format("{0:" + _format + "}", result);
                            }
                        }
                }
            }
            else
            {
                // A number that fails to parse yields this message as the result, with no
                // exception thrown.
                return "Invalid number format";
            }
        }
    }
}
