/*
 * Hosts a Telerik RadChat panel that sends the user's prompt to an OpenAI chat conversation and
 * streams the reply into up to three bubbles: text before a ```vba fence, the code inside it in a
 * read-only syntax editor, and text after the closing fence. A custom ChatFactory maps
 * CodeSnippetChatMessage items to an element whose bubble hosts the editor and a Copy button,
 * while plain text messages get a read-only multiline text box. Each exchange is appended to
 * ChatHistory.txt as four prefixed lines with newlines encoded, the file is trimmed from the top
 * by a line limit read from settings, and the same file is replayed into the chat when the control
 * starts. The factory must be installed before history is loaded or a reply is streamed, so that
 * code messages get code bubbles.
 */
using AutoMacro.Utils;
using OpenAI_API;
using OpenAI_API.Chat;
using OpenAI_API.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinForms.Controls.SyntaxEditor.Taggers;
using Telerik.WinForms.SyntaxEditor.Core.Tagging;
using Telerik.WinForms.SyntaxEditor.Core.Text;
using static AutoMacro.UserCtrl.ChatView;



namespace AutoMacro.UserCtrl
{
    public class ChatView : UserControl
    {
        /// <summary>
        /// Relative path, so the file is resolved against the process's current directory; every
        /// save, trim and load goes through this one file, one record per line.
        /// </summary>
        private static readonly string filePath = "ChatHistory.txt";

        /// <summary>
        /// Set by CheckActivation; while false, radChat1_SendMessage shows the activation dialog
        /// and sends nothing to the model.
        /// </summary>
        private bool bActivated;
        /// <summary>
        /// Text of the prompt being answered; ContinueChat_Telerik does nothing while it is empty
        /// and clears it once the user line is saved.
        /// </summary>
        private string prompt = "";
        private List<string> promptsHistory = new List<string>();
        /// <summary>
        /// Index into promptsHistory for the Up and Down keys; after each send it equals
        /// promptsHistory.Count, one past the newest entry, so the first Up shows the latest
        /// prompt.
        /// </summary>
        private int currentPromptIndex = -1;
        private bool bChatStarted;

        public int nWidth;
        private string strFontSize;

        private Font Fsyn;
        private Font Fchat;

        private Author authorUser;
        private Author authorResponse;
        private System.ComponentModel.IContainer components;
        private RadChat radChat1;
        private Telerik.WinControls.Themes.FluentTheme fluentTheme1;
        private Telerik.WinControls.Themes.Office2019LightTheme office2019LightTheme1;

        /// <summary>
        /// Marker type only: it carries no extra data, and CustomChatFactory uses its type to give
        /// the message a code bubble instead of a text bubble.
        /// </summary>
        public class CodeSnippetChatMessage : ChatTextMessage
        {
            public CodeSnippetChatMessage(string message, Author author, DateTime timeStamp) : base(message, author, timeStamp)
            {
            }
        }

        /// <summary>
        /// Installed on radChat1 by SetCustomFactory; the Connect it holds is handed to every code
        /// bubble element it builds.
        /// </summary>
        public class CustomChatFactory : ChatFactory
        {
            private Connect connect;

            public CustomChatFactory(Connect cnt)
            {
                connect = cnt;
            }

            /// <summary>
            /// Wraps code snippets in CodeSnippetDataItem so CreateItemElement can tell them apart;
            /// every other message keeps the library's default data item.
            /// </summary>
            public override BaseChatDataItem CreateDataItem(Telerik.WinControls.UI.ChatMessage message)
            {
                if (message is CodeSnippetChatMessage codeSnippetMessage)
                {
                    return new CodeSnippetDataItem(codeSnippetMessage);
                }
                else
                {
                    return base.CreateDataItem(message);
                }
            }
            /// <summary>
            /// Exact type comparisons are needed: CodeSnippetDataItem derives from
            /// TextMessageDataItem, so an is-check for text items would also catch code items. Each
            /// custom element is chosen only for its exact type, and anything else falls to the
            /// base factory.
            /// </summary>
            public override BaseChatItemElement CreateItemElement(BaseChatDataItem item)
            {
                if (item.GetType() == typeof(CodeSnippetDataItem))
                {
                    var codeItem = CodeMessageItemElement.CreateWithConnect(connect);
                    codeItem.BackColor = Color.Transparent;
                    return codeItem;
                }
                if (item.GetType() == typeof(TextMessageDataItem))
                {
                    return new MyTextMessageItemElement();
                }
                else
                {
                    return base.CreateItemElement(item);
                }
            }
        }

        /// <summary>
        /// Shows text messages in a read-only text box, so the user can select and copy part of a
        /// message.
        /// </summary>
        public class MyTextMessageItemElement : TextMessageItemElement
        {
            /// <summary>
            /// Reports the base element type so themes style this element like a normal text
            /// message; the code element and both bubbles do the same.
            /// </summary>
            protected override Type ThemeEffectiveType => typeof(TextMessageItemElement);

            protected override LightVisualElement CreateMainMessageElement()
            {
                return new CustomChatMessageBubbleElement_Text();
            }

            /// <summary>
            /// Runs after the base has pushed the message text into the bubble, whose Text setter
            /// also fills TextBoxElement. DrawText is turned off so the text is not painted a
            /// second time under the text box, and read-only keeps shown messages from being
            /// edited.
            /// </summary>
            public override void Synchronize()
            {
                base.Synchronize();
                CustomChatMessageBubbleElement_Text customChatMessageBubbleElement = (CustomChatMessageBubbleElement_Text)this.MainMessageElement;
                customChatMessageBubbleElement.DrawText = false;
                customChatMessageBubbleElement.TextBoxElement.Multiline = true;
                customChatMessageBubbleElement.TextBoxElement.DrawFill = false;
                customChatMessageBubbleElement.TextBoxElement.DrawBorder = false;
                customChatMessageBubbleElement.TextBoxElement.IsReadOnly = true;
            }
        }

        /// <summary>
        /// Data item produced only for CodeSnippetChatMessage; its exact type is what both the
        /// factory and CodeMessageItemElement.IsCompatible check.
        /// </summary>
        public class CodeSnippetDataItem : TextMessageDataItem
        {
            public CodeSnippetDataItem(ChatTextMessage message) : base(message)
            {
            }
        }

        public class CodeMessageItemElement : TextMessageItemElement
        {

            private Connect connect;
            /// <summary>
            /// Private, so instances come only from CreateWithConnect, which sets connect.
            /// </summary>
            private CodeMessageItemElement()
            {
            }
            protected override Type ThemeEffectiveType => typeof(TextMessageItemElement);

            /// <summary>
            /// Limits reuse of this element to code items, so a recycled code bubble is never bound
            /// to a plain text message.
            /// </summary>
            public override bool IsCompatible(BaseChatDataItem data, object context)
            {
                return data.GetType() == typeof(CodeSnippetDataItem);
            }

            protected override LightVisualElement CreateMainMessageElement()
            {
                return new CustomChatMessageBubbleElement(connect);
            }

            /// <summary>
            /// After base.Synchronize sets the bubble text, the editor gets a fresh TextDocument
            /// built from that text, so each rebind replaces the shown code instead of adding to
            /// it; DrawText is off because the editor shows the text.
            /// </summary>
            public override void Synchronize()
            {
                base.Synchronize();
                CustomChatMessageBubbleElement customChatMessageBubbleElement = (CustomChatMessageBubbleElement)this.MainMessageElement;
                customChatMessageBubbleElement.DrawText = false;
                customChatMessageBubbleElement.CodeElement.Document = new TextDocument(customChatMessageBubbleElement.Text);

                customChatMessageBubbleElement.CodeElement.Text = customChatMessageBubbleElement.Text;
                customChatMessageBubbleElement.BackColor = Color.Transparent;
            }

            public static CodeMessageItemElement CreateWithConnect(Connect cnt)
            {
                CodeMessageItemElement codeMessageItemElement = new CodeMessageItemElement();
                codeMessageItemElement.connect = cnt;
                return codeMessageItemElement;
            }
        }

        /// <summary>
        /// Bubble for code: a vertical stack holding a read-only syntax editor with Visual Basic
        /// highlighting and, below it, a command bar with a Copy button.
        /// </summary>
        public class CustomChatMessageBubbleElement : ChatMessageBubbleElement
        {
            private Connect connect;

            public CustomChatMessageBubbleElement(Connect cnt)
            {
                this.connect = cnt;
            }

            /// <summary>
            /// Field initializers run before the base constructor, so container exists whenever
            /// CreateChildElements runs; the other child fields are assigned there.
            /// </summary>
            private StackLayoutElement container = new StackLayoutElement();
            private RadHostItem host;
            private RadSyntaxEditor codeElement;
            private RadButtonElement btnCopy;
            private RadCommandBarElement radCommandBar;
            private CommandBarButton btnCopy2;
            private CommandBarButton btnInsert2;

            protected override Type ThemeEffectiveType => typeof(ChatMessageBubbleElement);

            public RadSyntaxEditor CodeElement
            {
                get
                {
                    return codeElement;
                }
            }


            public RadButtonElement BtnCopy
            {
                get
                {
                    return btnCopy;
                }
            }

            public RadCommandBarElement RadCommandBar { get => radCommandBar; }
            public CommandBarButton BtnCopy2 { get => btnCopy2; }
            public CommandBarButton BtnInsert2 { get => btnInsert2; }
            public StackLayoutElement Container1 { get => container; }

            /// <summary>
            /// The editor is added to the stack first and the command bar second, so the buttons
            /// sit under the code.
            /// </summary>
            protected override void CreateChildElements()
            {
                container.Orientation = Orientation.Vertical;
                base.CreateChildElements();

                #region New RadSyntaxEditor Code
                codeElement = new RadSyntaxEditor();
                codeElement.SyntaxEditorElement.IsReadOnly = true;
                codeElement.SyntaxEditorElement.ShowLineNumbers = RegEdit.GetAISyntaxNumbers();
                codeElement.Margin = new Padding(0, 0, 0, 0);

                // The editor font size setting is truncated to a whole number and the editor then
                // uses one point more: a setting of 10.7 gives 10, then 11 points.
                double dFontSize = System.Convert.ToDouble(RegEdit.GetEditorFontSize());
                dFontSize = Math.Truncate(dFontSize);
                int nSize = System.Convert.ToInt32(dFontSize);

                float fSizeSyn = nSize - 9 + 10; //nEditorFontSize
                Font Fsyn = new Font(@"Courier New (Western)", fSizeSyn);

                codeElement.SyntaxEditorElement.EditorFontSize = fSizeSyn;
                codeElement.SyntaxEditorElement.EditorFontFamily = new Telerik.WinControls.SyntaxEditor.UI.FontFamily(@"Courier New (Western)");

                codeElement.SyntaxEditorElement.Margins.ScrollableLeft[1].Margin = new Padding(0, 0, 0, 0);

                // Registers the Visual Basic classifier so keywords and comments in the VBA
                // snippet are coloured.
                VisualBasicTagger parser = new VisualBasicTagger(this.codeElement.SyntaxEditorElement);
                this.codeElement.TaggersRegistry.RegisterTagger<ClassificationTag>(parser);

                // RadSyntaxEditor is a control, so it is wrapped in RadHostItem to sit inside the
                // element tree; the minimum size of 600 by 300 keeps a short snippet from
                // shrinking the editor below that.
                this.host = new RadHostItem(this.codeElement);
                this.codeElement.Dock = DockStyle.Fill;
                this.host.MinSize = new Size(600, 300);
                this.host.StretchHorizontally = true;

                #endregion



                // This Related to the CommandBar
                this.radCommandBar = new RadCommandBarElement();
                this.radCommandBar.Alignment = ContentAlignment.BottomRight;
                var row1 = new CommandBarRowElement();
                this.radCommandBar.Rows.Add(row1);
                var stripElement = new CommandBarStripElement();
                row1.Strips.Add(stripElement);
                // Only one button is added, so the overflow drop-down is hidden.
                stripElement.OverflowButton.Visibility = ElementVisibility.Collapsed;
                row1.Enabled = true;
                stripElement.Enabled = true;


                btnCopy2 = new CommandBarButton();
                btnCopy2.Text = "Copy";
                btnCopy2.Click += BtnCopy_Click;
                btnCopy2.ToolTipText = "Copy to Clipboard";
                btnCopy2.Image = global::AutoMacro.Properties.Resources.icon_copy_16x16;
                btnCopy2.Enabled = true;
                stripElement.Items.Add(btnCopy2);


                this.container.Children.Add(this.host);
                this.container.Children.Add(this.radCommandBar);

                this.Children.Add(this.container);
            }

            /// <summary>
            /// Copies the whole snippet from the editor, not a selection.
            /// </summary>
            private void BtnCopy_Click(object sender, EventArgs e)
            {
                Clipboard.SetText(codeElement.Text);
            }

            private void BtnInsert_Click(object sender, EventArgs e)
            {
                if (connect.pane == null)
                    connect.GetActiveCodePane();
                connect.InsertLine(codeElement.Text, 0, true);
                connect.ReleaseVBE_COMs();
            }

            /// <summary>
            /// The getter reads from the editor, so callers see what the editor holds; the setter
            /// keeps the base text and the editor in step.
            /// </summary>
            public override string Text
            {
                get
                {
                    return this.codeElement.Text;
                }
                set
                {
                    base.Text = value;
                    this.codeElement.Text = value;

                }
            }
        }

        /// <summary>
        /// Text bubble that shows the message in a RadTextBoxControlElement, so the text can be
        /// selected.
        /// </summary>
        public class CustomChatMessageBubbleElement_Text : ChatMessageBubbleElement
        {
            private RadTextBoxControlElement textBoxElement;

            protected override Type ThemeEffectiveType => typeof(ChatMessageBubbleElement);

            public RadTextBoxControlElement TextBoxElement
            {
                get
                {
                    return textBoxElement;
                }
            }

            protected override void CreateChildElements()
            {
                base.CreateChildElements();

                this.textBoxElement = new RadTextBoxControlElement();
                this.textBoxElement.ContextMenuOpening += this.textBoxElement_ContextMenuOpening;

                // Chat font size is truncated: a setting of 11.5 gives Segoe UI at 11 points, with
                // no point added as in the code bubble.
                double dFontSize = System.Convert.ToDouble(RegEdit.GetChatFontSize());
                dFontSize = Math.Truncate(dFontSize);
                int nSize = System.Convert.ToInt32(dFontSize);

                float fSize = nSize;
                Font Fchat = new Font(@"Segoe UI", fSize);

                this.textBoxElement.Font = Fchat;


                this.Children.Add(this.textBoxElement);
            }

            /// <summary>
            /// Keeps only the items whose text contains "&amp;Copy" (the ampersand marks the access
            /// key) and hides the rest, so the read-only box offers copying alone.
            /// </summary>
            private void textBoxElement_ContextMenuOpening(object sender, TreeBoxContextMenuOpeningEventArgs e)
            {
                foreach (RadItem ri in e.ContextMenu.Items)
                {
                    if (ri.Text.Contains("&Copy"))
                        ri.Visibility = ElementVisibility.Visible;
                    else
                        ri.Visibility = ElementVisibility.Collapsed;
                }
            }

            /// <summary>
            /// The setter mirrors the text into the text box, which is what shows once DrawText is
            /// off.
            /// </summary>
            public override string Text
            {
                get
                {
                    return base.Text;
                }
                set
                {
                    base.Text = value;
                    this.textBoxElement.Text = value;
                }
            }
        }

        public class InsertCode
        {
            private Connect connect;
            public InsertCode(string strCode)
            {
            }
        }

        /// <summary>
        /// Leaves openAI and connect null, so SetCustomFactory passes a null Connect to the
        /// factory.
        /// </summary>
        public ChatView()
        {
            InitializeComponent();
            InitChat();
        }

        #region OpenAI API  
        // YOUR API KEY CODE GOES HERE

        OpenAIAPI api = new OpenAIAPI("YOUR API KEY CODE GOES HERE") { ApiUrlFormat = Utils.RegEdit.GetAIServiceUrl() + "/{0}/{1}" };
        #endregion
        /// <summary>
        /// Built in InitChat; it holds the system message and each prompt appended during the
        /// session.
        /// </summary>
        Conversation chat; //chatGPT Class Object
        public Connect connect;
        private OpenAI_cs openAI;
        /// <summary>
        /// Takes the Connect from openAI before InitChat, because InitChat installs the factory
        /// that hands this Connect to code bubbles.
        /// </summary>
        public ChatView(OpenAI_cs openAI)
        {
            InitializeComponent();
            this.openAI = openAI;
            this.connect = openAI.connectAI;
            InitChat();
        }

        /// <summary>
        /// Stores the flag read by radChat1_SendMessage and enables or disables the whole chat
        /// control to match.
        /// </summary>
        public void CheckActivation(bool bActivated)
        {
            this.bActivated = bActivated;

            if (!bActivated)
            {
                radChat1.Enabled = false;
            }
            else
            {
                radChat1.Enabled = true;
            }
        }


        /// <summary>
        /// Replays ChatHistory.txt into radChat1. Each line is a record "Prefix: text" with encoded
        /// newlines restored; a User, Bot, Telerik.WinControls.UI.Author or VBA prefix starts a new
        /// bubble for that author, and VBA records become CodeSnippetChatMessage. A line with no
        /// known prefix is joined with a newline to the open bubble, and lines before any prefix
        /// are dropped. Any error is written to the console and ends the load.
        /// </summary>
        public void LoadChatHistory()
        {
            try
            {
                // Read data from file and populate radChat control
                if (Convert.ToInt32(RegEdit.GetChatHistory()) == 0)
                {
                    // A history limit of 0 means nothing is kept, so nothing is loaded.
                    return;
                }
                if (File.Exists(filePath))
                {
                    string strAuthor = "";

                    ChatTextMessage messageUser = null;
                    ChatTextMessage messageAI = null;

                    var lines = File.ReadAllLines(filePath);

                    ChatTextMessage messageCode = null;

                    foreach (string line in lines)
                    {
                        string strText = line;
                        // Reverses SaveChatHistory, which writes each newline as this marker so a
                        // message fits on one line.
                        strText = strText.Replace("/zyd@", "\n");
                        int colonIndex = strText.IndexOf(':');
                        // colonIndex > 0 requires a non-empty prefix, which is compared exactly,
                        // so a line such as "Note: x" keeps its whole text and continues the open
                        // bubble.
                        if (colonIndex > 0)
                        {
                            string author = strText.Substring(0, colonIndex);

                            if (author == "User")
                            {
                                strAuthor = "User";
                                strText = strText.Substring(colonIndex + 1);
                                // Clearing all three open messages makes the record's text start a
                                // new bubble instead of joining the previous one.
                                messageUser = null;
                                messageAI = null;
                                messageCode = null;
                            }
                            else if (author == "Bot" || author == "Telerik.WinControls.UI.Author")
                            {
                                strAuthor = "Bot";
                                // Both prefixes are read as replies; ContinueChat_Telerik saves
                                // reply records with message.Author.ToString() as the prefix.
                                strText = strText.Substring(colonIndex + 1);

                                messageUser = null;
                                messageAI = null;
                                messageCode = null;
                            }
                            else if (author == "VBA")
                            {
                                strAuthor = "VBA";
                                strText = strText.Substring(colonIndex + 1);
                                messageUser = null;
                                messageAI = null;
                                messageCode = null;
                            }

                        }

                        // The save step writes a code line and a trailing-text line for every
                        // exchange, empty when the reply had none; an empty message gets no bubble.
                        if (strText.Trim() == "" && (messageUser ?? messageAI ?? messageCode) == null)
                            continue;

                        if (strAuthor == "User")
                        {
                            if (messageUser == null)
                            {
                                messageUser = new ChatTextMessage(strText, authorUser, DateTime.Now);
                                radChat1.AddMessage(messageUser);
                            }
                            else
                            {
                                messageUser.Message += "\n" + strText;
                            }
                        }
                        else if (strAuthor == "Bot")
                        {
                            if (messageAI == null)
                            {
                                messageAI = new ChatTextMessage(strText, authorResponse, DateTime.Now);
                                radChat1.AddMessage(messageAI);
                            }
                            else
                            {
                                messageAI.Message += "\n" + strText;
                            }
                        }
                        else if (strAuthor == "VBA")
                        {
                            if (messageCode == null)
                            {
                                // Code records use CodeSnippetChatMessage, which the factory
                                // installed by InitChat before this load turns into a code bubble.
                                messageCode = new CodeSnippetChatMessage(strText, authorResponse, System.DateTime.Now);
                                radChat1.AddMessage(messageCode);
                            }
                            else
                            {
                                messageCode.Message += "\n" + strText;
                            }


                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Handle any errors that occur during reading or parsing
                Console.WriteLine("Error loading chat history: " + ex.Message);
            }
        }



        /// <summary>
        /// Sets up authors, the input box, a new conversation and the factory, then loads history.
        /// SetCustomFactory must come before LoadChatHistory, or replayed code records would be
        /// drawn with the default text bubble.
        /// </summary>
        public void InitChat()
        {
            this.authorUser = new Author(global::AutoMacro.Properties.Resources.icon_vba_comment, "User");
            this.authorResponse = new Author(global::AutoMacro.Properties.Resources.icon_vba_comment, "Macro Assistant");

            //Set current author for the radChat element
            this.radChat1.Author = authorUser;

            //Hide the avatar images
            radChat1.ShowAvatars = false;

            // A multiline input box 75 pixels high lets a prompt span several lines.
            radChat1.ChatElement.InputTextBox.TextBoxItem.TextBoxControl.Multiline = true;
            radChat1.ChatElement.InputTextBox.TextBoxItem.TextBoxControl.Height = 75;


            this.bChatStarted = true;
            // Each call starts a fresh conversation; replayed history is only shown in radChat1
            // and is not appended to chat.
            chat = api.Chat.CreateConversation();
            chat.Model = "gpt-4o";
            // Temperature 0 asks the model for its most likely answer each time.
            chat.RequestParameters.Temperature = 0;
            chat.AppendSystemMessage("You are a VBA help bot, located in the VBA Editor. Users will ask you questions about VBA / Excel and you will respond. Please note that _anyone using this chat already has the VBA Editor open and should have a basic understanding of VBA / Macros.");
            SetCustomFactory();
            LoadChatHistory();  //Loads previous chatHistory
            this.radChat1.Select();
            GetFontSizes();
        }


        public void InitializeLanguage()
        {
        }

        /// <summary>
        /// Reads the chat font size setting and truncates it: a setting of 12.5 gives a 12 point
        /// chat font and a 13 point code font, the same one-point offset the code bubble uses.
        /// </summary>
        private void GetFontSizes()
        {
            strFontSize = RegEdit.GetChatFontSize();
            double dFontSize = System.Convert.ToDouble(strFontSize);
            dFontSize = Math.Truncate(dFontSize);
            strFontSize = dFontSize.ToString();
            int nSize = System.Convert.ToInt32(strFontSize);

            float fSizeSyn = nSize - 9 + 10; //nEditorFontSize
            float fSize = nSize;
            Fsyn = new Font(@"Courier New (Western)", fSizeSyn);
            Fchat = new Font(@"Segoe UI", fSize);
        }

        private void AddMessageProgrammatically()
        {
            this.radChat1.AutoAddUserMessages = false;
            this.radChat1.SendMessage += new SendMessageEventHandler(radChat1_SendMessage);
        }

        /// <summary>
        /// Sends prompt and streams the reply. message1 is added at once; messageVBA and message2
        /// are added when their first text arrives, so a reply with no code shows one bubble.
        /// Control passes through three states: before the fence (bIsVBA and bMsg2 false), inside
        /// code (bIsVBA true) and after the closing fence (bMsg2 true). Being async void, it
        /// catches any exception itself and writes it to the console.
        /// </summary>
        public async void ContinueChat_Telerik()
        {

            try
            {
                // An empty prompt means nothing was sent, so no bubbles or history records are
                // made.
                if (prompt != "")
                {
                    chat.AppendUserInput(prompt); //Request/Prompt gets sent to chatbot
                    SetCustomFactory();
                    // A new factory and author for each reply; the factory must be in place before
                    // messageVBA is added so it gets a code bubble.
                    authorResponse = new Author(global::AutoMacro.Properties.Resources.icon_vba_comment, "Macro Assistant");
                    //Initial Chat Message from ChatBot.
                    ChatTextMessage message1 = new ChatTextMessage("", authorResponse, DateTime.Now);
                    radChat1.AddMessage(message1);

                    //Secondary Chat Message from ChatBot that is a Code Snippet.
                    CodeSnippetChatMessage messageVBA = new CodeSnippetChatMessage("", authorResponse, System.DateTime.Now);

                    // Message Holding Error Text
                    ChatTextMessage message2 = new ChatTextMessage("", authorResponse, DateTime.Now);

                    StringBuilder buffer = new StringBuilder();
                    bool bIsVBA = false;
                    bool bMsg2 = false;
                    await foreach (var res in this.chat.StreamResponseEnumerableFromChatbotAsync())
                    {
                        buffer.Append(res);
                        string strBuff = buffer.ToString();

                        // Chunks pile up in the buffer only while it holds the fence looked for (the
                        // closing "```" in code, "```vba" before it) or ends in the start of one, so
                        // a fence split across chunks (for example "``" then "`vba") is matched once
                        // it is complete; an inline backtick or another language's fence is plain
                        // text. After bMsg2 is set, every chunk goes straight to message2 and is no
                        // longer checked for fences, so a second code block stays as plain text.
                        bool bFence = strBuff.Contains(bIsVBA ? "```" : "```vba") || StringUtils.EndsInVbaFenceStart(strBuff);
                        if (!bFence || bMsg2)
                        {
                            // Flush branch: the whole buffer goes to the bubble for the current
                            // state and is then emptied.
                            buffer.Clear();

                            if (bIsVBA)
                            {
                                // The code bubble joins the chat only with its first flushed text.
                                if (messageVBA.Message.Length < 1)
                                    radChat1.AddMessage(messageVBA);
                                messageVBA.Message = messageVBA.Message + strBuff;
                            }
                            else if (bMsg2)
                            {
                                if (message2.Message.Length < 1)
                                {
                                    // Newlines are stripped from text after the code, so a first
                                    // chunk that is only "\n" leaves message2 empty and no bubble
                                    // is added yet.
                                    message2.Message = strBuff.Replace("\n", "");
                                    if (message2.Message.Length > 0)
                                        radChat1.AddMessage(message2);
                                }
                                else
                                    message2.Message = message2.Message + strBuff;
                            }
                            else
                                message1.Message = message1.Message + strBuff;
                        }
                        else
                        {
                            if (bIsVBA)
                            {
                                // A buffer that only ends in part of a fence skips both branches
                                // and is held for the next chunk.
                                if (strBuff.Contains("```"))
                                {

                                    // Substring(0, i - 1) drops the one character before the
                                    // fence, normally the newline of "\n```"; with i == 0 no code
                                    // is added. Text after the three backticks starts message2
                                    // with newlines removed, and the state moves to after-code for
                                    // the rest of the reply.
                                    int i = strBuff.IndexOf("```");
                                    if (i > 0)
                                        messageVBA.Message = messageVBA.Message + strBuff.Substring(0, i - 1);
                                    if (i + 3 < strBuff.Length)
                                    {
                                        if (message2.Message.Length < 1)
                                            radChat1.AddMessage(message2);
                                        message2.Message = message2.Message + strBuff.Substring(i + 3).Replace("\n", "");
                                    }
                                    bIsVBA = false;
                                    bMsg2 = true;
                                    buffer.Clear();
                                }
                            }
                            else
                            {
                                if (strBuff.Contains("```vba"))
                                {

                                    // Trace for "Here:\n```vba\nSub A()": i is 6, so message1 gets
                                    // Substring(0, 5), "Here:", without its newline; 12 is less
                                    // than the length 20, so the code bubble is added with "\nSub
                                    // A()".
                                    int i = strBuff.IndexOf("```vba");
                                    if (i > 0)
                                        message1.Message = message1.Message + strBuff.Substring(0, i - 1);
                                    if (i + 6 < strBuff.Length)
                                    {
                                        if (messageVBA.Message.Length < 1)
                                            radChat1.AddMessage(messageVBA);
                                        messageVBA.Message = messageVBA.Message + strBuff.Substring(i + 6);
                                    }
                                    bIsVBA = true;
                                    buffer.Clear();
                                    // Trailing newlines are removed from the leading text, since
                                    // the code now follows in its own bubble.
                                    message1.Message = message1.Message.TrimEnd('\n');
                                }

                            }

                        }
                    }

                    // Text still held back when the reply ends (one ending in a backtick) is kept.
                    if (bIsVBA)
                        messageVBA.Message = messageVBA.Message + buffer.ToString();
                    else
                        message1.Message = message1.Message + buffer.ToString();

                    // Four records are written per exchange, in this order, even when a part is
                    // empty; LoadChatHistory skips the empty ones and RemoveOldChatHistory removes
                    // four lines at a time. prompt is cleared after the first record, so a later
                    // send starts clean.
                    SaveChatHistory(prompt, "User"); //Sent Text
                    prompt = "";
                    SaveChatHistory(message1.Message, message1.Author.ToString()); //Received Text
                    SaveChatHistory(messageVBA.Message, "VBA"); //Code
                    SaveChatHistory(message2.Message, message2.Author.ToString());

                    // Trimming runs after the new records are written, so the newest exchange
                    // counts against the limit; with a limit of 0 the four lines just written are
                    // removed again.
                    RemoveOldChatHistory();

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error in ContinueChat_Telerik: " + ex.Message);
            }

        }

        public void SetCustomFactory()
        {
            // Replaces the factory on every call; with the parameterless constructor openAI is
            // null and ?. passes null as the Connect.
            this.radChat1.ChatElement.ChatFactory = new CustomChatFactory(this.openAI?.connectAI);
        }

        private void radChat1_SendMessage(object sender, SendMessageEventArgs e)
        {
            // Without activation the login dialog is shown modally and the message never reaches
            // the model.
            if (!bActivated)
            {
                //CF: Activation for chatGPT Prompt
                new AutoMacro.Forms.FrmActivationFailed_Login().ShowDialog();
                return;
            }

            ChatTextMessage ctmsg = e.Message as ChatTextMessage;

            // Stored in a field instead of passed, because ContinueChat_Telerik reads and clears
            // it.
            prompt = ctmsg.Message;

            // Add text to txtPromptChat history
            promptsHistory.Add(prompt);
            currentPromptIndex = promptsHistory.Count;


            // InitChat also reloads history and reinstalls the factory before the reply is
            // streamed.
            if (chat == null)
            {
                InitChat();
                ContinueChat_Telerik();
            }
            else
            {
                // Not awaited: the handler returns at the first await inside, and the rest of the
                // reply is handled as chunks arrive.
                ContinueChat_Telerik();
            }
        }

        private void txtPromptChat_KeyDown(object sender, KeyEventArgs e)
        {

            // With Shift held the key is left alone, so Shift with Enter keeps the input box's own
            // behaviour.
            if (!e.Shift)
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.radChat1.SendMessage += new SendMessageEventHandler(radChat1_SendMessage);

                    // Suppress the Enter key press to prevent a new line.
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Move to the previous input in the history
                    if (currentPromptIndex > 0)
                    {
                        currentPromptIndex--;
                        radChat1.Text = promptsHistory[currentPromptIndex];
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Move to the next input in the history
                    if (currentPromptIndex < promptsHistory.Count - 1)
                    {
                        currentPromptIndex++;
                        radChat1.Text = promptsHistory[currentPromptIndex];
                    }
                    else if (currentPromptIndex == promptsHistory.Count)
                    {
                        currentPromptIndex++;
                        radChat1.Text = "";
                    }
                    else
                    {
                        radChat1.Text = "";
                    }
                }

            }

        }

        /// <summary>
        /// Appends one record "Author: text" to the history file; trailing newlines are trimmed and
        /// inner ones become the marker LoadChatHistory reverses, so a multi-line message stays one
        /// line. For example "a\nb\n" with author VBA is written as "VBA: a/zyd@b". A file or write
        /// error is only logged.
        /// </summary>
        public static void SaveChatHistory(string strMsg, string strAuthor)
        {
            try
            {
                // AppendText creates the file when it does not exist yet.
                using (StreamWriter sw = System.IO.File.AppendText(filePath))
                {
                    string strText = strMsg;

                    while (strText.Length >= 3 && strText.Substring(1, 2) == "\n")
                    {
                        strText = strText.Substring(3);
                    }
                    strText = strText.TrimEnd('\n');
                    strText = strText.Replace("\n", "/zyd@");
                    sw.WriteLine(strAuthor + ": " + strText);
                }
            }
            catch (Exception ex)
            {
                // Handle any errors that occur during writing
                Console.WriteLine("Error saving chat history: " + ex.Message);
            }
        }

        /// <summary>
        /// The setting is a maximum number of file lines. Each call removes at most one exchange, the
        /// four lines that ContinueChat_Telerik saves: with a limit of 20 and 24 lines, 20 remain.
        /// A setting that is not a number is caught and
        /// logged.
        /// </summary>
        public static void RemoveOldChatHistory()
        {
            try
            {
                // The same setting gates LoadChatHistory; it is read as a line count, so a value
                // of 20 keeps five exchanges of four lines.
                int nHistory = System.Convert.ToInt32(RegEdit.GetChatHistory());
                if (File.Exists(filePath) && CountLines(filePath) > nHistory)
                {
                    DeleteTopRows(filePath, 4);
                }
            }
            catch (Exception ex)
            {
                // Handle any errors that occur during writing
                Console.WriteLine("Error Removing Old Chat History: " + ex.Message);
            }
        }


        /// <summary>
        /// Counts lines by reading to the end, so a final line break adds no empty line. On a read
        /// error the count is 0, and RemoveOldChatHistory then trims nothing.
        /// </summary>
        private static int CountLines(string filePath)
        {
            int rowCount = 0;
            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    while (sr.ReadLine() != null)
                    {
                        rowCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Handle any errors that occur during counting
                Console.WriteLine("Error counting lines: " + ex.Message);
            }

            return rowCount;
        }

        /// <summary>
        /// Rewrites the file without its first rowsToDelete lines; when the file has no more lines
        /// than that, for example 3 lines and 4 to delete, it is emptied. Errors are logged to the
        /// console.
        /// </summary>
        private static void DeleteTopRows(string filePath, int rowsToDelete)
        {
            try
            {
                string[] lines = File.ReadAllLines(filePath);

                if (rowsToDelete < lines.Length)
                {
                    string[] updatedLines = new string[lines.Length - rowsToDelete];
                    Array.Copy(lines, rowsToDelete, updatedLines, 0, updatedLines.Length);
                    File.WriteAllLines(filePath, updatedLines);
                }
                else
                {
                    File.WriteAllText(filePath, string.Empty);
                }
            }
            catch (Exception ex)
            {
                // Handle any errors that occur during deleting
                Console.WriteLine("Error deleting top rows: " + ex.Message);
            }
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then lets the base release the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fluentTheme1 = new Telerik.WinControls.Themes.FluentTheme();
            this.office2019LightTheme1 = new Telerik.WinControls.Themes.Office2019LightTheme();
            this.radChat1 = new Telerik.WinControls.UI.RadChat();
            ((System.ComponentModel.ISupportInitialize)(this.radChat1)).BeginInit();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // 
            // radChat1
            // 
            this.radChat1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radChat1.Location = new System.Drawing.Point(0, 0);
            this.radChat1.Name = "radChat1";
            this.radChat1.Size = new System.Drawing.Size(403, 544);
            this.radChat1.TabIndex = 0;
            this.radChat1.Text = "radChat1";
            // 
            // ChatView
            // 
            this.Controls.Add(this.radChat1);
            // 
            // radChat1
            // 
            this.radChat1.ThemeName = "Office2019Light";
            this.radChat1.TimeSeparatorInterval = System.TimeSpan.Parse("1.00:00:00");
            this.radChat1.SendMessage += new Telerik.WinControls.UI.SendMessageEventHandler(this.radChat1_SendMessage);
            ((Telerik.WinControls.UI.ChatInputTextBoxElement)(this.radChat1.GetChildAt(0).GetChildAt(0).GetChildAt(4))).StretchVertically = true;
            this.Name = "ChatView";
            this.Size = new System.Drawing.Size(403, 544);
            ((System.ComponentModel.ISupportInitialize)(this.radChat1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


    }
}
