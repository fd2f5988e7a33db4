/*
 * Hosts a panel where the user describes code, streams a chat model's reply, and splits that reply
 * into a highlighted VBA editor and an explanation box. A request starts from the Generate button,
 * from Enter in the prompt box, or from GenRightClick. Each of these goes through InitChat_Gen,
 * which captures and records the prompt, and then StartChat_Gen, which streams the reply and
 * afterwards re-enables input and clears the per-request settings. bChatStarted_Gen is the shared
 * flag that keeps a second stream from starting while one runs, and it blocks keyboard submission
 * and history browsing meanwhile. Finished code can be inserted into the active code pane, copied,
 * or saved through the Connect taken from the OpenAI_cs passed in.
 */
using Microsoft.Vbe.Interop;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinForms.Controls.SyntaxEditor.Taggers;
using Telerik.WinForms.Controls.SyntaxEditor.Utilities;
using Telerik.WinForms.SyntaxEditor.Core.Text;
using Telerik.WinForms.SyntaxEditor.Core;
using Telerik.WinForms.SyntaxEditor.Core.Tagging;
using OpenAI_API.Chat;
using OpenAI_API;
using AutoMacro.Forms;
using AutoMacro.Utils;
using MyCompany.Office;
using Newtonsoft.Json;
using System.Text.Json;
using MyCompany;
using Microsoft.Win32;

namespace AutoMacro.UserCtrl
{
    public partial class GenerateCodeView : UserControl
    {
        /// <summary>
        /// Set only through CheckActivation; while false, the Generate button and GenRightClick
        /// show the activation dialog instead of sending anything.
        /// </summary>
        private bool bActivated;
        private int collapsiblePanelLabelHeight = 25; // big to be behind description panel

        /// <summary>
        /// The request URL format is the service URL read through RegEdit followed by two
        /// placeholders that the client fills in.
        /// </summary>
        OpenAIAPI api = new OpenAIAPI("YOUR_OPENAI_API_KEY") { ApiUrlFormat = Utils.RegEdit.GetAIServiceUrl() + "/{0}/{1}" };

        /// <summary>
        /// True from the start of StartChat_Gen until its end, including after a caught failure;
        /// InitChat_Gen and the key handler both check it.
        /// </summary>
        private bool bChatStarted_Gen;
        private string prompt_Gen = "";
        /// <summary>
        /// These are set only by GenRightClick and cleared by ResetVariables after every request,
        /// so a request from the button uses the plain system prompt and is never auto-inserted.
        /// </summary>
        private bool bProcedure;
        private bool bAutoInsert;
        private string strProcedure_B4 = "";
        private string strProcedure_Aft = "";

        /// <summary>
        /// Submitted prompts, oldest first. currentPromptIndex is the entry shown while browsing
        /// and equals Count after a submit, so the first Up shows the latest prompt.
        /// </summary>
        List<string> promptsHistory = new List<string>();
        int currentPromptIndex = -1;

        Connect connect;
        OpenAI_cs openAI;

        public GenerateCodeView()
        {
            InitializeAll();
            this.richTextBoxDescribeCode.Select();
        }

        /// <summary>
        /// Takes the Connect used by insert and save from the given OpenAI_cs; the parameterless
        /// constructor leaves both openAI and connect unset.
        /// </summary>
        public GenerateCodeView(OpenAI_cs openAI)
        {
            this.openAI = openAI;
            InitializeAll();
            connect = openAI.connectAI;
            this.richTextBoxDescribeCode.Select();
        }

        public void CheckActivation(bool bActivated)
        {
            this.bActivated = bActivated;
        }

        public void InitializeLanguage()
        {
            radCollapsiblePanelExplanation.HeaderText = Properties.Resources.GenerateCodeView_Explanation;
            radGroupVBACode.HeaderText = Properties.Resources.GenerateCodeView_VBACodeLabel;
            radGroupDescribe.HeaderText = Properties.Resources.GenerateCodeView_DescribeCode;
            btnSend.Text = "Generate";
        }

        #region Events
        private void ExplanationPanelContainer_SizeChanged(object sender, EventArgs e)
        {
            // The VBA group is placed just below the explanation header plus its content. With the
            // designer sizes, 133 + 25 = 158, and the group height is 600 - 138 - 158 = 304, which
            // matches the designer layout.
            int newY = (sender as CollapsiblePanelPanelContainer).Size.Height + collapsiblePanelLabelHeight;
            this.radGroupVBACode.Location = new System.Drawing.Point(0, newY);
            this.radGroupVBACode.Height = this.Size.Height - this.radGroupDescribe.Height - newY;
        }
        private void GenerateCodeView_SizeChanged(object sender, EventArgs e)
        {
            // Same placement as above, but it uses the whole collapsible panel height; 600 - 158 -
            // 138 again gives 304.
            int collapsibleHeight = radCollapsiblePanelExplanation.Height;
            this.radGroupVBACode.Location = new System.Drawing.Point(0, collapsibleHeight);
            this.radGroupVBACode.Height = this.Height - collapsibleHeight - this.radGroupDescribe.Height;
        }
        #endregion

        private void InitializeAll()
        {
            InitializeComponent();
            InitializeLanguage();
            this.SizeChanged += new EventHandler(GenerateCodeView_SizeChanged);
        }


        private void BtnSubmit_Generator_Click(object sender, EventArgs e)
        {
            if (!bActivated)
            {
                new Forms.FrmActivationFailed_Login().ShowDialog();
                return;
            }
            InitChat_Gen();
        }

        /// <summary>
        /// Entry point for a request prepared outside the view. It puts the text in the prompt box,
        /// records whether the code goes into an existing procedure, reads auto-insert from the
        /// registry, and then submits the request the way the button does.
        /// </summary>
        public void GenRightClick(string strInput, bool bProcedure, string strProcedure_B4, string strProcedure_Aft)
        {
            if (!bActivated)
            {
                new Forms.FrmActivationFailed_Login().ShowDialog();
                return;
            }

            richTextBoxDescribeCode.Text = strInput;
            this.bProcedure = bProcedure;
            bAutoInsert = RegEdit.GetAIAutoInsert();
            this.strProcedure_B4 = strProcedure_B4;
            this.strProcedure_Aft = strProcedure_Aft;
            InitChat_Gen();
        }

        private void InitChat_Gen()
        {
            // Only non-empty text is captured. The box and the editor are cleared before streaming
            // starts.
            if (richTextBoxDescribeCode.Text != "")
            {
                prompt_Gen = richTextBoxDescribeCode.Text;

                richTextBoxDescribeCode.Enabled = false;
                commandBarStripElement1.Enabled = false;

                richTextBoxDescribeCode.Text = "";
                radSyntaxEditorVBACode.Document = new TextDocument("");

                // Add prompt to history
                promptsHistory.Add(prompt_Gen);

                // Reset index to the end of history every time a new prompt is submitted
                currentPromptIndex = promptsHistory.Count;
            }

            // When the box was empty and nothing is running, StartChat_Gen still runs, but it
            // sends no request because prompt_Gen is empty.
            if (!bChatStarted_Gen)
            {
                StartChat_Gen();
            }
        }

        private void ResetVariables()
        {
            bProcedure = false;
            bAutoInsert = false;
            strProcedure_B4 = "";
            strProcedure_Aft = "";
            prompt_Gen = "";
        }

        /// <summary>
        /// Because this is async void, callers return at the first await. Failures inside the try
        /// are shown in a message box instead of reaching the caller. Started from a UI event, the
        /// loop resumes on the UI thread, so it can update the controls directly.
        /// </summary>
        public async void StartChat_Gen()
        {
            bChatStarted_Gen = true;
            var chat = api.Chat.CreateConversation();
            chat.Model = "gpt-4o";
            chat.RequestParameters.Temperature = 0.0;

            // give instruction as System
            string promptSys = "";
            try
            {
                if (bProcedure)
                {
                    promptSys = "You are a VBA help bot, located in the VBA Editor. Users will ask you questions about VBA / Excel and you will respond. Please note that _anyone using this chat already has the VBA Editor open and should have a basic understanding of VBA / Macros._This code will be inserted into a procedure. When responding DO NOT respond with a procedure. Omit Sub ... and End Sub because this will already exist where the code is added.";
                }
                else
                {
                    promptSys = "You are a VBA help bot, located in the VBA Editor. Users will ask you questions about VBA / Excel and you will respond. Please note that _anyone using this chat already has the VBA Editor open and should have a basic understanding of VBA / Macros.";
                }

                chat.AppendSystemMessage(promptSys);

                // With no prompt, no reply is streamed; only the auto-insert step below can still
                // run.
                if (prompt_Gen != "")
                {
                    chat.AppendUserInput(prompt_Gen);
                    prompt_Gen = "";

                    richTextBoxExplain.Enabled = true;
                    radSyntaxEditorVBACode.Enabled = true;
                    radSyntaxEditorVBACode.Visible = true;

                    richTextBoxExplain.Text = "";
                    bool inVBABlock = false;
                    bool buffering = false;
                    bool doneVBA = false;
                    StringBuilder currentTextBuffer = new StringBuilder();
                    StringBuilder buffer = new StringBuilder();

                    radSyntaxEditorVBACode.Document = new TextDocument("");

                    // The highlighting tagger and the line-number setting are applied on every
                    // request, so a registry change takes effect with the next reply.
                    VisualBasicTagger visualBasicTagger = new VisualBasicTagger(radSyntaxEditorVBACode.SyntaxEditorElement);
                    radSyntaxEditorVBACode.TaggersRegistry.RegisterTagger<ClassificationTag>(visualBasicTagger);
                    radSyntaxEditorVBACode.SyntaxEditorElement.ShowLineNumbers = RegEdit.GetAISyntaxNumbers();

                    // The registry font size is truncated and then raised by one point: a stored
                    // 10.5 becomes 10, and 10 - 9 + 10 = 11.
                    double editorFontSize = Math.Truncate(Convert.ToDouble(RegEdit.GetEditorFontSize()));
                    float fontSize = Convert.ToInt32(editorFontSize) - 9 + 10;

                    System.Drawing.Font SelectedFont = new System.Drawing.Font("Courier New (Western)", fontSize);
                    var element = radSyntaxEditorVBACode.SyntaxEditorElement;
                    element.EditorFontSize = fontSize;
                    element.EditorFontFamily = new Telerik.WinControls.SyntaxEditor.UI.FontFamily("Courier New (Western)");
                    SelectedFont.Dispose();

                    // Offset in the editor where the next piece of code goes. Each insert advances
                    // it by that piece's length, so the pieces append in order.
                    int nChars = 0;
                    // Each token goes to one of two places. Text ending in a backtick is held in
                    // buffer until it completes an opening ```vba fence, closes the code block, or
                    // turns out to be plain text. Other text goes straight to the editor inside a
                    // code block, or to the explanation box outside one. After the closing fence,
                    // every token is explanation.
                    await foreach (string token in chat.StreamResponseEnumerableFromChatbotAsync())
                    {
                        if (doneVBA)
                        {
                            richTextBoxExplain.AppendText(token);
                            continue;
                        }

                        if (buffering)
                        {
                            buffer.Append(token);
                            string currentBuffer = buffer.ToString();

                            // Example with the tokens "Here ", "``" and "`vba\nSub X". The first
                            // goes to the explanation. The second ends in a backtick and starts
                            // buffering. The third makes "```vba\nSub X", so index is 0, nothing
                            // more is added to the explanation, "\nSub X" goes to the editor, and
                            // nChars becomes 6.
                            if (currentBuffer.Contains("```vba"))
                            {
                                int index = currentBuffer.IndexOf("```vba");
                                richTextBoxExplain.AppendText(currentBuffer.Substring(0, index));

                                radSyntaxEditorVBACode.Document.Insert(nChars, currentBuffer.Substring(index + 6)); // Skip "```vba"
                                // nChars grows by the length of the code after the fence; for the
                                // buffer "ok ```vba" (length 9, fence at 3), it grows by 9 - 3 - 6
                                // = 0.
                                nChars += Math.Max(currentBuffer.Length - index - 6, 0);

                                inVBABlock = true;
                                buffering = false;
                                buffer.Clear();

                                // Trim trailing new lines
                                richTextBoxExplain.Text = richTextBoxExplain.Text.TrimEnd('\n');

                                continue;
                            }

                            // Only a fence seen while inside a code block closes it. The text
                            // before the fence ends the code, and any text after it goes to the
                            // explanation box.
                            if (inVBABlock && currentBuffer.Contains("```"))
                            {
                                int index = currentBuffer.IndexOf("```");
                                // When the fence starts the buffer, no code is inserted.
                                // Everything after the three backticks, such as a newline, goes to
                                // the explanation.
                                if (index > 0)
                                {
                                    radSyntaxEditorVBACode.Document.Insert(nChars, currentBuffer.Substring(0, index));
                                    nChars += index;
                                }

                                richTextBoxExplain.AppendText(currentBuffer.Substring(index + 3));
                                doneVBA = true;
                                inVBABlock = false;
                                buffering = false;
                                buffer.Clear();
                                continue;
                            }

                            // Held text that no longer ends in the start of a fence holds none (an
                            // inline backtick, or another language's fence): it is plain text.
                            if (!StringUtils.EndsInVbaFenceStart(currentBuffer))
                            {
                                if (inVBABlock)
                                {
                                    radSyntaxEditorVBACode.Document.Insert(nChars, currentBuffer);
                                    nChars += currentBuffer.Length;
                                }
                                else
                                {
                                    richTextBoxExplain.AppendText(currentBuffer);
                                }
                                buffering = false;
                                buffer.Clear();
                            }
                        }
                        else
                        {
                            // currentTextBuffer holds only the current token: it is moved to
                            // buffer or flushed before the next token arrives, so it is empty when
                            // the loop ends.
                            currentTextBuffer.Append(token);

                            // Only a token ending in a backtick starts buffering. A token that
                            // holds a whole fence followed by more text is passed on unchanged as
                            // text.
                            if (currentTextBuffer.ToString().EndsWith("`"))
                            {
                                buffering = true;

                                buffer.Append(currentTextBuffer);
                                currentTextBuffer.Clear();
                                continue;
                            }
                            else if (inVBABlock)
                            {
                                radSyntaxEditorVBACode.Document.Insert(nChars, currentTextBuffer.ToString());
                                nChars += currentTextBuffer.Length;
                                currentTextBuffer.Clear();
                            }
                            else
                            {
                                richTextBoxExplain.AppendText(currentTextBuffer.ToString());
                                currentTextBuffer.Clear();
                            }
                        }
                    }

                    // Text still held back when the reply ends (one ending in a backtick) is kept.
                    if (inVBABlock)
                        radSyntaxEditorVBACode.Document.Insert(nChars, buffer.ToString());
                    else
                        richTextBoxExplain.AppendText(buffer.ToString());
                }

                // Auto-insert runs after the stream ends, so the complete code goes in with one
                // call.
                if (bAutoInsert)
                {
                    InsertCode();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources._Error);
            }

            // Runs after both a finished stream and a caught failure, so the view takes the next
            // request. It clears the procedure and auto-insert settings so the next request starts
            // from defaults.
            bChatStarted_Gen = false;

            richTextBoxDescribeCode.Enabled = true;
            commandBarStripElement1.Enabled = true;

            ResetVariables();
        }

        /// <summary>
        /// Looks up the active code pane only when Connect holds none, inserts the whole editor
        /// text, and then releases the editor's COM objects.
        /// </summary>
        private void InsertCode()
        {
            if (connect.pane == null)
            {
                connect.GetActiveCodePane();
            }

            connect.InsertLine(radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText(), 0, true);
            connect.ReleaseVBE_COMs();
        }

        /// <summary>
        /// These handlers are marked async but contain no await, so each one runs synchronously,
        /// like an ordinary handler.
        /// </summary>
        private async void BtnInsert(object sender, EventArgs e)
        {
            InsertCode();
        }

        private async void BtnCopy(object sender, EventArgs e)
        {
            Clipboard.SetText(radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText());
        }

        private async void BtnSave(object sender, EventArgs e)
        {
            connect.SaveCustomCode_AI(radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText());
        }

        /// <summary>
        /// Enter without Shift submits, and Shift+Enter types a newline; all three keys are ignored
        /// while a reply streams. With two prompts, the index starts at 2. Up shows the second
        /// prompt (index 1), and Up again shows the first (index 0). Down returns to index 1, which
        /// is Count - 1, so the next Down moves to 2 and clears the box.
        /// </summary>
        private void txtPromptChat_KeyDown(object sender, KeyEventArgs e)
        {
            if (!bChatStarted_Gen && !e.Shift && e.KeyCode == Keys.Enter)
            {
                InitChat_Gen();
                e.SuppressKeyPress = true; // Prevents the 'ding' sound
            }
            else if (!bChatStarted_Gen && !e.Shift && e.KeyCode == Keys.Up)
            {
                if (currentPromptIndex > 0)
                {
                    currentPromptIndex--;
                    this.richTextBoxDescribeCode.Text = promptsHistory[currentPromptIndex];
                }
            }
            else if (!bChatStarted_Gen && !e.Shift && e.KeyCode == Keys.Down)
            {
                if (currentPromptIndex < promptsHistory.Count - 1)
                {
                    currentPromptIndex++;
                    this.richTextBoxDescribeCode.Text = promptsHistory[currentPromptIndex];
                }
                else if (currentPromptIndex == promptsHistory.Count - 1)
                {
                    currentPromptIndex++;
                    this.richTextBoxDescribeCode.Text = "";
                }
                else
                {
                    // Already past the newest prompt: the index stays at Count and the box is just
                    // cleared.
                    this.richTextBoxDescribeCode.Text = "";
                }
            }
        }
    }
}
