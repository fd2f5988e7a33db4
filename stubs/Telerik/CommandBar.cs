// Stand-in for Telerik UI for WinForms (not served here): the command bar — RadCommandBar and its
// element tree (RadCommandBarElement > CommandBarRowElement > CommandBarStripElement > CommandBarButton),
// shown as tool strips whose buttons raise Click. Written from the add-in's callers only.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Strips here are plain ToolStrips placed left to right, row under row, at fixed positions.
    /// Unlike Telerik's command bar, the user cannot drag them to another place or row.
    /// </summary>
    public class RadCommandBar : RadControl
    {
        private readonly RadCommandBarElement element = new RadCommandBarElement();

        public RadCommandBar()
        {
            RootElement.Children.Add(element);
            Controls.Add(element.View);
        }

        public ElementCollection<CommandBarRowElement> Rows => element.Rows;

        protected override Size DefaultSize => new Size(200, 30);

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            element.Measure(ClientSize.Width);
            element.Arrange(ClientRectangle);
        }
    }

    /// <summary>Rows of strips, each strip a tool strip laid out left to right.</summary>
    public class RadCommandBarElement : RadItem
    {
        public RadCommandBarElement()
        {
            StretchHorizontally = false;
            Rows = new ElementCollection<CommandBarRowElement>(row =>
            {
                row.Bar = this;
                Children.Add(row);
                foreach (CommandBarStripElement strip in row.Strips)
                    Attach(strip);
                View.PerformLayout();
            });
        }

        public ElementCollection<CommandBarRowElement> Rows { get; }

        internal override Control CreateView() => new ElementView(this);

        internal void Attach(CommandBarStripElement strip)
        {
            if (strip.View.Parent != View)
                View.Controls.Add(strip.View);
        }

        internal override Size MeasureOverride(int width)
        {
            int w = 0, h = 0;
            foreach (CommandBarRowElement row in Rows)
            {
                Size r = row.Measure(width);
                w = Math.Max(w, r.Width);
                h += r.Height;
            }
            return new Size(w, h);
        }

        internal override void ArrangeChildren(Rectangle client)
        {
            int y = 0;
            foreach (CommandBarRowElement row in Rows)
            {
                int x = 0;
                foreach (CommandBarStripElement strip in row.Strips)
                {
                    if (!strip.IsShown)
                        continue;
                    Size s = strip.View.PreferredSize;
                    strip.View.Bounds = new Rectangle(x, y, s.Width, row.DesiredSize.Height);
                    x += s.Width;
                }
                y += row.DesiredSize.Height;
            }
        }
    }

    public class CommandBarRowElement : RadItem
    {
        internal RadCommandBarElement Bar;

        public CommandBarRowElement()
        {
            Strips = new ElementCollection<CommandBarStripElement>(strip =>
            {
                Children.Add(strip);
                Bar?.Attach(strip);
            });
        }

        public ElementCollection<CommandBarStripElement> Strips { get; }

        internal override Size MeasureOverride(int width)
        {
            int w = 0, h = 0;
            foreach (CommandBarStripElement strip in Strips)
            {
                if (!strip.IsShown)
                    continue;
                Size s = strip.View.PreferredSize;
                w += s.Width;
                h = Math.Max(h, s.Height);
            }
            return new Size(w, h);
        }

        internal override void Changed(string property)
        {
            if (property == nameof(Enabled))
                foreach (CommandBarStripElement strip in Strips)
                    strip.View.Enabled = Enabled && strip.Enabled;
        }
    }

    public class CommandBarStripElement : RadItem
    {
        public CommandBarStripElement()
        {
            Items = new ElementCollection<RadCommandBarBaseItem>(item => Strip.Items.Add(item.ToolItem));
            OverflowButton = new RadCommandBarOverflowButton(Strip);
            // The callers reach the overflow button as child 2; 0 and 1 are the grip and the item area.
            Children.Add(new RadElement());
            Children.Add(new RadElement());
            Children.Add(OverflowButton);
        }

        public string DisplayName { get; set; }
        public ElementCollection<RadCommandBarBaseItem> Items { get; }
        public RadCommandBarOverflowButton OverflowButton { get; }

        internal ToolStrip Strip => (ToolStrip)View;

        internal override Control CreateView() =>
            new ToolStrip { Dock = DockStyle.None, GripStyle = ToolStripGripStyle.Hidden, AutoSize = true, ShowItemToolTips = true };
    }

    public class RadCommandBarOverflowButton : RadItem
    {
        private readonly ToolStrip strip;

        internal RadCommandBarOverflowButton(ToolStrip strip)
        {
            this.strip = strip;
        }

        internal override void Changed(string property)
        {
            if (property == nameof(Visibility))
                strip.CanOverflow = Visibility == ElementVisibility.Visible;
        }
    }

    /// <summary>An item of a command bar strip, shown as a tool strip item.</summary>
    public class RadCommandBarBaseItem : RadItem
    {
        internal readonly ToolStripItem ToolItem;

        internal RadCommandBarBaseItem(ToolStripItem toolItem)
        {
            ToolItem = toolItem;
        }

        public string DisplayName { get; set; }

        internal override void Changed(string property)
        {
            switch (property)
            {
                case nameof(Text): ToolItem.Text = Text; break;
                case nameof(ToolTipText): ToolItem.ToolTipText = ToolTipText; break;
                case nameof(Enabled): ToolItem.Enabled = Enabled; break;
                case nameof(Visibility): ToolItem.Visible = Visibility == ElementVisibility.Visible; break;
            }
        }
    }

    /// <summary>A strip button: shows its Image (or its Text when it has none) and raises Click.</summary>
    public class CommandBarButton : RadCommandBarBaseItem
    {
        public CommandBarButton() : base(new ToolStripButton { AutoToolTip = false, DisplayStyle = ToolStripItemDisplayStyle.Text })
        {
            ToolItem.Click += (s, e) => Click?.Invoke(this, e);
        }

        public event EventHandler Click;

        public Image Image
        {
            get => ToolItem.Image;
            set
            {
                ToolItem.Image = value;
                ToolItem.DisplayStyle = value != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            }
        }
    }
}
