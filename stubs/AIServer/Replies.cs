// Stand-in for the OpenAI chat model behind AutoMacro's AI views: a rule-based reply computed from
// the request's messages (no canned answers), cut into stream chunks shaped as each view's parser
// reads them. The system prompt (first message) tells the views apart:
//  - chat and generate ("Users will ask you questions about VBA / Excel"; the two send the same
//    prompt): prose, then ```vba code ```, then a closing line. The fences come as chunks of their
//    own ("```", "vba", "\n") so GenerateCodeView sees a chunk that ends with a backtick; the closing
//    line travels in the closing fence's chunk (ChatView shows only what arrives with that fence) and
//    ends in an inline `Name`, so GenerateCodeView, which waits for the chunk after a trailing
//    backtick, gets it too; a last chunk "." ends the sentence for both.
//  - generate inside a procedure ("This code will be inserted into a procedure"): the same, without
//    Sub ... End Sub.
//  - explain ("explain VBA Code"): prose only.
//  - comment ("Your job is to add comments", commentFrequency/detailLevel): the same code, its quotes
//    unescaped, with comment lines added above procedures, blocks and (more often) statements.
//  - fix ("Your job is to improve VBA code"): bare code only, one line per chunk.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace AIServer
{
    public static class Replies
    {
        /// <summary>The reply's stream chunks for the messages (role, text) of a request.</summary>
        public static List<string> Answer(IList<KeyValuePair<string, string>> messages)
        {
            string system = messages.FirstOrDefault(m => m.Key == "system").Value ?? "";
            string user = messages.LastOrDefault(m => m.Key == "user").Value ?? "";
            if (system.StartsWith("Your job is to add comments"))
            {
                // CommentView sends the code with " escaped as \" (FormatForChatGPT).
                return Lines(Comment(user.Replace("\\\"", "\""), Setting(system, "commentFrequency"), Setting(system, "detailLevel")));
            }
            if (system.StartsWith("Your job is to improve VBA code"))
                return Lines(Fix(user));
            if (system.Contains("explain VBA Code"))
                return Words(Explain(user));
            return Fenced(Generate(user, system.Contains("This code will be inserted into a procedure")));
        }

        private static int Setting(string system, string name)
        {
            Match m = Regex.Match(system, name + @":\s*(\d+)");
            return m.Success ? Math.Max(1, Math.Min(10, int.Parse(m.Groups[1].Value))) : 5;
        }

        private static List<string> Words(string text) => Regex.Matches(text, @"\S+\s*|\s+").Cast<Match>().Select(m => m.Value).ToList();

        private static List<string> Lines(string text)
        {
            string[] lines = text.Split('\n');
            return lines.Select((l, i) => i < lines.Length - 1 ? l + "\n" : l).Where(l => l != "").ToList();
        }

        private static List<string> Fenced(Plan plan)
        {
            var chunks = Words(plan.Prose + "\n\n");
            chunks.AddRange(new[] { "```", "vba", "\n" });
            chunks.AddRange(plan.Code.Select(l => l + "\n"));
            chunks.Add("```\n\n" + plan.Closing);
            chunks.Add(plan.ClosingEnd);
            return chunks;
        }

        // ---------------------------------------------------------------- generate (chat, generate)

        private sealed class Plan
        {
            public string Prose, Closing, ClosingEnd;
            public List<string> Code = new List<string>();
        }

        private const RegexOptions I = RegexOptions.IgnoreCase;
        private static readonly string[] StopWords = ("a an the i me my you your please can could would how do does to in on of and or with " +
            "for what is are it this that write create make macro code vba sub procedure excel which want need some").Split(' ');

        /// <summary>Builds a procedure (or, inside a procedure, its body) from a request in words.</summary>
        private static Plan Generate(string request, bool bBody)
        {
            if (bBody)
            {
                // The request is the procedure at the cursor: its comments say what to add.
                string said = string.Join(" ", request.Split('\n').Select(l => l.Trim())
                    .Where(l => l.StartsWith("'") || l.StartsWith("Rem ", StringComparison.OrdinalIgnoreCase))
                    .Select(l => l.StartsWith("'") ? l.TrimStart('\'').Trim() : l.Substring(4).Trim()));
                Match proc = Regex.Match(request, @"^\s*(?:(?:Public|Private)\s+)?(?:Sub|Function)\s+(\w+)", I | RegexOptions.Multiline);
                request = said != "" ? said : proc.Success ? Regex.Replace(proc.Groups[1].Value, "([a-z])([A-Z])", "$1 $2").Replace('_', ' ') : request;
            }
            // A backtick would end the fenced block early in the views' parsers.
            request = request.Replace('`', '\'');
            string d = request.ToLowerInvariant();
            string quoted = Regex.Match(request, "\"([^\"]+)\"").Groups[1].Value;
            List<string> addresses = Regex.Matches(request, @"\b\$?([A-Za-z]{1,3})\$?(\d+)(?::\$?([A-Za-z]{1,3})\$?(\d+))?\b").Cast<Match>()
                .Where(m => !Regex.IsMatch(m.Value, @"^sheet", I) && m.Groups[1].Value.Length <= 2 || m.Groups[3].Success)
                .Select(m => m.Value.Replace("$", "").ToUpperInvariant()).ToList();
            List<string> sheets = Regex.Matches(request, @"\bsheet\s*(\d+)\b", I).Cast<Match>().Select(m => "Sheet" + m.Groups[1].Value).Distinct().ToList();
            // Plural items and totals imply going through them one by one.
            bool bLoop = Regex.IsMatch(d, @"\b(each|every|all|loop|through|iterate|go over)\b|\b(cells|rows|sheets|worksheets)\b|\b(sum|total|count|add up)\b");
            bool bMsg = Regex.IsMatch(d, @"message\s*box|msgbox|\bmessage\b|\bpop-?up\b|\balert\b|\bsay(s|ing)?\b|\bgreet|\bhello\b|\bshow\b");
            string name = Regex.Match(request, @"\b(?:macro|sub|procedure|routine)\s+(?:called|named)\s+""?([A-Za-z]\w*)", I).Groups[1].Value;

            var body = new List<string>();
            var dims = new List<string>();
            var summary = new List<string>();
            string sheetExpr = sheets.Count > 0 ? "ThisWorkbook.Worksheets(\"" + sheets[0] + "\")" : "ActiveSheet";
            string sheetWords = sheets.Count > 0 ? sheets[0] : "the active sheet";

            if (bLoop && Regex.IsMatch(d, @"\b(work)?sheets\b|\btabs\b|\b(each|every) (work)?sheet\b"))
            {
                dims.Add("Dim ws As Worksheet");
                string action = SheetAction(d, bMsg, quoted, out string words);
                body.Add("For Each ws In ThisWorkbook.Worksheets");
                body.Add("    " + action);
                body.Add("Next ws");
                summary.Add("loops through every worksheet in this workbook and " + words);
                name = name != "" ? name : "LoopThroughSheets";
            }
            else if (Regex.IsMatch(d, @"\brows?\b") && (bLoop || Regex.IsMatch(d, @"\brows?\s+\d+|\b(delete|remove|hide)\b")))
            {
                Match span = Regex.Match(d, @"rows?\s+(\d+)\s*(?:to|-|through|until)\s*(\d+)");
                string col = Regex.Match(request, @"\bcolumn\s+([A-Za-z]{1,2})\b", I).Groups[1].Value.ToUpperInvariant();
                col = col == "" ? "A" : col;
                string first = span.Success ? span.Groups[1].Value : Regex.IsMatch(d, @"header|title") ? "2" : "1";
                string last = span.Success ? span.Groups[2].Value : "lastRow";
                dims.Add("Dim ws As Worksheet");
                if (!span.Success) dims.Add("Dim lastRow As Long");
                dims.Add("Dim i As Long");
                body.Add("Set ws = " + sheetExpr);
                if (!span.Success) body.Add("lastRow = ws.Cells(ws.Rows.Count, \"" + col + "\").End(xlUp).Row");
                string item = "ws.Cells(i, \"" + col + "\")";
                string cond = Condition(d, quoted, item, out string condWords);
                string range = "rows " + first + " to " + (span.Success ? last : "the last used row") + " of " + sheetWords;
                if (Regex.IsMatch(d, @"\b(delete|remove)\b"))
                {
                    // Rows are deleted from the bottom up so the loop does not skip the row after a deleted one.
                    body.Add("For i = " + last + " To " + first + " Step -1");
                    body.Add("    If " + (cond ?? "WorksheetFunction.CountA(ws.Rows(i)) = 0") + " Then ws.Rows(i).Delete");
                    body.Add("Next i");
                    summary.Add("goes through " + range + " from the bottom up and deletes each row " + (cond != null ? "where column " + col + " " + condWords : "that is completely empty"));
                    name = name != "" ? name : "DeleteRows";
                }
                else
                {
                    string action = CellAction(d, bMsg, item, dims, out string words, out string after);
                    if (Regex.IsMatch(d, @"\bhide\b")) { action = "ws.Rows(i).Hidden = True"; words = "hides the row"; }
                    body.Add("For i = " + first + " To " + last);
                    body.AddRange(Wrap(cond, action));
                    body.Add("Next i");
                    if (after != null) body.Add(after);
                    summary.Add("goes through " + range + " and " + (cond != null ? "where column " + col + " " + condWords + ", " : "for the cell in column " + col + " ") + words);
                    name = name != "" ? name : "LoopThroughRows";
                }
            }
            else if (bLoop && (Regex.IsMatch(d, @"\bcells?\b|\brange\b|selection|selected") || addresses.Count > 0) && !Regex.IsMatch(d, @"\bcopy\b"))
            {
                string rangeExpr, rangeWords;
                if (addresses.Count > 0) { rangeExpr = (sheets.Count > 0 ? sheetExpr + "." : "") + "Range(\"" + addresses[0] + "\")"; rangeWords = addresses[0] + (sheets.Count > 0 ? " of " + sheets[0] : ""); }
                else if (Regex.IsMatch(d, "selection|selected")) { rangeExpr = "Selection"; rangeWords = "the selection"; }
                else { rangeExpr = sheetExpr + ".UsedRange"; rangeWords = "the used range of " + sheetWords; }
                dims.Add("Dim cell As Range");
                string cond = Condition(d, quoted, "cell", out string condWords);
                string action = CellAction(d, bMsg, "cell", dims, out string words, out string after);
                body.Add("For Each cell In " + rangeExpr);
                body.AddRange(Wrap(cond, action));
                body.Add("Next cell");
                if (after != null) body.Add(after);
                summary.Add("goes through each cell in " + rangeWords + " and " + (cond != null ? "for each one that " + condWords + " " : "") + words);
                name = name != "" ? name : "LoopThroughCells";
            }
            if (Regex.IsMatch(d, @"\bcopy\b"))
            {
                string src = addresses.Count > 0 ? "Range(\"" + addresses[0] + "\")" : "Selection";
                string srcSheet = sheets.Count > 1 || (sheets.Count == 1 && !Regex.IsMatch(d, @"\b(to|into|onto)\s+sheet\s*\d")) ? "ThisWorkbook.Worksheets(\"" + sheets[0] + "\")." : "";
                string destSheet = sheets.Count == 0 ? null : srcSheet == "" || sheets.Count == 1 ? sheets[0] : sheets[1];
                string dest = (destSheet != null ? "ThisWorkbook.Worksheets(\"" + destSheet + "\")." : "") + "Range(\"" + (addresses.Count > 1 ? addresses[1] : "A1") + "\")";
                if (src == "Selection") srcSheet = "";
                if (Regex.IsMatch(d, @"values? only|as values|paste values|just the values"))
                {
                    dims.Add("Dim src As Range");
                    body.Add("Set src = " + srcSheet + src);
                    body.Add(dest + ".Resize(src.Rows.Count, src.Columns.Count).Value = src.Value");
                }
                else
                {
                    body.Add(srcSheet + src + ".Copy Destination:=" + dest);
                }
                summary.Add("copies " + (src == "Selection" ? "the selection" : addresses[0]) + (srcSheet != "" ? " of " + sheets[0] : "") + " to " +
                    (addresses.Count > 1 ? addresses[1] : "A1") + (destSheet != null ? " of " + destSheet : "") + (dims.Contains("Dim src As Range") ? " as values only" : ""));
                name = name != "" ? name : "CopyRange";
            }
            if (Regex.IsMatch(d, @"\bsave\b"))
            {
                Match file = Regex.Match(request, @"[\w\-]+\.(xlsx|xlsm|xlsb|xls|pdf)\b", I);
                if (file.Success && file.Groups[1].Value.ToLowerInvariant() == "pdf" || !file.Success && Regex.IsMatch(d, @"\bpdf\b"))
                {
                    string pdf = file.Success ? file.Value : "Export.pdf";
                    body.Add("ActiveSheet.ExportAsFixedFormat Type:=xlTypePDF, Filename:=ThisWorkbook.Path & \"\\" + pdf + "\"");
                    summary.Add("saves the active sheet as " + pdf + " next to the workbook");
                }
                else if (file.Success)
                {
                    body.Add("ThisWorkbook.SaveCopyAs ThisWorkbook.Path & \"\\" + file.Value + "\"");
                    summary.Add("saves a copy of the workbook as " + file.Value + " in the workbook's folder");
                }
                else if (Regex.IsMatch(d, @"\bclose\b"))
                {
                    body.Add("ThisWorkbook.Close SaveChanges:=True");
                    summary.Add("saves and closes the workbook");
                }
                else
                {
                    body.Add("ThisWorkbook.Save");
                    summary.Add("saves the workbook");
                }
                name = name != "" ? name : "SaveWorkbook";
            }
            if (summary.Count == 0 && Regex.IsMatch(d, @"input\s*box|ask (the user )?for|\bprompt\b"))
            {
                string question = quoted != "" ? quoted : "Please enter a value:";
                dims.Add("Dim strInput As String");
                body.Add("strInput = InputBox(\"" + question + "\")");
                body.Add("If strInput <> \"\" Then MsgBox \"You entered: \" & strInput");
                summary.Add("asks the user for a value with an input box and shows what was entered");
                name = name != "" ? name : "AskForValue";
            }
            else if (summary.Count == 0 && (Regex.IsMatch(d, @"yes\s*/?\s*no|\bconfirm") || bMsg && Regex.IsMatch(d, @"\bask\b|\bquestion\b")))
            {
                string question = quoted != "" ? quoted : "Do you want to continue?";
                dims.Add("Dim answer As VbMsgBoxResult");
                body.Add("answer = MsgBox(\"" + question + "\", vbYesNo + vbQuestion)");
                body.Add("If answer = vbYes Then");
                body.Add("    MsgBox \"You chose Yes.\"");
                body.Add("Else");
                body.Add("    MsgBox \"You chose No.\"");
                body.Add("End If");
                summary.Add("asks \"" + question + "\" with Yes and No buttons and tells which one was chosen");
                name = name != "" ? name : "AskYesNo";
            }
            else if (bMsg && !body.Any(l => l.Contains("MsgBox")))
            {
                string text = quoted != "" ? quoted
                    : Regex.Match(request, @"\b(?:saying|says|that reads|with the text|with)\s+(.+?)[.!?]*$", I).Groups[1].Value.Trim();
                text = text != "" ? text : Regex.IsMatch(d, @"\bhello\b") ? "Hello!" : summary.Count > 0 ? "Done." : "Hello!";
                body.Add("MsgBox \"" + text.Replace("\"", "\"\"") + "\", vbInformation");
                summary.Add("shows a message box saying \"" + text + "\"");
                name = name != "" ? name : "ShowMessage";
            }

            var plan = new Plan();
            if (summary.Count == 0)
            {
                // Nothing recognised: a starting point that keeps the request beside the code.
                string words = string.Concat(Regex.Matches(request, @"[A-Za-z]\w*").Cast<Match>().Select(m => m.Value)
                    .Where(w => !StopWords.Contains(w.ToLowerInvariant())).Take(3).Select(w => char.ToUpperInvariant(w[0]) + w.Substring(1)));
                name = name != "" ? name : words != "" ? words : "MyMacro";
                string line = Regex.Replace(request.Trim(), @"\s+", " ");
                body.Add("' " + line);
                body.Add("' TODO: add the steps for this request here.");
                body.Add("MsgBox \"" + (line.Length > 60 ? line.Substring(0, 57) + "..." : line).Replace("\"", "\"\"") + "\", vbInformation, \"" + name + "\"");
                plan.Prose = "Here is a starting point for that: a procedure that keeps your request as a comment and shows it in a message box";
            }
            else
            {
                plan.Prose = (bBody ? "Here is the code to add to your procedure; it " : "Here is a macro that ") + string.Join(", then ", summary);
            }
            plan.Prose += ":";
            const string pad = "    ";
            if (!bBody) plan.Code.Add("Sub " + name + "()");
            plan.Code.AddRange(dims.Distinct().Select(l => pad + l));
            if (dims.Count > 0) plan.Code.Add("");
            plan.Code.AddRange(body.Select(l => pad + l));
            if (!bBody) plan.Code.Add("End Sub");
            if (bBody)
            {
                plan.Closing = "The lines go straight into the procedure, so there is no `Sub`";
                plan.ClosingEnd = " line around them.";
            }
            else
            {
                plan.Closing = "Run it with F5 in the editor, or from the Macros dialog (Alt+F8) as `" + name + "`";
                plan.ClosingEnd = ".";
            }
            return plan;
        }

        private static IEnumerable<string> Wrap(string cond, string action)
        {
            if (cond == null) return new[] { "    " + action };
            return new[] { "    If " + cond + " Then", "        " + action, "    End If" };
        }

        /// <summary>The If condition the request puts on an item, or null.</summary>
        private static string Condition(string d, string quoted, string item, out string words)
        {
            Match m;
            words = null;
            if (Regex.IsMatch(d, @"\b(empty|blank)\b") && !Regex.IsMatch(d, @"\b(clear|delete|remove)\b.*\bcontents\b"))
            {
                words = "is empty";
                return "IsEmpty(" + item + ".Value)";
            }
            if ((m = Regex.Match(d, @"(?:greater|more|larger|bigger|higher|above|over)\s+(?:than\s+)?(-?\d+(?:\.\d+)?)|>\s*(-?\d+(?:\.\d+)?)")).Success)
            {
                string n = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                words = "is greater than " + n;
                return item + ".Value > " + n;
            }
            if ((m = Regex.Match(d, @"(?:less|smaller|lower|below|under)\s+(?:than\s+)?(-?\d+(?:\.\d+)?)|<\s*(-?\d+(?:\.\d+)?)")).Success)
            {
                string n = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                words = "is less than " + n;
                return item + ".Value < " + n;
            }
            if (Regex.IsMatch(d, @"\bnegative\b"))
            {
                words = "is negative";
                return item + ".Value < 0";
            }
            if (quoted != "" && Regex.IsMatch(d, @"\bcontains?\b|\bcontaining\b"))
            {
                words = "contains \"" + quoted + "\"";
                return "InStr(1, " + item + ".Value, \"" + quoted + "\", vbTextCompare) > 0";
            }
            return null;
        }

        /// <summary>The statement the request asks for on a cell; after is a line to run after the loop.</summary>
        private static string CellAction(string d, bool bMsg, string item, List<string> dims, out string words, out string after)
        {
            after = null;
            Match m;
            if (Regex.IsMatch(d, @"\bbold\b")) { words = "makes it bold"; return item + ".Font.Bold = True"; }
            if (Regex.IsMatch(d, @"\bitalic")) { words = "makes it italic"; return item + ".Font.Italic = True"; }
            if (Regex.IsMatch(d, @"\b(clear|erase|delete)\b")) { words = "clears its contents"; return item + ".ClearContents"; }
            if (Regex.IsMatch(d, @"upper\s*case|capitali[sz]|capital letters")) { words = "turns its text into capitals"; return item + ".Value = UCase(" + item + ".Value)"; }
            if (Regex.IsMatch(d, @"lower\s*case|small letters")) { words = "turns its text into small letters"; return item + ".Value = LCase(" + item + ".Value)"; }
            if (Regex.IsMatch(d, @"\btrim\b|spaces")) { words = "removes the spaces around its text"; return item + ".Value = Trim(" + item + ".Value)"; }
            if (Regex.IsMatch(d, @"\b(red|green|blue|yellow|colou?r|highlight|fill)\b"))
            {
                string colour = Regex.Match(d, @"\b(red|green|blue|yellow)\b").Groups[1].Value;
                colour = colour != "" ? colour : "yellow";
                words = "fills it " + colour;
                return item + ".Interior.Color = vb" + char.ToUpperInvariant(colour[0]) + colour.Substring(1);
            }
            if ((m = Regex.Match(d, @"\bdouble\b|multiply\w*\s+(?:it\s+|them\s+|each\s+\w+\s+)?by\s+(\d+(?:\.\d+)?)")).Success)
            {
                string n = m.Groups[1].Success ? m.Groups[1].Value : "2";
                words = "multiplies its value by " + n;
                return item + ".Value = " + item + ".Value * " + n;
            }
            if (Regex.IsMatch(d, @"\b(sum|total|add up|add them)\b"))
            {
                dims.Add("Dim total As Double");
                after = (bMsg ? "MsgBox \"Total: \" & total" : "Debug.Print \"Total: \"; total");
                words = "adds its value to a total that is " + (bMsg ? "shown in a message box" : "printed to the Immediate window") + " at the end";
                return "If IsNumeric(" + item + ".Value) Then total = total + " + item + ".Value";
            }
            if (Regex.IsMatch(d, @"\bcount\b|how many"))
            {
                dims.Add("Dim n As Long");
                after = (bMsg ? "MsgBox n & \" cells found\"" : "Debug.Print n; \" cells found\"");
                words = "counts it, with the count " + (bMsg ? "shown in a message box" : "printed to the Immediate window") + " at the end";
                return "n = n + 1";
            }
            if (bMsg) { words = "shows its address and value in a message box"; return "MsgBox " + item + ".Address & \": \" & " + item + ".Value"; }
            words = "prints its address and value to the Immediate window";
            return "Debug.Print " + item + ".Address, " + item + ".Value";
        }

        private static string SheetAction(string d, bool bMsg, string quoted, out string words)
        {
            if (Regex.IsMatch(d, @"\bunprotect")) { words = "unprotects it"; return "ws.Unprotect" + (quoted != "" ? " Password:=\"" + quoted + "\"" : ""); }
            if (Regex.IsMatch(d, @"\bprotect")) { words = "protects it"; return "ws.Protect" + (quoted != "" ? " Password:=\"" + quoted + "\"" : ""); }
            if (Regex.IsMatch(d, @"\bunhide\b")) { words = "makes it visible"; return "ws.Visible = xlSheetVisible"; }
            if (Regex.IsMatch(d, @"\bhide\b")) { words = "hides it"; return "ws.Visible = xlSheetHidden"; }
            if (Regex.IsMatch(d, @"autofit|auto-fit|fit the columns|column widths?")) { words = "fits its column widths to their contents"; return "ws.UsedRange.Columns.AutoFit"; }
            if (Regex.IsMatch(d, @"\b(clear|erase)\b")) { words = "clears its cells"; return "ws.Cells.ClearContents"; }
            if (bMsg) { words = "shows its name in a message box"; return "MsgBox ws.Name"; }
            words = "prints its name to the Immediate window";
            return "Debug.Print ws.Name";
        }

        // ---------------------------------------------------------------- reading VBA code

        private static readonly Regex ProcRx = new Regex(@"^(?:(?:Public|Private|Friend)\s+)?(?:Static\s+)?(Sub|Function|Property\s+(?:Get|Let|Set))\s+(\w+)\s*(?:\(([^)]*)\))?(?:\s+As\s+([\w.]+))?", I);
        private static readonly Regex EndProcRx = new Regex(@"^End\s+(Sub|Function|Property)\b", I);
        private static readonly Regex ForEachRx = new Regex(@"^For\s+Each\s+(\w+)\s+In\s+(.+)$", I);
        private static readonly Regex ForRx = new Regex(@"^For\s+(\w+)\s*=\s*(.+?)\s+To\s+(.+?)(?:\s+Step\s+(.+))?$", I);
        private static readonly Regex DoRx = new Regex(@"^Do(?:\s+(While|Until)\s+(.+))?$", I);
        private static readonly Regex LoopRx = new Regex(@"^Loop(?:\s+(While|Until)\s+(.+))?$", I);
        private static readonly Regex WhileRx = new Regex(@"^While\s+(.+)$", I);
        private static readonly Regex IfBlockRx = new Regex(@"^If\s+(.+?)\s+Then$", I);
        private static readonly Regex IfLineRx = new Regex(@"^If\s+(.+?)\s+Then\s+(.+)$", I);
        private static readonly Regex ElseIfRx = new Regex(@"^ElseIf\s+(.+?)\s+Then$", I);
        private static readonly Regex SelectRx = new Regex(@"^Select\s+Case\s+(.+)$", I);
        private static readonly Regex CaseRx = new Regex(@"^Case\s+(.+)$", I);
        private static readonly Regex WithRx = new Regex(@"^With\s+(.+)$", I);
        private static readonly Regex DimRx = new Regex(@"^(?:Dim|Static|ReDim(?:\s+Preserve)?|Const|Private|Public|Global)\s+(.+)$", I);
        private static readonly Regex MsgRx = new Regex(@"\bMsgBox\b\s*\(?\s*(.*?)\)?$", I);
        private static readonly Regex PrintRx = new Regex(@"^Debug\.Print\s+(.+)$", I);
        private static readonly Regex AssignRx = new Regex(@"^(?:(Set|Let)\s+)?([A-Za-z_][\w.]*(?:\([^=]*?\))?(?:\.\w+)*)\s*=\s*(.+)$", I);
        private static readonly Regex CallRx = new Regex(@"^(?:Call\s+)?([A-Za-z_][\w.]*(?:\([^)]*\))?(?:\.\w+(?:\([^)]*\))?)*)(?:\s+(.*))?$", I);
        private static readonly Regex CloserRx = new Regex(@"^(Next\b.*|Loop\b.*|Wend|End\s+(If|Select|With|Sub|Function|Property))$", I);
        private static readonly Regex ReadRx = new Regex(@"\b(?:\w+\.)*(?:Range|Cells|Worksheets|Sheets|Rows|Columns)\s*\([^()]*(?:\([^()]*\)[^()]*)*\)(?:\.\w+(?:\([^()]*\))?)*|\b\w+\.(?:Value|Value2|Text|Name|Address)\b", I);

        /// <summary>A line without its comment (an apostrophe outside a string, or Rem), trimmed.</summary>
        private static string CodeOf(string line)
        {
            bool bString = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"') bString = !bString;
                else if (line[i] == '\'' && !bString) return line.Substring(0, i).Trim();
            }
            string code = line.Trim();
            return Regex.IsMatch(code, @"^Rem(\s|$)", I) ? "" : code;
        }

        private static string Indent(string line) => line.Substring(0, line.Length - line.TrimStart().Length);

        /// <summary>The first argument of an argument list (commas inside strings and brackets kept).</summary>
        private static string FirstArg(string args)
        {
            int depth = 0;
            bool bString = false;
            for (int i = 0; i < args.Length; i++)
            {
                char c = args[i];
                if (c == '"') bString = !bString;
                else if (!bString && c == '(') depth++;
                else if (!bString && c == ')') depth--;
                else if (!bString && depth == 0 && c == ',') return args.Substring(0, i).Trim();
            }
            return args.Trim();
        }

        private static readonly string[] Keywords = ("If ElseIf Else End For Next Do Loop While Wend Select Case With Dim Static ReDim Const Exit GoTo On " +
            "Resume Option Call Set Let Sub Function Property Private Public Friend Global Debug.Print MsgBox Attribute").Split(' ');

        /// <summary>What one statement does, in words: detail 1–3 short, 4–7 normal, 8–10 with the why.</summary>
        private static string Describe(string code, int detail, out string kind)
        {
            Match m;
            kind = "statement";
            bool bLong = detail >= 8, bShort = detail <= 3;
            if ((m = ProcRx.Match(code)).Success)
            {
                kind = "proc";
                return m.Groups[2].Value;
            }
            if ((m = ForEachRx.Match(code)).Success)
            {
                kind = "block";
                return bShort ? "Loop over " + m.Groups[2].Value
                    : "Go through each " + m.Groups[1].Value + " in " + m.Groups[2].Value + (bLong ? "; " + m.Groups[1].Value + " holds the current item on each pass" : "");
            }
            if ((m = ForRx.Match(code)).Success)
            {
                kind = "block";
                string step = m.Groups[4].Success ? " in steps of " + m.Groups[4].Value : "";
                return bShort ? "Loop " + m.Groups[1].Value + " from " + m.Groups[2].Value + " to " + m.Groups[3].Value
                    : "Count " + m.Groups[1].Value + " from " + m.Groups[2].Value + " to " + m.Groups[3].Value + step + (bLong ? "; the block below runs once for each value" : "");
            }
            if ((m = DoRx.Match(code)).Success || (m = WhileRx.Match(code)).Success)
            {
                kind = "block";
                string cond = m.Groups.Count > 2 && m.Groups[2].Success ? m.Groups[2].Value : m.Groups[1].Value;
                string word = m.Groups.Count > 2 && m.Groups[1].Value.Equals("Until", StringComparison.OrdinalIgnoreCase) ? "until " : "while ";
                if (cond == "") return bShort ? "Repeat" : "Repeat the block below until the loop's exit condition is met";
                return (bShort ? "Repeat " : "Repeat the block below ") + word + cond + (bLong ? "; the condition is tested before each pass" : "");
            }
            if ((m = IfBlockRx.Match(code)).Success || (m = IfLineRx.Match(code)).Success)
            {
                kind = "block";
                return (bShort ? "Check " : "Check whether ") + m.Groups[1].Value + (bLong ? "; only then are the statements " + (m.Groups[2].Success ? "after Then" : "below") + " run" : "");
            }
            if ((m = SelectRx.Match(code)).Success)
            {
                kind = "block";
                return (bShort ? "Branch on " : "Choose a branch by the value of ") + m.Groups[1].Value;
            }
            if ((m = WithRx.Match(code)).Success)
            {
                kind = "with";
                return "Work with " + m.Groups[1].Value + (bShort ? "" : " in the lines below") + (bLong ? "; a leading dot refers to it" : "");
            }
            if ((m = DimRx.Match(code)).Success)
            {
                kind = "dim";
                return "Declare " + m.Groups[1].Value;
            }
            if ((m = PrintRx.Match(code)).Success)
            {
                kind = "print";
                return "Print " + m.Groups[1].Value + " to the Immediate window" + (bLong ? " (Ctrl+G shows it)" : "");
            }
            if ((m = MsgRx.Match(code)).Success && !Regex.IsMatch(code, @"^(If|For|Do|While)\b", I))
            {
                kind = "message";
                string arg = FirstArg(m.Groups[1].Value);
                return bShort ? "Show a message" : "Show " + arg + " in a message box" + (bLong ? "; the macro waits until it is closed" : "");
            }
            if ((m = AssignRx.Match(code)).Success && !Keywords.Contains(m.Groups[2].Value, StringComparer.OrdinalIgnoreCase))
            {
                kind = "assign";
                string target = m.Groups[2].Value;
                if (m.Groups[1].Value.Equals("Set", StringComparison.OrdinalIgnoreCase))
                    return (bShort ? "Set " : "Let ") + target + (bShort ? "" : " refer to " + m.Groups[3].Value);
                return bShort ? "Set " + target : "Store " + m.Groups[3].Value + " in " + target + (bLong ? "; the old value is replaced" : "");
            }
            if ((m = CallRx.Match(code)).Success && !Keywords.Contains(code.Split(' ')[0], StringComparer.OrdinalIgnoreCase) && !Regex.IsMatch(code, @"^\w+:$"))
            {
                kind = "call";
                string what = m.Groups[1].Value;
                int dot = what.LastIndexOf('.');
                string verb = dot >= 0 ? what.Substring(dot + 1) : what;
                string obj = dot >= 0 ? what.Substring(0, dot) : "";
                string args = m.Groups[2].Success && m.Groups[2].Value != "" ? " with " + m.Groups[2].Value : "";
                return bShort ? "Call " + verb : (obj != "" ? "Run " + verb + " on " + obj : "Call " + verb) + args;
            }
            kind = "other";
            return null;
        }

        /// <summary>The statement kinds a procedure holds, as a short summary.</summary>
        private static string Summary(IEnumerable<string> codes)
        {
            var parts = new List<string>();
            // What follows an Exit Sub/Function line is an error handler, not the procedure's work.
            foreach (string code in codes.TakeWhile(c => !Regex.IsMatch(c, @"^Exit\s+(Sub|Function|Property)$", I)))
            {
                Match m;
                string part = null;
                if ((m = ForEachRx.Match(code)).Success) part = "goes through each " + m.Groups[1].Value + " in " + m.Groups[2].Value;
                else if ((m = ForRx.Match(code)).Success) part = "counts " + m.Groups[1].Value + " from " + m.Groups[2].Value + " to " + m.Groups[3].Value;
                else if ((m = DoRx.Match(code)).Success || WhileRx.IsMatch(code)) part = "repeats a block";
                else if ((m = IfBlockRx.Match(code)).Success || (m = IfLineRx.Match(code)).Success) part = "checks whether " + m.Groups[1].Value;
                else if (SelectRx.IsMatch(code)) part = "branches on a value";
                else if (MsgRx.IsMatch(code) && !AssignRx.IsMatch(code)) part = "shows a message box";
                else if (PrintRx.IsMatch(code)) part = "prints to the Immediate window";
                else if (Regex.IsMatch(code, @"\.Copy\b", I)) part = "copies a range";
                else if (Regex.IsMatch(code, @"\.(Save|SaveAs|SaveCopyAs)\b", I)) part = "saves the workbook";
                else if ((m = AssignRx.Match(code)).Success && !DimRx.IsMatch(code) && Regex.IsMatch(m.Groups[2].Value, @"[.(]") && !m.Groups[2].Value.StartsWith("Application.")) part = "writes " + m.Groups[2].Value;
                if (part != null && !parts.Contains(part)) parts.Add(part);
            }
            if (parts.Count == 0) return "does its work in a few statements";
            return parts.Count == 1 ? parts[0] : string.Join(", ", parts.Take(parts.Count - 1)) + " and " + parts.Last();
        }

        private sealed class Proc
        {
            public string Kind, Name, Params, Returns;
            public int Start, End;
        }

        private static List<Proc> Procs(string[] lines)
        {
            var procs = new List<Proc>();
            Proc open = null;
            for (int i = 0; i < lines.Length; i++)
            {
                string code = CodeOf(lines[i]);
                Match m = ProcRx.Match(code);
                if (open == null && m.Success)
                {
                    open = new Proc { Kind = Regex.Replace(m.Groups[1].Value, @"\s+", " "), Name = m.Groups[2].Value, Params = m.Groups[3].Value.Trim(), Returns = m.Groups[4].Value, Start = i, End = lines.Length - 1 };
                    procs.Add(open);
                }
                else if (open != null && EndProcRx.IsMatch(code))
                {
                    open.End = i;
                    open = null;
                }
            }
            return procs;
        }

        // ---------------------------------------------------------------- explain

        private static string Explain(string code)
        {
            string[] lines = code.Replace("\r\n", "\n").Split('\n');
            List<Proc> procs = Procs(lines);
            var sb = new StringBuilder();
            if (procs.Count == 0)
                sb.Append("This code is a set of statements without a Sub or Function of its own; they would run inside a procedure.\n");
            else
                sb.Append("This code holds " + (procs.Count == 1 ? "one procedure" : procs.Count + " procedures") + ": " +
                    string.Join(", ", procs.Select(p => p.Kind + " " + p.Name)) + ".\n");
            var module = Enumerable.Range(0, lines.Length).Where(i => !procs.Any(p => i >= p.Start && i <= p.End)).Select(i => CodeOf(lines[i])).Where(c => c != "").ToList();
            if (procs.Count > 0 && module.Any(c => Regex.IsMatch(c, @"^Option\s+Explicit$", I)))
                sb.Append("Option Explicit at the top means every variable has to be declared before it is used.\n");
            foreach (string dim in procs.Count > 0 ? module.Where(c => DimRx.IsMatch(c) && !c.StartsWith("Option", StringComparison.OrdinalIgnoreCase)) : Enumerable.Empty<string>())
                sb.Append("At module level it declares " + DimRx.Match(dim).Groups[1].Value + ", which every procedure of the module can use.\n");

            IEnumerable<(string title, IEnumerable<string> codes)> parts = procs.Count == 0
                ? new[] { ((string)null, lines.Select(CodeOf).Where(c => c != "")) }
                : procs.Select(p => (p.Kind + " " + p.Name, lines.Skip(p.Start).Take(p.End - p.Start + 1).Select(CodeOf).Where(c => c != "")));
            foreach (var (title, codesAll) in parts)
            {
                List<string> codes = codesAll.ToList();
                var reads = new List<string>();
                var writes = new List<string>();
                sb.Append("\n");
                if (title != null)
                {
                    Proc p = procs.First(x => x.Kind + " " + x.Name == title);
                    string[] ps = p.Params == "" ? new string[0] : p.Params.Split(',').Select(s => s.Trim()).ToArray();
                    sb.Append(title + (ps.Length == 0 ? " takes no parameters" : " takes " + (ps.Length == 1 ? "one parameter, " : ps.Length + " parameters, ") + string.Join(", ", ps))
                        + (p.Returns != "" ? " and returns a " + p.Returns : "") + ". In short, it " + Summary(codes) + ".\n");
                    codes = codes.Skip(1).Where(c => !EndProcRx.IsMatch(c)).ToList();
                }
                foreach (string c in codes)
                {
                    Match m;
                    string s = null;
                    if ((m = DimRx.Match(c)).Success) s = "It declares " + m.Groups[1].Value + ".";
                    else if ((m = ForEachRx.Match(c)).Success) { s = "It loops over each " + m.Groups[1].Value + " in " + m.Groups[2].Value + "."; reads.Add(m.Groups[2].Value); }
                    else if ((m = ForRx.Match(c)).Success) s = "It counts " + m.Groups[1].Value + " from " + m.Groups[2].Value + " to " + m.Groups[3].Value + (m.Groups[4].Success ? " in steps of " + m.Groups[4].Value : "") + ", running the loop body once for each value.";
                    else if ((m = DoRx.Match(c)).Success) s = m.Groups[2].Success ? "It repeats the following lines " + m.Groups[1].Value.ToLowerInvariant() + " " + m.Groups[2].Value + "." : "It starts a Do loop.";
                    else if ((m = LoopRx.Match(c)).Success && m.Groups[2].Success) s = "The loop repeats " + m.Groups[1].Value.ToLowerInvariant() + " " + m.Groups[2].Value + ".";
                    else if ((m = WhileRx.Match(c)).Success) s = "It repeats the following lines while " + m.Groups[1].Value + ".";
                    else if ((m = IfBlockRx.Match(c)).Success) s = "It checks whether " + m.Groups[1].Value + ", and only then runs the lines inside the If block.";
                    else if ((m = IfLineRx.Match(c)).Success) s = "If " + m.Groups[1].Value + ", it runs " + m.Groups[2].Value + ".";
                    else if ((m = ElseIfRx.Match(c)).Success) s = "Otherwise it checks whether " + m.Groups[1].Value + ".";
                    else if (Regex.IsMatch(c, @"^Else$", I)) s = "In every other case it runs the Else branch.";
                    else if ((m = SelectRx.Match(c)).Success) s = "It picks a branch by the value of " + m.Groups[1].Value + ".";
                    else if ((m = CaseRx.Match(c)).Success) s = "The branch Case " + m.Groups[1].Value + " handles that value.";
                    else if ((m = WithRx.Match(c)).Success) s = "It works with " + m.Groups[1].Value + " in the lines that follow; a leading dot refers to it.";
                    else if ((m = PrintRx.Match(c)).Success) s = "It prints " + m.Groups[1].Value + " to the Immediate window.";
                    else if ((m = MsgRx.Match(c)).Success && !AssignRx.IsMatch(c)) s = "It shows a message box with " + FirstArg(m.Groups[1].Value) + ".";
                    else if ((m = AssignRx.Match(c)).Success && !Keywords.Contains(m.Groups[2].Value, StringComparer.OrdinalIgnoreCase))
                    {
                        writes.Add(m.Groups[2].Value);
                        s = m.Groups[1].Value.Equals("Set", StringComparison.OrdinalIgnoreCase)
                            ? "It sets " + m.Groups[2].Value + " to refer to " + m.Groups[3].Value + "."
                            : "It stores " + m.Groups[3].Value + " in " + m.Groups[2].Value + ".";
                        if (MsgRx.IsMatch(m.Groups[3].Value)) s += " The MsgBox there waits for the user's answer.";
                    }
                    else if (Regex.IsMatch(c, @"^Exit\s+(Sub|Function|For|Do|Property)$", I)) s = "It leaves the " + c.Split(' ')[1] + " early at that point.";
                    else if (Regex.IsMatch(c, @"^On\s+Error\b", I)) s = "It sets the error handling: " + c + ".";
                    else if ((m = CallRx.Match(c)).Success && !Keywords.Contains(c.Split(' ')[0], StringComparer.OrdinalIgnoreCase) && !CloserRx.IsMatch(c) && !Regex.IsMatch(c, @"^\w+:$"))
                        s = "It calls " + m.Groups[1].Value + (m.Groups[2].Success && m.Groups[2].Value != "" ? " with " + m.Groups[2].Value : "") + ".";
                    if (s != null) sb.Append("- " + s + "\n");
                    string right = (m = AssignRx.Match(c)).Success ? m.Groups[3].Value : c;
                    reads.AddRange(ReadRx.Matches(right).Cast<Match>().Select(r => r.Value));
                }
                var r2 = reads.Distinct().Where(r => !writes.Contains(r)).ToList();
                if (r2.Count > 0 || writes.Count > 0)
                    sb.Append((r2.Count > 0 ? "It reads " + string.Join(", ", r2) : "It reads nothing from the workbook") +
                        (writes.Count > 0 ? " and writes " + string.Join(", ", writes.Distinct()) : " and writes nothing") + ".\n");
            }
            return sb.ToString().TrimEnd('\n');
        }

        // ---------------------------------------------------------------- comment

        /// <summary>
        /// The same lines with comment lines added above: procedures always; loops, If and Select
        /// blocks from frequency 3; message boxes, calls and With blocks from 5; every other
        /// statement from 8. A line that already has a comment above it gets none.
        /// </summary>
        private static string Comment(string code, int frequency, int detail)
        {
            string[] lines = code.Replace("\r\n", "\n").Split('\n');
            List<Proc> procs = Procs(lines);
            var result = new List<string>();
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                string c = CodeOf(line);
                string before = result.LastOrDefault(l => l.Trim() != "")?.Trim() ?? "";
                bool bCommented = before.StartsWith("'") || i > 0 && CodeOf(lines[i - 1]) == "" && lines[i - 1].Trim() != "";
                if (c != "" && !bCommented)
                {
                    string text = Describe(c, detail, out string kind);
                    Proc p = procs.FirstOrDefault(x => x.Start == i);
                    string pad = Indent(line);
                    if (p != null)
                    {
                        var body = lines.Skip(p.Start).Take(p.End - p.Start + 1).Select(CodeOf).Where(x => x != "");
                        result.Add(pad + "' " + p.Name + (detail <= 3 ? "" : ": " + Capital(Summary(body))) + (detail <= 3 ? "" : "."));
                        if (detail >= 8)
                        {
                            result.Add(pad + "' Parameters: " + (p.Params == "" ? "none" : p.Params) + ".");
                            if (p.Returns != "") result.Add(pad + "' Returns: " + p.Returns + ".");
                        }
                    }
                    else if (text != null && (kind == "block" && frequency >= 3 || (kind == "message" || kind == "call" || kind == "with") && frequency >= 5
                        || (kind == "assign" || kind == "dim" || kind == "print" || kind == "statement") && frequency >= 8))
                    {
                        result.Add(pad + "' " + text + (detail <= 3 ? "" : "."));
                    }
                }
                result.Add(line);
            }
            return string.Join("\n", result);
        }

        private static string Capital(string s) => s == "" ? s : char.ToUpperInvariant(s[0]) + s.Substring(1);

        // ---------------------------------------------------------------- fix

        /// <summary>
        /// The code improved: Option Explicit, declarations for undeclared variables and loop
        /// counters, blocks left open closed, consistent indentation, a comment above each
        /// procedure, and what the described issue asks for (error handling, speed).
        /// </summary>
        private static string Fix(string message)
        {
            string text = message.Replace("\r\n", "\n").TrimEnd('\n', ' ');
            string issue = "";
            // aiCodeFixer sends code + "\n\n" + the described issue (which may be empty).
            int cut = text.LastIndexOf("\n\n", StringComparison.Ordinal);
            if (cut >= 0 && IsProse(text.Substring(cut + 2)))
            {
                issue = text.Substring(cut + 2).Trim();
                text = text.Substring(0, cut).TrimEnd('\n');
            }
            string[] original = text.Split('\n');
            var changes = new List<string>();
            var lines = Reindent(text.Split('\n').ToList(), out bool bClosed);
            if (bClosed) changes.Add("closed blocks that were left open");
            bool bErrors = Regex.IsMatch(issue, @"\berror", I);
            bool bSpeed = Regex.IsMatch(issue, @"\b(slow|speed|faster|performance|flicker)", I);

            // Declarations: every loop counter and plain variable a procedure assigns without a Dim.
            var moduleNames = new HashSet<string>(lines.Where(l => DimRx.IsMatch(CodeOf(l))).SelectMany(l => Declared(CodeOf(l))), StringComparer.OrdinalIgnoreCase);
            foreach (Proc p in Procs(lines.ToArray()).OrderByDescending(x => x.Start))
            {
                var names = new HashSet<string>(moduleNames, StringComparer.OrdinalIgnoreCase) { p.Name };
                foreach (string prm in p.Params.Split(',').Where(s => s.Trim() != ""))
                    names.Add(Regex.Match(prm, @"(\w+)\s*(?:\(\s*\))?\s*(?:As\b|$)").Groups[1].Value);
                var add = new List<string>();
                for (int i = p.Start + 1; i < p.End; i++)
                {
                    string c = CodeOf(lines[i]);
                    if (DimRx.IsMatch(c)) { foreach (string n in Declared(c)) names.Add(n); continue; }
                    Match m;
                    string name = null, type = null;
                    if ((m = ForEachRx.Match(c)).Success)
                    {
                        name = m.Groups[1].Value;
                        string coll = m.Groups[2].Value;
                        type = Regex.IsMatch(coll, @"(Worksheets|Sheets)\s*$", I) ? "Worksheet" : Regex.IsMatch(coll, @"Workbooks\s*$", I) ? "Workbook"
                            : Regex.IsMatch(coll, @"Range\(|Cells|UsedRange|Selection|Rows|Columns|Areas", I) ? "Range" : "Variant";
                    }
                    else if ((m = ForRx.Match(c)).Success) { name = m.Groups[1].Value; type = "Long"; }
                    else if ((m = AssignRx.Match(c)).Success && Regex.IsMatch(m.Groups[2].Value, @"^\w+$") && !Keywords.Contains(m.Groups[2].Value, StringComparer.OrdinalIgnoreCase)
                        && !Regex.IsMatch(c, @"^(If|ElseIf|Do|Loop|While|Case|For)\b", I))
                    {
                        name = m.Groups[2].Value;
                        string rhs = m.Groups[3].Value.Trim();
                        type = m.Groups[1].Value.Equals("Set", StringComparison.OrdinalIgnoreCase)
                            ? (Regex.IsMatch(rhs, @"Worksheets|Sheets\(|ActiveSheet", I) ? "Worksheet" : Regex.IsMatch(rhs, @"Workbooks|ThisWorkbook|ActiveWorkbook", I) ? "Workbook"
                                : Regex.IsMatch(rhs, @"Range|Cells|Selection|UsedRange|Rows|Columns", I) ? "Range" : "Object")
                            : rhs.StartsWith("\"") ? "String" : Regex.IsMatch(rhs, @"^-?\d+$") ? "Long" : Regex.IsMatch(rhs, @"^-?\d*\.\d+$") ? "Double"
                            : Regex.IsMatch(rhs, @"^(True|False)$", I) ? "Boolean" : "Variant";
                    }
                    if (name != null && names.Add(name)) add.Add("Dim " + name + " As " + type);
                }
                if (add.Count > 0)
                {
                    lines.InsertRange(p.Start + 1, add);
                    changes.Add("declared " + string.Join(", ", add.Select(a => a.Split(' ')[1])));
                    p.End += add.Count;
                }
                if (bErrors && !p.Kind.StartsWith("Property") && !lines.Skip(p.Start).Take(p.End - p.Start).Any(l => Regex.IsMatch(CodeOf(l), @"^On\s+Error", I)))
                {
                    string kind = p.Kind.Split(' ')[0];
                    int firstStatement = p.Start + 1;
                    while (firstStatement < p.End && (CodeOf(lines[firstStatement]) == "" || DimRx.IsMatch(CodeOf(lines[firstStatement])))) firstStatement++;
                    lines.InsertRange(p.End, new[] { "Exit " + kind, "ErrHandler:", "MsgBox \"Error \" & Err.Number & \": \" & Err.Description, vbExclamation, \"" + p.Name + "\"" });
                    lines.Insert(firstStatement, "On Error GoTo ErrHandler");
                    if (!changes.Contains("added error handling")) changes.Add("added error handling");
                }
                if (bSpeed && p.Kind == "Sub")
                {
                    int firstStatement = p.Start + 1;
                    while (firstStatement < lines.Count && (CodeOf(lines[firstStatement]) == "" || DimRx.IsMatch(CodeOf(lines[firstStatement])))) firstStatement++;
                    int end = lines.FindIndex(firstStatement, l => EndProcRx.IsMatch(CodeOf(l)));
                    int exit = lines.FindIndex(firstStatement, l => CodeOf(l).Equals("Exit Sub", StringComparison.OrdinalIgnoreCase));
                    lines.Insert(exit >= 0 && exit < end ? exit : end, "Application.ScreenUpdating = True");
                    lines.Insert(firstStatement, "Application.ScreenUpdating = False");
                    if (!changes.Contains("turned screen updating off while it runs")) changes.Add("turned screen updating off while it runs");
                }
            }

            List<string> output = Reindent(lines, out _);
            if (!output.Any(l => Regex.IsMatch(l, @"^Option\s+Explicit\b", I)))
            {
                int at = output.TakeWhile(l => l.StartsWith("Attribute ", StringComparison.OrdinalIgnoreCase)).Count();
                output.Insert(at, "Option Explicit");
                output.Insert(at + 1, "");
                changes.Insert(0, "added Option Explicit");
            }
            if (original.Any(l => l.Trim() != "" && !output.Contains(l.TrimEnd()))) changes.Add("indented the blocks");

            // A comment above each procedure that has none says what it does.
            string commented = Comment(string.Join("\n", output), 1, 5);
            if (commented.Split('\n').Length > output.Count) changes.Add("described each procedure in a comment");
            string head = changes.Count > 0 ? "' Improved: " + string.Join("; ", changes) + ".\n" : "' Reviewed: no problems found.\n";
            return head + commented;
        }

        /// <summary>The lines indented four spaces a level, with blocks left open at End Sub/Function closed.</summary>
        private static List<string> Reindent(List<string> lines, out bool bClosed)
        {
            var output = new List<string>();
            var open = new Stack<string>();
            int depth = 0;
            bool bContinued = false;
            var closers = new Dictionary<string, string> { ["Do"] = "Loop", ["While"] = "Wend", ["If"] = "End If", ["Select"] = "End Select", ["With"] = "End With" };
            bClosed = false;
            foreach (string raw in lines)
            {
                string t = raw.Trim();
                string c = CodeOf(raw);
                if (bContinued) { output.Add(new string(' ', 4 * (depth + 1)) + t); bContinued = c.EndsWith(" _"); continue; }
                bContinued = c.EndsWith(" _");
                if (c == "") { output.Add(t == "" ? "" : new string(' ', 4 * depth) + t); continue; }
                if (Regex.IsMatch(c, @"^\w+:$")) { output.Add(t); continue; }
                if (EndProcRx.IsMatch(c))
                {
                    while (open.Count > 0 && open.Peek() != "Proc")
                    {
                        string b = open.Pop();
                        depth -= b == "Select+" ? 2 : 1;
                        output.Add(new string(' ', 4 * depth) + (b.StartsWith("For") ? "Next" + b.Substring(3) : closers[b.TrimEnd('+')]));
                        bClosed = true;
                    }
                }
                string opener = ProcRx.IsMatch(c) ? "Proc" : ForEachRx.IsMatch(c) ? "For " + ForEachRx.Match(c).Groups[1].Value : ForRx.IsMatch(c) ? "For " + ForRx.Match(c).Groups[1].Value : DoRx.IsMatch(c) ? "Do" : WhileRx.IsMatch(c) ? "While"
                    : IfBlockRx.IsMatch(c) ? "If" : SelectRx.IsMatch(c) ? "Select" : WithRx.IsMatch(c) ? "With" : null;
                if (CloserRx.IsMatch(c) && open.Count > 0)
                {
                    string b = open.Pop();
                    depth = Math.Max(0, depth - (b == "Select+" ? 2 : 1));
                    output.Add(new string(' ', 4 * depth) + t);
                }
                else if (ElseIfRx.IsMatch(c) || Regex.IsMatch(c, @"^Else\b", I))
                {
                    output.Add(new string(' ', 4 * Math.Max(0, depth - 1)) + t);
                }
                else if (CaseRx.IsMatch(c) && open.Count > 0 && open.Peek().StartsWith("Select"))
                {
                    if (open.Peek() == "Select") { open.Pop(); open.Push("Select+"); depth++; }
                    output.Add(new string(' ', 4 * (depth - 1)) + t);
                }
                else
                {
                    output.Add(new string(' ', 4 * depth) + t);
                    if (opener != null) { open.Push(opener); depth++; }
                }
            }
            return output;
        }

        /// <summary>Text in words (each line at least three words, starting with a plain word), not code.</summary>
        private static bool IsProse(string s) => s.Trim() != "" && s.Trim().Split('\n').All(l =>
        {
            string t = l.Trim();
            string first = t.Split(' ')[0];
            return Regex.IsMatch(first, @"^[A-Za-z][a-z']*[,.:!?]?$") && t.Split(' ').Length >= 3 && !Regex.IsMatch(t, @"\s=\s|\s_$")
                && !Keywords.Contains(first.TrimEnd(',', '.', ':', '!', '?'), StringComparer.OrdinalIgnoreCase);
        });

        private static IEnumerable<string> Declared(string code)
        {
            string list = DimRx.Match(code).Groups[1].Value;
            list = Regex.Replace(list, @"^(?:Preserve\s+)", "", I);
            return list.Split(',').Select(s => Regex.Match(s.Trim(), @"^(?:WithEvents\s+)?(\w+)").Groups[1].Value).Where(s => s != "");
        }
    }
}
