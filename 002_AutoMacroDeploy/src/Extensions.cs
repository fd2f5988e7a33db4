/*
 * Reads an installer property, falling back to CustomActionData when the session read throws, and
 * to an empty string when that data lacks the name.
 */
using WixToolset.Dtf.WindowsInstaller;

namespace AutoMacro.Deploy
{
    internal static class Extensions
    {
        internal static string Property(this Session session, string name)
        {
            try
            {
                return session[name];
            }
            catch
            {
                return session.CustomActionData.ContainsKey(name) ? session.CustomActionData[name] : "";
            }
        }
    }
}
