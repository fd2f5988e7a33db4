// The VBE stand-in's entry point: reads the start command, builds the host (HostSession), opens its
// window (HostForm) and loads the add-in into it, as the VBA editor does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VbeHost
{
    /// <summary>What the command line asks for.</summary>
    public class HostOptions
    {
        /// <summary>
        /// Parses the command line into HostOptions, builds the session and shows its window after
        /// loading any named add-in; bad options, missing files or malformed names exit with code 2
        /// before a window opens, while a failed add-in load is written to the error output and the
        /// status line and the window still opens.
        /// </summary>
        public string AddInPath;
        public List<string> Workbooks = new List<string>();
        public string NamesFile;
        public List<string> Modules = new List<string>();
        public string App = "Excel";

        public const string Usage = "usage: mono VbeHost.exe --addin <AutoMacro.dll> [--workbook <dir or file.csv>]... [--names <names.txt>] [--module <file.bas|.cls>]... [--app Excel|Word|Access|PowerPoint]";

        public static HostOptions Parse(string[] args)
        {
            var o = new HostOptions();
            for (int i = 0; i < args.Length; i++)
            {
                string strOpt = args[i];
                if (strOpt == "--help" || strOpt == "-h") throw new ArgumentException(Usage);
                if (i + 1 >= args.Length) throw new ArgumentException("Missing value after " + strOpt + "\n" + Usage);
                string strValue = args[++i];
                switch (strOpt)
                {
                    case "--addin": o.AddInPath = strValue; break;
                    case "--workbook": o.Workbooks.Add(strValue); break;
                    case "--names": o.NamesFile = strValue; break;
                    case "--module": o.Modules.Add(strValue); break;
                    case "--app":
                        if (!new[] { "Excel", "Word", "Access", "PowerPoint" }.Contains(strValue, StringComparer.OrdinalIgnoreCase))
                            throw new ArgumentException("Unknown --app " + strValue + "\n" + Usage);
                        o.App = char.ToUpperInvariant(strValue[0]) + strValue.Substring(1).ToLowerInvariant();
                        if (o.App == "Powerpoint") o.App = "PowerPoint";
                        break;
                    default: throw new ArgumentException("Unknown option " + strOpt + "\n" + Usage);
                }
            }
            return o;
        }
    }

    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            HostOptions options;
            HostSession session;
            try
            {
                options = HostOptions.Parse(args);
                session = HostSession.Create(options);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is System.IO.IOException || ex is FormatException)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }
            System.Windows.Forms.Application.EnableVisualStyles();
            using (var form = new HostForm(session))
            {
                if (options.AddInPath != null)
                {
                    try { session.LoadAddIn(options.AddInPath); }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("The add-in could not be loaded: " + ex);
                        form.SetStatus("Add-in not loaded: " + ex.Message);
                    }
                }
                System.Windows.Forms.Application.Run(form);
            }
            return 0;
        }
    }
}
