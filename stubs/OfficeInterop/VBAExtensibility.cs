// Stands in for the VBA editor's object model (VBIDE: VBE, projects, components, properties, windows,
// add-ins), as the VBE hands it to an add-in. Code modules and panes are in VBAExtensibility.CodeModule.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VbeHost")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace MyCompany.Interop.VBAExtensibility
{
    /// <summary>
    /// Builds a small in-memory VBE: the internal constructor creates the command bars and empty
    /// collections. The host fills in projects, document modules and add-ins through the internal
    /// Add methods. It listens to the internal events to redraw its tree, show code panes and dock
    /// tool windows. Every collection's Item goes through Lookup.Find, by name or by 1-based
    /// number.
    /// </summary>
    public enum vbext_ComponentType { vbext_ct_StdModule = 1, vbext_ct_ClassModule = 2, vbext_ct_MSForm = 3, vbext_ct_ActiveXDesigner = 11, vbext_ct_Document = 100 }
    public enum vbext_ProcKind { vbext_pk_Proc = 0, vbext_pk_Let = 1, vbext_pk_Set = 2, vbext_pk_Get = 3 }
    public enum DockSide { Left = 0, Top = 1, Right = 2, Bottom = 3 }
    public enum WindowState { vbext_ws_Normal = 0, vbext_ws_Minimize = 1, vbext_ws_Maximize = 2 }

    public interface IReferences : IEnumerable { int Count { get; } }

    /// <summary>Fusion-style assembly name (alias target only).</summary>
    public interface IAssemblyName { }

    public interface IVBE
    {
        CommandBars CommandBars { get; }
        CodePane ActiveCodePane { get; set; }
        VBProject ActiveVBProject { get; set; }
        VBProjects VBProjects { get; }
        Window MainWindow { get; }
        Windows Windows { get; }
        string Version { get; }
        AddIns Addins { get; }
    }

    public class VBE : IVBE
    {
        private CodePane _activeCodePane;

        /// <summary>Raised when another code pane becomes the active one (the host then shows it).</summary>
        internal event EventHandler ActiveCodePaneChanged;

        internal VBE()
        {
            CommandBars = new CommandBars();
            var menu = CommandBars.Add("Menu Bar", MsoBarPosition.msoBarMenuBar, true);
            menu.Visible = true;
            foreach (var (strCaption, nId) in new[] { ("&File", 30002), ("&Edit", 30003), ("&View", 30004), ("&Insert", 30005), ("&Tools", 30007), ("&Help", 30010) })
                menu.Controls.Add(MsoControlType.msoControlPopup, nId).Caption = strCaption;
            CommandBars.Add("Standard", MsoBarPosition.msoBarTop).Visible = true;
            CommandBars.Add("Code Window", MsoBarPosition.msoBarPopup);
            CommandBars.Add("Project Window", MsoBarPosition.msoBarPopup);
            VBProjects = new VBProjects();
            Windows = new Windows(this);
            Addins = new AddIns();
            MainWindow = new Window("Microsoft Visual Basic for Applications");
        }

        public CommandBars CommandBars { get; }
        public VBProjects VBProjects { get; }
        public Window MainWindow { get; }
        public Windows Windows { get; }
        /// <summary>
        /// Always "7.01" here, whereas the VBE reports the version of the editor that is running.
        /// </summary>
        public string Version => "7.01";
        public AddIns Addins { get; }
        public VBProject ActiveVBProject { get; set; }

        public CodePane ActiveCodePane
        {
            get => _activeCodePane;
            set
            {
                if (_activeCodePane == value) return;
                _activeCodePane = value;
                if (value != null) ActiveVBProject = value.CodeModule.Parent.Collection.Parent;
                ActiveCodePaneChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class VBProjects : IEnumerable
    {
        private readonly List<VBProject> _list = new List<VBProject>();
        public int Count => _list.Count;
        public VBProject Item(object index) => Lookup.Find(_list, index, p => p.Name, "project");
        internal void Add(VBProject p) => _list.Add(p);
        public IEnumerator GetEnumerator() => _list.ToArray().GetEnumerator();
    }

    public class VBProject
    {
        internal VBProject(VBE vbe, string name)
        {
            VBE = vbe;
            Name = name;
            VBComponents = new VBComponents(this);
        }

        internal VBE VBE { get; }
        public string Name { get; set; }
        /// <summary>The path of the document that holds the project (the host sets it).</summary>
        public string FileName { get; set; } = "";
        public VBComponents VBComponents { get; }
        /// <summary>
        /// Always empty, with no way to add, unlike VBIDE, whose References hold at least the VBA
        /// library and can be added to from a file or a GUID.
        /// </summary>
        public IReferences References { get; } = new ReferenceList();

        private class ReferenceList : IReferences
        {
            private readonly List<object> _list = new List<object>();
            public int Count => _list.Count;
            public IEnumerator GetEnumerator() => _list.GetEnumerator();
        }
    }

    internal static class Lookup
    {
        /// <summary>Item(index) of a VBIDE collection: a name (case-insensitive) or a 1-based number.</summary>
        public static T Find<T>(IList<T> list, object index, Func<T, string> name, string what) where T : class
        {
            if (index is string s)
                return list.FirstOrDefault(x => string.Equals(name(x), s, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException($"No {what} named '{s}'.");
            int i = Convert.ToInt32(index);
            if (i < 1 || i > list.Count) throw new ArgumentException($"No {what} at index {i}.");
            return list[i - 1];
        }
    }

    public class VBComponents : IEnumerable
    {
        private readonly List<VBComponent> _list = new List<VBComponent>();

        /// <summary>Raised when a component is added, removed or renamed (the host redraws its tree).</summary>
        internal event EventHandler Changed;

        internal VBComponents(VBProject parent) { Parent = parent; }

        internal VBProject Parent { get; }
        public int Count => _list.Count;
        public VBComponent Item(object index) => Lookup.Find(_list, index, c => c.Name, "component");

        public VBComponent Add(vbext_ComponentType type)
        {
            string strPrefix;
            switch (type)
            {
                case vbext_ComponentType.vbext_ct_StdModule: strPrefix = "Module"; break;
                case vbext_ComponentType.vbext_ct_ClassModule: strPrefix = "Class"; break;
                case vbext_ComponentType.vbext_ct_MSForm: strPrefix = "UserForm"; break;
                default: throw new ArgumentException("Components of type " + type + " cannot be added.");
            }
            return Insert(new VBComponent(this, type, UniqueName(strPrefix, 1)));
        }

        public void Remove(VBComponent component)
        {
            if (component.Type == vbext_ComponentType.vbext_ct_Document)
                throw new ArgumentException("A document module cannot be removed.");
            if (!_list.Remove(component)) throw new ArgumentException("The component is not in this project.");
            var vbe = Parent.VBE;
            if (vbe.ActiveCodePane == component.CodeModule.CodePane) vbe.ActiveCodePane = null;
            OnChanged();
        }

        public VBComponent Import(string fileName)
        {
            string[] lines = File.ReadAllText(fileName).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            string strExt = Path.GetExtension(fileName).ToLowerInvariant();
            var type = strExt == ".cls" ? vbext_ComponentType.vbext_ct_ClassModule
                : strExt == ".frm" ? vbext_ComponentType.vbext_ct_MSForm : vbext_ComponentType.vbext_ct_StdModule;
            string strName = Path.GetFileNameWithoutExtension(fileName), strCaption = null;
            // The export header: VERSION, BEGIN…END blocks (nested for forms) and Attribute lines.
            int i = 0, nDepth = 0;
            for (; i < lines.Length; i++)
            {
                string t = lines[i].Trim();
                // Of the Begin blocks, only the form's own Caption is kept; the VBE rebuilds the
                // whole form and its controls from the .frm and its .frx, which this stub never
                // reads.
                if (nDepth > 0)
                {
                    if (t.StartsWith("Begin", StringComparison.OrdinalIgnoreCase)) nDepth++;
                    else if (t.Equals("End", StringComparison.OrdinalIgnoreCase)) nDepth--;
                    else if (nDepth == 1 && Regex.Match(t, "^Caption\\s*=\\s*\"(.*)\"$") is Match mc && mc.Success) strCaption = mc.Groups[1].Value;
                    continue;
                }
                if (t.StartsWith("VERSION ", StringComparison.OrdinalIgnoreCase)) continue;
                if (t.StartsWith("Begin", StringComparison.OrdinalIgnoreCase) && (t.Length == 5 || t[5] == ' ')) { nDepth = 1; continue; }
                var m = Regex.Match(t, "^Attribute\\s+(\\w+)\\s*=\\s*(.*)$", RegexOptions.IgnoreCase);
                // Reading stops at the first line that is not an Attribute. Attribute lines
                // further down, such as procedure attributes, stay in the code text, which the VBE
                // keeps out of the code module. Header attributes other than VB_Name are dropped,
                // while the VBE applies them.
                if (!m.Success) break;
                if (m.Groups[1].Value.Equals("VB_Name", StringComparison.OrdinalIgnoreCase)) strName = m.Groups[2].Value.Trim().Trim('"');
            }
            if (_list.Any(c => c.Name.Equals(strName, StringComparison.OrdinalIgnoreCase))) strName = UniqueName(strName, 1);
            var comp = new VBComponent(this, type, strName);
            if (strCaption != null) comp.Properties.Item("Caption").Value = strCaption;
            int nEnd = lines.Length;
            while (nEnd > i && lines[nEnd - 1].Trim() == "") nEnd--;
            comp.CodeModule.Text = string.Join("\r\n", lines.Skip(i).Take(nEnd - i));
            return Insert(comp);
        }

        /// <summary>The document module of a workbook, sheet or document (host side).</summary>
        internal VBComponent AddDocument(string name, object document, object application)
            => Insert(new VBComponent(this, vbext_ComponentType.vbext_ct_Document, name, document, application));

        internal bool IsNameTaken(string name, VBComponent except)
            => _list.Any(c => c != except && c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        private string UniqueName(string prefix, int n)
        {
            while (IsNameTaken(prefix + n, null)) n++;
            return prefix + n;
        }

        private VBComponent Insert(VBComponent comp)
        {
            _list.Add(comp);
            OnChanged();
            return comp;
        }

        public IEnumerator GetEnumerator() => _list.ToArray().GetEnumerator();
    }

    public class VBComponent
    {
        private string _name;

        internal VBComponent(VBComponents collection, vbext_ComponentType type, string name, object document = null, object application = null)
        {
            Collection = collection;
            Type = type;
            _name = name;
            CodeModule = new CodeModule(this);
            Properties = new Properties();
            if (type == vbext_ComponentType.vbext_ct_Document)
            {
                // A document component gets only Name and Application here, where the VBE exposes
                // the properties of the document object itself.
                Properties.Add("Name", () => document is Excel.Worksheet ws ? ws.Name : document is Excel.Workbook wb ? wb.Name : _name, null, null);
                Properties.Add("Application", () => application, null, application);
                return;
            }
            Properties.Add("Name", () => Name, v => Name = Convert.ToString(v), null);
            // A form gets only Name and Caption, not the full property list the VBE gives a
            // UserForm, and a class module gets no Instancing.
            if (type == vbext_ComponentType.vbext_ct_MSForm)
            {
                var form = new Microsoft.Vbe.Interop.Forms.UserForm { Caption = name };
                Designer = form;
                Properties.Add("Caption", () => form.Caption, v => form.Caption = Convert.ToString(v), null);
            }
        }

        public VBComponents Collection { get; }
        public VBE VBE => Collection.Parent.VBE;
        public vbext_ComponentType Type { get; }
        public CodeModule CodeModule { get; }
        public Properties Properties { get; }
        public object Designer { get; }

        public string Name
        {
            get => _name;
            set
            {
                if (value == null || !Regex.IsMatch(value, "^[A-Za-z][A-Za-z0-9_]{0,30}$"))
                    throw new ArgumentException("Invalid component name: " + value);
                if (Collection.IsNameTaken(value, this))
                    throw new ArgumentException("Name conflicts with an existing component: " + value);
                _name = value;
                Collection.OnChanged();
            }
        }

        public void Activate()
        {
            CodeModule.CodePane.Window.Visible = true;
            VBE.ActiveCodePane = CodeModule.CodePane;
        }

        public void Export(string fileName)
        {
            var sb = new StringBuilder();
            // The attributes written are fixed values, not the component's own, and a form gets
            // only its Caption. The VBE writes the component's actual attributes and, for a form,
            // its controls and an .frx file.
            if (Type == vbext_ComponentType.vbext_ct_MSForm)
                sb.Append("VERSION 5.00\r\nBegin {C62A69F0-16DC-11CE-9E98-00AA00575482} " + Name + "\r\n   Caption         =   \""
                    + ((Microsoft.Vbe.Interop.Forms.UserForm)Designer).Caption + "\"\r\nEnd\r\n");
            else if (Type != vbext_ComponentType.vbext_ct_StdModule)
                sb.Append("VERSION 1.0 CLASS\r\nBEGIN\r\n  MultiUse = -1  'True\r\nEND\r\n");
            sb.Append("Attribute VB_Name = \"" + Name + "\"\r\n");
            if (Type != vbext_ComponentType.vbext_ct_StdModule)
                sb.Append("Attribute VB_GlobalNameSpace = False\r\nAttribute VB_Creatable = False\r\nAttribute VB_PredeclaredId = "
                    + (Type == vbext_ComponentType.vbext_ct_ClassModule ? "False" : "True") + "\r\nAttribute VB_Exposed = False\r\n");
            if (CodeModule.CountOfLines > 0) sb.Append(CodeModule.Text + "\r\n");
            File.WriteAllText(fileName, sb.ToString());
        }
    }

    public class Properties : IEnumerable
    {
        private readonly List<Property> _list = new List<Property>();
        public int Count => _list.Count;
        public Property Item(object index) => Lookup.Find(_list, index, p => p.Name, "property");
        internal void Add(string name, Func<object> get, Action<object> set, object obj) => _list.Add(new Property(name, get, set, obj));
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    public class Property
    {
        private readonly Func<object> _get;
        private readonly Action<object> _set;

        internal Property(string name, Func<object> get, Action<object> set, object obj)
        {
            Name = name;
            _get = get;
            _set = set;
            Object = obj;
        }

        public string Name { get; }
        public object Object { get; }

        public object Value
        {
            get => _get();
            set
            {
                if (_set == null) throw new InvalidOperationException("Property '" + Name + "' is read-only.");
                _set(value);
            }
        }
    }

    public class Window
    {
        private bool _visible;

        /// <summary>Raised when Visible changes (the host shows or hides the window).</summary>
        internal event EventHandler VisibleChanged;

        internal Window(string caption, object userControl = null)
        {
            Caption = caption;
            UserControl = userControl;
        }

        /// <summary>The tool window's user control (CreateToolWindow), null for other windows.</summary>
        internal object UserControl { get; }
        /// <summary>Caption computed from its owner (code windows), else the stored caption.</summary>
        internal Func<string> CaptionSource { get; set; }

        private string _caption;
        public string Caption { get => CaptionSource?.Invoke() ?? _caption; set => _caption = value; }
        public WindowState WindowState { get; set; }
        public int Width { get; set; } = 300;
        public int Height { get; set; } = 400;
        public int Left { get; set; }
        public int Top { get; set; }
        public int HWnd { get; internal set; }

        public bool Visible
        {
            get => _visible;
            set
            {
                if (_visible == value) return;
                _visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Close() => Visible = false;

        public void SetFocus()
        {
            if (_visible) VisibleChanged?.Invoke(this, EventArgs.Empty);
            else Visible = true;
        }
    }

    public class Windows : IEnumerable
    {
        private readonly List<Window> _list = new List<Window>();
        private readonly VBE _vbe;

        /// <summary>Raised for each window CreateToolWindow makes (the host docks it in its side panel).</summary>
        internal event Action<Window> ToolWindowCreated;

        internal Windows(VBE vbe) { _vbe = vbe; }

        public int Count => _list.Count;
        public Window Item(object index) => Lookup.Find(_list, index, w => w.Caption, "window");
        internal void Add(Window w) => _list.Add(w);

        /// <summary>
        /// The class is found by ProgIdAttribute among loaded assemblies, the add-in's own first,
        /// where the VBE creates the registered ActiveX control. GuidPosition, which the VBE uses
        /// to remember the window's place, is ignored.
        /// </summary>
        public Window CreateToolWindow(AddIn AddInInst, string ProgId, string Caption, string GuidPosition, ref object DocObj)
        {
            var type = FindProgIdType(ProgId, AddInInst?.Object?.GetType().Assembly)
                ?? throw new ArgumentException("No class is registered with ProgId " + ProgId);
            object ctl = Activator.CreateInstance(type);
            DocObj = ctl;
            var w = new Window(Caption, ctl);
            _list.Add(w);
            ToolWindowCreated?.Invoke(w);
            return w;
        }

        internal static Type FindProgIdType(string progId, Assembly first)
        {
            var assemblies = new List<Assembly>();
            if (first != null) assemblies.Add(first);
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => a != first && !a.IsDynamic));
            foreach (var a in assemblies)
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                catch (Exception) { continue; }
                var t = types.FirstOrDefault(x => string.Equals(x.GetCustomAttribute<ProgIdAttribute>()?.Value, progId, StringComparison.OrdinalIgnoreCase));
                if (t != null) return t;
            }
            return null;
        }

        public IEnumerator GetEnumerator() => _list.ToArray().GetEnumerator();
    }

    public class AddIns : IEnumerable
    {
        private readonly List<AddIn> _list = new List<AddIn>();
        public int Count => _list.Count;
        public AddIn Item(object index) => Lookup.Find(_list, index, a => a.ProgId, "add-in");
        internal void Add(AddIn a) => _list.Add(a);
        public IEnumerator GetEnumerator() => _list.ToArray().GetEnumerator();
    }

    public class AddIn
    {
        internal AddIn(VBE vbe, string progId, string description)
        {
            VBE = vbe;
            ProgId = progId;
            Description = description;
        }

        public VBE VBE { get; }
        public string ProgId { get; }
        public string Description { get; set; }
        /// <summary>
        /// Only stored here; setting Connect in the VBE loads or unloads the add-in.
        /// </summary>
        public bool Connect { get; set; }
        public object Object { get; set; }
    }
}
