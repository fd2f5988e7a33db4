using AutoMacro.Deploy;
using AutoMacro.Deploy.MsBuild;
using Features = AutoMacro.Installer.Core.Features;
using Microsoft.Build.Framework;
using Microsoft.Win32;
using System;
using System.Collections;
using System.IO;
using WixToolset.Dtf.WindowsInstaller;

// Runs the installer's custom actions and the MSBuild registration task against the current
// user's registry, printing what they write.
class Program
{
    static readonly string[] Keys =
    {
        @"Software\Classes\AutoMacro.Connect\CLSID",
        @"Software\Classes\CLSID\{20638EF1-9FCB-4BCF-9FDE-200255394785}\InProcServer32",
        @"Software\Microsoft\VBA\VBE\6.0\Addins\AutoMacro.Connect",
    };

    static void Main()
    {
        Console.WriteLine("Features: " + string.Join(", ", Features.Core, Features.English, Features.German, Features.Spanish, Features.France));

        var installDir = Path.Combine(Path.GetTempPath(), "AutoMacroInstall") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(installDir);
        File.WriteAllText(installDir + "AutoMacro.comhost.dll", "");

        var session = new Session();
        session["INSTALLDIR"] = installDir;
        session["ProductName"] = "AutoMacro";
        session["Manufacturer"] = "AutoMacro";
        session["ProductVersion"] = "1.0.0";

        Console.WriteLine("CreateHKCU: " + CustomActions.CreateHKCU(session));
        PrintKeys();
        Console.WriteLine("DeleteHKCU: " + CustomActions.DeleteHKCU(session));
        PrintKeys();

        var dllDir = Path.Combine(Path.GetTempPath(), "AutoMacroBuild");
        Directory.CreateDirectory(dllDir);
        File.WriteAllText(Path.Combine(dllDir, "AutoMacro.comhost.dll"), "");
        var task = new RegisterExcelAddin { DLLPath = Path.Combine(dllDir, "AutoMacro.dll"), BuildEngine = new ConsoleBuildEngine() };
        Console.WriteLine("RegisterExcelAddin: " + task.Execute());
        PrintKeys();
        CustomActions.DeleteHKCU(session);
    }

    static void PrintKeys()
    {
        foreach (var path in Keys)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(path))
            {
                if (key == null)
                {
                    Console.WriteLine($"  HKCU\\{path}: (none)");
                    continue;
                }
                foreach (var name in key.GetValueNames())
                    Console.WriteLine($"  HKCU\\{path} [{(name == "" ? "(Default)" : name)}] = {key.GetValue(name)}");
            }
        }
    }

    /// <summary>The least a build engine needs to host a task: it prints what the task logs.</summary>
    class ConsoleBuildEngine : IBuildEngine
    {
        public bool ContinueOnError => false;
        public int LineNumberOfTaskNode => 0;
        public int ColumnNumberOfTaskNode => 0;
        public string ProjectFileOfTaskNode => "";
        public bool BuildProjectFile(string projectFileName, string[] targetNames, IDictionary globalProperties, IDictionary targetOutputs) => false;
        public void LogCustomEvent(CustomBuildEventArgs e) => Console.WriteLine("  " + e.Message);
        public void LogErrorEvent(BuildErrorEventArgs e) => Console.WriteLine("  error: " + e.Message);
        public void LogMessageEvent(BuildMessageEventArgs e) => Console.WriteLine("  " + e.Message);
        public void LogWarningEvent(BuildWarningEventArgs e) => Console.WriteLine("  warning: " + e.Message);
    }
}
