// Stand-in for Telerik UI for WinForms (not served here): the chat — RadChat (a scrolling list of
// message bubbles above a typing area whose Enter or Send raises SendMessage), the message model
// (Author, ChatMessage, ChatTextMessage), ChatFactory with its data items and item elements, and the
// elements custom bubbles are built from (LightVisualElement, ChatMessageBubbleElement,
// StackLayoutElement, RadTextBoxControlElement with its context menu). A bubble is rebuilt through
// Synchronize whenever its message's text changes. Written from the add-in's callers only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Messages reach the screen through RadChat.AddMessage, where ChatElement's ChatFactory turns
    /// each one into a data item and an item element. The element's View joins a top-down flow
    /// panel. LayoutMessages measures every element at the panel's width less a scroll bar and
    /// arranges it where it stands. An item element puts its bubble and avatar on the right when
    /// the message's Author is the chat's Author, and the bubble's theme fill follows that side.
    /// Changes to a message may come from another thread and are passed to the UI thread before the
    /// element is synchronized.
    /// </summary>
    public class Author
    {
        public Author(Image avatar, string name)
        {
            Avatar = avatar;
            Name = name;
        }

        public Image Avatar { get; set; }
        public string Name { get; set; }
    }

    public abstract class ChatMessage : INotifyPropertyChanged
    {
        protected ChatMessage(Author author, DateTime timeStamp)
        {
            Author = author;
            TimeStamp = timeStamp;
        }

        public Author Author { get; }
        public DateTime TimeStamp { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class ChatTextMessage : ChatMessage
    {
        private string message;

        public ChatTextMessage(string message, Author author, DateTime timeStamp) : base(author, timeStamp)
        {
            this.message = message ?? "";
        }

        /// <summary>The text; changing it refreshes the message's bubble.</summary>
        public string Message
        {
            get => message;
            set { message = value ?? ""; OnPropertyChanged(nameof(Message)); }
        }
    }

    public delegate void SendMessageEventHandler(object sender, SendMessageEventArgs e);

    public class SendMessageEventArgs : EventArgs
    {
        public SendMessageEventArgs(ChatMessage message)
        {
            Message = message;
        }

        public ChatMessage Message { get; }
    }

    public abstract class BaseChatDataItem
    {
        protected BaseChatDataItem(ChatMessage message)
        {
            Message = message;
        }

        public ChatMessage Message { get; }
    }

    public class TextMessageDataItem : BaseChatDataItem
    {
        public TextMessageDataItem(ChatTextMessage message) : base(message)
        {
        }
    }

    /// <summary>Makes the data item and the element for each message RadChat shows.</summary>
    public class ChatFactory
    {
        /// <summary>
        /// Only text messages are handled here; the Telerik factory also builds items for media,
        /// card and suggested-action messages.
        /// </summary>
        public virtual BaseChatDataItem CreateDataItem(ChatMessage message) =>
            message is ChatTextMessage text ? new TextMessageDataItem(text)
            : throw new NotSupportedException("Only text messages are supported: " + message?.GetType());

        public virtual BaseChatItemElement CreateItemElement(BaseChatDataItem item) =>
            item is TextMessageDataItem ? new TextMessageItemElement()
            : throw new NotSupportedException("Only text message items are supported: " + item?.GetType());
    }

    /// <summary>An element drawn as a rounded fill (BackColor or its theme's colour) with its Text, holding child elements.</summary>
    public class LightVisualElement : RadItem
    {
        internal const int Pad = 6;
        private bool drawText = true;

        public bool DrawText
        {
            get => drawText;
            set { drawText = value; View?.Invalidate(); }
        }

        internal override Control CreateView() => new ElementView(this);

        internal Color Fill => !BackColor.IsEmpty ? BackColor : ThemeFill;

        internal virtual Color ThemeFill => Color.Empty;

        internal override Size MeasureOverride(int width)
        {
            Size size = base.MeasureOverride(width - 2 * Pad);
            if (drawText && Text.Length > 0)
            {
                Size t = TextRenderer.MeasureText(Text, Font ?? Control.DefaultFont, new Size(Math.Max(1, width - 2 * Pad), 0), TextFormatFlags.WordBreak);
                size = new Size(Math.Max(size.Width, t.Width), Math.Max(size.Height, t.Height));
            }
            return new Size(size.Width + 2 * Pad, size.Height + 2 * Pad);
        }

        internal override void ArrangeChildren(Rectangle client) => base.ArrangeChildren(Rectangle.Inflate(client, -Pad, -Pad));

        /// <summary>
        /// Fills a rounded shape whenever BackColor or the theme colour is set, and draws no
        /// border. The Telerik element draws fill and border only when DrawFill and DrawBorder are
        /// on, in the shape set on it.
        /// </summary>
        internal override void Paint(Graphics g, Rectangle client)
        {
            Color fill = Fill;
            if (!fill.IsEmpty && fill.A > 0 && client.Width > 2 && client.Height > 2)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath path = new RoundRectShape().CreatePath(new Rectangle(0, 0, client.Width - 1, client.Height - 1)))
                using (var brush = new SolidBrush(fill))
                    g.FillPath(brush, path);
            }
            if (drawText && Text.Length > 0)
                TextRenderer.DrawText(g, Text, Font ?? View.Font, Rectangle.Inflate(client, -Pad, -Pad), SystemColors.ControlText, TextFormatFlags.WordBreak);
        }
    }

    /// <summary>The bubble of a message; the theme fills it only when ThemeEffectiveType is this type.</summary>
    public class ChatMessageBubbleElement : LightVisualElement
    {
        /// <summary>
        /// Both fills are fixed colours here; in Telerik they come from the applied theme.
        /// </summary>
        internal static readonly Color OwnFill = Color.FromArgb(208, 228, 250);
        internal static readonly Color OtherFill = Color.FromArgb(236, 236, 236);

        internal override Color ThemeFill
        {
            get
            {
                if (EffectiveThemeType != typeof(ChatMessageBubbleElement))
                    return Color.Empty;
                RadElement e = Parent;
                while (e != null && !(e is BaseChatItemElement))
                    e = e.Parent;
                return (e as BaseChatItemElement)?.IsOwn == true ? OwnFill : OtherFill;
            }
        }
    }

    /// <summary>Stacks its children in a row or a column; children that do not stretch are placed by Alignment.</summary>
    public class StackLayoutElement : LightVisualElement
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        internal override Size MeasureOverride(int width)
        {
            bool vertical = Orientation == Orientation.Vertical;
            int along = 0, across = 0;
            foreach (RadElement child in Shown)
            {
                Size s = child.Measure(width);
                along += vertical ? s.Height : s.Width;
                across = Math.Max(across, vertical ? s.Width : s.Height);
            }
            return vertical ? new Size(across, along) : new Size(along, across);
        }

        internal override void ArrangeChildren(Rectangle client)
        {
            int pos = 0;
            foreach (RadElement child in Shown)
            {
                Size s = child.DesiredSize;
                if (Orientation == Orientation.Vertical)
                {
                    int w = child.StretchHorizontally ? client.Width : Math.Min(s.Width, client.Width);
                    child.Arrange(new Rectangle(client.X + Offset(child.Alignment, client.Width - w, false), client.Y + pos, w, s.Height));
                    pos += s.Height;
                }
                else
                {
                    int h = child.StretchVertically ? client.Height : Math.Min(s.Height, client.Height);
                    child.Arrange(new Rectangle(client.X + pos, client.Y + Offset(child.Alignment, client.Height - h, true), s.Width, h));
                    pos += s.Width;
                }
            }
        }

        private IEnumerable<RadElement> Shown => Children.Where(c => c.IsShown && c.View != null);

        private static int Offset(ContentAlignment a, int free, bool vertical)
        {
            ContentAlignment far = vertical ? ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight
                : ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
            ContentAlignment middle = vertical ? ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight
                : ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
            return (a & far) != 0 ? free : (a & middle) != 0 ? free / 2 : 0;
        }
    }

    public delegate void TreeBoxContextMenuOpeningEventHandler(object sender, TreeBoxContextMenuOpeningEventArgs e);

    public class TreeBoxContextMenuOpeningEventArgs : CancelEventArgs
    {
        public TreeBoxContextMenuOpeningEventArgs(RadContextMenu contextMenu)
        {
            ContextMenu = contextMenu;
        }

        public RadContextMenu ContextMenu { get; }
    }

    /// <summary>The items of a context menu about to open; only Visible items are shown.</summary>
    public class RadContextMenu
    {
        public List<RadItem> Items { get; } = new List<RadItem>();
    }

    /// <summary>A text box element (selectable text in a bubble) with an edit context menu.</summary>
    public class RadTextBoxControlElement : RadItem
    {
        private readonly TextBox box = new TextBox { BorderStyle = BorderStyle.FixedSingle };

        public RadTextBoxControlElement()
        {
            box.ContextMenuStrip = new ContextMenuStrip();
            box.ContextMenuStrip.Items.Add("-");
            box.ContextMenuStrip.Opening += MenuOpening;
        }

        public event TreeBoxContextMenuOpeningEventHandler ContextMenuOpening;

        public bool DrawFill { get; set; } = true;

        public bool Multiline
        {
            get => box.Multiline;
            set => box.Multiline = value;
        }

        public bool IsReadOnly
        {
            get => box.ReadOnly;
            set => box.ReadOnly = value;
        }

        public bool DrawBorder
        {
            get => box.BorderStyle != BorderStyle.None;
            set => box.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
        }

        public override string Text
        {
            get => box.Text;
            set => box.Text = (value ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        internal override Control CreateView() => box;

        internal override Size MeasureOverride(int width)
        {
            string text = box.Text.Length == 0 ? " " : box.Text;
            int available = Math.Max(20, width);
            Size s = box.Multiline
                ? TextRenderer.MeasureText(text, box.Font, new Size(available - 12, 0), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl)
                : TextRenderer.MeasureText(text.Replace("\r\n", " "), box.Font);
            return new Size(Math.Min(available, s.Width + 12), s.Height + 8);
        }

        internal override void ArrangeChildren(Rectangle client)
        {
            Color fill = (Parent as LightVisualElement)?.Fill ?? Color.Empty;
            // With DrawFill off, the box takes its parent's opaque fill instead of letting the
            // parent show through as the Telerik element does. A parent fill with any transparency
            // gives the window colour.
            box.BackColor = DrawFill || fill.IsEmpty || fill.A < 255 ? SystemColors.Window : fill;
        }

        private void MenuOpening(object sender, CancelEventArgs e)
        {
            var menu = new RadContextMenu();
            menu.Items.Add(new RadItem { Text = "Cu&t", Enabled = !box.ReadOnly, Execute = box.Cut });
            menu.Items.Add(new RadItem { Text = "&Copy", Execute = box.Copy });
            menu.Items.Add(new RadItem { Text = "&Paste", Enabled = !box.ReadOnly, Execute = box.Paste });
            menu.Items.Add(new RadItem { Text = "&Delete", Enabled = !box.ReadOnly, Execute = () => box.SelectedText = "" });
            menu.Items.Add(new RadItem { Text = "Select &All", Execute = box.SelectAll });
            var args = new TreeBoxContextMenuOpeningEventArgs(menu);
            ContextMenuOpening?.Invoke(this, args);
            ContextMenuStrip strip = box.ContextMenuStrip;
            strip.Items.Clear();
            foreach (RadItem item in menu.Items.Where(i => i.Visibility == ElementVisibility.Visible))
            {
                ToolStripItem menuItem = strip.Items.Add(item.Text);
                menuItem.Enabled = item.Enabled;
                menuItem.Click += (s, a) => item.Execute?.Invoke();
            }
            e.Cancel = args.Cancel || strip.Items.Count == 0;
        }
    }

    /// <summary>One message in the chat: a header (author, time, avatar) and the bubble, on the author's side.</summary>
    public class BaseChatItemElement : LightVisualElement
    {
        private const int Gap = 8, AvatarSize = 32, Indent = 40;
        private static readonly Font headerFont = new Font(Control.DefaultFont.FontFamily, 7.5F);

        internal BaseChatDataItem Data;
        internal RadChat Chat;

        public LightVisualElement MainMessageElement { get; private set; }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            MainMessageElement = CreateMainMessageElement();
            Children.Add(MainMessageElement);
        }

        protected virtual LightVisualElement CreateMainMessageElement() => new ChatMessageBubbleElement();

        /// <summary>Brings the element up to date with its message.</summary>
        public virtual void Synchronize() => View.Invalidate();

        public virtual bool IsCompatible(BaseChatDataItem data, object context) => true;

        internal bool IsOwn => Chat?.Author != null && Data?.Message.Author == Chat.Author;

        private int Side => Chat != null && Chat.ShowAvatars ? AvatarSize + Gap : 0;

        private static int HeaderHeight => headerFont.Height + 2;

        internal override Size MeasureOverride(int width)
        {
            Size bubble = MainMessageElement.Measure(Math.Max(60, width - 2 * Gap - Side - Indent));
            return new Size(Math.Max(width, bubble.Width + 2 * Gap + Side), HeaderHeight + bubble.Height + 4);
        }

        internal override void ArrangeChildren(Rectangle client)
        {
            Size bubble = MainMessageElement.DesiredSize;
            int x = IsOwn ? client.Width - Gap - Side - bubble.Width : Gap + Side;
            MainMessageElement.Arrange(new Rectangle(x, HeaderHeight, bubble.Width, bubble.Height));
        }

        internal override void Paint(Graphics g, Rectangle client)
        {
            base.Paint(g, client);
            Author author = Data?.Message.Author;
            string header = (author?.Name ?? "") + "  " + Data?.Message.TimeStamp.ToShortTimeString();
            var bounds = new Rectangle(Gap + (IsOwn ? 0 : Side), 0, Math.Max(0, client.Width - 2 * Gap - Side), HeaderHeight);
            TextRenderer.DrawText(g, header, headerFont, bounds, SystemColors.GrayText,
                IsOwn ? TextFormatFlags.Right : TextFormatFlags.Left);
            if (Side > 0 && author?.Avatar != null)
                g.DrawImage(author.Avatar, new Rectangle(IsOwn ? client.Width - Gap - AvatarSize : Gap, HeaderHeight, AvatarSize, AvatarSize));
        }
    }

    public class TextMessageItemElement : BaseChatItemElement
    {
        /// <summary>Puts the message's text into the bubble (through the bubble's Text).</summary>
        public override void Synchronize()
        {
            base.Synchronize();
            if (Data?.Message is ChatTextMessage message)
                MainMessageElement.Text = message.Message;
        }
    }

    public class RadTextBoxItem : RadItem
    {
        public TextBox TextBoxControl { get; } = new InputBox();

        internal override Control CreateView() => TextBoxControl;

        /// <summary>Takes Enter as a key of its own (it sends; Shift+Enter makes a new line).</summary>
        private sealed class InputBox : TextBox
        {
            public InputBox()
            {
                AcceptsReturn = true;
            }

            protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) == Keys.Enter || base.IsInputKey(keyData);
        }
    }

    public class RadTextBoxElement : RadItem
    {
        public RadTextBoxItem TextBoxItem { get; } = new RadTextBoxItem();

        protected override void CreateChildElements() => Children.Add(TextBoxItem);
    }

    public class ChatInputTextBoxElement : RadTextBoxElement
    {
    }

    public class RadChatElement : RadItem
    {
        public ChatFactory ChatFactory { get; set; } = new ChatFactory();
        public ChatInputTextBoxElement InputTextBox { get; private set; }

        protected override void CreateChildElements()
        {
            // The callers reach the input box as child 4 of the first child; the places before it are empty.
            var layout = new RadElement();
            for (int i = 0; i < 4; i++)
                layout.Children.Add(new RadElement());
            InputTextBox = new ChatInputTextBoxElement();
            layout.Children.Add(InputTextBox);
            Children.Add(layout);
        }
    }

    /// <summary>
    /// Messages in a scrolling list above a typing area. Enter (or Send) adds the typed text as a
    /// ChatTextMessage of Author (when AutoAddUserMessages) and raises SendMessage with it. Each message
    /// is shown through ChatElement.ChatFactory; when a ChatTextMessage's Message changes, its element
    /// is synchronized again and the list laid out anew.
    /// </summary>
    public class RadChat : RadControl
    {
        private readonly FlowLayoutPanel list = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.White,
        };
        private readonly Panel inputArea = new Panel { Dock = DockStyle.Bottom, Padding = new Padding(4) };
        private readonly Button send = new Button { Text = "Send", Width = 60 };
        private readonly List<BaseChatItemElement> items = new List<BaseChatItemElement>();
        private bool showAvatars = true;

        public RadChat()
        {
            ChatElement = new RadChatElement();
            RootElement.Children.Add(ChatElement);
            TextBox input = Input;
            inputArea.Controls.Add(input);
            inputArea.Controls.Add(send);
            inputArea.Height = input.Height + inputArea.Padding.Vertical;
            inputArea.Layout += (s, e) => LayoutInput();
            input.SizeChanged += (s, e) =>
            {
                int height = input.Height + inputArea.Padding.Vertical;
                if (inputArea.Height != height)
                    inputArea.Height = height;
            };
            input.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && !e.Shift)
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    Send();
                }
            };
            send.Click += (s, e) => Send();
            list.SizeChanged += (s, e) => LayoutMessages();
            Controls.Add(list);
            Controls.Add(inputArea);
        }

        public event SendMessageEventHandler SendMessage;

        public RadChatElement ChatElement { get; }
        public Author Author { get; set; }
        public bool AutoAddUserMessages { get; set; } = true;
        /// <summary>
        /// Stored but never read here; Telerik's RadChat uses it to put time separators between
        /// messages that lie further apart.
        /// </summary>
        public TimeSpan TimeSeparatorInterval { get; set; }

        public bool ShowAvatars
        {
            get => showAvatars;
            set { showAvatars = value; LayoutMessages(); }
        }

        protected override Size DefaultSize => new Size(300, 400);

        private TextBox Input => ChatElement.InputTextBox.TextBoxItem.TextBoxControl;

        public void AddMessage(ChatMessage message)
        {
            ChatFactory factory = ChatElement.ChatFactory;
            BaseChatDataItem data = factory.CreateDataItem(message);
            BaseChatItemElement element = factory.CreateItemElement(data);
            element.Data = data;
            element.Chat = this;
            element.Synchronize();
            element.View.Margin = new Padding(0, 3, 0, 3);
            items.Add(element);
            list.Controls.Add(element.View);
            message.PropertyChanged += (s, e) => Resync(element);
            LayoutMessages();
            ScrollToEnd();
        }

        /// <summary>Selecting the chat selects its typing area.</summary>
        protected override void Select(bool directed, bool forward) => Input.Select();

        private void Resync(BaseChatItemElement element)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke((Action)(() => Resync(element)));
                return;
            }
            element.Synchronize();
            LayoutMessages();
            ScrollToEnd();
        }

        private void Send()
        {
            string text = Input.Text;
            if (string.IsNullOrWhiteSpace(text))
                return;
            var message = new ChatTextMessage(text, Author, DateTime.Now);
            Input.Clear();
            if (AutoAddUserMessages)
                AddMessage(message);
            SendMessage?.Invoke(this, new SendMessageEventArgs(message));
        }

        private void LayoutInput()
        {
            TextBox input = Input;
            Padding p = inputArea.Padding;
            send.SetBounds(inputArea.Width - p.Right - send.Width, p.Top, send.Width, input.Height);
            input.SetBounds(p.Left, p.Top, Math.Max(10, inputArea.Width - p.Horizontal - send.Width - 4), input.Height);
        }

        private void LayoutMessages()
        {
            // The width of a scroll bar is always kept free (under Mono the client area includes it).
            int width = Math.Max(100, list.ClientSize.Width - SystemInformation.VerticalScrollBarWidth);
            list.SuspendLayout();
            foreach (BaseChatItemElement item in items)
                item.Arrange(new Rectangle(item.View.Location, item.Measure(width)));
            list.ResumeLayout(true);
        }

        private void ScrollToEnd()
        {
            int bottom = list.DisplayRectangle.Height - list.ClientSize.Height;
            if (bottom > 0)
                list.AutoScrollPosition = new Point(-list.AutoScrollPosition.X, bottom);
        }
    }
}
