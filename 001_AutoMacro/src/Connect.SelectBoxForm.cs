/*
 * Adds a new UserForm component to the active VBA project and fills its designer with a prompt
 * label, a list box and OK and Cancel buttons at fixed positions. It calls GetActiveCodePane
 * first, then works through the shared comps, comp, codeMod and pane fields. The new form stays in
 * comp, while the COM references to the designer objects are released at the end. codeMod and pane
 * are released and set to null, so any later use of them needs GetActiveCodePane to run again.
 */
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using MyCompany.Interop.Office16;
using MyCompany.Interop.Extensibility;
using MyCompany.Interop.VBAExtensibility;
using MyCompany.Interop.Stdole;
using LogicNP.CryptoLicensing;

using Telerik.WinControls.UI;
using System.ComponentModel;

namespace AutoMacro;

public partial class Connect : IDTExtensibility2
{
    private void CreateUserFormForSelectBox(
        string formname,
        string title,
        string prompt,
        bool bIsMultipleSelection
    )
    {
        GetActiveCodePane();
        // Frees whatever component comp still holds before the field is replaced by the new form.
        if (comp != null && Marshal.IsComObject(comp))
        {
            Marshal.ReleaseComObject(comp);
        }

        comp = null;
        // The component is added before its name is set, so a formname that is invalid or already
        // taken makes this assignment throw. When that happens the new form is removed again.
        comp = comps.Add(vbext_ComponentType.vbext_ct_MSForm);
        try
        {
            comp.Name = formname;
        }
        catch
        {
            comps.Remove(comp);
            comp = null;
            throw;
        }
        // Setting the caption is best effort: a failure is swallowed and the form keeps its
        // default caption. An empty title becomes "Select Item".
        try
        {
            comp.Properties.Item("Caption").Value = title == "" ? "Select Item" : title;
        }
        catch
        { }
        dynamic frm = comp.Designer;
        dynamic ctrls = frm.Controls;
        //'Label
        dynamic label_prompt = ctrls.Add("Forms.Label.1");
        label_prompt.Left = 6;
        label_prompt.Top = 6;
        label_prompt.Width = 222;
        label_prompt.Height = 30;
        label_prompt.Caption = prompt == "" ? "Prompt" : prompt;
        label_prompt.Name = "lblPrompt";

        //'ListBox
        dynamic lb = ctrls.Add("Forms.ListBox.1");
        lb.Left = 6;
        lb.Top = 42;
        lb.Width = 222;
        lb.Height = 72;
        // 2 is the extended multi-select mode, where Shift and Ctrl pick several items. 0 allows a
        // single selection.
        lb.MultiSelect = bIsMultipleSelection ? 2 : 0;
        lb.Name = "lstItem";
        //'Command Button
        dynamic btn = ctrls.Add("Forms.CommandButton.1");
        // The list ends at 42 + 72 = 114, so buttons at 126 leave a 12-point gap. Cancel spans 156
        // to 228, which lines up with the 6 + 222 = 228 right edge of the label and list.
        btn.Left = 72;
        btn.Top = 126;
        btn.Width = 72;
        btn.Height = 24;
        btn.Caption = "OK";
        btn.Name = "btnOK";

        //'Command Button
        dynamic btnCancel = ctrls.Add("Forms.CommandButton.1");
        btnCancel.Left = 156;
        btnCancel.Top = 126;
        btnCancel.Width = 72;
        btnCancel.Height = 24;
        btnCancel.Caption = "Cancel";
        btnCancel.Name = "btnCancel";

        // Only the designer-side references are released here; comp itself is kept.
        if (frm != null && Marshal.IsComObject(frm))
        {
            Marshal.ReleaseComObject(frm);
        }

        if (ctrls != null && Marshal.IsComObject(ctrls))
        {
            Marshal.ReleaseComObject(ctrls);
        }

        if (label_prompt != null && Marshal.IsComObject(label_prompt))
        {
            Marshal.ReleaseComObject(label_prompt);
        }

        if (lb != null && Marshal.IsComObject(lb))
        {
            Marshal.ReleaseComObject(lb);
        }

        if (btn != null && Marshal.IsComObject(btn))
        {
            Marshal.ReleaseComObject(btn);
        }

        if (btnCancel != null && Marshal.IsComObject(btnCancel))
        {
            Marshal.ReleaseComObject(btnCancel);
        }

        if (codeMod != null && Marshal.IsComObject(codeMod))
        {
            Marshal.ReleaseComObject(codeMod);
        }

        codeMod = null;

        if (pane != null && Marshal.IsComObject(pane))
        {
            Marshal.ReleaseComObject(pane);
        }

        pane = null;
    }
}
