/*
 * Colours VBA source in a rich text box as it is edited. Each text change rescans the whole text
 * with two regular expressions, paints everything black, then keywords blue and apostrophe
 * comments green. All colouring is done through the selection, so the user's caret and selection
 * are saved first and restored last.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AutoMacro.UserCtrl
{ 
     public class CodeTextBox : RichTextBox
        {
          
            /// <summary>
            /// Recolours the control's own text on demand with the same pass that OnTextChanged
            /// runs.
            /// </summary>
            public void CodeBeautify()
            {
                CodeBeautify(this);
            }
            private void CodeBeautify(RichTextBox rtCode)
            {
                string[] keywords = { "#If|#Else|#End|#Const|Alias|And|As|Base|Boolean|Byte|ByRef|ByVal|Call|Case|CBool|CByte|CCur|CDate|CDbl|CInt|CLng|CLngLng|CLngPtr|Compare|Const|CSng|CStr|Currency|CVar|Database|Date|Declare|DefBool|DefByte|DefDate|DefDec|DefDouble|DefInt|DefLng|DefLngLng|DefLngPtr|DefObj|DefSng|DefStr|Dim|Do|Double|Each|Else|ElseIf|Empty|End|Enum|Erase|Error|Event|Exit|Explicit|FALSE|For|Friend|Function|Get|Global|GoTo|If|IIf|Implements|Integer|Is|Let|LBound|Lib|Like|Long|LongLong|Loop|LSet|Me|Mod|New|Next|Not|Nothing|Null|Object|On|Option|Optional|Or|ParamArray|Preserve|Private|Property|Public|RaiseEvent|ReDim|Resume|Return|RSet|Select|Set|Single|Static|Step|Stop|String|Sub|Text|Then|To|TRUE|Type|TypeOf|UBound|Until|Variant|Wend|While|With|WithEvents" };
                // Word boundaries stop keywords matching inside longer identifiers, such as "Do"
                // within "Double"; the leading one is "no word character before", so that #If
                // matches too. VBA keywords are case-insensitive.
                string keywordPattern = "(?<!\\w)(" + String.Join("|", keywords) + ")\\b";
                MatchCollection keywordMatches = Regex.Matches(rtCode.Text, keywordPattern, RegexOptions.IgnoreCase);

                // With Multiline, $ matches at each line end, so the lazy .+? runs from an
                // apostrophe to the end of that line; a lone apostrophe with nothing after it does
                // not match.
                string commentPattern = "(\\'.+?$|\\'\\*.+?\\*\\/)";
                MatchCollection commentMatches = Regex.Matches(rtCode.Text, commentPattern, RegexOptions.Multiline);

                // Saved because every colouring step below moves the selection.
                int originalIndex = rtCode.SelectionStart;
                int originalLength = rtCode.SelectionLength;

                Color drawColor = Color.Black;
                // Painting everything black first clears colour left on words that are no longer
                // keywords.
                rtCode.SelectionStart = 0;
                rtCode.SelectionLength = rtCode.Text.Length;
                rtCode.SelectionColor = drawColor;
                foreach (Match m in keywordMatches)
                {
                    rtCode.SelectionStart = m.Index;
                    rtCode.SelectionLength = m.Length;
                    rtCode.SelectionColor = Color.Blue;
                }

                // Comments are painted after keywords, so a keyword inside a comment ends up
                // green.
                foreach (Match m in commentMatches)
                {
                    rtCode.SelectionStart = m.Index;
                    rtCode.SelectionLength = m.Length;
                    rtCode.SelectionColor = Color.Green;
                }
                rtCode.SelectionStart = originalIndex;
                rtCode.SelectionLength = originalLength;
                // Text typed at the restored caret takes this colour, so new input starts black.
                rtCode.SelectionColor = drawColor;
                
            }
        
            protected override void OnTextChanged(EventArgs e)
            {
                // Recolouring runs before base raises TextChanged, so handlers see the coloured
                // text.
                CodeBeautify(this);
                base.OnTextChanged(e);
            }
        }
}
