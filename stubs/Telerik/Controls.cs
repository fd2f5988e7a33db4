// Stand-in for Telerik UI for WinForms (not served here): the plain controls the add-in uses —
// RadControl (base), RadButton, RadLabel, RadPanel, RadGroupBox, RadCollapsiblePanel, RadDropDownList
// (bound to a BindingSource), ShapedForm and RadTitleBar — built on Windows Forms, with the elements
// their designers reach through GetChildAt, and the UI.Data event types.
// Written from the add-in's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Base of the composite Rad controls: a container (a Panel, so docked children keep its Padding
    /// under Mono too) with a root element and a theme name.
    /// </summary>
    public class RadControl : Panel, ISupportInitialize
    {
        public RadControl()
        {
            RootElement = new RootRadElement();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public RootRadElement RootElement { get; }
        /// <summary>
        /// This is only stored here, and no theme is ever applied. Telerik's controls restyle
        /// themselves by the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        /// <summary>
        /// Both BeginInit and EndInit are empty in this stub. Telerik's controls use this pair to
        /// hold back updates while designer code sets their properties.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Shared look: Rad controls take their text colour from the theme, not from the parent.</summary>
    internal static class Theme
    {
        internal static readonly Color Border = Color.FromArgb(171, 171, 171);
        internal static readonly Color Header = Color.FromArgb(243, 243, 243);
        private static HashSet<string> installed;

        internal static bool IsInstalled(string family)
        {
            if (string.IsNullOrEmpty(family))
                return false;
            if (installed == null)
                installed = new HashSet<string>(FontFamily.Families.Select(f => f.Name), StringComparer.OrdinalIgnoreCase);
            return installed.Contains(family);
        }

        /// <summary>A font that has the symbols the icon glyphs are shown with.</summary>
        internal static string SymbolFamily =>
            IsInstalled("Segoe UI Symbol") ? "Segoe UI Symbol" : IsInstalled("DejaVu Sans") ? "DejaVu Sans" : SystemFonts.DefaultFont.FontFamily.Name;
    }

    /// <summary>
    /// This class derives from the Windows Forms Button, where Telerik's RadButton is a RadControl.
    /// That is why it declares RootElement, ThemeName, GetChildAt and the init pair itself.
    /// </summary>
    public class RadButton : Button, ISupportInitialize
    {
        internal static readonly ToolTip Tips = new ToolTip();

        // The icon buttons carry private-use glyphs of the "TelerikWebUI" icon font. Where that font
        // is missing they are shown with ordinary symbols; the meanings come from their tooltips.
        private static readonly Dictionary<char, char> glyphs = new Dictionary<char, char>
        {
            ['\uE01D'] = '\u21B5', // Insert Code
            ['\uE65F'] = '\u2750', // Copy Code
            ['\uE109'] = '\u2B07', // Save to Code Library
            ['\uE402'] = '\u2139', // Explain Code
            ['\uE622'] = '\u270E', // Add Comments to Code
            ['\uE91D'] = '\u26A1', // VBA Code Generator
            ['\uE655'] = '\u2709', // Chat Bot
            ['\uE64C'] = '\u2692', // Improve Code
            ['\uE13A'] = '\u2699', // Settings
        };

        private readonly RadButtonElement element;
        private string rawText = "";
        private Color foreColor;

        public RadButton()
        {
            RootElement = new RootRadElement();
            element = new RadButtonElement(this);
            RootElement.Children.Add(element);
        }

        public RootRadElement RootElement { get; }
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        public void BeginInit() { }
        public void EndInit() { }

        public override string Text
        {
            get => base.Text;
            set { rawText = value ?? ""; ShowText(); }
        }

        public override Color ForeColor
        {
            get => foreColor.IsEmpty ? SystemColors.ControlText : foreColor;
            set { foreColor = value; Invalidate(); }
        }

        internal string RawText => rawText;

        internal void ShowText()
        {
            if (element == null || !rawText.Any(c => c >= '\uE000' && c <= '\uF8FF'))
            {
                base.Text = rawText;
                return;
            }
            float size = element.CustomFontSize > 0 ? element.CustomFontSize : 16F;
            if (Theme.IsInstalled(element.CustomFont))
            {
                Font = new Font(element.CustomFont, size, GraphicsUnit.Pixel);
                base.Text = rawText;
            }
            else
            {
                Font = new Font(Theme.SymbolFamily, size, GraphicsUnit.Pixel);
                base.Text = new string(rawText.Select(c => glyphs.TryGetValue(c, out char s) ? s : c).ToArray());
            }
        }
    }

    public class RadButtonElement : RadItem
    {
        private readonly RadButton owner;
        private string customFont;
        private float customFontSize;

        internal RadButtonElement(RadButton owner)
        {
            this.owner = owner;
        }

        public override string Text
        {
            get => owner.RawText;
            set => owner.Text = value;
        }

        public string CustomFont
        {
            get => customFont;
            set { customFont = value; owner.ShowText(); }
        }

        public float CustomFontSize
        {
            get => customFontSize;
            set { customFontSize = value; owner.ShowText(); }
        }

        public bool UseCompatibleTextRendering
        {
            get => owner.UseCompatibleTextRendering;
            set => owner.UseCompatibleTextRendering = value;
        }

        internal override void Changed(string property)
        {
            if (property == nameof(ToolTipText) && owner != null)
                RadButton.Tips.SetToolTip(owner, ToolTipText);
        }
    }

    /// <summary>
    /// Like RadButton here, this class is built on the Windows Forms Label rather than on
    /// RadControl as Telerik's RadLabel is.
    /// </summary>
    public class RadLabel : Label, ISupportInitialize
    {
        private Color foreColor;

        public RadLabel()
        {
            RootElement = new RootRadElement();
            RootElement.Children.Add(new RadLabelElement(this));
            AutoSize = true;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public RootRadElement RootElement { get; }
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        public void BeginInit() { }
        public void EndInit() { }

        public override Color ForeColor
        {
            get => foreColor.IsEmpty ? SystemColors.ControlText : foreColor;
            set { foreColor = value; Invalidate(); }
        }
    }

    public class RadLabelElement : RadItem
    {
        private readonly RadLabel owner;

        internal RadLabelElement(RadLabel owner)
        {
            this.owner = owner;
        }

        public override string Text
        {
            get => owner.Text;
            set => owner.Text = value;
        }

        protected override void CreateChildElements()
        {
            Children.Add(new RadElement());        // fill
            Children.Add(new BorderPrimitive { Width = 0F });
        }
    }

    public class RadPanel : RadControl
    {
        private readonly RadPanelElement element = new RadPanelElement();

        public RadPanel()
        {
            RootElement.Children.Add(element);
        }

        /// <summary>
        /// This is only stored and changes nothing in this stub. In Windows Forms and Telerik it
        /// chooses GDI+ over GDI for drawing text.
        /// </summary>
        public bool UseCompatibleTextRendering { get; set; }

        protected override Size DefaultSize => new Size(200, 100);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float width = ((BorderPrimitive)element.GetChildAt(1)).Width;
            if (width > 0)
                using (var pen = new Pen(Theme.Border, width))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    public class RadPanelElement : RadItem
    {
        public int ShadowDepth { get; set; }
        public int FocusBorderWidth { get; set; }
        public int BorderHighlightThickness { get; set; }

        protected override void CreateChildElements()
        {
            Children.Add(new RadElement());        // fill
            Children.Add(new BorderPrimitive());
        }
    }

    /// <summary>A group box whose caption is HeaderText.</summary>
    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string ThemeName { get; set; }
        /// <summary>
        /// This is only stored. The caption sits where GroupBox puts it, whereas Telerik uses this
        /// margin to place the header.
        /// </summary>
        public Padding HeaderMargin { get; set; }

        public string HeaderText
        {
            get => Text;
            set => Text = value;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The content area of a RadCollapsiblePanel.</summary>
    public class CollapsiblePanelPanelContainer : Panel
    {
    }

    /// <summary>A header strip with an expand/collapse toggle above a content area (PanelContainer).</summary>
    public class RadCollapsiblePanel : RadControl
    {
        private const int HeaderHeight = 23;
        private readonly Control header = new Control();
        private bool expanded = true;
        private string headerText = "";

        public RadCollapsiblePanel()
        {
            PanelContainer = new CollapsiblePanelPanelContainer();
            header.BackColor = Theme.Header;
            header.Cursor = Cursors.Hand;
            header.Paint += PaintHeader;
            header.Click += (s, e) => { if (RootElement.Enabled) IsExpanded = !IsExpanded; };
            Controls.Add(PanelContainer);
            Controls.Add(header);
        }

        public CollapsiblePanelPanelContainer PanelContainer { get; }

        /// <summary>The bounds the panel had when expanded; expanding restores its height.</summary>
        public Rectangle OwnerBoundsCache { get; set; }

        public string HeaderText
        {
            get => headerText;
            set { headerText = value ?? ""; header.Invalidate(); }
        }

        public bool IsExpanded
        {
            get => expanded;
            set
            {
                if (expanded == value)
                    return;
                expanded = value;
                int collapsed = HeaderHeight + 2;
                if (!value)
                {
                    OwnerBoundsCache = Bounds;
                    Height = collapsed;
                }
                else
                    Height = OwnerBoundsCache.Height > collapsed ? OwnerBoundsCache.Height : DefaultSize.Height;
                header.Invalidate();
            }
        }

        protected override Size DefaultSize => new Size(200, 150);

        /// <summary>A 1-pixel border around the header strip and, below it, the content area.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            header.SetBounds(1, 1, Math.Max(0, Width - 2), HeaderHeight);
            PanelContainer.SetBounds(1, HeaderHeight + 1, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 2));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(Theme.Border))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        private void PaintHeader(object sender, PaintEventArgs e)
        {
            Color color = RootElement.Enabled && Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            string arrow = expanded ? "\u25BE" : "\u25B8";
            TextRenderer.DrawText(e.Graphics, arrow + "  " + headerText, Font, new Rectangle(6, 0, header.Width - 6, header.Height),
                color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// A drop-down list over a data source (a BindingSource): items show DisplayMember, SelectedValue
    /// is ValueMember; items added to the source later appear, and the first one is selected as the
    /// source's current position.
    /// </summary>
    public class RadDropDownList : RadControl
    {
        private readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly List<object> items = new List<object>();
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";
        private bool silent;

        public RadDropDownList()
        {
            Controls.Add(combo);
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (!silent)
                    SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(combo.SelectedIndex));
            };
        }

        public event PositionChangedEventHandler SelectedIndexChanged;

        /// <summary>
        /// This has no effect in this stub, because the ComboBox opens without the animation that
        /// Telerik's drop-down shows when this is true.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList oldList)
                    oldList.ListChanged -= SourceChanged;
                dataSource = value;
                if (dataSource is IBindingList newList)
                    newList.ListChanged += SourceChanged;
                Rebind();
            }
        }

        public string DisplayMember
        {
            get => displayMember;
            set { displayMember = value ?? ""; Rebind(); }
        }

        public string ValueMember
        {
            get => valueMember;
            set { valueMember = value ?? ""; Rebind(); }
        }

        public int SelectedIndex
        {
            get => combo.SelectedIndex;
            set => combo.SelectedIndex = value;
        }

        public object SelectedValue
        {
            get => combo.SelectedIndex < 0 ? null : Member(items[combo.SelectedIndex], valueMember);
            set => combo.SelectedIndex = items.FindIndex(i => Equals(Member(i, valueMember), value));
        }

        /// <summary>The selected item's display text; setting it selects the item showing that text.</summary>
        public override string Text
        {
            get => combo.SelectedIndex < 0 ? "" : combo.Items[combo.SelectedIndex].ToString();
            set
            {
                int index = combo.FindStringExact(value ?? "");
                if (index >= 0)
                    combo.SelectedIndex = index;
            }
        }

        protected override Size DefaultSize => new Size(125, 24);

        private void SourceChanged(object sender, ListChangedEventArgs e) => Rebind();

        private void Rebind()
        {
            IList list = dataSource as IList ?? (dataSource as IListSource)?.GetList();
            int selected = combo.SelectedIndex;
            silent = true;
            combo.BeginUpdate();
            combo.Items.Clear();
            items.Clear();
            if (list != null)
                foreach (object item in list)
                {
                    items.Add(item);
                    combo.Items.Add(Member(item, displayMember)?.ToString() ?? "");
                }
            combo.EndUpdate();
            if (items.Count > 0)
                combo.SelectedIndex = selected >= 0 && selected < items.Count ? selected : 0;
            silent = false;
        }

        private static object Member(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
                return item;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property != null ? property.GetValue(item) : item;
        }
    }

    /// <summary>A borderless form cut to its Shape, with a BorderColor outline.</summary>
    public class ShapedForm : Form
    {
        private ElementShape shape;
        private Color borderColor = Color.FromArgb(59, 90, 130);

        public ShapedForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(1);
        }

        public string ThemeName { get; set; }

        public Color BorderColor
        {
            get => borderColor;
            set { borderColor = value; Invalidate(); }
        }

        public ElementShape Shape
        {
            get => shape;
            set { shape = value; UpdateRegion(); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(borderColor))
            using (var path = (shape ?? new ElementShape()).CreatePath(new Rectangle(0, 0, Width - 1, Height - 1)))
                e.Graphics.DrawPath(pen, path);
        }

        private void UpdateRegion()
        {
            if (shape != null && Width > 0 && Height > 0)
                Region = shape.CreateRegion(Size);
            Invalidate();
        }
    }

    /// <summary>A caption strip for a borderless form: shows the caption, minimizes and closes it, and drags it.</summary>
    public class RadTitleBar : RadControl
    {
        private Point dragStart;

        public RadTitleBar()
        {
            Dock = DockStyle.Top;
            Height = 30;
            // Only close and minimize buttons are added. Telerik's title bar also has a maximize
            // button.
            AddButton("\u2715", f => f.Close());
            AddButton("\u2013", f => f.WindowState = FormWindowState.Minimized);
        }

        private void AddButton(string text, Action<Form> action)
        {
            var button = new Button { Text = text, Dock = DockStyle.Right, Width = 30, FlatStyle = FlatStyle.Flat, TabStop = false };
            button.FlatAppearance.BorderSize = 0;
            button.Click += (s, e) => { Form form = FindForm(); if (form != null) action(form); };
            Controls.Add(button);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (RootElement.ApplyShapeToControl && RootElement.Shape != null && Width > 0 && Height > 0)
                Region = RootElement.Shape.CreateRegion(Size);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string caption = string.IsNullOrEmpty(Text) ? FindForm()?.Text : Text;
            TextRenderer.DrawText(e.Graphics, caption, Font, new Rectangle(8, 0, Width - 70, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = FindForm();
            if (e.Button == MouseButtons.Left && form != null)
                form.Location = new Point(form.Left + e.X - dragStart.X, form.Top + e.Y - dragStart.Y);
        }
    }
}

namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position)
        {
            Position = position;
        }

        public int Position { get; }
    }
}
