/*
 * Writes and removes per-user COM class registrations for seven classes served by
 * AutoMacro.comhost.dll in the install folder. CreateHKCU and DeleteHKCU walk the same fixed pairs
 * of ProgId and class id in the same order. Each pair goes through a wrapper that applies the key
 * work to the 32-bit registry view and, on a 64-bit system, again to the 64-bit view. Only the
 * first pair receives ApplicationInfo, so only that class is also listed as a VBA editor add-in.
 * An exception stops the remaining pairs and yields false, and keys already written or removed
 * stay as they are.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace AutoMacro.Deploy
{
    internal class RegEdits
    {
        /// <summary>
        /// One class to register: the comhost path written as its in-process server, its class id
        /// and its ProgId.
        /// </summary>
        internal struct ComInfo
        {
            internal string Path;
            internal string UUID;
            internal string ProgId;
        }

        public static bool CreateHKCU(ApplicationInfo applicationInfo, Action<string> log)
        {
            var name = "CreateHKCU";
            log($"Started {name}");
            try
            {
                // InstallDir must end with a path separator, because the file name is appended
                // without one.
                var comHostPath = $"{applicationInfo.InstallDir}AutoMacro.comhost.dll";

                // Registration stops before any key is written when the comhost file is absent, so
                // this failure leaves the registry unchanged.
                if (File.Exists(comHostPath) == false)
                {
                    log?.Invoke($"{name} failed. File not found.");
                    return false;
                }

                log($"{name} adding registry keys");
                // Passing applicationInfo here alone adds the VBA editor add-in entries for
                // AutoMacro.Connect. The other classes get only the COM keys.
                CreateRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.Connect", UUID = "{20638EF1-9FCB-4BCF-9FDE-200255394785}" }, applicationInfo);
                CreateRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.OpenAI_cs", UUID = "{A95A1BB4-AC59-40A4-B17B-CB400FB9AFAE}" });
                CreateRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.UserControlCodeExplorer", UUID = "{218922DE-C9F6-44B7-9F7E-5D80F9DE6937}" });
                CreateRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.UserControlFindResults", UUID = "{226667DC-02EB-4066-A6E0-1D33F5228F92}" });
                CreateRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.zTest", UUID = "{251FEE12-0313-4E24-8523-D27EF4545162}" });
                CreateRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.DockableWindowHost", UUID = "{668CDDB4-8F38-4A4A-BF6C-3F0079A88AB6}" });
                CreateRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.WinFormHost", UUID = "{EFA8D745-ADB7-4C3E-ADC0-815F33C977A4}" });
            }
            catch (Exception ex)
            {
                log($"{name} failed. Exception: {ex}");
                return false;
            }
            log($"Ended {name} success.");
            return true;
        }

        public static bool DeleteHKCU(ApplicationInfo applicationInfo, Action<string> log)
        {
            var name = "DeleteHKCU";
            log($"Started {name}");

            // There is no file check here, so removal goes ahead whether or not the comhost file
            // is present.
            var comHostPath = $"{applicationInfo.InstallDir}AutoMacro.comhost.dll";
            try
            {
                log($"{name} removing regsitry keys");
                // These pairs must mirror those in CreateHKCU, including the applicationInfo
                // argument on the first, or keys written at install stay behind.
                DeleteRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.Connect", UUID = "{20638EF1-9FCB-4BCF-9FDE-200255394785}" }, applicationInfo);
                DeleteRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.OpenAI_cs", UUID = "{A95A1BB4-AC59-40A4-B17B-CB400FB9AFAE}" });
                DeleteRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.UserControlCodeExplorer", UUID = "{218922DE-C9F6-44B7-9F7E-5D80F9DE6937}" });
                DeleteRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.UserControlFindResults", UUID = "{226667DC-02EB-4066-A6E0-1D33F5228F92}" });
                DeleteRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.zTest", UUID = "{251FEE12-0313-4E24-8523-D27EF4545162}" });
                DeleteRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.UserCtrl.DockableWindowHost", UUID = "{668CDDB4-8F38-4A4A-BF6C-3F0079A88AB6}" });
                DeleteRegistryKeys(new ComInfo { Path = comHostPath, ProgId = "AutoMacro.WinFormHost", UUID = "{EFA8D745-ADB7-4C3E-ADC0-815F33C977A4}" });
            }
            catch (Exception ex)
            {
                log($"{name} failed. Exception: {ex}");
                return false;
            }
            log($"Ended {name} succes.");
            return true;
        }

        /// <summary>
        /// Leaving applicationInfo at its default of null means only the COM class keys are
        /// written.
        /// </summary>
        private static void CreateRegistryKeys(ComInfo comInfo, ApplicationInfo applicationInfo = null)
        {
            // Create the keys in the 32 bit view of CurrentUser, and on a 64 bit machine also in the 64 bit view
            // https://learn.microsoft.com/en-us/dotnet/api/microsoft.win32.registryview?redirectedfrom=MSDN&view=netframework-4.6.1
            CreateRegistryKeys(RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32), comInfo, applicationInfo);
            if (Environment.Is64BitOperatingSystem)
            {
                CreateRegistryKeys(RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64), comInfo, applicationInfo);
            }
        }

        /// <summary>
        /// Writes a ProgId key pointing at the class id, and a class id key that names the comhost
        /// file as in-process server and links back to the ProgId. The add-in entries are added
        /// only when applicationInfo is given. CreateSubKey opens keys that already exist, so
        /// running this again overwrites the values instead of failing.
        /// </summary>
        private static void CreateRegistryKeys(RegistryKey cuKey, ComInfo comInfo, ApplicationInfo applicationInfo = null)
        {
            // Just lots of confusing rules for registration.
            var pKey = cuKey.CreateSubKey($@"Software\Classes\{comInfo.ProgId}");
            var ciKey = pKey.CreateSubKey("CLSID");
            ciKey.SetValue("", comInfo.UUID, RegistryValueKind.String);
            ciKey.Close();
            pKey.Close();

            var tKey = cuKey.CreateSubKey($@"Software\Classes\CLSID\{comInfo.UUID}");
            tKey.SetValue("", "CoreCLR COMHost Server", RegistryValueKind.String);

            var iKey = tKey.CreateSubKey("Implemented Categories");
            // The category key is created and closed at once; it holds no values, only its
            // presence is recorded.
            iKey.CreateSubKey("{62C8FE65-4EBB-45E7-B440-6E39B2CDBF29}").Close();
            iKey.Close();

            var iscKey = tKey.CreateSubKey("InProcServer32");
            iscKey.SetValue("", comInfo.Path, RegistryValueKind.String);
            // ThreadingModel "Both" lets the class load in either a single-threaded or a
            // multithreaded apartment.
            iscKey.SetValue("ThreadingModel", "Both");
            iscKey.Close();

            var ipKey = tKey.CreateSubKey("ProgID");
            ipKey.SetValue("", comInfo.ProgId);
            ipKey.Close();
            tKey.Close();

            // Addins and Addins64 receive identical values, and this runs once per registry view,
            // so every list carries the same entry.
            if (applicationInfo != null)
            {
                var path = @"Software\Microsoft\VBA\VBE\6.0\Addins";
                // The key is opened writable first and created only when it is missing.
                var aKey = cuKey.OpenSubKey(path, true);
                if (aKey == null)
                {
                    aKey = cuKey.CreateSubKey(path);
                }
                var aiKey = aKey.OpenSubKey(comInfo.ProgId, true);
                if (aiKey == null)
                {
                    aiKey = aKey.CreateSubKey(comInfo.ProgId);
                }
                // LoadBehavior is stored as a DWORD, because an int is passed without an explicit
                // value kind.
                aiKey.SetValue("LoadBehavior", 3);
                aiKey.SetValue("FriendlyName", applicationInfo.ProductName);
                aiKey.SetValue("Description", applicationInfo.Description);
                aiKey.Close();
                aKey.Close();

                path = @"Software\Microsoft\VBA\VBE\6.0\Addins64";
                aKey = cuKey.OpenSubKey(path, true);
                if (aKey == null)
                {
                    aKey = cuKey.CreateSubKey(path);
                }
                aiKey = aKey.OpenSubKey(comInfo.ProgId, true);
                if (aiKey == null)
                {
                    aiKey = aKey.CreateSubKey(comInfo.ProgId);
                }
                aiKey.SetValue("LoadBehavior", 3);
                aiKey.SetValue("FriendlyName", applicationInfo.ProductName);
                aiKey.SetValue("Description", applicationInfo.Description);
                aiKey.Close();
                aKey.Close();
            }
        }

        private static void DeleteRegistryKeys(ComInfo comInfo, ApplicationInfo applicationInfo = null)
        {
            DeleteRegistryKeys(RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32), comInfo, applicationInfo);
            if (Environment.Is64BitOperatingSystem)
            {
                DeleteRegistryKeys(RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64), comInfo, applicationInfo);
            }
        }

        /// <summary>
        /// DeleteSubKeyTree with false ignores missing keys, so removing twice, or from a view
        /// never written, does not throw.
        /// </summary>
        private static void DeleteRegistryKeys(RegistryKey cuKey, ComInfo comInfo, ApplicationInfo applicationInfo)
        {
            cuKey.DeleteSubKeyTree($@"Software\Classes\{comInfo.ProgId}", false);
            cuKey.DeleteSubKeyTree($@"Software\Classes\CLSID\{comInfo.UUID}", false);
            if (applicationInfo != null)
            {
                var path = @"Software\Microsoft\VBA\VBE\6.0\Addins";
                // Only the ProgId subkey is removed. The shared Addins and Addins64 parent keys
                // remain, even when left empty.
                cuKey.DeleteSubKeyTree(path + "\\" + comInfo.ProgId, false);
                path = @"Software\Microsoft\VBA\VBE\6.0\Addins64";
                cuKey.DeleteSubKeyTree(path + "\\" + comInfo.ProgId, false);
            }
        }
    }
}
