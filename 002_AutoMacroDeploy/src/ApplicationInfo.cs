/*
 * Carries the install folder, product name, manufacturer and version that the registry code
 * writes, plus a description string built once from them.
 */
namespace AutoMacro.Deploy
{
    internal class ApplicationInfo
    {
        internal ApplicationInfo(string installDir, string productName, string manufacturer, string version)
        {
            InstallDir = installDir;
            ProductName = productName;
            Manufacturer = manufacturer;
            Version = version;

            // For example, manufacturer "Debug", product "AutoMacro Debug" and version "0.9" give
            // "Debug, AutoMacro Debug 0.9".
            Description = $"{manufacturer}, {productName} {version}";
        }

        internal string InstallDir { get; private set; }
        internal string ProductName { get; private set; }

        internal string Manufacturer { get; private set; }

        internal string Version { get; private set; }

        internal string Description { get; private set; }
    }
}
