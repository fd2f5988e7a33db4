// Stands in for the Office command bar object model (Microsoft.Office.Core: CommandBars, CommandBar,
// CommandBarControls and the button / popup / combo box controls) that the VBE exposes to add-ins.
// The bars form a real tree; every change raises CommandBars.Changed so the host can redraw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MyCompany.Interop.Stdole;

namespace Microsoft.Office.Core
{
    public enum MsoControlType { msoControlButton = 1, msoControlEdit = 2, msoControlDropdown = 3, msoControlComboBox = 4, msoControlPopup = 10 }
    public enum MsoBarPosition { msoBarLeft = 0, msoBarTop = 1, msoBarRight = 2, msoBarBottom = 3, msoBarFloating = 4, msoBarPopup = 5, msoBarMenuBar = 6 }
    public enum MsoButtonStyle { msoButtonAutomatic = 0, msoButtonIcon = 1, msoButtonCaption = 2, msoButtonIconAndCaption = 3 }
    public enum MsoBarType { msoBarTypeNormal = 0, msoBarTypeMenuBar = 1, msoBarTypePopup = 2 }
    public enum MsoButtonState { msoButtonUp = 0, msoButtonDown = -1 }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);
    public delegate void _CommandBarComboBoxEvents_ChangeEventHandler(CommandBarComboBox Ctrl);

    internal static class Opt
    {
        // An omitted COM optional argument arrives as null or Type.Missing.
        public static bool Given(object o) => o != null && !(o is Missing);
    }

    public class CommandBars : IEnumerable
    {
        private readonly List<CommandBar> _bars = new List<CommandBar>();

        public event EventHandler Changed;

        public int Count { get { lock (_bars) return _bars.Count; } }

        public CommandBar this[object index]
        {
            get
            {
                lock (_bars)
                {
                    if (index is string name)
                        return _bars.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase))
                            ?? throw new ArgumentException("Command bar not found: " + name);
                    int i = Convert.ToInt32(index);
                    if (i < 1 || i > _bars.Count) throw new ArgumentException("Command bar index out of range: " + i);
                    return _bars[i - 1];
                }
            }
        }

        public CommandBar Add(object Name = null, object Position = null, object MenuBar = null, object Temporary = null)
        {
            string strName = Opt.Given(Name) ? Convert.ToString(Name) : "Custom " + (Count + 1);
            var pos = Opt.Given(Position) ? (MsoBarPosition)Convert.ToInt32(Position) : MsoBarPosition.msoBarFloating;
            var type = pos == MsoBarPosition.msoBarPopup ? MsoBarType.msoBarTypePopup
                : Opt.Given(MenuBar) && Convert.ToBoolean(MenuBar) || pos == MsoBarPosition.msoBarMenuBar ? MsoBarType.msoBarTypeMenuBar
                : MsoBarType.msoBarTypeNormal;
            CommandBar bar;
            lock (_bars)
            {
                if (_bars.Any(b => string.Equals(b.Name, strName, StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("A command bar with this name already exists: " + strName);
                bar = new CommandBar(this, this, strName, pos, type);
                bar.RowIndex = _bars.Count == 0 ? 1 : _bars.Max(b => b.RowIndex) + 1;
                _bars.Add(bar);
            }
            OnChanged();
            return bar;
        }

        internal void Remove(CommandBar bar)
        {
            lock (_bars) _bars.Remove(bar);
            OnChanged();
        }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public IEnumerator GetEnumerator() { lock (_bars) return _bars.ToArray().GetEnumerator(); }
    }

    public class CommandBar
    {
        private bool _visible, _enabled = true;
        private int _rowIndex, _left, _top;
        private MsoBarPosition _position;

        internal CommandBar(CommandBars root, object parent, string name, MsoBarPosition position, MsoBarType type)
        {
            Root = root;
            Parent = parent;
            Name = name;
            _position = position;
            Type = type;
            Controls = new CommandBarControls(this);
        }

        internal CommandBars Root { get; }
        public object Parent { get; }
        public string Name { get; set; }
        public string NameLocal { get => Name; set => Name = value; }
        public MsoBarType Type { get; }
        public CommandBarControls Controls { get; }
        public bool Visible { get => _visible; set => Set(ref _visible, value); }
        public bool Enabled { get => _enabled; set => Set(ref _enabled, value); }
        public MsoBarPosition Position { get => _position; set => Set(ref _position, value); }
        public int RowIndex { get => _rowIndex; set => Set(ref _rowIndex, value); }
        public int Left { get => _left; set => Set(ref _left, value); }
        public int Top { get => _top; set => Set(ref _top, value); }

        public void Delete() => Root?.Remove(this);

        private void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            Root?.OnChanged();
        }
    }

    public class CommandBarControls : IEnumerable
    {
        private readonly List<CommandBarControl> _list = new List<CommandBarControl>();

        internal CommandBarControls(CommandBar parent) { Parent = parent; }

        internal CommandBar Parent { get; }

        public int Count { get { lock (_list) return _list.Count; } }

        public CommandBarControl this[object index]
        {
            get
            {
                lock (_list)
                {
                    if (index is string caption)
                        return _list.FirstOrDefault(c => string.Equals((c.Caption ?? "").Replace("&", ""), caption.Replace("&", ""), StringComparison.OrdinalIgnoreCase))
                            ?? throw new ArgumentException("Control not found: " + caption);
                    int i = Convert.ToInt32(index);
                    if (i < 1 || i > _list.Count) throw new ArgumentException("Control index out of range: " + i);
                    return _list[i - 1];
                }
            }
        }

        public CommandBarControl Add(object Type = null, object Id = null, object Parameter = null, object Before = null, object Temporary = null)
        {
            var type = Opt.Given(Type) ? (MsoControlType)Convert.ToInt32(Type) : MsoControlType.msoControlButton;
            CommandBarControl ctrl;
            switch (type)
            {
                case MsoControlType.msoControlButton: ctrl = new CommandBarButton(); break;
                case MsoControlType.msoControlPopup: ctrl = new CommandBarPopup(Parent.Root); break;
                case MsoControlType.msoControlEdit:
                case MsoControlType.msoControlDropdown:
                case MsoControlType.msoControlComboBox: ctrl = new CommandBarComboBox(); break;
                default: throw new ArgumentException("Unsupported control type: " + type);
            }
            // The Id is only stored here, so an Id of a built-in command gives a blank control
            // that carries that number. Office copies that built-in control's caption, image and
            // action instead.
            ctrl.Init(Parent, type, Opt.Given(Id) ? Convert.ToInt32(Id) : 1, Opt.Given(Parameter) ? Convert.ToString(Parameter) : "");
            lock (_list)
            {
                int nBefore = Opt.Given(Before) ? Convert.ToInt32(Before) : _list.Count + 1;
                _list.Insert(Math.Max(0, Math.Min(_list.Count, nBefore - 1)), ctrl);
            }
            Parent.Root?.OnChanged();
            return ctrl;
        }

        internal int IndexOf(CommandBarControl c) { lock (_list) return _list.IndexOf(c) + 1; }

        internal void Remove(CommandBarControl c)
        {
            lock (_list) _list.Remove(c);
            Parent.Root?.OnChanged();
        }

        public IEnumerator GetEnumerator() { lock (_list) return _list.ToArray().GetEnumerator(); }
    }

    public class CommandBarControl
    {
        private string _caption = "", _description = "", _tooltip = "", _tag = "", _parameter = "";
        private bool _visible = true, _enabled = true, _beginGroup;

        internal void Init(CommandBar parent, MsoControlType type, int id, string parameter)
        {
            Parent = parent;
            Type = type;
            Id = id;
            _parameter = parameter;
        }

        public CommandBar Parent { get; private set; }
        public MsoControlType Type { get; private set; }
        public int Id { get; private set; }
        public int Index => Parent?.Controls.IndexOf(this) ?? 0;
        public string Caption { get => _caption; set => Set(ref _caption, value); }
        public string DescriptionText { get => _description; set => Set(ref _description, value); }
        public string TooltipText { get => _tooltip; set => Set(ref _tooltip, value); }
        public string Tag { get => _tag; set => Set(ref _tag, value); }
        public string Parameter { get => _parameter; set => Set(ref _parameter, value); }
        public bool Visible { get => _visible; set => Set(ref _visible, value); }
        public bool Enabled { get => _enabled; set => Set(ref _enabled, value); }
        public bool BeginGroup { get => _beginGroup; set => Set(ref _beginGroup, value); }

        public void Delete(object Temporary = null) => Parent?.Controls.Remove(this);

        /// <summary>Does what a click on the control does.</summary>
        public virtual void Execute() { }

        protected void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            Parent?.Root?.OnChanged();
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        private IPictureDisp _picture;
        private MsoButtonStyle _style;
        private int _faceId;
        private MsoButtonState _state;

        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public IPictureDisp Picture { get => _picture; set => Set(ref _picture, value); }
        public MsoButtonStyle Style { get => _style; set => Set(ref _style, value); }
        public int FaceId { get => _faceId; set => Set(ref _faceId, value); }
        public MsoButtonState State { get => _state; set => Set(ref _state, value); }

        /// <summary>
        /// In this stub, Execute only raises Click, and nothing reads the CancelDefault value a
        /// handler sets. In Office, Execute on a copy of a built-in control also runs that command
        /// unless a handler cancels it.
        /// </summary>
        public override void Execute()
        {
            bool bCancel = false;
            Click?.Invoke(this, ref bCancel);
        }
    }

    public class CommandBarPopup : CommandBarControl
    {
        internal CommandBarPopup(CommandBars root)
        {
            CommandBar = new CommandBar(root, this, "", MsoBarPosition.msoBarPopup, MsoBarType.msoBarTypePopup);
        }

        public CommandBar CommandBar { get; }
        public CommandBarControls Controls => CommandBar.Controls;
    }

    public class CommandBarComboBox : CommandBarControl
    {
        private readonly List<string> _items = new List<string>();
        private int _listIndex;
        private string _text = "";

        public event _CommandBarComboBoxEvents_ChangeEventHandler Change;

        public int ListCount => _items.Count;

        public int ListIndex
        {
            get => _listIndex;
            set
            {
                if (value < 0 || value > _items.Count) throw new ArgumentException("List index out of range: " + value);
                _listIndex = value;
                _text = value == 0 ? "" : _items[value - 1];
                Parent?.Root?.OnChanged();
            }
        }

        public string Text
        {
            get => _text;
            set
            {
                _text = value ?? "";
                _listIndex = _items.IndexOf(_text) + 1;
                Parent?.Root?.OnChanged();
            }
        }

        public string get_List(int Index)
        {
            if (Index < 1 || Index > _items.Count) throw new ArgumentException("List index out of range: " + Index);
            return _items[Index - 1];
        }

        public void AddItem(string Text, object Index = null)
        {
            int n = Opt.Given(Index) ? Convert.ToInt32(Index) : _items.Count + 1;
            _items.Insert(Math.Max(0, Math.Min(_items.Count, n - 1)), Text ?? "");
            Parent?.Root?.OnChanged();
        }

        public void RemoveItem(int Index)
        {
            get_List(Index);
            _items.RemoveAt(Index - 1);
            if (_listIndex == Index) { _listIndex = 0; _text = ""; }
            else if (_listIndex > Index) _listIndex--;
            Parent?.Root?.OnChanged();
        }

        public void Clear()
        {
            _items.Clear();
            _listIndex = 0;
            _text = "";
            Parent?.Root?.OnChanged();
        }

        public override void Execute() => Change?.Invoke(this);
    }
}
