using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoMacro;
using MyCompany.Interop.VBAExtensibility;
using VbeHost;
using Excel = Microsoft.Office.Interop.Excel;

/// <summary>
/// Starts the add-in as the VBE stand-in does: builds the host, loads AutoMacro.dll by its ProgId,
/// calls OnConnection and OnStartupComplete; Dispose closes the host.
/// </summary>
public sealed class HostFixture : IDisposable
{
    public HostSession Session { get; private set; }
    public Connect Connect => (Connect)Session.Connect;
    public VBE Vbe => Session.VBE;
    public Excel.Application Excel => Session.Excel;

    public static string DataDir(string name) => Path.Combine(Path.GetDirectoryName(typeof(HostFixture).Assembly.Location), "data", name);

    public static HostFixture Start(string workbook = null, string app = "Excel", params string[] modules)
    {
        var options = new HostOptions { App = app };
        if (workbook != null) options.Workbooks.Add(workbook);
        options.Modules.AddRange(modules);
        var fixture = new HostFixture { Session = HostSession.Create(options) };
        fixture.Session.LoadAddIn(typeof(Connect).Assembly.Location);
        fixture.Session.StartupComplete();
        return fixture;
    }

    /// <summary>A new workbook folder, one CSV file a sheet, each given as "Name=csv text".</summary>
    public static string Workbook(params string[] sheets)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        foreach (string sheet in sheets)
        {
            int i = sheet.IndexOf('=');
            File.WriteAllText(Path.Combine(dir, sheet.Substring(0, i) + ".csv"), sheet.Substring(i + 1));
        }
        return dir;
    }

    /// <summary>The control of that name anywhere on the form or control.</summary>
    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).First();
    }

    /// <summary>The text of the active code module.</summary>
    public string Code
    {
        get
        {
            CodeModule module = Vbe.ActiveCodePane.CodeModule;
            return module.CountOfLines == 0 ? "" : module.get_Lines(1, module.CountOfLines);
        }
    }

    /// <summary>
    /// Runs the action; every modal dialog that opens meanwhile is handed to answer (which should
    /// close it), so a test can go through a dialog as a user would.
    /// </summary>
    public static void WithDialogs(Action action, Action<Form> answer)
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                answer(form);
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    public void Dispose()
    {
        Session.Shutdown();
    }
}
