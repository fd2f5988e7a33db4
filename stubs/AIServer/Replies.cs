// Plain stand-in for the chat model behind AutoMacro's AI views: no model, only the simplest reply
// of the right form for each view, built from the request and cut into stream chunks as the view's
// parser reads them. The system prompt (first message) tells the views apart:
//  - comment ("Your job is to add comments"): the code it was sent, its quotes unescaped, with a
//    comment line above each procedure (above the first line when it holds none); a line a chunk.
//  - fix ("Your job is to improve VBA code"): the code it was sent (the description after its last
//    blank line left out), re-indented; a line a chunk.
//  - explain ("explain VBA Code"): a sentence that counts the code's lines and names its procedures.
//  - chat and generate: a sentence, a ```vba block with a Sub named from the request's first words
//    whose body is the request as a comment line (inside a procedure, "This code will be inserted
//    into a procedure": that line alone), then a closing sentence. The fences are chunks of their
//    own ("```", "vba" and "```"), as ChatView and GenerateCodeView look for them, and the closing
//    sentence is the chunk after the closing fence.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AIServer
{
    public static class Replies
    {
        private static readonly Regex ProcRx = new Regex(@"^\s*(?:(?:Public|Private|Friend)\s+)?(?:Static\s+)?(?:Sub|Function|Property\s+(?:Get|Let|Set))\s+(\w+)",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>The reply's stream chunks for the messages (role, text) of a request.</summary>
        public static List<string> Answer(IList<KeyValuePair<string, string>> messages)
        {
            string system = messages.FirstOrDefault(m => m.Key == "system").Value ?? "";
            string user = (messages.LastOrDefault(m => m.Key == "user").Value ?? "").Replace("\r", "");
            if (system.StartsWith("Your job is to add comments"))
                return Lines(Comment(user.Replace("\\\"", "\"")));
            if (system.StartsWith("Your job is to improve VBA code"))
            {
                int i = user.LastIndexOf("\n\n");
                return Lines(Indent(i < 0 ? user : user.Substring(0, i)));
            }
            if (system.Contains("explain VBA Code"))
            {
                string[] names = ProcRx.Matches(user).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                return Words(string.Format("This code has {0} lines and {1}.", user.Split('\n').Length,
                    names.Length == 0 ? "no procedure" : "the procedures " + string.Join(", ", names)));
            }

            string comment = "' " + Regex.Replace(user.Trim(), @"\s+", " ");
            string name = string.Concat(Regex.Matches(user, @"[A-Za-z]\w*").Cast<Match>().Take(3)
                .Select(m => char.ToUpperInvariant(m.Value[0]) + m.Value.Substring(1)));
            bool bBody = system.Contains("This code will be inserted into a procedure");
            List<string> chunks = Words(bBody ? "Here are the lines for your procedure." : "Here is a macro for your request.");
            chunks.AddRange(new[] { "\n\n", "```", "vba", "\n" });
            chunks.AddRange(bBody ? new[] { comment + "\n" } : new[] { "Sub " + name + "()\n", "    " + comment + "\n", "End Sub\n" });
            chunks.AddRange(new[] { "```", "\n\nChange it as you need." });
            return chunks;
        }

        private static List<string> Words(string text) => Regex.Matches(text, @"\S+\s*").Cast<Match>().Select(m => m.Value).ToList();

        private static List<string> Lines(string text)
        {
            string[] lines = text.Split('\n');
            return lines.Select((l, i) => i < lines.Length - 1 ? l + "\n" : l).Where(l => l != "").ToList();
        }

        private static string Comment(string code)
        {
            string[] lines = code.Split('\n');
            bool bProcs = lines.Any(l => ProcRx.IsMatch(l));
            var result = new List<string>();
            for (int i = 0; i < lines.Length; i++)
            {
                Match m = ProcRx.Match(lines[i]);
                if (m.Success || (!bProcs && i == 0))
                    result.Add(Regex.Match(lines[i], @"^\s*").Value + "' " + (m.Success ? m.Groups[1].Value + ": what it does." : "What these lines do."));
                result.Add(lines[i]);
            }
            return string.Join("\n", result);
        }

        private static string Indent(string code)
        {
            int n = 0;
            var result = new List<string>();
            foreach (string line in code.Split('\n').Select(l => l.Trim()))
            {
                if (Regex.IsMatch(line, @"^(End\s+(Sub|Function|Property|If|With|Select)|Next|Loop|Wend|Else|ElseIf|Case)\b", RegexOptions.IgnoreCase))
                    n = Math.Max(0, n - 1);
                result.Add(line == "" ? "" : new string(' ', 4 * n) + line);
                if (ProcRx.IsMatch(line) || Regex.IsMatch(line, @"^(For|Do|While|With|Select|Else|ElseIf|Case)\b|^If\b.*\bThen$", RegexOptions.IgnoreCase))
                    n++;
            }
            return string.Join("\n", result);
        }
    }
}
