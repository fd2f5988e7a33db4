/*
 * Sends the VBA code in the syntax editor, plus an optional issue description, to a chat model and
 * streams the reply back into the same editor, replacing the original code. The Debug button,
 * Enter in the description box and FixRightClick (which first loads code and right-click context
 * into the editor) all go through InitChat_Gen. InitChat_Gen checks that code is present, records
 * the prompt in history and starts StartChat_Gen unless a request is already running. The fields
 * holding the code, prompt and right-click context are filled before a request and cleared by
 * ResetVariables after it. The Insert, Copy and Save buttons then act on whatever text the editor
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using OpenAI_API.Chat;
using AutoMacro.Utils;
using AutoMacro.Forms;
using Telerik.WinForms.Controls.SyntaxEditor.Taggers;

namespace AutoMacro.UserCtrl
{
    public partial class aiCodeFixer : UserControl
    {
        /// <summary>
        /// Pixel height added to the explanation container's height to place the VBA group just
        /// below the collapsible panel's header.
        /// </summary>
        int collapsiblePanelLabelHeight = 25;
        /// <summary>
        /// Every request path checks this, and it stays false until CheckActivation(true), so by
        /// default the activation dialog is shown and nothing is sent.
        /// </summary>
        private bool bActivated = false;
        /// <summary>
        /// True while StartChat_Gen runs; it stops InitChat_Gen from starting a second request and
        /// disables the Enter and history keys in the description box.
        /// </summary>
        private bool bChatStarted_Gen = false;
        private string prompt_Gen = "";
        private string codeToFix = "";
        private bool bProcedure = false;
        private bool bAutoInsert = false;
        private string strProcedure_B4 = "";
        private string strProcedure_Aft = "";
        private List<string> promptsHistory = new List<string>();
        /// <summary>
        /// After each send this is set to Count, one past the last entry. Example: after two sends
        /// it is 2, the first Up shows entry 1 and the next Up shows entry 0.
        /// </summary>
        private int currentPromptIndex = -1;
        Connect connect; // Comunicacion con Excel y VBE
        VisualBasicTagger vbtagger;
        private OpenAI_cs openAI;
        /// <summary>
        /// Requests go to the base URL read from the registry; the "/{0}/{1}" suffix is a format
        /// string that the library completes for each endpoint.
        /// </summary>
        private OpenAI_API.OpenAIAPI api = new OpenAI_API.OpenAIAPI("YOUR_OPENAI_API_KEY") { ApiUrlFormat = Utils.RegEdit.GetAIServiceUrl() + "/{0}/{1}" };

        // CONSTRUCTORS
        public aiCodeFixer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Insert and Save use connect, and only this constructor sets it.
        /// </summary>
        public aiCodeFixer(OpenAI_cs openAI)
        {
            this.openAI = openAI;
            InitializeAll();
            connect = openAI.connectAI;
        }

        // INITIALIZATION
        public void CheckActivation(bool bActivated)
        {
            this.bActivated = bActivated;
        }
        public void InitializeLanguage()
        {
           this.radCollapsiblePanelExplanation.HeaderText = Properties.Resources.GenerateCodeView_Explanation;
           this.radGroupVBACode.HeaderText = Properties.Resources.GenerateCodeView_VBACodeLabel;
        }

        /// <summary>
        /// Runs when the explanation panel expands or collapses. Example: container height 130
        /// gives top 155, and with a 600-high control and a 138-high describe group the VBA group
        /// becomes 600-138-155 = 307 high.
        /// </summary>
        private void ExplanationPanelContainer_SizeChanged(object sender, EventArgs e)
        {
            
            Control container = sender as Control;
            int top = container.Size.Height + collapsiblePanelLabelHeight;

            this.radGroupVBACode.Location = new System.Drawing.Point(0, top);
            this.radGroupVBACode.Height = this.Size.Height - this.radGroupDescribe.Height - top;
        }

        /// <summary>
        /// Uses the whole collapsible panel height, header included, instead of container height
        /// plus the label constant.
        /// </summary>
        private void aiCodeFixer_SizeChanged(object sender, EventArgs e)
        {
            int top = this.radCollapsiblePanelExplanation.Height;

            this.radGroupVBACode.Location = new System.Drawing.Point(0, top);
            this.radGroupVBACode.Height = this.Height - top - this.radGroupDescribe.Height;
        }
        void InitializeAll()
        {
            // Must run first: InitializeLanguage and the lines below use the controls it creates.
            InitializeComponent();
            InitializeLanguage();
            this.SizeChanged += aiCodeFixer_SizeChanged;
            this.radSyntaxEditorVBACode.Enabled = true;
            // The designer creates the editor hidden, so it is shown here.
            this.radSyntaxEditorVBACode.Visible = true;
            vbtagger = new VisualBasicTagger(this.radSyntaxEditorVBACode.SyntaxEditorElement);
            this.radSyntaxEditorVBACode.TaggersRegistry.RegisterTagger(vbtagger);
            this.radSyntaxEditorVBACode.SyntaxEditorElement.ShowLineNumbers = RegEdit.GetAISyntaxNumbers();
            var editorFontSize = Math.Truncate(Convert.ToDouble(RegEdit.GetEditorFontSize()));
            // The font size is the truncated registry value plus one. Example: "11.7" becomes 11,
            // then 12.
            float fontSize = Convert.ToInt32(editorFontSize) - 9 + 10;
            var element = this.radSyntaxEditorVBACode.SyntaxEditorElement;
            element.EditorFontSize = fontSize; // Set the font size
            element.EditorFontFamily = new Telerik.WinControls.SyntaxEditor.UI.FontFamily("Courier New (Western)"); // Set Courier New as the font
        }

        // EVENT HANDLERS
        private void BtnSubmit_Generator_Click(object sender, EventArgs e)
        {
            // Without activation a modal dialog opens and no request is made.
            if (!this.bActivated)
            {
                FrmActivationFailed_Login popup = new FrmActivationFailed_Login();
                popup.ShowDialog();
            }
            else
            {
                InitChat_Gen();
            }
        }

        // DEBUG WITH RIGHT CLICK
        public void FixRightClick(string strInput, bool bProcedure, string strProcedure_B4, string strProcedure_Aft)
        {
            if (!this.bActivated)
            {
                FrmActivationFailed_Login popup = new FrmActivationFailed_Login();
                popup.ShowDialog();
            }
            else
            {
                // The editor is cleared and then given the right-click code, because InitChat_Gen
                // reads the code back from the editor.
                this.radSyntaxEditorVBACode.Commands.SelectAllCommand.Execute(null);
                this.radSyntaxEditorVBACode.Commands.DeleteCommand.Execute(null);
                this.radSyntaxEditorVBACode.Document.Insert(0, strInput);
                this.bProcedure = bProcedure;
                // Auto-insert is read only on this path; ResetVariables sets it back to false, so
                // button and Enter requests only fill the editor.
                this.bAutoInsert = RegEdit.GetAIAutoInsert();
                this.strProcedure_B4 = strProcedure_B4;
                this.strProcedure_Aft = strProcedure_Aft;
                InitChat_Gen();
            }
        }

        private void InitChat_Gen()
        {
            // If the editor is empty or holds only whitespace, nothing happens and the description
            // is kept.
            codeToFix = this.radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText().Trim();
            if (codeToFix != "")
            {
                prompt_Gen = this.richTextBoxDescribeCode.Text;
                this.richTextBoxDescribeCode.Enabled = false;
                this.commandBarStripElement1.Enabled = false;
                this.richTextBoxDescribeCode.Text = "";
                promptsHistory.Add(prompt_Gen);
                currentPromptIndex = promptsHistory.Count;

                // If a request is already streaming, this call still overwrites codeToFix and
                // prompt_Gen and adds to the history, but it starts no new request.
                if (!bChatStarted_Gen)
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
            codeToFix = "";
        }

        /// <summary>
        /// Nothing awaits this async void method; its own try/catch handles failures in the
        /// request.
        /// </summary>
        public async void StartChat_Gen()
        {
            bChatStarted_Gen = true;
            var conversation = api.Chat.CreateConversation();
            conversation.Model = "gpt-4o";
            // Temperature 0 keeps replies as repeatable as the model allows.
            conversation.RequestParameters.Temperature = 0;

            string prompt = "";
            try
            {
                prompt = @"Your job is to improve VBA code: correct errors, add comments, rework bad code, etc..";
                conversation.AppendSystemMessage(prompt);
                // Direct User Input:
                if (codeToFix != "")
                {
                    // The user message is the code, a blank line, then the description, which may
                    // be empty.
                    conversation.AppendUserInput(codeToFix + "\n\n" + prompt_Gen);
                    prompt_Gen = "";
                    // The editor is emptied because the reply streams into it in place of the sent
                    // code.
                    this.radSyntaxEditorVBACode.Commands.SelectAllCommand.Execute(null);
                    this.radSyntaxEditorVBACode.Commands.DeleteCommand.Execute(null);

                    this.richTextBoxExplain.Enabled = true;
                    this.richTextBoxExplain.Text = "";

                    StringBuilder currentTextBuffer = new StringBuilder();

                    this.radSyntaxEditorVBACode.SyntaxEditorElement.ShowLineNumbers = RegEdit.GetAISyntaxNumbers();
                    var editorFontSize = Math.Truncate(Convert.ToDouble(RegEdit.GetEditorFontSize()));
                    float fontSize = Convert.ToInt32(editorFontSize) - 9 + 10;
                    var element = this.radSyntaxEditorVBACode.SyntaxEditorElement;
                    element.EditorFontSize = fontSize; // Set the font size
                    element.EditorFontFamily = new Telerik.WinControls.SyntaxEditor.UI.FontFamily("Courier New (Western)"); // Set Courier New as the font

                    // In case the LLM returns text with some delay, not all at once
                    int nChars = 0;

                    // Each chunk is inserted at nChars, the end of the text streamed so far, so
                    // chunks append in order. Example: "Sub" goes in at 0 and nChars becomes 3; "
                    // A()" goes in at 3 and nChars becomes 7.
                    await foreach (var response in conversation.StreamResponseEnumerableFromChatbotAsync())
                    {
                        Console.Write(response);
                        currentTextBuffer.Append(response);
                        this.radSyntaxEditorVBACode.Document.Insert(nChars, currentTextBuffer.ToString());
                        nChars += currentTextBuffer.Length;
                        currentTextBuffer.Clear();
                    }
                }

                // Auto-insert runs only after the full reply has arrived without an exception.
                if (bAutoInsert) InsertCode();
            }
            catch (Exception ex)
            {
                // When no reply arrived, the code that was sent goes back into the emptied editor,
                // so it can be sent again.
                if (this.radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText() == "")
                    this.radSyntaxEditorVBACode.Document.Insert(0, codeToFix);
                MessageBox.Show(ex.Message, Properties.Resources._Error);
            }
            // Runs after success and after a caught failure, so the inputs take a new request and
            // right-click context never carries into the next request.
            bChatStarted_Gen = false;

            this.richTextBoxDescribeCode.Enabled = true;
            this.commandBarStripElement1.Enabled = true;

            // Clears the right-click context so the next request starts without it.
            ResetVariables();
        }

        private void InsertCode()
        {
            // Fetches the active code pane only when none is held, inserts the whole editor text,
            // then releases the VBE COM objects.
            if (connect.pane == null) connect.GetActiveCodePane();
            connect.InsertLine(this.radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText(), 0, true);
            connect.ReleaseVBE_COMs();
        }
        private async void BtnInsert(object sender, EventArgs e)
        {
            InsertCode();
        }

        private async void BtnCopy(object sender, EventArgs e)
        {
            Clipboard.SetText(this.radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText());
        }

        private async void BtnSave(object sender, EventArgs e)
        {
            // Saves the full editor text to the code library through connect.
            connect.SaveCustomCode_AI(this.radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText());
        }

        private void txtPromptChat_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift falls through to the RichTextBox so that Shift+Enter adds a newline; all keys
            // are ignored while a request runs.
            if (!bChatStarted_Gen && !e.Shift) // No se manda nada si el Shift está pulsado
            {
                if (e.KeyCode == Keys.Enter)
                {
                    InitChat_Gen(); // aqui se manda el prompt
                    // Suppressing the key press keeps Enter from also adding a newline to the box
                    // it just emptied.
                    e.SuppressKeyPress = true;
                } // If any of the keys is Up or Down recover old prompts
                else if (e.KeyCode == Keys.Up)
                {
                    // Up stops at the oldest entry, index 0.
                    if (currentPromptIndex > 0)
                    {
                        currentPromptIndex--;
                        this.richTextBoxDescribeCode.Text = promptsHistory[currentPromptIndex];
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Down moves forward only up to the last entry; from the last entry or from
                    // one past it, the box is cleared and the index is left where it is. Example:
                    // with Count 2 and index 1, the box is cleared.
                    if (currentPromptIndex < promptsHistory.Count - 1)
                    {
                        currentPromptIndex++;
                        this.richTextBoxDescribeCode.Text = promptsHistory[currentPromptIndex];
                    }
                    else if (currentPromptIndex == promptsHistory.Count)
                    {
                        this.richTextBoxDescribeCode.Text = "";
                    }
                    else
                    {
                        this.richTextBoxDescribeCode.Text = "";
                    }
                }
            }
        }
    }
}
