using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using LogicNP.CryptoLicensing;

namespace AutoMacro.Utils
{
    /// <summary>
    /// The add-in's licence settings for CryptoLicensing. The product's validation key, licence
    /// service and built-in trial codes are not part of this build: the values are empty, and the
    /// licensing library refuses every code anyway.
    /// </summary>
    public class LicService
    {
        public static readonly string AutoMacroValidationKey = "";
        public static readonly string LicenseServiceURL = "";
        public static readonly string AutoMacroTrialLicenseCode = "";
        public static readonly string AutoMacroTrialLicenseCodeBeginner = "";
        public static readonly string AutoMacroTrialLicenseCodeDeveloper = "";

        private static string s_strOrigLicCode = "";

        /// <summary>A licence with the add-in's key and service, kept in the registry.</summary>
        public static CryptoLicense NewLicense()
        {
            return new CryptoLicense
            {
                ValidationKey = AutoMacroValidationKey,
                LicenseServiceURL = LicenseServiceURL,
                StorageMode = LicenseStorageMode.ToRegistry
            };
        }

        /// <summary>Feature n (bit n-1) of a licence grants tier n; the highest one set wins.</summary>
        public static Tiers GetTier(int features)
        {
            Tiers tier = Tiers.Nothing;
            foreach (Tiers t in Enum.GetValues(typeof(Tiers)))
            {
                if (t != Tiers.Nothing && (features & (1 << ((int)t - 1))) != 0) tier = t;
            }
            return tier;
        }

        /// <summary>The licence code last applied in this session (trial codes included).</summary>
        public static string GetOrigLicCode() => s_strOrigLicCode;
        public static void SetOrgLicCode(string code) => s_strOrigLicCode = code ?? "";

        // A code carries its dates only once it validates, which no code does here.
        public static DateTime GetDateExpires(string licCode) => DateTime.MinValue;
        public static DateTime DateGenerated(string licCode) => DateTime.MinValue;

        /// <summary>
        /// Identifies this machine for offline activation: a hash of the machine name, processor
        /// count and first network adapter address, as five groups of four hex digits.
        /// </summary>
        public static string GetMachineCode()
        {
            string strMac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(s => s != "")
                .OrderBy(s => s)
                .FirstOrDefault() ?? "";
            string strMachine = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + strMac;
            using (SHA256 sha = SHA256.Create())
            {
                string hex = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(strMachine)), 0, 10).Replace("-", "");
                return string.Join("-", Enumerable.Range(0, 5).Select(i => hex.Substring(i * 4, 4)));
            }
        }
    }
}
