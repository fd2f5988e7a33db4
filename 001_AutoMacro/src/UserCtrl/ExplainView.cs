/*
 * Sends VBA code to a chat model and streams back an explanation, and offers buttons to insert,
 * copy or save the code. Text comes in from the editor through the Explain button or from a
 * right-click call, goes through InitChat_Exp into prompt_Exp, and StartChat_Exp takes that field
 * and streams the reply into the explanation box. bActivated is set from outside through
 * CheckActivation and gates both entry points, while bChatStarted_Exp stops a second conversation
 * from starting while one is streaming. Two SizeChanged handlers keep the code group box filling
 * the space between the collapsible explanation panel and the bottom button group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AutoMacro.Forms;
using AutoMacro.Utils;
using Telerik.WinControls.SyntaxEditor;
using Telerik.WinControls.UI;
using Telerik.WinForms.Controls.SyntaxEditor.Taggers;
using Telerik.WinForms.SyntaxEditor.Core.Tagging;
using Telerik.WinForms.SyntaxEditor.Core.Text;

namespace AutoMacro.UserCtrl
{
    public partial class ExplainView : UserControl
    {
        private bool bActivated = false;
        private bool bChatStarted_Exp = false;
        private string prompt_Exp = "";
        /// <summary>
        /// Height of the collapsible panel's header, added to its content height to find where the
        /// code group begins.
        /// </summary>
        private int collapsiblePanelLabelHeight = 25;
        private Connect connect;
        private VisualBasicTagger vbtagger;
        private OpenAI_cs openAI;
        /// <summary>
        /// The base URL is read from the registry when the control is built and is followed by two
        /// format slots that the library fills for each request.
        /// </summary>
        private OpenAI_API.OpenAIAPI api = new OpenAI_API.OpenAIAPI("YOUR_OPENAI_API_KEY") { ApiUrlFormat = Utils.RegEdit.GetAIServiceUrl() + "/{0}/{1}" };

        // Keep track of the user's prompts
        private List<string> promptsHistory_Exp = new List<string>();
        private List<string> promptsHistory = new List<string>();

        // Current index for cycling through prompts
        private int currentPromptIndex_Exp = -1;
        private int currentPromptIndex = -1;

        public ExplainView()
        {
            InitializeAll();
        }

        /// <summary>
        /// connect can only be read once the control is initialized, because InitializeAll must run
        /// before the control is used at all.
        /// </summary>
        public ExplainView(OpenAI_cs openAI)
        {
            this.openAI = openAI;
            InitializeAll();
            connect = openAI.connectAI;
        }

        /// <summary>
        /// Must be called with true before Explain or a right-click explanation does anything other
        /// than show the activation-failed dialog.
        /// </summary>
        public void CheckActivation(bool bActivated)
        {
            this.bActivated = bActivated;
        }

        public void InitializeLanguage()
        {
            radCollapsiblePanelExplanation.HeaderText = Properties.Resources.GenerateCodeView_Explanation;
            radGroupVBACode.HeaderText = Properties.Resources.GenerateCodeView_VBACodeLabel;
            btnSend.Text = "Explain";
        }

        /// <summary>
        /// Uses the content container's height plus the header height. For example, 133 + 25 = 158
        /// puts the code group at y 158, and 600 − 63 − 158 = 379 gives its height.
        /// </summary>
        private void ExplanationPanelContainer_SizeChanged(object sender, EventArgs e)
        {
            int yOffset = (sender as CollapsiblePanelPanelContainer).Size.Height + collapsiblePanelLabelHeight;

            radGroupVBACode.Location = new Point(0, yOffset);

            radGroupVBACode.Height = this.Size.Height - radGroupDescribe.Height - yOffset;
        }

        /// <summary>
        /// Uses the whole collapsible panel's height, header included, so no header height is added
        /// here.
        /// </summary>
        private void ExplainView_SizeChanged(object sender, EventArgs e)
        {
            int yOffset = radCollapsiblePanelExplanation.Height;

            radGroupVBACode.Location = new Point(0, yOffset);

            radGroupVBACode.Height = this.Height - yOffset - radGroupDescribe.Height;
        }

        private void InitializeAll()
        {
            InitializeComponent();
            InitializeLanguage();
            SizeChanged += ExplainView_SizeChanged;

            // The editor is enabled here, overriding the disabled state set in the designer, so
            // the user can edit or paste code.
            radSyntaxEditorVBACode.Enabled = true;
            vbtagger = new VisualBasicTagger(radSyntaxEditorVBACode.SyntaxEditorElement);
            radSyntaxEditorVBACode.TaggersRegistry.RegisterTagger<ClassificationTag>(vbtagger);
            radSyntaxEditorVBACode.SyntaxEditorElement.ShowLineNumbers = RegEdit.GetAISyntaxNumbers();

            // The stored size is truncated, then 9 is subtracted and 10 added. A stored 12 becomes
            // 13.
            double editorFontSize = Math.Truncate(Convert.ToDouble(RegEdit.GetEditorFontSize()));
            float fontSize = Convert.ToInt32(editorFontSize) - 9 + 10;
            Font font = new Font("Courier New (Western)", fontSize);
            font.Dispose();

            RadSyntaxEditorElement element = radSyntaxEditorVBACode.SyntaxEditorElement;
            element.EditorFontSize = fontSize;
            element.EditorFontFamily = new Telerik.WinControls.SyntaxEditor.UI.FontFamily("Courier New (Western)");
        }

        private void BtnSubmit_Generator_Click(object sender, EventArgs e)
        {
            if (!bActivated)
            {
                FrmActivationFailed_Login frmActivationFailed = new FrmActivationFailed_Login();
                frmActivationFailed.ShowDialog();
            }
            else
            {
                InitChat_Exp();
            }
        }

        public void ExplainRightClick(string strInput) {
            if (!bActivated)
            {
                FrmActivationFailed_Login frmActivationFailed = new FrmActivationFailed_Login();
                frmActivationFailed.ShowDialog();
            }
            else
            {
                InitChat_Exp(strInput);
            }
        }

        /// <summary>
        /// An empty argument falls back to the editor's text. If that is empty as well, no prompt
        /// is stored and a chat started here sends nothing.
        /// </summary>
        private void InitChat_Exp(string strInput = "")
        {
            if (strInput == "")
            {
                strInput = radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText();
            }
            if (strInput != "")
            {
                richTextBoxExplain.Text = "";
                // Replaces the editor document, so right-clicked text is shown as the code that is
                // being explained.
                radSyntaxEditorVBACode.Document = new TextDocument(strInput);
                prompt_Exp = strInput;
                promptsHistory_Exp.Add(prompt_Exp);
                // Set to Count, one past the last entry.
                currentPromptIndex_Exp = promptsHistory_Exp.Count;
            }

            // While a reply is streaming, the new text stays in prompt_Exp and no conversation is
            // started for it.
            if (!bChatStarted_Exp)
            {
                StartChat_Exp();
            }
        }

        /// <summary>
        /// Each call builds a fresh conversation with only the system message and the current
        /// prompt, so earlier questions are not sent again.
        /// </summary>
        public async void StartChat_Exp()
        {
            richTextBoxExplain.Enabled = false;
            bChatStarted_Exp = true;
            var chat = api.Chat.CreateConversation();
            chat.Model = "gpt-4o";
            chat.RequestParameters.Temperature = 0;
            chat.AppendSystemMessage("You are a VBA help bot, located in the VBA Editor. Users will ask you to explain VBA Code.");

            try
            {
                if (prompt_Exp != "")
                {
                    chat.AppendUserInput(prompt_Exp);
                    // Cleared before streaming so that a prompt stored during the stream is not
                    // overwritten when the stream finishes.
                    prompt_Exp = "";
                    await foreach (var res in chat.StreamResponseEnumerableFromChatbotAsync())
                    {
                        richTextBoxExplain.AppendText(res);
                    }
                }

            }
            catch (Exception ex)
            {
                // The text box below is re-enabled either way.
                MessageBox.Show(ex.Message, Properties.Resources._Error);
            }

            // Reset after success or failure, so the next Explain click can start a chat again.
            bChatStarted_Exp = false;
            richTextBoxExplain.Enabled = true;
        }

        /// <summary>
        /// Looks up the active code pane only when none is held, and releases the editor's COM
        /// objects after each insert.
        /// </summary>
        private async void BtnInsert(object sender, EventArgs e) {
            if (connect.pane == null)
            {
                connect.GetActiveCodePane();
            }
            connect.InsertLine(radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText(), 0, true);
            connect.ReleaseVBE_COMs();
        }

        private async void BtnCopy(object sender, EventArgs e) {
            Clipboard.SetText(radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText());
        }

        private async void BtnSave(object sender, EventArgs e) {
            connect.SaveCustomCode_AI(radSyntaxEditorVBACode.Document.CurrentSnapshot.GetText());
        }
    }
}
