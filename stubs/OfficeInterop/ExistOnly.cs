// Stands in for interop namespaces the add-in only imports (VBIDE PIA, Office 16 library,
// Word, PowerPoint, Outlook, Access): each holds a small real type so the imports resolve
// (namespace MyCompany exists through its MyCompany.Interop.* children).
namespace Microsoft.Vbe.Interop
{
    /// <summary>The VBIDE PIA's component interface; everything used lives in MyCompany.Interop.VBAExtensibility.</summary>
    public interface _VBComponent { }
}

namespace MyCompany.Interop.Office16
{
    public enum MsoAppLanguageID { msoLanguageIDUI = 2, msoLanguageIDInstall = 1 }
}

namespace MyCompany.Office
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0 }
}

namespace Microsoft.Office.Interop.Word
{
    public class Application { public string Name { get; } = "Microsoft Word"; }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Application { public string Name { get; } = "Microsoft PowerPoint"; }
}

namespace Microsoft.Office.Interop.Outlook
{
    public class Application { public string Name { get; } = "Outlook"; }
}

namespace Microsoft.Office.Interop.Access
{
    public class Application { public string Name { get; } = "Microsoft Access"; }
}
