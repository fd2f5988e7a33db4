// Stand-in for LogicNP.CryptoLicensing (the licence library the add-in checks its licence codes
// with), which is not served here. It holds only what the add-in calls. It never reports a licence
// as Valid: a code that is not well-formed is LicenseCodeInvalid, a deactivated one is
// DeactivatedLicenseCode, and a well-formed one has to be activated through the licence service,
// which always fails (ServiceNotFound when no service can be reached, ActivationFailed when one
// answers). No key, code or setting changes that.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace LogicNP.CryptoLicensing
{
    /// <summary>Where Load, Save and Remove keep the licence code.</summary>
    public enum LicenseStorageMode
    {
        ToRegistry,
        ToFile,
    }

    /// <summary>The outcome of checking a licence code.</summary>
    public enum LicenseStatus
    {
        Valid,
        LicenseCodeInvalid,
        DeactivatedLicenseCode,
        TrialExpired,
        ProProductUpgradeRequired,
        ServiceNotFound,
        ActivationFailed,
    }

    public class CryptoLicense
    {
        public const string MalformedCodeMessage = "The license code is malformed - license code in Base64 or Base32(for short license codes) format expected.";
        private const string ValueLicenseCode = "LicenseCode";
        private const string ValueDeactivated = "DeactivatedCodes";
        private const string Base32Chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        private string licenseCode = "";
        private string registryStoragePath;
        private LicenseStatus? status;
        private string statusMessage = "";

        public string ValidationKey { get; set; } = "";
        public string LicenseServiceURL { get; set; } = "";
        public LicenseStorageMode StorageMode { get; set; } = LicenseStorageMode.ToRegistry;

        /// <summary>HKCU key of the registry storage; by default one key per validation key.</summary>
        public string RegistryStoragePath
        {
            get => registryStoragePath ?? @"Software\CryptoLicensing\" + KeyId;
            set => registryStoragePath = value;
        }

        /// <summary>Setting a code drops the status found for the previous one.</summary>
        public string LicenseCode
        {
            get => licenseCode;
            set { licenseCode = value ?? ""; status = null; }
        }

        // What a validated licence tells about itself. No code validates here, so a licence never
        // carries features, activations, usage days or an evaluation flag.
        public int Features => 0;
        public int MaxActivations => 0;
        public int RemainingUsageDays => 0;
        public int MaxUsageDays => 0;
        public bool IsEvaluationLicense() => false;
        public bool IsEvaluationExpired() => false;
        public int GetCurrentActivationCount() => 0;

        /// <summary>Reads the stored code; false when none was saved.</summary>
        public bool Load()
        {
            string code = ReadStored(ValueLicenseCode);
            if (code == "") return false;
            LicenseCode = code;
            return true;
        }

        public void Save() => WriteStored(ValueLicenseCode, licenseCode);

        public void Remove() => WriteStored(ValueLicenseCode, "");

        /// <summary>Records the current code as deactivated on this machine.</summary>
        public void Deactivate()
        {
            WriteStored(ValueDeactivated, string.Join("\n", DeactivatedCodes().Append(licenseCode).Distinct()));
            status = null;
        }

        public void DeleteDeactivationRecord()
        {
            WriteStored(ValueDeactivated, string.Join("\n", DeactivatedCodes().Where(c => c != licenseCode)));
            status = null;
        }

        /// <summary>Makes the next read of Status check the code again.</summary>
        public void ResetStatus() => status = null;

        public LicenseStatus Status
        {
            get
            {
                if (status == null) status = Check(out statusMessage);
                return status.Value;
            }
        }

        /// <summary>The reason for a status; null for Valid.</summary>
        public Exception GetStatusException(LicenseStatus licenseStatus)
        {
            if (licenseStatus == LicenseStatus.Valid) return null;
            if (licenseStatus == Status) return new Exception(statusMessage);
            switch (licenseStatus)
            {
                case LicenseStatus.LicenseCodeInvalid: return new Exception("The license code is not valid.");
                case LicenseStatus.DeactivatedLicenseCode: return new Exception("The license code was deactivated on this machine.");
                case LicenseStatus.TrialExpired: return new Exception("The trial period has expired.");
                case LicenseStatus.ProProductUpgradeRequired: return new Exception("The license code is not valid for this version; an upgrade is required.");
                case LicenseStatus.ServiceNotFound: return new Exception("The license service could not be reached.");
                default: return new Exception("The license service did not activate the license code.");
            }
        }

        private LicenseStatus Check(out string message)
        {
            string code = licenseCode.Trim();
            if (code == "")
            {
                message = "No license code was loaded or set.";
                return LicenseStatus.LicenseCodeInvalid;
            }
            if (!IsBase64(code) && !IsBase32(code))
            {
                message = MalformedCodeMessage;
                return LicenseStatus.LicenseCodeInvalid;
            }
            if (DeactivatedCodes().Contains(licenseCode))
            {
                message = "The license code was deactivated on this machine.";
                return LicenseStatus.DeactivatedLicenseCode;
            }
            return ActivateThroughService(code, out message);
        }

        /// <summary>
        /// A well-formed code is activated by the licence service. Its protocol is not part of this
        /// stand-in, so whatever the service answers is a refusal.
        /// </summary>
        private LicenseStatus ActivateThroughService(string code, out string message)
        {
            if (string.IsNullOrEmpty(LicenseServiceURL))
            {
                message = "No license service is set to activate the license code.";
                return LicenseStatus.ServiceNotFound;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(LicenseServiceURL);
                request.Method = "POST";
                request.Timeout = 10000;
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] body = Encoding.UTF8.GetBytes("code=" + Uri.EscapeDataString(code));
                using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    message = "The license service at " + LicenseServiceURL + " did not activate the license code (HTTP " + (int)response.StatusCode + ").";
                }
                return LicenseStatus.ActivationFailed;
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response)
            {
                message = "The license service at " + LicenseServiceURL + " refused the license code (HTTP " + (int)response.StatusCode + ").";
                return LicenseStatus.ActivationFailed;
            }
            catch (Exception ex)
            {
                message = "The license service at " + LicenseServiceURL + " could not be reached: " + ex.Message;
                return LicenseStatus.ServiceNotFound;
            }
        }

        private static bool IsBase64(string code)
        {
            if (code.Length % 4 != 0) return false;
            try
            {
                return Convert.FromBase64String(code).Length > 0;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>Short codes: Base32 letters in groups separated by dashes.</summary>
        private static bool IsBase32(string code)
        {
            string letters = code.Replace("-", "");
            return letters.Length >= 8 && letters.All(c => Base32Chars.IndexOf(c) >= 0);
        }

        private string[] DeactivatedCodes() =>
            ReadStored(ValueDeactivated).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        private string KeyId
        {
            get
            {
                using (SHA256 sha = SHA256.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(ValidationKey ?? ""));
                    return BitConverter.ToString(hash, 0, 8).Replace("-", "");
                }
            }
        }

        private string StoredFile(string name) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CryptoLicensing", KeyId + "." + name);

        private string ReadStored(string name)
        {
            if (StorageMode == LicenseStorageMode.ToFile)
            {
                string path = StoredFile(name);
                return File.Exists(path) ? File.ReadAllText(path) : "";
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryStoragePath))
            {
                return key?.GetValue(name) as string ?? "";
            }
        }

        /// <summary>An empty value removes what was stored under the name.</summary>
        private void WriteStored(string name, string value)
        {
            if (StorageMode == LicenseStorageMode.ToFile)
            {
                string path = StoredFile(name);
                if (value == "")
                {
                    if (File.Exists(path)) File.Delete(path);
                    return;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, value);
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryStoragePath))
            {
                if (value == "") key.DeleteValue(name, false);
                else key.SetValue(name, value);
            }
        }
    }
}
