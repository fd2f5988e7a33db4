/*
 * Checks the installer custom actions that write and remove the per-user registry keys for the
 * add-in's COM host and its VBA editor entry, and the MSBuild task that does the same for a build.
 * Each test makes a fresh temp install folder, builds a Session from installer properties (set
 * directly or through CustomActionData), runs CreateHKCU, reads the values back from
 * HKEY_CURRENT_USER and then runs DeleteHKCU. The keys are real, so each successful test removes
 * them again; the failure test expects the COM key to be absent beforehand.
 */
using AutoMacro.Deploy;
using AutoMacro.Deploy.MsBuild;
using Microsoft.Build.Framework;
using Microsoft.Win32;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using WixToolset.Dtf.WindowsInstaller;
using Xunit;

public class DeployTests
{
    /// <summary>
    /// Under HKCU, the InProcServer32 key whose default value CreateHKCU sets to the full path of
    /// the comhost DLL.
    /// </summary>
    const string ConnectClsid = @"Software\Classes\CLSID\{20638EF1-9FCB-4BCF-9FDE-200255394785}\InProcServer32";
    /// <summary>
    /// The VBA editor add-in key that holds Description, LoadBehavior and FriendlyName.
    /// </summary>
    const string AddinKey = @"Software\Microsoft\VBA\VBE\6.0\Addins\AutoMacro.Connect";

    /// <summary>
    /// Returns a new random folder under the temp path.
    /// </summary>
    static string InstallDir(bool withComHost)
    {
        // The trailing separator lets callers append a file name by plain concatenation, as the
        // expected path in the first test does.
        var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        // An empty file is enough for CreateHKCU to succeed; the failure test leaves it out.
        if (withComHost)
            File.WriteAllText(dir + "AutoMacro.comhost.dll", "");
        return dir;
    }

    /// <summary>
    /// Opens the key read-only and returns null when the key is missing, so asserts can test for
    /// absence through the same helper.
    /// </summary>
    static object Value(string path, string name)
    {
        using (var key = Registry.CurrentUser.OpenSubKey(path))
            return key?.GetValue(name);
    }

    [Fact]
    public void CreateHKCU_WritesTheKeys_AndDeleteHKCU_RemovesThem()
    {
        var dir = InstallDir(true);
        // Properties are set on the session directly, as an immediate action would read them.
        var session = new Session();
        session["INSTALLDIR"] = dir;
        session["ProductName"] = "AutoMacro";
        session["Manufacturer"] = "Maker";
        session["ProductVersion"] = "2.1";

        Assert.Equal(ActionResult.Success, CustomActions.CreateHKCU(session));
        Assert.Equal(dir + "AutoMacro.comhost.dll", Value(ConnectClsid, ""));
        // Description is built as "Manufacturer, ProductName ProductVersion".
        Assert.Equal("Maker, AutoMacro 2.1", Value(AddinKey, "Description"));
        Assert.Equal(3, Value(AddinKey, "LoadBehavior"));
        // The add-in opens its AI pane by the pane's ProgId, which has to lead to the pane's class.
        var aiPane = typeof(AutoMacro.UserCtrl.OpenAI_cs);
        var progId = (ProgIdAttribute)System.Attribute.GetCustomAttribute(aiPane, typeof(ProgIdAttribute));
        // The ProgId's CLSID default value must be the pane class GUID in upper case inside
        // braces.
        Assert.Equal("{" + aiPane.GUID.ToString().ToUpper() + "}", Value($@"Software\Classes\{progId.Value}\CLSID", ""));

        Assert.Equal(ActionResult.Success, CustomActions.DeleteHKCU(session));
        // DeleteHKCU removes the whole keys, not just their values.
        Assert.Null(Registry.CurrentUser.OpenSubKey(ConnectClsid));
        Assert.Null(Registry.CurrentUser.OpenSubKey(AddinKey));
    }

    [Fact]
    public void CreateHKCU_WithoutComHost_FailsAndWritesNothing()
    {
        var session = new Session();
        session["INSTALLDIR"] = InstallDir(false);

        // On failure nothing is written, so the COM key stays absent.
        Assert.Equal(ActionResult.Failure, CustomActions.CreateHKCU(session));
        Assert.Null(Registry.CurrentUser.OpenSubKey(ConnectClsid));
    }

    [Fact]
    public void DeferredSession_ReadsItsPropertiesFromCustomActionData()
    {
        var dir = InstallDir(true);
        // A deferred action receives its properties packed into CustomActionData; CreateHKCU reads
        // the same names from it.
        var session = new Session(new CustomActionData
        {
            ["INSTALLDIR"] = dir,
            ["ProductName"] = "AutoMacro",
            ["Manufacturer"] = "Maker",
            ["ProductVersion"] = "3.0",
        });

        Assert.Equal(ActionResult.Success, CustomActions.CreateHKCU(session));
        Assert.Equal("Maker, AutoMacro 3.0", Value(AddinKey, "Description"));
        CustomActions.DeleteHKCU(session);
    }

    [Fact]
    public void RegisterExcelAddin_RegistersTheComHostBesideTheDll()
    {
        var dir = InstallDir(true);
        // The task looks for the comhost beside DLLPath; an MSBuild task needs a BuildEngine to
        // log through.
        var task = new RegisterExcelAddin { DLLPath = dir + "AutoMacro.dll", BuildEngine = new Engine() };

        Assert.True(task.Execute());
        // The task writes its own debug name and version instead of installer properties.
        Assert.Equal("AutoMacro Debug", Value(AddinKey, "FriendlyName"));
        Assert.Equal("Debug, AutoMacro Debug 0.9", Value(AddinKey, "Description"));
        // Cleanup uses an empty Session, and its result is not checked.
        CustomActions.DeleteHKCU(new Session());
    }

    /// <summary>
    /// A minimal build engine that drops every logged event and refuses nested builds.
    /// </summary>
    class Engine : IBuildEngine
    {
        public bool ContinueOnError => false;
        public int LineNumberOfTaskNode => 0;
        public int ColumnNumberOfTaskNode => 0;
        public string ProjectFileOfTaskNode => "";
        public bool BuildProjectFile(string projectFileName, string[] targetNames, IDictionary globalProperties, IDictionary targetOutputs) => false;
        public void LogCustomEvent(CustomBuildEventArgs e) { }
        public void LogErrorEvent(BuildErrorEventArgs e) { }
        public void LogMessageEvent(BuildMessageEventArgs e) { }
        public void LogWarningEvent(BuildWarningEventArgs e) { }
    }
}
