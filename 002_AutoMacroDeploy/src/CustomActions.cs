/*
 * Provides two Windows Installer custom actions that add or remove the per-user COM and VBA editor
 * add-in registry entries. Each action builds an ApplicationInfo from installer properties and
 * sends its log text to the installer log. It then turns the boolean result of RegEdits into
 * Success or Failure.
 */
using System;
using WixToolset.Dtf.WindowsInstaller;

namespace AutoMacro.Deploy
{
    public static class CustomActions
    {
        [CustomAction]
        public static ActionResult CreateHKCU(Session session)
        {
            Action<string> log = (message) => session.Log(message);

            if (RegEdits.CreateHKCU(GetApplicationInfo(session), log) == false)
                return ActionResult.Failure;

            return ActionResult.Success;
        }

        [CustomAction]
        public static ActionResult DeleteHKCU(Session session)
        {
            Action<string> log = (message) => session.Log(message);

            if (RegEdits.DeleteHKCU(GetApplicationInfo(session), log) == false)
                return ActionResult.Failure;

            return ActionResult.Success;
        }

        private static ApplicationInfo GetApplicationInfo(Session session)
        {
            // Each property falls back to CustomActionData and then to an empty string. A missing
            // INSTALLDIR therefore leaves the comhost path as a bare file name.
            var installDir = session.Property("INSTALLDIR");
            var productName = session.Property("ProductName");
            var manufacturer = session.Property("Manufacturer");
            var version = session.Property("ProductVersion");

            return new ApplicationInfo(installDir, productName, manufacturer, version);
        }
    }
}
