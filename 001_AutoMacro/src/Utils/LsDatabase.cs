// Stand-in for the licence server: there is no licence server here, so it always refuses.
namespace AutoMacro.Utils
{
    /// <summary>
    /// The licence server's database. This build has no licence server, so no connection is made:
    /// s_bDatabaseConnected stays false and every request is refused.
    /// </summary>
    public static class LsDatabase
    {
        public static bool s_bDatabaseConnected = false;

        /// <summary>Whether the server deactivated this licence; unknown, so false, without a connection.</summary>
        public static bool IsDeactivated()
        {
            return false;
        }

        public static bool IsUnlockedBonus(out string sError)
        {
            sError = "Not connected to the licence server.";
            return false;
        }

        /// <summary>The code is kept in the registry by the caller; without a connection it is not sent.</summary>
        public static void StoreUnlockCodeToServer(string code)
        {
            if (!s_bDatabaseConnected)
            {
                LogFile.WriteLineEx("StoreUnlockCodeToServer: not connected to the licence server.");
            }
        }
    }
}
