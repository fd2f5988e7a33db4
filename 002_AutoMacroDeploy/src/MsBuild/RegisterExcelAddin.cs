/*
 * Build task that registers the add-in for the current user from the folder of the built DLL. It
 * uses fixed debug product values and turns any exception into a logged build error.
 */
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System;
using System.IO;

namespace AutoMacro.Deploy.MsBuild
{
    public class RegisterExcelAddin : Task
    {
        [Required]
        public string DLLPath { get; set; }


        public override bool Execute()
        {
            try
            {
                var path = Path.GetDirectoryName(DLLPath);
                // The trailing backslash is needed because RegEdits appends the comhost file name
                // directly to InstallDir.
                var info = new ApplicationInfo(path + "\\", "AutoMacro Debug", "Debug", "0.9");
                Action<string> log = (message) => Log.LogMessage(message);
                return RegEdits.CreateHKCU(info, log);
            }
            catch (Exception ex)
            {
                Log.LogErrorFromException(ex);
                return false;
            }
        }
    }
}
