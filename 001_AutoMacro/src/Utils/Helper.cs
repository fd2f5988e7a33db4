using System;
using System.Diagnostics;

namespace AutoMacro.Utils
{
    /// <summary>
    /// Web links of the add-in, all below one site address kept in the settings store
    /// (Software\AutoMacro, "WebsiteUrl").
    /// </summary>
    public static class Helper
    {
        public static string Link_Base => RegEdit.GetWebsiteUrl();
        public static string Link_ArrayBuilder => Link_Base + "help/array-builder";
        public static string Link_FormatBuilder => Link_Base + "help/format-builder";
        public static string Link_GettingStarted => Link_Base + "help/getting-started";
        public static string Link_GettingStartedAI => Link_Base + "help/getting-started-ai";
        public static string Link_IE => Link_Base + "help/ie-automation";
        public static string Link_Loops => Link_Base + "help/loop-builder";
        public static string Link_MsgBoxBuilder => Link_Base + "help/msgbox-builder";
        public static string Link_Procedures => Link_Base + "help/procedure-builder";
        public static string Link_Purchase => Link_Base + "purchase";
        public static string Link_StartTrial => Link_Base + "start-trial";

        /// <summary>Opens the link in the system browser; a missing browser is only logged.</summary>
        public static void GotoURL(string url)
        {
            try
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx("GotoURL " + url + ": " + ex.Message);
            }
        }
    }
}
