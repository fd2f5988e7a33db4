// Stands in for the MSForms library (Microsoft.Vbe.Interop.Forms): the UserForm designer that a
// vbext_ct_MSForm component's Designer returns, its Controls collection and the controls it adds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Vbe.Interop.Forms
{
    public class UserForm
    {
        public string Caption { get; set; }
        public Controls Controls { get; } = new Controls();
    }

    public class Controls : IEnumerable
    {
        private readonly List<FormControl> _list = new List<FormControl>();

        public int Count => _list.Count;

        public FormControl Item(object index)
        {
            if (index is string s)
                return _list.FirstOrDefault(c => string.Equals(c.Name, s, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("No control named " + s);
            return _list[Convert.ToInt32(index)];
        }

        /// <summary>Adds a control by its ProgID ("Forms.Label.1", "Forms.ListBox.1", "Forms.CommandButton.1", "Forms.TextBox.1" …).</summary>
        public FormControl Add(string bstrProgID, object Name = null, object Visible = null)
        {
            string strKind = bstrProgID?.Split('.').ElementAtOrDefault(1);
            if (string.IsNullOrEmpty(strKind) || !bstrProgID.StartsWith("Forms.", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid ProgID: " + bstrProgID);
            // Only "TextBox" gets its own type in this stub, so a ListBox, Label or any other
            // ProgID comes back as a plain FormControl without that control's own members, such as
            // a list box's AddItem and List. MSForms returns the matching control.
            var ctl = strKind.Equals("TextBox", StringComparison.OrdinalIgnoreCase) ? new TextBox() : new FormControl();
            ctl.ProgId = bstrProgID;
            int n = 1;
            while (_list.Any(c => string.Equals(c.Name, strKind + n, StringComparison.OrdinalIgnoreCase))) n++;
            ctl.Name = Name is string s ? s : strKind + n;
            if (Visible is bool b) ctl.Visible = b;
            _list.Add(ctl);
            return ctl;
        }

        public void Remove(object index) => _list.Remove(Item(index));

        public IEnumerator GetEnumerator() => _list.ToArray().GetEnumerator();
    }

    /// <summary>A control on a UserForm designer (the MSForms Control interface's properties).</summary>
    public class FormControl
    {
        public string ProgId { get; internal set; }
        public string Name { get; set; }
        public string Caption { get; set; } = "";
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public int MultiSelect { get; set; }
    }

    /// <summary>The MSForms TextBox.</summary>
    public class TextBox : FormControl
    {
        public string Text { get; set; } = "";
        public object Value { get => Text; set => Text = Convert.ToString(value); }
    }
}
