/*
 * Reads and writes text values under the current user's Software\AutoMacro key, with one subkey
 * for select-box values. Every getter goes through GetValue, which opens the key read-only and
 * falls back to the caller's default. The getters then convert the text: flags by comparing with
 * "True", numbers by int.TryParse with a fallback. All other setters use the private overload with
 * bCreate true, so the first write creates the key.
 */
using Microsoft.Win32;
using System;

namespace AutoMacro.Utils
{
    /// <summary>
    /// The add-in's settings, kept in the current user's registry under Software\AutoMacro. Every
    /// getter returns its default when the value has never been written.
    /// </summary>
    public static class RegEdit
    {
        public const string RegPathRoot = @"Software\AutoMacro";
        /// <summary>
        /// This path is relative to RegPathRoot; GetValue and SetValue join the two with a
        /// backslash.
        /// </summary>
        public const string RegPathName_RibtoAM_SelectBox = @"RibtoAM\SelectBox";
        public const string DefaultCultureName = "en-US";

        private static string GetValue(string name, string defaultValue, string regPath = "")
        {
            // OpenSubKey gives null when the key is missing, and key?. then yields the default.
            // The key is opened read-only and disposed after the read.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regPath == "" ? RegPathRoot : RegPathRoot + "\\" + regPath))
            {
                // A stored value of any registry type becomes text through ToString. An absent
                // value gives defaultValue, but an empty string that was stored comes back as
                // empty.
                return key?.GetValue(name)?.ToString() ?? defaultValue;
            }
        }

        /// <summary>
        /// Writes name = value under the root key, or under regPath below it. With bCreate false the
        /// value is written only when the key already exists.
        /// </summary>
        public static void SetValue(string regPath, string name, string value, bool bCreate)
        {
            string path = regPath == "" ? RegPathRoot : RegPathRoot + "\\" + regPath;
            // CreateSubKey opens the whole path or creates it. OpenSubKey with writable true gives
            // null for a missing key, and the null-conditional below then skips the write.
            using (RegistryKey key = bCreate ? Registry.CurrentUser.CreateSubKey(path) : Registry.CurrentUser.OpenSubKey(path, true))
            {
                // A null value is stored as an empty string, so it later reads back as empty, not
                // as the getter's default.
                key?.SetValue(name, value ?? "");
            }
        }

        private static void SetValue(string name, string value) => SetValue("", name, value, true);
        /// <summary>
        /// Matches bool.ToString's "True" exactly, so a stored "true" or "1" reads false. The
        /// default is turned into text first, so a missing value yields the default.
        /// </summary>
        private static bool GetBool(string name, bool defaultValue) => GetValue(name, defaultValue.ToString()) == true.ToString();

        public static string GetSelectBoxValue(string name) => GetValue(name, "", RegPathName_RibtoAM_SelectBox);
        public static string GetCultureName() => GetValue("CultureName", DefaultCultureName);
        public static void SetCultureName(string cultureName) => SetValue("CultureName", cultureName);
        /// <summary>
        /// The culture name is part of the value name, e.g. "CultureCount_en-US"; text that does
        /// not parse gives 0.
        /// </summary>
        public static int GetCultureCount(string cultureName) => int.TryParse(GetValue("CultureCount_" + cultureName, "0"), out int n) ? n : 0;
        public static void SetCultureCount(string cultureName, int count) => SetValue("CultureCount_" + cultureName, count.ToString());

        public static void SetExpirationDate(string date) => SetValue("ExpirationDate", date);
        public static void SetUnlockBonusCode(string code) => SetValue("UnlockBonusCode", code);
        public static bool GetBonusUnlocked() => GetBool("BonusUnlocked", false);
        public static void SetBonusUnlocked(bool value) => SetValue("BonusUnlocked", value.ToString());
        public static bool GetHideClipboardHistory() => GetBool("HideClipboardHistory", false);
        public static bool GetSavePass() => GetBool("SavePass", false);
        public static void SetSavePass(bool value) => SetValue("SavePass", value.ToString());
        public static string GetEmail() => GetValue("Email", "");
        public static void SetEmail(string email) => SetValue("Email", email);
        public static string GetPassword() => GetValue("Password", "");
        public static void SetPassword(string password) => SetValue("Password", password);
        public static void SetUpgradeShown(int n) => SetValue("UpgradeShown", n.ToString());
        public static void LoggedInOnce() => SetValue("LoggedInOnce", true.ToString());
        public static bool GetHideCodeExplorer() => GetBool("HideCodeExplorer", false);
        public static void SetHideCodeExplorer(bool value) => SetValue("HideCodeExplorer", value.ToString());

        /// <summary>
        /// Each coordinate falls back to -1 on its own when it is absent or not an integer. For
        /// example, a stored "abc" for the left edge gives Left -1 while RowIndex still reads
        /// normally.
        /// </summary>
        public static TBPos GetTBPos(Toolbar tb)
        {
            // The value names start with the enum member's name, e.g. "Tools_RowIndex" and
            // "Tools_Left", the same names SetTBPosition writes.
            return new TBPos
            {
                RowIndex = int.TryParse(GetValue(tb + "_RowIndex", "-1"), out int row) ? row : -1,
                Left = int.TryParse(GetValue(tb + "_Left", "-1"), out int left) ? left : -1
            };
        }

        public static void SetTBPosition(Toolbar tb, int rowIndex, int left)
        {
            SetValue(tb + "_RowIndex", rowIndex.ToString());
            SetValue(tb + "_Left", left.ToString());
        }

        public static void SetMaxRowIndex(int n) => SetValue("MaxRowIndex", n.ToString());
        public static int GetMaxRowIndex() => int.TryParse(GetValue("MaxRowIndex", "0"), out int n) ? n : 0;

        public static string GetWebsiteUrl() => GetValue("WebsiteUrl", "https://www.example.com/automacro/");

        // AI views
        public static string GetAIServiceUrl() => GetValue("AIServiceUrl", "https://api.openai.com");
        public static void SetAIServiceUrl(string value) => SetValue("AIServiceUrl", value);
        public static string GetGithubApiUrl() => GetValue("GithubApiUrl", "https://api.github.com");
        public static void SetGithubApiUrl(string value) => SetValue("GithubApiUrl", value);
        public static void SetHideClipboardHistory(bool value) => SetValue("HideClipboardHistory", value.ToString());
        public static string GetChatDock() => GetValue("ChatDock", "right");
        public static void SetChatDock(string value) => SetValue("ChatDock", value);
        public static void SetChatFontSize(string value) => SetValue("ChatFontSize", value);
        public static void SetEditorFontSize(string value) => SetValue("EditorFontSize", value);
        public static void SetChatHistory(string value) => SetValue("ChatHistory", value);
        public static void SetAISyntaxNumbers(bool value) => SetValue("AISyntaxNumbers", value.ToString());
        public static void SetAIAutoInsert(bool value) => SetValue("AIAutoInsert", value.ToString());
        public static string GetChatFontSize() => GetValue("ChatFontSize", "10");
        public static string GetEditorFontSize() => GetValue("EditorFontSize", "10");
        /// <summary>
        /// The chat settings are kept as text, so callers parse them; the chat history defaults to
        /// "20".
        /// </summary>
        public static string GetChatHistory() => GetValue("ChatHistory", "20");
        /// <summary>
        /// Unlike the other flags, this one defaults to true, so it stays on until a value other
        /// than "True" is written.
        /// </summary>
        public static bool GetAISyntaxNumbers() => GetBool("AISyntaxNumbers", true);
        public static bool GetAIAutoInsert() => GetBool("AIAutoInsert", false);
        public static string GetCommentFrequency() => GetValue("CommentFrequency", "5");
        public static void SetCommentFrequency(string value) => SetValue("CommentFrequency", value);
        public static string GetCommentDetail() => GetValue("CommentDetail", "5");
        public static void SetCommentDetail(string value) => SetValue("CommentDetail", value);
    }
}
