// The VBE stand-in's model: the host application with its workbooks, the VBA project, the VBE
// object the add-in receives, and the add-in's life cycle (OnConnection … OnDisconnection).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using MyCompany.Interop.Extensibility;
using MyCompany.Interop.VBAExtensibility;
using Excel = Microsoft.Office.Interop.Excel;

namespace VbeHost
{
    public class HostSession
    {
        public const string AddInProgId = "AutoMacro.Connect";

        public VBE VBE { get; private set; }
        /// <summary>The host application object (Excel, Word, Access or PowerPoint).</summary>
        public object Application { get; private set; }
        /// <summary>The Excel application, or null when the host is another application.</summary>
        public Excel.Application Excel => Application as Excel.Application;
        public AddIn AddIn { get; private set; }
        public IDTExtensibility2 Connect { get; private set; }

        /// <summary>Builds the host as the options say, without loading the add-in.</summary>
        public static HostSession Create(HostOptions options)
        {
            var s = new HostSession { VBE = new VBE() };
            s.VBE.MainWindow.Visible = true;
            var project = new VBProject(s.VBE, options.App == "Word" ? "Project" : "VBAProject");
            s.VBE.VBProjects.Add(project);
            s.VBE.ActiveVBProject = project;
            s.VBE.Windows.Add(new Window("Project - " + project.Name) { Visible = true });
            var comps = project.VBComponents;
            switch (options.App)
            {
                case "Excel":
                    var app = new Excel.Application();
                    s.Application = app;
                    if (options.Workbooks.Count == 0) WorkbookLoader.AddEmpty(app, "Book1");
                    foreach (string strPath in options.Workbooks) WorkbookLoader.Load(app, strPath);
                    if (options.NamesFile != null) WorkbookLoader.LoadNames(app.Workbooks[1], options.NamesFile);
                    app.ActiveWorkbook = app.Workbooks[1];
                    bool bFirst = true;
                    foreach (Excel.Workbook wb in app.Workbooks)
                    {
                        // Each workbook has its own project; the first one is the project built above.
                        var proj = bFirst ? project : new VBProject(s.VBE, "VBAProject");
                        if (!bFirst) s.VBE.VBProjects.Add(proj);
                        proj.FileName = wb.FullName;
                        proj.VBComponents.AddDocument("ThisWorkbook", wb, app);
                        foreach (Excel.Worksheet ws in wb.Worksheets)
                            proj.VBComponents.AddDocument("Sheet" + ws.Index, ws, app);
                        bFirst = false;
                    }
                    s.VBE.MainWindow.Caption = "Microsoft Visual Basic for Applications - " + app.ActiveWorkbook.Name;
                    break;
                case "Word":
                    s.Application = new Microsoft.Office.Interop.Word.Application();
                    comps.AddDocument("ThisDocument", null, s.Application);
                    project.FileName = Path.GetFullPath("Document1.docm");
                    break;
                case "Access":
                    s.Application = new Microsoft.Office.Interop.Access.Application();
                    project.FileName = Path.GetFullPath("Database1.accdb");
                    break;
                default:
                    s.Application = new Microsoft.Office.Interop.PowerPoint.Application();
                    project.FileName = Path.GetFullPath("Presentation1.pptm");
                    break;
            }
            if (s.VBE.MainWindow.Caption == "Microsoft Visual Basic for Applications")
                s.VBE.MainWindow.Caption += " - " + project.Name;
            foreach (string strModule in options.Modules)
            {
                if (!File.Exists(strModule)) throw new FileNotFoundException("Module file not found: " + strModule);
                comps.Import(strModule);
            }
            // The first project here always ends up holding a code module: one with only document
            // components gains a standard module, and a standard module, else any other
            // non-document one, is activated, whereas a new project in the VBA editor holds only
            // its document modules.
            if (!comps.Cast<VBComponent>().Any(c => c.Type != vbext_ComponentType.vbext_ct_Document))
                comps.Add(vbext_ComponentType.vbext_ct_StdModule);
            var first = comps.Cast<VBComponent>().FirstOrDefault(c => c.Type == vbext_ComponentType.vbext_ct_StdModule)
                ?? comps.Cast<VBComponent>().First(c => c.Type != vbext_ComponentType.vbext_ct_Document);
            first.Activate();
            return s;
        }

        /// <summary>Loads the add-in assembly, creates the class registered as AutoMacro.Connect and calls OnConnection.</summary>
        public void LoadAddIn(string path)
        {
            string strFull = Path.GetFullPath(path);
            if (!File.Exists(strFull)) throw new FileNotFoundException("Add-in assembly not found: " + strFull);
            string strDir = Path.GetDirectoryName(strFull);
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string strDep = Path.Combine(strDir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(strDep) ? Assembly.LoadFrom(strDep) : null;
            };
            var asm = Assembly.LoadFrom(strFull);
            // Here the add-in class is found by reflection among the assembly's exported types
            // that carry the ProgId attribute, while the VBA editor creates add-ins registered in
            // the Windows registry through COM.
            var type = asm.GetExportedTypes().FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == AddInProgId)
                ?? throw new InvalidOperationException("No exported class with [ProgId(\"" + AddInProgId + "\")] in " + strFull);
            Connect = (IDTExtensibility2)Activator.CreateInstance(type);
            string strDescription = asm.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description;
            AddIn = new AddIn(VBE, AddInProgId, string.IsNullOrEmpty(strDescription) ? type.FullName : strDescription) { Object = Connect, Connect = true };
            VBE.Addins.Add(AddIn);
            Array custom = new object[0];
            Connect.OnConnection(VBE, ext_ConnectMode.ext_cm_Startup, AddIn, ref custom);
        }

        public void StartupComplete()
        {
            if (Connect == null) return;
            Array custom = new object[0];
            Connect.OnStartupComplete(ref custom);
        }

        /// <summary>The host closes: OnBeginShutdown, then OnDisconnection(ext_dm_HostShutdown).</summary>
        public void Shutdown()
        {
            if (Connect == null) return;
            Array custom = new object[0];
            Connect.OnBeginShutdown(ref custom);
            Connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            AddIn.Connect = false;
            Connect = null;
        }
    }
}
