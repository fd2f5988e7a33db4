using AutoMacro.Forms;
using AutoMacro.Utils;
using OpenAI_API.Chat;
using OpenAI_API;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinForms.Controls.SyntaxEditor.Taggers;
using Telerik.WinForms.SyntaxEditor.Core.Text;
using Telerik.WinForms.SyntaxEditor.Core.Tagging;
using Telerik.WinControls.SyntaxEditor.UI;
using System.Text.Json;
using Newtonsoft.Json;

namespace AutoMacro.UserCtrl
{
    public partial class CommentView : UserControl
    {
        private OpenAIAPI api = new("YOUR_OPENAI_API_KEY") { ApiUrlFormat = Utils.RegEdit.GetAIServiceUrl() + "/{0}/{1}" };

        #region Private Fields

        private bool bActivated { get; set; }

        private int intStartLine { get; set; }
        private int intEndLine { get; set; }
        private int intStartCol { get; set; }
        private int intEndCol { get; set; }
        private bool bSelection { get; set; }
        private bool bProcessingCom { get; set; }
        private Connect connect;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CommentView"/> class.
        /// </summary>
        /// <param name="openAI_cs">The AI host that provides the connection to the code editor.</param>
        public CommentView(OpenAI_cs openAI_cs)
        {
            // InitializeComponent must run first because InitializeLanguage and Initialize write
            // to the controls and binding sources it creates.
            InitializeComponent();
            InitializeLanguage();
            Initialize();

            connect = openAI_cs.connectAI;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Checks the activation.
        /// </summary>
        /// <param name="bActivated">if set to <c>true</c> [b activated].</param>
        public void CheckActivation(bool bActivated)
        {
            this.bActivated = bActivated;
        }

        /// <summary>
        /// Initializes the language.
        /// </summary>
        public void InitializeLanguage()
        {
            lblCommentFrequency.Text = Properties.Resources.CommentView_CommentFrequency;
            lblCommentDetailLevel.Text = Properties.Resources.CommentView_CommentDetailLevel;
            btnCommentHighlightCode.Text = Properties.Resources.CommentView_CommentHighlightCode;
            btnCommentProcedure.Text = Properties.Resources.CommentView_CommentProcedure;
            btnInsert.Text = Properties.Resources.CommentView_Insert;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            // Both scales run from 1 to 10, matching the ranges described to the model in
            // CommentCode_Inefficient.
            for (int i = 1; i <= 10; i++)
            {
                srcCommentDetailLevel.Add(new DataItem
                {
                    Id = i,
                    Name = i.ToString()
                });

                srcCommentFrequency.Add(new DataItem
                {
                    Id = i,
                    Name = i.ToString()
                });
            }

            // Restores the last saved choices; the drop-down handlers below save every change.
            dropDownListCommentFrequenzy.Text = RegEdit.GetCommentFrequency();
            dropDownListCommentDetailLevel.Text = RegEdit.GetCommentDetail();
        }

        /// <summary>
        /// Handles the Click event of the BtnCommentSelected control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnCommentSelected(object sender, EventArgs e)
        {
            if (!bActivated)
            {
                new FrmActivationFailed_Login().ShowDialog();
                return;
            }

            if (connect.pane == null)
                connect.GetActiveCodePane();

            // generate AI...
            string code = connect.GetSelection();

            connect.pane.GetSelection(out int startLine, out int startCol, out int endLine, out int endCol);

            // The line range is kept so BtnInsertCode can check that the same lines are still
            // selected before replacing them. Columns are stored but not compared.
            intStartLine = startLine;
            intEndLine = endLine;
            intStartCol = startCol;
            intEndCol = endCol;

            // bSelection tells BtnInsertCode whether to compare against the current selection or
            // the current procedure.
            bSelection = true;

            CommentCode_New(code);
            connect.ReleaseVBE_COMs();
        }

        /// <summary>
        /// Handles the Click event of the BtnCommentProcedure control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnCommentProcedure(object sender, EventArgs e)
        {
            if (!bActivated)
            {
                new FrmActivationFailed_Login().ShowDialog();
                return;
            }

            if (connect.pane == null)
                connect.GetActiveCodePane();

            // generate AI...
            string strProcedureName = connect.GetCurrentProcedure();

            connect.GetProcedureByName(strProcedureName, out string strCode, out int startProcLine, out int endProcLine);

            intStartLine = startProcLine;
            intEndLine = endProcLine;

            bSelection = false;

            CommentCode_New(strCode);
            connect.ReleaseVBE_COMs();
        }

        /// <summary>
        /// Generates the right click.
        /// </summary>
        /// <param name="strInput">The string input.</param>
        public void GenRightClick(string strInput)
        {
            if (!bActivated)
            {
                new FrmActivationFailed_Login().ShowDialog();
                return;
            }

            // Connect sends the selection, or the procedure at the cursor when nothing is selected.
            // The range is kept as the buttons keep it, so BtnInsertCode replaces those lines.
            bSelection = connect.GetSelection().Trim() != "";
            connect.pane.GetSelection(out int startLine, out _, out int endLine, out _);
            if (!bSelection)
                connect.GetProcedureByName(connect.GetCurrentProcedure(), out _, out startLine, out endLine);
            intStartLine = startLine;
            intEndLine = endLine;

            // generate AI...
            CommentCode_New(strInput);
        }

        /// <summary>
        /// Handles the Click event of the BtnInsert control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnInsertCode(object sender, EventArgs e)
        {
            if (!bActivated)
            {
                new FrmActivationFailed_Login().ShowDialog();
                return;
            }

            // Inserting while a reply is still streaming would write partial text into the module.
            if (bProcessingCom)
            {
                MessageBox.Show("Still Processing...", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string strReceivedCode = radSyntaxEditorAddCommentToCode.Document.CurrentSnapshot.GetText();

            if (bSelection)
            {
                if (connect.pane == null)
                    connect.GetActiveCodePane();
                connect.pane.GetSelection(out int startLine, out int startCol, out int endLine, out int endCol);

                // Only the start and end lines are compared, so a different column range on the
                // same lines still passes.
                if (intStartLine == startLine && intEndLine == endLine)
                    connect.ReplaceSelection(strReceivedCode, intStartLine, intEndLine);
                else
                    MessageBox.Show("Please select the same code area to insert the commented code.");
            }
            else
            {
                string strProcedureName = connect.GetCurrentProcedure();
                connect.GetProcedureByName(strProcedureName, out string strCode, out int startProcLine, out int endProcLine);

                // The current procedure is looked up again. If the cursor has moved to another
                // procedure, or its lines have shifted, nothing is replaced.
                if (intStartLine == startProcLine && intEndLine == endProcLine)
                    connect.ReplaceSelection(strReceivedCode, intStartLine, intEndLine);
                else
                    MessageBox.Show("Please select the same code area to insert the commented code.");
            }

            connect.ReleaseVBE_COMs();
        }

        public static string InsertCommentsIntoCode(string response, string code)
        {
            var comments = ExtractComments(response);
            var codeLines = code.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).ToList();
            // Entries number the lines of the code as sent and come in ascending order, so each
            // line inserted so far moves the later ones down by one.
            int nInserted = 0;

            foreach (var kvp in comments)
            {
                if (kvp.Key.EndsWith("i"))
                {
                    // Insert comment on a new line
                    int lineIndex = int.Parse(kvp.Key.TrimEnd('i')) - 1 + nInserted++;
                    codeLines.Insert(lineIndex, kvp.Value);
                }
                else
                {
                    // Append comment to the existing line
                    int lineIndex = int.Parse(kvp.Key) - 1 + nInserted;
                    codeLines[lineIndex] += " " + kvp.Value;
                }
            }

            // Lines are rejoined with "\n" whatever line breaks the input used.
            return string.Join("\n", codeLines);
        }

        private static Dictionary<string, string> ExtractComments(string response)
        {
            var comments = new Dictionary<string, string>();
            // The response must contain the marker "===END_JSON===". Only the text between the
            // first marker and the next one, or the end, is read.
            var sections = response.Split(new string[] { "===END_JSON===" }, StringSplitOptions.None);
            var lines = sections[1].Trim().Split(new string[] { "\n" }, StringSplitOptions.None);

            foreach (var line in lines)
            {
                var parts = line.Split(new string[] { ", " }, StringSplitOptions.None);
                // A line is used only when it splits into exactly two parts, so a comment that
                // itself contains ", " is dropped. A repeated key keeps its last value.
                if (parts.Length == 2)
                {
                    comments[parts[0].Trim()] = parts[1].Trim();
                }
            }

            return comments;
        }

        /// <summary>
        /// Streams the and insert comments asynchronous.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="code">The code.</param>
        public async Task StreamAndInsertCommentsAsync(HttpContent content, string code)
        {
            using (var stream = await content.ReadAsStreamAsync())
            using (var reader = new StreamReader(stream))
            {
                string line;
                // As in InsertCommentsIntoCode, each line inserted so far moves the later ones down.
                int nInserted = 0;

                // Skip the first JSON part
                while ((line = await reader.ReadLineAsync()) != null && line != "===END_JSON===") { }

                // Read and process the comments
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    var comment = ExtractSingleComment(line);
                    if (comment != null)
                    {
                        if (comment.Value.Key.EndsWith("i"))
                        {
                            // Insert comment on a new line
                            int lineIndex = int.Parse(comment.Value.Key.TrimEnd('i').Replace("Line ", "")) - 1 + nInserted++;
                            // Each comment re-splits and rejoins the whole text. The editor is
                            // refreshed after every one, with a 50 ms pause so the changes appear
                            // one by one.
                            code = InsertAtLine(code, comment.Value.Value, lineIndex);
                        }
                        else
                        {
                            // Append comment to the existing line
                            int lineIndex = int.Parse(comment.Value.Key.Replace("Line ", "")) - 1 + nInserted;
                            code = AppendToLine(code, comment.Value.Value, lineIndex);
                        }

                        // Update the RadSyntaxEditor: its Document is the text it shows and
                        // Insert, Copy and Save read.
                        radSyntaxEditorAddCommentToCode.Document = new TextDocument(code);

                        // Add a delay for better visualization
                        await Task.Delay(50);
                    }
                }
            }
        }

        private KeyValuePair<string, string>? ExtractSingleComment(string line)
        {
            // Split the line by ", " to handle the JSON-like structure
            var parts = line.Split(new string[] { ", " }, StringSplitOptions.None);
            if (parts.Length == 2)
            {
                return new KeyValuePair<string, string>(parts[0].Trim(), parts[1].Trim());
            }
            return null;
        }

        private string InsertAtLine(string code, string comment, int index)
        {
            var lines = code.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).ToList();
            lines.Insert(index, comment);
            return string.Join("\n", lines);
        }

        private string AppendToLine(string code, string comment, int index)
        {
            var lines = code.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).ToList();
            lines[index] += " " + comment;
            return string.Join("\n", lines);
        }

        public void ColorTextAfterApostrophe(RichTextBox richTextBox)
        {
            int startColor = 0;
            bool colorFlag = false;

            for (int i = 0; i < richTextBox.TextLength; i++)
            {
                char currentChar = richTextBox.Text[i];

                // Colouring starts at the first apostrophe on a line and runs to the newline,
                // which is included in the span. The last character of the text also closes a
                // span.
                if (currentChar == '\'' && !colorFlag)
                {
                    startColor = i;
                    colorFlag = true;
                }
                else if ((currentChar == '\n' || i == richTextBox.TextLength - 1) && colorFlag)
                {
                    richTextBox.Select(startColor, i - startColor + 1);
                    richTextBox.SelectionColor = System.Drawing.Color.Green;
                    colorFlag = false;
                }
            }

            richTextBox.DeselectAll();
        }

        public static string FormatForChatGPT(string vbaCode)
        {
            // CRLF is folded to LF. Quotes stay as they are, since the chat library escapes the
            // message when it writes the request. Lone "\r" characters are left as they are.
            return vbaCode.Replace("\r\n", "\n");
        }

        /// <summary>
        /// Comments the code.
        /// </summary>
        /// <param name="strVBAcode">The string vBAcode.</param>
        private async void CommentCode_Inefficient(string strVBAcode)
        {
            // The buttons stay disabled while the reply streams, so a second request cannot start
            // over the first. bProcessingCom also blocks BtnInsertCode until the reply is done.
            btnCommentHighlightCode.Enabled = false;
            btnCommentProcedure.Enabled = false;
            btnInsert.Enabled = false;
            radSyntaxEditorAddCommentToCode.Enabled = false;

            // Both settings come from the drop-down text, which Initialize fills with 1 to 10.
            int commentFrequency = int.Parse(dropDownListCommentFrequenzy.Text);
            int detailLevel = int.Parse(dropDownListCommentDetailLevel.Text);

            bProcessingCom = true;


            var chat = api.Chat.CreateConversation();
            chat.Model = "gpt-3.5-turbo";
            // Temperature 0 keeps replies as repeatable as the service allows for the same code
            // and settings.
            chat.RequestParameters.Temperature = 0.0;

            chat.AppendSystemMessage("Your job is to add comments to the code provided. " +
                "You have two settings, commentFrequency and detailLevel." +
                "_- commentFrequency is a numeric scale from 1 to 10, where 1 would only have sparse comments and 10 would have comments for every line of code." +
                "_- detailLevel is a numeric scale from 1 to 10, where 1 would have the comment contain only basic information and 10 would have the comment contain a very detailed message." +
                "_These are your settings:" +
                "_- commentFrequency: " + commentFrequency + "-detailLevel: " + detailLevel);

            string formattedVBACode = FormatForChatGPT(strVBAcode);

            var buffer = new StringBuilder();

            try
            {
                // Empty input sends no request, and the buttons are still re-enabled below.
                if (formattedVBACode != "")
                {
                    // this can be called any number of times during the conversation
                    chat.AppendUserInput(formattedVBACode);

                    await foreach (var res in chat.StreamResponseEnumerableFromChatbotAsync())
                    {
                        // Only chunks that are exactly a code fence are dropped. A fence split
                        // across chunks, or sent together with code, stays in the text.
                        if (res == "```vba" || res == "```")
                        {
                            continue;
                        }
                        buffer.Append(res);
                    }

                    string actualCode = buffer.ToString();

                    // Each reply replaces the editor's whole document.
                    radSyntaxEditorAddCommentToCode.Document = new TextDocument(actualCode);
                    var visualBasicTagger = new VisualBasicTagger(radSyntaxEditorAddCommentToCode.SyntaxEditorElement);
                    radSyntaxEditorAddCommentToCode.TaggersRegistry.RegisterTagger<ClassificationTag>(visualBasicTagger);

                    radSyntaxEditorAddCommentToCode.SyntaxEditorElement.ShowLineNumbers = RegEdit.GetAISyntaxNumbers();

                    double editorFontSize = Math.Truncate(Convert.ToDouble(RegEdit.GetEditorFontSize()));
                    int editorFontSizeInt = Convert.ToInt32(editorFontSize);
                    int additionalFontSize = 9;
                    // The net effect is one point larger than the stored size: a stored 12 gives
                    // 12 - 9 + 10 = 13. Fractions are dropped first, so 11.7 also gives 12.
                    int internalFontSize = editorFontSizeInt - additionalFontSize + 10; // value to meet the requirements from telerik syntaxeditor
                    float adjustedFontSize = internalFontSize;

                    var fnt = new Font("Courier New (Western)", adjustedFontSize);
                    var element = radSyntaxEditorAddCommentToCode.SyntaxEditorElement;

                    element.EditorFontSize = adjustedFontSize;
                    element.EditorFontFamily = new Telerik.WinControls.SyntaxEditor.UI.FontFamily("Courier New (Western)");
                }
            }
            catch (Exception e)
            {
                // The buttons and the editor below are re-enabled whether or not the request
                // succeeded.
                MessageBox.Show(e.Message, Properties.Resources._Error);
            }

            bProcessingCom = false;
            radSyntaxEditorAddCommentToCode.Enabled = true;
            btnCommentHighlightCode.Enabled = true;
            btnCommentProcedure.Enabled = true;
            btnInsert.Enabled = true;
        }

        private async void CommentCode_New(string strVBAcode)
        {
            // CommentCode_Inefficient runs until its first await and then returns here. The reply
            // arrives later on the UI thread.
            CommentCode_Inefficient(strVBAcode);
        }



        public string ModifyVbaCodeWithComments(string strVBAcode, string buffer)
        {
            List<string> codeLines = new List<string>(strVBAcode.Split(new string[] { "\r\n" }, StringSplitOptions.None));
            string[] optimizedCodeLines;

            // Determine and handle line break scenario
            if (buffer.Contains("\\n"))
            {
                // This is a string representation within quotes
                optimizedCodeLines = buffer.Split(new string[] { "\\n" }, StringSplitOptions.None);
            }
            else
            {
                // Assume actual newlines
                optimizedCodeLines = buffer.Split('\n');
            }


            // Walks the reply from its last entry to its first. When entries come in ascending
            // line order, a line inserted near the bottom then never shifts the numbers of entries
            // still waiting higher up.
            for (int lineIndex = optimizedCodeLines.Length - 1; lineIndex >= 0; lineIndex--)
            {
                var line = optimizedCodeLines[lineIndex];

                // Regex match with fixed capturing groups
                var match = System.Text.RegularExpressions.Regex.Match(line, @"^(\d+)(i?),\s+(.*)$");

                if (match.Success)
                {
                    var lineNumber = int.Parse(match.Groups[1].Value);
                    var isEmptyLine = !string.IsNullOrEmpty(match.Groups[2].Value);
                    var comment = match.Groups[3].Value;

                    // Numbers outside 1..codeLines.Count are skipped without notice.
                    if (lineNumber <= codeLines.Count && lineNumber > 0)
                    {
                        if (isEmptyLine)
                        {
                            // Inserting a comment line above
                            string originalLine = codeLines[lineNumber - 1];

                            // Indentation preservation
                            if (originalLine != "" && originalLine.Substring(0, 1) == " ")
                            {
                                int leadingSpaces = 0;
                                foreach (var c in originalLine)
                                {
                                    if (c != ' ')
                                        break;
                                    leadingSpaces++;
                                }
                                comment = new string(' ', leadingSpaces) + comment;
                            }

                            codeLines.Insert(lineNumber - 1, comment);
                        }
                        else
                        {
                            // Trailing comment
                            string originalLine = codeLines[lineNumber - 1];

                            // Code is split on "\r\n" only, so a lone trailing "\r" can remain.
                            // The comment goes before it and the "\r" is put back at the end.
                            if (originalLine.Length >= 2 && originalLine.Substring(originalLine.Length - 1, 1) == "\r")
                            {
                                codeLines[lineNumber - 1] = originalLine.Substring(0, originalLine.Length - 1) + " " + comment + "\r";
                            }
                            else
                            {
                                codeLines[lineNumber - 1] += " " + comment;
                            }
                        }
                    }
                }
            }

            // Join lines with newline to make suitable for VBA.
            return string.Join("\n", codeLines);
        }

        public string ModifyVbaCodeWithComments_Inefficient(string strVBAcode, string buffer)
        {
            // Split the original VBA code into an array, cleaning it from \r\n in the process
            List<string> codeLines = new List<string>(strVBAcode.Split(new string[] { "\r\n" }, StringSplitOptions.None));

            // Analyze the new code
            string[] optimizedCodeLines;

            // Determine and handle line break scenario
            if (buffer.Contains("\\n"))
            {
                // This is a string representation within quotes
                optimizedCodeLines = buffer.Split(new string[] { "\\\n" }, StringSplitOptions.None);
            }
            else
            {
                // Assume actual newlines
                optimizedCodeLines = buffer.Split('\n');
            }

            // Iterate through each line in the optimized code
            for (int i = optimizedCodeLines.Length - 1; i >= 0; i--)
            {
                var line = optimizedCodeLines[i];
            }

            // Join modified lines back into a single code string
            return string.Join("\n", codeLines);
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Handles the Click event of the btnInsertSmall control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private async void BtnInsert(object sender, EventArgs e)
        {
            if (connect.pane == null)
                connect.GetActiveCodePane();

            connect.InsertLine(radSyntaxEditorAddCommentToCode.Document.CurrentSnapshot.GetText(), 0, true);
            connect.ReleaseVBE_COMs();
        }

        /// <summary>
        /// Handles the Click event of the BtnCopy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private async void BtnCopy(object sender, EventArgs e)
        {
            Clipboard.SetText(radSyntaxEditorAddCommentToCode.Document.CurrentSnapshot.GetText());
        }

        /// <summary>
        /// Handles the Click event of the BtnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private async void BtnSave(object sender, EventArgs e)
        {
            connect.SaveCustomCode_AI(radSyntaxEditorAddCommentToCode.Document.CurrentSnapshot.GetText());
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the dropDownListCommentFrequenzy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void dropDownListCommentFrequenzy_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Saved at once so the next CommentView starts with the same setting.
            RegEdit.SetCommentFrequency(dropDownListCommentFrequenzy.Text);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the dropDownListCommentDetailLevel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void dropDownListCommentDetailLevel_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            RegEdit.SetCommentDetail(dropDownListCommentDetailLevel.Text);
        }

        #endregion
    }
}
